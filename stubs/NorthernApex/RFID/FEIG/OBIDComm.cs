// Stand-in for NorthernApex.RFID.FEIG.OBIDComm: the reader session. It talks to no hardware:
// it is connected while its FeUSBConnection's device id is listed by FeUSB.ScanDevices
// (environment variable FEIG_READER_ID), and its commands act on the simulated ICODE SLIX2 tags
// described in SimulatedTags.cs (field file named by FEIG_FIELD).
// Timing: an inventory takes about 100 ms; a command nobody answers (empty field, absent tag, tag
// muted by privacy mode) fails after about 100 ms, like a reader timing out; other commands
// return at once.
namespace NorthernApex.RFID.FEIG
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;

    using NorthernApex.Logger;
    using NorthernApex.RFID.FEIG.FEUSB;

    public class OBIDComm
    {
        public const int INVENTORY_TIME_MS = 100;
        public const int NO_ANSWER_TIMEOUT_MS = 100;

        /// <summary>One tag found by an inventory.</summary>
        public class ISOTransponderData
        {
            /// <summary>16 upper-case hex digits, most significant first.</summary>
            public string UID { get; set; }

            /// <summary>Tag type/version, e.g. "ICODE SLIX2".</summary>
            public string Version { get; set; }

            public byte DSFID { get; set; }

            public string TransponderType { get; set; }

            public override string ToString()
            {
                return UID + " " + Version;
            }
        }

        /// <summary>GET SYSTEM INFORMATION of one tag.</summary>
        public class ISOSystemInfo
        {
            /// <summary>16 upper-case hex digits, most significant first.</summary>
            public string UID { get; set; }

            public byte DSFID { get; set; }
            public byte AFI { get; set; }
            public int BlockCount { get; set; }
            public int BlockSize { get; set; }
            public byte ICReference { get; set; }
            public string Version { get; set; }

            public override string ToString()
            {
                return string.Format(CultureInfo.InvariantCulture, "{0} {1} ({2} blocks of {3} bytes)", UID, Version, BlockCount, BlockSize);
            }
        }

        private readonly object _Sync = new object();
        private readonly bool _Trace;
        private FeUSBConnection _Connection;
        private bool _Open;
        private List<string> _LastInventory = new List<string>();

        /// <summary>
        /// EnableTrace: log every command and its answer to LogWriter.Default at Debug level.
        /// </summary>
        public OBIDComm(bool EnableTrace)
        {
            _Trace = EnableTrace;
        }

        /// <summary>
        /// Setting a connection opens it when its device id is currently listed by
        /// FeUSB.ScanDevices; setting null disconnects.
        /// </summary>
        public FeUSBConnection Connection
        {
            get
            {
                lock (_Sync)
                {
                    return _Connection;
                }
            }

            set
            {
                lock (_Sync)
                {
                    _Connection = value;
                    _Open = (value != null) && FeUSB.IsListed(value.DeviceId);
                }
            }
        }

        /// <summary>Open and the reader still listed (a reader that vanished reads as disconnected).</summary>
        public bool Connected
        {
            get
            {
                lock (_Sync)
                {
                    return _Open && (_Connection != null) && FeUSB.IsListed(_Connection.DeviceId);
                }
            }
        }

        /// <summary>Reader status byte of the last request (OBIDStatus).</summary>
        public byte LastStatus { get; private set; }

        public void Disconnect()
        {
            lock (_Sync)
            {
                _Open = false;
            }
        }

        /// <summary>There is no receive buffer here; this forgets the last inventory table.</summary>
        public void ClearHostBuffer()
        {
            lock (_Sync)
            {
                _LastInventory = new List<string>();
            }
        }

        /// <summary>
        /// ISO 15693 inventory (about 100 ms): the tags in the field that are not in privacy mode.
        /// Tags is never null. False (empty list) when not connected.
        /// </summary>
        public bool PollTagInventory(out List<ISOTransponderData> Tags)
        {
            Tags = new List<ISOTransponderData>();

            if (!Connected)
            {
                LastStatus = OBIDStatus.NOT_CONNECTED;
                return false;
            }

            Thread.Sleep(INVENTORY_TIME_MS);

            List<string> uids = new List<string>();

            lock (TagField.SyncRoot)
            {
                foreach (SimulatedTag tag in TagField.ReadField())
                {
                    if (!tag.IsPrivate)
                    {
                        Tags.Add(new ISOTransponderData
                        {
                            UID             = tag.UidText,
                            Version         = SimulatedTag.VERSION,
                            DSFID           = SimulatedTag.DSFID,
                            TransponderType = "ISO 15693",
                        });
                        uids.Add(tag.UidText);
                    }
                }
            }

            lock (_Sync)
            {
                _LastInventory = uids;
            }

            LastStatus = (Tags.Count > 0) ? OBIDStatus.OK : OBIDStatus.NO_TRANSPONDER;
            Trace("INVENTORY: {0} tag(s)", Tags.Count);
            return true;
        }

        /// <summary>
        /// Addressed read of the tag (SELECT): true when it answers. The tag then stays selected,
        /// so SLI commands built without UID or mode go to it while it stays in the field.
        /// </summary>
        public bool ReadSingleTag(UInt64 UID)
        {
            OBIDResponse response;
            return Transceive(ISOStandard.Select(UID), out response) && response.IsSuccess;
        }

        /// <summary>
        /// Sends one command. True when a tag answered (Response then tells success or the tag's
        /// error); false when nothing answered or no reader is connected. Response is never null.
        /// </summary>
        public bool SendCommand(ISOCommand Command, out OBIDResponse Response)
        {
            if (Command == null)
            {
                throw new ArgumentNullException("Command");
            }

            return Transceive(Command, out Response);
        }

        /// <summary>
        /// Addressed write of Count blocks from FirstBlock: block FirstBlock+i gets Data[i] (lowest
        /// byte first). Data must hold at least Count values; extra values are not written.
        /// </summary>
        public bool WriteMultipleBlocks(UInt64 UID, byte FirstBlock, int Count, uint[] Data)
        {
            if ((Data == null) || (Count <= 0) || (Data.Length < Count))
            {
                LastStatus = OBIDStatus.DATA_FALSE;
                Trace("WRITE MULTIPLE BLOCKS refused: {0} values for {1} blocks", (Data == null) ? 0 : Data.Length, Count);
                return false;
            }

            OBIDResponse response;
            return Transceive(ISOStandard.WriteMultipleBlocks(UID, FirstBlock, Count, Data), out response) && response.IsSuccess;
        }

        /// <summary>Addressed read of Count blocks from FirstBlock, each as a uint (lowest byte first).</summary>
        public bool ReadMultipleBlocks(UInt64 UID, byte FirstBlock, int Count, out uint[] Data)
        {
            Data = null;

            OBIDResponse response;
            if (!Transceive(ISOStandard.ReadMultipleBlocks(UID, FirstBlock, Count), out response) || !response.IsSuccess)
            {
                return false;
            }

            Data = NorthernApex.Utility.Globals.byte2uint4(response.Data, 0);
            return true;
        }

        /// <summary>
        /// GET SYSTEM INFORMATION. NonAddressed: the one tag in the field. Selected: the tag selected
        /// by ReadSingleTag. Addressed: the tag at TagIndex in the last inventory. False (Info null)
        /// when no tag answers (a tag in privacy mode does not).
        /// </summary>
        public bool GetSystemInfo(ISOMode Mode, int TagIndex, out ISOSystemInfo Info)
        {
            Info = null;

            ISOCommand command;

            switch (Mode)
            {
                case ISOMode.Addressed:
                    string uidText;
                    UInt64 uid;

                    lock (_Sync)
                    {
                        uidText = ((TagIndex >= 0) && (TagIndex < _LastInventory.Count)) ? _LastInventory[TagIndex] : null;
                    }

                    if (!TagField.TryParseUid(uidText, out uid))
                    {
                        LastStatus = OBIDStatus.NO_TRANSPONDER;
                        return false;
                    }

                    command = ISOStandard.GetSystemInfo(CommandAddressing.Addressed, uid);
                    break;

                case ISOMode.Selected:
                    command = ISOStandard.GetSystemInfo(CommandAddressing.Selected, 0);
                    break;

                default:
                    command = ISOStandard.GetSystemInfo(CommandAddressing.NonAddressed, 0);
                    break;
            }

            OBIDResponse response;
            SimulatedTag tag;

            if (!Transceive(command, out response, out tag) || !response.IsSuccess)
            {
                return false;
            }

            Info = new ISOSystemInfo
            {
                UID         = tag.UidText,
                DSFID       = SimulatedTag.DSFID,
                AFI         = SimulatedTag.AFI,
                BlockCount  = SimulatedTag.BLOCK_COUNT,
                BlockSize   = SimulatedTag.BLOCK_SIZE,
                ICReference = SimulatedTag.IC_REFERENCE,
                Version     = SimulatedTag.VERSION,
            };

            return true;
        }

        private bool Transceive(ISOCommand Command, out OBIDResponse Response)
        {
            SimulatedTag tag;
            return Transceive(Command, out Response, out tag);
        }

        /// <summary>Finds the command's tag in the field and runs the command on it.</summary>
        private bool Transceive(ISOCommand Command, out OBIDResponse Response, out SimulatedTag Target)
        {
            Target = null;

            if (!Connected)
            {
                Response = new OBIDResponse(Command, OBIDStatus.NOT_CONNECTED);
                LastStatus = Response.Status;
                Trace("{0}: no reader connected", Command);
                return false;
            }

            lock (TagField.SyncRoot)
            {
                List<SimulatedTag> field = TagField.ReadField();
                CommandAddressing addressing = Command.Addressing;

                if (addressing == CommandAddressing.Default)
                {
                    addressing = field.Exists(t => t.Selected) ? CommandAddressing.Selected : CommandAddressing.NonAddressed;
                }

                switch (addressing)
                {
                    case CommandAddressing.Addressed:
                        Target = field.Find(t => t.Uid == Command.TagUID);
                        break;

                    case CommandAddressing.Selected:
                        Target = field.Find(t => t.Selected);
                        break;

                    default:
                        if (field.Count > 1)
                        {
                            Response = new OBIDResponse(Command, OBIDStatus.DATA_FALSE);
                            LastStatus = Response.Status;
                            Trace("{0}: {1} tags answered at once", Command, field.Count);
                            return false;
                        }

                        Target = (field.Count == 1) ? field[0] : null;
                        break;
                }

                if ((Target != null) && Target.IsPrivate && !Command.AllowedInPrivacy)
                {
                    Target = null;
                }

                if (Target != null)
                {
                    if (Command.Code == ISOCommand.SELECT)
                    {
                        foreach (SimulatedTag other in field)
                        {
                            other.Selected = false;
                        }

                        Target.Selected = true;
                    }

                    Response = Target.Execute(Command, TagField.Rng);
                }
                else
                {
                    Response = null;
                }
            }

            if (Response == null)
            {
                Thread.Sleep(NO_ANSWER_TIMEOUT_MS);
                Response = new OBIDResponse(Command, OBIDStatus.NO_TRANSPONDER);
                LastStatus = Response.Status;
                Trace("{0}: no answer", Command);
                return false;
            }

            LastStatus = Response.Status;
            Trace("{0} -> {1}", Command, Response);
            return true;
        }

        private void Trace(string Format, params object[] Args)
        {
            if (_Trace)
            {
                LogWriter.Default.Log(LogLevel.Debug, "OBIDComm: " + Format, Args);
            }
        }
    }
}
