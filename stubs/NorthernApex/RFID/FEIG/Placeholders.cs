// Namespaces the program imports but from which it uses nothing. A namespace exists in an
// assembly only when it holds a type, so each gets one tiny internal placeholder.
namespace NorthernApex.RFID.FEIG.FEUSB.ISCMIFARE
{
    // Placeholder: only makes the namespace exist (frmMain imports it, uses nothing from it).
    internal static class NamespacePlaceholder
    {
    }
}

namespace NorthernApex.RFID.FEIG.NXP.MIFARE
{
    // Placeholder: only makes the namespace exist (frmMain imports it, uses nothing from it).
    internal static class NamespacePlaceholder
    {
    }
}

namespace NorthernApex.RFID.FEIG.FEIGComponents
{
    // Placeholder: only makes the namespace exist (frmMain imports it, uses nothing from it).
    internal static class NamespacePlaceholder
    {
    }
}
