using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Microsoft.Identity.Client;
using Microsoft.IdentityModel.JsonWebTokens;
using RenroVo.CyneVio.Authenticator.My;
using Xunit;

namespace RenroVo.CyneVio.Authenticator.Tests
{
    public class SignInTests : IClassFixture<BackEndServer>, IDisposable
    {
        public SignInTests()
        {
            // GetTempFileName creates the file, so it is deleted at once; each test starts with a
            // new cache path and no cache file unless SignInStandIn writes one.
            Settings.Default.TokenCacheFile = Path.GetTempFileName();
            File.Delete(Settings.Default.TokenCacheFile);
        }

        public void Dispose()
        {
            // Accounts are removed from the shared Program.IdentityClient, which outlives the
            // window, so one test's sign-in cannot make a later test's Connect silent.
            foreach (IAccount account in Program.IdentityClient.GetAccountsAsync().Result)
                Program.IdentityClient.RemoveAsync(account).Wait();
            File.Delete(Settings.Default.TokenCacheFile);
        }

        private static void SignInStandIn(string oid)
        {
            // Scopes are kept as one space-separated string and split here into separate entries.
            SignIn.TokenCacheWriter.Write(Settings.Default.TokenCacheFile, Settings.Default.ClientId, Settings.Default.Authority,
                                          Settings.Default.Scopes.Split(' '), oid, "Alice Archer", "alice@example.com");
        }

        [Fact]
        public void ConnectSignsInSilentlyLoadsTheUserAndOpensRegistration()
        {
            SignInStandIn(Seed.Alice);
            using (MainWindow window = new MainWindow(true))
            {
                Assert.True(Ui.Pump(() => window.Get<dbVendorDevice>("vendorDevice") != null));
                window.Get<Button>("ConnectButton").PerformClick();

                Assert.True(Ui.Pump(() => window.Get<dbUser>("CurrentDbUser") != null));
                Assert.Equal(Seed.Alice, window.Get<B2CUser>("CurrentB2CUser").oid);
                Assert.Same(window.Get<XtraTabPage>("registerTab"), window.Get<XtraTabControl>("MainTabControl").SelectedTabPage);
                Assert.False(window.Get<Button>("ConnectButton").Enabled);
                Assert.True(window.Get<Button>("DisconnectButton").Enabled);
                Assert.Contains("User loaded OID:" + Seed.Alice, Ui.Log());
                Assert.Contains("MSAL Info", Ui.Log());
            }
        }

        [Fact]
        public void DisconnectRemovesEveryCachedAccountAndShowsTheLoginPage()
        {
            SignInStandIn(Seed.Alice);
            using (MainWindow window = new MainWindow(false))
            {
                window.Get<Button>("ConnectButton").PerformClick();
                Assert.True(Ui.Pump(() => window.Get<dbUser>("CurrentDbUser") != null));

                window.Get<Button>("DisconnectButton").PerformClick();

                Assert.True(Ui.Pump(() => window.Get<Button>("ConnectButton").Enabled));
                Assert.Null(window.Get<B2CUser>("CurrentB2CUser"));
                Assert.Same(window.Get<XtraTabPage>("loginTab"), window.Get<XtraTabControl>("MainTabControl").SelectedTabPage);
                Assert.False(window.Get<Button>("DisconnectButton").Enabled);
                Assert.Empty(Program.IdentityClient.GetAccountsAsync().Result);
                Assert.DoesNotContain("\"secret\"", File.ReadAllText(Settings.Default.TokenCacheFile));
            }
        }

        [Fact]
        public void ConnectWithNoCachedAccountNeedsInteractiveSignInAndLeavesTheUserOut()
        {
            using (MainWindow window = new MainWindow(false))
            {
                // Only log text written after this point is searched, because the log file is
                // shared by every test in the process.
                int logged = Ui.Log().Length;
                window.Get<Button>("ConnectButton").PerformClick();

                Assert.True(Ui.Pump(() => Ui.Log().Substring(logged).Contains("user_null")));
                // The failed interactive sign-in is caught and logged by the button's handler.
                Assert.True(Ui.Pump(() => Ui.Log().Substring(logged).Contains("[Error] While")));
                // Pump with a condition that never holds acts as a fixed wait: it returns false
                // after about a second of message handling, which gives any late handler time to
                // change state before the checks.
                Ui.Pump(() => false, 1000);
                Assert.Null(window.Get<dbUser>("CurrentDbUser"));
                Assert.True(window.Get<Button>("ConnectButton").Enabled);
                Assert.False(window.Form.IsDisposed);
            }
        }

        [Fact]
        public void B2CUserTakesTheOidClaimOrLeavesItNull()
        {
            // These are unsigned tokens built from header and payload JSON, and only the oid claim
            // differs between them.
            JsonWebToken withOid = new JsonWebToken("{\"alg\":\"none\"}", "{\"oid\":\"abc\",\"name\":\"A\"}");
            JsonWebToken withoutOid = new JsonWebToken("{\"alg\":\"none\"}", "{\"name\":\"A\"}");

            Assert.Equal("abc", new B2CUser(withOid).oid);
            Assert.Null(new B2CUser(withoutOid).oid);
        }
    }
}
