// Stand-in for NorthernApex.RFID.FEIG's ISO 15693 command builders. A command here is a plain
// object (code, addressing, parameters) that OBIDComm.SendCommand hands to the simulated tags;
// no protocol frames are built.
namespace NorthernApex.RFID.FEIG
{
    using System;
    using System.Globalization;

    using NorthernApex.RFID.FEIG.NXP.SLI;

    /// <summary>Addressing of reader-level requests such as OBIDComm.GetSystemInfo.</summary>
    public enum ISOMode
    {
        Addressed,
        NonAddressed,
        Selected,
    }

    /// <summary>How a command finds its tag (Default: see ISOStandard.SliCommands).</summary>
    internal enum CommandAddressing
    {
        Default,
        Addressed,
        NonAddressed,
        Selected,
    }

    /// <summary>One ISO 15693 / NXP custom command, built by ISOStandard.SliCommands.</summary>
    public class ISOCommand
    {
        // ISO 15693 and NXP ICODE custom command codes.
        public const byte READ_MULTIPLE_BLOCKS  = 0x23;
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

        internal ISOCommand(byte Code, string Name, CommandAddressing Addressing, UInt64 UID)
        {
            this.Code       = Code;
            this.Name       = Name;
            this.Addressing = Addressing;
            this.TagUID     = UID;
        }

        public byte Code { get; private set; }
        public string Name { get; private set; }

        /// <summary>The addressed tag's UID; null for a command without UID.</summary>
        public UInt64? UID
        {
            get { return (Addressing == CommandAddressing.Addressed) ? (UInt64?)TagUID : null; }
        }

        internal CommandAddressing Addressing { get; private set; }
        internal UInt64 TagUID { get; private set; }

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

        public override string ToString()
        {
            string target;

            switch (Addressing)
            {
                case CommandAddressing.Addressed:
                    target = TagUID.ToString("X16", CultureInfo.InvariantCulture);
                    break;
                case CommandAddressing.NonAddressed:
                    target = "non-addressed";
                    break;
                case CommandAddressing.Selected:
                    target = "selected";
                    break;
                default:
                    target = "default addressing";
                    break;
            }

            return string.Format(CultureInfo.InvariantCulture, "{0} (0x{1:X2}) {2}", Name, Code, target);
        }
    }

    public static class ISOStandard
    {
        /// <summary>
        /// NXP ICODE SLI/SLIX/SLIX2 custom commands. Each comes addressed (with the tag's UID),
        /// with an explicit Mode, and without either; a command without either goes to the tag
        /// selected by OBIDComm.ReadSingleTag while that tag stays in the field, and otherwise
        /// non-addressed to the one tag in the field. Password values of SET PASSWORD and ENABLE
        /// PRIVACY are the XOR-encoded ones (password ^ (random + (random &lt;&lt; 16))); WRITE
        /// PASSWORD takes the plain new password.
        /// </summary>
        public static class SliCommands
        {
            // GET RANDOM NUMBER
            public static ISOCommand GetRandomNumberCommand(UInt64 UID) { return Make(ISOCommand.GET_RANDOM_NUMBER, "GET RANDOM NUMBER", CommandAddressing.Addressed, UID); }
            public static ISOCommand GetRandomNumberCommand(Mode Mode) { return Make(ISOCommand.GET_RANDOM_NUMBER, "GET RANDOM NUMBER", From(Mode), 0); }
            public static ISOCommand GetRandomNumberCommand() { return Make(ISOCommand.GET_RANDOM_NUMBER, "GET RANDOM NUMBER", CommandAddressing.Default, 0); }

