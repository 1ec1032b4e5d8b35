/*
 * Handles the sign-in side of the main window: it activates a vendor device from a code, loads a
 * database user from a key, and gets an identity-platform token when the connect button is
 * clicked. ActivateCode and LoadUser each fill one half of shared form state (vendorDevice and
 * CurrentDbUser) and then check the connection, so they can finish in either order. OnConnectClick
 * tries silent, then interactive, then password-reset sign-in, and only a non-null result updates
 * the form and its buttons.
 */
using RenroVo.CyneVio.Library;
using Microsoft.Identity.Client;
using NorthernApex.Logger;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LogLevel = RenroVo.CyneVio.Library.LogLevel;

namespace RenroVo.CyneVio.Authenticator
{
    public partial class frmMain : Form
    {
        #region Methods

        /// <summary>
        /// Stores the activated device in the shared field before validating, so that LoadUser can
        /// see it if it completes later.
        /// </summary>
        private async void ActivateCode(string code)
        {
            vendorDevice = await ActivateVendorDeviceAsync(code);

            if (vendorDevice == null)
                appLog.LogMessage(LogLevel.WARN, $"API call failed, device null. Code: {code}");
            else
            {
                appLog.LogMessage(LogLevel.INFO, $"Device activated {vendorDevice}");

                string error;

                // A valid connection moves on to registration; a failure is shown only when the
                // user is also loaded, so the error appears only once both device and user are
                // present.
                if (ValidateConnection(out error))
                    MainTabControl.SelectedTab = registerTab;
                else if (CurrentDbUser != null)
                {
                    detailsLabel.Text = error;
                    MainTabControl.SelectedTab = detailsTab;
                }
            }
        }

        /// <summary>
        /// Mirrors ActivateCode with the roles swapped: it stores CurrentDbUser and shows a
        /// validation error only once vendorDevice is set.
        /// </summary>
        private async void LoadUser(string userKey)
        {
            CurrentDbUser = await GetUserAsync(userKey);

            if (CurrentDbUser == null)
                appLog.LogMessage(LogLevel.WARN, $"API call failed, user null. Key: {userKey}");
            else
            {
                appLog.LogMessage(LogLevel.INFO, $"User loaded {CurrentDbUser}");

                string error;

                if (ValidateConnection(out error))
                    MainTabControl.SelectedTab = registerTab;
                else if (vendorDevice != null)
                {
                    detailsLabel.Text = error;
                    MainTabControl.SelectedTab = detailsTab;
                }
            }
        }

        #endregion

        #region UI Event

        private async void OnConnectClick(object sender, EventArgs e)
        {
            AuthenticationResult authResult = null;

            // Silent acquisition uses the first cached account, and there may be none.
            var accounts = await Program.IdentityClient.GetAccountsAsync();

            try
            {
                try
                {
                    // Tries the token cache first, and the interactive prompt runs only when the
                    // library signals that user interaction is required.
                    authResult = await Program.IdentityClient.AcquireTokenSilent(Scopes, accounts.FirstOrDefault()).ExecuteAsync();
                }
                catch (MsalUiRequiredException)
                {
                    try
                    {
                        authResult = await Program.IdentityClient.AcquireTokenInteractive(Scopes).ExecuteAsync();
                    }
                    catch (MsalException interactiveEx)
                    {
                        // When the interactive sign-in failed because the user chose to reset the
                        // password, a second interactive sign-in runs against the reset authority,
                        // owned by this window.
                        if (interactiveEx.Message.Contains("ResetPassword"))
                        {
                            authResult = await Program.IdentityClient.AcquireTokenInteractive(Scopes)
                                                                     .WithParentActivityOrWindow(Handle)
                                                                     .WithPrompt(Prompt.SelectAccount)
                                                                     .WithAuthority(AuthorityResetPassword)
                                                                     .ExecuteAsync();
                        }
                        else
                            appLog.LogMessage(LogLevel.ERROR, $"While attempting to sign in{Environment.NewLine}{MethodInfo.GetCurrentMethod()}::{interactiveEx}");
                    }
                }
            }
            catch(Exception err)
            {
                // This handler catches failures from the silent call, from the reset-authority
                // retry and interactive failures that are not an MsalException; only these paths
                // return early.
                appLog.LogMessage(LogLevel.ERROR, $"While Attempting to reset the password{Environment.NewLine}{MethodInfo.GetCurrentMethod()}::{err}");
                return;
            }

            // Stays null when an interactive failure other than a password reset was only logged,
            // and then the form and buttons are left unchanged.
            if (authResult != null)
            {
                ApplyAuthenticationResult(authResult);
                UpdateConnectionButtons(true);
            }
        }

        #endregion
    }
}
