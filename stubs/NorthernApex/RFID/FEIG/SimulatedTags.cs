// The stand-in reader's simulated NXP ICODE SLIX2 tags (internal; used by OBIDComm).
//
// The field: the 16-hex-digit UIDs listed one per line in the file named by the environment
// variable FEIG_FIELD (blank lines and lines starting with '#' are skipped, as are lines that are
// not 16 hex digits); no tags when the variable is unset or the file is missing or unreadable.
// The file is read again for every inventory and every command. Write it atomically (write a
// temporary file, then move it over) if it changes while the reader runs.
//
// Each tag, keyed by UID, lives in memory for the life of the process with: 80 blocks of 4 bytes
// (all zero at first), its five passwords (factory: Read, Write, Destroy = Password.EAS; EasAfi,
// Privacy = Password.AFI), which are locked, the protection and lock of each 4-block page, its
// privacy flag, and its signature = SHA-256 of the 8 UID bytes (most significant first).
// Like a real tag, it also has power-on state that is lost when it leaves the field (noticed at
// the next file read without it): the passwords presented, its last random number, its selection,
// and a privacy mode lifted by SET PASSWORD (a tag that had privacy enabled is private again).
//
// Rules: a private tag answers only GET RANDOM NUMBER and SET PASSWORD (and no inventory).
// SET PASSWORD checks value == password ^ (random + (random << 16)) with the tag's last random
// number, marks that password presented (a wrong value clears it), and with the Privacy password
// lifts privacy mode. WRITE PASSWORD (plain value) needs that password presented and not locked,
// and afterwards the new one must be presented again. LOCK PASSWORD needs it presented. PROTECT
// PAGE and LOCK PAGE PROTECTION CONDITION need the Read and Write passwords presented and the
// page's protection not locked. ENABLE PRIVACY needs the encoded Privacy password and puts the
// tag in privacy mode. Blocks of a write-protected page are written only after the Write password
// was presented (read-protected: read only after the Read password).
namespace NorthernApex.RFID.FEIG
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Security.Cryptography;

    using NorthernApex.RFID.FEIG.NXP.SLI;

    internal sealed class SimulatedTag
    {
        public const int BLOCK_COUNT     = 80;
        public const int BLOCK_SIZE      = 4;
        public const int BLOCKS_PER_PAGE = 4;
        public const int PAGE_COUNT      = BLOCK_COUNT / BLOCKS_PER_PAGE;
        public const byte DSFID          = 0x00;
        public const byte AFI            = 0x00;
        public const byte IC_REFERENCE   = 0x01;
        public const string VERSION      = "ICODE SLIX2";

        public readonly UInt64 Uid;
        public readonly string UidText;
        public readonly byte[] Signature;
        public readonly byte[] Memory = new byte[BLOCK_COUNT * BLOCK_SIZE];
        public readonly Dictionary<PasswordIdentifier, uint> Passwords = new Dictionary<PasswordIdentifier, uint>();
        public readonly HashSet<PasswordIdentifier> Locked = new HashSet<PasswordIdentifier>();
        public readonly ExtendedProtectionStatus[] PageProtection = new ExtendedProtectionStatus[PAGE_COUNT];
        public readonly bool[] PageProtectionLocked = new bool[PAGE_COUNT];
        public bool PrivacyEnabled;

        // Power-on state.
        public readonly HashSet<PasswordIdentifier> Presented = new HashSet<PasswordIdentifier>();
        public ushort? RandomNumber;
        public bool PrivacyLifted;
        public bool Selected;

        public SimulatedTag(UInt64 Uid)
        {
            this.Uid = Uid;
            UidText = Uid.ToString("X16", CultureInfo.InvariantCulture);

            Passwords[PasswordIdentifier.Read]    = (uint)Password.EAS;
            Passwords[PasswordIdentifier.Write]   = (uint)Password.EAS;
            Passwords[PasswordIdentifier.Destroy] = (uint)Password.EAS;
            Passwords[PasswordIdentifier.EasAfi]  = (uint)Password.AFI;
            Passwords[PasswordIdentifier.Privacy] = (uint)Password.AFI;

            byte[] uidBytes = new byte[8];
            for (int ix = 0; ix < 8; ix++)
            {
                uidBytes[ix] = (byte)(Uid >> (8 * (7 - ix)));
            }

            using (SHA256 sha = SHA256.Create())
            {
                Signature = sha.ComputeHash(uidBytes);
            }
        }

        public bool IsPrivate
        {
            get { return PrivacyEnabled && !PrivacyLifted; }
        }

        public void PowerLoss()
        {
            Presented.Clear();
            RandomNumber = null;
            PrivacyLifted = false;
            Selected = false;
        }

        public static uint Mask(ushort RandomNumber)
        {
            return (uint)RandomNumber + ((uint)RandomNumber << 16);
        }

        /// <summary>Runs one command on this tag (the caller has checked addressing and privacy).</summary>
        public OBIDResponse Execute(ISOCommand Cmd, Random Rng)
        {
            switch (Cmd.Code)
            {
                case ISOCommand.GET_RANDOM_NUMBER:
                {
                    RandomNumber = (ushort)Rng.Next(0, 0x10000);
                    OBIDResponse response = Ok(Cmd);
                    response.RandomNumber = RandomNumber.Value;
                    return response;
                }

                case ISOCommand.SET_PASSWORD:
                {
                    uint stored;
                    if (!Passwords.TryGetValue(Cmd.PasswordId, out stored))
                    {
                        return Error(Cmd, OBIDStatus.ISO_NOT_SUPPORTED);
                    }

                    if (IsPrivate && (Cmd.PasswordId != PasswordIdentifier.Privacy))
                    {
                        return Error(Cmd, OBIDStatus.ISO_UNKNOWN_ERROR);
                    }

                    if (!RandomNumber.HasValue || (Cmd.PasswordValue != (stored ^ Mask(RandomNumber.Value))))
                    {
                        Presented.Remove(Cmd.PasswordId);
                        return Error(Cmd, OBIDStatus.ISO_UNKNOWN_ERROR);
                    }

                    Presented.Add(Cmd.PasswordId);

                    if (Cmd.PasswordId == PasswordIdentifier.Privacy)
                    {
                        PrivacyLifted = true;
                    }

                    return Ok(Cmd);
                }

                case ISOCommand.WRITE_PASSWORD:
                    if (!Passwords.ContainsKey(Cmd.PasswordId))
                    {
                        return Error(Cmd, OBIDStatus.ISO_NOT_SUPPORTED);
                    }

                    if (Locked.Contains(Cmd.PasswordId))
                    {
                        return Error(Cmd, OBIDStatus.ISO_LOCKED);
                    }

                    if (!Presented.Contains(Cmd.PasswordId))
                    {
                        return Error(Cmd, OBIDStatus.ISO_UNKNOWN_ERROR);
                    }

                    Passwords[Cmd.PasswordId] = Cmd.PasswordValue;
                    Presented.Remove(Cmd.PasswordId);
                    return Ok(Cmd);

                case ISOCommand.LOCK_PASSWORD:
                    if (!Passwords.ContainsKey(Cmd.PasswordId))
                    {
                        return Error(Cmd, OBIDStatus.ISO_NOT_SUPPORTED);
                    }

                    if (Locked.Contains(Cmd.PasswordId))
                    {
                        return Error(Cmd, OBIDStatus.ISO_ALREADY_LOCKED);
                    }

                    if (!Presented.Contains(Cmd.PasswordId))
                    {
                        return Error(Cmd, OBIDStatus.ISO_UNKNOWN_ERROR);
                    }

                    Locked.Add(Cmd.PasswordId);
                    return Ok(Cmd);

                case ISOCommand.PROTECT_PAGE:
                    if (Cmd.Page >= PAGE_COUNT)
                    {
                        return Error(Cmd, OBIDStatus.ISO_BLOCK_NOT_AVAIL);
                    }

                    if (PageProtectionLocked[Cmd.Page])
                    {
                        return Error(Cmd, OBIDStatus.ISO_LOCKED);
                    }

                    if (!Presented.Contains(PasswordIdentifier.Read) || !Presented.Contains(PasswordIdentifier.Write))
                    {
                        return Error(Cmd, OBIDStatus.ISO_UNKNOWN_ERROR);
                    }

                    PageProtection[Cmd.Page] = Cmd.Protection;
                    return Ok(Cmd);

                case ISOCommand.LOCK_PAGE_PROTECTION:
                    if (Cmd.Page >= PAGE_COUNT)
                    {
                        return Error(Cmd, OBIDStatus.ISO_BLOCK_NOT_AVAIL);
                    }

                    if (PageProtectionLocked[Cmd.Page])
                    {
                        return Error(Cmd, OBIDStatus.ISO_ALREADY_LOCKED);
                    }

                    if (!Presented.Contains(PasswordIdentifier.Read) || !Presented.Contains(PasswordIdentifier.Write))
                    {
                        return Error(Cmd, OBIDStatus.ISO_UNKNOWN_ERROR);
                    }

                    PageProtectionLocked[Cmd.Page] = true;
                    return Ok(Cmd);

                case ISOCommand.ENABLE_PRIVACY:
                    if (!RandomNumber.HasValue
                        || (Cmd.PasswordValue != (Passwords[PasswordIdentifier.Privacy] ^ Mask(RandomNumber.Value))))
                    {
                        return Error(Cmd, OBIDStatus.ISO_UNKNOWN_ERROR);
                    }

                    PrivacyEnabled = true;
                    PrivacyLifted = false;
                    Presented.Clear();
                    return Ok(Cmd);

                case ISOCommand.READ_SIGNATURE:
                {
                    OBIDResponse response = Ok(Cmd);
                    response.Data = (byte[])Signature.Clone();
                    return response;
                }

                case ISOCommand.SELECT:
                case ISOCommand.GET_SYSTEM_INFO:
                    return Ok(Cmd);

                case ISOCommand.READ_MULTIPLE_BLOCKS:
                {
                    if (!BlockRangeValid(Cmd))
                    {
                        return Error(Cmd, OBIDStatus.ISO_BLOCK_NOT_AVAIL);
                    }

                    for (int block = Cmd.FirstBlock; block < Cmd.FirstBlock + Cmd.BlockCount; block++)
                    {
                        if (((PageProtection[block / BLOCKS_PER_PAGE] & ExtendedProtectionStatus.ReadProtected) != 0)
                            && !Presented.Contains(PasswordIdentifier.Read))
                        {
                            return Error(Cmd, OBIDStatus.ISO_UNKNOWN_ERROR);
                        }
                    }

                    OBIDResponse response = Ok(Cmd);
                    response.Data = new byte[Cmd.BlockCount * BLOCK_SIZE];
                    Buffer.BlockCopy(Memory, Cmd.FirstBlock * BLOCK_SIZE, response.Data, 0, response.Data.Length);
                    return response;
                }

                case ISOCommand.WRITE_MULTIPLE_BLOCKS:
                {
                    if (!BlockRangeValid(Cmd) || (Cmd.BlockData == null) || (Cmd.BlockData.Length < Cmd.BlockCount))
                    {
                        return Error(Cmd, OBIDStatus.ISO_BLOCK_NOT_AVAIL);
                    }

                    for (int block = Cmd.FirstBlock; block < Cmd.FirstBlock + Cmd.BlockCount; block++)
                    {
                        if (((PageProtection[block / BLOCKS_PER_PAGE] & ExtendedProtectionStatus.WriteProtected) != 0)
                            && !Presented.Contains(PasswordIdentifier.Write))
                        {
                            return Error(Cmd, OBIDStatus.ISO_LOCKED);
                        }
                    }

                    // Block n receives BlockData[n - FirstBlock], lowest byte first.
                    for (int ix = 0; ix < Cmd.BlockCount; ix++)
                    {
                        uint value = Cmd.BlockData[ix];
                        int at = (Cmd.FirstBlock + ix) * BLOCK_SIZE;

                        for (int b = 0; b < BLOCK_SIZE; b++)
                        {
                            Memory[at + b] = (byte)(value >> (8 * b));
                        }
                    }

                    return Ok(Cmd);
                }

                default:
                    return Error(Cmd, OBIDStatus.ISO_NOT_SUPPORTED);
            }
        }

        private static bool BlockRangeValid(ISOCommand Cmd)
        {
            return (Cmd.FirstBlock >= 0) && (Cmd.BlockCount > 0) && (Cmd.FirstBlock + Cmd.BlockCount <= BLOCK_COUNT);
        }

        private static OBIDResponse Ok(ISOCommand Cmd)
        {
            return new OBIDResponse(Cmd, OBIDStatus.OK);
        }

        private static OBIDResponse Error(ISOCommand Cmd, byte IsoError)
        {
            return new OBIDResponse(Cmd, OBIDStatus.ISO_ERROR, IsoError);
        }
    }

    /// <summary>All simulated tags and the field file. Use only while holding SyncRoot.</summary>
    internal static class TagField
    {
        public const string FIELD_VARIABLE = "FEIG_FIELD";

        public static readonly object SyncRoot = new object();
        public static readonly Random Rng = new Random();

        private static readonly Dictionary<UInt64, SimulatedTag> _Tags = new Dictionary<UInt64, SimulatedTag>();

        /// <summary>
        /// Reads the field file and returns the tags in it in file order (a tag seen for the first
        /// time is created fresh); known tags not in the field lose their power-on state.
        /// </summary>
        public static List<SimulatedTag> ReadField()
        {
            List<SimulatedTag> field = new List<SimulatedTag>();
            HashSet<UInt64> seen = new HashSet<UInt64>();

            foreach (string line in ReadLines())
            {
                UInt64 uid;

                if (TryParseUid(line, out uid) && seen.Add(uid))
                {
                    SimulatedTag tag;

                    if (!_Tags.TryGetValue(uid, out tag))
                    {
                        tag = new SimulatedTag(uid);
                        _Tags.Add(uid, tag);
                    }

                    field.Add(tag);
                }
            }

            foreach (SimulatedTag tag in _Tags.Values)
            {
                if (!seen.Contains(tag.Uid))
                {
                    tag.PowerLoss();
                }
            }

            return field;
        }

        public static bool TryParseUid(string Text, out UInt64 Uid)
        {
            Uid = 0;

            if (Text == null)
            {
                return false;
            }

            string text = Text.Trim();

            return (text.Length == 16)
                && UInt64.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out Uid);
        }

        private static string[] ReadLines()
        {
            string path = Environment.GetEnvironmentVariable(FIELD_VARIABLE);

            if (string.IsNullOrWhiteSpace(path))
            {
                return new string[0];
            }

            try
            {
                return File.ReadAllLines(path);
            }
            catch (Exception ex)
            {
                if ((ex is IOException) || (ex is UnauthorizedAccessException) || (ex is ArgumentException) || (ex is NotSupportedException))
                {
                    return new string[0];
                }

                throw;
            }
        }
    }
}
