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
    using System.Threading;

    using NorthernApex.RFID.FEIG.FEUSB;

    public class OBIDComm
    {
        private const int INVENTORY_TIME_MS = 100;
        private const int NO_ANSWER_TIMEOUT_MS = 100;

        /// <summary>One tag found by an inventory.</summary>
        public class ISOTransponderData
        {
            /// <summary>16 upper-case hex digits, most significant first.</summary>
            public string UID { get; set; }

            /// <summary>Tag type, "ICODE SLIX2".</summary>
            public string Version { get; set; }
        }

        /// <summary>GET SYSTEM INFORMATION of one tag.</summary>
        public class ISOSystemInfo
        {
            /// <summary>16 upper-case hex digits, most significant first.</summary>
            public string UID { get; set; }
        }

        private readonly object _Sync = new object();
        private FeUSBConnection _Connection;
        private bool _Open;

        /// <summary>The stand-in keeps no command trace; EnableTrace is not used.</summary>
        public OBIDComm(bool EnableTrace)
        {
        }

        /// <summary>
        /// Setting a connection opens it when its device id is currently listed by
        /// FeUSB.ScanDevices; setting null disconnects.
        /// </summary>
        public FeUSBConnection Connection
        {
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

        public void Disconnect()
        {
            lock (_Sync)
            {
                _Open = false;
            }
        }

        /// <summary>There is no receive buffer here; nothing to clear.</summary>
        public void ClearHostBuffer()
        {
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
                return false;
            }

            Thread.Sleep(INVENTORY_TIME_MS);

            lock (TagField.SyncRoot)
            {
                foreach (SimulatedTag tag in TagField.ReadField())
                {
                    if (!tag.IsPrivate)
                    {
                        Tags.Add(new ISOTransponderData { UID = tag.UidText, Version = SimulatedTag.VERSION });
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Addressed read of the tag (SELECT): true when it answers. The tag then stays selected,
        /// so SLI commands built without UID or mode go to it while it stays in the field.
        /// </summary>
        public bool ReadSingleTag(UInt64 UID)
        {
            OBIDResponse response;
            return (Transceive(ISOStandard.Select(UID), out response) != null) && response.IsSuccess;
        }

        /// <summary>
        /// Sends one command. True when a tag answered (Response then tells success or the tag's
        /// error); false when nothing answered or no reader is connected. Response is never null.
        /// </summary>
        public bool SendCommand(ISOCommand Command, out OBIDResponse Response)
        {
            return Transceive(Command, out Response) != null;
        }

        /// <summary>
        /// Addressed write of Count blocks from FirstBlock: block FirstBlock+i gets Data[i] (lowest
        /// byte first). Data must hold at least Count values; extra values are not written.
        /// </summary>
        public bool WriteMultipleBlocks(UInt64 UID, byte FirstBlock, int Count, uint[] Data)
        {
            OBIDResponse response;
            return (Transceive(ISOStandard.WriteMultipleBlocks(UID, FirstBlock, Count, Data), out response) != null) && response.IsSuccess;
        }

        /// <summary>
        /// GET SYSTEM INFORMATION, non-addressed: the one tag in the field (NonAddressed is the only
        /// ISOMode here; TagIndex is not used). False (Info null) when no tag answers (a tag in
        /// privacy mode does not).
        /// </summary>
        public bool GetSystemInfo(ISOMode Mode, int TagIndex, out ISOSystemInfo Info)
        {
            Info = null;

            OBIDResponse response;
            SimulatedTag tag = Transceive(ISOStandard.GetSystemInfo(), out response);

            if ((tag == null) || !response.IsSuccess)
            {
                return false;
            }

            Info = new ISOSystemInfo { UID = tag.UidText };
            return true;
        }

        /// <summary>Runs the command on its tag in the field; returns that tag, or null when none answered.</summary>
        private SimulatedTag Transceive(ISOCommand Command, out OBIDResponse Response)
        {
            if (!Connected)
            {
                Response = new OBIDResponse(Command, OBIDStatus.NOT_CONNECTED);
                return null;
            }

            lock (TagField.SyncRoot)
            {
                List<SimulatedTag> field = TagField.ReadField();
                SimulatedTag selected = field.Find(t => t.Selected);
                SimulatedTag target;

                if (Command.Addressing == CommandAddressing.Addressed)
                {
                    target = field.Find(t => t.Uid == Command.UID);
                }
                else if ((Command.Addressing == CommandAddressing.Default) && (selected != null))
                {
                    target = selected;
                }
                else if (field.Count > 1)
                {
                    // Several tags answering a non-addressed command garble the answer.
                    Response = new OBIDResponse(Command, OBIDStatus.DATA_FALSE);
                    return null;
                }
                else
                {
                    target = (field.Count == 1) ? field[0] : null;
                }

                if ((target != null) && (!target.IsPrivate || Command.AllowedInPrivacy))
                {
                    if (Command.Code == ISOCommand.SELECT)
                    {
                        field.ForEach(t => t.Selected = false);
                        target.Selected = true;
                    }

                    Response = target.Execute(Command, TagField.Rng);
                    return target;
                }
            }

            Thread.Sleep(NO_ANSWER_TIMEOUT_MS);
            Response = new OBIDResponse(Command, OBIDStatus.NO_TRANSPONDER);
            return null;
        }
    }
}
