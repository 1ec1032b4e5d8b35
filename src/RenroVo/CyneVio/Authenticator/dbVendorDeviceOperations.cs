namespace RenroVo.CyneVio.Authenticator
{
    /// <summary>
    /// The checks ValidateConnection applies to the reader's device row.
    /// </summary>
    public class dbVendorDeviceOperations
    {
        public static readonly dbVendorDeviceOperations Instance = new dbVendorDeviceOperations();

        public bool Validate(dbVendorDevice device)
        {
            return device.IsActive();
        }

        public long GetVenderID(dbVendorDevice device)
        {
            return device.VendorKey;
        }
    }
}
