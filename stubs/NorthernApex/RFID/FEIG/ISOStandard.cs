// Stand-in for NorthernApex.RFID.FEIG's ISO 15693 command builders. A command here is a plain
// object (code, addressing, parameters) that OBIDComm.SendCommand hands to the simulated tags;
// no protocol frames are built.
namespace NorthernApex.RFID.FEIG
{
    using System;

    using NorthernApex.RFID.FEIG.NXP.SLI;

    /// <summary>Addressing of OBIDComm.GetSystemInfo: the one tag in the field.</summary>
    public enum ISOMode
    {
        NonAddressed,
    }

    /// <summary>How a command finds its tag (Default: see ISOStandard.SliCommands).</summary>
    internal enum CommandAddressing
    {
        Default,
        Addressed,
        NonAddressed,
    }

    /// <summary>One ISO 15693 / NXP custom command, built by ISOStandard.SliCommands.</summary>
    public class ISOCommand
    {
        // ISO 15693 and NXP ICODE custom command codes.
        public const byte WRITE_MULTIPLE_BLOCKS = 0x24;
        public const byte SELECT                = 0x25;
        public const byte GET_SYSTEM_INFO       = 0x2B;
        public const byte GET_RANDOM_NUMBER     = 0xB2;
        public const byte SET_PASSWORD          = 0xB3;
        public const byte WRITE_PASSWORD        = 0xB4;
        public const byte LOCK_PASSWORD         = 0xB5;
        public const byte PROTECT_PAGE          = 0xB6;
        public const byte LOCK_PAGE_PROTECTION  = 0xB7;
        public const byte ENABLE_PRIVACY        = 0xBA;
        public const byte READ_SIGNATURE        = 0xBD;

        internal ISOCommand(byte Code, CommandAddressing Addressing, UInt64 UID)
        {
            this.Code       = Code;
            this.Addressing = Addressing;
            this.UID        = UID;
        }

        internal byte Code { get; private set; }
        internal CommandAddressing Addressing { get; private set; }

        /// <summary>The addressed tag's UID (Addressed only).</summary>
        internal UInt64 UID { get; private set; }

        internal PasswordIdentifier PasswordId { get; set; }
        internal uint PasswordValue { get; set; }
        internal byte Page { get; set; }
        internal ExtendedProtectionStatus Protection { get; set; }
        internal int FirstBlock { get; set; }
        internal int BlockCount { get; set; }
        internal uint[] BlockData { get; set; }

        /// <summary>The two commands a tag in privacy mode still answers.</summary>
        internal bool AllowedInPrivacy
        {
            get { return (Code == GET_RANDOM_NUMBER) || (Code == SET_PASSWORD); }
        }
    }

    public static class ISOStandard
    {
        /// <summary>
        /// NXP ICODE SLI/SLIX/SLIX2 custom commands: addressed (with the tag's UID), with a Mode
        /// (non-addressed: to the one tag in the field), or without either: then to the tag
        /// selected by OBIDComm.ReadSingleTag while that tag stays in the field, otherwise
        /// non-addressed. Password values of SET PASSWORD and ENABLE PRIVACY are the XOR-encoded
        /// ones (password ^ (random + (random &lt;&lt; 16))); WRITE PASSWORD takes the plain new password.
        /// </summary>
        public static class SliCommands
        {
            public static ISOCommand GetRandomNumberCommand(UInt64 UID) { return new ISOCommand(ISOCommand.GET_RANDOM_NUMBER, CommandAddressing.Addressed, UID); }
            public static ISOCommand GetRandomNumberCommand() { return new ISOCommand(ISOCommand.GET_RANDOM_NUMBER, CommandAddressing.Default, 0); }

            public static ISOCommand GetSetPasswordCommand(UInt64 UID, PasswordIdentifier Identifier, uint EncodedPassword) { return MakePassword(ISOCommand.SET_PASSWORD, CommandAddressing.Addressed, UID, Identifier, EncodedPassword); }
            public static ISOCommand GetSetPasswordCommand(Mode Mode, PasswordIdentifier Identifier, uint EncodedPassword) { return MakePassword(ISOCommand.SET_PASSWORD, CommandAddressing.NonAddressed, 0, Identifier, EncodedPassword); }
            public static ISOCommand GetSetPasswordCommand(PasswordIdentifier Identifier, uint EncodedPassword) { return MakePassword(ISOCommand.SET_PASSWORD, CommandAddressing.Default, 0, Identifier, EncodedPassword); }

