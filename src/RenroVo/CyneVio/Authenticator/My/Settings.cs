/*
 * Typed access to the program's configuration through ApplicationSettingsBase. Each property
 * reads, or for some also writes, the indexer under its own name, and falls back to the value in
 * its DefaultSettingValue attribute. Application-scoped values have only getters and feed the
 * sign-in client that Program builds. User-scoped ones also have setters, so each user can have
 * their own back-end address and local file names.
 */
using System.Configuration;

namespace RenroVo.CyneVio.Authenticator.My
{
    /// <summary>
    /// The program's settings: the back end, the Azure AD B2C sign-in and the local files.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that its indexer is locked across threads, and
        /// every caller shares that instance through Default.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The value ends in a colon and a space, which fits the static frmMain.WriteLog(source,
        /// message): it joins the two with no separator.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("RenroVo.CyneVio.Authenticator.frmMain: ")]
        public string app_ClassName
        {
            get { return (string)this["app_ClassName"]; }
        }

        /// <summary>
        /// The base address of every DataService request; each call appends api/{Class} to it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://localhost:5080/")]
        public string BackEndUrl
        {
            get { return (string)this["BackEndUrl"]; }
            set { this["BackEndUrl"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("3c7a9b1e-5d2f-4e8a-9c61-7f0b2d4e8a15")]
        public string ClientId
        {
            get { return (string)this["ClientId"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("https://renrovob2c.b2clogin.com/tfp/renrovob2c.onmicrosoft.com/B2C_1_SignUpSignIn")]
        public string Authority
        {
            get { return (string)this["Authority"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("https://renrovob2c.b2clogin.com/tfp/renrovob2c.onmicrosoft.com/B2C_1_PasswordReset")]
        public string AuthorityResetPassword
        {
            get { return (string)this["AuthorityResetPassword"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://localhost")]
        public string RedirectUri
        {
            get { return (string)this["RedirectUri"]; }
        }

        /// <summary>
        /// The API scopes the sign-in asks for, separated by spaces.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://renrovob2c.onmicrosoft.com/authenticator-api/items.read https://renrovob2c.onmicrosoft.com/authenticator-api/items.write")]
        public string Scopes
        {
            get { return (string)this["Scopes"]; }
        }

        /// <summary>
        /// This is a relative file name, so Program's cache reads and writes resolve it against the
        /// current working directory.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("msalcache.bin3")]
        public string TokenCacheFile
        {
            get { return (string)this["TokenCacheFile"]; }
            set { this["TokenCacheFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Authenticator.log")]
        public string LogFile
        {
            get { return (string)this["LogFile"]; }
            set { this["LogFile"] = value; }
        }
    }
}
