// Stand-in for NorthernApex.RFID.FEIG's reader status bytes and command responses.
namespace NorthernApex.RFID.FEIG
{
    using System;
    using System.Globalization;

    /// <summary>Reader status bytes (FEIG ISC style) and the ISO 15693 error codes the tags use.</summary>
    public static class OBIDStatus
    {
        public const byte OK             = 0x00;
        /// <summary>No tag answered (empty field, tag absent, or muted by privacy mode).</summary>
        public const byte NO_TRANSPONDER = 0x01;
        /// <summary>Garbled answer: several tags answered a non-addressed command.</summary>
        public const byte DATA_FALSE     = 0x02;
        /// <summary>The tag answered with an ISO 15693 error; see OBIDResponse.IsoErrorCode.</summary>
        public const byte ISO_ERROR      = 0x95;
        /// <summary>Stand-in only: no reader connected, nothing was sent.</summary>
        public const byte NOT_CONNECTED  = 0xFE;

        // ISO 15693 error codes in an ISO_ERROR answer.
        public const byte ISO_NOT_SUPPORTED    = 0x01;
        public const byte ISO_UNKNOWN_ERROR    = 0x0F;   // also: wrong or missing password
        public const byte ISO_BLOCK_NOT_AVAIL  = 0x10;
        public const byte ISO_ALREADY_LOCKED   = 0x11;
        public const byte ISO_LOCKED           = 0x12;
    }

    /// <summary>
    /// The answer to one command. Each Is...Response is true only when this answers that command
    /// and the tag reported success; Status is then OBIDStatus.OK, otherwise the failure status.
    /// </summary>
    public class OBIDResponse
    {
        internal OBIDResponse(ISOCommand Command, byte Status)
        {
            this.Command = Command;
            this.Status = Status;
        }

        internal OBIDResponse(ISOCommand Command, byte Status, byte IsoErrorCode)
            : this(Command, Status)
        {
            this.IsoErrorCode = IsoErrorCode;
        }

        public ISOCommand Command { get; private set; }
        public byte Status { get; private set; }
        public byte IsoErrorCode { get; private set; }

        /// <summary>READ SIGNATURE: the 32 signature bytes.</summary>
        public byte[] Data { get; internal set; }

        /// <summary>GET RANDOM NUMBER: the tag's random number.</summary>
        public ushort RandomNumber { get; internal set; }

        public bool IsSuccess
        {
            get { return Status == OBIDStatus.OK; }
        }

        public bool IsReadSignatureResponse(out byte[] Signature, out byte Status)
        {
            bool ok = Is(ISOCommand.READ_SIGNATURE, out Status);
            Signature = ok ? (byte[])Data.Clone() : null;
            return ok;
        }

        public bool IsRandomNumberResponse(out ushort RandomNumber, out byte Status)
        {
            bool ok = Is(ISOCommand.GET_RANDOM_NUMBER, out Status);
            RandomNumber = ok ? this.RandomNumber : (ushort)0;
            return ok;
        }

        public bool IsSetPasswordResponse(out byte Status)
        {
            return Is(ISOCommand.SET_PASSWORD, out Status);
        }

        public bool IsWritePasswordResponse(out byte Status)
        {
            return Is(ISOCommand.WRITE_PASSWORD, out Status);
        }

        public bool IsLockPasswordResponse(out byte Status)
        {
            return Is(ISOCommand.LOCK_PASSWORD, out Status);
        }

        public bool IsProtectPageResponse(out byte Status)
        {
            return Is(ISOCommand.PROTECT_PAGE, out Status);
        }

        public bool IsLockPageProtectionResponse(out byte Status)
        {
            return Is(ISOCommand.LOCK_PAGE_PROTECTION, out Status);
        }

        public bool IsEnablePrivacyResponse(out byte Status)
        {
            return Is(ISOCommand.ENABLE_PRIVACY, out Status);
        }

        public override string ToString()
        {
            string name = (Command != null) ? Command.Name : "(no command)";

            if (Status == OBIDStatus.ISO_ERROR)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}: status 0x{1:X2}, ISO error 0x{2:X2}", name, Status, IsoErrorCode);
            }

            return string.Format(CultureInfo.InvariantCulture, "{0}: status 0x{1:X2}", name, Status);
        }

        private bool Is(byte Code, out byte Status)
        {
            Status = this.Status;
            return (Command != null) && (Command.Code == Code) && (this.Status == OBIDStatus.OK);
        }
    }
}
