/*
 * Checks the main window's data paths against the BackEndServer fixture, with every window built
 * as MainWindow(false) and no reader in use. The paths covered are: loading a device code and then
 * a user, and which page and reason the checks lead to; the text of validation reasons; the
 * contents of the lookup lists; storing an item; saving and looking up tags by UID; and the status
 * and display rules of the record types. Tests reach window members by name through window.Call,
 * window.Get and Ui, and seed the server with _server.Post. They read results back as JSON text
 * with _server.Get and assert on Ui.Pump conditions for results that arrive later.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using NorthernApex.RFID.FEIG;
using RenroVo.CyneVio.Authenticator.Properties;
using Xunit;

namespace RenroVo.CyneVio.Authenticator.Tests
{
    /// <summary>
    /// xUnit creates one BackEndServer for all tests of this class and hands it to each test's
    /// constructor, so these tests share one server; each test uses tag UIDs and serial numbers
    /// that no other test here uses.
    /// </summary>
    public class DataTests : IClassFixture<BackEndServer>
    {
        private readonly BackEndServer _server;

        public DataTests(BackEndServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Waits until vendorDevice is set before calling LoadUser, so the user is loaded with the
        /// device already in place; if either field is never set, the Assert.True fails the test at
        /// that step.
        /// </summary>
        private static void Load(MainWindow window, string deviceId, string oid)
        {
            window.Call("ActivateCode", deviceId);
            Assert.True(Ui.Pump(() => window.Get<dbVendorDevice>("vendorDevice") != null));
            window.Call("LoadUser", oid);
            Assert.True(Ui.Pump(() => window.Get<dbUser>("CurrentDbUser") != null));
        }

        /// <summary>
        /// Pages are compared by reference with pages fetched by name, so this returns the page
        /// object itself, not its caption.
        /// </summary>
        private static XtraTabPage Selected(MainWindow window)
        {
            return window.Get<XtraTabControl>("MainTabControl").SelectedTabPage;
        }

        [Fact]
        public void DeviceAndUserOfOneVendorOpenTheRegisterPage()
        {
            using (MainWindow window = new MainWindow(false))
            {
                // Seed.ReaderId with Alice is the passing pair; the theory below changes one side
                // of this pair per row.
                Load(window, Seed.ReaderId, Seed.Alice);
                Assert.True(Ui.Pump(() => Selected(window) == window.Get<XtraTabPage>("registerTab")));
                Assert.True(window.Get<bool>("credentialsValid"));
            }
        }

        /// <summary>
        /// Each row keeps one side of the passing pair. The retired reader with Alice fails on the
        /// device, and the good reader with Bob or Carol fails on the user or on the vendor match.
        /// The third value is a resource name that the test resolves through ResourceManager, so it
        /// is compared with the text shown in the current culture.
        /// </summary>
        [Theory]
        [InlineData(Seed.RetiredReaderId, Seed.Alice, "sys_DeviceSearchFoundInvalid")]
        [InlineData(Seed.ReaderId, Seed.Bob, "sys_DeviceSearchFoundUserNotValid")]
        [InlineData(Seed.ReaderId, Seed.Carol, "sys_DeviceSearchFoundUserDeviceVendorMismatch")]
        public void EachFailedCheckShowsItsReasonOnTheDetailsPage(string deviceId, string oid, string reason)
        {
            using (MainWindow window = new MainWindow(false))
            {
                Load(window, deviceId, oid);
                Assert.True(Ui.Pump(() => Selected(window) == window.Get<XtraTabPage>("detailsTab")));
                Assert.Equal(Resources.ResourceManager.GetString(reason), window.Get<LabelControl>("detailsLabel").Text);
                Assert.False(window.Get<bool>("credentialsValid"));
            }
        }

        [Fact]
        public void AnUnknownDeviceLeavesThePageAndLogsTheFailedCall()
        {
            using (MainWindow window = new MainWindow(false))
            {
                // Code 9999 matches no seeded device, so the window is expected to log the failed
                // call with that code and to stay on loginTab; the page check runs only after the
                // log line is seen.
                window.Call("ActivateCode", "9999");
                Assert.True(Ui.Pump(() => Ui.Log().Contains("API call failed, device null. Code: 9999")));
                Assert.Same(window.Get<XtraTabPage>("loginTab"), Selected(window));
            }
        }

        [Fact]
        public void ValidationNamesWhatIsMissing()
        {
            using (MainWindow window = new MainWindow(false))
            {
                // A one-slot array is reused for both calls, and after each call slot 0 is read
                // back as the reason ValidateConnection gave.
                object[] reason = { null };
                Assert.False((bool)Ui.Call(window.Form, "ValidateConnection", reason));
                Assert.Equal(Resources.sys_DeviceSearchFailure, reason[0]);

                // With a device in service but still no CurrentDbUser, the reason moves from
                // sys_DeviceSearchFailure to sys_DeviceSearchFound, so each reason tracks how far
                // the checks got.
                Ui.Set(window.Form, "vendorDevice", new dbVendorDevice { Status = Resources.mInService });
                Assert.False((bool)Ui.Call(window.Form, "ValidateConnection", reason));
                Assert.Equal(Resources.sys_DeviceSearchFound, reason[0]);
            }
        }

        [Fact]
        public void EachLookupListsTheRecordsOfItsOwnTable()
        {
            // The two arrays are parallel and index ix pairs them: ProductLookUp must list only
            // ItemType records, LocationLookUp only ItemSubType, and so on down to BatchLookUp
            // with Team; reordering one array breaks the pairing.
            string[] lookups = { "ProductLookUp", "LocationLookUp", "ModelLookUp", "ColorLookUp", "SizeLookUp", "BatchLookUp" };
            string[] tables = { "ItemType", "ItemSubType", "Category", "SubCategory", "League", "Team" };
            using (MainWindow window = new MainWindow(false))
            {
                for (int ix = 0; ix < lookups.Length; ix++)
                {
                    LookUpEdit lookUp = window.Get<LookUpEdit>(lookups[ix]);
                    // The data source is filled later, so the test waits for it before casting it
                    // to List<MasterItemRecord>.
                    Assert.True(Ui.Pump(() => lookUp.Properties.DataSource != null));
                    List<MasterItemRecord> records = (List<MasterItemRecord>)lookUp.Properties.DataSource;
                    Assert.NotEmpty(records);
                    Assert.All(records, r => Assert.Equal(tables[ix], r.tableCode));
                    Assert.Null(lookUp.EditValue);

                    // records[1] needs at least two records in each table. Setting EditValue to a
                    // record's id must show that record's DisplayString, for example "07-Gold" for
                    // detail code 07 and short description Gold.
                    lookUp.EditValue = records[1].id;
                    Assert.Equal(records[1].DisplayString(), lookUp.Text);
                }
            }
        }

        [Fact]
        public void NextStoresTheItemFromTheFieldsAtOnce()
        {
            using (MainWindow window = new MainWindow(false))
            {
                // Only a user with VendorKey 1 and the register page are set up; no device and no
                // tag are involved.
                Ui.Set(window.Form, "CurrentDbUser", new dbUser { VendorKey = 1 });
                window.Get<XtraTabControl>("MainTabControl").SelectedTabPage = window.Get<XtraTabPage>("registerTab");
                window.Get<TextEdit>("SerialTextEdit").Text = "SN-NEXT";
                window.Get<MemoEdit>("NotesMemo").Text = "Game worn";

                window.Get<Button>("nextButton").PerformClick();

                // The first read waits until the stored item carries the notes; the second read
                // fetches it once more for the field checks. An RFIDKey of -1 is what the item
                // carries when it is stored with no tag.
                Assert.True(Ui.Pump(() => _server.Get("Item?Entity=SN-NEXT").Contains("Game worn")));
                string item = _server.Get("Item?Entity=SN-NEXT");
                Assert.Contains("\"InitialVendorKey\":1", item);
                Assert.Contains("\"RFIDKey\":-1", item);
            }
        }

        [Fact]
        public void SavingATagWithAKnownMasterUpdatesItAndLinksTheItem()
        {
            // The master is posted with Id 0 and status New, and the read-back gives the Id the
            // server stored, which the item link is later checked against. Task.Run keeps the
            // async call off the test thread, so its awaits do not need the thread that .Result
            // blocks.
            _server.Post("dbRFIDTagMaster", "{\"Id\":0,\"TagUID\":\"E0040150000000B1\",\"Status\":\"New\"}");
            dbRFIDTagMaster master = Task.Run(() => DataService.GetRfidTagMasterAsync("E0040150000000B1")).Result;
            using (MainWindow window = new MainWindow(false))
            {
                // Master, user and item are set directly on the form instead of through Load, so
                // SaveTag runs with exactly this state.
                Ui.Set(window.Form, "rfidTagMaster", master);
                Ui.Set(window.Form, "CurrentDbUser", new dbUser { VendorKey = 1 });
                Ui.Set(window.Form, "CurrentItem", new Item { Entity = "SN-UPDATE" });

                window.Call("SaveTag", new RFTagEncrypt { TagUID = "E0040150000000B1", EncryptionKey2 = "K2" });

                // Step seven becoming Active marks the end of the save; only after that are the
                // stored records read.
                Assert.True(Ui.Pump(() => window.Get<StepProgressBarItem>("stepItemSeven").State == StepProgressBarItemState.Active));
                Assert.Contains("\"RFIDKey\":" + master.Id, _server.Get("Item?Entity=SN-UPDATE"));
                Assert.Contains("\"SoldToVendorKey\":1", _server.Get("dbRFIDTagMaster?TagUID=E0040150000000B1"));
                // The master query returns JSON text, and splitting it on '{' and dropping the
                // first piece leaves one piece per object: "[{...}]" gives "[" and "...}]", so one
                // piece remains. The save must therefore have updated the posted master rather
                // than added a second one.
                Assert.Single(_server.Get("dbRFIDTagMaster?TagUID=E0040150000000B1").Split('{').Skip(1));
                Assert.Contains("K2", _server.Get("RFTagEncrypt?TagUID=E0040150000000B1"));
            }
        }

        [Fact]
        public void LookingUpATagShowsItsItemOrSaysWhatIsWrong()
        {
            // The item is seeded with RFIDKey set to the master's stored Id, which links it to UID
            // E0040150000000B2.
            _server.Post("dbRFIDTagMaster", "{\"Id\":0,\"TagUID\":\"E0040150000000B2\",\"Status\":\"New\"}");
            int masterId = Task.Run(() => DataService.GetRfidTagMasterAsync("E0040150000000B2")).Result.Id;
            _server.Post("Item", "{\"ItemName\":\"Signed ball\",\"Entity\":\"SN-B2\",\"RFIDKey\":" + masterId + "}");
            using (MainWindow window = new MainWindow(false))
            {
                // Three cases are run in turn. A linked UID fills the name, serial and id labels.
                // UID E0040150000000B9, which has no master, writes a warning at the start of
                // LogMemo. No system info at all gives "No tag found".
                window.Call("LookupItem", new OBIDComm.ISOSystemInfo { UID = "E0040150000000B2" });
                Assert.True(Ui.Pump(() => window.Get<LabelControl>("ItemNameLabel").Text == "Signed ball"));
                Assert.Equal("SN-B2", window.Get<LabelControl>("ItemSerialLabel").Text);
                Assert.Equal("E0040150000000B2", window.Get<LabelControl>("ItemIdLabel").Text);

                window.Call("LookupItem", new OBIDComm.ISOSystemInfo { UID = "E0040150000000B9" });
                Assert.True(Ui.Pump(() => window.Get<MemoEdit>("LogMemo").Text.StartsWith("Did you scan a fake?")));

                window.Call("LookupItem", new object[] { null });
                Assert.Equal("No tag found", window.Get<LabelControl>("ItemIdLabel").Text);
            }
        }

        [Fact]
        public void ATagWhoseMasterIsActiveAndLinkedIsNotWritten()
        {
            // The master is both Active and linked through ItemKey 7, and such a tag is expected
            // to be refused before any write step starts, so step two stays Inactive.
            _server.Post("dbRFIDTagMaster", "{\"Id\":0,\"TagUID\":\"E0040150000000B3\",\"Status\":\"Active\",\"ItemKey\":7}");
            using (MainWindow window = new MainWindow(false))
            {
                window.Call("ProcessTransponder", new OBIDComm.ISOTransponderData { UID = "E0040150000000B3" });
                Assert.True(Ui.Pump(() => window.Get<StepProgressBarItem>("stepItemTwo").ContentBlock2.Description == "This tag cannot be written."));
                Assert.Equal(StepProgressBarItemState.Inactive, window.Get<StepProgressBarItem>("stepItemTwo").State);
            }
        }

        [Fact]
        public void AnUnknownTagGetsANewMaster()
        {
            // A UID with no master still gives a master object, one whose Id is 0; the masters
            // posted above also carry Id 0 before they are stored.
            Assert.Equal(0, Task.Run(() => DataService.GetRfidTagMasterAsync("E0040150000000BF")).Result.Id);
        }

        [Fact]
        public void StatusRulesTakeOnlyTheExactText()
        {
            // The status rules compare exact text. "Y" is active but "y" and " Y" are not, and a
            // null status is not. A user also needs EmployeeSecurity "3" to validate, since "2"
            // fails even with status "Y". For devices "In Service" passes and "in service" fails.
            Assert.True(dbUserOperations.Instance.Validate(new dbUser { Status = "Y", EmployeeSecurity = "3" }));
            Assert.False(new dbUser { Status = "y" }.IsActive());
            Assert.False(new dbUser { Status = " Y" }.IsActive());
            Assert.False(new dbUser().IsActive());
            Assert.False(dbUserOperations.Instance.Validate(new dbUser { Status = "Y", EmployeeSecurity = "2" }));
            Assert.True(new dbVendorDevice { Status = "In Service" }.IsActive());
            Assert.False(new dbVendorDevice { Status = "in service" }.IsActive());
            Assert.True(new dbRFIDTagMaster { Status = "Active" }.IsActive());
            Assert.False(new dbRFIDTagMaster { Status = "New" }.IsActive());
            Assert.True(new Item { Status = "Item Added" }.IsActive());
            Assert.True(new dbVendor { Status = "Y" }.IsActive());
        }

        [Fact]
        public void DisplayStringJoinsDetailCodeAndShortDescription()
        {
            // DisplayText and DisplayString give the same "code-description" form; with no detail
            // code the result still starts with the dash, as in "-Gold".
            Assert.Equal("07-Gold", new MasterItemRecord { detailCode = "07", codeDescShort = "Gold" }.DisplayText);
            Assert.Equal("-Gold", new MasterItemRecord { codeDescShort = "Gold" }.DisplayString());
        }
    }
}
