// Namespaces the program imports but uses nothing from; each needs one type to exist.
namespace NorthernApex.RFID.FEIG.FEUSB.ISCMIFARE
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace NorthernApex.RFID.FEIG.NXP.MIFARE
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace NorthernApex.RFID.FEIG.FEIGComponents
{
    internal static class NamespacePlaceholder
    {
    }
}
