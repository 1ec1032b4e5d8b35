// Stand-in for NorthernApex.RFID.FEIG's reader status bytes and command responses.
namespace NorthernApex.RFID.FEIG
{
    /// <summary>Reader status bytes (FEIG ISC style).</summary>
    public static class OBIDStatus
    {
        public const byte OK             = 0x00;
        /// <summary>No tag answered (empty field, tag absent, or muted by privacy mode).</summary>
        public const byte NO_TRANSPONDER = 0x01;
        /// <summary>Garbled answer: several tags answered a non-addressed command.</summary>
        public const byte DATA_FALSE     = 0x02;
        /// <summary>The tag answered with an ISO 15693 error.</summary>
        public const byte ISO_ERROR      = 0x95;
        /// <summary>Stand-in only: no reader connected, nothing was sent.</summary>
        public const byte NOT_CONNECTED  = 0xFE;
    }

    /// <summary>
    /// The answer to one command. Each Is...Response is true only when this answers that command
    /// and the tag reported success; Status is then OBIDStatus.OK, otherwise the failure status.
    /// </summary>
    public class OBIDResponse
    {
        private readonly byte _Code;
        private readonly byte _Status;

        internal OBIDResponse(ISOCommand Command, byte Status)
        {
            _Code = Command.Code;
            _Status = Status;
        }

        /// <summary>READ SIGNATURE: the 32 signature bytes.</summary>
        internal byte[] Data { get; set; }

        /// <summary>GET RANDOM NUMBER: the tag's random number.</summary>
        internal ushort RandomNumber { get; set; }

        internal bool IsSuccess
        {
            get { return _Status == OBIDStatus.OK; }
        }

        public bool IsReadSignatureResponse(out byte[] Signature, out byte Status)
        {
            bool ok = Is(ISOCommand.READ_SIGNATURE, out Status);
            Signature = ok ? Data : null;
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

        private bool Is(byte Code, out byte Status)
        {
            Status = _Status;
            return (_Code == Code) && IsSuccess;
        }
    }
}
