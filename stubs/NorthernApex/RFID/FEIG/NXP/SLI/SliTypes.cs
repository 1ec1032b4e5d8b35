// Stand-in for NorthernApex.RFID.FEIG.NXP.SLI: the NXP ICODE SLI/SLIX/SLIX2 custom-command types.
namespace NorthernApex.RFID.FEIG.NXP.SLI
{
    /// <summary>
    /// Password values. EAS and AFI are the factory passwords of the stand-in's simulated tags:
    /// a fresh tag's Read, Write and Destroy passwords are EAS, its EasAfi and Privacy passwords
    /// are AFI. Privacy is the program's fixed privacy password (no tag starts with it).
    /// </summary>
    public enum Password : uint
    {
        EAS     = 0x00000000,
        AFI     = 0x0F0F0F0F,
        Privacy = 0x5A3C96E1,
    }

    /// <summary>Password identifiers as sent in SET/WRITE/LOCK PASSWORD (NXP values).</summary>
    public enum PasswordIdentifier : byte
    {
        Read    = 0x01,
        Write   = 0x02,
        Privacy = 0x04,
        Destroy = 0x08,
        EasAfi  = 0x10,
    }

    /// <summary>
    /// Protection of one page in PROTECT PAGE. In the stand-in a page is 4 blocks (page n =
    /// blocks 4n..4n+3); a write-protected page is written only after the Write password has been
    /// presented.
    /// </summary>
    public enum ExtendedProtectionStatus : byte
    {
        WriteProtected = 0x02,
    }

    /// <summary>Addressing of an SLI command built without a UID: to the one tag in the field.</summary>
    public enum Mode
    {
        NonAddressed,
    }
}