            // SET PASSWORD
            public static ISOCommand GetSetPasswordCommand(UInt64 UID, PasswordIdentifier Identifier, uint EncodedPassword) { return MakePassword(ISOCommand.SET_PASSWORD, "SET PASSWORD", CommandAddressing.Addressed, UID, Identifier, EncodedPassword); }
            public static ISOCommand GetSetPasswordCommand(Mode Mode, PasswordIdentifier Identifier, uint EncodedPassword) { return MakePassword(ISOCommand.SET_PASSWORD, "SET PASSWORD", From(Mode), 0, Identifier, EncodedPassword); }
            public static ISOCommand GetSetPasswordCommand(PasswordIdentifier Identifier, uint EncodedPassword) { return MakePassword(ISOCommand.SET_PASSWORD, "SET PASSWORD", CommandAddressing.Default, 0, Identifier, EncodedPassword); }

            // WRITE PASSWORD
            public static ISOCommand GetWritePasswordCommand(UInt64 UID, PasswordIdentifier Identifier, uint NewPassword) { return MakePassword(ISOCommand.WRITE_PASSWORD, "WRITE PASSWORD", CommandAddressing.Addressed, UID, Identifier, NewPassword); }
            public static ISOCommand GetWritePasswordCommand(Mode Mode, PasswordIdentifier Identifier, uint NewPassword) { return MakePassword(ISOCommand.WRITE_PASSWORD, "WRITE PASSWORD", From(Mode), 0, Identifier, NewPassword); }
            public static ISOCommand GetWritePasswordCommand(PasswordIdentifier Identifier, uint NewPassword) { return MakePassword(ISOCommand.WRITE_PASSWORD, "WRITE PASSWORD", CommandAddressing.Default, 0, Identifier, NewPassword); }

            // LOCK PASSWORD
            public static ISOCommand GetLockPasswordCommand(UInt64 UID, PasswordIdentifier Identifier) { return MakePassword(ISOCommand.LOCK_PASSWORD, "LOCK PASSWORD", CommandAddressing.Addressed, UID, Identifier, 0); }
            public static ISOCommand GetLockPasswordCommand(Mode Mode, PasswordIdentifier Identifier) { return MakePassword(ISOCommand.LOCK_PASSWORD, "LOCK PASSWORD", From(Mode), 0, Identifier, 0); }
            public static ISOCommand GetLockPasswordCommand(PasswordIdentifier Identifier) { return MakePassword(ISOCommand.LOCK_PASSWORD, "LOCK PASSWORD", CommandAddressing.Default, 0, Identifier, 0); }

            // PROTECT PAGE
            public static ISOCommand GetProtectPageCommand(UInt64 UID, byte Page, ExtendedProtectionStatus Status) { return MakeProtect(CommandAddressing.Addressed, UID, Page, Status); }
            public static ISOCommand GetProtectPageCommand(Mode Mode, byte Page, ExtendedProtectionStatus Status) { return MakeProtect(From(Mode), 0, Page, Status); }
            public static ISOCommand GetProtectPageCommand(byte Page, ExtendedProtectionStatus Status) { return MakeProtect(CommandAddressing.Default, 0, Page, Status); }

            // LOCK PAGE PROTECTION CONDITION
            public static ISOCommand GetLockPageProtectionConditionCommand(UInt64 UID, byte Page) { return MakeLockPage(CommandAddressing.Addressed, UID, Page); }
            public static ISOCommand GetLockPageProtectionConditionCommand(Mode Mode, byte Page) { return MakeLockPage(From(Mode), 0, Page); }
            public static ISOCommand GetLockPageProtectionConditionCommand(byte Page) { return MakeLockPage(CommandAddressing.Default, 0, Page); }

            // ENABLE PRIVACY
            public static ISOCommand GetEnablePrivacyCommand(UInt64 UID, uint EncodedPassword) { return MakePrivacy(CommandAddressing.Addressed, UID, EncodedPassword); }
            public static ISOCommand GetEnablePrivacyCommand(Mode Mode, uint EncodedPassword) { return MakePrivacy(From(Mode), 0, EncodedPassword); }
            public static ISOCommand GetEnablePrivacyCommand(uint EncodedPassword) { return MakePrivacy(CommandAddressing.Default, 0, EncodedPassword); }

