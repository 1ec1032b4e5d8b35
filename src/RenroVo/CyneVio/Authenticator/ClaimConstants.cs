namespace RenroVo.CyneVio.Authenticator
{
    /// <summary>
    /// Claim types read from the B2C id token.
    /// </summary>
    public static class ClaimConstants
    {
        public const string ObjectId = "oid";
    }
}
