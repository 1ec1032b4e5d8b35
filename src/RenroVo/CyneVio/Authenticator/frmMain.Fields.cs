/*
 * Holds the main window's controls and shared state, and connects the window to the RFID reader
 * and the back end. The constructor first builds the controls, then subscribes to the reader's
 * events, starts the reader on Load and stops it on FormClosing. It then starts six lookup loads
 * without waiting for them. Tag-found events are queued onto the window's thread with BeginInvoke,
 * so LookupItem and the fields it touches run on that one thread. The two private helpers each
 * read a single row from the back end through DataService, and give null when the call fails or
 * nothing matches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.Identity.Client;
using NorthernApex.Logger;
using NorthernApex.RFID.FEIG;
using RenroVo.CyneVio.Authenticator.My;
using RenroVo.CyneVio.Library;

namespace RenroVo.CyneVio.Authenticator
{
    public partial class frmMain : Form
    {
        private IContainer components;
        private Button DisconnectButton;
        private Button ConnectButton;
        private LabelControl userNameLabel;
        private LabelControl passwordLabel;
        private LabelControl tagIdLabel;
        private LabelControl vendorLabel;
        private LabelControl leagueLabel;
        private LabelControl teamLabel;
        private LabelControl categoryLabel;
        private TextEdit SerialTextEdit;
        private LabelControl serialNumberLabel;
        private TextEdit SecretTextEdit;
        private LabelControl descriptionLabel;
        private LabelControl StatusLabel;
        private LookUpEdit ProductLookUp;
        private LookUpEdit LocationLookUp;
        private LookUpEdit ModelLookUp;
        private LookUpEdit ColorLookUp;
        private LookUpEdit SizeLookUp;
        private LookUpEdit BatchLookUp;
        private XtraTabControl MainTabControl;
        private XtraTabPage loginTab;
        private XtraTabPage registerTab;
        private Button saveButton;
        private MemoEdit NotesMemo;
        private XtraTabPage ProcessTabPage;
        private StepProgressBar ProgressSteps;
        private StepProgressBarItem stepItemOne;
        private StepProgressBarItem stepItemTwo;
        private StepProgressBarItem stepItemThree;
        private StepProgressBarItem stepItemFour;
        private StepProgressBarItem stepItemFive;
        private StepProgressBarItem stepItemSix;
        private StepProgressBarItem stepItemSeven;
        private XtraTabPage detailsTab;
        private LabelControl detailsLabel;
        private TableLayoutPanel mainLayoutPanel;
        private Label titleLabel;
        private Label InfoLabel;
        private DevExpress.XtraSpellChecker.SpellChecker spellChecker;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager;
        private Button nextButton;
        private XtraTabPage ResultTabPage;
        private LabelControl summaryTitleLabel;
        private LabelControl summaryTypeLabel;
        private LabelControl summaryCategoryLabel;
        private LabelControl summaryLeagueLabel;
        private LabelControl summaryTeamLabel;
        private LabelControl summarySerialLabel;
        private LabelControl summaryDescriptionLabel;
        private LabelControl summaryNotesLabel;
        private LabelControl summaryTagLabel;
        private SimpleButton ResetButton;
        private LabelControl ItemNameLabel;
        private LabelControl ItemModelLabel;
        private LabelControl ItemDateLabel;
        private LabelControl ItemLocationLabel;
        private LabelControl ItemOwnerLabel;
        private LabelControl ItemStatusLabel;
        private LabelControl ItemSerialLabel;
        private LabelControl ItemCodeLabel;
        private MemoEdit LogMemo;
        private SimpleButton ScanButton;
        private LabelControl ItemIdLabel;
        private LabelControl tagStatusLabel;

        private readonly Color AccentColor = Color.SeaGreen;
        private readonly Color InactiveColor = Color.Firebrick;
        /// <summary>
        /// The default Scopes setting holds one space, so this yields an array of two scope
        /// strings; two spaces in a row would add an empty entry.
        /// </summary>
        private readonly string[] Scopes = Settings.Default.Scopes.Split(' ');
        private readonly string AuthorityResetPassword = Settings.Default.AuthorityResetPassword;
        /// <summary>
        /// This is the one client shared with Program, and reading it here runs Program's static
        /// setup, so the file-backed token cache hooks are in place before the form uses the
        /// client.
        /// </summary>
        private readonly IPublicClientApplication _pca = Program.IdentityClient;
        /// <summary>
        /// ExecuteToListAsync splits a filter at its first '=' only, so "tableCode=ItemType" asks
        /// for field tableCode with value ItemType; a filter without '=' cannot be split into the
        /// two parts it needs.
        /// </summary>
        private readonly DataManager _dm = new DataManager();
        /// <summary>
        /// AppLog and _log both write through LogWriter.Default, so their messages land in the same
        /// file that Main set.
        /// </summary>
        private readonly AppLog appLog = new AppLog();
        private readonly LogWriter _log = LogWriter.Default;

        private FeigControl reader;
        /// <summary>
        /// Both states begin at Startup, so the first change already has a previous state to
        /// record.
        /// </summary>
        private RunState CurrentRunState = RunState.Startup;
        private RunState PreviousRunState = RunState.Startup;
        private Item CurrentItem;
        private dbUser CurrentDbUser;
        private B2CUser CurrentB2CUser;
        private dbVendorDevice vendorDevice;
        private dbRFIDTagMaster rfidTagMaster;
        private bool credentialsValid;

        public frmMain()
        {
            // This is called before anything else so that the controls exist when the lookups
            // below are passed to PopulateCboMaster.
            InitializeComponent();

            reader = new FeigControl();
            reader.ConnectionStatusChanged += HandleConnectionStatus;
            reader.StatusChange += HandleStatusChange;
            reader.RFIDTagsRead += HandleRfidTag;
            reader.WriteDataResponse += HandleWriteData;
            // BeginInvoke queues LookupItem onto the window's thread and returns at once, so the
            // reader's event thread is not held while the lookup runs.
            reader.RFIDTagFound += (sender, e) => BeginInvoke(new Action<OBIDComm.ISOSystemInfo>(LookupItem), e.Tag);
            // The reader's events are marshalled to this window, so it starts once the window
            // has its handle, and stops while the window still has it.
            Load += (sender, e) => reader.Start();
            FormClosing += (sender, e) => reader.Stop();

            // The tasks are discarded, not awaited: the six loads run side by side, the
            // constructor returns before they finish, and a failure inside one is not raised here.
            _ = PopulateCboMaster("tableCode=ItemType", ProductLookUp, "Item type");
            _ = PopulateCboMaster("tableCode=ItemSubType", LocationLookUp, "Item sub-type");
            _ = PopulateCboMaster("tableCode=Category", ModelLookUp, "Category");
            _ = PopulateCboMaster("tableCode=SubCategory", ColorLookUp, "Sub-category");
            _ = PopulateCboMaster("tableCode=League", SizeLookUp, "League");
            _ = PopulateCboMaster("tableCode=Team", BatchLookUp, "Team");
        }

        private void WriteLog(NorthernApex.Logger.LogLevel level, string message)
        {
            _log.Log(level, message);
        }

        /// <summary>
        /// This is static so that callers without a form instance can log; the level is always
        /// Information and the source is put in front of the message with no separator.
        /// </summary>
        internal static void WriteLog(string source, string message)
        {
            LogWriter.Default.Log(NorthernApex.Logger.LogLevel.Information, source + message);
        }

        /// <summary>
        /// This only reads: it returns the first device row whose DeviceId equals code, or null
        /// when the request fails or no row matches.
        /// </summary>
        private async Task<dbVendorDevice> ActivateVendorDeviceAsync(string code)
        {
            return (await DataService.GetAsync<dbVendorDevice>("DeviceId", code))?.FirstOrDefault();
        }

        /// <summary>
        /// Returns the first user row whose OID equals oid, or null when the request fails or no
        /// row matches.
        /// </summary>
        private async Task<dbUser> GetUserAsync(string oid)
        {
            return (await DataService.GetAsync<dbUser>("OID", oid))?.FirstOrDefault();
        }
    }
}
