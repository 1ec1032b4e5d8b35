/*
 * Builds the form's tabs, editors and buttons, reading each text and number from ResourceStrings
 * or ConstantProvider by key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraTab;
using Singletons;

namespace RenroVo.CyneVio.Authenticator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// BeginInit and SuspendLayout calls come first, so all settings apply together at the
        /// closing EndInit and ResumeLayout calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            OptionsSpelling serialSpelling = new OptionsSpelling();
            OptionsSpelling secretSpelling = new OptionsSpelling();
            OptionsSpelling notesSpelling = new OptionsSpelling();
            OptionsSpelling logSpelling = new OptionsSpelling();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            this.DisconnectButton = new System.Windows.Forms.Button();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.userNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
            this.tagIdLabel = new DevExpress.XtraEditors.LabelControl();
            this.vendorLabel = new DevExpress.XtraEditors.LabelControl();
            this.leagueLabel = new DevExpress.XtraEditors.LabelControl();
            this.teamLabel = new DevExpress.XtraEditors.LabelControl();
            this.categoryLabel = new DevExpress.XtraEditors.LabelControl();
            this.SerialTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.serialNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this.SecretTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.StatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.ProductLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.LocationLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.ModelLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.ColorLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.SizeLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.BatchLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.MainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.loginTab = new DevExpress.XtraTab.XtraTabPage();
            this.registerTab = new DevExpress.XtraTab.XtraTabPage();
            this.saveButton = new System.Windows.Forms.Button();
            this.NotesMemo = new DevExpress.XtraEditors.MemoEdit();
            this.ProcessTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ProgressSteps = new DevExpress.XtraEditors.StepProgressBar();
            this.stepItemOne = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepItemTwo = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepItemThree = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepItemFour = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepItemFive = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepItemSix = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepItemSeven = new DevExpress.XtraEditors.StepProgressBarItem();
            this.detailsTab = new DevExpress.XtraTab.XtraTabPage();
            this.detailsLabel = new DevExpress.XtraEditors.LabelControl();
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.InfoLabel = new System.Windows.Forms.Label();
            this.spellChecker = new DevExpress.XtraSpellChecker.SpellChecker(this.components);
            this.behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.nextButton = new System.Windows.Forms.Button();
            this.ResultTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.summaryTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryCategoryLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryLeagueLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryTeamLabel = new DevExpress.XtraEditors.LabelControl();
            this.summarySerialLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryNotesLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.ResetButton = new DevExpress.XtraEditors.SimpleButton();
            this.ItemNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.ItemModelLabel = new DevExpress.XtraEditors.LabelControl();
            this.ItemDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.ItemLocationLabel = new DevExpress.XtraEditors.LabelControl();
            this.ItemOwnerLabel = new DevExpress.XtraEditors.LabelControl();
            this.ItemStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.ItemSerialLabel = new DevExpress.XtraEditors.LabelControl();
            this.ItemCodeLabel = new DevExpress.XtraEditors.LabelControl();
            this.LogMemo = new DevExpress.XtraEditors.MemoEdit();
            this.ScanButton = new DevExpress.XtraEditors.SimpleButton();
            this.ItemIdLabel = new DevExpress.XtraEditors.LabelControl();
            this.tagStatusLabel = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)(this.SerialTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.SecretTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.ProductLookUp.Properties)).BeginInit();
            ((ISupportInitialize)(this.LocationLookUp.Properties)).BeginInit();
            ((ISupportInitialize)(this.ModelLookUp.Properties)).BeginInit();
            ((ISupportInitialize)(this.ColorLookUp.Properties)).BeginInit();
            ((ISupportInitialize)(this.SizeLookUp.Properties)).BeginInit();
            ((ISupportInitialize)(this.BatchLookUp.Properties)).BeginInit();
            ((ISupportInitialize)(this.MainTabControl)).BeginInit();
            this.MainTabControl.SuspendLayout();
            this.loginTab.SuspendLayout();
            this.registerTab.SuspendLayout();
            ((ISupportInitialize)(this.NotesMemo.Properties)).BeginInit();
            this.ProcessTabPage.SuspendLayout();
            ((ISupportInitialize)(this.ProgressSteps)).BeginInit();
            this.detailsTab.SuspendLayout();
            this.mainLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.behaviorManager)).BeginInit();
            this.ResultTabPage.SuspendLayout();
            ((ISupportInitialize)(this.LogMemo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // DisconnectButton
            // 
            this.DisconnectButton.Font = new Font(ResourceStrings.GetString(2282), ConstantProvider.GetSingle(1084), (FontStyle)ConstantProvider.GetInt32(1088), (GraphicsUnit)ConstantProvider.GetInt32(1092), (byte)ConstantProvider.GetInt32(1096));
            this.DisconnectButton.Location = new Point(ConstantProvider.GetInt32(1100), ConstantProvider.GetInt32(1104));
            this.DisconnectButton.Name = ResourceStrings.GetString(2299);
            this.DisconnectButton.Size = new Size(ConstantProvider.GetInt32(1108), ConstantProvider.GetInt32(1112));
            this.DisconnectButton.TabIndex = ConstantProvider.GetInt32(1116);
            this.DisconnectButton.Text = ResourceStrings.GetString(2318);
            this.DisconnectButton.UseVisualStyleBackColor = ConstantProvider.GetInt32(1120) != 0;
            // A click on this button runs OnDisconnectClick, which must match EventHandler
            // (object, EventArgs). Renaming the method means updating this line.
            this.DisconnectButton.Click += new EventHandler(this.OnDisconnectClick);
            // 
            // ConnectButton
            // 
            this.ConnectButton.Font = new Font(ResourceStrings.GetString(2282), ConstantProvider.GetSingle(1124), (FontStyle)ConstantProvider.GetInt32(1128), (GraphicsUnit)ConstantProvider.GetInt32(1132), (byte)ConstantProvider.GetInt32(1136));
            this.ConnectButton.Location = new Point(ConstantProvider.GetInt32(1140), ConstantProvider.GetInt32(1144));
            this.ConnectButton.Name = ResourceStrings.GetString(2333);
            this.ConnectButton.Size = new Size(ConstantProvider.GetInt32(1148), ConstantProvider.GetInt32(1152));
            this.ConnectButton.TabIndex = ConstantProvider.GetInt32(1156);
            this.ConnectButton.Text = ResourceStrings.GetString(2354);
            this.ConnectButton.UseVisualStyleBackColor = ConstantProvider.GetInt32(1160) != 0;
            this.ConnectButton.Visible = ConstantProvider.GetInt32(1164) != 0;
            // A click on this button runs OnConnectClick.
            this.ConnectButton.Click += new EventHandler(this.OnConnectClick);
            // 
            // userNameLabel
            // 
            this.userNameLabel.Location = new Point(ConstantProvider.GetInt32(1168), ConstantProvider.GetInt32(1172));
            this.userNameLabel.Name = ResourceStrings.GetString(2371);
            this.userNameLabel.Size = new Size(ConstantProvider.GetInt32(1176), ConstantProvider.GetInt32(1180));
            this.userNameLabel.TabIndex = ConstantProvider.GetInt32(1184);
            this.userNameLabel.Text = ResourceStrings.GetString(2398);
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new Point(ConstantProvider.GetInt32(1188), ConstantProvider.GetInt32(1192));
            this.passwordLabel.Name = ResourceStrings.GetString(2419);
            this.passwordLabel.Size = new Size(ConstantProvider.GetInt32(1196), ConstantProvider.GetInt32(1200));
            this.passwordLabel.TabIndex = ConstantProvider.GetInt32(1204);
            this.passwordLabel.Text = ResourceStrings.GetString(2446);
            // 
            // tagIdLabel
            // 
            this.tagIdLabel.Location = new Point(ConstantProvider.GetInt32(1208), ConstantProvider.GetInt32(1212));
            this.tagIdLabel.Name = ResourceStrings.GetString(2475);
            this.tagIdLabel.Size = new Size(ConstantProvider.GetInt32(1216), ConstantProvider.GetInt32(1220));
            this.tagIdLabel.TabIndex = ConstantProvider.GetInt32(1224);
            this.tagIdLabel.Text = ResourceStrings.GetString(2502);
            // 
            // vendorLabel
            // 
            this.vendorLabel.Location = new Point(ConstantProvider.GetInt32(1228), ConstantProvider.GetInt32(1232));
            this.vendorLabel.Name = ResourceStrings.GetString(2521);
            this.vendorLabel.Size = new Size(ConstantProvider.GetInt32(1236), ConstantProvider.GetInt32(1240));
            this.vendorLabel.TabIndex = ConstantProvider.GetInt32(1244);
            this.vendorLabel.Text = ResourceStrings.GetString(2548);
            // 
            // leagueLabel
            // 
            this.leagueLabel.Location = new Point(ConstantProvider.GetInt32(1248), ConstantProvider.GetInt32(1252));
            this.leagueLabel.Name = ResourceStrings.GetString(2575);
            this.leagueLabel.Size = new Size(ConstantProvider.GetInt32(1256), ConstantProvider.GetInt32(1260));
            this.leagueLabel.TabIndex = ConstantProvider.GetInt32(1264);
            this.leagueLabel.Text = ResourceStrings.GetString(2602);
            // 
            // teamLabel
            // 
            this.teamLabel.Location = new Point(ConstantProvider.GetInt32(1268), ConstantProvider.GetInt32(1272));
            this.teamLabel.Name = ResourceStrings.GetString(2617);
            this.teamLabel.Size = new Size(ConstantProvider.GetInt32(1276), ConstantProvider.GetInt32(1280));
            this.teamLabel.TabIndex = ConstantProvider.GetInt32(1284);
            this.teamLabel.Text = ResourceStrings.GetString(2644);
            // 
            // categoryLabel
            // 
            this.categoryLabel.Location = new Point(ConstantProvider.GetInt32(1288), ConstantProvider.GetInt32(1292));
            this.categoryLabel.Name = ResourceStrings.GetString(2655);
            this.categoryLabel.Size = new Size(ConstantProvider.GetInt32(1296), ConstantProvider.GetInt32(1300));
            this.categoryLabel.TabIndex = ConstantProvider.GetInt32(1304);
            this.categoryLabel.Text = ResourceStrings.GetString(2682);
            // 
            // SerialTextEdit
            // 
            this.SerialTextEdit.EditValue = "";
            this.SerialTextEdit.Location = new Point(ConstantProvider.GetInt32(1308), ConstantProvider.GetInt32(1312));
            this.SerialTextEdit.Name = ResourceStrings.GetString(2697);
            this.SerialTextEdit.Properties.MaxLength = ConstantProvider.GetInt32(1316);
            this.SerialTextEdit.Properties.NullValuePrompt = ResourceStrings.GetString(2716);
            this.spellChecker.SetShowSpellCheckMenu(this.SerialTextEdit, ConstantProvider.GetInt32(1320) != 0);
            this.SerialTextEdit.Size = new Size(ConstantProvider.GetInt32(1324), ConstantProvider.GetInt32(1328));
            this.spellChecker.SetSpellCheckerOptions(this.SerialTextEdit, serialSpelling);
            this.SerialTextEdit.TabIndex = ConstantProvider.GetInt32(1332);
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.Location = new Point(ConstantProvider.GetInt32(1336), ConstantProvider.GetInt32(1340));
            this.serialNumberLabel.Name = ResourceStrings.GetString(2729);
            this.serialNumberLabel.Size = new Size(ConstantProvider.GetInt32(1344), ConstantProvider.GetInt32(1348));
            this.serialNumberLabel.TabIndex = ConstantProvider.GetInt32(1352);
            this.serialNumberLabel.Text = ResourceStrings.GetString(2756);
            // 
            // SecretTextEdit
            // 
            this.SecretTextEdit.EditValue = "";
            this.SecretTextEdit.Location = new Point(ConstantProvider.GetInt32(1356), ConstantProvider.GetInt32(1360));
            this.SecretTextEdit.Name = ResourceStrings.GetString(2777);
            this.SecretTextEdit.Properties.MaxLength = ConstantProvider.GetInt32(1364);
            this.SecretTextEdit.Properties.NullValuePrompt = ResourceStrings.GetString(2800);
            this.spellChecker.SetShowSpellCheckMenu(this.SecretTextEdit, ConstantProvider.GetInt32(1368) != 0);
            this.SecretTextEdit.Size = new Size(ConstantProvider.GetInt32(1372), ConstantProvider.GetInt32(1376));
            this.spellChecker.SetSpellCheckerOptions(this.SecretTextEdit, secretSpelling);
            this.SecretTextEdit.TabIndex = ConstantProvider.GetInt32(1380);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new Point(ConstantProvider.GetInt32(1384), ConstantProvider.GetInt32(1388));
            this.descriptionLabel.Name = ResourceStrings.GetString(2819);
            this.descriptionLabel.Size = new Size(ConstantProvider.GetInt32(1392), ConstantProvider.GetInt32(1396));
            this.descriptionLabel.TabIndex = ConstantProvider.GetInt32(1400);
            this.descriptionLabel.Text = ResourceStrings.GetString(2846);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new Point(ConstantProvider.GetInt32(1404), ConstantProvider.GetInt32(1408));
            this.StatusLabel.Name = ResourceStrings.GetString(2871);
            this.StatusLabel.Size = new Size(ConstantProvider.GetInt32(1412), ConstantProvider.GetInt32(1416));
            this.StatusLabel.TabIndex = ConstantProvider.GetInt32(1420);
            this.StatusLabel.Text = ResourceStrings.GetString(2886);
            // 
            // ProductLookUp
            // 
            this.ProductLookUp.Location = new Point(ConstantProvider.GetInt32(1424), ConstantProvider.GetInt32(1428));
            this.ProductLookUp.Name = ResourceStrings.GetString(2903);
            EditorButton[] productButtons = new EditorButton[ConstantProvider.GetInt32(1432)];
            productButtons[ConstantProvider.GetInt32(1436)] = new EditorButton((ButtonPredefines)ConstantProvider.GetInt32(1440));
            this.ProductLookUp.Properties.Buttons.AddRange(productButtons);
            this.ProductLookUp.Properties.NullText = "";
            this.ProductLookUp.Properties.NullValuePrompt = ResourceStrings.GetString(1210);
            this.ProductLookUp.Size = new Size(ConstantProvider.GetInt32(1444), ConstantProvider.GetInt32(1448));
            this.ProductLookUp.TabIndex = ConstantProvider.GetInt32(1452);
            // 
            // LocationLookUp
            // 
            this.LocationLookUp.Location = new Point(ConstantProvider.GetInt32(1456), ConstantProvider.GetInt32(1460));
            this.LocationLookUp.Name = ResourceStrings.GetString(2926);
            EditorButton[] locationButtons = new EditorButton[ConstantProvider.GetInt32(1464)];
            locationButtons[ConstantProvider.GetInt32(1468)] = new EditorButton((ButtonPredefines)ConstantProvider.GetInt32(1472));
            this.LocationLookUp.Properties.Buttons.AddRange(locationButtons);
            this.LocationLookUp.Properties.NullText = "";
            this.LocationLookUp.Properties.NullValuePrompt = ResourceStrings.GetString(2955);
            this.LocationLookUp.Size = new Size(ConstantProvider.GetInt32(1476), ConstantProvider.GetInt32(1480));
            this.LocationLookUp.TabIndex = ConstantProvider.GetInt32(1484);
            // 
            // ModelLookUp
            // 
            this.ModelLookUp.Location = new Point(ConstantProvider.GetInt32(1488), ConstantProvider.GetInt32(1492));
            this.ModelLookUp.Name = ResourceStrings.GetString(2982);
            EditorButton[] modelButtons = new EditorButton[ConstantProvider.GetInt32(1496)];
            modelButtons[ConstantProvider.GetInt32(1500)] = new EditorButton((ButtonPredefines)ConstantProvider.GetInt32(1504));
            this.ModelLookUp.Properties.Buttons.AddRange(modelButtons);
            this.ModelLookUp.Properties.NullText = "";
            this.ModelLookUp.Properties.NullValuePrompt = ResourceStrings.GetString(1302);
            this.ModelLookUp.Size = new Size(ConstantProvider.GetInt32(1508), ConstantProvider.GetInt32(1512));
            this.ModelLookUp.TabIndex = ConstantProvider.GetInt32(1516);
            // 
            // ColorLookUp
            // 
            this.ColorLookUp.Location = new Point(ConstantProvider.GetInt32(1520), ConstantProvider.GetInt32(1524));
            this.ColorLookUp.Name = ResourceStrings.GetString(3005);
            EditorButton[] colorButtons = new EditorButton[ConstantProvider.GetInt32(1528)];
            colorButtons[ConstantProvider.GetInt32(1532)] = new EditorButton((ButtonPredefines)ConstantProvider.GetInt32(1536));
            this.ColorLookUp.Properties.Buttons.AddRange(colorButtons);
            this.ColorLookUp.Properties.NullText = "";
            this.ColorLookUp.Properties.NullValuePrompt = ResourceStrings.GetString(3034);
            this.ColorLookUp.Size = new Size(ConstantProvider.GetInt32(1540), ConstantProvider.GetInt32(1544));
            this.ColorLookUp.TabIndex = ConstantProvider.GetInt32(1548);
            // 
            // SizeLookUp
            // 
            this.SizeLookUp.Location = new Point(ConstantProvider.GetInt32(1552), ConstantProvider.GetInt32(1556));
            this.SizeLookUp.Name = ResourceStrings.GetString(3059);
            EditorButton[] sizeButtons = new EditorButton[ConstantProvider.GetInt32(1560)];
            sizeButtons[ConstantProvider.GetInt32(1564)] = new EditorButton((ButtonPredefines)ConstantProvider.GetInt32(1568));
            this.SizeLookUp.Properties.Buttons.AddRange(sizeButtons);
            this.SizeLookUp.Properties.NullText = "";
            this.SizeLookUp.Properties.NullValuePrompt = ResourceStrings.GetString(1394);
            this.SizeLookUp.Size = new Size(ConstantProvider.GetInt32(1572), ConstantProvider.GetInt32(1576));
            this.SizeLookUp.TabIndex = ConstantProvider.GetInt32(1580);
            // 
            // BatchLookUp
            // 
            this.BatchLookUp.Location = new Point(ConstantProvider.GetInt32(1584), ConstantProvider.GetInt32(1588));
            this.BatchLookUp.Name = ResourceStrings.GetString(3078);
            EditorButton[] batchButtons = new EditorButton[ConstantProvider.GetInt32(1592)];
            batchButtons[ConstantProvider.GetInt32(1596)] = new EditorButton((ButtonPredefines)ConstantProvider.GetInt32(1600));
            this.BatchLookUp.Properties.Buttons.AddRange(batchButtons);
            this.BatchLookUp.Properties.NullText = "";
            this.BatchLookUp.Properties.NullValuePrompt = ResourceStrings.GetString(1424);
            this.BatchLookUp.Size = new Size(ConstantProvider.GetInt32(1604), ConstantProvider.GetInt32(1608));
            this.BatchLookUp.TabIndex = ConstantProvider.GetInt32(1612);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Anchor = (AnchorStyles)ConstantProvider.GetInt32(1616);
            this.MainTabControl.HeaderLocation = (TabHeaderLocation)ConstantProvider.GetInt32(1620);
            this.MainTabControl.Location = new Point(ConstantProvider.GetInt32(1624), ConstantProvider.GetInt32(1628));
            this.MainTabControl.Name = ResourceStrings.GetString(3093);
            this.MainTabControl.SelectedTabPage = this.loginTab;
            this.MainTabControl.Size = new Size(ConstantProvider.GetInt32(1632), ConstantProvider.GetInt32(1636));
            this.MainTabControl.TabIndex = ConstantProvider.GetInt32(1640);
            XtraTabPage[] tabPages = new XtraTabPage[ConstantProvider.GetInt32(1644)];
            tabPages[ConstantProvider.GetInt32(1648)] = this.loginTab;
            tabPages[ConstantProvider.GetInt32(1652)] = this.ResultTabPage;
            tabPages[ConstantProvider.GetInt32(1656)] = this.registerTab;
            tabPages[ConstantProvider.GetInt32(1660)] = this.ProcessTabPage;
            tabPages[ConstantProvider.GetInt32(1664)] = this.detailsTab;
            this.MainTabControl.TabPages.AddRange(tabPages);
            this.MainTabControl.SelectedPageChanging += new TabPageChangingEventHandler(this.OnTabPageChanging);
            // 
            // loginTab
            // 
            this.loginTab.Controls.Add(this.DisconnectButton);
            this.loginTab.Name = ResourceStrings.GetString(3124);
            this.loginTab.Size = new Size(ConstantProvider.GetInt32(1668), ConstantProvider.GetInt32(1672));
            this.loginTab.Text = ResourceStrings.GetString(3149);
            // 
            // registerTab
            // 
            this.registerTab.Controls.Add(this.nextButton);
            this.registerTab.Controls.Add(this.saveButton);
            this.registerTab.Controls.Add(this.NotesMemo);
            this.registerTab.Controls.Add(this.ProductLookUp);
            this.registerTab.Controls.Add(this.userNameLabel);
            this.registerTab.Controls.Add(this.BatchLookUp);
            this.registerTab.Controls.Add(this.LocationLookUp);
            this.registerTab.Controls.Add(this.SerialTextEdit);
            this.registerTab.Controls.Add(this.passwordLabel);
            this.registerTab.Controls.Add(this.categoryLabel);
            this.registerTab.Controls.Add(this.teamLabel);
            this.registerTab.Controls.Add(this.SizeLookUp);
            this.registerTab.Controls.Add(this.descriptionLabel);
            this.registerTab.Controls.Add(this.SecretTextEdit);
            this.registerTab.Controls.Add(this.tagIdLabel);
            this.registerTab.Controls.Add(this.leagueLabel);
            this.registerTab.Controls.Add(this.ColorLookUp);
            this.registerTab.Controls.Add(this.ModelLookUp);
            this.registerTab.Controls.Add(this.vendorLabel);
            this.registerTab.Controls.Add(this.serialNumberLabel);
            this.registerTab.Name = ResourceStrings.GetString(3170);
            this.registerTab.Size = new Size(ConstantProvider.GetInt32(1676), ConstantProvider.GetInt32(1680));
            this.registerTab.Text = ResourceStrings.GetString(3195);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = (AnchorStyles)ConstantProvider.GetInt32(1684);
            this.saveButton.Enabled = ConstantProvider.GetInt32(1688) != 0;
            this.saveButton.Font = new Font(ResourceStrings.GetString(2282), ConstantProvider.GetSingle(1692), (FontStyle)ConstantProvider.GetInt32(1696), (GraphicsUnit)ConstantProvider.GetInt32(1700), (byte)ConstantProvider.GetInt32(1704));
            this.saveButton.Location = new Point(ConstantProvider.GetInt32(1708), ConstantProvider.GetInt32(1712));
            this.saveButton.Name = ResourceStrings.GetString(3216);
            this.saveButton.Size = new Size(ConstantProvider.GetInt32(1716), ConstantProvider.GetInt32(1720));
            this.saveButton.TabIndex = ConstantProvider.GetInt32(1724);
            this.saveButton.Text = ResourceStrings.GetString(3247);
            this.saveButton.UseVisualStyleBackColor = ConstantProvider.GetInt32(1728) != 0;
            // A click on saveButton runs OnSaveClick.
            this.saveButton.Click += new EventHandler(this.OnSaveClick);
            // 
            // NotesMemo
            // 
            this.NotesMemo.Location = new Point(ConstantProvider.GetInt32(1732), ConstantProvider.GetInt32(1736));
            this.NotesMemo.Name = ResourceStrings.GetString(3274);
            this.NotesMemo.Properties.MaxLength = ConstantProvider.GetInt32(1740);
            this.NotesMemo.Properties.NullValuePrompt = ResourceStrings.GetString(3301);
            this.spellChecker.SetShowSpellCheckMenu(this.NotesMemo, ConstantProvider.GetInt32(1744) != 0);
            this.NotesMemo.Size = new Size(ConstantProvider.GetInt32(1748), ConstantProvider.GetInt32(1752));
            this.spellChecker.SetSpellCheckerOptions(this.NotesMemo, notesSpelling);
            this.NotesMemo.TabIndex = ConstantProvider.GetInt32(1756);
            // 
            // ProcessTabPage
            // 
            this.ProcessTabPage.Controls.Add(this.ProgressSteps);
            this.ProcessTabPage.Name = ResourceStrings.GetString(3324);
            this.ProcessTabPage.Size = new Size(ConstantProvider.GetInt32(1760), ConstantProvider.GetInt32(1764));
            this.ProcessTabPage.Text = ResourceStrings.GetString(3324);
            // 
            // ProgressSteps
            // 
            this.ProgressSteps.ItemOptions.Indicator.ActiveStateImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(ResourceStrings.GetString(3347));
            this.ProgressSteps.ItemOptions.Indicator.InactiveStateDrawMode = (DevExpress.XtraEditors.IndicatorDrawMode)ConstantProvider.GetInt32(1768);
            // Steps appear in the order they are added here, so stepItemOne is the first step and
            // stepItemSeven the last.
            this.ProgressSteps.Items.Add(this.stepItemOne);
            this.ProgressSteps.Items.Add(this.stepItemTwo);
            this.ProgressSteps.Items.Add(this.stepItemThree);
            this.ProgressSteps.Items.Add(this.stepItemFour);
            this.ProgressSteps.Items.Add(this.stepItemFive);
            this.ProgressSteps.Items.Add(this.stepItemSix);
            this.ProgressSteps.Items.Add(this.stepItemSeven);
            this.ProgressSteps.Location = new Point(ConstantProvider.GetInt32(1772), ConstantProvider.GetInt32(1776));
            this.ProgressSteps.Name = ResourceStrings.GetString(3491);
            this.ProgressSteps.Orientation = (System.Windows.Forms.Orientation)ConstantProvider.GetInt32(1780);
            this.ProgressSteps.Size = new Size(ConstantProvider.GetInt32(1784), ConstantProvider.GetInt32(1788));
            this.ProgressSteps.TabIndex = ConstantProvider.GetInt32(1792);
            // 
            // stepItemOne
            // 
            this.stepItemOne.ContentBlock1.Caption = ResourceStrings.GetString(3524);
            this.stepItemOne.ContentBlock2.Caption = ResourceStrings.GetString(3541);
            this.stepItemOne.Name = ResourceStrings.GetString(3624);
            // 
            // stepItemTwo
            // 
            this.stepItemTwo.ContentBlock1.Caption = ResourceStrings.GetString(3647);
            this.stepItemTwo.Name = ResourceStrings.GetString(3668);
            // 
            // stepItemThree
            // 
            this.stepItemThree.ContentBlock1.Caption = ResourceStrings.GetString(3695);
            this.stepItemThree.Name = ResourceStrings.GetString(3716);
            // 
            // stepItemFour
            // 
            this.stepItemFour.ContentBlock1.Caption = ResourceStrings.GetString(3749);
            this.stepItemFour.Name = ResourceStrings.GetString(3772);
            // 
            // stepItemFive
            // 
            this.stepItemFive.ContentBlock1.Caption = ResourceStrings.GetString(3801);
            this.stepItemFive.Name = ResourceStrings.GetString(3818);
            // 
            // stepItemSix
            // 
            this.stepItemSix.ContentBlock1.Caption = ResourceStrings.GetString(3841);
            this.stepItemSix.Name = ResourceStrings.GetString(3872);
            // 
            // stepItemSeven
            // 
            this.stepItemSeven.ContentBlock1.Caption = ResourceStrings.GetString(3907);
            this.stepItemSeven.Name = ResourceStrings.GetString(3944);
            // 
            // detailsTab
            // 
            this.detailsTab.Controls.Add(this.detailsLabel);
            this.detailsTab.Name = ResourceStrings.GetString(3987);
            this.detailsTab.Size = new Size(ConstantProvider.GetInt32(1796), ConstantProvider.GetInt32(1800));
            this.detailsTab.Text = ResourceStrings.GetString(4032);
            // 
            // detailsLabel
            // 
            this.detailsLabel.Anchor = (AnchorStyles)ConstantProvider.GetInt32(1804);
            this.detailsLabel.Appearance.Font = new Font(ResourceStrings.GetString(2282), ConstantProvider.GetSingle(1808), (FontStyle)ConstantProvider.GetInt32(1812), (GraphicsUnit)ConstantProvider.GetInt32(1816), (byte)ConstantProvider.GetInt32(1820));
            this.detailsLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(1824) != 0;
            this.detailsLabel.Appearance.Options.UseTextOptions = ConstantProvider.GetInt32(1828) != 0;
            this.detailsLabel.Appearance.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)ConstantProvider.GetInt32(1832);
            this.detailsLabel.AutoSizeMode = (DevExpress.XtraEditors.LabelAutoSizeMode)ConstantProvider.GetInt32(1836);
            this.detailsLabel.Location = new Point(ConstantProvider.GetInt32(1840), ConstantProvider.GetInt32(1844));
            this.detailsLabel.Name = ResourceStrings.GetString(4051);
            this.detailsLabel.Size = new Size(ConstantProvider.GetInt32(1848), ConstantProvider.GetInt32(1852));
            this.detailsLabel.TabIndex = ConstantProvider.GetInt32(1856);
            this.detailsLabel.Text = ResourceStrings.GetString(4076);
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.ColumnCount = ConstantProvider.GetInt32(1860);
            this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)ConstantProvider.GetInt32(1864), ConstantProvider.GetSingle(1868)));
            this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)ConstantProvider.GetInt32(1872), ConstantProvider.GetSingle(1876)));
            this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)ConstantProvider.GetInt32(1880), ConstantProvider.GetSingle(1884)));
            this.mainLayoutPanel.Controls.Add(this.titleLabel, ConstantProvider.GetInt32(1888), ConstantProvider.GetInt32(1892));
            this.mainLayoutPanel.Controls.Add(this.InfoLabel, ConstantProvider.GetInt32(1896), ConstantProvider.GetInt32(1900));
            this.mainLayoutPanel.Location = new Point(ConstantProvider.GetInt32(1904), ConstantProvider.GetInt32(1908));
            this.mainLayoutPanel.Name = ResourceStrings.GetString(4105);
            this.mainLayoutPanel.RowCount = ConstantProvider.GetInt32(1912);
            this.mainLayoutPanel.RowStyles.Add(new RowStyle((SizeType)ConstantProvider.GetInt32(1916), ConstantProvider.GetSingle(1920)));
            this.mainLayoutPanel.RowStyles.Add(new RowStyle((SizeType)ConstantProvider.GetInt32(1924), ConstantProvider.GetSingle(1928)));
            this.mainLayoutPanel.RowStyles.Add(new RowStyle((SizeType)ConstantProvider.GetInt32(1932), ConstantProvider.GetSingle(1936)));
            this.mainLayoutPanel.Size = new Size(ConstantProvider.GetInt32(1940), ConstantProvider.GetInt32(1944));
            this.mainLayoutPanel.TabIndex = ConstantProvider.GetInt32(1948);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = ConstantProvider.GetInt32(1952) != 0;
            this.titleLabel.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantProvider.GetInt32(1956);
            this.titleLabel.Dock = (DockStyle)ConstantProvider.GetInt32(1960);
            this.titleLabel.Font = new Font(ResourceStrings.GetString(4140), ConstantProvider.GetSingle(1964), (FontStyle)ConstantProvider.GetInt32(1968), (GraphicsUnit)ConstantProvider.GetInt32(1972), (byte)ConstantProvider.GetInt32(1976));
            this.titleLabel.Location = new Point(ConstantProvider.GetInt32(1980), ConstantProvider.GetInt32(1984));
            this.titleLabel.Name = ResourceStrings.GetString(4181);
            this.titleLabel.Size = new Size(ConstantProvider.GetInt32(1988), ConstantProvider.GetInt32(1992));
            this.titleLabel.TabIndex = ConstantProvider.GetInt32(1996);
            this.titleLabel.Text = ResourceStrings.GetString(4208);
            this.titleLabel.TextAlign = (ContentAlignment)ConstantProvider.GetInt32(2000);
            // 
            // InfoLabel
            // 
            this.InfoLabel.AutoSize = ConstantProvider.GetInt32(2004) != 0;
            this.InfoLabel.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantProvider.GetInt32(2008);
            this.InfoLabel.Dock = (DockStyle)ConstantProvider.GetInt32(2012);
            this.InfoLabel.Font = new Font(ResourceStrings.GetString(4140), ConstantProvider.GetSingle(2016), (FontStyle)ConstantProvider.GetInt32(2020), (GraphicsUnit)ConstantProvider.GetInt32(2024), (byte)ConstantProvider.GetInt32(2028));
            this.InfoLabel.Location = new Point(ConstantProvider.GetInt32(2032), ConstantProvider.GetInt32(2036));
            this.InfoLabel.Name = ResourceStrings.GetString(4215);
            this.InfoLabel.Size = new Size(ConstantProvider.GetInt32(2040), ConstantProvider.GetInt32(2044));
            this.InfoLabel.TabIndex = ConstantProvider.GetInt32(2048);
            this.InfoLabel.Text = ResourceStrings.GetString(4246);
            this.InfoLabel.TextAlign = (ContentAlignment)ConstantProvider.GetInt32(2052);
            // 
            // spellChecker
            // 
            this.spellChecker.Culture = new System.Globalization.CultureInfo(ResourceStrings.GetString(4281));
            this.spellChecker.ParentContainer = null;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = (AnchorStyles)ConstantProvider.GetInt32(2056);
            this.nextButton.Font = new Font(ResourceStrings.GetString(2282), ConstantProvider.GetSingle(2060), (FontStyle)ConstantProvider.GetInt32(2064), (GraphicsUnit)ConstantProvider.GetInt32(2068), (byte)ConstantProvider.GetInt32(2072));
            this.nextButton.Location = new Point(ConstantProvider.GetInt32(2076), ConstantProvider.GetInt32(2080));
            this.nextButton.Name = ResourceStrings.GetString(4292);
            this.nextButton.Size = new Size(ConstantProvider.GetInt32(2084), ConstantProvider.GetInt32(2088));
            this.nextButton.TabIndex = ConstantProvider.GetInt32(2092);
            this.nextButton.Text = ResourceStrings.GetString(4315);
            this.nextButton.UseVisualStyleBackColor = ConstantProvider.GetInt32(2096) != 0;
            this.nextButton.Visible = ConstantProvider.GetInt32(2100) != 0;
            // A click on nextButton runs OnNextClick.
            this.nextButton.Click += new EventHandler(this.OnNextClick);
            // 
            // ResultTabPage
            // 
            this.ResultTabPage.Controls.Add(this.tagStatusLabel);
            this.ResultTabPage.Controls.Add(this.ItemIdLabel);
            this.ResultTabPage.Controls.Add(this.ScanButton);
            this.ResultTabPage.Controls.Add(this.LogMemo);
            this.ResultTabPage.Controls.Add(this.ItemCodeLabel);
            this.ResultTabPage.Controls.Add(this.ItemSerialLabel);
            this.ResultTabPage.Controls.Add(this.ItemStatusLabel);
            this.ResultTabPage.Controls.Add(this.ItemOwnerLabel);
            this.ResultTabPage.Controls.Add(this.ItemLocationLabel);
            this.ResultTabPage.Controls.Add(this.ItemDateLabel);
            this.ResultTabPage.Controls.Add(this.ItemModelLabel);
            this.ResultTabPage.Controls.Add(this.ItemNameLabel);
            this.ResultTabPage.Controls.Add(this.ResetButton);
            this.ResultTabPage.Controls.Add(this.summaryTitleLabel);
            this.ResultTabPage.Controls.Add(this.summaryTypeLabel);
            this.ResultTabPage.Controls.Add(this.summaryCategoryLabel);
            this.ResultTabPage.Controls.Add(this.summaryLeagueLabel);
            this.ResultTabPage.Controls.Add(this.summaryTeamLabel);
            this.ResultTabPage.Controls.Add(this.summarySerialLabel);
            this.ResultTabPage.Controls.Add(this.summaryDescriptionLabel);
            this.ResultTabPage.Controls.Add(this.summaryNotesLabel);
            this.ResultTabPage.Controls.Add(this.summaryTagLabel);
            this.ResultTabPage.Name = ResourceStrings.GetString(4334);
            this.ResultTabPage.Size = new Size(ConstantProvider.GetInt32(2104), ConstantProvider.GetInt32(2108));
            this.ResultTabPage.Text = ResourceStrings.GetString(4355);
            // 
            // summaryTitleLabel
            // 
            this.summaryTitleLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2112), (FontStyle)ConstantProvider.GetInt32(2116), (GraphicsUnit)ConstantProvider.GetInt32(2120), (byte)ConstantProvider.GetInt32(2124));
            this.summaryTitleLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2128) != 0;
            this.summaryTitleLabel.Location = new Point(ConstantProvider.GetInt32(2132), ConstantProvider.GetInt32(2136));
            this.summaryTitleLabel.Name = ResourceStrings.GetString(4383);
            this.summaryTitleLabel.Size = new Size(ConstantProvider.GetInt32(2140), ConstantProvider.GetInt32(2144));
            this.summaryTitleLabel.TabIndex = ConstantProvider.GetInt32(2148);
            this.summaryTitleLabel.Text = ResourceStrings.GetString(2398);
            // 
            // summaryTypeLabel
            // 
            this.summaryTypeLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2152), (FontStyle)ConstantProvider.GetInt32(2156), (GraphicsUnit)ConstantProvider.GetInt32(2160), (byte)ConstantProvider.GetInt32(2164));
            this.summaryTypeLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2168) != 0;
            this.summaryTypeLabel.Location = new Point(ConstantProvider.GetInt32(2172), ConstantProvider.GetInt32(2176));
            this.summaryTypeLabel.Name = ResourceStrings.GetString(4412);
            this.summaryTypeLabel.Size = new Size(ConstantProvider.GetInt32(2180), ConstantProvider.GetInt32(2184));
            this.summaryTypeLabel.TabIndex = ConstantProvider.GetInt32(2188);
            this.summaryTypeLabel.Text = ResourceStrings.GetString(2446);
            // 
            // summaryCategoryLabel
            // 
            this.summaryCategoryLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2192), (FontStyle)ConstantProvider.GetInt32(2196), (GraphicsUnit)ConstantProvider.GetInt32(2200), (byte)ConstantProvider.GetInt32(2204));
            this.summaryCategoryLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2208) != 0;
            this.summaryCategoryLabel.Location = new Point(ConstantProvider.GetInt32(2212), ConstantProvider.GetInt32(2216));
            this.summaryCategoryLabel.Name = ResourceStrings.GetString(4441);
            this.summaryCategoryLabel.Size = new Size(ConstantProvider.GetInt32(2220), ConstantProvider.GetInt32(2224));
            this.summaryCategoryLabel.TabIndex = ConstantProvider.GetInt32(2228);
            this.summaryCategoryLabel.Text = ResourceStrings.GetString(2682);
            // 
            // summaryLeagueLabel
            // 
            this.summaryLeagueLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2232), (FontStyle)ConstantProvider.GetInt32(2236), (GraphicsUnit)ConstantProvider.GetInt32(2240), (byte)ConstantProvider.GetInt32(2244));
            this.summaryLeagueLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2248) != 0;
            this.summaryLeagueLabel.Location = new Point(ConstantProvider.GetInt32(2252), ConstantProvider.GetInt32(2256));
            this.summaryLeagueLabel.Name = ResourceStrings.GetString(4470);
            this.summaryLeagueLabel.Size = new Size(ConstantProvider.GetInt32(2260), ConstantProvider.GetInt32(2264));
            this.summaryLeagueLabel.TabIndex = ConstantProvider.GetInt32(2268);
            this.summaryLeagueLabel.Text = ResourceStrings.GetString(2644);
            // 
            // summaryTeamLabel
            // 
            this.summaryTeamLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2272), (FontStyle)ConstantProvider.GetInt32(2276), (GraphicsUnit)ConstantProvider.GetInt32(2280), (byte)ConstantProvider.GetInt32(2284));
            this.summaryTeamLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2288) != 0;
            this.summaryTeamLabel.Location = new Point(ConstantProvider.GetInt32(2292), ConstantProvider.GetInt32(2296));
            this.summaryTeamLabel.Name = ResourceStrings.GetString(4499);
            this.summaryTeamLabel.Size = new Size(ConstantProvider.GetInt32(2300), ConstantProvider.GetInt32(2304));
            this.summaryTeamLabel.TabIndex = ConstantProvider.GetInt32(2308);
            this.summaryTeamLabel.Text = ResourceStrings.GetString(2846);
            // 
            // summarySerialLabel
            // 
            this.summarySerialLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2312), (FontStyle)ConstantProvider.GetInt32(2316), (GraphicsUnit)ConstantProvider.GetInt32(2320), (byte)ConstantProvider.GetInt32(2324));
            this.summarySerialLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2328) != 0;
            this.summarySerialLabel.Location = new Point(ConstantProvider.GetInt32(2332), ConstantProvider.GetInt32(2336));
            this.summarySerialLabel.Name = ResourceStrings.GetString(4528);
            this.summarySerialLabel.Size = new Size(ConstantProvider.GetInt32(2340), ConstantProvider.GetInt32(2344));
            this.summarySerialLabel.TabIndex = ConstantProvider.GetInt32(2348);
            this.summarySerialLabel.Text = ResourceStrings.GetString(2502);
            // 
            // summaryDescriptionLabel
            // 
            this.summaryDescriptionLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2352), (FontStyle)ConstantProvider.GetInt32(2356), (GraphicsUnit)ConstantProvider.GetInt32(2360), (byte)ConstantProvider.GetInt32(2364));
            this.summaryDescriptionLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2368) != 0;
            this.summaryDescriptionLabel.Location = new Point(ConstantProvider.GetInt32(2372), ConstantProvider.GetInt32(2376));
            this.summaryDescriptionLabel.Name = ResourceStrings.GetString(4557);
            this.summaryDescriptionLabel.Size = new Size(ConstantProvider.GetInt32(2380), ConstantProvider.GetInt32(2384));
            this.summaryDescriptionLabel.TabIndex = ConstantProvider.GetInt32(2388);
            this.summaryDescriptionLabel.Text = ResourceStrings.GetString(2602);
            // 
            // summaryNotesLabel
            // 
            this.summaryNotesLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2392), (FontStyle)ConstantProvider.GetInt32(2396), (GraphicsUnit)ConstantProvider.GetInt32(2400), (byte)ConstantProvider.GetInt32(2404));
            this.summaryNotesLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2408) != 0;
            this.summaryNotesLabel.Location = new Point(ConstantProvider.GetInt32(2412), ConstantProvider.GetInt32(2416));
            this.summaryNotesLabel.Name = ResourceStrings.GetString(4586);
            this.summaryNotesLabel.Size = new Size(ConstantProvider.GetInt32(2420), ConstantProvider.GetInt32(2424));
            this.summaryNotesLabel.TabIndex = ConstantProvider.GetInt32(2428);
            this.summaryNotesLabel.Text = ResourceStrings.GetString(2548);
            // 
            // summaryTagLabel
            // 
            this.summaryTagLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2432), (FontStyle)ConstantProvider.GetInt32(2436), (GraphicsUnit)ConstantProvider.GetInt32(2440), (byte)ConstantProvider.GetInt32(2444));
            this.summaryTagLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2448) != 0;
            this.summaryTagLabel.Location = new Point(ConstantProvider.GetInt32(2452), ConstantProvider.GetInt32(2456));
            this.summaryTagLabel.Name = ResourceStrings.GetString(4615);
            this.summaryTagLabel.Size = new Size(ConstantProvider.GetInt32(2460), ConstantProvider.GetInt32(2464));
            this.summaryTagLabel.TabIndex = ConstantProvider.GetInt32(2468);
            this.summaryTagLabel.Text = ResourceStrings.GetString(2756);
            // 
            // ResetButton
            // 
            this.ResetButton.Anchor = (AnchorStyles)ConstantProvider.GetInt32(2472);
            this.ResetButton.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2476), (FontStyle)ConstantProvider.GetInt32(2480), (GraphicsUnit)ConstantProvider.GetInt32(2484), (byte)ConstantProvider.GetInt32(2488));
            this.ResetButton.Appearance.Options.UseFont = ConstantProvider.GetInt32(2492) != 0;
            this.ResetButton.ImageOptions.ImageToTextAlignment = (DevExpress.XtraEditors.ImageAlignToText)ConstantProvider.GetInt32(2496);
            this.ResetButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(ResourceStrings.GetString(4644));
            this.ResetButton.Location = new Point(ConstantProvider.GetInt32(2500), ConstantProvider.GetInt32(2504));
            this.ResetButton.Name = ResourceStrings.GetString(4717);
            this.ResetButton.Size = new Size(ConstantProvider.GetInt32(2508), ConstantProvider.GetInt32(2512));
            this.ResetButton.TabIndex = ConstantProvider.GetInt32(2516);
            this.ResetButton.Text = ResourceStrings.GetString(4744);
            this.ResetButton.Click += new EventHandler(this.OnResetClick);
            // 
            // ItemNameLabel
            // 
            this.ItemNameLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2520), (FontStyle)ConstantProvider.GetInt32(2524), (GraphicsUnit)ConstantProvider.GetInt32(2528), (byte)ConstantProvider.GetInt32(2532));
            this.ItemNameLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2536) != 0;
            this.ItemNameLabel.Location = new Point(ConstantProvider.GetInt32(2540), ConstantProvider.GetInt32(2544));
            this.ItemNameLabel.Name = ResourceStrings.GetString(4769);
            this.ItemNameLabel.Size = new Size(ConstantProvider.GetInt32(2548), ConstantProvider.GetInt32(2552));
            this.ItemNameLabel.TabIndex = ConstantProvider.GetInt32(2556);
            this.ItemNameLabel.Text = ResourceStrings.GetString(4800);
            // 
            // ItemModelLabel
            // 
            this.ItemModelLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2560), (FontStyle)ConstantProvider.GetInt32(2564), (GraphicsUnit)ConstantProvider.GetInt32(2568), (byte)ConstantProvider.GetInt32(2572));
            this.ItemModelLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2576) != 0;
            this.ItemModelLabel.Location = new Point(ConstantProvider.GetInt32(2580), ConstantProvider.GetInt32(2584));
            this.ItemModelLabel.Name = ResourceStrings.GetString(4827);
            this.ItemModelLabel.Size = new Size(ConstantProvider.GetInt32(2588), ConstantProvider.GetInt32(2592));
            this.ItemModelLabel.TabIndex = ConstantProvider.GetInt32(2596);
            this.ItemModelLabel.Text = ResourceStrings.GetString(4864);
            // 
            // ItemDateLabel
            // 
            this.ItemDateLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2600), (FontStyle)ConstantProvider.GetInt32(2604), (GraphicsUnit)ConstantProvider.GetInt32(2608), (byte)ConstantProvider.GetInt32(2612));
            this.ItemDateLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2616) != 0;
            this.ItemDateLabel.Location = new Point(ConstantProvider.GetInt32(2620), ConstantProvider.GetInt32(2624));
            this.ItemDateLabel.Name = ResourceStrings.GetString(4899);
            this.ItemDateLabel.Size = new Size(ConstantProvider.GetInt32(2628), ConstantProvider.GetInt32(2632));
            this.ItemDateLabel.TabIndex = ConstantProvider.GetInt32(2636);
            this.ItemDateLabel.Text = ResourceStrings.GetString(4930);
            // 
            // ItemLocationLabel
            // 
            this.ItemLocationLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2640), (FontStyle)ConstantProvider.GetInt32(2644), (GraphicsUnit)ConstantProvider.GetInt32(2648), (byte)ConstantProvider.GetInt32(2652));
            this.ItemLocationLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2656) != 0;
            this.ItemLocationLabel.Location = new Point(ConstantProvider.GetInt32(2660), ConstantProvider.GetInt32(2664));
            this.ItemLocationLabel.Name = ResourceStrings.GetString(4955);
            this.ItemLocationLabel.Size = new Size(ConstantProvider.GetInt32(2668), ConstantProvider.GetInt32(2672));
            this.ItemLocationLabel.TabIndex = ConstantProvider.GetInt32(2676);
            this.ItemLocationLabel.Text = ResourceStrings.GetString(4992);
            // 
            // ItemOwnerLabel
            // 
            this.ItemOwnerLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2680), (FontStyle)ConstantProvider.GetInt32(2684), (GraphicsUnit)ConstantProvider.GetInt32(2688), (byte)ConstantProvider.GetInt32(2692));
            this.ItemOwnerLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2696) != 0;
            this.ItemOwnerLabel.Location = new Point(ConstantProvider.GetInt32(2700), ConstantProvider.GetInt32(2704));
            this.ItemOwnerLabel.Name = ResourceStrings.GetString(5025);
            this.ItemOwnerLabel.Size = new Size(ConstantProvider.GetInt32(2708), ConstantProvider.GetInt32(2712));
            this.ItemOwnerLabel.TabIndex = ConstantProvider.GetInt32(2716);
            this.ItemOwnerLabel.Text = ResourceStrings.GetString(5052);
            // 
            // ItemStatusLabel
            // 
            this.ItemStatusLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2720), (FontStyle)ConstantProvider.GetInt32(2724), (GraphicsUnit)ConstantProvider.GetInt32(2728), (byte)ConstantProvider.GetInt32(2732));
            this.ItemStatusLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2736) != 0;
            this.ItemStatusLabel.Location = new Point(ConstantProvider.GetInt32(2740), ConstantProvider.GetInt32(2744));
            this.ItemStatusLabel.Name = ResourceStrings.GetString(5073);
            this.ItemStatusLabel.Size = new Size(ConstantProvider.GetInt32(2748), ConstantProvider.GetInt32(2752));
            this.ItemStatusLabel.TabIndex = ConstantProvider.GetInt32(2756);
            this.ItemStatusLabel.Text = ResourceStrings.GetString(5096);
            // 
            // ItemSerialLabel
            // 
            this.ItemSerialLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2760), (FontStyle)ConstantProvider.GetInt32(2764), (GraphicsUnit)ConstantProvider.GetInt32(2768), (byte)ConstantProvider.GetInt32(2772));
            this.ItemSerialLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2776) != 0;
            this.ItemSerialLabel.Location = new Point(ConstantProvider.GetInt32(2780), ConstantProvider.GetInt32(2784));
            this.ItemSerialLabel.Name = ResourceStrings.GetString(5113);
            this.ItemSerialLabel.Size = new Size(ConstantProvider.GetInt32(2788), ConstantProvider.GetInt32(2792));
            this.ItemSerialLabel.TabIndex = ConstantProvider.GetInt32(2796);
            this.ItemSerialLabel.Text = ResourceStrings.GetString(5140);
            // 
            // ItemCodeLabel
            // 
            this.ItemCodeLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2800), (FontStyle)ConstantProvider.GetInt32(2804), (GraphicsUnit)ConstantProvider.GetInt32(2808), (byte)ConstantProvider.GetInt32(2812));
            this.ItemCodeLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2816) != 0;
            this.ItemCodeLabel.Location = new Point(ConstantProvider.GetInt32(2820), ConstantProvider.GetInt32(2824));
            this.ItemCodeLabel.Name = ResourceStrings.GetString(5161);
            this.ItemCodeLabel.Size = new Size(ConstantProvider.GetInt32(2828), ConstantProvider.GetInt32(2832));
            this.ItemCodeLabel.TabIndex = ConstantProvider.GetInt32(2836);
            this.ItemCodeLabel.Text = ResourceStrings.GetString(5192);
            // 
            // LogMemo
            // 
            this.LogMemo.Anchor = (AnchorStyles)ConstantProvider.GetInt32(2840);
            this.LogMemo.Location = new Point(ConstantProvider.GetInt32(2844), ConstantProvider.GetInt32(2848));
            this.LogMemo.Name = ResourceStrings.GetString(5219);
            this.LogMemo.Properties.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2852), (FontStyle)ConstantProvider.GetInt32(2856), (GraphicsUnit)ConstantProvider.GetInt32(2860), (byte)ConstantProvider.GetInt32(2864));
            this.LogMemo.Properties.Appearance.Options.UseFont = ConstantProvider.GetInt32(2868) != 0;
            this.LogMemo.Properties.ReadOnly = ConstantProvider.GetInt32(2872) != 0;
            this.spellChecker.SetShowSpellCheckMenu(this.LogMemo, ConstantProvider.GetInt32(2876) != 0);
            this.LogMemo.Size = new Size(ConstantProvider.GetInt32(2880), ConstantProvider.GetInt32(2884));
            this.spellChecker.SetSpellCheckerOptions(this.LogMemo, logSpelling);
            this.LogMemo.TabIndex = ConstantProvider.GetInt32(2888);
            // 
            // ScanButton
            // 
            this.ScanButton.Anchor = (AnchorStyles)ConstantProvider.GetInt32(2892);
            this.ScanButton.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2896), (FontStyle)ConstantProvider.GetInt32(2900), (GraphicsUnit)ConstantProvider.GetInt32(2904), (byte)ConstantProvider.GetInt32(2908));
            this.ScanButton.Appearance.Options.UseFont = ConstantProvider.GetInt32(2912) != 0;
            this.ScanButton.ImageOptions.ImageToTextAlignment = (DevExpress.XtraEditors.ImageAlignToText)ConstantProvider.GetInt32(2916);
            this.ScanButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(ResourceStrings.GetString(5256));
            this.ScanButton.Location = new Point(ConstantProvider.GetInt32(2920), ConstantProvider.GetInt32(2924));
            this.ScanButton.Name = ResourceStrings.GetString(5327);
            this.ScanButton.Size = new Size(ConstantProvider.GetInt32(2928), ConstantProvider.GetInt32(2932));
            this.ScanButton.TabIndex = ConstantProvider.GetInt32(2936);
            this.ScanButton.Text = ResourceStrings.GetString(5350);
            this.ScanButton.Visible = ConstantProvider.GetInt32(2940) != 0;
            this.ScanButton.Click += new EventHandler(this.OnStopClick);
            // 
            // ItemIdLabel
            // 
            this.ItemIdLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2944), (FontStyle)ConstantProvider.GetInt32(2948), (GraphicsUnit)ConstantProvider.GetInt32(2952), (byte)ConstantProvider.GetInt32(2956));
            this.ItemIdLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(2960) != 0;
            this.ItemIdLabel.Location = new Point(ConstantProvider.GetInt32(2964), ConstantProvider.GetInt32(2968));
            this.ItemIdLabel.Name = ResourceStrings.GetString(5369);
            this.ItemIdLabel.Size = new Size(ConstantProvider.GetInt32(2972), ConstantProvider.GetInt32(2976));
            this.ItemIdLabel.TabIndex = ConstantProvider.GetInt32(2980);
            this.ItemIdLabel.Text = ResourceStrings.GetString(5394);
            // 
            // tagStatusLabel
            // 
            this.tagStatusLabel.Appearance.Font = new Font(ResourceStrings.GetString(4370), ConstantProvider.GetSingle(2984), (FontStyle)ConstantProvider.GetInt32(2988), (GraphicsUnit)ConstantProvider.GetInt32(2992), (byte)ConstantProvider.GetInt32(2996));
            this.tagStatusLabel.Appearance.Options.UseFont = ConstantProvider.GetInt32(3000) != 0;
            this.tagStatusLabel.Location = new Point(ConstantProvider.GetInt32(3004), ConstantProvider.GetInt32(3008));
            this.tagStatusLabel.Name = ResourceStrings.GetString(5415);
            this.tagStatusLabel.Size = new Size(ConstantProvider.GetInt32(3012), ConstantProvider.GetInt32(3016));
            this.tagStatusLabel.TabIndex = ConstantProvider.GetInt32(3020);
            this.tagStatusLabel.Text = ResourceStrings.GetString(5444);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(ConstantProvider.GetSingle(3024), ConstantProvider.GetSingle(3028));
            this.AutoScaleMode = (AutoScaleMode)ConstantProvider.GetInt32(3032);
            this.ClientSize = new Size(ConstantProvider.GetInt32(3036), ConstantProvider.GetInt32(3040));
            this.Controls.Add(this.mainLayoutPanel);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.ConnectButton);
            this.Icon = (Icon)resources.GetObject(ResourceStrings.GetString(5459));
            this.Name = ResourceStrings.GetString(5480);
            this.StartPosition = (FormStartPosition)ConstantProvider.GetInt32(3044);
            this.Text = ResourceStrings.GetString(5495);
            ((ISupportInitialize)(this.SerialTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.SecretTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.ProductLookUp.Properties)).EndInit();
            ((ISupportInitialize)(this.LocationLookUp.Properties)).EndInit();
            ((ISupportInitialize)(this.ModelLookUp.Properties)).EndInit();
            ((ISupportInitialize)(this.ColorLookUp.Properties)).EndInit();
            ((ISupportInitialize)(this.SizeLookUp.Properties)).EndInit();
            ((ISupportInitialize)(this.BatchLookUp.Properties)).EndInit();
            ((ISupportInitialize)(this.MainTabControl)).EndInit();
            this.MainTabControl.ResumeLayout(ConstantProvider.GetInt32(3048) != 0);
            this.loginTab.ResumeLayout(ConstantProvider.GetInt32(3052) != 0);
            this.registerTab.ResumeLayout(ConstantProvider.GetInt32(3056) != 0);
            this.registerTab.PerformLayout();
            ((ISupportInitialize)(this.NotesMemo.Properties)).EndInit();
            this.ProcessTabPage.ResumeLayout(ConstantProvider.GetInt32(3060) != 0);
            ((ISupportInitialize)(this.ProgressSteps)).EndInit();
            this.detailsTab.ResumeLayout(ConstantProvider.GetInt32(3064) != 0);
            this.mainLayoutPanel.ResumeLayout(ConstantProvider.GetInt32(3068) != 0);
            this.mainLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.behaviorManager)).EndInit();
            this.ResultTabPage.ResumeLayout(ConstantProvider.GetInt32(3072) != 0);
            this.ResultTabPage.PerformLayout();
            ((ISupportInitialize)(this.LogMemo.Properties)).EndInit();
            this.ResumeLayout(ConstantProvider.GetInt32(3076) != 0);
            this.PerformLayout();
        }
    }
}
