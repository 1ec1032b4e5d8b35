/*
 * Drives a USB RFID reader from one worker thread, queuing commands from other threads and writing
 * tags. The loop in ThreadMain finds and opens a reader when none is connected; once connected, it
 * drains the CtrlEvent queue and then waits on shutdown, the queue, a read-poll flag and a write
 * flag. While reading, the loop polls tag inventory or runs the privacy refresh again and again
 * for as long as the poll flag stays set. A write runs one tag-programming sequence: read the
 * signature, write the encrypted blocks, change the passwords, protect the page and enable
 * privacy. The result goes back through the queue to WriteDataResponse. State changes raise
 * StatusChange, and connection changes raise ConnectionStatusChanged.
 */
namespace RenroVo.CyneVio.Authenticator
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    using NorthernApex.Logger;
    using NorthernApex.Threading;
    using NorthernApex.Utility;
    using NorthernApex.RFID.FEIG.FEUSB;
    using NorthernApex.RFID.FEIG.NXP.SLI;

    using FE = NorthernApex.RFID.FEIG;
    using NXP = NorthernApex.RFID.FEIG.NXP;
    using NorthernApex.RFID.FEIG;

    using Singletons;

    /// <summary>
    /// All reader I/O, state changes and event raising run on the ThreadManager worker in
    /// ThreadMain. The public Start and Stop methods and the timer callback only enqueue CtrlEvent
    /// items, so callers on other threads never touch the reader directly.
    /// </summary>
    public class FeigControl
        : ThreadManager
    {
        /// <summary>
        /// Raised with true after ConnectReader opens a reader. Raised with false on every
        /// Disconnect call, even when the reader was already closed.
        /// </summary>
        public event ConnectionStatusChangedDelegate ConnectionStatusChanged;
        /// <summary>
        /// Raised on the worker thread after each inventory poll while in ReadingTag. The list is
        /// null when the poll threw before filling it.
        /// </summary>
        public event EventHandler<RFIDTagEventArgs> RFIDTagsRead;
        /// <summary>
        /// Raised after each privacy refresh. Tag is null when no tag answered GetSystemInfo or the
        /// refresh threw.
        /// </summary>
        public event EventHandler<RFIDTagFoundEventArgs> RFIDTagFound;
        public event EventHandler<StatusChangeEventArgs> StatusChange;
        public event EventHandler<WriteDataEventArgs> WriteDataResponse;
        /// <summary>
        /// Raised with null EventArgs when a ProcessTimeout event is handled, after the polling and
        /// write flags are cleared.
        /// </summary>
        public event EventHandler RFIDProcessTimeout;

        public delegate void ConnectionStatusChangedDelegate(bool IsConnected);

        /// <summary>
        /// ProcessCtrlEvent acts only on ReadTagStart, ReadTagPrivacy, ReadTagStop, WriteTagStart,
        /// WriteTagStop, TagWritten, TagWriteFailed and ProcessTimeout. Any other id is dequeued
        /// and dropped.
        /// </summary>
        public enum CtrlEventId
        {
            ReadTagStart,
            ReadTagStop,
            ReadTagPrivacy,
            TagRead,
            WriteTagStart,
            WriteTagStop,
            ReWriteTagStart,
            ReWriteTagStop,
            RecodeTagStart,
            RecodeTagStop,
            FinishRecodeStart,
            FinishRecodeStop,
            KillTagStart,
            KillTagStop,
            TagWritten,
            TagWriteFailed,
            TagKilled,
            TagKillFailed,
            ProcessTimeout,
            GetReaderStatus,
        }

        public enum CtrlState
        {
            Idle,
            Initializing,
            ReadingTag,
            WritingTag,
            ReadTagPrivacy,
            Gen2Inventory,
            Gen2AutoInventory,
            GetReaderStatus,
            Gen2WriteEPC,
            KillingTag,
            Stopped,
            Faulted,
        }

        /// <summary>
        /// Data carries the tag UID as a boxed UInt64 for WriteTagStart and the WriteTagRequest for
        /// TagWritten and TagWriteFailed. For ReadTagPrivacy it carries the int timeout, and for
        /// the other ids it is null.
        /// </summary>
        public class CtrlEvent
        {
            public CtrlEventId EventId;
            public Object Data;
            public CtrlEvent(CtrlEventId EventId)
                : this(EventId, null)
            {
            }

            public CtrlEvent(CtrlEventId EventId, Object Data)
            {
                this.EventId = EventId;
                this.Data = Data;
            }

            /// <summary>
            /// For example, WriteTagStart with a UID of 42 gives "WriteTagStart 42", and
            /// ReadTagStop with no data gives "ReadTagStop".
            /// </summary>
            public override string ToString()
            {
                string EvString = EventId.ToString();

                if (Data != null)
                {
                    EvString = String.Format("{0} {1}", EvString, Data);
                }

                return EvString;
            }
        }

        /// <summary>
        /// Carries the list exactly as PollTagInventory produced it, so it can be null after a
        /// failed poll.
        /// </summary>
        public class RFIDTagEventArgs
            : EventArgs
        {
            private List<OBIDComm.ISOTransponderData> TagListValue;

            public RFIDTagEventArgs(List<OBIDComm.ISOTransponderData> TagList)
            {
                this.TagList = TagList;
            }

            public List<OBIDComm.ISOTransponderData> TagList
            {
                set
                {
                    TagListValue = value;
                }

                get
                {
                    return TagListValue;
                }
            }
        }

        public class RFIDTagFoundEventArgs
            : EventArgs
        {
            private OBIDComm.ISOSystemInfo TagValue;

            public RFIDTagFoundEventArgs(OBIDComm.ISOSystemInfo Tag)
            {
                this.Tag = Tag;
            }

            public OBIDComm.ISOSystemInfo Tag
            {
                set
                {
                    TagValue = value;
                }

                get
                {
                    return TagValue;
                }
            }
        }

        public class StatusChangeEventArgs
            : EventArgs
        {
            private CtrlState StatusValue;
            public StatusChangeEventArgs(CtrlState Status)
            {
                this.Status = Status;
            }

            public CtrlState Status
            {
                set
                {
                    StatusValue = value;
                }

                get
                {
                    return StatusValue;
                }
            }
        }

        public class WriteDataEventArgs
            : EventArgs
        {
            private bool resultValue;
            private WriteTagRequest WriteTagReqValue;

            public WriteDataEventArgs(bool result, WriteTagRequest WTR)
            {
                this.result      = result;
                this.WriteTagReq = WTR;
            }

            public bool result
            {
                set
                {
                    resultValue = value;
                }

                get
                {
                    return resultValue;
                }
            }

            public WriteTagRequest WriteTagReq
            {
                set
                {
                    WriteTagReqValue = value;
                }

                get
                {
                    return WriteTagReqValue;
                }
            }
        }

        /// <summary>
        /// Holds one write job. WriteTagStart creates it with only the UID, and PollReaderWriteTag
        /// fills in the signature, passwords, encrypted block data, tag random number and result
        /// flags step by step.
        /// </summary>
        public class WriteTagRequest
        {
            private UInt64 TagUIDValue;
            private byte[] SignatureValue;
            private ushort RandomNumberValue;
            private UInt32[] PasswordsValue;
            private byte[] BlockDataValue;
            private bool ReadSuccessValue;
            private bool WriteSuccessValue;
            private bool VerifiedValue;
            private string ErrorMsgValue;
            private int Timeout_msValue;

            public WriteTagRequest(UInt64 TagUID)
            {
                this.TagUID = TagUID;
            }

            // Properties
            public UInt64 TagUID
            {
                set
                {
                    TagUIDValue = value;
                }

                get
                {
                    return TagUIDValue;
                }
            }

            public byte[] Signature
            {
                set
                {
                    SignatureValue = value;
                }

                get
                {
                    return SignatureValue;
                }
            }

            public UInt16 RandomNumber
            {
                set
                {
                    RandomNumberValue = value;
                }

                get
                {
                    return RandomNumberValue;
                }
            }

            public UInt32[] Passwords
            {
                set
                {
                    PasswordsValue = value;
                }

                get
                {
                    return PasswordsValue;
                }
            }

            public byte[] BlockData
            {
                set
                {
                    BlockDataValue = value;
                }

                get
                {
                    return BlockDataValue;
                }
            }

            public bool ReadSuccess
            {
                set
                {
                    ReadSuccessValue = value;
                }

                get
                {
                    return ReadSuccessValue;
                }
            }

            public bool WriteSuccess
            {
                set
                {
                    WriteSuccessValue = value;
                }

                get
                {
                    return WriteSuccessValue;
                }
            }

            public bool Verified
            {
                set
                {
                    VerifiedValue = value;
                }

                get
                {
                    return VerifiedValue;
                }
            }

            public string ErrorMsg
            {
                set
                {
                    ErrorMsgValue = value;
                }

                get
                {
                    return ErrorMsgValue;
                }
            }

            public int Timeout_ms
            {
                set
                {
                    Timeout_msValue = value;
                }
                
                get
                {
                    return Timeout_msValue;
                }
            }

            /// <summary>
            /// True only when the signature and block data are present and Verified is set.
            /// PollReaderWriteTag sets Verified only when every step of the write sequence
            /// succeeded.
            /// </summary>
            public bool IsSuccess
            {
                get
                {
                    return (Signature != null) && (BlockData != null) && Verified;
                }
            }

            public string GetSignature()
            {
                string Result = null;

                if (Signature != null)
                {
                    Result = Signature.AsString("", "");
                }

                return Result;
            }

            /// <summary>
            /// Needs at least four Passwords and returns null until both Passwords and Signature
            /// are set. For example, passwords {1,2,3,4} and UID 0xAB give
            /// "00000001000000020000000300000004" followed by "00AB". X4 is a minimum width, so a
            /// UID wider than four hex digits adds all of its digits.
            /// </summary>
            public string GetEncryptString()
            {
                string EncryptString = null;

                if ((Passwords != null) && (Signature != null))
                {
                    EncryptString = "";

                    for (int ix = 0; ix < 4; ix++)
                    {
                        EncryptString += String.Format("{0:X8}", Passwords[ix]);
                    }

                    EncryptString += String.Format("{0:X4}", TagUID);
                }

                return EncryptString;
            }

            /// <summary>
            /// Returns null when BlockData is null or empty.
            /// </summary>
            public string GetEncryptedString()
            {
                string Result = null;

                if (BlockData != null)
                {
                    if (BlockData.Length > 0)
                    {
                        Result = BlockData.AsString("", "");
                    }
                }

                return Result;
            }

            /// <summary>
            /// Returns null for null or empty BlockData; otherwise converts from byte offset 0. The
            /// result is the payload that WriteMultipleBlocks writes to the tag.
            /// </summary>
            public uint[] GetBlockDataAsUINT()
            {
                uint[] Result = null;

                if (BlockData != null)
                {
                    if (BlockData.Length > 0)
                    {
                        Result = Globals.byte2uint4(BlockData, 0);
                    }
                }

                return Result;
            }

            /// <summary>
            /// The default passwords are masked with RandomNumber, so the tag's random number must
            /// be stored first. While it is still 0 the mask is 0 and the password comes back
            /// unchanged.
            /// </summary>
            public UInt32 GetDefaultPassword1()
            {
                return ComputePassword((uint)NXP.SLI.Password.EAS, RandomNumber);
            }

            public UInt32 GetDefaultPassword2()
            {
                return ComputePassword((uint)NXP.SLI.Password.AFI, RandomNumber);
            }

            public UInt32 GetPrivacyPasswordEncoded()
            {
                return ComputePassword((uint)NXP.SLI.Password.Privacy, RandomNumber);
            }


            // static method
            public static UInt32 GetPrivacyPassword()
            {
                // Returns the plain privacy password. It is written to the tag as is, and it is
                // the input that ComputePassword masks in RefreshReader.
                return (uint)NXP.SLI.Password.Privacy;
            }

            // method
            public UInt32 GetPassword(int PassNumber)
            {
                // Passwords must be set and hold index PassNumber, or the array access throws.
                // Returns that password masked with the tag's RandomNumber.
                return ComputePassword(Passwords[PassNumber], RandomNumber);
            }

            // internal
            internal static UInt32 ComputePassword(uint Password, UInt16 RandomNumber)
            {
                // The + binds tighter than ^, so the mask is RandomNumber repeated in both halves.
                // For example, RandomNumber 0x1234 gives the mask 0x12341234, and Password
                // 0xFFFF0000 becomes 0xEDCB1234. The halves do not overlap, so the addition never
                // carries.
                return Password ^ RandomNumber + ((uint)RandomNumber << 16);
            }
        }

        protected const int MIN_WAKEUP_INTERVAL_MS     = 10000; // 10 seconds
        protected const int MAX_WAKEUP_INTERVAL_MS     = 30000; // 30 seconds.
        protected const int DEFAULT_WAKEUP_INTERVAL_MS = 30000; // 30 seconds.

        /// <summary>
        /// Timeout for WaitAny in ThreadMain. After this long with nothing signalled, the loop
        /// checks whether the reader is still connected.
        /// </summary>
        protected int _WakeupInterval = DEFAULT_WAKEUP_INTERVAL_MS;

        protected OBIDComm        _ObidComm;
        /// <summary>
        /// Replaced on each WriteTagStart and passed by ref to PollReaderWriteTag. The same object
        /// travels in TagWritten or TagWriteFailed, so WriteDataResponse subscribers see the
        /// filled-in request.
        /// </summary>
        protected WriteTagRequest _WriteTagReq;
        private string _ComPort = "";

        protected BlockingQueue<CtrlEvent> _EventQueue;
        protected CtrlState _CurrentState = CtrlState.Idle;

        protected Timer _ProcessTimeOutTimer;
        /// <summary>
        /// Set from caller threads by StartReadTag and StartWriteTag and read on the worker when
        /// WriteTagStart arms the timer. It stays Timeout.Infinite until a start sets it, and an
        /// infinite value never fires the timer.
        /// </summary>
        protected int   _ProcessTimeOut_ms;

        /// <summary>
        /// These manual-reset events act as flags for WaitAny: while one is set, WaitAny returns at
        /// once, so the loop keeps polling or writing until the event is reset.
        /// </summary>
        protected ManualResetEvent _WriteTagEvent;
        protected ManualResetEvent _PollReaderEvent;
        /// <summary>
        /// Signal the WithWait callers that a stop was processed. An auto-reset signal nobody
        /// consumed stays set, so a later wait can return at once.
        /// </summary>
        protected AutoResetEvent _ReadTagStopped;
        protected AutoResetEvent _WriteTagStopped;

        public FeigControl()
            : base()
        {
            _ProcessTimeOut_ms   = Timeout.Infinite;
            // Created disarmed. Only WriteTagStart arms it, as a one-shot, and WriteTagStop
            // disarms it.
            _ProcessTimeOutTimer = new Timer(OnProcessTimeOut, null, Timeout.Infinite, Timeout.Infinite);
            _EventQueue          = new BlockingQueue<CtrlEvent>(0);
            _ReadTagStopped      = new AutoResetEvent(false);
            _WriteTagStopped     = new AutoResetEvent(false);
            _PollReaderEvent     = new ManualResetEvent(false);
            _WriteTagEvent       = new ManualResetEvent(false);
        }

        private int _DeviceId = 0;

        public int DeviceId
        {
            set
            {
                _DeviceId = value;
            }

            get
            {
                return _DeviceId;
            }
        }

        public bool IsConnected
        {
            get
            {
                // False before the first connection attempt, because _ObidComm is still null.
                return (_ObidComm != null) ? _ObidComm.Connected : false;
            }
        }

        /// <summary>
        /// Stays false until ConnectReader succeeds. Start events clear it; stop and timeout events
        /// set it.
        /// </summary>
        private bool _IsIdle = false;

        public bool IsIdle
        {
            get
            {
                return _IsIdle;
            }

            private set
            {
                _IsIdle = value;
            }
        }

        public override string Name { get { return "FeigControl"; } }

        public void ReadTagPrivacy(int Timeout_ms)
        {
            // Only enqueues; the worker then repeats RefreshReader until a tag answers, and then
            // queues ReadTagStop itself.
            _EventQueue.Enqueue(new CtrlEvent(CtrlEventId.ReadTagPrivacy,Timeout_ms));
        }

        public void StartReadTag(int TimeOut_ms)
        {
            // Stores the timeout on the caller's thread before enqueueing, so the value is already
            // in place when the worker handles the start.
            _ProcessTimeOut_ms = TimeOut_ms;
            _EventQueue.Enqueue(new CtrlEvent(CtrlEventId.ReadTagStart));
        }

        /// <summary>
        /// Queued commands are drained only while a reader is connected. With no reader, this wait
        /// ends after Timeout_ms with false and a warning.
        /// </summary>
        public bool StopReadTagWithWait(int Timeout_ms)
        {
            bool Result = false;

            StopReadTag();

            if (_ReadTagStopped.WaitOne(Timeout_ms, false))
            {
                Result = true;
            }
            else
            {
                _Log.Log(LogLevel.Warning, "{0}: Timed out while waiting for StopReader to complete.", Name);
            }

            return Result;
        }

        public void StopReadTag()
        {
            _EventQueue.Enqueue(new CtrlEvent(CtrlEventId.ReadTagStop));
        }

        public void StartWriteTag(int TimeOut_ms, UInt64 TagUID)
        {
            _ProcessTimeOut_ms = TimeOut_ms;
            // The UID is boxed as a UInt64; WriteTagStart unboxes it with a cast, so the type must
            // match exactly.
            _EventQueue.Enqueue(new CtrlEvent(CtrlEventId.WriteTagStart, TagUID));
        }

        public bool StopWriteTagWithWait(int Timeout_ms)
        {
            bool Result = false;

            StopWriteTag();

            if (_WriteTagStopped.WaitOne(Timeout_ms, false))
            {
                Result = true;
            }
            else
            {
                _Log.Log(LogLevel.Warning, "{0}: Timed out while waiting for StopWriter to complete.", Name);
            }

            return Result;
        }

        public void StopWriteTag()
        {
            _EventQueue.Enqueue(new CtrlEvent(CtrlEventId.WriteTagStop));
        }

        protected override void ThreadMain()
        {
            // The order matters because WaitAny returns the lowest index among signalled handles.
            // Shutdown and queued commands are therefore handled before another poll or write
            // pass.
            WaitHandle[] WakeEvents = {
                                           ShutDownEvent,
                                           _EventQueue,
                                           _PollReaderEvent,
                                           _WriteTagEvent
                                       };

            bool Exit = false;
            int WakeEventIx = WaitHandle.WaitTimeout;

            do
            {
                try
                {
                    // Shutdown is checked with a zero wait at the top of each pass. The poll flag
                    // is reset so no further polling is requested while the loop ends.
                    if (ShutDownEvent.WaitOne(0, false))
                    {
                        Exit = true;
                        _PollReaderEvent.Reset();
                    }
                    else if (!IsConnected)
                    {
                        // While no reader is connected, each pass only tries to find and open one.
                        // The queue is not drained meanwhile, and a failed attempt pauses for 1
                        // second before the next pass.
                        DetermineReader();
                    }
                    else
                    {
                        // Process the command queue.
                        while (!_EventQueue.IsEmpty)
                        {
                            // Drains every queued event before waiting. Events queued during the
                            // drain, such as the WriteTagStop queued by TagWritten, are handled in
                            // the same drain.
                            ProcessCtrlEvent(_EventQueue.Dequeue());
                        }

                        WakeEventIx = WaitHandle.WaitAny(WakeEvents, _WakeupInterval, false);

                        switch (WakeEventIx)
                        {
                            // Shutdown and queue wakeups need nothing here; the top of the next
                            // pass handles them.
                            case 0:
                            case 1:
                                break;

                            case 2:
                                // The poll flag stays set, so ReadingTag runs PollReaderReadTag on
                                // every pass. ReadTagPrivacy repeats RefreshReader until one call
                                // returns true and then queues ReadTagStop, which clears the flag.
                                if (_CurrentState == CtrlState.ReadingTag)
                                {
                                    PollReaderReadTag();
                                }
                                else if ((_CurrentState == CtrlState.ReadTagPrivacy) && RefreshReader())
                                {
                                    StopReadTag();
                                }
                                break;

                            // The write is attempted once; the flag is reset first so the same
                            // request is not written again, even when the write throws, and the
                            // outcome is handed back through the queue to be processed on the next
                            // pass.
                            case 3:
                                _WriteTagEvent.Reset();
                                if (PollReaderWriteTag(ref _WriteTagReq))
                                {
                                    _EventQueue.Enqueue(new CtrlEvent(CtrlEventId.TagWritten, _WriteTagReq));
                                }
                                else
                                {
                                    _EventQueue.Enqueue(new CtrlEvent(CtrlEventId.TagWriteFailed, _WriteTagReq));
                                }
                                break;

                            // No signal within _WakeupInterval. If the link has dropped, the state
                            // becomes Initializing and the reader is closed, so the next pass goes
                            // to DetermineReader.
                            case WaitHandle.WaitTimeout:
                                // Refresh connection status
                                if (!_ObidComm.Connected)
                                {
                                    SetState(CtrlState.Initializing);

                                    Disconnect();
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception in any pass sets Faulted and is logged. The loop then carries
                    // on with the next pass, so the thread keeps running.
                    SetState(CtrlState.Faulted);
                    Log.Log(LogLevel.Error, "Exception {0}", Ex.Stringize(ex));
                }
            }
            while (!Exit);

            // Reached only after shutdown. The reader is closed and the final state is Stopped.
            Disconnect();

            SetState(CtrlState.Stopped);
        }

        private void ProcessCtrlEvent(CtrlEvent Event)
        {
            CtrlEventId EventId = Event.EventId;

            switch (EventId)
            {
                case CtrlEventId.ReadTagStart:
                    // Sets the poll flag that makes ThreadMain call PollReaderReadTag on every
                    // pass until ReadTagStop resets it.
                    StartProcessTimer();
                    _PollReaderEvent.Set();
                    IsIdle                  = false;
                    SetState(CtrlState.ReadingTag);
                    break;

                case CtrlEventId.ReadTagPrivacy:
                    _PollReaderEvent.Set();
                    IsIdle      = false;
                    SetState(CtrlState.ReadTagPrivacy);
                    break;

                case CtrlEventId.ReadTagStop:
                    _PollReaderEvent.Reset();
                    SetState(CtrlState.Idle);
                    IsIdle      = true;
                    _ReadTagStopped.Set();
                    break;

                case CtrlEventId.WriteTagStart:
                    // The cast unboxes Data and throws if it is not a UInt64. ThreadMain's handler
                    // then catches the exception and sets Faulted.
                    _WriteTagReq = new WriteTagRequest((UInt64)Event.Data);
                    IsIdle       = false;
                    SetState(CtrlState.WritingTag);
                    StartProcessTimer();
                    _WriteTagEvent.Set();
                    // Arms a one-shot timer. If it fires before WriteTagStop disarms it,
                    // OnProcessTimeOut queues ProcessTimeout. With Timeout.Infinite it never
                    // fires.
                    _ProcessTimeOutTimer.Change(_ProcessTimeOut_ms, Timeout.Infinite);
                    break;

                case CtrlEventId.WriteTagStop:
                    // Disarms the timer so a finished or stopped write cannot time out later.
                    _ProcessTimeOutTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    _WriteTagEvent.Reset();
                    IsIdle        = true;
                    SetState(CtrlState.Idle);
                    _WriteTagStopped.Set();
                    break;

                case CtrlEventId.TagWritten:
                    // StopWriteTag only queues WriteTagStop, which runs after this handler in the
                    // same drain. WriteDataResponse subscribers therefore still see the WritingTag
                    // state.
                    StopWriteTag();
                    // The handler is copied to a local so an unsubscribe between the null check
                    // and the call cannot leave it null.
                    System.EventHandler<WriteDataEventArgs> writeTagEvent = WriteDataResponse;
                    if (writeTagEvent == null)
                    {
                        break;
                    }

                    writeTagEvent(this, new WriteDataEventArgs(true, Event.Data as WriteTagRequest));
                   
                    break;

                case CtrlEventId.TagWriteFailed:
                    StopWriteTag();
                    System.EventHandler<WriteDataEventArgs> writeTagEventFailed = WriteDataResponse;
                    if (writeTagEventFailed == null)
                    {
                        break;
                    }

                    writeTagEventFailed(this, new WriteDataEventArgs(false, Event.Data as WriteTagRequest));

                    break;

                // Both poll flags are cleared so the loop stops working on the reader.
                case CtrlEventId.ProcessTimeout:
                    IsIdle = true;
                    _PollReaderEvent.Reset();
                    _WriteTagEvent.Reset();
                    SetState(CtrlState.Faulted);
                    EventHandler handler = RFIDProcessTimeout;
                    if (handler == null)
                    {
                        break;
                    }

                    handler(this, null);

                    break;
            }
        }

        protected void SetState(CtrlState NewState)
        {
            // No event is raised for an unchanged state, but the field is still assigned.
            if (_CurrentState != NewState)
            {
                EventHandler<StatusChangeEventArgs> handler = StatusChange;

                if (handler != null)
                {
                    // Handlers run before _CurrentState is updated, so a handler that reads the
                    // state still sees the old one.
                    handler(this, new StatusChangeEventArgs(NewState));
                }
            }
 
            _CurrentState = NewState;
        }

        private void ConnectReader()
        {
            SetState(CtrlState.Initializing);

            // On failure, the state becomes Faulted and the thread pauses for 1 second. ThreadMain
            // retries on the next pass, because the reader is still not connected.
            if (!OpenOBIDComm(DeviceId))
            {
                SetState(CtrlState.Faulted);
                Thread.Sleep(1000);
                return;
            }

            if (GetReaderStatus())
            {
                ConnectionStatusChangedDelegate handler = ConnectionStatusChanged;
                if (handler != null)
                {
                    handler(true);
                }

                IsIdle = true;
                return;
            }

            Disconnect();
        }

        /// <summary>
        /// The OBIDComm object is created once and reused; an existing one is disconnected before a
        /// new connection is assigned. With DeviceId 0 or below no connection is assigned, and the
        /// result is whatever Connected reports.
        /// </summary>
        private bool OpenOBIDComm(int DeviceId)
        {
            if (_ObidComm == null)
            {
                _ObidComm = new OBIDComm(false);
            }
            else
            {
                _ObidComm.Disconnect();
            }

            if (DeviceId > 0)
            {
                FeUSBConnection FeUSB = new FeUSBConnection(DeviceId);
                _ObidComm.Connection = FeUSB;
            }

            return _ObidComm.Connected;
        }

        /// <summary>
        /// Always notifies subscribers with false and always returns 0.
        /// </summary>
        private int Disconnect()
        {
            if (_ObidComm != null)
            {
                if (_ObidComm.Connected)
                {
                    _ObidComm.Disconnect();
                }
            }

            ConnectionStatusChangedDelegate handler = ConnectionStatusChanged;
            if (handler != null)
            {
                handler(false);
            }

            return 0;
        }

        private void DetermineReader()
        {
            SetState(CtrlState.Initializing);

            int ReaderId;
            string ErrorMsg;

            // A failed search pauses for 1 second and returns; ThreadMain calls this again on its
            // next pass.
            if (!FindReader(out ReaderId, out ErrorMsg))
            {
                Thread.Sleep(1000);
                return;
            }

            DeviceId = ReaderId;
            ConnectReader();
        }

        /// <summary>
        /// On failure, ReaderId stays 0 and ErrorMsg explains why. A failed scan is not logged
        /// here.
        /// </summary>
        private bool FindReader(out int ReaderId, out string ErrorMsg)
        {
            bool Result = false;

            ReaderId = 0;
            ErrorMsg = null;

            List<FeUSB.DeviceInfo> DeviceList;

            if (FeUSB.ScanDevices(out DeviceList))
            {
                Log.Log(LogLevel.Information, String.Format("Feiusb devices found: {0}", DeviceList.Count));

                if (DeviceList.Count == 0)
                {
                    ErrorMsg = "No supported reader device connected!";
                    Log.Log(LogLevel.Error, "No supported reader device connected!");
                    Result = false;
                }
                else
                {
                    Result = true;

                    // When several readers are attached, only the first one listed is used.
                    FeUSB.DeviceInfo Device = DeviceList[0];
                    ReaderId = Device.DeviceID;

                    Log.Log(LogLevel.Information, String.Format("Device [{0}] found.", Device.DeviceID));
                    Log.Log(LogLevel.Information, "DeviceName: " + Device.DeviceName);
                    Log.Log(LogLevel.Information, "Serial Number: " + Device.SerialNumber);
                    Log.Log(LogLevel.Information, String.Format("DeviceType: {0}", Device.DeviceType));
                }
            }
            else
            {
                ErrorMsg = "Searching for feiusb devices failed.";
                Result = false;
            }

            return Result;
        }

        private bool GetReaderStatus()
        {
            return true;
        }

        private bool StartProcessTimer()
        {
            return true;
        }

        /// <summary>
        /// When the poll throws, the state becomes Faulted but RFIDTagsRead is still raised.
        /// Subscribers must then accept a null list or whatever PollTagInventory left in it.
        /// </summary>
        private void PollReaderReadTag()
        {
            List<OBIDComm.ISOTransponderData> TagList = null;

            try
            {
                _ObidComm.ClearHostBuffer();
                _ObidComm.PollTagInventory(out TagList);
            }
            catch (Exception ex)
            {
                Log.Log(LogLevel.Error, "Exception: " + Ex.Stringize(ex));

                SetState(CtrlState.Faulted);
            }

            // Notify reading task of tags found.
            EventHandler<RFIDTagEventArgs> handler = RFIDTagsRead;

            if (handler != null)
            {
                handler(this, new RFIDTagEventArgs(TagList));
            }
        }

        /// <summary>
        /// Each step runs only when the previous reader exchange succeeded. Any failure returns
        /// false with the three flags false and ErrorMsg empty. The flags are reset first so values
        /// from an earlier attempt on the same request do not remain.
        /// </summary>
        private bool PollReaderWriteTag(ref WriteTagRequest Request)
        {
            OBIDResponse obidResponse = null;

            // Set return values.
            Request.ReadSuccess  = false;
            Request.WriteSuccess = false;
            Request.Verified     = false;
            Request.ErrorMsg     = "";

            byte[] Signature;
            byte Status;
            ushort RandomNumber;

            if (_ObidComm.ReadSingleTag(Request.TagUID))
            {
                if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetReadSignatureCommand(), out obidResponse))
                {
                    if (obidResponse.IsReadSignatureResponse(out Signature, out Status))
                    {
                        Request.Signature = Signature;
                        // Fresh passwords are drawn on every attempt. The encrypt string combines
                        // them with the UID and is encrypted with the tag's signature and
                        // RandomNumberSource.Key.
                        Request.Passwords = RandomNumberSource.GetRandomPasswords();
                        Request.BlockData = Ciphers.Mifare.AES.Encrypt(Request.GetEncryptString(), Request.Signature, RandomNumberSource.Key);

                        _Log.Log(LogLevel.Information, "Encrypted data: " + Request.GetEncryptedString());

                        // Writes 8 blocks starting at block 0 with the encrypted bytes of
                        // BlockData.
                        if (_ObidComm.WriteMultipleBlocks(Request.TagUID, (byte)0, 8, Request.GetBlockDataAsUINT()))
                        {
                            if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetRandomNumberCommand(Request.TagUID), out obidResponse))
                            {
                                if (obidResponse.IsRandomNumberResponse(out RandomNumber, out Status))
                                {
                                    // Must be stored before the password changes, because
                                    // GetDefaultPassword1/2, GetPassword and
                                    // GetPrivacyPasswordEncoded all mask with it.
                                    Request.RandomNumber = RandomNumber;

                                    // The return values of these five calls are not checked; only
                                    // the protect, lock and privacy steps that follow decide the
                                    // result. Read, Write and Destroy authenticate with the EAS
                                    // default, while EasAfi and Privacy use the AFI default.
                                    ChangePassword(Request.TagUID, Request.GetDefaultPassword1(), Request.Passwords[0], Request.GetPassword(0), PasswordIdentifier.Read, ref obidResponse, ref Status);
                                    ChangePassword(Request.TagUID, Request.GetDefaultPassword1(), Request.Passwords[1], Request.GetPassword(1), PasswordIdentifier.Write, ref obidResponse, ref Status);
                                    ChangePassword(Request.TagUID, Request.GetDefaultPassword1(), Request.Passwords[2], Request.GetPassword(2), PasswordIdentifier.Destroy, ref obidResponse, ref Status);
                                    ChangePassword(Request.TagUID, Request.GetDefaultPassword2(), Request.Passwords[3], Request.GetPassword(3), PasswordIdentifier.EasAfi, ref obidResponse, ref Status);
                                    ChangePrivacyPassword(Request.TagUID, Request.GetDefaultPassword2(), WriteTagRequest.GetPrivacyPassword(), Request.GetPrivacyPasswordEncoded(), PasswordIdentifier.Privacy, ref obidResponse, ref Status);

                                    // Page 0 is write-protected, then its protection condition is
                                    // locked, then privacy is enabled with the masked privacy
                                    // password. The request is marked successful only when all
                                    // three steps succeed.
                                    if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetProtectPageCommand(Request.TagUID, (byte)0, ExtendedProtectionStatus.WriteProtected), out obidResponse))
                                    {
                                        if (obidResponse.IsProtectPageResponse(out Status))
                                        {
                                            if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetLockPageProtectionConditionCommand(Request.TagUID, (byte)0), out obidResponse))
                                            {
                                                if (obidResponse.IsLockPageProtectionResponse(out Status))
                                                {
                                                    if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetEnablePrivacyCommand(Request.TagUID, Request.GetPrivacyPasswordEncoded()), out obidResponse))
                                                    {
                                                        if (obidResponse.IsEnablePrivacyResponse(out Status))
                                                        {
                                                            Request.ReadSuccess  = true;
                                                            Request.WriteSuccess = true;
                                                            Request.Verified     = true;
                                                            Request.ErrorMsg     = "WriteSuccess";

                                                            return true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike ChangePassword, the outcome of the two set-password exchanges is not checked, so
        /// the write and the lock are attempted regardless. Success depends only on the write and
        /// lock responses.
        /// </summary>
        private bool ChangePrivacyPassword(UInt64 TagUID, uint OldPassword, uint NewPassword, uint NewPasswordEncoded, PasswordIdentifier Identifier, ref OBIDResponse Response, ref byte Status)
        {
            _ObidComm.SendCommand(ISOStandard.SliCommands.GetSetPasswordCommand(TagUID, Identifier, OldPassword), out Response);
            Response.IsSetPasswordResponse(out Status);

            if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetWritePasswordCommand(TagUID, Identifier, NewPassword), out Response))
            {
                if (Response.IsWritePasswordResponse(out Status))
                {
                    _ObidComm.SendCommand(ISOStandard.SliCommands.GetSetPasswordCommand(TagUID, Identifier, NewPasswordEncoded), out Response);
                    Response.IsSetPasswordResponse(out Status);

                    if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetLockPasswordCommand(TagUID, Identifier), out Response))
                    {
                        if (Response.IsLockPasswordResponse(out Status))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Authenticates with the old masked password, writes the new plain password, authenticates
        /// with the new masked value, then locks it. Stops at the first failing exchange, leaving
        /// Response and Status from that exchange for the caller.
        /// </summary>
        private bool ChangePassword(UInt64 TagUID, uint OldPassword, uint NewPassword, uint NewPasswordEncoded, PasswordIdentifier Identifier, ref OBIDResponse Response, ref byte Status)
        {
            if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetSetPasswordCommand(TagUID, Identifier, OldPassword), out Response))
            {
                if (Response.IsSetPasswordResponse(out Status))
                {
                    if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetWritePasswordCommand(TagUID, Identifier, NewPassword), out Response))
                    {
                        if (Response.IsWritePasswordResponse(out Status))
                        {
                            if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetSetPasswordCommand(TagUID, Identifier, NewPasswordEncoded), out Response))
                            {
                                if (Response.IsSetPasswordResponse(out Status) && _ObidComm.SendCommand(ISOStandard.SliCommands.GetLockPasswordCommand(TagUID, Identifier), out Response))
                                {
                                    if (Response.IsLockPasswordResponse(out Status))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the same four steps as the addressed overload, but every command is built without a
        /// tag UID.
        /// </summary>
        private bool ChangePassword(uint OldPassword, uint NewPassword, uint NewPasswordEncoded, PasswordIdentifier Identifier, ref OBIDResponse Response, ref byte Status)
        {
            if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetSetPasswordCommand(Mode.NonAddressed, Identifier, OldPassword), out Response) && Response.IsSetPasswordResponse(out Status))
            {
                if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetWritePasswordCommand(Identifier, NewPassword), out Response) && Response.IsWritePasswordResponse(out Status))
                {
                    if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetSetPasswordCommand(Mode.NonAddressed, Identifier, NewPasswordEncoded), out Response))
                    {
                        if (Response.IsSetPasswordResponse(out Status))
                        {
                            if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetLockPasswordCommand(Mode.NonAddressed, Identifier), out Response))
                            {
                                if (Response.IsLockPasswordResponse(out Status))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets a random number from whatever tag answers, authenticates with the privacy password
        /// masked by it, and reads system info. It then turns privacy back on with the same masked
        /// password. Returns true only when system info came back; an exception sets Faulted and
        /// returns false.
        /// </summary>
        private bool RefreshReader()
        {
            OBIDResponse Response = null;
            OBIDComm.ISOSystemInfo SysInfo = null;
            ushort RandomNumber;
            byte Status;

            try
            {
                if (_ObidComm.SendCommand(ISOStandard.SliCommands.GetRandomNumberCommand(), out Response))
                {
                    if (Response.IsRandomNumberResponse(out RandomNumber, out Status))
                    {
                        // Uses the same masking as the write path, but with the random number from
                        // this exchange.
                        uint Password = WriteTagRequest.ComputePassword(WriteTagRequest.GetPrivacyPassword(), RandomNumber);

                        _ObidComm.SendCommand(ISOStandard.SliCommands.GetSetPasswordCommand(PasswordIdentifier.Privacy, Password), out Response);
                        Response.IsSetPasswordResponse(out Status);

                        if (_ObidComm.GetSystemInfo(ISOMode.NonAddressed, 0, out SysInfo))
                        {
                            _ObidComm.SendCommand(ISOStandard.SliCommands.GetEnablePrivacyCommand(Mode.NonAddressed, Password), out Response);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Log(LogLevel.Error, "Exception " + Ex.Stringize(ex));
                SetState(CtrlState.Faulted);
            }

            // Raised on every call, with a null tag when none answered.
            EventHandler<RFIDTagFoundEventArgs> handler = RFIDTagFound;
            if (handler != null)
            {
                handler(this, new RFIDTagFoundEventArgs(SysInfo));
            }

            return SysInfo != null;
        }

        private void OnProcessTimeOut(object obj)
        {
            // Runs on a timer thread, so it only enqueues. The timeout is then handled on the
            // worker thread in order with the other events.
            _EventQueue.Enqueue(new CtrlEvent(CtrlEventId.ProcessTimeout));
        }
    }
}
