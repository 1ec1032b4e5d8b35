namespace RenroVo.CyneVio.Authenticator.My
{
    /// <summary>
    /// The same Resources.resx, under the name the form's handlers use.
    /// </summary>
    internal class Resources : Properties.Resources
    {
    }
}
