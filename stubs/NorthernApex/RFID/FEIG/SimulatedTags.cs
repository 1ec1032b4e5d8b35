// The stand-in reader's simulated NXP ICODE SLIX2 tags (internal; used by OBIDComm).
// The field: the 16-hex-digit UIDs listed one per line in the file named by the environment
// variable FEIG_FIELD (other lines are skipped; no tags when it is unset or unreadable), read
// again at every inventory and command; replace the file atomically if it changes meanwhile.
// Each tag lives in memory for the life of the process: 80 blocks of 4 bytes, five passwords
// (factory: Read, Write, Destroy = Password.EAS; EasAfi, Privacy = Password.AFI) and their locks,
// the protection and lock of each 4-block page, its privacy flag, and its signature = SHA-256 of
// the 8 UID bytes (most significant first). Leaving the field (noticed at the next file read)
// loses the passwords presented, the last random number, the selection and a lifted privacy mode.
// A private tag answers only GET RANDOM NUMBER and SET PASSWORD (and no inventory); SET PASSWORD
// and ENABLE PRIVACY take password ^ (random + (random << 16)). Every failure is an ISO error.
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

        /// <summary>True when Value is the password encoded with the tag's last random number.</summary>
        private bool Matches(uint Value, PasswordIdentifier Id)
        {
            return RandomNumber.HasValue
                && (Value == (Passwords[Id] ^ ((uint)RandomNumber.Value + ((uint)RandomNumber.Value << 16))));
        }

        /// <summary>Runs one command on this tag (the caller has checked addressing and privacy).</summary>
        public OBIDResponse Execute(ISOCommand Cmd, Random Rng)
        {
            OBIDResponse ok = new OBIDResponse(Cmd, OBIDStatus.OK);
            OBIDResponse error = new OBIDResponse(Cmd, OBIDStatus.ISO_ERROR);

            switch (Cmd.Code)
            {
                case ISOCommand.GET_RANDOM_NUMBER:
                    RandomNumber = (ushort)Rng.Next(0, 0x10000);
                    ok.RandomNumber = RandomNumber.Value;
                    return ok;

                case ISOCommand.SET_PASSWORD:
                    if (IsPrivate && (Cmd.PasswordId != PasswordIdentifier.Privacy))
                    {
                        return error;
                    }

                    if (!Matches(Cmd.PasswordValue, Cmd.PasswordId))
                    {
                        Presented.Remove(Cmd.PasswordId);
                        return error;
                    }

                    Presented.Add(Cmd.PasswordId);
                    PrivacyLifted |= (Cmd.PasswordId == PasswordIdentifier.Privacy);
                    return ok;

                case ISOCommand.WRITE_PASSWORD:
                case ISOCommand.LOCK_PASSWORD:
                    if (Locked.Contains(Cmd.PasswordId) || !Presented.Contains(Cmd.PasswordId))
                    {
                        return error;
                    }

                    if (Cmd.Code == ISOCommand.LOCK_PASSWORD)
                    {
                        Locked.Add(Cmd.PasswordId);
                    }
                    else
                    {
                        Passwords[Cmd.PasswordId] = Cmd.PasswordValue;
                        Presented.Remove(Cmd.PasswordId);
                    }

                    return ok;

                case ISOCommand.PROTECT_PAGE:
                case ISOCommand.LOCK_PAGE_PROTECTION:
                    if ((Cmd.Page >= PAGE_COUNT) || PageProtectionLocked[Cmd.Page]
                        || !Presented.Contains(PasswordIdentifier.Read) || !Presented.Contains(PasswordIdentifier.Write))
                    {
                        return error;
                    }

                    if (Cmd.Code == ISOCommand.PROTECT_PAGE)
                    {
                        PageProtection[Cmd.Page] = Cmd.Protection;
                    }
                    else
                    {
                        PageProtectionLocked[Cmd.Page] = true;
                    }

                    return ok;

                case ISOCommand.ENABLE_PRIVACY:
                    if (!Matches(Cmd.PasswordValue, PasswordIdentifier.Privacy))
                    {
                        return error;
                    }

                    PrivacyEnabled = true;
                    PrivacyLifted = false;
                    Presented.Clear();
                    return ok;

                case ISOCommand.READ_SIGNATURE:
                    ok.Data = (byte[])Signature.Clone();
                    return ok;

                case ISOCommand.WRITE_MULTIPLE_BLOCKS:
                    if ((Cmd.FirstBlock + Cmd.BlockCount > BLOCK_COUNT) || (Cmd.BlockData.Length < Cmd.BlockCount))
                    {
                        return error;
                    }

                    for (int block = Cmd.FirstBlock; block < Cmd.FirstBlock + Cmd.BlockCount; block++)
                    {
                        if ((PageProtection[block / BLOCKS_PER_PAGE] == ExtendedProtectionStatus.WriteProtected)
                            && !Presented.Contains(PasswordIdentifier.Write))
                        {
                            return error;
                        }
                    }

                    // Block n receives BlockData[n - FirstBlock], lowest byte first.
                    for (int ix = 0; ix < Cmd.BlockCount * BLOCK_SIZE; ix++)
                    {
                        Memory[(Cmd.FirstBlock * BLOCK_SIZE) + ix] = (byte)(Cmd.BlockData[ix / BLOCK_SIZE] >> (8 * (ix % BLOCK_SIZE)));
                    }

                    return ok;

                default:
                    // SELECT, GET SYSTEM INFORMATION
                    return ok;
            }
        }
    }

    /// <summary>All simulated tags and the field file. Use only while holding SyncRoot.</summary>
    internal static class TagField
    {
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
                string text = line.Trim();
                UInt64 uid;

                if ((text.Length == 16)
                    && UInt64.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uid)
                    && seen.Add(uid))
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

        private static string[] ReadLines()
        {
            string path = Environment.GetEnvironmentVariable("FEIG_FIELD");

            try
            {
                return string.IsNullOrWhiteSpace(path) ? new string[0] : File.ReadAllLines(path);
            }
            catch (Exception ex) when ((ex is IOException) || (ex is UnauthorizedAccessException) || (ex is ArgumentException) || (ex is NotSupportedException))
            {
                return new string[0];
            }
        }
    }
}
