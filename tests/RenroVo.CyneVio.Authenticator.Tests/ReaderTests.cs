/*
 * Drives windows built as MainWindow(true, ...) together with the FeigControl each window holds as
 * "reader" and the shared BackEndServer. The UIDs passed after true are the tags that the test
 * then registers, rejects or checks. The tests cover the device following the reader's connection,
 * a full registration that stores a master, an item link and keys, and the refusal to write with
 * two tags present. They also cover checking a registered tag, how Scan and a page change stop the
 * reader's polling, the request type's text and block rules, and the worker's failure and timeout
 * events.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using NorthernApex.Utility;
using RenroVo.CyneVio.Authenticator.Properties;
using Xunit;

namespace RenroVo.CyneVio.Authenticator.Tests
{
    /// <summary>
    /// xUnit gives every test of this class the same BackEndServer instance; UIDs C1 to C4 and CF
    /// are each used by one test only.
    /// </summary>
    public class ReaderTests : IClassFixture<BackEndServer>
    {
        private readonly BackEndServer _server;

        public ReaderTests(BackEndServer server)
        {
            _server = server;
        }

        /// <summary>
        /// There is no ActivateCode call here. With the reader connected, the window loads
        /// Seed.ReaderId's device by itself, as the first test shows, so loading Alice is enough to
        /// reach the register page.
        /// </summary>
        private static void SignedIn(MainWindow window)
        {
            window.Call("LoadUser", Seed.Alice);
            Assert.True(Ui.Pump(() => window.Get<XtraTabControl>("MainTabControl").SelectedTabPage == window.Get<XtraTabPage>("registerTab")));
        }

        /// <summary>
        /// Counts RFIDTagsRead events over ms milliseconds and then unsubscribes. Thread.Sleep
        /// pumps no messages, so every event counted during the sleep was raised on another thread,
        /// which is why the count uses Interlocked.Increment.
        /// </summary>
        private static int CountReads(FeigControl reader, int ms)
        {
            int reads = 0;
            EventHandler<FeigControl.RFIDTagEventArgs> count = (s, e) => Interlocked.Increment(ref reads);
            reader.RFIDTagsRead += count;
            Thread.Sleep(ms);
            reader.RFIDTagsRead -= count;
            return reads;
        }

        [Fact]
        public void TheConnectedReaderLoadsItsDeviceAndItsDisconnectDropsIt()
        {
            using (MainWindow window = new MainWindow(true))
            {
                Assert.True(Ui.Pump(() => window.Get<dbVendorDevice>("vendorDevice") != null));
                Assert.Equal(Seed.ReaderId, window.Get<dbVendorDevice>("vendorDevice").DeviceId);
                // The info label shows AccentColor while the device is loaded and InactiveColor
                // once the reader is stopped and the device is dropped.
                Assert.Equal(window.Get<Color>("AccentColor"), window.Get<Label>("InfoLabel").ForeColor);
                Assert.True(window.Get<SimpleButton>("ResetButton").Enabled);

                window.Get<FeigControl>("reader").Stop();

                Assert.True(Ui.Pump(() => window.Get<dbVendorDevice>("vendorDevice") == null));
                Assert.Equal(window.Get<Color>("InactiveColor"), window.Get<Label>("InfoLabel").ForeColor);
            }
        }

        [Fact]
        public void RegisteringWritesTheTagAndStoresItsRecords()
        {
            using (MainWindow window = new MainWindow(true, "E0040150000000C1"))
            {
                SignedIn(window);
                window.Get<TextEdit>("SerialTextEdit").Text = "SN-C1";

                window.Get<Button>("saveButton").PerformClick();

                // This is asserted right after the click with no waiting, so the switch to
                // ProcessTabPage happens within the click itself.
                Assert.Same(window.Get<XtraTabPage>("ProcessTabPage"), window.Get<XtraTabControl>("MainTabControl").SelectedTabPage);
                // The steps show one by one while the window goes on answering.
                Assert.True(Ui.Pump(() => window.Get<StepProgressBarItem>("stepItemThree").State == StepProgressBarItemState.Active
                                          && window.Get<StepProgressBarItem>("stepItemFive").State != StepProgressBarItemState.Active, 30000));
                // The wait allows up to 30000 ms for the last step, since this is a full write
                // against the reader; the stored records are read only after it.
                Assert.True(Ui.Pump(() => window.Get<StepProgressBarItem>("stepItemSeven").State == StepProgressBarItemState.Active, 30000));
                Assert.Equal("ICODE SLIX2", window.Get<StepProgressBarItem>("stepItemOne").ContentBlock2.Caption);
                string master = _server.Get("dbRFIDTagMaster?TagUID=E0040150000000C1");
                Assert.Contains("\"Status\":\"New\"", master);
                Assert.Contains("\"RFIDKey\":" + MasterId(master), _server.Get("Item?Entity=SN-C1"));
                // EncryptionKey1 must be exactly 64 upper-case hex digits, that is, 32 bytes.
                Assert.Matches("\"EncryptionKey1\":\"[0-9A-F]{64}\"", _server.Get("RFTagEncrypt?TagUID=E0040150000000C1"));

                // The prepared tag is in privacy mode and no longer answers an inventory.
                FeigControl reader = window.Get<FeigControl>("reader");
                // The handler sets read, and the wait ends as soon as any read result arrives,
                // even an empty one; an empty TagList then shows that the tag did not answer.
                FeigControl.RFIDTagEventArgs read = null;
                reader.RFIDTagsRead += (s, e) => read = e;
                reader.StartReadTag(1000);
                Assert.True(Ui.Pump(() => read != null));
                Assert.Empty(read.TagList);
                reader.StopReadTag();
            }
        }

        /// <summary>
        /// Takes the first "Id": number in the JSON, so [{"Id":12,"TagUID":...}] gives "12". Keys
        /// such as RFIDKey or ItemKey cannot match, because the pattern needs a quote right before
        /// Id.
        /// </summary>
        private static string MasterId(string masterJson)
        {
            return System.Text.RegularExpressions.Regex.Match(masterJson, "\"Id\":(\\d+)").Groups[1].Value;
        }

        [Fact]
        public void ReadingSeveralTagsOrNoneWritesNothing()
        {
            using (MainWindow window = new MainWindow(true, "E0040150000000C2", "E0040150000000C3"))
            {
                SignedIn(window);
                StepProgressBarItem step = window.Get<StepProgressBarItem>("stepItemOne");

                // With C2 and C3 both present, step one reports too many tags and stays Inactive.
                window.Get<Button>("saveButton").PerformClick();
                Assert.True(Ui.Pump(() => step.ContentBlock2.Caption == Resources.frmMain_Err_TooManyTagDetected));
                Assert.Equal(StepProgressBarItemState.Inactive, step.State);

                // After SetField() with no UIDs, the caption clears and step two was never
                // activated, and no master exists for C2, so nothing was stored for either tag.
                window.SetField();
                Assert.True(Ui.Pump(() => step.ContentBlock2.Caption == ""));
                Assert.Equal(StepProgressBarItemState.Inactive, window.Get<StepProgressBarItem>("stepItemTwo").State);
                Assert.DoesNotContain("E0040150000000C2", _server.Get("dbRFIDTagMaster"));
            }
        }

        [Fact]
        public void CheckingATagShowsThePreparedTagsItemAndThenAnEmptyField()
        {
            using (MainWindow window = new MainWindow(true, "E0040150000000C4"))
            {
                SignedIn(window);
                // Text typed in SecretTextEdit is what ItemNameLabel later shows for the checked
                // tag.
                window.Get<TextEdit>("SecretTextEdit").Text = "Rookie card";
                window.Get<Button>("saveButton").PerformClick();
                Assert.True(Ui.Pump(() => window.Get<StepProgressBarItem>("stepItemSeven").State == StepProgressBarItemState.Active, 30000));

                window.Get<XtraTabControl>("MainTabControl").SelectedTabPage = window.Get<XtraTabPage>("ResultTabPage");
                window.Get<SimpleButton>("ResetButton").PerformClick();

                // The id label is filled first and the name later, so the test waits for each in
                // turn before comparing the name.
                Assert.True(Ui.Pump(() => window.Get<LabelControl>("ItemIdLabel").Text == "E0040150000000C4"));
                Assert.True(Ui.Pump(() => window.Get<LabelControl>("ItemNameLabel").Text != ""));
                Assert.Equal("Rookie card", window.Get<LabelControl>("ItemNameLabel").Text);
                Assert.False(window.Get<SimpleButton>("ScanButton").Enabled);

                window.SetField();
                window.Get<SimpleButton>("ResetButton").PerformClick();
                // ItemNameLabel is empty right after the Reset click, while "No tag found" appears
                // only later.
                Assert.Equal("", window.Get<LabelControl>("ItemNameLabel").Text);
                Assert.True(Ui.Pump(() => window.Get<LabelControl>("ItemIdLabel").Text == "No tag found"));
            }
        }

        [Fact]
        public void ScanStopsThePrivacyReadAndChangingPageStopsTheTagRead()
        {
            using (MainWindow window = new MainWindow(true))
            {
                FeigControl reader = window.Get<FeigControl>("reader");
                int found = 0;
                reader.RFIDTagFound += (s, e) => Interlocked.Increment(ref found);
                // Showing ResultTabPage and pressing Reset starts repeated RFIDTagFound events,
                // and more than two prove that the reading repeats.
                window.Get<XtraTabControl>("MainTabControl").SelectedTabPage = window.Get<XtraTabPage>("ResultTabPage");
                window.Get<SimpleButton>("ResetButton").PerformClick();
                Assert.True(Ui.Pump(() => found > 2));

                window.Get<SimpleButton>("ScanButton").PerformClick();
                Assert.False(window.Get<SimpleButton>("ScanButton").Enabled);
                Assert.True(window.Get<SimpleButton>("ResetButton").Enabled);
                // found is taken only after the first call with 300 and must not change across the
                // second call with 500, so reads already under way at the click do not count
                // against the stop.
                Ui.Pump(() => false, 300);
                int stopped = found;
                Ui.Pump(() => false, 500);
                Assert.Equal(stopped, found);

                // A read started directly on the reader yields events; after the change to
                // ProcessTabPage and a 300 ms sleep, a second 500 ms window must count none.
                reader.StartReadTag(30000);
                Assert.True(CountReads(reader, 500) > 0);
                window.Get<XtraTabControl>("MainTabControl").SelectedTabPage = window.Get<XtraTabPage>("ProcessTabPage");
                Thread.Sleep(300);
                Assert.Equal(0, CountReads(reader, 500));
            }
        }

        [Fact]
        public void WriteTagRequestRules()
        {
            // The example of ComputePassword's comment.
            Assert.Equal(0xB88FDEE9u, FeigControl.WriteTagRequest.ComputePassword(0xAABBCCDD, 0x1234));

            // Passwords 1, 2, 3 and 0xABCDEF01 each give eight hex digits, "00000001" through
            // "ABCDEF01", and the UID's sixteen digits follow them, giving the string asserted
            // below; before a Signature is set, the string is null.
            FeigControl.WriteTagRequest request = new FeigControl.WriteTagRequest(0xE004015012345678) { Passwords = new uint[] { 1, 2, 3, 0xABCDEF01 } };
            Assert.Null(request.GetEncryptString());
            request.Signature = new byte[] { 0x0A, 0xFF };
            Assert.Equal("000000010000000200000003ABCDEF01E004015012345678", request.GetEncryptString());
            Assert.Equal("0AFF", request.GetSignature());

            // The tag's blocks take the encrypted bytes as they are.
            request.BlockData = new byte[] { 1, 2, 3, 4, 5 };
            // Five bytes {1,2,3,4,5} give two uints: 0x04030201 from the first four and 0x00000005
            // from the padded last byte.
            Assert.Equal(Globals.byte2uint4(request.BlockData, 0), request.GetBlockDataAsUINT());
            // IsSuccess follows Verified here: false until Verified is set to true.
            Assert.False(request.IsSuccess);
            request.Verified = true;
            Assert.True(request.IsSuccess);
        }

        [Fact]
        public void TheWorkerFailsAWriteToAMissingTagAndTimesOutAWriteThatCannotRun()
        {
            using (MainWindow window = new MainWindow(true))
            {
                FeigControl reader = window.Get<FeigControl>("reader");
                FeigControl.WriteDataEventArgs written = null;
                bool timedOut = false;
                reader.WriteDataResponse += (s, e) => written = e;
                reader.RFIDProcessTimeout += (s, e) => timedOut = true;

                // The window was built with no UIDs, so tag CF is not present. With an infinite
                // timeout, the only outcome is a WriteDataResponse whose result and Verified are
                // both false.
                reader.StartWriteTag(Timeout.Infinite, 0xE0040150000000CF);
                Assert.True(Ui.Pump(() => written != null));
                Assert.False(written.result);
                Assert.False(written.WriteTagReq.Verified);

                // While a read polls, the write never runs, so its timeout fires.
                reader.StartReadTag(30000);
                reader.StartWriteTag(300, 0xE0040150000000CF);
                Assert.True(Ui.Pump(() => timedOut));
                // The read must stop within 2000 ms, which leaves the reader idle before the
                // window is disposed.
                Assert.True(reader.StopReadTagWithWait(2000));
            }
        }
    }
}