            // READ SIGNATURE (32 bytes)
            public static ISOCommand GetReadSignatureCommand(UInt64 UID) { return Make(ISOCommand.READ_SIGNATURE, "READ SIGNATURE", CommandAddressing.Addressed, UID); }
            public static ISOCommand GetReadSignatureCommand(Mode Mode) { return Make(ISOCommand.READ_SIGNATURE, "READ SIGNATURE", From(Mode), 0); }
            public static ISOCommand GetReadSignatureCommand() { return Make(ISOCommand.READ_SIGNATURE, "READ SIGNATURE", CommandAddressing.Default, 0); }

            private static CommandAddressing From(Mode Mode)
            {
                return (Mode == NXP.SLI.Mode.Selected) ? CommandAddressing.Selected : CommandAddressing.NonAddressed;
            }

            private static ISOCommand Make(byte Code, string Name, CommandAddressing Addressing, UInt64 UID)
            {
                return new ISOCommand(Code, Name, Addressing, UID);
            }

            private static ISOCommand MakePassword(byte Code, string Name, CommandAddressing Addressing, UInt64 UID, PasswordIdentifier Identifier, uint Value)
            {
                ISOCommand cmd = Make(Code, Name, Addressing, UID);
                cmd.PasswordId = Identifier;
                cmd.PasswordValue = Value;
                return cmd;
            }

            private static ISOCommand MakeProtect(CommandAddressing Addressing, UInt64 UID, byte Page, ExtendedProtectionStatus Status)
            {
                ISOCommand cmd = Make(ISOCommand.PROTECT_PAGE, "PROTECT PAGE", Addressing, UID);
                cmd.Page = Page;
                cmd.Protection = Status;
                return cmd;
            }

            private static ISOCommand MakeLockPage(CommandAddressing Addressing, UInt64 UID, byte Page)
            {
                ISOCommand cmd = Make(ISOCommand.LOCK_PAGE_PROTECTION, "LOCK PAGE PROTECTION CONDITION", Addressing, UID);
                cmd.Page = Page;
                return cmd;
            }

            private static ISOCommand MakePrivacy(CommandAddressing Addressing, UInt64 UID, uint EncodedPassword)
            {
                ISOCommand cmd = Make(ISOCommand.ENABLE_PRIVACY, "ENABLE PRIVACY", Addressing, UID);
                cmd.PasswordId = PasswordIdentifier.Privacy;
                cmd.PasswordValue = EncodedPassword;
                return cmd;
            }
        }

        /// <summary>Standard ISO 15693 commands used inside OBIDComm.</summary>
        internal static ISOCommand Select(UInt64 UID)
        {
            return new ISOCommand(ISOCommand.SELECT, "SELECT", CommandAddressing.Addressed, UID);
        }

        internal static ISOCommand GetSystemInfo(CommandAddressing Addressing, UInt64 UID)
        {
            return new ISOCommand(ISOCommand.GET_SYSTEM_INFO, "GET SYSTEM INFORMATION", Addressing, UID);
        }

        internal static ISOCommand ReadMultipleBlocks(UInt64 UID, int FirstBlock, int Count)
        {
            ISOCommand cmd = new ISOCommand(ISOCommand.READ_MULTIPLE_BLOCKS, "READ MULTIPLE BLOCKS", CommandAddressing.Addressed, UID);
            cmd.FirstBlock = FirstBlock;
            cmd.BlockCount = Count;
            return cmd;
        }

        internal static ISOCommand WriteMultipleBlocks(UInt64 UID, int FirstBlock, int Count, uint[] Data)
        {
            ISOCommand cmd = new ISOCommand(ISOCommand.WRITE_MULTIPLE_BLOCKS, "WRITE MULTIPLE BLOCKS", CommandAddressing.Addressed, UID);
            cmd.FirstBlock = FirstBlock;
            cmd.BlockCount = Count;
            cmd.BlockData = Data;
            return cmd;
        }
    }
}
