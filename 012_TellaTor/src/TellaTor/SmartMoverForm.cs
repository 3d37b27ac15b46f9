/*
 * Creates, positions and parents every control, menu and event handler of the tabbed dialog, with
 * layout suspended until setup ends.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;

using QuadeVik;    

namespace TellaTor
{
    public partial class SmartMoverForm : MDSSISForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartMoverForm));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSaveCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mmAdvancedConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpInput = new QuadeVik.MDTabPage();
            this.gbCountryInfo = new System.Windows.Forms.GroupBox();
            this.stCountry = new System.Windows.Forms.Label();
            this.cbDefaultCountry = new QuadeVik.MDFieldComboBox();
            this.stDefaultCountry = new System.Windows.Forms.Label();
            this.lkCommunityEdition0 = new System.Windows.Forms.LinkLabel();
            this.stInputColumns = new System.Windows.Forms.Label();
            this.gbInAddress = new System.Windows.Forms.GroupBox();
            this.cbInCountry = new QuadeVik.MDFieldComboBox();
            this.stInCountry = new System.Windows.Forms.Label();
            this.cbInPlus4 = new QuadeVik.MDFieldComboBox();
            this.cbInAddressLine1 = new QuadeVik.MDFieldComboBox();
            this.stPlus4 = new System.Windows.Forms.Label();
            this.cbInCompany = new QuadeVik.MDFieldComboBox();
            this.stSuite = new System.Windows.Forms.Label();
            this.cbInState = new QuadeVik.MDFieldComboBox();
            this.cbInUrbanization = new QuadeVik.MDFieldComboBox();
            this.stInCity = new System.Windows.Forms.Label();
            this.cbInSuite = new QuadeVik.MDFieldComboBox();
            this.stInUrbanization = new System.Windows.Forms.Label();
            this.stInZip = new System.Windows.Forms.Label();
            this.stPrivateMailbox = new System.Windows.Forms.Label();
            this.cbInCity = new QuadeVik.MDFieldComboBox();
            this.cbInPrivateMailbox = new QuadeVik.MDFieldComboBox();
            this.stInAddress2 = new System.Windows.Forms.Label();
            this.stInCompany = new System.Windows.Forms.Label();
            this.stInAddress = new System.Windows.Forms.Label();
            this.cbInAddressLine2 = new QuadeVik.MDFieldComboBox();
            this.stInState = new System.Windows.Forms.Label();
            this.cbInPostalCode = new QuadeVik.MDFieldComboBox();
            this.gbInName = new System.Windows.Forms.GroupBox();
            this.rbInFullName = new System.Windows.Forms.RadioButton();
            this.rbInParsedName = new System.Windows.Forms.RadioButton();
            this.stInNameFormat = new System.Windows.Forms.Label();
            this.cbInNameSuffix = new QuadeVik.MDFieldComboBox();
            this.stInSuffix = new System.Windows.Forms.Label();
            this.cbInNameLast = new QuadeVik.MDFieldComboBox();
            this.stInLastName = new System.Windows.Forms.Label();
            this.cbInNameMiddle = new QuadeVik.MDFieldComboBox();
            this.stInMiddleName = new System.Windows.Forms.Label();
            this.cbInNameFirst = new QuadeVik.MDFieldComboBox();
            this.stInFirstName = new System.Windows.Forms.Label();
            this.cbInNamePrefix = new QuadeVik.MDFieldComboBox();
            this.stInPrefix = new System.Windows.Forms.Label();
            this.cbInNameFull = new QuadeVik.MDFieldComboBox();
            this.tpOutput = new QuadeVik.MDTabPage();
            this.lkCommunityEdition1 = new System.Windows.Forms.LinkLabel();
            this.panelOutput = new System.Windows.Forms.Panel();
            this.ckbCopyInput = new System.Windows.Forms.CheckBox();
            this.stOutputColumns = new System.Windows.Forms.Label();
            this.bnPageNext = new System.Windows.Forms.Button();
            this.gbOutMove = new System.Windows.Forms.GroupBox();
            this.stOutMoveTypeCode = new System.Windows.Forms.Label();
            this.cbOutMoveTypeCode = new QuadeVik.MDFieldComboBox();
            this.cbOutMoveEffectiveDate = new QuadeVik.MDFieldComboBox();
            this.stOutMoveDate = new System.Windows.Forms.Label();
            this.stPageNumber = new System.Windows.Forms.Label();
            this.gbOutAddress = new System.Windows.Forms.GroupBox();
            this.cbOutAddressKey = new QuadeVik.MDFieldComboBox();
            this.stOutAddressKey = new System.Windows.Forms.Label();
            this.cbOutPostalCode = new QuadeVik.MDFieldComboBox();
            this.stOutZip = new System.Windows.Forms.Label();
            this.cbOutState = new QuadeVik.MDFieldComboBox();
            this.stOutState = new System.Windows.Forms.Label();
            this.cbOutCity = new QuadeVik.MDFieldComboBox();
            this.stOutCity = new System.Windows.Forms.Label();
            this.cbOutAddressLine2 = new QuadeVik.MDFieldComboBox();
            this.stOutAddress2 = new System.Windows.Forms.Label();
            this.cbOutAddressLine1 = new QuadeVik.MDFieldComboBox();
            this.stOutAddress = new System.Windows.Forms.Label();
            this.cbOutCompanyName = new QuadeVik.MDFieldComboBox();
            this.stOutCompany = new System.Windows.Forms.Label();
            this.gbOutName = new System.Windows.Forms.GroupBox();
            this.cbOutNameSuffix = new QuadeVik.MDFieldComboBox();
            this.stOutSuffix = new System.Windows.Forms.Label();
            this.cbOutNameLast = new QuadeVik.MDFieldComboBox();
            this.stOutLastName = new System.Windows.Forms.Label();
            this.cbOutNameMiddle = new QuadeVik.MDFieldComboBox();
            this.stOutMiddleName = new System.Windows.Forms.Label();
            this.cbOutNameFirst = new QuadeVik.MDFieldComboBox();
            this.stOutFirstName = new System.Windows.Forms.Label();
            this.cbOutNamePrefix = new QuadeVik.MDFieldComboBox();
            this.stOutPrefix = new System.Windows.Forms.Label();
            this.cbOutNameFull = new QuadeVik.MDFieldComboBox();
            this.stOutFullName = new System.Windows.Forms.Label();
            this.tpOptions = new QuadeVik.MDTabPage();
            this.lkCommunityEdition2 = new System.Windows.Forms.LinkLabel();
            this.stOptions = new System.Windows.Forms.Label();
            this.gbOpReports = new System.Windows.Forms.GroupBox();
            this.chkOutputJobId = new System.Windows.Forms.CheckBox();
            this.chkAppendJobId = new System.Windows.Forms.CheckBox();
            this.edOpJobId = new System.Windows.Forms.TextBox();
            this.stOpJobId1 = new System.Windows.Forms.Label();
            this.bnOpJobIdReport = new System.Windows.Forms.Button();
            this.bnOpJobId = new System.Windows.Forms.CheckBox();
            this.stOpJobId = new System.Windows.Forms.Label();
            this.bnOpSummaryReports = new System.Windows.Forms.CheckBox();
            this.bnOp3553File = new System.Windows.Forms.Button();
            this.edOp3553File = new System.Windows.Forms.TextBox();
            this.stOp3553File = new System.Windows.Forms.Label();
            this.bnOpCOAFile = new System.Windows.Forms.Button();
            this.edOpCOAFile = new System.Windows.Forms.TextBox();
            this.stOpCOAFile = new System.Windows.Forms.Label();
            this.edOpListName = new System.Windows.Forms.TextBox();
            this.stOpListName = new System.Windows.Forms.Label();
            this.gbOpProcessingOptions = new System.Windows.Forms.GroupBox();
            this.stOpMonthsRequested1 = new System.Windows.Forms.Label();
            this.stOpMailingFrequency1 = new System.Windows.Forms.Label();
            this.edOpMonthsRequested = new System.Windows.Forms.NumericUpDown();
            this.stOpMonthsRequested = new System.Windows.Forms.Label();
            this.edOpMailingFrequency = new System.Windows.Forms.NumericUpDown();
            this.stOpMailingFrequency = new System.Windows.Forms.Label();
            this.cbOpProcessingType = new System.Windows.Forms.ComboBox();
            this.stOpProcessingType = new System.Windows.Forms.Label();
            this.tpPassThrough = new QuadeVik.MDTabPage();
            this.ptHeaderCheckbox = new System.Windows.Forms.CheckBox();
            this.lkCommunityEdition3 = new System.Windows.Forms.LinkLabel();
            this.stPTPassThrough = new System.Windows.Forms.Label();
            this.dgPTPassThrough = new System.Windows.Forms.DataGridView();
            this.dcCheckboxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCurrentUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpOutputFilter = new QuadeVik.MDTabPage();
            this.lkCommunityEdition4 = new System.Windows.Forms.LinkLabel();
            this.gbOutputFilter = new System.Windows.Forms.GroupBox();
            this.stOFFilter4 = new System.Windows.Forms.Label();
            this.edOFName4 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt4 = new System.Windows.Forms.ComboBox();
            this.msOFPreBuilt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mmOFPreBuiltDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.edOFCustom4 = new System.Windows.Forms.TextBox();
            this.msOFCustom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mmOFCustomSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmOFCustomUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmOFCustomCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mmOFCustomSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.bnOFCustom4 = new System.Windows.Forms.Button();
            this.stOFFilter3 = new System.Windows.Forms.Label();
            this.edOFName3 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt3 = new System.Windows.Forms.ComboBox();
            this.edOFCustom3 = new System.Windows.Forms.TextBox();
            this.bnOFCustom3 = new System.Windows.Forms.Button();
            this.stOFFilter2 = new System.Windows.Forms.Label();
            this.edOFName2 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt2 = new System.Windows.Forms.ComboBox();
            this.edOFCustom2 = new System.Windows.Forms.TextBox();
            this.bnOFCustom2 = new System.Windows.Forms.Button();
            this.stOFCustom = new System.Windows.Forms.Label();
            this.stOFPreBuilt = new System.Windows.Forms.Label();
            this.stOFName = new System.Windows.Forms.Label();
            this.stOFFilter1 = new System.Windows.Forms.Label();
            this.edOFName1 = new System.Windows.Forms.TextBox();
            this.stOFCustomDesc = new System.Windows.Forms.Label();
            this.bnOFCustom1 = new System.Windows.Forms.Button();
            this.edOFCustom1 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt1 = new System.Windows.Forms.ComboBox();
            this.gbOFResultCode = new System.Windows.Forms.GroupBox();
            this.lkOFResultCode = new System.Windows.Forms.LinkLabel();
            this.cbOFResultCode = new QuadeVik.MDFieldComboBox();
            this.stOFResultCode = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.stVersion = new System.Windows.Forms.Label();
            this.tcAdditional = new QuadeVik.MDTabControl();
            this.mdTabPage2 = new QuadeVik.MDTabPage();
            this.panelAdditionalOutput = new System.Windows.Forms.Panel();
            this.gbAddressKey = new System.Windows.Forms.GroupBox();
            this.cbOutBaseNorviraAddressKey = new QuadeVik.MDFieldComboBox();
            this.stBaseNorviraAddressKey = new System.Windows.Forms.Label();
            this.cbOutStandardizedNorviraAddressKey = new QuadeVik.MDFieldComboBox();
            this.stStandardizedNorviraAddressKey = new System.Windows.Forms.Label();
            this.stNorviraAddressKey = new System.Windows.Forms.Label();
            this.cbOutNorviraAddressKey = new QuadeVik.MDFieldComboBox();
            this.cbOutStandardizedBaseNorviraAddressKey = new QuadeVik.MDFieldComboBox();
            this.stStandardizedBaseNorviraAddressKey = new System.Windows.Forms.Label();
            this.bnPageNext3 = new System.Windows.Forms.Button();
            this.stAddtOutput = new System.Windows.Forms.Label();
            this.stPageBack = new System.Windows.Forms.Label();
            this.gbAddressInfo = new System.Windows.Forms.GroupBox();
            this.cbOutDeliveryIndicator = new QuadeVik.MDFieldComboBox();
            this.stOutDeliveryIndicator = new System.Windows.Forms.Label();
            this.stOutDPVFootnotes = new System.Windows.Forms.Label();
            this.cbOutCarrierRoute = new QuadeVik.MDFieldComboBox();
            this.cbOutDPVFootNotes = new QuadeVik.MDFieldComboBox();
            this.stOutCarrierRoute = new System.Windows.Forms.Label();
            this.cbOutPlus4 = new QuadeVik.MDFieldComboBox();
            this.stOutPlus4 = new System.Windows.Forms.Label();
            this.cbOutSuite = new QuadeVik.MDFieldComboBox();
            this.stOutSuite = new System.Windows.Forms.Label();
            this.stOutDeliveryPoint = new System.Windows.Forms.Label();
            this.cbOutDeliveryPointCheckDigit = new QuadeVik.MDFieldComboBox();
            this.cbOutCountryName = new QuadeVik.MDFieldComboBox();
            this.stOutCountry = new System.Windows.Forms.Label();
            this.cbOutUrbanization = new QuadeVik.MDFieldComboBox();
            this.stOutUrbanization = new System.Windows.Forms.Label();
            this.stOutCityAbbreviation = new System.Windows.Forms.Label();
            this.cbOutPrivateMailbox = new QuadeVik.MDFieldComboBox();
            this.cbOutCityAbbreviation = new QuadeVik.MDFieldComboBox();
            this.stOutCountryCode = new System.Windows.Forms.Label();
            this.stOutPrivateMailbox = new System.Windows.Forms.Label();
            this.cbOutCountryCode = new QuadeVik.MDFieldComboBox();
            this.bnPageBack = new System.Windows.Forms.Button();
            this.stPage2Of3 = new System.Windows.Forms.Label();
            this.mdTabPage3 = new System.Windows.Forms.TabPage();
            this.panelAddressKeys = new System.Windows.Forms.Panel();
            this.gbParsedAddress = new System.Windows.Forms.GroupBox();
            this.cbOutAddressDeliveryInstallation = new QuadeVik.MDFieldComboBox();
            this.stOutAddressDeliveryInstallation = new System.Windows.Forms.Label();
            this.cbOutAddressHouseNumber = new QuadeVik.MDFieldComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbOutAddressExtras = new QuadeVik.MDFieldComboBox();
            this.stOutAddressExtras = new System.Windows.Forms.Label();
            this.cbOutAddressPostDirection = new QuadeVik.MDFieldComboBox();
            this.stPostDirectional = new System.Windows.Forms.Label();
            this.stOutAddressRouteService = new System.Windows.Forms.Label();
            this.cbOutAddressRouteService = new QuadeVik.MDFieldComboBox();
            this.cbOutAddressLockBox = new QuadeVik.MDFieldComboBox();
            this.stLockBox = new System.Windows.Forms.Label();
            this.cbOutAddressPrivateMailboxRange = new QuadeVik.MDFieldComboBox();
            this.stPrivateMailboxRange = new System.Windows.Forms.Label();
            this.cbOutAddressPrivateMailboxName = new QuadeVik.MDFieldComboBox();
            this.stPrivateMailboxName = new System.Windows.Forms.Label();
            this.cbOutAddressSuiteNumber = new QuadeVik.MDFieldComboBox();
            this.stSuiteRange = new System.Windows.Forms.Label();
            this.cbOutAddressSuiteName = new QuadeVik.MDFieldComboBox();
            this.stSuiteName = new System.Windows.Forms.Label();
            this.cbOutAddressStreetSuffix = new QuadeVik.MDFieldComboBox();
            this.stOutStreetSuffix = new System.Windows.Forms.Label();
            this.cbOutAddressStreetName = new QuadeVik.MDFieldComboBox();
            this.stOutStreetName = new System.Windows.Forms.Label();
            this.cbOutAddressPreDirection = new QuadeVik.MDFieldComboBox();
            this.stOutPreDirectional = new System.Windows.Forms.Label();
            this.stPage3Of3 = new System.Windows.Forms.Label();
            this.bnPageBack2 = new System.Windows.Forms.Button();
            this.stToPage2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.inputWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.msMain.SuspendLayout();
            this.tcTabControl.SuspendLayout();
            this.tpInput.SuspendLayout();
            this.gbCountryInfo.SuspendLayout();
            this.gbInAddress.SuspendLayout();
            this.gbInName.SuspendLayout();
            this.tpOutput.SuspendLayout();
            this.panelOutput.SuspendLayout();
            this.gbOutMove.SuspendLayout();
            this.gbOutAddress.SuspendLayout();
            this.gbOutName.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.gbOpReports.SuspendLayout();
            this.gbOpProcessingOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edOpMonthsRequested)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOpMailingFrequency)).BeginInit();
            this.tpPassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).BeginInit();
            this.tpOutputFilter.SuspendLayout();
            this.gbOutputFilter.SuspendLayout();
            this.msOFPreBuilt.SuspendLayout();
            this.msOFCustom.SuspendLayout();
            this.gbOFResultCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.tcAdditional.SuspendLayout();
            this.mdTabPage2.SuspendLayout();
            this.panelAdditionalOutput.SuspendLayout();
            this.gbAddressKey.SuspendLayout();
            this.gbAddressInfo.SuspendLayout();
            this.mdTabPage3.SuspendLayout();
            this.panelAddressKeys.SuspendLayout();
            this.gbParsedAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1305, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "msMain";
            // 
            // mmFile
            // 
            this.mmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSaveCfg,
            this.cmdOpenCfg,
            this.mmRecentCfg,
            this.toolStripSeparator1,
            this.cmdSaveDSN,
            this.cmdOpenDSN,
            this.mmRecentDSN,
            this.toolStripSeparator2,
            this.cmdSaveAsDefault,
            this.toolStripSeparator3,
            this.mmAdvancedConfiguration});
            this.mmFile.Name = "mmFile";
            this.mmFile.Size = new System.Drawing.Size(37, 20);
            this.mmFile.Text = "&File";
            // 
            // cmdSaveCfg
            // 
            this.cmdSaveCfg.Name = "cmdSaveCfg";
            this.cmdSaveCfg.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveCfg.Text = "Save as .cfg File...";
            this.cmdSaveCfg.Click += new System.EventHandler(this.cmdSaveCfg_Click);
            // 
            // cmdOpenCfg
            // 
            this.cmdOpenCfg.Name = "cmdOpenCfg";
            this.cmdOpenCfg.Size = new System.Drawing.Size(331, 22);
            this.cmdOpenCfg.Text = "Open .cfg File...";
            this.cmdOpenCfg.Click += new System.EventHandler(this.cmdOpenCfg_Click);
            // 
            // mmRecentCfg
            // 
            this.mmRecentCfg.Name = "mmRecentCfg";
            this.mmRecentCfg.Size = new System.Drawing.Size(331, 22);
            this.mmRecentCfg.Text = "Recent .cfg Files";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(328, 6);
            // 
            // cmdSaveDSN
            // 
            this.cmdSaveDSN.Name = "cmdSaveDSN";
            this.cmdSaveDSN.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveDSN.Text = "Save to DSN Source...";
            this.cmdSaveDSN.Click += new System.EventHandler(this.cmdSaveDSN_Click);
            // 
            // cmdOpenDSN
            // 
            this.cmdOpenDSN.Name = "cmdOpenDSN";
            this.cmdOpenDSN.Size = new System.Drawing.Size(331, 22);
            this.cmdOpenDSN.Text = "Open from DSN Source...";
            this.cmdOpenDSN.Click += new System.EventHandler(this.cmdOpenDSN_Click);
            // 
            // mmRecentDSN
            // 
            this.mmRecentDSN.Name = "mmRecentDSN";
            this.mmRecentDSN.Size = new System.Drawing.Size(331, 22);
            this.mmRecentDSN.Text = "Recent DSN Sources";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(328, 6);
            // 
            // cmdSaveAsDefault
            // 
            this.cmdSaveAsDefault.Name = "cmdSaveAsDefault";
            this.cmdSaveAsDefault.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveAsDefault.Text = "Use the Current Settings for all new Components";
            this.cmdSaveAsDefault.Click += new System.EventHandler(this.cmdSaveAsDefault_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(328, 6);
            // 
            // mmAdvancedConfiguration
            // 
            this.mmAdvancedConfiguration.Name = "mmAdvancedConfiguration";
            this.mmAdvancedConfiguration.Size = new System.Drawing.Size(331, 22);
            this.mmAdvancedConfiguration.Text = "Advanced Configuration...";
            this.mmAdvancedConfiguration.Click += new System.EventHandler(this.mmAdvancedConfiguration_Click);
            // 
            // mmHelp
            // 
            this.mmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmHelpContents,
            this.mmHelpSeparator2,
            this.mmHelpWebSite,
            this.mmHelpSeparator1,
            this.mmHelpAbout});
            this.mmHelp.Name = "mmHelp";
            this.mmHelp.Size = new System.Drawing.Size(44, 20);
            this.mmHelp.Text = "&Help";
            // 
            // mmHelpContents
            // 
            this.mmHelpContents.Name = "mmHelpContents";
            this.mmHelpContents.Size = new System.Drawing.Size(193, 22);
            this.mmHelpContents.Text = "Contents";
            this.mmHelpContents.Click += new System.EventHandler(this.mmHelpContents_Click);
            // 
            // mmHelpSeparator2
            // 
            this.mmHelpSeparator2.Name = "mmHelpSeparator2";
            this.mmHelpSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpWebSite
            // 
            this.mmHelpWebSite.Name = "mmHelpWebSite";
            this.mmHelpWebSite.Size = new System.Drawing.Size(193, 22);
            this.mmHelpWebSite.Text = "www.calmeren.com";
            this.mmHelpWebSite.Click += new System.EventHandler(this.mmHelpWebSite_Click);
            // 
            // mmHelpSeparator1
            // 
            this.mmHelpSeparator1.Name = "mmHelpSeparator1";
            this.mmHelpSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpAbout
            // 
            this.mmHelpAbout.Name = "mmHelpAbout";
            this.mmHelpAbout.Size = new System.Drawing.Size(193, 22);
            this.mmHelpAbout.Text = "About...";
            this.mmHelpAbout.Click += new System.EventHandler(this.mmHelpAbout_Click);
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tpInput);
            this.tcTabControl.Controls.Add(this.tpOutput);
            this.tcTabControl.Controls.Add(this.tpOptions);
            this.tcTabControl.Controls.Add(this.tpPassThrough);
            this.tcTabControl.Controls.Add(this.tpOutputFilter);
            this.tcTabControl.Location = new System.Drawing.Point(8, 36);
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.Size = new System.Drawing.Size(630, 469);
            this.tcTabControl.TabIndex = 0;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler(this.tcTabControl_IndexChanged);
            this.tcTabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tcTabControl_Deselected);
            // 
            // tpInput
            // 
            this.tpInput.Controls.Add(this.gbCountryInfo);
            this.tpInput.Controls.Add(this.lkCommunityEdition0);
            this.tpInput.Controls.Add(this.stInputColumns);
            this.tpInput.Controls.Add(this.gbInAddress);
            this.tpInput.Controls.Add(this.gbInName);
            this.tpInput.Location = new System.Drawing.Point(4, 22);
            this.tpInput.Name = "tpInput";
            this.tpInput.Padding = new System.Windows.Forms.Padding(3);
            this.tpInput.Size = new System.Drawing.Size(622, 443);
            this.tpInput.TabIndex = 0;
            this.tpInput.Text = "Input Columns";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // gbCountryInfo
            // 
            this.gbCountryInfo.Controls.Add(this.stCountry);
            this.gbCountryInfo.Controls.Add(this.cbDefaultCountry);
            this.gbCountryInfo.Controls.Add(this.stDefaultCountry);
            this.gbCountryInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCountryInfo.ForeColor = System.Drawing.Color.Blue;
            this.gbCountryInfo.Location = new System.Drawing.Point(9, 308);
            this.gbCountryInfo.Name = "gbCountryInfo";
            this.gbCountryInfo.Size = new System.Drawing.Size(298, 74);
            this.gbCountryInfo.TabIndex = 16;
            this.gbCountryInfo.TabStop = false;
            this.gbCountryInfo.Text = "Select Country";
            // 
            // stCountry
            // 
            this.stCountry.AutoSize = true;
            this.stCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCountry.Location = new System.Drawing.Point(12, 20);
            this.stCountry.Name = "stCountry";
            this.stCountry.Size = new System.Drawing.Size(264, 13);
            this.stCountry.TabIndex = 14;
            this.stCountry.Text = "Use as the default Country, if the Country field is blank.";
            // 
            // cbDefaultCountry
            // 
            this.cbDefaultCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultCountry.FormattingEnabled = true;
            this.cbDefaultCountry.Location = new System.Drawing.Point(131, 42);
            this.cbDefaultCountry.Name = "cbDefaultCountry";
            this.cbDefaultCountry.Size = new System.Drawing.Size(151, 21);
            this.cbDefaultCountry.TabIndex = 0;
            // 
            // stDefaultCountry
            // 
            this.stDefaultCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDefaultCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDefaultCountry.Location = new System.Drawing.Point(6, 43);
            this.stDefaultCountry.Name = "stDefaultCountry";
            this.stDefaultCountry.Size = new System.Drawing.Size(119, 20);
            this.stDefaultCountry.TabIndex = 12;
            this.stDefaultCountry.Text = "Default Country:";
            this.stDefaultCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lkCommunityEdition0
            // 
            this.lkCommunityEdition0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCommunityEdition0.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition0.Location = new System.Drawing.Point(127, 389);
            this.lkCommunityEdition0.Name = "lkCommunityEdition0";
            this.lkCommunityEdition0.Size = new System.Drawing.Size(369, 34);
            this.lkCommunityEdition0.TabIndex = 15;
            this.lkCommunityEdition0.TabStop = true;
            this.lkCommunityEdition0.Text = "You are currently using the Community Edition of this component. \r\nClick www.me" +
                "lissadata.com to purchase this component.";
            this.lkCommunityEdition0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition0.UseCompatibleTextRendering = true;
            this.lkCommunityEdition0.Visible = false;
            this.lkCommunityEdition0.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // stInputColumns
            // 
            this.stInputColumns.Location = new System.Drawing.Point(18, 12);
            this.stInputColumns.Name = "stInputColumns";
            this.stInputColumns.Size = new System.Drawing.Size(592, 39);
            this.stInputColumns.TabIndex = 0;
            this.stInputColumns.Text = "Update your contact records through official USPS National Change of Address data" +
                ". Specify your Name, Company Name, and Address input columns below.";
            // 
            // gbInAddress
            // 
            this.gbInAddress.Controls.Add(this.cbInCountry);
            this.gbInAddress.Controls.Add(this.stInCountry);
            this.gbInAddress.Controls.Add(this.cbInPlus4);
            this.gbInAddress.Controls.Add(this.cbInAddressLine1);
            this.gbInAddress.Controls.Add(this.stPlus4);
            this.gbInAddress.Controls.Add(this.cbInCompany);
            this.gbInAddress.Controls.Add(this.stSuite);
            this.gbInAddress.Controls.Add(this.cbInState);
            this.gbInAddress.Controls.Add(this.cbInUrbanization);
            this.gbInAddress.Controls.Add(this.stInCity);
            this.gbInAddress.Controls.Add(this.cbInSuite);
            this.gbInAddress.Controls.Add(this.stInUrbanization);
            this.gbInAddress.Controls.Add(this.stInZip);
            this.gbInAddress.Controls.Add(this.stPrivateMailbox);
            this.gbInAddress.Controls.Add(this.cbInCity);
            this.gbInAddress.Controls.Add(this.cbInPrivateMailbox);
            this.gbInAddress.Controls.Add(this.stInAddress2);
            this.gbInAddress.Controls.Add(this.stInCompany);
            this.gbInAddress.Controls.Add(this.stInAddress);
            this.gbInAddress.Controls.Add(this.cbInAddressLine2);
            this.gbInAddress.Controls.Add(this.stInState);
            this.gbInAddress.Controls.Add(this.cbInPostalCode);
            this.gbInAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbInAddress.ForeColor = System.Drawing.Color.Blue;
            this.gbInAddress.Location = new System.Drawing.Point(313, 63);
            this.gbInAddress.Name = "gbInAddress";
            this.gbInAddress.Size = new System.Drawing.Size(303, 319);
            this.gbInAddress.TabIndex = 2;
            this.gbInAddress.TabStop = false;
            this.gbInAddress.Text = "Input Address";
            // 
            // cbInCountry
            // 
            this.cbInCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInCountry.FormattingEnabled = true;
            this.cbInCountry.Location = new System.Drawing.Point(133, 289);
            this.cbInCountry.Name = "cbInCountry";
            this.cbInCountry.Size = new System.Drawing.Size(151, 21);
            this.cbInCountry.TabIndex = 10;
            // 
            // stInCountry
            // 
            this.stInCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInCountry.Location = new System.Drawing.Point(8, 288);
            this.stInCountry.Name = "stInCountry";
            this.stInCountry.Size = new System.Drawing.Size(119, 20);
            this.stInCountry.TabIndex = 21;
            this.stInCountry.Text = "Country:";
            this.stInCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInPlus4
            // 
            this.cbInPlus4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInPlus4.FormattingEnabled = true;
            this.cbInPlus4.Location = new System.Drawing.Point(133, 262);
            this.cbInPlus4.Name = "cbInPlus4";
            this.cbInPlus4.Size = new System.Drawing.Size(151, 21);
            this.cbInPlus4.TabIndex = 9;
            this.cbInPlus4.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInAddressLine1
            // 
            this.cbInAddressLine1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInAddressLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInAddressLine1.FormattingEnabled = true;
            this.cbInAddressLine1.Location = new System.Drawing.Point(133, 46);
            this.cbInAddressLine1.Name = "cbInAddressLine1";
            this.cbInAddressLine1.Size = new System.Drawing.Size(151, 21);
            this.cbInAddressLine1.TabIndex = 1;
            this.cbInAddressLine1.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stPlus4
            // 
            this.stPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPlus4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPlus4.Location = new System.Drawing.Point(9, 261);
            this.stPlus4.Name = "stPlus4";
            this.stPlus4.Size = new System.Drawing.Size(118, 20);
            this.stPlus4.TabIndex = 20;
            this.stPlus4.Text = "Plus 4:";
            this.stPlus4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInCompany
            // 
            this.cbInCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInCompany.FormattingEnabled = true;
            this.cbInCompany.Location = new System.Drawing.Point(133, 19);
            this.cbInCompany.Name = "cbInCompany";
            this.cbInCompany.Size = new System.Drawing.Size(151, 21);
            this.cbInCompany.TabIndex = 0;
            this.cbInCompany.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stSuite
            // 
            this.stSuite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSuite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSuite.Location = new System.Drawing.Point(9, 180);
            this.stSuite.Name = "stSuite";
            this.stSuite.Size = new System.Drawing.Size(118, 20);
            this.stSuite.TabIndex = 17;
            this.stSuite.Text = "Suite:";
            this.stSuite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInState
            // 
            this.cbInState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInState.FormattingEnabled = true;
            this.cbInState.Location = new System.Drawing.Point(133, 127);
            this.cbInState.Name = "cbInState";
            this.cbInState.Size = new System.Drawing.Size(151, 21);
            this.cbInState.TabIndex = 4;
            this.cbInState.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInUrbanization
            // 
            this.cbInUrbanization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInUrbanization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInUrbanization.FormattingEnabled = true;
            this.cbInUrbanization.Location = new System.Drawing.Point(133, 235);
            this.cbInUrbanization.Name = "cbInUrbanization";
            this.cbInUrbanization.Size = new System.Drawing.Size(151, 21);
            this.cbInUrbanization.TabIndex = 8;
            this.cbInUrbanization.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInCity
            // 
            this.stInCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInCity.Location = new System.Drawing.Point(9, 99);
            this.stInCity.Name = "stInCity";
            this.stInCity.Size = new System.Drawing.Size(118, 20);
            this.stInCity.TabIndex = 14;
            this.stInCity.Text = "City:";
            this.stInCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInSuite
            // 
            this.cbInSuite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInSuite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInSuite.FormattingEnabled = true;
            this.cbInSuite.Location = new System.Drawing.Point(133, 181);
            this.cbInSuite.Name = "cbInSuite";
            this.cbInSuite.Size = new System.Drawing.Size(151, 21);
            this.cbInSuite.TabIndex = 6;
            this.cbInSuite.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInUrbanization
            // 
            this.stInUrbanization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInUrbanization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInUrbanization.Location = new System.Drawing.Point(9, 234);
            this.stInUrbanization.Name = "stInUrbanization";
            this.stInUrbanization.Size = new System.Drawing.Size(118, 20);
            this.stInUrbanization.TabIndex = 19;
            this.stInUrbanization.Text = "Urbanization:";
            this.stInUrbanization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stInZip
            // 
            this.stInZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInZip.Location = new System.Drawing.Point(9, 153);
            this.stInZip.Name = "stInZip";
            this.stInZip.Size = new System.Drawing.Size(118, 20);
            this.stInZip.TabIndex = 16;
            this.stInZip.Text = "Zip/Postal Code:";
            this.stInZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stPrivateMailbox
            // 
            this.stPrivateMailbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPrivateMailbox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPrivateMailbox.Location = new System.Drawing.Point(9, 207);
            this.stPrivateMailbox.Name = "stPrivateMailbox";
            this.stPrivateMailbox.Size = new System.Drawing.Size(118, 20);
            this.stPrivateMailbox.TabIndex = 18;
            this.stPrivateMailbox.Text = "Private Mailbox:";
            this.stPrivateMailbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInCity
            // 
            this.cbInCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInCity.FormattingEnabled = true;
            this.cbInCity.Location = new System.Drawing.Point(133, 100);
            this.cbInCity.Name = "cbInCity";
            this.cbInCity.Size = new System.Drawing.Size(151, 21);
            this.cbInCity.TabIndex = 3;
            this.cbInCity.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInPrivateMailbox
            // 
            this.cbInPrivateMailbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInPrivateMailbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInPrivateMailbox.FormattingEnabled = true;
            this.cbInPrivateMailbox.Location = new System.Drawing.Point(133, 208);
            this.cbInPrivateMailbox.Name = "cbInPrivateMailbox";
            this.cbInPrivateMailbox.Size = new System.Drawing.Size(151, 21);
            this.cbInPrivateMailbox.TabIndex = 7;
            this.cbInPrivateMailbox.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInAddress2
            // 
            this.stInAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInAddress2.Location = new System.Drawing.Point(9, 72);
            this.stInAddress2.Name = "stInAddress2";
            this.stInAddress2.Size = new System.Drawing.Size(118, 20);
            this.stInAddress2.TabIndex = 13;
            this.stInAddress2.Text = "Address Line 2:";
            this.stInAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stInCompany
            // 
            this.stInCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInCompany.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInCompany.Location = new System.Drawing.Point(9, 20);
            this.stInCompany.Name = "stInCompany";
            this.stInCompany.Size = new System.Drawing.Size(118, 20);
            this.stInCompany.TabIndex = 11;
            this.stInCompany.Text = "Company:";
            this.stInCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stInAddress
            // 
            this.stInAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInAddress.Location = new System.Drawing.Point(9, 45);
            this.stInAddress.Name = "stInAddress";
            this.stInAddress.Size = new System.Drawing.Size(118, 20);
            this.stInAddress.TabIndex = 12;
            this.stInAddress.Text = "Address Line 1:";
            this.stInAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInAddressLine2
            // 
            this.cbInAddressLine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInAddressLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInAddressLine2.FormattingEnabled = true;
            this.cbInAddressLine2.Location = new System.Drawing.Point(133, 73);
            this.cbInAddressLine2.Name = "cbInAddressLine2";
            this.cbInAddressLine2.Size = new System.Drawing.Size(151, 21);
            this.cbInAddressLine2.TabIndex = 2;
            this.cbInAddressLine2.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInState
            // 
            this.stInState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInState.Location = new System.Drawing.Point(9, 126);
            this.stInState.Name = "stInState";
            this.stInState.Size = new System.Drawing.Size(118, 20);
            this.stInState.TabIndex = 15;
            this.stInState.Text = "State/Province:";
            this.stInState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInPostalCode
            // 
            this.cbInPostalCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInPostalCode.FormattingEnabled = true;
            this.cbInPostalCode.Location = new System.Drawing.Point(133, 154);
            this.cbInPostalCode.Name = "cbInPostalCode";
            this.cbInPostalCode.Size = new System.Drawing.Size(151, 21);
            this.cbInPostalCode.TabIndex = 5;
            this.cbInPostalCode.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // gbInName
            // 
            this.gbInName.Controls.Add(this.rbInFullName);
            this.gbInName.Controls.Add(this.rbInParsedName);
            this.gbInName.Controls.Add(this.stInNameFormat);
            this.gbInName.Controls.Add(this.cbInNameSuffix);
            this.gbInName.Controls.Add(this.stInSuffix);
            this.gbInName.Controls.Add(this.cbInNameLast);
            this.gbInName.Controls.Add(this.stInLastName);
            this.gbInName.Controls.Add(this.cbInNameMiddle);
            this.gbInName.Controls.Add(this.stInMiddleName);
            this.gbInName.Controls.Add(this.cbInNameFirst);
            this.gbInName.Controls.Add(this.stInFirstName);
            this.gbInName.Controls.Add(this.cbInNamePrefix);
            this.gbInName.Controls.Add(this.stInPrefix);
            this.gbInName.Controls.Add(this.cbInNameFull);
            this.gbInName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbInName.ForeColor = System.Drawing.Color.Blue;
            this.gbInName.Location = new System.Drawing.Point(9, 63);
            this.gbInName.Name = "gbInName";
            this.gbInName.Size = new System.Drawing.Size(298, 232);
            this.gbInName.TabIndex = 1;
            this.gbInName.TabStop = false;
            this.gbInName.Text = "Input Name";
            // 
            // rbInFullName
            // 
            this.rbInFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbInFullName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbInFullName.Location = new System.Drawing.Point(9, 42);
            this.rbInFullName.Name = "rbInFullName";
            this.rbInFullName.Size = new System.Drawing.Size(116, 20);
            this.rbInFullName.TabIndex = 7;
            this.rbInFullName.TabStop = true;
            this.rbInFullName.Text = "Full Name:";
            this.rbInFullName.UseVisualStyleBackColor = true;
            this.rbInFullName.CheckedChanged += new System.EventHandler(this.rbInNameType_CheckedChanged);
            // 
            // rbInParsedName
            // 
            this.rbInParsedName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbInParsedName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbInParsedName.Location = new System.Drawing.Point(9, 68);
            this.rbInParsedName.Name = "rbInParsedName";
            this.rbInParsedName.Size = new System.Drawing.Size(173, 20);
            this.rbInParsedName.TabIndex = 8;
            this.rbInParsedName.TabStop = true;
            this.rbInParsedName.Text = "Parsed Components:";
            this.rbInParsedName.UseVisualStyleBackColor = true;
            this.rbInParsedName.CheckedChanged += new System.EventHandler(this.rbInNameType_CheckedChanged);
            // 
            // stInNameFormat
            // 
            this.stInNameFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInNameFormat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInNameFormat.Location = new System.Drawing.Point(6, 24);
            this.stInNameFormat.Name = "stInNameFormat";
            this.stInNameFormat.Size = new System.Drawing.Size(119, 13);
            this.stInNameFormat.TabIndex = 6;
            this.stInNameFormat.Text = "Name Format:";
            this.stInNameFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbInNameSuffix
            // 
            this.cbInNameSuffix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInNameSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInNameSuffix.FormattingEnabled = true;
            this.cbInNameSuffix.Location = new System.Drawing.Point(131, 200);
            this.cbInNameSuffix.Name = "cbInNameSuffix";
            this.cbInNameSuffix.Size = new System.Drawing.Size(151, 21);
            this.cbInNameSuffix.TabIndex = 5;
            this.cbInNameSuffix.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInSuffix
            // 
            this.stInSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInSuffix.Location = new System.Drawing.Point(6, 199);
            this.stInSuffix.Name = "stInSuffix";
            this.stInSuffix.Size = new System.Drawing.Size(119, 20);
            this.stInSuffix.TabIndex = 13;
            this.stInSuffix.Text = "Suffix:";
            this.stInSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInNameLast
            // 
            this.cbInNameLast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInNameLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInNameLast.FormattingEnabled = true;
            this.cbInNameLast.Location = new System.Drawing.Point(131, 173);
            this.cbInNameLast.Name = "cbInNameLast";
            this.cbInNameLast.Size = new System.Drawing.Size(151, 21);
            this.cbInNameLast.TabIndex = 4;
            this.cbInNameLast.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInLastName
            // 
            this.stInLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInLastName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInLastName.Location = new System.Drawing.Point(6, 172);
            this.stInLastName.Name = "stInLastName";
            this.stInLastName.Size = new System.Drawing.Size(119, 20);
            this.stInLastName.TabIndex = 12;
            this.stInLastName.Text = "Last Name:";
            this.stInLastName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInNameMiddle
            // 
            this.cbInNameMiddle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInNameMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInNameMiddle.FormattingEnabled = true;
            this.cbInNameMiddle.Location = new System.Drawing.Point(131, 146);
            this.cbInNameMiddle.Name = "cbInNameMiddle";
            this.cbInNameMiddle.Size = new System.Drawing.Size(151, 21);
            this.cbInNameMiddle.TabIndex = 3;
            this.cbInNameMiddle.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInMiddleName
            // 
            this.stInMiddleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInMiddleName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInMiddleName.Location = new System.Drawing.Point(6, 145);
            this.stInMiddleName.Name = "stInMiddleName";
            this.stInMiddleName.Size = new System.Drawing.Size(119, 20);
            this.stInMiddleName.TabIndex = 11;
            this.stInMiddleName.Text = "Middle Name:";
            this.stInMiddleName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInNameFirst
            // 
            this.cbInNameFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInNameFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInNameFirst.FormattingEnabled = true;
            this.cbInNameFirst.Location = new System.Drawing.Point(131, 119);
            this.cbInNameFirst.Name = "cbInNameFirst";
            this.cbInNameFirst.Size = new System.Drawing.Size(151, 21);
            this.cbInNameFirst.TabIndex = 2;
            this.cbInNameFirst.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInFirstName
            // 
            this.stInFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInFirstName.Location = new System.Drawing.Point(6, 118);
            this.stInFirstName.Name = "stInFirstName";
            this.stInFirstName.Size = new System.Drawing.Size(119, 20);
            this.stInFirstName.TabIndex = 10;
            this.stInFirstName.Text = "First Name:";
            this.stInFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInNamePrefix
            // 
            this.cbInNamePrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInNamePrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInNamePrefix.FormattingEnabled = true;
            this.cbInNamePrefix.Location = new System.Drawing.Point(131, 92);
            this.cbInNamePrefix.Name = "cbInNamePrefix";
            this.cbInNamePrefix.Size = new System.Drawing.Size(151, 21);
            this.cbInNamePrefix.TabIndex = 1;
            this.cbInNamePrefix.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInPrefix
            // 
            this.stInPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInPrefix.Location = new System.Drawing.Point(6, 91);
            this.stInPrefix.Name = "stInPrefix";
            this.stInPrefix.Size = new System.Drawing.Size(119, 20);
            this.stInPrefix.TabIndex = 9;
            this.stInPrefix.Text = "Prefix:";
            this.stInPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInNameFull
            // 
            this.cbInNameFull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInNameFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInNameFull.FormattingEnabled = true;
            this.cbInNameFull.Location = new System.Drawing.Point(131, 41);
            this.cbInNameFull.Name = "cbInNameFull";
            this.cbInNameFull.Size = new System.Drawing.Size(151, 21);
            this.cbInNameFull.TabIndex = 0;
            this.cbInNameFull.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // tpOutput
            // 
            this.tpOutput.Controls.Add(this.lkCommunityEdition1);
            this.tpOutput.Controls.Add(this.panelOutput);
            this.tpOutput.Location = new System.Drawing.Point(4, 22);
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tpOutput.Size = new System.Drawing.Size(622, 443);
            this.tpOutput.TabIndex = 1;
            this.tpOutput.Text = "Output Columns";
            this.tpOutput.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition1
            // 
            this.lkCommunityEdition1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCommunityEdition1.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition1.Location = new System.Drawing.Point(138, 395);
            this.lkCommunityEdition1.Name = "lkCommunityEdition1";
            this.lkCommunityEdition1.Size = new System.Drawing.Size(346, 33);
            this.lkCommunityEdition1.TabIndex = 16;
            this.lkCommunityEdition1.TabStop = true;
            this.lkCommunityEdition1.Text = "You are currently using the Community Edition of this component. \r\nClick www.me" +
                "lissadata.com to purchase this component.";
            this.lkCommunityEdition1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition1.UseCompatibleTextRendering = true;
            this.lkCommunityEdition1.Visible = false;
            this.lkCommunityEdition1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // panelOutput
            // 
            this.panelOutput.Controls.Add(this.ckbCopyInput);
            this.panelOutput.Controls.Add(this.stOutputColumns);
            this.panelOutput.Controls.Add(this.bnPageNext);
            this.panelOutput.Controls.Add(this.gbOutMove);
            this.panelOutput.Controls.Add(this.stPageNumber);
            this.panelOutput.Controls.Add(this.gbOutAddress);
            this.panelOutput.Controls.Add(this.gbOutName);
            this.panelOutput.Location = new System.Drawing.Point(0, 0);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(622, 443);
            this.panelOutput.TabIndex = 17;
            // 
            // ckbCopyInput
            // 
            this.ckbCopyInput.AutoSize = true;
            this.ckbCopyInput.Location = new System.Drawing.Point(11, 69);
            this.ckbCopyInput.Name = "ckbCopyInput";
            this.ckbCopyInput.Size = new System.Drawing.Size(152, 17);
            this.ckbCopyInput.TabIndex = 15;
            this.ckbCopyInput.Text = "Use Input Fields for Output";
            this.ckbCopyInput.UseVisualStyleBackColor = true;
            this.ckbCopyInput.Click += new System.EventHandler(this.ckbCopyInput_Click);
            // 
            // stOutputColumns
            // 
            this.stOutputColumns.Location = new System.Drawing.Point(17, 21);
            this.stOutputColumns.Name = "stOutputColumns";
            this.stOutputColumns.Size = new System.Drawing.Size(578, 39);
            this.stOutputColumns.TabIndex = 0;
            this.stOutputColumns.Text = "Specify your output columns.  \r\nClick the Next button for Additional Output coulm" +
                "ns.";
            // 
            // bnPageNext
            // 
            this.bnPageNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPageNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnPageNext.Location = new System.Drawing.Point(539, 397);
            this.bnPageNext.Name = "bnPageNext";
            this.bnPageNext.Size = new System.Drawing.Size(76, 23);
            this.bnPageNext.TabIndex = 14;
            this.bnPageNext.Text = "Next >";
            this.bnPageNext.UseVisualStyleBackColor = true;
            this.bnPageNext.Click += new System.EventHandler(this.bnPageNext_Click);
            // 
            // gbOutMove
            // 
            this.gbOutMove.Controls.Add(this.stOutMoveTypeCode);
            this.gbOutMove.Controls.Add(this.cbOutMoveTypeCode);
            this.gbOutMove.Controls.Add(this.cbOutMoveEffectiveDate);
            this.gbOutMove.Controls.Add(this.stOutMoveDate);
            this.gbOutMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOutMove.ForeColor = System.Drawing.Color.Blue;
            this.gbOutMove.Location = new System.Drawing.Point(11, 309);
            this.gbOutMove.Name = "gbOutMove";
            this.gbOutMove.Size = new System.Drawing.Size(600, 75);
            this.gbOutMove.TabIndex = 3;
            this.gbOutMove.TabStop = false;
            this.gbOutMove.Text = "Move Information";
            // 
            // stOutMoveTypeCode
            // 
            this.stOutMoveTypeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutMoveTypeCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutMoveTypeCode.Location = new System.Drawing.Point(6, 47);
            this.stOutMoveTypeCode.Name = "stOutMoveTypeCode";
            this.stOutMoveTypeCode.Size = new System.Drawing.Size(116, 20);
            this.stOutMoveTypeCode.TabIndex = 2;
            this.stOutMoveTypeCode.Text = "Move Type Code:";
            this.stOutMoveTypeCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutMoveTypeCode
            // 
            this.cbOutMoveTypeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutMoveTypeCode.FormattingEnabled = true;
            this.cbOutMoveTypeCode.Location = new System.Drawing.Point(131, 48);
            this.cbOutMoveTypeCode.Name = "cbOutMoveTypeCode";
            this.cbOutMoveTypeCode.Size = new System.Drawing.Size(164, 21);
            this.cbOutMoveTypeCode.TabIndex = 1;
            // 
            // cbOutMoveEffectiveDate
            // 
            this.cbOutMoveEffectiveDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutMoveEffectiveDate.FormattingEnabled = true;
            this.cbOutMoveEffectiveDate.Location = new System.Drawing.Point(131, 22);
            this.cbOutMoveEffectiveDate.Name = "cbOutMoveEffectiveDate";
            this.cbOutMoveEffectiveDate.Size = new System.Drawing.Size(164, 21);
            this.cbOutMoveEffectiveDate.TabIndex = 0;
            // 
            // stOutMoveDate
            // 
            this.stOutMoveDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutMoveDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutMoveDate.Location = new System.Drawing.Point(8, 21);
            this.stOutMoveDate.Name = "stOutMoveDate";
            this.stOutMoveDate.Size = new System.Drawing.Size(116, 20);
            this.stOutMoveDate.TabIndex = 0;
            this.stOutMoveDate.Text = "Effective Date:";
            this.stOutMoveDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stPageNumber
            // 
            this.stPageNumber.AutoSize = true;
            this.stPageNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPageNumber.Location = new System.Drawing.Point(536, 423);
            this.stPageNumber.Name = "stPageNumber";
            this.stPageNumber.Size = new System.Drawing.Size(73, 13);
            this.stPageNumber.TabIndex = 0;
            this.stPageNumber.Text = "Page 1 of 3";
            // 
            // gbOutAddress
            // 
            this.gbOutAddress.Controls.Add(this.cbOutAddressKey);
            this.gbOutAddress.Controls.Add(this.stOutAddressKey);
            this.gbOutAddress.Controls.Add(this.cbOutPostalCode);
            this.gbOutAddress.Controls.Add(this.stOutZip);
            this.gbOutAddress.Controls.Add(this.cbOutState);
            this.gbOutAddress.Controls.Add(this.stOutState);
            this.gbOutAddress.Controls.Add(this.cbOutCity);
            this.gbOutAddress.Controls.Add(this.stOutCity);
            this.gbOutAddress.Controls.Add(this.cbOutAddressLine2);
            this.gbOutAddress.Controls.Add(this.stOutAddress2);
            this.gbOutAddress.Controls.Add(this.cbOutAddressLine1);
            this.gbOutAddress.Controls.Add(this.stOutAddress);
            this.gbOutAddress.Controls.Add(this.cbOutCompanyName);
            this.gbOutAddress.Controls.Add(this.stOutCompany);
            this.gbOutAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOutAddress.ForeColor = System.Drawing.Color.Blue;
            this.gbOutAddress.Location = new System.Drawing.Point(317, 92);
            this.gbOutAddress.Name = "gbOutAddress";
            this.gbOutAddress.Size = new System.Drawing.Size(294, 212);
            this.gbOutAddress.TabIndex = 2;
            this.gbOutAddress.TabStop = false;
            this.gbOutAddress.Text = "Output Address";
            // 
            // cbOutAddressKey
            // 
            this.cbOutAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressKey.FormattingEnabled = true;
            this.cbOutAddressKey.Location = new System.Drawing.Point(117, 182);
            this.cbOutAddressKey.Name = "cbOutAddressKey";
            this.cbOutAddressKey.Size = new System.Drawing.Size(164, 21);
            this.cbOutAddressKey.TabIndex = 6;
            // 
            // stOutAddressKey
            // 
            this.stOutAddressKey.BackColor = System.Drawing.Color.Transparent;
            this.stOutAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAddressKey.Location = new System.Drawing.Point(6, 180);
            this.stOutAddressKey.Name = "stOutAddressKey";
            this.stOutAddressKey.Size = new System.Drawing.Size(105, 21);
            this.stOutAddressKey.TabIndex = 12;
            this.stOutAddressKey.Text = "Address Key:";
            this.stOutAddressKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutPostalCode
            // 
            this.cbOutPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutPostalCode.FormattingEnabled = true;
            this.cbOutPostalCode.Location = new System.Drawing.Point(117, 155);
            this.cbOutPostalCode.Name = "cbOutPostalCode";
            this.cbOutPostalCode.Size = new System.Drawing.Size(164, 21);
            this.cbOutPostalCode.TabIndex = 5;
            // 
            // stOutZip
            // 
            this.stOutZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutZip.Location = new System.Drawing.Point(6, 153);
            this.stOutZip.Name = "stOutZip";
            this.stOutZip.Size = new System.Drawing.Size(105, 20);
            this.stOutZip.TabIndex = 10;
            this.stOutZip.Text = "ZIP/Postal Code:";
            this.stOutZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutState
            // 
            this.cbOutState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutState.FormattingEnabled = true;
            this.cbOutState.Location = new System.Drawing.Point(117, 128);
            this.cbOutState.Name = "cbOutState";
            this.cbOutState.Size = new System.Drawing.Size(164, 21);
            this.cbOutState.TabIndex = 4;
            // 
            // stOutState
            // 
            this.stOutState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutState.Location = new System.Drawing.Point(6, 126);
            this.stOutState.Name = "stOutState";
            this.stOutState.Size = new System.Drawing.Size(105, 20);
            this.stOutState.TabIndex = 8;
            this.stOutState.Text = "State/Province:";
            this.stOutState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutCity
            // 
            this.cbOutCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutCity.FormattingEnabled = true;
            this.cbOutCity.Location = new System.Drawing.Point(117, 101);
            this.cbOutCity.Name = "cbOutCity";
            this.cbOutCity.Size = new System.Drawing.Size(164, 21);
            this.cbOutCity.TabIndex = 3;
            // 
            // stOutCity
            // 
            this.stOutCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutCity.Location = new System.Drawing.Point(6, 99);
            this.stOutCity.Name = "stOutCity";
            this.stOutCity.Size = new System.Drawing.Size(105, 20);
            this.stOutCity.TabIndex = 6;
            this.stOutCity.Text = "City:";
            this.stOutCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressLine2
            // 
            this.cbOutAddressLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressLine2.FormattingEnabled = true;
            this.cbOutAddressLine2.Location = new System.Drawing.Point(117, 74);
            this.cbOutAddressLine2.Name = "cbOutAddressLine2";
            this.cbOutAddressLine2.Size = new System.Drawing.Size(164, 21);
            this.cbOutAddressLine2.TabIndex = 2;
            // 
            // stOutAddress2
            // 
            this.stOutAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAddress2.Location = new System.Drawing.Point(6, 72);
            this.stOutAddress2.Name = "stOutAddress2";
            this.stOutAddress2.Size = new System.Drawing.Size(105, 20);
            this.stOutAddress2.TabIndex = 4;
            this.stOutAddress2.Text = "Address Line 2:";
            this.stOutAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressLine1
            // 
            this.cbOutAddressLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressLine1.FormattingEnabled = true;
            this.cbOutAddressLine1.Location = new System.Drawing.Point(117, 47);
            this.cbOutAddressLine1.Name = "cbOutAddressLine1";
            this.cbOutAddressLine1.Size = new System.Drawing.Size(164, 21);
            this.cbOutAddressLine1.TabIndex = 1;
            // 
            // stOutAddress
            // 
            this.stOutAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAddress.Location = new System.Drawing.Point(6, 45);
            this.stOutAddress.Name = "stOutAddress";
            this.stOutAddress.Size = new System.Drawing.Size(105, 20);
            this.stOutAddress.TabIndex = 2;
            this.stOutAddress.Text = "Address Line 1:";
            this.stOutAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutCompanyName
            // 
            this.cbOutCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutCompanyName.FormattingEnabled = true;
            this.cbOutCompanyName.Location = new System.Drawing.Point(117, 20);
            this.cbOutCompanyName.Name = "cbOutCompanyName";
            this.cbOutCompanyName.Size = new System.Drawing.Size(164, 21);
            this.cbOutCompanyName.TabIndex = 0;
            // 
            // stOutCompany
            // 
            this.stOutCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutCompany.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutCompany.Location = new System.Drawing.Point(6, 18);
            this.stOutCompany.Name = "stOutCompany";
            this.stOutCompany.Size = new System.Drawing.Size(105, 20);
            this.stOutCompany.TabIndex = 0;
            this.stOutCompany.Text = "Company:";
            this.stOutCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbOutName
            // 
            this.gbOutName.Controls.Add(this.cbOutNameSuffix);
            this.gbOutName.Controls.Add(this.stOutSuffix);
            this.gbOutName.Controls.Add(this.cbOutNameLast);
            this.gbOutName.Controls.Add(this.stOutLastName);
            this.gbOutName.Controls.Add(this.cbOutNameMiddle);
            this.gbOutName.Controls.Add(this.stOutMiddleName);
            this.gbOutName.Controls.Add(this.cbOutNameFirst);
            this.gbOutName.Controls.Add(this.stOutFirstName);
            this.gbOutName.Controls.Add(this.cbOutNamePrefix);
            this.gbOutName.Controls.Add(this.stOutPrefix);
            this.gbOutName.Controls.Add(this.cbOutNameFull);
            this.gbOutName.Controls.Add(this.stOutFullName);
            this.gbOutName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOutName.ForeColor = System.Drawing.Color.Blue;
            this.gbOutName.Location = new System.Drawing.Point(11, 92);
            this.gbOutName.Name = "gbOutName";
            this.gbOutName.Size = new System.Drawing.Size(294, 212);
            this.gbOutName.TabIndex = 1;
            this.gbOutName.TabStop = false;
            this.gbOutName.Text = "Output Name";
            // 
            // cbOutNameSuffix
            // 
            this.cbOutNameSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutNameSuffix.FormattingEnabled = true;
            this.cbOutNameSuffix.Location = new System.Drawing.Point(101, 156);
            this.cbOutNameSuffix.Name = "cbOutNameSuffix";
            this.cbOutNameSuffix.Size = new System.Drawing.Size(164, 21);
            this.cbOutNameSuffix.TabIndex = 5;
            // 
            // stOutSuffix
            // 
            this.stOutSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutSuffix.Location = new System.Drawing.Point(6, 155);
            this.stOutSuffix.Name = "stOutSuffix";
            this.stOutSuffix.Size = new System.Drawing.Size(89, 20);
            this.stOutSuffix.TabIndex = 10;
            this.stOutSuffix.Text = "Suffix:";
            this.stOutSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutNameLast
            // 
            this.cbOutNameLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutNameLast.FormattingEnabled = true;
            this.cbOutNameLast.Location = new System.Drawing.Point(101, 129);
            this.cbOutNameLast.Name = "cbOutNameLast";
            this.cbOutNameLast.Size = new System.Drawing.Size(164, 21);
            this.cbOutNameLast.TabIndex = 4;
            // 
            // stOutLastName
            // 
            this.stOutLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutLastName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutLastName.Location = new System.Drawing.Point(6, 128);
            this.stOutLastName.Name = "stOutLastName";
            this.stOutLastName.Size = new System.Drawing.Size(89, 20);
            this.stOutLastName.TabIndex = 8;
            this.stOutLastName.Text = "Last Name:";
            this.stOutLastName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutNameMiddle
            // 
            this.cbOutNameMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutNameMiddle.FormattingEnabled = true;
            this.cbOutNameMiddle.Location = new System.Drawing.Point(101, 102);
            this.cbOutNameMiddle.Name = "cbOutNameMiddle";
            this.cbOutNameMiddle.Size = new System.Drawing.Size(164, 21);
            this.cbOutNameMiddle.TabIndex = 3;
            // 
            // stOutMiddleName
            // 
            this.stOutMiddleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutMiddleName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutMiddleName.Location = new System.Drawing.Point(6, 101);
            this.stOutMiddleName.Name = "stOutMiddleName";
            this.stOutMiddleName.Size = new System.Drawing.Size(89, 20);
            this.stOutMiddleName.TabIndex = 6;
            this.stOutMiddleName.Text = "Middle Name:";
            this.stOutMiddleName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutNameFirst
            // 
            this.cbOutNameFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutNameFirst.FormattingEnabled = true;
            this.cbOutNameFirst.Location = new System.Drawing.Point(101, 75);
            this.cbOutNameFirst.Name = "cbOutNameFirst";
            this.cbOutNameFirst.Size = new System.Drawing.Size(164, 21);
            this.cbOutNameFirst.TabIndex = 2;
            // 
            // stOutFirstName
            // 
            this.stOutFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutFirstName.Location = new System.Drawing.Point(6, 74);
            this.stOutFirstName.Name = "stOutFirstName";
            this.stOutFirstName.Size = new System.Drawing.Size(89, 20);
            this.stOutFirstName.TabIndex = 4;
            this.stOutFirstName.Text = "First Name:";
            this.stOutFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutNamePrefix
            // 
            this.cbOutNamePrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutNamePrefix.FormattingEnabled = true;
            this.cbOutNamePrefix.Location = new System.Drawing.Point(101, 48);
            this.cbOutNamePrefix.Name = "cbOutNamePrefix";
            this.cbOutNamePrefix.Size = new System.Drawing.Size(164, 21);
            this.cbOutNamePrefix.TabIndex = 1;
            // 
            // stOutPrefix
            // 
            this.stOutPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutPrefix.Location = new System.Drawing.Point(6, 47);
            this.stOutPrefix.Name = "stOutPrefix";
            this.stOutPrefix.Size = new System.Drawing.Size(89, 20);
            this.stOutPrefix.TabIndex = 2;
            this.stOutPrefix.Text = "Prefix:";
            this.stOutPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutNameFull
            // 
            this.cbOutNameFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutNameFull.FormattingEnabled = true;
            this.cbOutNameFull.Location = new System.Drawing.Point(101, 21);
            this.cbOutNameFull.Name = "cbOutNameFull";
            this.cbOutNameFull.Size = new System.Drawing.Size(164, 21);
            this.cbOutNameFull.TabIndex = 0;
            // 
            // stOutFullName
            // 
            this.stOutFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutFullName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutFullName.Location = new System.Drawing.Point(6, 20);
            this.stOutFullName.Name = "stOutFullName";
            this.stOutFullName.Size = new System.Drawing.Size(89, 20);
            this.stOutFullName.TabIndex = 0;
            this.stOutFullName.Text = "Full Name:";
            this.stOutFullName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.lkCommunityEdition2);
            this.tpOptions.Controls.Add(this.stOptions);
            this.tpOptions.Controls.Add(this.gbOpReports);
            this.tpOptions.Controls.Add(this.gbOpProcessingOptions);
            this.tpOptions.Location = new System.Drawing.Point(4, 22);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpOptions.Size = new System.Drawing.Size(622, 443);
            this.tpOptions.TabIndex = 4;
            this.tpOptions.Text = "Processing Options";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition2
            // 
            this.lkCommunityEdition2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCommunityEdition2.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition2.Location = new System.Drawing.Point(111, 384);
            this.lkCommunityEdition2.Name = "lkCommunityEdition2";
            this.lkCommunityEdition2.Size = new System.Drawing.Size(401, 31);
            this.lkCommunityEdition2.TabIndex = 16;
            this.lkCommunityEdition2.TabStop = true;
            this.lkCommunityEdition2.Text = "You are currently using the Community Edition of this component. \r\nClick www.me" +
                "lissadata.com to purchase this component.";
            this.lkCommunityEdition2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition2.UseCompatibleTextRendering = true;
            this.lkCommunityEdition2.Visible = false;
            this.lkCommunityEdition2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // stOptions
            // 
            this.stOptions.Location = new System.Drawing.Point(15, 12);
            this.stOptions.Name = "stOptions";
            this.stOptions.Size = new System.Drawing.Size(595, 39);
            this.stOptions.TabIndex = 0;
            this.stOptions.Text = "Specify the processing options and locations to save reports.";
            // 
            // gbOpReports
            // 
            this.gbOpReports.Controls.Add(this.chkOutputJobId);
            this.gbOpReports.Controls.Add(this.chkAppendJobId);
            this.gbOpReports.Controls.Add(this.edOpJobId);
            this.gbOpReports.Controls.Add(this.stOpJobId1);
            this.gbOpReports.Controls.Add(this.bnOpJobIdReport);
            this.gbOpReports.Controls.Add(this.bnOpJobId);
            this.gbOpReports.Controls.Add(this.stOpJobId);
            this.gbOpReports.Controls.Add(this.bnOpSummaryReports);
            this.gbOpReports.Controls.Add(this.bnOp3553File);
            this.gbOpReports.Controls.Add(this.edOp3553File);
            this.gbOpReports.Controls.Add(this.stOp3553File);
            this.gbOpReports.Controls.Add(this.bnOpCOAFile);
            this.gbOpReports.Controls.Add(this.edOpCOAFile);
            this.gbOpReports.Controls.Add(this.stOpCOAFile);
            this.gbOpReports.Controls.Add(this.edOpListName);
            this.gbOpReports.Controls.Add(this.stOpListName);
            this.gbOpReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOpReports.ForeColor = System.Drawing.Color.Blue;
            this.gbOpReports.Location = new System.Drawing.Point(6, 180);
            this.gbOpReports.Name = "gbOpReports";
            this.gbOpReports.Size = new System.Drawing.Size(610, 201);
            this.gbOpReports.TabIndex = 2;
            this.gbOpReports.TabStop = false;
            this.gbOpReports.Text = "    Summary Reports";
            // 
            // chkOutputJobId
            // 
            this.chkOutputJobId.AutoSize = true;
            this.chkOutputJobId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOutputJobId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOutputJobId.Location = new System.Drawing.Point(12, 176);
            this.chkOutputJobId.Name = "chkOutputJobId";
            this.chkOutputJobId.Size = new System.Drawing.Size(232, 17);
            this.chkOutputJobId.TabIndex = 14;
            this.chkOutputJobId.Text = "Add Job ID to the Output Column (smJobID)";
            this.chkOutputJobId.UseVisualStyleBackColor = true;
            // 
            // chkAppendJobId
            // 
            this.chkAppendJobId.AutoSize = true;
            this.chkAppendJobId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAppendJobId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAppendJobId.Location = new System.Drawing.Point(12, 104);
            this.chkAppendJobId.Name = "chkAppendJobId";
            this.chkAppendJobId.Size = new System.Drawing.Size(210, 17);
            this.chkAppendJobId.TabIndex = 5;
            this.chkAppendJobId.Text = "Append JobId to the Reports file name.";
            this.chkAppendJobId.UseVisualStyleBackColor = true;
            // 
            // edOpJobId
            // 
            this.edOpJobId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOpJobId.Location = new System.Drawing.Point(171, 151);
            this.edOpJobId.Name = "edOpJobId";
            this.edOpJobId.Size = new System.Drawing.Size(113, 20);
            this.edOpJobId.TabIndex = 8;
            // 
            // stOpJobId1
            // 
            this.stOpJobId1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpJobId1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpJobId1.Location = new System.Drawing.Point(290, 151);
            this.stOpJobId1.Name = "stOpJobId1";
            this.stOpJobId1.Size = new System.Drawing.Size(314, 20);
            this.stOpJobId1.TabIndex = 13;
            this.stOpJobId1.Text = "(The Job ID is displayed on the \'Process\' tab during processing)";
            this.stOpJobId1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnOpJobIdReport
            // 
            this.bnOpJobIdReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOpJobIdReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnOpJobIdReport.Location = new System.Drawing.Point(322, 125);
            this.bnOpJobIdReport.Name = "bnOpJobIdReport";
            this.bnOpJobIdReport.Size = new System.Drawing.Size(282, 23);
            this.bnOpJobIdReport.TabIndex = 7;
            this.bnOpJobIdReport.Text = "Use a Job ID to retrieve past Reports ...";
            this.bnOpJobIdReport.UseVisualStyleBackColor = true;
            this.bnOpJobIdReport.Click += new System.EventHandler(this.bnOpJobIdReport_Click);
            // 
            // bnOpJobId
            // 
            this.bnOpJobId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOpJobId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnOpJobId.Location = new System.Drawing.Point(12, 128);
            this.bnOpJobId.Name = "bnOpJobId";
            this.bnOpJobId.Size = new System.Drawing.Size(250, 20);
            this.bnOpJobId.TabIndex = 6;
            this.bnOpJobId.Text = "(Advanced Option) Override default Job ID";
            this.bnOpJobId.UseVisualStyleBackColor = true;
            this.bnOpJobId.CheckedChanged += new System.EventHandler(this.bnOpJobId_CheckedChanged);
            // 
            // stOpJobId
            // 
            this.stOpJobId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpJobId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpJobId.Location = new System.Drawing.Point(6, 150);
            this.stOpJobId.Name = "stOpJobId";
            this.stOpJobId.Size = new System.Drawing.Size(159, 20);
            this.stOpJobId.TabIndex = 10;
            this.stOpJobId.Text = "Job ID:";
            this.stOpJobId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnOpSummaryReports
            // 
            this.bnOpSummaryReports.AutoSize = true;
            this.bnOpSummaryReports.Location = new System.Drawing.Point(9, 1);
            this.bnOpSummaryReports.Name = "bnOpSummaryReports";
            this.bnOpSummaryReports.Size = new System.Drawing.Size(15, 14);
            this.bnOpSummaryReports.TabIndex = 0;
            this.bnOpSummaryReports.UseVisualStyleBackColor = true;
            this.bnOpSummaryReports.CheckedChanged += new System.EventHandler(this.bnOpSummaryReports_CheckedChanged);
            // 
            // bnOp3553File
            // 
            this.bnOp3553File.BackgroundImage = global::TalriRex.Properties.Resources.OpenFolder;
            this.bnOp3553File.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bnOp3553File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOp3553File.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnOp3553File.Location = new System.Drawing.Point(579, 70);
            this.bnOp3553File.Name = "bnOp3553File";
            this.bnOp3553File.Size = new System.Drawing.Size(25, 20);
            this.bnOp3553File.TabIndex = 4;
            this.bnOp3553File.UseVisualStyleBackColor = true;
            this.bnOp3553File.Click += new System.EventHandler(this.bnOp3553File_Click);
            // 
            // edOp3553File
            // 
            this.edOp3553File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOp3553File.Location = new System.Drawing.Point(171, 71);
            this.edOp3553File.Name = "edOp3553File";
            this.edOp3553File.Size = new System.Drawing.Size(402, 20);
            this.edOp3553File.TabIndex = 3;
            // 
            // stOp3553File
            // 
            this.stOp3553File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOp3553File.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOp3553File.Location = new System.Drawing.Point(6, 71);
            this.stOp3553File.Name = "stOp3553File";
            this.stOp3553File.Size = new System.Drawing.Size(159, 20);
            this.stOp3553File.TabIndex = 5;
            this.stOp3553File.Text = "Save 3553 CASS Form in File:";
            this.stOp3553File.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnOpCOAFile
            // 
            this.bnOpCOAFile.BackgroundImage = global::TalriRex.Properties.Resources.OpenFolder;
            this.bnOpCOAFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bnOpCOAFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOpCOAFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnOpCOAFile.Location = new System.Drawing.Point(579, 44);
            this.bnOpCOAFile.Name = "bnOpCOAFile";
            this.bnOpCOAFile.Size = new System.Drawing.Size(25, 21);
            this.bnOpCOAFile.TabIndex = 2;
            this.bnOpCOAFile.UseVisualStyleBackColor = true;
            this.bnOpCOAFile.Click += new System.EventHandler(this.bnOpCOAFile_Click);
            // 
            // edOpCOAFile
            // 
            this.edOpCOAFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOpCOAFile.Location = new System.Drawing.Point(171, 45);
            this.edOpCOAFile.Name = "edOpCOAFile";
            this.edOpCOAFile.Size = new System.Drawing.Size(402, 20);
            this.edOpCOAFile.TabIndex = 1;
            // 
            // stOpCOAFile
            // 
            this.stOpCOAFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpCOAFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpCOAFile.Location = new System.Drawing.Point(6, 45);
            this.stOpCOAFile.Name = "stOpCOAFile";
            this.stOpCOAFile.Size = new System.Drawing.Size(159, 20);
            this.stOpCOAFile.TabIndex = 3;
            this.stOpCOAFile.Text = "Save NCOA Summary in File:";
            this.stOpCOAFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOpListName
            // 
            this.edOpListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOpListName.Location = new System.Drawing.Point(171, 19);
            this.edOpListName.Name = "edOpListName";
            this.edOpListName.Size = new System.Drawing.Size(433, 20);
            this.edOpListName.TabIndex = 0;
            // 
            // stOpListName
            // 
            this.stOpListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpListName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpListName.Location = new System.Drawing.Point(6, 19);
            this.stOpListName.Name = "stOpListName";
            this.stOpListName.Size = new System.Drawing.Size(159, 20);
            this.stOpListName.TabIndex = 1;
            this.stOpListName.Text = "List Name:";
            this.stOpListName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbOpProcessingOptions
            // 
            this.gbOpProcessingOptions.Controls.Add(this.stOpMonthsRequested1);
            this.gbOpProcessingOptions.Controls.Add(this.stOpMailingFrequency1);
            this.gbOpProcessingOptions.Controls.Add(this.edOpMonthsRequested);
            this.gbOpProcessingOptions.Controls.Add(this.stOpMonthsRequested);
            this.gbOpProcessingOptions.Controls.Add(this.edOpMailingFrequency);
            this.gbOpProcessingOptions.Controls.Add(this.stOpMailingFrequency);
            this.gbOpProcessingOptions.Controls.Add(this.cbOpProcessingType);
            this.gbOpProcessingOptions.Controls.Add(this.stOpProcessingType);
            this.gbOpProcessingOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOpProcessingOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbOpProcessingOptions.Location = new System.Drawing.Point(6, 63);
            this.gbOpProcessingOptions.Name = "gbOpProcessingOptions";
            this.gbOpProcessingOptions.Size = new System.Drawing.Size(610, 111);
            this.gbOpProcessingOptions.TabIndex = 1;
            this.gbOpProcessingOptions.TabStop = false;
            this.gbOpProcessingOptions.Text = "Processing Options";
            // 
            // stOpMonthsRequested1
            // 
            this.stOpMonthsRequested1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpMonthsRequested1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpMonthsRequested1.Location = new System.Drawing.Point(176, 82);
            this.stOpMonthsRequested1.Name = "stOpMonthsRequested1";
            this.stOpMonthsRequested1.Size = new System.Drawing.Size(428, 20);
            this.stOpMonthsRequested1.TabIndex = 9;
            this.stOpMonthsRequested1.Text = "Number of months back to search for a change of address.";
            this.stOpMonthsRequested1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stOpMailingFrequency1
            // 
            this.stOpMailingFrequency1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpMailingFrequency1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpMailingFrequency1.Location = new System.Drawing.Point(176, 56);
            this.stOpMailingFrequency1.Name = "stOpMailingFrequency1";
            this.stOpMailingFrequency1.Size = new System.Drawing.Size(428, 20);
            this.stOpMailingFrequency1.TabIndex = 6;
            this.stOpMailingFrequency1.Text = "Number of times a year the list is used in a mailing (12=monthly, 4=quarterly, et" +
                "c)";
            this.stOpMailingFrequency1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edOpMonthsRequested
            // 
            this.edOpMonthsRequested.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOpMonthsRequested.Location = new System.Drawing.Point(125, 82);
            this.edOpMonthsRequested.Name = "edOpMonthsRequested";
            this.edOpMonthsRequested.Size = new System.Drawing.Size(45, 20);
            this.edOpMonthsRequested.TabIndex = 2;
            this.edOpMonthsRequested.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // stOpMonthsRequested
            // 
            this.stOpMonthsRequested.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpMonthsRequested.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpMonthsRequested.Location = new System.Drawing.Point(6, 82);
            this.stOpMonthsRequested.Name = "stOpMonthsRequested";
            this.stOpMonthsRequested.Size = new System.Drawing.Size(113, 20);
            this.stOpMonthsRequested.TabIndex = 7;
            this.stOpMonthsRequested.Text = "Months Requested:";
            this.stOpMonthsRequested.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOpMailingFrequency
            // 
            this.edOpMailingFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOpMailingFrequency.Location = new System.Drawing.Point(125, 56);
            this.edOpMailingFrequency.Name = "edOpMailingFrequency";
            this.edOpMailingFrequency.Size = new System.Drawing.Size(45, 20);
            this.edOpMailingFrequency.TabIndex = 1;
            this.edOpMailingFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // stOpMailingFrequency
            // 
            this.stOpMailingFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpMailingFrequency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpMailingFrequency.Location = new System.Drawing.Point(6, 56);
            this.stOpMailingFrequency.Name = "stOpMailingFrequency";
            this.stOpMailingFrequency.Size = new System.Drawing.Size(113, 20);
            this.stOpMailingFrequency.TabIndex = 4;
            this.stOpMailingFrequency.Text = "Mailing Frequency:";
            this.stOpMailingFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOpProcessingType
            // 
            this.cbOpProcessingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpProcessingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOpProcessingType.FormattingEnabled = true;
            this.cbOpProcessingType.Location = new System.Drawing.Point(125, 20);
            this.cbOpProcessingType.Name = "cbOpProcessingType";
            this.cbOpProcessingType.Size = new System.Drawing.Size(230, 21);
            this.cbOpProcessingType.TabIndex = 0;
            // 
            // stOpProcessingType
            // 
            this.stOpProcessingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOpProcessingType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOpProcessingType.Location = new System.Drawing.Point(6, 21);
            this.stOpProcessingType.Name = "stOpProcessingType";
            this.stOpProcessingType.Size = new System.Drawing.Size(113, 20);
            this.stOpProcessingType.TabIndex = 2;
            this.stOpProcessingType.Text = "Processing Type:";
            this.stOpProcessingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPassThrough
            // 
            this.tpPassThrough.Controls.Add(this.ptHeaderCheckbox);
            this.tpPassThrough.Controls.Add(this.lkCommunityEdition3);
            this.tpPassThrough.Controls.Add(this.stPTPassThrough);
            this.tpPassThrough.Controls.Add(this.dgPTPassThrough);
            this.tpPassThrough.Location = new System.Drawing.Point(4, 22);
            this.tpPassThrough.Name = "tpPassThrough";
            this.tpPassThrough.Padding = new System.Windows.Forms.Padding(3);
            this.tpPassThrough.Size = new System.Drawing.Size(622, 443);
            this.tpPassThrough.TabIndex = 2;
            this.tpPassThrough.Text = "Pass-Through Columns";
            this.tpPassThrough.UseVisualStyleBackColor = true;
            // 
            // ptHeaderCheckbox
            // 
            this.ptHeaderCheckbox.BackColor = System.Drawing.SystemColors.Control;
            this.ptHeaderCheckbox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ptHeaderCheckbox.Location = new System.Drawing.Point(14, 65);
            this.ptHeaderCheckbox.Name = "ptHeaderCheckbox";
            this.ptHeaderCheckbox.Size = new System.Drawing.Size(14, 14);
            this.ptHeaderCheckbox.TabIndex = 17;
            this.ptHeaderCheckbox.TabStop = false;
            this.ptHeaderCheckbox.ThreeState = true;
            this.ptHeaderCheckbox.UseVisualStyleBackColor = false;
            this.ptHeaderCheckbox.Click += new System.EventHandler(this.ptHeaderCheckbox_Click);
            // 
            // lkCommunityEdition3
            // 
            this.lkCommunityEdition3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCommunityEdition3.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition3.Location = new System.Drawing.Point(111, 374);
            this.lkCommunityEdition3.Name = "lkCommunityEdition3";
            this.lkCommunityEdition3.Size = new System.Drawing.Size(401, 34);
            this.lkCommunityEdition3.TabIndex = 16;
            this.lkCommunityEdition3.TabStop = true;
            this.lkCommunityEdition3.Text = "You are currently using the Community Edition of this component. \r\nClick www.me" +
                "lissadata.com to purchase this component.";
            this.lkCommunityEdition3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition3.UseCompatibleTextRendering = true;
            this.lkCommunityEdition3.Visible = false;
            this.lkCommunityEdition3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // stPTPassThrough
            // 
            this.stPTPassThrough.Location = new System.Drawing.Point(17, 18);
            this.stPTPassThrough.Name = "stPTPassThrough";
            this.stPTPassThrough.Size = new System.Drawing.Size(599, 39);
            this.stPTPassThrough.TabIndex = 0;
            this.stPTPassThrough.Text = "In addition to the Output columns specified in previous tabs, select desired colu" +
                "mns to pass through to the output table(s) unprocessed.";
            // 
            // dgPTPassThrough
            // 
            this.dgPTPassThrough.AllowUserToAddRows = false;
            this.dgPTPassThrough.AllowUserToDeleteRows = false;
            this.dgPTPassThrough.AllowUserToResizeRows = false;
            this.dgPTPassThrough.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgPTPassThrough.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgPTPassThrough.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcCheckboxColumn,
            this.dcColumnName,
            this.dcCurrentUsage,
            this.dcDataType,
            this.dcLength,
            this.dcPrecision,
            this.dcScale});
            this.dgPTPassThrough.Location = new System.Drawing.Point(10, 60);
            this.dgPTPassThrough.MultiSelect = false;
            this.dgPTPassThrough.Name = "dgPTPassThrough";
            this.dgPTPassThrough.RowHeadersVisible = false;
            this.dgPTPassThrough.Size = new System.Drawing.Size(606, 268);
            this.dgPTPassThrough.TabIndex = 1;
            this.dgPTPassThrough.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgPTPassThrough_CellMouseClick);
            // 
            // dcCheckboxColumn
            // 
            this.dcCheckboxColumn.Frozen = true;
            this.dcCheckboxColumn.HeaderText = "";
            this.dcCheckboxColumn.Name = "dcCheckboxColumn";
            this.dcCheckboxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcCheckboxColumn.Width = 20;
            // 
            // dcColumnName
            // 
            this.dcColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcColumnName.Frozen = true;
            this.dcColumnName.HeaderText = "Column Name";
            this.dcColumnName.Name = "dcColumnName";
            this.dcColumnName.ReadOnly = true;
            this.dcColumnName.Width = 98;
            // 
            // dcCurrentUsage
            // 
            this.dcCurrentUsage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcCurrentUsage.HeaderText = "Current Usage";
            this.dcCurrentUsage.MinimumWidth = 100;
            this.dcCurrentUsage.Name = "dcCurrentUsage";
            this.dcCurrentUsage.ReadOnly = true;
            // 
            // dcDataType
            // 
            this.dcDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcDataType.HeaderText = "Data Type";
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.ReadOnly = true;
            this.dcDataType.Width = 82;
            // 
            // dcLength
            // 
            this.dcLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLength.HeaderText = "Length";
            this.dcLength.Name = "dcLength";
            this.dcLength.ReadOnly = true;
            this.dcLength.Width = 65;
            // 
            // dcPrecision
            // 
            this.dcPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcPrecision.HeaderText = "Precision";
            this.dcPrecision.Name = "dcPrecision";
            this.dcPrecision.ReadOnly = true;
            this.dcPrecision.Width = 75;
            // 
            // dcScale
            // 
            this.dcScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcScale.HeaderText = "Scale";
            this.dcScale.Name = "dcScale";
            this.dcScale.ReadOnly = true;
            this.dcScale.Width = 59;
            // 
            // tpOutputFilter
            // 
            this.tpOutputFilter.Controls.Add(this.lkCommunityEdition4);
            this.tpOutputFilter.Controls.Add(this.gbOutputFilter);
            this.tpOutputFilter.Controls.Add(this.gbOFResultCode);
            this.tpOutputFilter.Location = new System.Drawing.Point(4, 22);
            this.tpOutputFilter.Name = "tpOutputFilter";
            this.tpOutputFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tpOutputFilter.Size = new System.Drawing.Size(622, 443);
            this.tpOutputFilter.TabIndex = 3;
            this.tpOutputFilter.Text = "Output Filter";
            this.tpOutputFilter.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition4
            // 
            this.lkCommunityEdition4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCommunityEdition4.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition4.Location = new System.Drawing.Point(111, 373);
            this.lkCommunityEdition4.Name = "lkCommunityEdition4";
            this.lkCommunityEdition4.Size = new System.Drawing.Size(401, 53);
            this.lkCommunityEdition4.TabIndex = 16;
            this.lkCommunityEdition4.TabStop = true;
            this.lkCommunityEdition4.Text = "You are currently using the Community Edition of this component. \r\nClick www.me" +
                "lissadata.com to purchase this component.";
            this.lkCommunityEdition4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition4.UseCompatibleTextRendering = true;
            this.lkCommunityEdition4.Visible = false;
            this.lkCommunityEdition4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // gbOutputFilter
            // 
            this.gbOutputFilter.Controls.Add(this.stOFFilter4);
            this.gbOutputFilter.Controls.Add(this.edOFName4);
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt4);
            this.gbOutputFilter.Controls.Add(this.edOFCustom4);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom4);
            this.gbOutputFilter.Controls.Add(this.stOFFilter3);
            this.gbOutputFilter.Controls.Add(this.edOFName3);
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt3);
            this.gbOutputFilter.Controls.Add(this.edOFCustom3);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom3);
            this.gbOutputFilter.Controls.Add(this.stOFFilter2);
            this.gbOutputFilter.Controls.Add(this.edOFName2);
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt2);
            this.gbOutputFilter.Controls.Add(this.edOFCustom2);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom2);
            this.gbOutputFilter.Controls.Add(this.stOFCustom);
            this.gbOutputFilter.Controls.Add(this.stOFPreBuilt);
            this.gbOutputFilter.Controls.Add(this.stOFName);
            this.gbOutputFilter.Controls.Add(this.stOFFilter1);
            this.gbOutputFilter.Controls.Add(this.edOFName1);
            this.gbOutputFilter.Controls.Add(this.stOFCustomDesc);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom1);
            this.gbOutputFilter.Controls.Add(this.edOFCustom1);
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt1);
            this.gbOutputFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOutputFilter.ForeColor = System.Drawing.Color.Blue;
            this.gbOutputFilter.Location = new System.Drawing.Point(6, 113);
            this.gbOutputFilter.Name = "gbOutputFilter";
            this.gbOutputFilter.Size = new System.Drawing.Size(607, 257);
            this.gbOutputFilter.TabIndex = 1;
            this.gbOutputFilter.TabStop = false;
            this.gbOutputFilter.Text = "Output Filter";
            // 
            // stOFFilter4
            // 
            this.stOFFilter4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFFilter4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter4.Location = new System.Drawing.Point(10, 227);
            this.stOFFilter4.Name = "stOFFilter4";
            this.stOFFilter4.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter4.TabIndex = 19;
            this.stOFFilter4.Text = "4:";
            this.stOFFilter4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOFName4
            // 
            this.edOFName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOFName4.Location = new System.Drawing.Point(33, 227);
            this.edOFName4.Name = "edOFName4";
            this.edOFName4.Size = new System.Drawing.Size(122, 20);
            this.edOFName4.TabIndex = 12;
            // 
            // cbOFPreBuilt4
            // 
            this.cbOFPreBuilt4.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOFPreBuilt4.FormattingEnabled = true;
            this.cbOFPreBuilt4.Location = new System.Drawing.Point(161, 226);
            this.cbOFPreBuilt4.Name = "cbOFPreBuilt4";
            this.cbOFPreBuilt4.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt4.TabIndex = 13;
            this.cbOFPreBuilt4.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // msOFPreBuilt
            // 
            this.msOFPreBuilt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmOFPreBuiltDelete});
            this.msOFPreBuilt.Name = "contextMenuStrip1";
            this.msOFPreBuilt.Size = new System.Drawing.Size(137, 26);
            this.msOFPreBuilt.Opening += new System.ComponentModel.CancelEventHandler(this.msOFPreBuilt_Opening);
            // 
            // mmOFPreBuiltDelete
            // 
            this.mmOFPreBuiltDelete.Name = "mmOFPreBuiltDelete";
            this.mmOFPreBuiltDelete.Size = new System.Drawing.Size(136, 22);
            this.mmOFPreBuiltDelete.Text = "Delete Filter";
            this.mmOFPreBuiltDelete.Click += new System.EventHandler(this.mmOFPreBuiltDelete_Click);
            // 
            // edOFCustom4
            // 
            this.edOFCustom4.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOFCustom4.Location = new System.Drawing.Point(352, 227);
            this.edOFCustom4.Name = "edOFCustom4";
            this.edOFCustom4.Size = new System.Drawing.Size(219, 20);
            this.edOFCustom4.TabIndex = 14;
            // 
            // msOFCustom
            // 
            this.msOFCustom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmOFCustomSaveAs,
            this.mmOFCustomSeparator1,
            this.mmOFCustomUndo,
            this.mmOFCustomSeparator2,
            this.mmOFCustomCut,
            this.mmOFCustomCopy,
            this.mmOFCustomPaste,
            this.mmOFCustomDelete,
            this.mmOFCustomSeparator3,
            this.mmOFCustomSelectAll});
            this.msOFCustom.Name = "contextMenuStrip1";
            this.msOFCustom.Size = new System.Drawing.Size(187, 176);
            this.msOFCustom.Opening += new System.ComponentModel.CancelEventHandler(this.msOFCustom_Opening);
            // 
            // mmOFCustomSaveAs
            // 
            this.mmOFCustomSaveAs.Name = "mmOFCustomSaveAs";
            this.mmOFCustomSaveAs.Size = new System.Drawing.Size(186, 22);
            this.mmOFCustomSaveAs.Text = "Save as Custom Filter";
            this.mmOFCustomSaveAs.Click += new System.EventHandler(this.mmOFCustomSaveAs_Click);
            // 
            // mmOFCustomSeparator1
            // 
            this.mmOFCustomSeparator1.Name = "mmOFCustomSeparator1";
            this.mmOFCustomSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // mmOFCustomUndo
            // 
            this.mmOFCustomUndo.Name = "mmOFCustomUndo";
            this.mmOFCustomUndo.Size = new System.Drawing.Size(186, 22);
            this.mmOFCustomUndo.Text = "Undo";
            this.mmOFCustomUndo.Click += new System.EventHandler(this.mmOFCustomUndo_Click);
            // 
            // mmOFCustomSeparator2
            // 
            this.mmOFCustomSeparator2.Name = "mmOFCustomSeparator2";
            this.mmOFCustomSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // mmOFCustomCut
            // 
            this.mmOFCustomCut.Name = "mmOFCustomCut";
            this.mmOFCustomCut.Size = new System.Drawing.Size(186, 22);
            this.mmOFCustomCut.Text = "Cut";
            this.mmOFCustomCut.Click += new System.EventHandler(this.mmOFCustomCut_Click);
            // 
            // mmOFCustomCopy
            // 
            this.mmOFCustomCopy.Name = "mmOFCustomCopy";
            this.mmOFCustomCopy.Size = new System.Drawing.Size(186, 22);
            this.mmOFCustomCopy.Text = "Copy";
            this.mmOFCustomCopy.Click += new System.EventHandler(this.mmOFCustomCopy_Click);
            // 
            // mmOFCustomPaste
            // 
            this.mmOFCustomPaste.Name = "mmOFCustomPaste";
            this.mmOFCustomPaste.Size = new System.Drawing.Size(186, 22);
            this.mmOFCustomPaste.Text = "Paste";
            this.mmOFCustomPaste.Click += new System.EventHandler(this.mmOFCustomPaste_Click);
            // 
            // mmOFCustomDelete
            // 
            this.mmOFCustomDelete.Name = "mmOFCustomDelete";
            this.mmOFCustomDelete.Size = new System.Drawing.Size(186, 22);
            this.mmOFCustomDelete.Text = "Delete";
            this.mmOFCustomDelete.Click += new System.EventHandler(this.mmOFCustomDelete_Click);
            // 
            // mmOFCustomSeparator3
            // 
            this.mmOFCustomSeparator3.Name = "mmOFCustomSeparator3";
            this.mmOFCustomSeparator3.Size = new System.Drawing.Size(183, 6);
            // 
            // mmOFCustomSelectAll
            // 
            this.mmOFCustomSelectAll.Name = "mmOFCustomSelectAll";
            this.mmOFCustomSelectAll.Size = new System.Drawing.Size(186, 22);
            this.mmOFCustomSelectAll.Text = "Select All";
            this.mmOFCustomSelectAll.Click += new System.EventHandler(this.mmOFCustomSelectAll_Click);
            // 
            // bnOFCustom4
            // 
            this.bnOFCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOFCustom4.Location = new System.Drawing.Point(576, 225);
            this.bnOFCustom4.Name = "bnOFCustom4";
            this.bnOFCustom4.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom4.TabIndex = 15;
            this.bnOFCustom4.TabStop = false;
            this.bnOFCustom4.Text = "...";
            this.bnOFCustom4.UseVisualStyleBackColor = true;
            this.bnOFCustom4.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFFilter3
            // 
            this.stOFFilter3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFFilter3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter3.Location = new System.Drawing.Point(10, 201);
            this.stOFFilter3.Name = "stOFFilter3";
            this.stOFFilter3.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter3.TabIndex = 14;
            this.stOFFilter3.Text = "3:";
            this.stOFFilter3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOFName3
            // 
            this.edOFName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOFName3.Location = new System.Drawing.Point(33, 201);
            this.edOFName3.Name = "edOFName3";
            this.edOFName3.Size = new System.Drawing.Size(122, 20);
            this.edOFName3.TabIndex = 8;
            // 
            // cbOFPreBuilt3
            // 
            this.cbOFPreBuilt3.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOFPreBuilt3.FormattingEnabled = true;
            this.cbOFPreBuilt3.Location = new System.Drawing.Point(161, 200);
            this.cbOFPreBuilt3.Name = "cbOFPreBuilt3";
            this.cbOFPreBuilt3.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt3.TabIndex = 9;
            this.cbOFPreBuilt3.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom3
            // 
            this.edOFCustom3.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOFCustom3.Location = new System.Drawing.Point(352, 201);
            this.edOFCustom3.Name = "edOFCustom3";
            this.edOFCustom3.Size = new System.Drawing.Size(219, 20);
            this.edOFCustom3.TabIndex = 10;
            // 
            // bnOFCustom3
            // 
            this.bnOFCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOFCustom3.Location = new System.Drawing.Point(576, 199);
            this.bnOFCustom3.Name = "bnOFCustom3";
            this.bnOFCustom3.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom3.TabIndex = 11;
            this.bnOFCustom3.TabStop = false;
            this.bnOFCustom3.Text = "...";
            this.bnOFCustom3.UseVisualStyleBackColor = true;
            this.bnOFCustom3.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFFilter2
            // 
            this.stOFFilter2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFFilter2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter2.Location = new System.Drawing.Point(10, 175);
            this.stOFFilter2.Name = "stOFFilter2";
            this.stOFFilter2.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter2.TabIndex = 9;
            this.stOFFilter2.Text = "2:";
            this.stOFFilter2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOFName2
            // 
            this.edOFName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOFName2.Location = new System.Drawing.Point(33, 175);
            this.edOFName2.Name = "edOFName2";
            this.edOFName2.Size = new System.Drawing.Size(122, 20);
            this.edOFName2.TabIndex = 4;
            // 
            // cbOFPreBuilt2
            // 
            this.cbOFPreBuilt2.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOFPreBuilt2.FormattingEnabled = true;
            this.cbOFPreBuilt2.Location = new System.Drawing.Point(161, 174);
            this.cbOFPreBuilt2.Name = "cbOFPreBuilt2";
            this.cbOFPreBuilt2.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt2.TabIndex = 5;
            this.cbOFPreBuilt2.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom2
            // 
            this.edOFCustom2.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOFCustom2.Location = new System.Drawing.Point(352, 175);
            this.edOFCustom2.Name = "edOFCustom2";
            this.edOFCustom2.Size = new System.Drawing.Size(219, 20);
            this.edOFCustom2.TabIndex = 6;
            // 
            // bnOFCustom2
            // 
            this.bnOFCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOFCustom2.Location = new System.Drawing.Point(576, 173);
            this.bnOFCustom2.Name = "bnOFCustom2";
            this.bnOFCustom2.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom2.TabIndex = 7;
            this.bnOFCustom2.TabStop = false;
            this.bnOFCustom2.Text = "...";
            this.bnOFCustom2.UseVisualStyleBackColor = true;
            this.bnOFCustom2.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFCustom
            // 
            this.stOFCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFCustom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFCustom.Location = new System.Drawing.Point(352, 126);
            this.stOFCustom.Name = "stOFCustom";
            this.stOFCustom.Size = new System.Drawing.Size(248, 21);
            this.stOFCustom.TabIndex = 3;
            this.stOFCustom.Text = "Custom Filter Expression";
            this.stOFCustom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stOFPreBuilt
            // 
            this.stOFPreBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFPreBuilt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFPreBuilt.Location = new System.Drawing.Point(161, 126);
            this.stOFPreBuilt.Name = "stOFPreBuilt";
            this.stOFPreBuilt.Size = new System.Drawing.Size(185, 21);
            this.stOFPreBuilt.TabIndex = 2;
            this.stOFPreBuilt.Text = "Pre-Built Filter";
            this.stOFPreBuilt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stOFName
            // 
            this.stOFName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFName.Location = new System.Drawing.Point(30, 126);
            this.stOFName.Name = "stOFName";
            this.stOFName.Size = new System.Drawing.Size(104, 21);
            this.stOFName.TabIndex = 1;
            this.stOFName.Text = "Pin Name";
            this.stOFName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stOFFilter1
            // 
            this.stOFFilter1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFFilter1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter1.Location = new System.Drawing.Point(10, 150);
            this.stOFFilter1.Name = "stOFFilter1";
            this.stOFFilter1.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter1.TabIndex = 4;
            this.stOFFilter1.Text = "1:";
            this.stOFFilter1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOFName1
            // 
            this.edOFName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOFName1.Location = new System.Drawing.Point(33, 150);
            this.edOFName1.Name = "edOFName1";
            this.edOFName1.Size = new System.Drawing.Size(122, 20);
            this.edOFName1.TabIndex = 0;
            // 
            // stOFCustomDesc
            // 
            this.stOFCustomDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFCustomDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFCustomDesc.Location = new System.Drawing.Point(9, 16);
            this.stOFCustomDesc.Name = "stOFCustomDesc";
            this.stOFCustomDesc.Size = new System.Drawing.Size(592, 110);
            this.stOFCustomDesc.TabIndex = 0;
            this.stOFCustomDesc.Text = resources.GetString("stOFCustomDesc.Text");
            // 
            // bnOFCustom1
            // 
            this.bnOFCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOFCustom1.Location = new System.Drawing.Point(576, 148);
            this.bnOFCustom1.Name = "bnOFCustom1";
            this.bnOFCustom1.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom1.TabIndex = 3;
            this.bnOFCustom1.TabStop = false;
            this.bnOFCustom1.Text = "...";
            this.bnOFCustom1.UseVisualStyleBackColor = true;
            this.bnOFCustom1.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // edOFCustom1
            // 
            this.edOFCustom1.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOFCustom1.Location = new System.Drawing.Point(352, 149);
            this.edOFCustom1.Name = "edOFCustom1";
            this.edOFCustom1.Size = new System.Drawing.Size(219, 20);
            this.edOFCustom1.TabIndex = 2;
            // 
            // cbOFPreBuilt1
            // 
            this.cbOFPreBuilt1.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOFPreBuilt1.FormattingEnabled = true;
            this.cbOFPreBuilt1.Location = new System.Drawing.Point(161, 149);
            this.cbOFPreBuilt1.Name = "cbOFPreBuilt1";
            this.cbOFPreBuilt1.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt1.TabIndex = 1;
            this.cbOFPreBuilt1.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // gbOFResultCode
            // 
            this.gbOFResultCode.Controls.Add(this.lkOFResultCode);
            this.gbOFResultCode.Controls.Add(this.cbOFResultCode);
            this.gbOFResultCode.Controls.Add(this.stOFResultCode);
            this.gbOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOFResultCode.ForeColor = System.Drawing.Color.Blue;
            this.gbOFResultCode.Location = new System.Drawing.Point(6, 15);
            this.gbOFResultCode.Name = "gbOFResultCode";
            this.gbOFResultCode.Size = new System.Drawing.Size(607, 92);
            this.gbOFResultCode.TabIndex = 0;
            this.gbOFResultCode.TabStop = false;
            this.gbOFResultCode.Text = "Result Codes";
            // 
            // lkOFResultCode
            // 
            this.lkOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkOFResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lkOFResultCode.LinkArea = new System.Windows.Forms.LinkArea(109, 12);
            this.lkOFResultCode.Location = new System.Drawing.Point(12, 16);
            this.lkOFResultCode.Name = "lkOFResultCode";
            this.lkOFResultCode.Size = new System.Drawing.Size(589, 41);
            this.lkOFResultCode.TabIndex = 0;
            this.lkOFResultCode.TabStop = true;
            this.lkOFResultCode.Text = resources.GetString("lkOFResultCode.Text");
            this.lkOFResultCode.UseCompatibleTextRendering = true;
            this.lkOFResultCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkOFResultCode_LinkClicked);
            // 
            // cbOFResultCode
            // 
            this.cbOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOFResultCode.FormattingEnabled = true;
            this.cbOFResultCode.Location = new System.Drawing.Point(140, 60);
            this.cbOFResultCode.Name = "cbOFResultCode";
            this.cbOFResultCode.Size = new System.Drawing.Size(164, 21);
            this.cbOFResultCode.TabIndex = 0;
            // 
            // stOFResultCode
            // 
            this.stOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOFResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFResultCode.Location = new System.Drawing.Point(9, 61);
            this.stOFResultCode.Name = "stOFResultCode";
            this.stOFResultCode.Size = new System.Drawing.Size(125, 20);
            this.stOFResultCode.TabIndex = 1;
            this.stOFResultCode.Text = "Output Result Codes:";
            this.stOFResultCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Location = new System.Drawing.Point(12, 508);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(401, 511);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(482, 511);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(563, 511);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 3;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(516, 24);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(122, 20);
            this.stVersion.TabIndex = 5;
            this.stVersion.Text = "Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tcAdditional
            // 
            this.tcAdditional.Controls.Add(this.mdTabPage2);
            this.tcAdditional.Controls.Add(this.mdTabPage3);
            this.tcAdditional.Location = new System.Drawing.Point(660, 36);
            this.tcAdditional.Name = "tcAdditional";
            this.tcAdditional.SelectedIndex = 0;
            this.tcAdditional.Size = new System.Drawing.Size(630, 469);
            this.tcAdditional.TabIndex = 6;
            // 
            // mdTabPage2
            // 
            this.mdTabPage2.Controls.Add(this.panelAdditionalOutput);
            this.mdTabPage2.Location = new System.Drawing.Point(4, 22);
            this.mdTabPage2.Name = "mdTabPage2";
            this.mdTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.mdTabPage2.Size = new System.Drawing.Size(622, 443);
            this.mdTabPage2.TabIndex = 1;
            this.mdTabPage2.Text = "Additional Output Columns";
            this.mdTabPage2.UseVisualStyleBackColor = true;
            // 
            // panelAdditionalOutput
            // 
            this.panelAdditionalOutput.Controls.Add(this.gbAddressKey);
            this.panelAdditionalOutput.Controls.Add(this.bnPageNext3);
            this.panelAdditionalOutput.Controls.Add(this.stAddtOutput);
            this.panelAdditionalOutput.Controls.Add(this.stPageBack);
            this.panelAdditionalOutput.Controls.Add(this.gbAddressInfo);
            this.panelAdditionalOutput.Controls.Add(this.bnPageBack);
            this.panelAdditionalOutput.Controls.Add(this.stPage2Of3);
            this.panelAdditionalOutput.Location = new System.Drawing.Point(2, 0);
            this.panelAdditionalOutput.Name = "panelAdditionalOutput";
            this.panelAdditionalOutput.Size = new System.Drawing.Size(622, 443);
            this.panelAdditionalOutput.TabIndex = 0;
            // 
            // gbAddressKey
            // 
            this.gbAddressKey.BackColor = System.Drawing.Color.Transparent;
            this.gbAddressKey.Controls.Add(this.cbOutBaseNorviraAddressKey);
            this.gbAddressKey.Controls.Add(this.stBaseNorviraAddressKey);
            this.gbAddressKey.Controls.Add(this.cbOutStandardizedNorviraAddressKey);
            this.gbAddressKey.Controls.Add(this.stStandardizedNorviraAddressKey);
            this.gbAddressKey.Controls.Add(this.stNorviraAddressKey);
            this.gbAddressKey.Controls.Add(this.cbOutNorviraAddressKey);
            this.gbAddressKey.Controls.Add(this.cbOutStandardizedBaseNorviraAddressKey);
            this.gbAddressKey.Controls.Add(this.stStandardizedBaseNorviraAddressKey);
            this.gbAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAddressKey.ForeColor = System.Drawing.Color.Blue;
            this.gbAddressKey.Location = new System.Drawing.Point(5, 222);
            this.gbAddressKey.Name = "gbAddressKey";
            this.gbAddressKey.Size = new System.Drawing.Size(612, 160);
            this.gbAddressKey.TabIndex = 21;
            this.gbAddressKey.TabStop = false;
            this.gbAddressKey.Text = "Address Keys";
            // 
            // cbOutBaseNorviraAddressKey
            // 
            this.cbOutBaseNorviraAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutBaseNorviraAddressKey.FormattingEnabled = true;
            this.cbOutBaseNorviraAddressKey.Location = new System.Drawing.Point(280, 87);
            this.cbOutBaseNorviraAddressKey.Name = "cbOutBaseNorviraAddressKey";
            this.cbOutBaseNorviraAddressKey.Size = new System.Drawing.Size(160, 21);
            this.cbOutBaseNorviraAddressKey.TabIndex = 2;
            // 
            // stBaseNorviraAddressKey
            // 
            this.stBaseNorviraAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stBaseNorviraAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBaseNorviraAddressKey.Location = new System.Drawing.Point(16, 84);
            this.stBaseNorviraAddressKey.Name = "stBaseNorviraAddressKey";
            this.stBaseNorviraAddressKey.Size = new System.Drawing.Size(258, 20);
            this.stBaseNorviraAddressKey.TabIndex = 6;
            this.stBaseNorviraAddressKey.Text = "Base Norvira Address Key:";
            this.stBaseNorviraAddressKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutStandardizedNorviraAddressKey
            // 
            this.cbOutStandardizedNorviraAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutStandardizedNorviraAddressKey.FormattingEnabled = true;
            this.cbOutStandardizedNorviraAddressKey.Location = new System.Drawing.Point(280, 21);
            this.cbOutStandardizedNorviraAddressKey.Name = "cbOutStandardizedNorviraAddressKey";
            this.cbOutStandardizedNorviraAddressKey.Size = new System.Drawing.Size(160, 21);
            this.cbOutStandardizedNorviraAddressKey.TabIndex = 0;
            // 
            // stStandardizedNorviraAddressKey
            // 
            this.stStandardizedNorviraAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stStandardizedNorviraAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stStandardizedNorviraAddressKey.Location = new System.Drawing.Point(16, 20);
            this.stStandardizedNorviraAddressKey.Name = "stStandardizedNorviraAddressKey";
            this.stStandardizedNorviraAddressKey.Size = new System.Drawing.Size(258, 20);
            this.stStandardizedNorviraAddressKey.TabIndex = 4;
            this.stStandardizedNorviraAddressKey.Text = "Standardized Norvira Address Key:";
            this.stStandardizedNorviraAddressKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNorviraAddressKey
            // 
            this.stNorviraAddressKey.BackColor = System.Drawing.Color.Transparent;
            this.stNorviraAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNorviraAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNorviraAddressKey.Location = new System.Drawing.Point(2, 116);
            this.stNorviraAddressKey.Name = "stNorviraAddressKey";
            this.stNorviraAddressKey.Size = new System.Drawing.Size(272, 21);
            this.stNorviraAddressKey.TabIndex = 7;
            this.stNorviraAddressKey.Text = "Norvira Address Key:";
            this.stNorviraAddressKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutNorviraAddressKey
            // 
            this.cbOutNorviraAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutNorviraAddressKey.FormattingEnabled = true;
            this.cbOutNorviraAddressKey.Location = new System.Drawing.Point(280, 120);
            this.cbOutNorviraAddressKey.Name = "cbOutNorviraAddressKey";
            this.cbOutNorviraAddressKey.Size = new System.Drawing.Size(160, 21);
            this.cbOutNorviraAddressKey.TabIndex = 3;
            // 
            // cbOutStandardizedBaseNorviraAddressKey
            // 
            this.cbOutStandardizedBaseNorviraAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutStandardizedBaseNorviraAddressKey.FormattingEnabled = true;
            this.cbOutStandardizedBaseNorviraAddressKey.Location = new System.Drawing.Point(280, 54);
            this.cbOutStandardizedBaseNorviraAddressKey.Name = "cbOutStandardizedBaseNorviraAddressKey";
            this.cbOutStandardizedBaseNorviraAddressKey.Size = new System.Drawing.Size(160, 21);
            this.cbOutStandardizedBaseNorviraAddressKey.TabIndex = 1;
            // 
            // stStandardizedBaseNorviraAddressKey
            // 
            this.stStandardizedBaseNorviraAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stStandardizedBaseNorviraAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stStandardizedBaseNorviraAddressKey.Location = new System.Drawing.Point(16, 52);
            this.stStandardizedBaseNorviraAddressKey.Name = "stStandardizedBaseNorviraAddressKey";
            this.stStandardizedBaseNorviraAddressKey.Size = new System.Drawing.Size(258, 20);
            this.stStandardizedBaseNorviraAddressKey.TabIndex = 5;
            this.stStandardizedBaseNorviraAddressKey.Text = "Standardized Base Norvira Address Key:";
            this.stStandardizedBaseNorviraAddressKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnPageNext3
            // 
            this.bnPageNext3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPageNext3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnPageNext3.Location = new System.Drawing.Point(534, 397);
            this.bnPageNext3.Name = "bnPageNext3";
            this.bnPageNext3.Size = new System.Drawing.Size(76, 23);
            this.bnPageNext3.TabIndex = 20;
            this.bnPageNext3.Text = "Next >";
            this.bnPageNext3.UseVisualStyleBackColor = true;
            this.bnPageNext3.Click += new System.EventHandler(this.bnPageNext3_Click);
            // 
            // stAddtOutput
            // 
            this.stAddtOutput.AutoSize = true;
            this.stAddtOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAddtOutput.ForeColor = System.Drawing.Color.Blue;
            this.stAddtOutput.Location = new System.Drawing.Point(217, 15);
            this.stAddtOutput.Name = "stAddtOutput";
            this.stAddtOutput.Size = new System.Drawing.Size(189, 16);
            this.stAddtOutput.TabIndex = 18;
            this.stAddtOutput.Text = "Additional Output Columns";
            // 
            // stPageBack
            // 
            this.stPageBack.AutoSize = true;
            this.stPageBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPageBack.Location = new System.Drawing.Point(12, 423);
            this.stPageBack.Name = "stPageBack";
            this.stPageBack.Size = new System.Drawing.Size(66, 13);
            this.stPageBack.TabIndex = 19;
            this.stPageBack.Text = "To Page 1";
            // 
            // gbAddressInfo
            // 
            this.gbAddressInfo.BackColor = System.Drawing.Color.Transparent;
            this.gbAddressInfo.Controls.Add(this.cbOutDeliveryIndicator);
            this.gbAddressInfo.Controls.Add(this.stOutDeliveryIndicator);
            this.gbAddressInfo.Controls.Add(this.stOutDPVFootnotes);
            this.gbAddressInfo.Controls.Add(this.cbOutCarrierRoute);
            this.gbAddressInfo.Controls.Add(this.cbOutDPVFootNotes);
            this.gbAddressInfo.Controls.Add(this.stOutCarrierRoute);
            this.gbAddressInfo.Controls.Add(this.cbOutPlus4);
            this.gbAddressInfo.Controls.Add(this.stOutPlus4);
            this.gbAddressInfo.Controls.Add(this.cbOutSuite);
            this.gbAddressInfo.Controls.Add(this.stOutSuite);
            this.gbAddressInfo.Controls.Add(this.stOutDeliveryPoint);
            this.gbAddressInfo.Controls.Add(this.cbOutDeliveryPointCheckDigit);
            this.gbAddressInfo.Controls.Add(this.cbOutCountryName);
            this.gbAddressInfo.Controls.Add(this.stOutCountry);
            this.gbAddressInfo.Controls.Add(this.cbOutUrbanization);
            this.gbAddressInfo.Controls.Add(this.stOutUrbanization);
            this.gbAddressInfo.Controls.Add(this.stOutCityAbbreviation);
            this.gbAddressInfo.Controls.Add(this.cbOutPrivateMailbox);
            this.gbAddressInfo.Controls.Add(this.cbOutCityAbbreviation);
            this.gbAddressInfo.Controls.Add(this.stOutCountryCode);
            this.gbAddressInfo.Controls.Add(this.stOutPrivateMailbox);
            this.gbAddressInfo.Controls.Add(this.cbOutCountryCode);
            this.gbAddressInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAddressInfo.ForeColor = System.Drawing.Color.Blue;
            this.gbAddressInfo.Location = new System.Drawing.Point(5, 34);
            this.gbAddressInfo.Name = "gbAddressInfo";
            this.gbAddressInfo.Size = new System.Drawing.Size(612, 175);
            this.gbAddressInfo.TabIndex = 16;
            this.gbAddressInfo.TabStop = false;
            this.gbAddressInfo.Text = "Address Information";
            // 
            // cbOutDeliveryIndicator
            // 
            this.cbOutDeliveryIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutDeliveryIndicator.FormattingEnabled = true;
            this.cbOutDeliveryIndicator.Location = new System.Drawing.Point(149, 119);
            this.cbOutDeliveryIndicator.Name = "cbOutDeliveryIndicator";
            this.cbOutDeliveryIndicator.Size = new System.Drawing.Size(160, 21);
            this.cbOutDeliveryIndicator.TabIndex = 27;
            // 
            // stOutDeliveryIndicator
            // 
            this.stOutDeliveryIndicator.BackColor = System.Drawing.Color.Transparent;
            this.stOutDeliveryIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutDeliveryIndicator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutDeliveryIndicator.Location = new System.Drawing.Point(15, 118);
            this.stOutDeliveryIndicator.Name = "stOutDeliveryIndicator";
            this.stOutDeliveryIndicator.Size = new System.Drawing.Size(132, 21);
            this.stOutDeliveryIndicator.TabIndex = 26;
            this.stOutDeliveryIndicator.Text = "Delivery Indication:";
            this.stOutDeliveryIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutDPVFootnotes
            // 
            this.stOutDPVFootnotes.BackColor = System.Drawing.Color.Transparent;
            this.stOutDPVFootnotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutDPVFootnotes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutDPVFootnotes.Location = new System.Drawing.Point(323, 113);
            this.stOutDPVFootnotes.Name = "stOutDPVFootnotes";
            this.stOutDPVFootnotes.Size = new System.Drawing.Size(117, 21);
            this.stOutDPVFootnotes.TabIndex = 18;
            this.stOutDPVFootnotes.Text = "DPV Footnotes:";
            this.stOutDPVFootnotes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutCarrierRoute
            // 
            this.cbOutCarrierRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutCarrierRoute.FormattingEnabled = true;
            this.cbOutCarrierRoute.Location = new System.Drawing.Point(149, 144);
            this.cbOutCarrierRoute.Name = "cbOutCarrierRoute";
            this.cbOutCarrierRoute.Size = new System.Drawing.Size(160, 21);
            this.cbOutCarrierRoute.TabIndex = 4;
            // 
            // cbOutDPVFootNotes
            // 
            this.cbOutDPVFootNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutDPVFootNotes.FormattingEnabled = true;
            this.cbOutDPVFootNotes.Location = new System.Drawing.Point(446, 115);
            this.cbOutDPVFootNotes.Name = "cbOutDPVFootNotes";
            this.cbOutDPVFootNotes.Size = new System.Drawing.Size(160, 21);
            this.cbOutDPVFootNotes.TabIndex = 9;
            // 
            // stOutCarrierRoute
            // 
            this.stOutCarrierRoute.BackColor = System.Drawing.Color.Transparent;
            this.stOutCarrierRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutCarrierRoute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutCarrierRoute.Location = new System.Drawing.Point(16, 144);
            this.stOutCarrierRoute.Name = "stOutCarrierRoute";
            this.stOutCarrierRoute.Size = new System.Drawing.Size(131, 21);
            this.stOutCarrierRoute.TabIndex = 8;
            this.stOutCarrierRoute.Text = "Carrier Route:";
            this.stOutCarrierRoute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutPlus4
            // 
            this.cbOutPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutPlus4.FormattingEnabled = true;
            this.cbOutPlus4.Location = new System.Drawing.Point(149, 69);
            this.cbOutPlus4.Name = "cbOutPlus4";
            this.cbOutPlus4.Size = new System.Drawing.Size(160, 21);
            this.cbOutPlus4.TabIndex = 2;
            // 
            // stOutPlus4
            // 
            this.stOutPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutPlus4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutPlus4.Location = new System.Drawing.Point(16, 66);
            this.stOutPlus4.Name = "stOutPlus4";
            this.stOutPlus4.Size = new System.Drawing.Size(131, 20);
            this.stOutPlus4.TabIndex = 4;
            this.stOutPlus4.Text = "Plus 4:";
            this.stOutPlus4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutSuite
            // 
            this.cbOutSuite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutSuite.FormattingEnabled = true;
            this.cbOutSuite.Location = new System.Drawing.Point(149, 19);
            this.cbOutSuite.Name = "cbOutSuite";
            this.cbOutSuite.Size = new System.Drawing.Size(160, 21);
            this.cbOutSuite.TabIndex = 0;
            // 
            // stOutSuite
            // 
            this.stOutSuite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutSuite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutSuite.Location = new System.Drawing.Point(16, 20);
            this.stOutSuite.Name = "stOutSuite";
            this.stOutSuite.Size = new System.Drawing.Size(131, 20);
            this.stOutSuite.TabIndex = 0;
            this.stOutSuite.Text = "Suite:";
            this.stOutSuite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutDeliveryPoint
            // 
            this.stOutDeliveryPoint.BackColor = System.Drawing.Color.Transparent;
            this.stOutDeliveryPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutDeliveryPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutDeliveryPoint.Location = new System.Drawing.Point(2, 89);
            this.stOutDeliveryPoint.Name = "stOutDeliveryPoint";
            this.stOutDeliveryPoint.Size = new System.Drawing.Size(145, 21);
            this.stOutDeliveryPoint.TabIndex = 6;
            this.stOutDeliveryPoint.Text = "Delivery Point && Check Digit:";
            this.stOutDeliveryPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutDeliveryPointCheckDigit
            // 
            this.cbOutDeliveryPointCheckDigit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutDeliveryPointCheckDigit.FormattingEnabled = true;
            this.cbOutDeliveryPointCheckDigit.Location = new System.Drawing.Point(149, 94);
            this.cbOutDeliveryPointCheckDigit.Name = "cbOutDeliveryPointCheckDigit";
            this.cbOutDeliveryPointCheckDigit.Size = new System.Drawing.Size(160, 21);
            this.cbOutDeliveryPointCheckDigit.TabIndex = 3;
            // 
            // cbOutCountryName
            // 
            this.cbOutCountryName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutCountryName.FormattingEnabled = true;
            this.cbOutCountryName.Location = new System.Drawing.Point(446, 67);
            this.cbOutCountryName.Name = "cbOutCountryName";
            this.cbOutCountryName.Size = new System.Drawing.Size(160, 21);
            this.cbOutCountryName.TabIndex = 7;
            // 
            // stOutCountry
            // 
            this.stOutCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutCountry.Location = new System.Drawing.Point(323, 66);
            this.stOutCountry.Name = "stOutCountry";
            this.stOutCountry.Size = new System.Drawing.Size(117, 20);
            this.stOutCountry.TabIndex = 14;
            this.stOutCountry.Text = "Country:";
            this.stOutCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutUrbanization
            // 
            this.cbOutUrbanization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutUrbanization.FormattingEnabled = true;
            this.cbOutUrbanization.Location = new System.Drawing.Point(446, 19);
            this.cbOutUrbanization.Name = "cbOutUrbanization";
            this.cbOutUrbanization.Size = new System.Drawing.Size(160, 21);
            this.cbOutUrbanization.TabIndex = 5;
            // 
            // stOutUrbanization
            // 
            this.stOutUrbanization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutUrbanization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutUrbanization.Location = new System.Drawing.Point(323, 19);
            this.stOutUrbanization.Name = "stOutUrbanization";
            this.stOutUrbanization.Size = new System.Drawing.Size(117, 20);
            this.stOutUrbanization.TabIndex = 10;
            this.stOutUrbanization.Text = "Urbanization:";
            this.stOutUrbanization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutCityAbbreviation
            // 
            this.stOutCityAbbreviation.BackColor = System.Drawing.Color.Transparent;
            this.stOutCityAbbreviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutCityAbbreviation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutCityAbbreviation.Location = new System.Drawing.Point(323, 42);
            this.stOutCityAbbreviation.Name = "stOutCityAbbreviation";
            this.stOutCityAbbreviation.Size = new System.Drawing.Size(117, 21);
            this.stOutCityAbbreviation.TabIndex = 12;
            this.stOutCityAbbreviation.Text = "City Abbreviation:";
            this.stOutCityAbbreviation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutPrivateMailbox
            // 
            this.cbOutPrivateMailbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutPrivateMailbox.FormattingEnabled = true;
            this.cbOutPrivateMailbox.Location = new System.Drawing.Point(149, 44);
            this.cbOutPrivateMailbox.Name = "cbOutPrivateMailbox";
            this.cbOutPrivateMailbox.Size = new System.Drawing.Size(160, 21);
            this.cbOutPrivateMailbox.TabIndex = 1;
            // 
            // cbOutCityAbbreviation
            // 
            this.cbOutCityAbbreviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutCityAbbreviation.FormattingEnabled = true;
            this.cbOutCityAbbreviation.Location = new System.Drawing.Point(446, 43);
            this.cbOutCityAbbreviation.Name = "cbOutCityAbbreviation";
            this.cbOutCityAbbreviation.Size = new System.Drawing.Size(160, 21);
            this.cbOutCityAbbreviation.TabIndex = 6;
            // 
            // stOutCountryCode
            // 
            this.stOutCountryCode.BackColor = System.Drawing.Color.Transparent;
            this.stOutCountryCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutCountryCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutCountryCode.Location = new System.Drawing.Point(323, 89);
            this.stOutCountryCode.Name = "stOutCountryCode";
            this.stOutCountryCode.Size = new System.Drawing.Size(117, 21);
            this.stOutCountryCode.TabIndex = 16;
            this.stOutCountryCode.Text = "Country Abbreviation:";
            this.stOutCountryCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutPrivateMailbox
            // 
            this.stOutPrivateMailbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutPrivateMailbox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutPrivateMailbox.Location = new System.Drawing.Point(16, 43);
            this.stOutPrivateMailbox.Name = "stOutPrivateMailbox";
            this.stOutPrivateMailbox.Size = new System.Drawing.Size(131, 20);
            this.stOutPrivateMailbox.TabIndex = 2;
            this.stOutPrivateMailbox.Text = "Private Mailbox:";
            this.stOutPrivateMailbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutCountryCode
            // 
            this.cbOutCountryCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutCountryCode.FormattingEnabled = true;
            this.cbOutCountryCode.Location = new System.Drawing.Point(446, 91);
            this.cbOutCountryCode.Name = "cbOutCountryCode";
            this.cbOutCountryCode.Size = new System.Drawing.Size(160, 21);
            this.cbOutCountryCode.TabIndex = 8;
            // 
            // bnPageBack
            // 
            this.bnPageBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPageBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnPageBack.Location = new System.Drawing.Point(9, 397);
            this.bnPageBack.Name = "bnPageBack";
            this.bnPageBack.Size = new System.Drawing.Size(76, 23);
            this.bnPageBack.TabIndex = 15;
            this.bnPageBack.Text = "< Back";
            this.bnPageBack.UseVisualStyleBackColor = true;
            this.bnPageBack.Click += new System.EventHandler(this.bnPageBack_Click);
            // 
            // stPage2Of3
            // 
            this.stPage2Of3.AutoSize = true;
            this.stPage2Of3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPage2Of3.Location = new System.Drawing.Point(537, 423);
            this.stPage2Of3.Name = "stPage2Of3";
            this.stPage2Of3.Size = new System.Drawing.Size(73, 13);
            this.stPage2Of3.TabIndex = 4;
            this.stPage2Of3.Text = "Page 2 of 3";
            // 
            // mdTabPage3
            // 
            this.mdTabPage3.BackColor = System.Drawing.Color.Transparent;
            this.mdTabPage3.Controls.Add(this.panelAddressKeys);
            this.mdTabPage3.Location = new System.Drawing.Point(4, 22);
            this.mdTabPage3.Name = "mdTabPage3";
            this.mdTabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.mdTabPage3.Size = new System.Drawing.Size(622, 443);
            this.mdTabPage3.TabIndex = 2;
            this.mdTabPage3.Text = "Address Key Outputs";
            // 
            // panelAddressKeys
            // 
            this.panelAddressKeys.BackColor = System.Drawing.Color.Transparent;
            this.panelAddressKeys.Controls.Add(this.gbParsedAddress);
            this.panelAddressKeys.Controls.Add(this.stPage3Of3);
            this.panelAddressKeys.Controls.Add(this.bnPageBack2);
            this.panelAddressKeys.Controls.Add(this.stToPage2);
            this.panelAddressKeys.Controls.Add(this.label2);
            this.panelAddressKeys.Location = new System.Drawing.Point(0, 3);
            this.panelAddressKeys.Name = "panelAddressKeys";
            this.panelAddressKeys.Size = new System.Drawing.Size(622, 443);
            this.panelAddressKeys.TabIndex = 1;
            // 
            // gbParsedAddress
            // 
            this.gbParsedAddress.BackColor = System.Drawing.Color.Transparent;
            this.gbParsedAddress.Controls.Add(this.cbOutAddressDeliveryInstallation);
            this.gbParsedAddress.Controls.Add(this.stOutAddressDeliveryInstallation);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressHouseNumber);
            this.gbParsedAddress.Controls.Add(this.label1);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressExtras);
            this.gbParsedAddress.Controls.Add(this.stOutAddressExtras);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressPostDirection);
            this.gbParsedAddress.Controls.Add(this.stPostDirectional);
            this.gbParsedAddress.Controls.Add(this.stOutAddressRouteService);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressRouteService);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressLockBox);
            this.gbParsedAddress.Controls.Add(this.stLockBox);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressPrivateMailboxRange);
            this.gbParsedAddress.Controls.Add(this.stPrivateMailboxRange);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressPrivateMailboxName);
            this.gbParsedAddress.Controls.Add(this.stPrivateMailboxName);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressSuiteNumber);
            this.gbParsedAddress.Controls.Add(this.stSuiteRange);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressSuiteName);
            this.gbParsedAddress.Controls.Add(this.stSuiteName);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressStreetSuffix);
            this.gbParsedAddress.Controls.Add(this.stOutStreetSuffix);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressStreetName);
            this.gbParsedAddress.Controls.Add(this.stOutStreetName);
            this.gbParsedAddress.Controls.Add(this.cbOutAddressPreDirection);
            this.gbParsedAddress.Controls.Add(this.stOutPreDirectional);
            this.gbParsedAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbParsedAddress.ForeColor = System.Drawing.Color.Blue;
            this.gbParsedAddress.Location = new System.Drawing.Point(5, 60);
            this.gbParsedAddress.Name = "gbParsedAddress";
            this.gbParsedAddress.Size = new System.Drawing.Size(612, 232);
            this.gbParsedAddress.TabIndex = 19;
            this.gbParsedAddress.TabStop = false;
            this.gbParsedAddress.Text = "Parsed Address Columns";
            // 
            // cbOutAddressDeliveryInstallation
            // 
            this.cbOutAddressDeliveryInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressDeliveryInstallation.FormattingEnabled = true;
            this.cbOutAddressDeliveryInstallation.Location = new System.Drawing.Point(439, 136);
            this.cbOutAddressDeliveryInstallation.Name = "cbOutAddressDeliveryInstallation";
            this.cbOutAddressDeliveryInstallation.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressDeliveryInstallation.TabIndex = 11;
            // 
            // stOutAddressDeliveryInstallation
            // 
            this.stOutAddressDeliveryInstallation.BackColor = System.Drawing.Color.Transparent;
            this.stOutAddressDeliveryInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutAddressDeliveryInstallation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAddressDeliveryInstallation.Location = new System.Drawing.Point(306, 134);
            this.stOutAddressDeliveryInstallation.Name = "stOutAddressDeliveryInstallation";
            this.stOutAddressDeliveryInstallation.Size = new System.Drawing.Size(131, 21);
            this.stOutAddressDeliveryInstallation.TabIndex = 24;
            this.stOutAddressDeliveryInstallation.Text = "Delivery Installation:";
            this.stOutAddressDeliveryInstallation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressHouseNumber
            // 
            this.cbOutAddressHouseNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressHouseNumber.FormattingEnabled = true;
            this.cbOutAddressHouseNumber.Location = new System.Drawing.Point(142, 24);
            this.cbOutAddressHouseNumber.Name = "cbOutAddressHouseNumber";
            this.cbOutAddressHouseNumber.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressHouseNumber.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(11, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 21);
            this.label1.TabIndex = 24;
            this.label1.Text = "Address Range:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressExtras
            // 
            this.cbOutAddressExtras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressExtras.FormattingEnabled = true;
            this.cbOutAddressExtras.Location = new System.Drawing.Point(439, 164);
            this.cbOutAddressExtras.Name = "cbOutAddressExtras";
            this.cbOutAddressExtras.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressExtras.TabIndex = 12;
            // 
            // stOutAddressExtras
            // 
            this.stOutAddressExtras.BackColor = System.Drawing.Color.Transparent;
            this.stOutAddressExtras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutAddressExtras.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAddressExtras.Location = new System.Drawing.Point(306, 164);
            this.stOutAddressExtras.Name = "stOutAddressExtras";
            this.stOutAddressExtras.Size = new System.Drawing.Size(131, 21);
            this.stOutAddressExtras.TabIndex = 18;
            this.stOutAddressExtras.Text = "Extra Information:";
            this.stOutAddressExtras.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressPostDirection
            // 
            this.cbOutAddressPostDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressPostDirection.FormattingEnabled = true;
            this.cbOutAddressPostDirection.Location = new System.Drawing.Point(142, 132);
            this.cbOutAddressPostDirection.Name = "cbOutAddressPostDirection";
            this.cbOutAddressPostDirection.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressPostDirection.TabIndex = 4;
            // 
            // stPostDirectional
            // 
            this.stPostDirectional.BackColor = System.Drawing.Color.Transparent;
            this.stPostDirectional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPostDirectional.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPostDirectional.Location = new System.Drawing.Point(9, 136);
            this.stPostDirectional.Name = "stPostDirectional";
            this.stPostDirectional.Size = new System.Drawing.Size(131, 21);
            this.stPostDirectional.TabIndex = 8;
            this.stPostDirectional.Text = "Post-Directional:";
            this.stPostDirectional.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutAddressRouteService
            // 
            this.stOutAddressRouteService.BackColor = System.Drawing.Color.Transparent;
            this.stOutAddressRouteService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutAddressRouteService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAddressRouteService.Location = new System.Drawing.Point(306, 80);
            this.stOutAddressRouteService.Name = "stOutAddressRouteService";
            this.stOutAddressRouteService.Size = new System.Drawing.Size(131, 21);
            this.stOutAddressRouteService.TabIndex = 22;
            this.stOutAddressRouteService.Text = "Route Service:";
            this.stOutAddressRouteService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressRouteService
            // 
            this.cbOutAddressRouteService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressRouteService.FormattingEnabled = true;
            this.cbOutAddressRouteService.Location = new System.Drawing.Point(439, 80);
            this.cbOutAddressRouteService.Name = "cbOutAddressRouteService";
            this.cbOutAddressRouteService.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressRouteService.TabIndex = 9;
            // 
            // cbOutAddressLockBox
            // 
            this.cbOutAddressLockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressLockBox.FormattingEnabled = true;
            this.cbOutAddressLockBox.Location = new System.Drawing.Point(439, 108);
            this.cbOutAddressLockBox.Name = "cbOutAddressLockBox";
            this.cbOutAddressLockBox.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressLockBox.TabIndex = 10;
            // 
            // stLockBox
            // 
            this.stLockBox.BackColor = System.Drawing.Color.Transparent;
            this.stLockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLockBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLockBox.Location = new System.Drawing.Point(306, 107);
            this.stLockBox.Name = "stLockBox";
            this.stLockBox.Size = new System.Drawing.Size(131, 21);
            this.stLockBox.TabIndex = 20;
            this.stLockBox.Text = "Lock Box:";
            this.stLockBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressPrivateMailboxRange
            // 
            this.cbOutAddressPrivateMailboxRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressPrivateMailboxRange.FormattingEnabled = true;
            this.cbOutAddressPrivateMailboxRange.Location = new System.Drawing.Point(439, 52);
            this.cbOutAddressPrivateMailboxRange.Name = "cbOutAddressPrivateMailboxRange";
            this.cbOutAddressPrivateMailboxRange.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressPrivateMailboxRange.TabIndex = 8;
            // 
            // stPrivateMailboxRange
            // 
            this.stPrivateMailboxRange.BackColor = System.Drawing.Color.Transparent;
            this.stPrivateMailboxRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPrivateMailboxRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPrivateMailboxRange.Location = new System.Drawing.Point(306, 51);
            this.stPrivateMailboxRange.Name = "stPrivateMailboxRange";
            this.stPrivateMailboxRange.Size = new System.Drawing.Size(131, 21);
            this.stPrivateMailboxRange.TabIndex = 16;
            this.stPrivateMailboxRange.Text = "Private Mailbox Range:";
            this.stPrivateMailboxRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressPrivateMailboxName
            // 
            this.cbOutAddressPrivateMailboxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressPrivateMailboxName.FormattingEnabled = true;
            this.cbOutAddressPrivateMailboxName.Location = new System.Drawing.Point(439, 24);
            this.cbOutAddressPrivateMailboxName.Name = "cbOutAddressPrivateMailboxName";
            this.cbOutAddressPrivateMailboxName.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressPrivateMailboxName.TabIndex = 7;
            // 
            // stPrivateMailboxName
            // 
            this.stPrivateMailboxName.BackColor = System.Drawing.Color.Transparent;
            this.stPrivateMailboxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPrivateMailboxName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPrivateMailboxName.Location = new System.Drawing.Point(306, 24);
            this.stPrivateMailboxName.Name = "stPrivateMailboxName";
            this.stPrivateMailboxName.Size = new System.Drawing.Size(131, 21);
            this.stPrivateMailboxName.TabIndex = 14;
            this.stPrivateMailboxName.Text = "Private Mailbox Name:";
            this.stPrivateMailboxName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressSuiteNumber
            // 
            this.cbOutAddressSuiteNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressSuiteNumber.FormattingEnabled = true;
            this.cbOutAddressSuiteNumber.Location = new System.Drawing.Point(142, 186);
            this.cbOutAddressSuiteNumber.Name = "cbOutAddressSuiteNumber";
            this.cbOutAddressSuiteNumber.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressSuiteNumber.TabIndex = 6;
            // 
            // stSuiteRange
            // 
            this.stSuiteRange.BackColor = System.Drawing.Color.Transparent;
            this.stSuiteRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSuiteRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSuiteRange.Location = new System.Drawing.Point(9, 188);
            this.stSuiteRange.Name = "stSuiteRange";
            this.stSuiteRange.Size = new System.Drawing.Size(131, 21);
            this.stSuiteRange.TabIndex = 12;
            this.stSuiteRange.Text = "Suite Range:";
            this.stSuiteRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressSuiteName
            // 
            this.cbOutAddressSuiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressSuiteName.FormattingEnabled = true;
            this.cbOutAddressSuiteName.Location = new System.Drawing.Point(142, 159);
            this.cbOutAddressSuiteName.Name = "cbOutAddressSuiteName";
            this.cbOutAddressSuiteName.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressSuiteName.TabIndex = 5;
            // 
            // stSuiteName
            // 
            this.stSuiteName.BackColor = System.Drawing.Color.Transparent;
            this.stSuiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSuiteName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSuiteName.Location = new System.Drawing.Point(9, 163);
            this.stSuiteName.Name = "stSuiteName";
            this.stSuiteName.Size = new System.Drawing.Size(131, 21);
            this.stSuiteName.TabIndex = 10;
            this.stSuiteName.Text = "Suite Name:";
            this.stSuiteName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressStreetSuffix
            // 
            this.cbOutAddressStreetSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressStreetSuffix.FormattingEnabled = true;
            this.cbOutAddressStreetSuffix.Location = new System.Drawing.Point(142, 105);
            this.cbOutAddressStreetSuffix.Name = "cbOutAddressStreetSuffix";
            this.cbOutAddressStreetSuffix.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressStreetSuffix.TabIndex = 3;
            // 
            // stOutStreetSuffix
            // 
            this.stOutStreetSuffix.BackColor = System.Drawing.Color.Transparent;
            this.stOutStreetSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutStreetSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutStreetSuffix.Location = new System.Drawing.Point(9, 107);
            this.stOutStreetSuffix.Name = "stOutStreetSuffix";
            this.stOutStreetSuffix.Size = new System.Drawing.Size(131, 21);
            this.stOutStreetSuffix.TabIndex = 6;
            this.stOutStreetSuffix.Text = "Suffix:";
            this.stOutStreetSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressStreetName
            // 
            this.cbOutAddressStreetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressStreetName.FormattingEnabled = true;
            this.cbOutAddressStreetName.Location = new System.Drawing.Point(142, 78);
            this.cbOutAddressStreetName.Name = "cbOutAddressStreetName";
            this.cbOutAddressStreetName.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressStreetName.TabIndex = 2;
            // 
            // stOutStreetName
            // 
            this.stOutStreetName.BackColor = System.Drawing.Color.Transparent;
            this.stOutStreetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutStreetName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutStreetName.Location = new System.Drawing.Point(9, 80);
            this.stOutStreetName.Name = "stOutStreetName";
            this.stOutStreetName.Size = new System.Drawing.Size(131, 21);
            this.stOutStreetName.TabIndex = 4;
            this.stOutStreetName.Text = "Street Name:";
            this.stOutStreetName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutAddressPreDirection
            // 
            this.cbOutAddressPreDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutAddressPreDirection.FormattingEnabled = true;
            this.cbOutAddressPreDirection.Location = new System.Drawing.Point(142, 51);
            this.cbOutAddressPreDirection.Name = "cbOutAddressPreDirection";
            this.cbOutAddressPreDirection.Size = new System.Drawing.Size(160, 21);
            this.cbOutAddressPreDirection.TabIndex = 1;
            // 
            // stOutPreDirectional
            // 
            this.stOutPreDirectional.BackColor = System.Drawing.Color.Transparent;
            this.stOutPreDirectional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutPreDirectional.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutPreDirectional.Location = new System.Drawing.Point(9, 51);
            this.stOutPreDirectional.Name = "stOutPreDirectional";
            this.stOutPreDirectional.Size = new System.Drawing.Size(131, 21);
            this.stOutPreDirectional.TabIndex = 2;
            this.stOutPreDirectional.Text = "Pre-Directional:";
            this.stOutPreDirectional.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stPage3Of3
            // 
            this.stPage3Of3.AutoSize = true;
            this.stPage3Of3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPage3Of3.Location = new System.Drawing.Point(543, 420);
            this.stPage3Of3.Name = "stPage3Of3";
            this.stPage3Of3.Size = new System.Drawing.Size(73, 13);
            this.stPage3Of3.TabIndex = 3;
            this.stPage3Of3.Text = "Page 3 of 3";
            // 
            // bnPageBack2
            // 
            this.bnPageBack2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPageBack2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnPageBack2.Location = new System.Drawing.Point(7, 394);
            this.bnPageBack2.Name = "bnPageBack2";
            this.bnPageBack2.Size = new System.Drawing.Size(76, 23);
            this.bnPageBack2.TabIndex = 0;
            this.bnPageBack2.Text = "< Back";
            this.bnPageBack2.UseVisualStyleBackColor = true;
            this.bnPageBack2.Click += new System.EventHandler(this.bnPageBack2_Click);
            // 
            // stToPage2
            // 
            this.stToPage2.AutoSize = true;
            this.stToPage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stToPage2.Location = new System.Drawing.Point(17, 420);
            this.stToPage2.Name = "stToPage2";
            this.stToPage2.Size = new System.Drawing.Size(66, 13);
            this.stToPage2.TabIndex = 2;
            this.stToPage2.Text = "To Page 2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(217, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(189, 16);
            this.label2.TabIndex = 18;
            this.label2.Text = "Additional Output Columns";
            // 
            // inputWarning
            // 
            this.inputWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.inputWarning.ContainerControl = this;
            this.inputWarning.Icon = ((System.Drawing.Icon)(resources.GetObject("inputWarning.Icon")));
            // 
            // SmartMoverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1305, 542);
            this.Controls.Add(this.tcAdditional);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.tcTabControl);
            this.Controls.Add(this.msMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmartMoverForm";
            this.ShowInTaskbar = false;
            this.Text = "SmartMover";
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tcTabControl.ResumeLayout(false);
            this.tpInput.ResumeLayout(false);
            this.gbCountryInfo.ResumeLayout(false);
            this.gbCountryInfo.PerformLayout();
            this.gbInAddress.ResumeLayout(false);
            this.gbInName.ResumeLayout(false);
            this.tpOutput.ResumeLayout(false);
            this.panelOutput.ResumeLayout(false);
            this.panelOutput.PerformLayout();
            this.gbOutMove.ResumeLayout(false);
            this.gbOutAddress.ResumeLayout(false);
            this.gbOutName.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.gbOpReports.ResumeLayout(false);
            this.gbOpReports.PerformLayout();
            this.gbOpProcessingOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edOpMonthsRequested)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOpMailingFrequency)).EndInit();
            this.tpPassThrough.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).EndInit();
            this.tpOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.PerformLayout();
            this.msOFPreBuilt.ResumeLayout(false);
            this.msOFCustom.ResumeLayout(false);
            this.gbOFResultCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.tcAdditional.ResumeLayout(false);
            this.mdTabPage2.ResumeLayout(false);
            this.panelAdditionalOutput.ResumeLayout(false);
            this.panelAdditionalOutput.PerformLayout();
            this.gbAddressKey.ResumeLayout(false);
            this.gbAddressInfo.ResumeLayout(false);
            this.mdTabPage3.ResumeLayout(false);
            this.panelAddressKeys.ResumeLayout(false);
            this.panelAddressKeys.PerformLayout();
            this.gbParsedAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