            public static ISOCommand GetWritePasswordCommand(UInt64 UID, PasswordIdentifier Identifier, uint NewPassword) { return MakePassword(ISOCommand.WRITE_PASSWORD, CommandAddressing.Addressed, UID, Identifier, NewPassword); }
            public static ISOCommand GetWritePasswordCommand(PasswordIdentifier Identifier, uint NewPassword) { return MakePassword(ISOCommand.WRITE_PASSWORD, CommandAddressing.Default, 0, Identifier, NewPassword); }

            public static ISOCommand GetLockPasswordCommand(UInt64 UID, PasswordIdentifier Identifier) { return MakePassword(ISOCommand.LOCK_PASSWORD, CommandAddressing.Addressed, UID, Identifier, 0); }
            public static ISOCommand GetLockPasswordCommand(Mode Mode, PasswordIdentifier Identifier) { return MakePassword(ISOCommand.LOCK_PASSWORD, CommandAddressing.NonAddressed, 0, Identifier, 0); }

            public static ISOCommand GetProtectPageCommand(UInt64 UID, byte Page, ExtendedProtectionStatus Status) { return MakePage(ISOCommand.PROTECT_PAGE, UID, Page, Status); }

            public static ISOCommand GetLockPageProtectionConditionCommand(UInt64 UID, byte Page) { return MakePage(ISOCommand.LOCK_PAGE_PROTECTION, UID, Page, 0); }

            public static ISOCommand GetEnablePrivacyCommand(UInt64 UID, uint EncodedPassword) { return MakePassword(ISOCommand.ENABLE_PRIVACY, CommandAddressing.Addressed, UID, PasswordIdentifier.Privacy, EncodedPassword); }
            public static ISOCommand GetEnablePrivacyCommand(Mode Mode, uint EncodedPassword) { return MakePassword(ISOCommand.ENABLE_PRIVACY, CommandAddressing.NonAddressed, 0, PasswordIdentifier.Privacy, EncodedPassword); }

            /// <summary>READ SIGNATURE (32 bytes).</summary>
            public static ISOCommand GetReadSignatureCommand() { return new ISOCommand(ISOCommand.READ_SIGNATURE, CommandAddressing.Default, 0); }

            private static ISOCommand MakePassword(byte Code, CommandAddressing Addressing, UInt64 UID, PasswordIdentifier Identifier, uint Value)
            {
                ISOCommand cmd = new ISOCommand(Code, Addressing, UID);
                cmd.PasswordId = Identifier;
                cmd.PasswordValue = Value;
                return cmd;
            }

            private static ISOCommand MakePage(byte Code, UInt64 UID, byte Page, ExtendedProtectionStatus Status)
            {
                ISOCommand cmd = new ISOCommand(Code, CommandAddressing.Addressed, UID);
                cmd.Page = Page;
                cmd.Protection = Status;
                return cmd;
            }
        }

        /// <summary>Standard ISO 15693 commands used inside OBIDComm.</summary>
        internal static ISOCommand Select(UInt64 UID)
        {
            return new ISOCommand(ISOCommand.SELECT, CommandAddressing.Addressed, UID);
        }

        internal static ISOCommand GetSystemInfo()
        {
            return new ISOCommand(ISOCommand.GET_SYSTEM_INFO, CommandAddressing.NonAddressed, 0);
        }

        internal static ISOCommand WriteMultipleBlocks(UInt64 UID, int FirstBlock, int Count, uint[] Data)
        {
            ISOCommand cmd = new ISOCommand(ISOCommand.WRITE_MULTIPLE_BLOCKS, CommandAddressing.Addressed, UID);
            cmd.FirstBlock = FirstBlock;
            cmd.BlockCount = Count;
            cmd.BlockData = Data;
            return cmd;
        }
    }
}
