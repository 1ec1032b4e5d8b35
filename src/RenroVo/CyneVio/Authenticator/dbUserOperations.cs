namespace RenroVo.CyneVio.Authenticator
{
    /// <summary>
    /// The checks ValidateConnection applies to the signed-in user's row.
    /// </summary>
    public class dbUserOperations
    {
        public static readonly dbUserOperations Instance = new dbUserOperations();

        public bool Validate(dbUser user)
        {
            return user.IsActive() && user.IsVendorValid();
        }

        public long GetVenderID(dbUser user)
        {
            return user.VendorKey;
        }
    }
}
