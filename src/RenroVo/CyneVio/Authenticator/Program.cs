/*
 * Points the shared log writer at the LogFile setting, then runs frmMain on a single-threaded
 * apartment thread until the form closes. The static MSAL client is built when Program's statics
 * are first used, at the latest when frmMain's fields read IdentityClient. Its cache hooks tie
 * MSAL's user token cache to a local file.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using NorthernApex.Logger;
using RenroVo.CyneVio.Authenticator.My;

[assembly: InternalsVisibleTo("RenroVo.CyneVio.Authenticator.Tests")]

namespace RenroVo.CyneVio.Authenticator
{
    internal static class Program
    {
        /// <summary>
        /// The MSAL client of the B2C sign-in. Its user token cache is kept in the file named by the
        /// TokenCacheFile setting, and MSAL's own log goes to frmMain.FormatLogMessage.
        /// </summary>
        public static readonly IPublicClientApplication IdentityClient = CreateIdentityClient();

        [STAThread]
        private static void Main()
        {
            // This is set before the form exists, so messages from frmMain's constructor already
            // reach the file.
            LogWriter.Default.Path = Settings.Default.LogFile;
            Application.EnableVisualStyles();
            // WinForms requires this call before the first window is created; calling it later
            // throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }

        private static IPublicClientApplication CreateIdentityClient()
        {
            // The false argument keeps personal data out of MSAL's log messages.
            IPublicClientApplication client = PublicClientApplicationBuilder.Create(Settings.Default.ClientId)
                .WithB2CAuthority(Settings.Default.Authority)
                .WithRedirectUri(Settings.Default.RedirectUri)
                .WithLogging(frmMain.FormatLogMessage, Microsoft.Identity.Client.LogLevel.Info, false)
                .Build();

            // Runs before each cache access and reloads the file; when there is no file, nothing
            // is loaded.
            client.UserTokenCache.SetBeforeAccess(args =>
            {
                if (File.Exists(Settings.Default.TokenCacheFile))
                    args.TokenCache.DeserializeMsalV3(File.ReadAllBytes(Settings.Default.TokenCacheFile));
            });
            // Writes only when MSAL reports a change, so plain token reads do not rewrite the
            // file.
            client.UserTokenCache.SetAfterAccess(args =>
            {
                if (args.HasStateChanged)
                    File.WriteAllBytes(Settings.Default.TokenCacheFile, args.TokenCache.SerializeMsalV3());
            });
            return client;
        }
    }
}
