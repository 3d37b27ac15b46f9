using System;

namespace ValtaLia {
    /// <summary>
    ///   Represents the form to configure the EVC Component from Microsoft SQL Server Integration Services.
    /// </summary>
    public partial class EVCForm: QuadeVik.MDSSISForm {
        /// <summary>
        ///   Method to load all of the form elements in the interface.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVCForm));
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpNameSplit = new QuadeVik.MDTabPage();
            this.lkCommunityEdition0 = new System.Windows.Forms.LinkLabel();
            this.gbNSOutput = new System.Windows.Forms.GroupBox();
            this.stNSStdCompanyName = new System.Windows.Forms.Label();
            this.stNSOutput1 = new System.Windows.Forms.Label();
            this.cbNSStdCompanyName = new QuadeVik.MDFieldComboBox();
            this.cbNSPrefix1 = new QuadeVik.MDFieldComboBox();
            this.stNSPrefix = new System.Windows.Forms.Label();
            this.cbNSGender2 = new QuadeVik.MDFieldComboBox();
            this.stNSSalutation = new System.Windows.Forms.Label();
            this.cbNSSuffix2 = new QuadeVik.MDFieldComboBox();
            this.cbNSFirst1 = new QuadeVik.MDFieldComboBox();
            this.cbNSLast2 = new QuadeVik.MDFieldComboBox();
            this.cbNSSalutation = new QuadeVik.MDFieldComboBox();
            this.cbNSMiddle2 = new QuadeVik.MDFieldComboBox();
            this.stNSFirst = new System.Windows.Forms.Label();
            this.cbNSFirst2 = new QuadeVik.MDFieldComboBox();
            this.cbNSMiddle1 = new QuadeVik.MDFieldComboBox();
            this.cbNSPrefix2 = new QuadeVik.MDFieldComboBox();
            this.stNSGender = new System.Windows.Forms.Label();
            this.stNSOutput2 = new System.Windows.Forms.Label();
            this.stNSMiddle = new System.Windows.Forms.Label();
            this.cbNSGender1 = new QuadeVik.MDFieldComboBox();
            this.cbNSLast1 = new QuadeVik.MDFieldComboBox();
            this.stNSLast = new System.Windows.Forms.Label();
            this.stNSSuffix = new System.Windows.Forms.Label();
            this.cbNSSuffix1 = new QuadeVik.MDFieldComboBox();
            this.gbNSInput = new System.Windows.Forms.GroupBox();
            this.stNSCompanyName = new System.Windows.Forms.Label();
            this.cbNSCompanyName = new QuadeVik.MDFieldComboBox();
            this.stNSFullName = new System.Windows.Forms.Label();
            this.cbNSFullName = new QuadeVik.MDFieldComboBox();
            this.bnNSOptions = new System.Windows.Forms.Button();
            this.stNSDesc = new System.Windows.Forms.Label();
            this.tpAddressVerify = new QuadeVik.MDTabPage();
            this.lkCommunityEdition1 = new System.Windows.Forms.LinkLabel();
            this.gbAVOutput = new System.Windows.Forms.GroupBox();
            this.cbAVOutNorviraDataAddressKeyBase = new QuadeVik.MDFieldComboBox();
            this.stAVOutNorviraDataAddressKeyBase = new System.Windows.Forms.Label();
            this.cbAVOutNorviraDataAddressKey = new QuadeVik.MDFieldComboBox();
            this.stAVOutNorviraDataAddressKey = new System.Windows.Forms.Label();
            this.cbAVOutAddressKey = new QuadeVik.MDFieldComboBox();
            this.stAVOutAddressKey = new System.Windows.Forms.Label();
            this.cbAVOutCountry = new QuadeVik.MDFieldComboBox();
            this.bnAVAdditionalInfo = new System.Windows.Forms.Button();
            this.stAVOutCountry = new System.Windows.Forms.Label();
            this.cbAVOutAddress = new QuadeVik.MDFieldComboBox();
            this.stAVOutAddress = new System.Windows.Forms.Label();
            this.stAVOutAddress2 = new System.Windows.Forms.Label();
            this.cbAVOutAddress2 = new QuadeVik.MDFieldComboBox();
            this.stAVOutCity = new System.Windows.Forms.Label();
            this.cbAVOutCity = new QuadeVik.MDFieldComboBox();
            this.stAVOutState = new System.Windows.Forms.Label();
            this.cbAVOutState = new QuadeVik.MDFieldComboBox();
            this.stAVOutzip = new System.Windows.Forms.Label();
            this.cbAVOutZip = new QuadeVik.MDFieldComboBox();
            this.stSelectOutput = new System.Windows.Forms.Label();
            this.gbAVInput = new System.Windows.Forms.GroupBox();
            this.bnAVInputColumns = new System.Windows.Forms.Button();
            this.stAVInCountry = new System.Windows.Forms.Label();
            this.cbAVInCountry = new QuadeVik.MDFieldComboBox();
            this.stAVInLast = new System.Windows.Forms.Label();
            this.cbAVInLast = new QuadeVik.MDFieldComboBox();
            this.stAVInCompany = new System.Windows.Forms.Label();
            this.cbAVInCompany = new QuadeVik.MDFieldComboBox();
            this.stAVInAddress = new System.Windows.Forms.Label();
            this.cbAVInAddress = new QuadeVik.MDFieldComboBox();
            this.stAVInAddress2 = new System.Windows.Forms.Label();
            this.cbAVInAddress2 = new QuadeVik.MDFieldComboBox();
            this.stAVInCity = new System.Windows.Forms.Label();
            this.cbAVInCity = new QuadeVik.MDFieldComboBox();
            this.stAVInState = new System.Windows.Forms.Label();
            this.cbAVInState = new QuadeVik.MDFieldComboBox();
            this.stAVInZip = new System.Windows.Forms.Label();
            this.cbAVInZip = new QuadeVik.MDFieldComboBox();
            this.bnAVOptions = new System.Windows.Forms.Button();
            this.stAVDesc = new System.Windows.Forms.Label();
            this.tpGeoCode = new QuadeVik.MDTabPage();
            this.gbGCReprocessInput = new System.Windows.Forms.GroupBox();
            this.stGCInputInfo = new System.Windows.Forms.Label();
            this.cbGCInLongitude = new QuadeVik.MDFieldComboBox();
            this.stGInlLongitude = new System.Windows.Forms.Label();
            this.cbGCInLatitude = new QuadeVik.MDFieldComboBox();
            this.stGInLatitude = new System.Windows.Forms.Label();
            this.lkCommunityEdition2 = new System.Windows.Forms.LinkLabel();
            this.gbGCResolution = new System.Windows.Forms.GroupBox();
            this.pbGCHighCan = new System.Windows.Forms.PictureBox();
            this.pbGCMediumCan = new System.Windows.Forms.PictureBox();
            this.pbGCLowCan = new System.Windows.Forms.PictureBox();
            this.pbGCNoneCan = new System.Windows.Forms.PictureBox();
            this.stGCLowCan = new System.Windows.Forms.Label();
            this.stGCMediumCan = new System.Windows.Forms.Label();
            this.stGCHighCan = new System.Windows.Forms.Label();
            this.stGCResolutionCan = new System.Windows.Forms.Label();
            this.pbGCHigh = new System.Windows.Forms.PictureBox();
            this.pbGCMedium = new System.Windows.Forms.PictureBox();
            this.pbGCLow = new System.Windows.Forms.PictureBox();
            this.pbGCNone = new System.Windows.Forms.PictureBox();
            this.stGCLow = new System.Windows.Forms.Label();
            this.stGCMedium = new System.Windows.Forms.Label();
            this.stGCHigh = new System.Windows.Forms.Label();
            this.stGCResolution = new System.Windows.Forms.Label();
            this.gbGCInput = new System.Windows.Forms.GroupBox();
            this.rbGCNotGeoCode = new System.Windows.Forms.RadioButton();
            this.stGCInAddress = new System.Windows.Forms.Label();
            this.cbGCInAddress = new QuadeVik.MDFieldComboBox();
            this.stGCInAddress2 = new System.Windows.Forms.Label();
            this.cbGCInAddress2 = new QuadeVik.MDFieldComboBox();
            this.stGCInCity = new System.Windows.Forms.Label();
            this.cbGCInCity = new QuadeVik.MDFieldComboBox();
            this.stGCInState = new System.Windows.Forms.Label();
            this.cbGCInState = new QuadeVik.MDFieldComboBox();
            this.stGCInZip = new System.Windows.Forms.Label();
            this.cbGCInZip = new QuadeVik.MDFieldComboBox();
            this.cbGCInAddressKey = new QuadeVik.MDFieldComboBox();
            this.rbGCInputAddress = new System.Windows.Forms.RadioButton();
            this.rbGCAddressKey = new System.Windows.Forms.RadioButton();
            this.stGCInputAddress = new System.Windows.Forms.Label();
            this.rbGCAddressObject = new System.Windows.Forms.RadioButton();
            this.stGCDesc = new System.Windows.Forms.Label();
            this.gbGCOutput = new System.Windows.Forms.GroupBox();
            this.bnGCOutputColumns = new System.Windows.Forms.Button();
            this.cbGCOutLongitude = new QuadeVik.MDFieldComboBox();
            this.stGCOutLongitude = new System.Windows.Forms.Label();
            this.cbGCOutLatitude = new QuadeVik.MDFieldComboBox();
            this.stGCOutLatitude = new System.Windows.Forms.Label();
            this.tpPhoneEmail = new QuadeVik.MDTabPage();
            this.lkCommunityEdition3 = new System.Windows.Forms.LinkLabel();
            this.gbPEInputEmail = new System.Windows.Forms.GroupBox();
            this.cbPEInEmail = new QuadeVik.MDFieldComboBox();
            this.stPEInEmail = new System.Windows.Forms.Label();
            this.gbPEOutputEmail = new System.Windows.Forms.GroupBox();
            this.stPEEmail = new System.Windows.Forms.Label();
            this.cbPEEmail = new QuadeVik.MDFieldComboBox();
            this.bnPEOptions = new System.Windows.Forms.Button();
            this.gbPEOutputPhone = new System.Windows.Forms.GroupBox();
            this.bnPEOutputColumns = new System.Windows.Forms.Button();
            this.stPEFormat = new System.Windows.Forms.Label();
            this.cbPEFormat = new System.Windows.Forms.ComboBox();
            this.cbPEOutPhone = new QuadeVik.MDFieldComboBox();
            this.stPEOutPhone = new System.Windows.Forms.Label();
            this.cbPEAreaCode = new QuadeVik.MDFieldComboBox();
            this.stPEAreaCode = new System.Windows.Forms.Label();
            this.cbPEPrefix = new QuadeVik.MDFieldComboBox();
            this.stPEPrefix = new System.Windows.Forms.Label();
            this.cbPESuffix = new QuadeVik.MDFieldComboBox();
            this.stPEExtension = new System.Windows.Forms.Label();
            this.stPESuffix = new System.Windows.Forms.Label();
            this.cbPEExtension = new QuadeVik.MDFieldComboBox();
            this.gbPEInputPhone = new System.Windows.Forms.GroupBox();
            this.stPEInPhone = new System.Windows.Forms.Label();
            this.cbPEInPhone = new QuadeVik.MDFieldComboBox();
            this.stPEDesc = new System.Windows.Forms.Label();
            this.tpPassThrough = new QuadeVik.MDTabPage();
            this.lkCommunityEdition4 = new System.Windows.Forms.LinkLabel();
            this.bnPTCheckNone = new System.Windows.Forms.Button();
            this.bnPTCheckAll = new System.Windows.Forms.Button();
            this.stPTDesc = new System.Windows.Forms.Label();
            this.dgPTPassThrough = new System.Windows.Forms.DataGridView();
            this.dcPassThrough = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCurrentUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpOutputFilter = new QuadeVik.MDTabPage();
            this.lkCommunityEdition5 = new System.Windows.Forms.LinkLabel();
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
            this.cbOFPreBuilt1 = new System.Windows.Forms.ComboBox();
            this.edOFCustom1 = new System.Windows.Forms.TextBox();
            this.bnOFCustom1 = new System.Windows.Forms.Button();
            this.gbOFResultCode = new System.Windows.Forms.GroupBox();
            this.bnOFEmptyResults = new System.Windows.Forms.CheckBox();
            this.lkOFResultCodeDesc = new System.Windows.Forms.LinkLabel();
            this.stOFResultCode = new System.Windows.Forms.Label();
            this.cbOFResultCode = new QuadeVik.MDFieldComboBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSaveCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mmFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.mmFileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mmFileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mmAdvancedConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDefaultFieldType = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDFTDT_STR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDFTDT_TEXT = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDFTDT_WSTR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDFTDT_NTEXT = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDefaultLatLongFieldType = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_NUMERIC = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_DECIMAL = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_R4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_R8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_STR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_TEXT = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_WSTR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_NTEXT = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.button9 = new System.Windows.Forms.Button();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.stVersion = new System.Windows.Forms.Label();
            this.tcTabControl.SuspendLayout();
            this.tpNameSplit.SuspendLayout();
            this.gbNSOutput.SuspendLayout();
            this.gbNSInput.SuspendLayout();
            this.tpAddressVerify.SuspendLayout();
            this.gbAVOutput.SuspendLayout();
            this.gbAVInput.SuspendLayout();
            this.tpGeoCode.SuspendLayout();
            this.gbGCReprocessInput.SuspendLayout();
            this.gbGCResolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCHighCan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCMediumCan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCLowCan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCNoneCan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCMedium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCNone)).BeginInit();
            this.gbGCInput.SuspendLayout();
            this.gbGCOutput.SuspendLayout();
            this.tpPhoneEmail.SuspendLayout();
            this.gbPEInputEmail.SuspendLayout();
            this.gbPEOutputEmail.SuspendLayout();
            this.gbPEOutputPhone.SuspendLayout();
            this.gbPEInputPhone.SuspendLayout();
            this.tpPassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).BeginInit();
            this.tpOutputFilter.SuspendLayout();
            this.gbOutputFilter.SuspendLayout();
            this.msOFPreBuilt.SuspendLayout();
            this.msOFCustom.SuspendLayout();
            this.gbOFResultCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            //
            // tcTabControl
            //
            this.tcTabControl.Controls.Add(this.tpNameSplit);
            this.tcTabControl.Controls.Add(this.tpAddressVerify);
            this.tcTabControl.Controls.Add(this.tpGeoCode);
            this.tcTabControl.Controls.Add(this.tpPhoneEmail);
            this.tcTabControl.Controls.Add(this.tpPassThrough);
            this.tcTabControl.Controls.Add(this.tpOutputFilter);
            this.tcTabControl.Location = new System.Drawing.Point(12, 36);
            this.tcTabControl.Multiline = true;
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.Size = new System.Drawing.Size(652, 538);
            this.tcTabControl.TabIndex = 1;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler(this.tcTabControl_IndexChanged);
            // 
            // tpNameSplit
            // 
            this.tpNameSplit.Controls.Add(this.lkCommunityEdition0);
            this.tpNameSplit.Controls.Add(this.gbNSOutput);
            this.tpNameSplit.Controls.Add(this.gbNSInput);
            this.tpNameSplit.Controls.Add(this.bnNSOptions);
            this.tpNameSplit.Controls.Add(this.stNSDesc);
            this.tpNameSplit.Location = new System.Drawing.Point(4, 22);
            this.tpNameSplit.Name = "tpNameSplit";
            this.tpNameSplit.Padding = new System.Windows.Forms.Padding(3);
            this.tpNameSplit.Size = new System.Drawing.Size(644, 512);
            this.tpNameSplit.TabIndex = 0;
            this.tpNameSplit.Text = "Name";
            this.tpNameSplit.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition0
            // 
            this.lkCommunityEdition0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition0.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition0.Location = new System.Drawing.Point(122, 447);
            this.lkCommunityEdition0.Name = "lkCommunityEdition0";
            this.lkCommunityEdition0.Size = new System.Drawing.Size(401, 53);
            this.lkCommunityEdition0.TabIndex = 14;
            this.lkCommunityEdition0.TabStop = true;
            this.lkCommunityEdition0.Text = "You are currently using the Community Edition of this component. \r\nClick www.ven" +
    "dorx.example to purchase this component.";
            this.lkCommunityEdition0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition0.UseCompatibleTextRendering = true;
            this.lkCommunityEdition0.Visible = false;
            this.lkCommunityEdition0.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            //
            // gbNSOutput
            //
            this.gbNSOutput.BackColor = System.Drawing.Color.Transparent;
            this.gbNSOutput.Controls.Add(this.stNSStdCompanyName);
            this.gbNSOutput.Controls.Add(this.stNSOutput1);
            this.gbNSOutput.Controls.Add(this.cbNSStdCompanyName);
            this.gbNSOutput.Controls.Add(this.cbNSPrefix1);
            this.gbNSOutput.Controls.Add(this.stNSPrefix);
            this.gbNSOutput.Controls.Add(this.cbNSGender2);
            this.gbNSOutput.Controls.Add(this.stNSSalutation);
            this.gbNSOutput.Controls.Add(this.cbNSSuffix2);
            this.gbNSOutput.Controls.Add(this.cbNSFirst1);
            this.gbNSOutput.Controls.Add(this.cbNSLast2);
            this.gbNSOutput.Controls.Add(this.cbNSSalutation);
            this.gbNSOutput.Controls.Add(this.cbNSMiddle2);
            this.gbNSOutput.Controls.Add(this.stNSFirst);
            this.gbNSOutput.Controls.Add(this.cbNSFirst2);
            this.gbNSOutput.Controls.Add(this.cbNSMiddle1);
            this.gbNSOutput.Controls.Add(this.cbNSPrefix2);
            this.gbNSOutput.Controls.Add(this.stNSGender);
            this.gbNSOutput.Controls.Add(this.stNSOutput2);
            this.gbNSOutput.Controls.Add(this.stNSMiddle);
            this.gbNSOutput.Controls.Add(this.cbNSGender1);
            this.gbNSOutput.Controls.Add(this.cbNSLast1);
            this.gbNSOutput.Controls.Add(this.stNSLast);
            this.gbNSOutput.Controls.Add(this.stNSSuffix);
            this.gbNSOutput.Controls.Add(this.cbNSSuffix1);
            this.gbNSOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbNSOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbNSOutput.Location = new System.Drawing.Point(6, 150);
            this.gbNSOutput.Name = "gbNSOutput";
            this.gbNSOutput.Size = new System.Drawing.Size(629, 255);
            this.gbNSOutput.TabIndex = 2;
            this.gbNSOutput.TabStop = false;
            this.gbNSOutput.Text = "Output Components:";
            // 
            // stNSStdCompanyName
            // 
            this.stNSStdCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSStdCompanyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSStdCompanyName.Location = new System.Drawing.Point(6, 223);
            this.stNSStdCompanyName.Name = "stNSStdCompanyName";
            this.stNSStdCompanyName.Size = new System.Drawing.Size(176, 21);
            this.stNSStdCompanyName.TabIndex = 22;
            this.stNSStdCompanyName.Text = "Standardized Company Name:";
            this.stNSStdCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNSOutput1
            // 
            this.stNSOutput1.AutoSize = true;
            this.stNSOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stNSOutput1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSOutput1.Location = new System.Drawing.Point(185, 17);
            this.stNSOutput1.Name = "stNSOutput1";
            this.stNSOutput1.Size = new System.Drawing.Size(54, 13);
            this.stNSOutput1.TabIndex = 0;
            this.stNSOutput1.Text = "Name 1:";
            // 
            // cbNSStdCompanyName
            // 
            this.cbNSStdCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSStdCompanyName.FormattingEnabled = true;
            this.cbNSStdCompanyName.Location = new System.Drawing.Point(188, 224);
            this.cbNSStdCompanyName.Name = "cbNSStdCompanyName";
            this.cbNSStdCompanyName.Size = new System.Drawing.Size(210, 21);
            this.cbNSStdCompanyName.TabIndex = 23;
            // 
            // cbNSPrefix1
            // 
            this.cbNSPrefix1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSPrefix1.FormattingEnabled = true;
            this.cbNSPrefix1.Location = new System.Drawing.Point(188, 36);
            this.cbNSPrefix1.Name = "cbNSPrefix1";
            this.cbNSPrefix1.Size = new System.Drawing.Size(210, 21);
            this.cbNSPrefix1.TabIndex = 3;
            // 
            // stNSPrefix
            // 
            this.stNSPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSPrefix.Location = new System.Drawing.Point(6, 34);
            this.stNSPrefix.Name = "stNSPrefix";
            this.stNSPrefix.Size = new System.Drawing.Size(176, 21);
            this.stNSPrefix.TabIndex = 2;
            this.stNSPrefix.Text = "Prefix:";
            this.stNSPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNSGender2
            // 
            this.cbNSGender2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSGender2.FormattingEnabled = true;
            this.cbNSGender2.Location = new System.Drawing.Point(405, 169);
            this.cbNSGender2.Name = "cbNSGender2";
            this.cbNSGender2.Size = new System.Drawing.Size(210, 21);
            this.cbNSGender2.TabIndex = 21;
            // 
            // stNSSalutation
            // 
            this.stNSSalutation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSSalutation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSSalutation.Location = new System.Drawing.Point(6, 197);
            this.stNSSalutation.Name = "stNSSalutation";
            this.stNSSalutation.Size = new System.Drawing.Size(176, 21);
            this.stNSSalutation.TabIndex = 14;
            this.stNSSalutation.Text = "Salutation:";
            this.stNSSalutation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNSSuffix2
            // 
            this.cbNSSuffix2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSSuffix2.FormattingEnabled = true;
            this.cbNSSuffix2.Location = new System.Drawing.Point(405, 142);
            this.cbNSSuffix2.Name = "cbNSSuffix2";
            this.cbNSSuffix2.Size = new System.Drawing.Size(210, 21);
            this.cbNSSuffix2.TabIndex = 20;
            // 
            // cbNSFirst1
            // 
            this.cbNSFirst1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSFirst1.FormattingEnabled = true;
            this.cbNSFirst1.Location = new System.Drawing.Point(188, 63);
            this.cbNSFirst1.Name = "cbNSFirst1";
            this.cbNSFirst1.Size = new System.Drawing.Size(210, 21);
            this.cbNSFirst1.TabIndex = 5;
            // 
            // cbNSLast2
            // 
            this.cbNSLast2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSLast2.FormattingEnabled = true;
            this.cbNSLast2.Location = new System.Drawing.Point(405, 115);
            this.cbNSLast2.Name = "cbNSLast2";
            this.cbNSLast2.Size = new System.Drawing.Size(210, 21);
            this.cbNSLast2.TabIndex = 19;
            // 
            // cbNSSalutation
            // 
            this.cbNSSalutation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSSalutation.FormattingEnabled = true;
            this.cbNSSalutation.Location = new System.Drawing.Point(188, 198);
            this.cbNSSalutation.Name = "cbNSSalutation";
            this.cbNSSalutation.Size = new System.Drawing.Size(210, 21);
            this.cbNSSalutation.TabIndex = 15;
            //
            // cbNSMiddle2
            //
            this.cbNSMiddle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSMiddle2.FormattingEnabled = true;
            this.cbNSMiddle2.Location = new System.Drawing.Point(405, 88);
            this.cbNSMiddle2.Name = "cbNSMiddle2";
            this.cbNSMiddle2.Size = new System.Drawing.Size(210, 21);
            this.cbNSMiddle2.TabIndex = 18;
            //
            // stNSFirst
            //
            this.stNSFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSFirst.Location = new System.Drawing.Point(6, 61);
            this.stNSFirst.Name = "stNSFirst";
            this.stNSFirst.Size = new System.Drawing.Size(176, 21);
            this.stNSFirst.TabIndex = 4;
            this.stNSFirst.Text = "First Name:";
            this.stNSFirst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbNSFirst2
            //
            this.cbNSFirst2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSFirst2.FormattingEnabled = true;
            this.cbNSFirst2.Location = new System.Drawing.Point(405, 63);
            this.cbNSFirst2.Name = "cbNSFirst2";
            this.cbNSFirst2.Size = new System.Drawing.Size(210, 21);
            this.cbNSFirst2.TabIndex = 17;
            //
            // cbNSMiddle1
            //
            this.cbNSMiddle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSMiddle1.FormattingEnabled = true;
            this.cbNSMiddle1.Location = new System.Drawing.Point(188, 90);
            this.cbNSMiddle1.Name = "cbNSMiddle1";
            this.cbNSMiddle1.Size = new System.Drawing.Size(210, 21);
            this.cbNSMiddle1.TabIndex = 7;
            // 
            // cbNSPrefix2
            //
            this.cbNSPrefix2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSPrefix2.FormattingEnabled = true;
            this.cbNSPrefix2.Location = new System.Drawing.Point(405, 35);
            this.cbNSPrefix2.Name = "cbNSPrefix2";
            this.cbNSPrefix2.Size = new System.Drawing.Size(210, 21);
            this.cbNSPrefix2.TabIndex = 16;
            //
            // stNSGender
            // 
            this.stNSGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSGender.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSGender.Location = new System.Drawing.Point(6, 169);
            this.stNSGender.Name = "stNSGender";
            this.stNSGender.Size = new System.Drawing.Size(176, 21);
            this.stNSGender.TabIndex = 12;
            this.stNSGender.Text = "Gender:";
            this.stNSGender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // stNSOutput2
            //
            this.stNSOutput2.AutoSize = true;
            this.stNSOutput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stNSOutput2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSOutput2.Location = new System.Drawing.Point(402, 16);
            this.stNSOutput2.Name = "stNSOutput2";
            this.stNSOutput2.Size = new System.Drawing.Size(54, 13);
            this.stNSOutput2.TabIndex = 1;
            this.stNSOutput2.Text = "Name 2:";
            // 
            // stNSMiddle
            // 
            this.stNSMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSMiddle.Location = new System.Drawing.Point(6, 88);
            this.stNSMiddle.Name = "stNSMiddle";
            this.stNSMiddle.Size = new System.Drawing.Size(176, 21);
            this.stNSMiddle.TabIndex = 6;
            this.stNSMiddle.Text = "Middle Name:";
            this.stNSMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbNSGender1
            //
            this.cbNSGender1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSGender1.FormattingEnabled = true;
            this.cbNSGender1.Location = new System.Drawing.Point(188, 171);
            this.cbNSGender1.Name = "cbNSGender1";
            this.cbNSGender1.Size = new System.Drawing.Size(210, 21);
            this.cbNSGender1.TabIndex = 13;
            // 
            // cbNSLast1
            //
            this.cbNSLast1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSLast1.FormattingEnabled = true;
            this.cbNSLast1.Location = new System.Drawing.Point(188, 117);
            this.cbNSLast1.Name = "cbNSLast1";
            this.cbNSLast1.Size = new System.Drawing.Size(210, 21);
            this.cbNSLast1.TabIndex = 9;
            //
            // stNSLast
            // 
            this.stNSLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSLast.Location = new System.Drawing.Point(6, 115);
            this.stNSLast.Name = "stNSLast";
            this.stNSLast.Size = new System.Drawing.Size(176, 21);
            this.stNSLast.TabIndex = 8;
            this.stNSLast.Text = "Last Name:";
            this.stNSLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // stNSSuffix
            //
            this.stNSSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSSuffix.Location = new System.Drawing.Point(6, 142);
            this.stNSSuffix.Name = "stNSSuffix";
            this.stNSSuffix.Size = new System.Drawing.Size(176, 21);
            this.stNSSuffix.TabIndex = 10;
            this.stNSSuffix.Text = "Suffix:";
            this.stNSSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbNSSuffix1
            //
            this.cbNSSuffix1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSSuffix1.FormattingEnabled = true;
            this.cbNSSuffix1.Location = new System.Drawing.Point(188, 144);
            this.cbNSSuffix1.Name = "cbNSSuffix1";
            this.cbNSSuffix1.Size = new System.Drawing.Size(210, 21);
            this.cbNSSuffix1.TabIndex = 11;
            // 
            // gbNSInput
            // 
            this.gbNSInput.BackColor = System.Drawing.Color.Transparent;
            this.gbNSInput.Controls.Add(this.stNSCompanyName);
            this.gbNSInput.Controls.Add(this.cbNSCompanyName);
            this.gbNSInput.Controls.Add(this.stNSFullName);
            this.gbNSInput.Controls.Add(this.cbNSFullName);
            this.gbNSInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbNSInput.ForeColor = System.Drawing.Color.Blue;
            this.gbNSInput.Location = new System.Drawing.Point(6, 64);
            this.gbNSInput.Name = "gbNSInput";
            this.gbNSInput.Size = new System.Drawing.Size(629, 80);
            this.gbNSInput.TabIndex = 1;
            this.gbNSInput.TabStop = false;
            this.gbNSInput.Text = "Input Name";
            //
            // stNSCompanyName
            //
            this.stNSCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSCompanyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSCompanyName.Location = new System.Drawing.Point(88, 47);
            this.stNSCompanyName.Name = "stNSCompanyName";
            this.stNSCompanyName.Size = new System.Drawing.Size(94, 21);
            this.stNSCompanyName.TabIndex = 2;
            this.stNSCompanyName.Text = "Company Name:";
            this.stNSCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbNSCompanyName
            //
            this.cbNSCompanyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNSCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSCompanyName.FormattingEnabled = true;
            this.cbNSCompanyName.Location = new System.Drawing.Point(188, 47);
            this.cbNSCompanyName.Name = "cbNSCompanyName";
            this.cbNSCompanyName.Size = new System.Drawing.Size(210, 21);
            this.cbNSCompanyName.TabIndex = 3;
            this.cbNSCompanyName.SelectedIndexChanged += new System.EventHandler(this.cbInName_SelectedIndexChanged);
            //
            // stNSFullName
            //
            this.stNSFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stNSFullName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSFullName.Location = new System.Drawing.Point(88, 20);
            this.stNSFullName.Name = "stNSFullName";
            this.stNSFullName.Size = new System.Drawing.Size(94, 21);
            this.stNSFullName.TabIndex = 0;
            this.stNSFullName.Text = "Full Name:";
            this.stNSFullName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbNSFullName
            //
            this.cbNSFullName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNSFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbNSFullName.FormattingEnabled = true;
            this.cbNSFullName.Location = new System.Drawing.Point(188, 20);
            this.cbNSFullName.Name = "cbNSFullName";
            this.cbNSFullName.Size = new System.Drawing.Size(210, 21);
            this.cbNSFullName.TabIndex = 1;
            this.cbNSFullName.SelectedIndexChanged += new System.EventHandler(this.cbInName_SelectedIndexChanged);
            //
            // bnNSOptions
            //
            this.bnNSOptions.Location = new System.Drawing.Point(6, 411);
            this.bnNSOptions.Name = "bnNSOptions";
            this.bnNSOptions.Size = new System.Drawing.Size(157, 23);
            this.bnNSOptions.TabIndex = 3;
            this.bnNSOptions.Text = "Name Parse Options...";
            this.bnNSOptions.UseVisualStyleBackColor = true;
            this.bnNSOptions.Click += new System.EventHandler(this.bnNSOptions_Click);
            // 
            // stNSDesc
            // 
            this.stNSDesc.Location = new System.Drawing.Point(12, 12);
            this.stNSDesc.Name = "stNSDesc";
            this.stNSDesc.Size = new System.Drawing.Size(451, 49);
            this.stNSDesc.TabIndex = 0;
            this.stNSDesc.Text = "Parse and genderize a full name into its respective components.  Also generates s" +
    "alutations and allows you to filter out detected company names, vulgarities, and" +
    "/or suspicious names."; 
            //
            // tpAddressVerify
            //
            this.tpAddressVerify.Controls.Add(this.lkCommunityEdition1);
            this.tpAddressVerify.Controls.Add(this.gbAVOutput);
            this.tpAddressVerify.Controls.Add(this.gbAVInput);
            this.tpAddressVerify.Controls.Add(this.bnAVOptions);
            this.tpAddressVerify.Controls.Add(this.stAVDesc);
            this.tpAddressVerify.Location = new System.Drawing.Point(4, 22);
            this.tpAddressVerify.Name = "tpAddressVerify";
            this.tpAddressVerify.Padding = new System.Windows.Forms.Padding(3);
            this.tpAddressVerify.Size = new System.Drawing.Size(644, 512);
            this.tpAddressVerify.TabIndex = 1;
            this.tpAddressVerify.Text = "Address";
            this.tpAddressVerify.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition1
            // 
            this.lkCommunityEdition1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition1.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition1.Location = new System.Drawing.Point(122, 435);
            this.lkCommunityEdition1.Name = "lkCommunityEdition1";
            this.lkCommunityEdition1.Size = new System.Drawing.Size(401, 53);
            this.lkCommunityEdition1.TabIndex = 15;
            this.lkCommunityEdition1.TabStop = true;
            this.lkCommunityEdition1.Text = "You are currently using the Community Edition of this component. \r\nClick www.ven" +
    "dorx.example to purchase this component.";
            this.lkCommunityEdition1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition1.UseCompatibleTextRendering = true;
            this.lkCommunityEdition1.Visible = false;
            this.lkCommunityEdition1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            //
            // gbAVOutput
            //
            this.gbAVOutput.BackColor = System.Drawing.Color.Transparent;
            this.gbAVOutput.Controls.Add(this.cbAVOutNorviraDataAddressKeyBase);
            this.gbAVOutput.Controls.Add(this.stAVOutNorviraDataAddressKeyBase);
            this.gbAVOutput.Controls.Add(this.cbAVOutNorviraDataAddressKey);
            this.gbAVOutput.Controls.Add(this.stAVOutNorviraDataAddressKey);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressKey);
            this.gbAVOutput.Controls.Add(this.stAVOutAddressKey);
            this.gbAVOutput.Controls.Add(this.cbAVOutCountry);
            this.gbAVOutput.Controls.Add(this.bnAVAdditionalInfo);
            this.gbAVOutput.Controls.Add(this.stAVOutCountry);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddress);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress2);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddress2);
            this.gbAVOutput.Controls.Add(this.stAVOutCity);
            this.gbAVOutput.Controls.Add(this.cbAVOutCity);
            this.gbAVOutput.Controls.Add(this.stAVOutState);
            this.gbAVOutput.Controls.Add(this.cbAVOutState);
            this.gbAVOutput.Controls.Add(this.stAVOutzip);
            this.gbAVOutput.Controls.Add(this.cbAVOutZip);
            this.gbAVOutput.Controls.Add(this.stSelectOutput);
            this.gbAVOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbAVOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbAVOutput.Location = new System.Drawing.Point(307, 79);
            this.gbAVOutput.Name = "gbAVOutput";
            this.gbAVOutput.Size = new System.Drawing.Size(328, 308);
            this.gbAVOutput.TabIndex = 2;
            this.gbAVOutput.TabStop = false;
            this.gbAVOutput.Text = "Output Address";
            //
            // cbAVOutNorviraDataAddressKeyBase
            //
            this.cbAVOutNorviraDataAddressKeyBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutNorviraDataAddressKeyBase.FormattingEnabled = true;
            this.cbAVOutNorviraDataAddressKeyBase.Location = new System.Drawing.Point(154, 231);
            this.cbAVOutNorviraDataAddressKeyBase.Name = "cbAVOutNorviraDataAddressKeyBase";
            this.cbAVOutNorviraDataAddressKeyBase.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutNorviraDataAddressKeyBase.TabIndex = 15;
            //
            // stAVOutNorviraDataAddressKeyBase
            //
            this.stAVOutNorviraDataAddressKeyBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutNorviraDataAddressKeyBase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutNorviraDataAddressKeyBase.Location = new System.Drawing.Point(2, 230);
            this.stAVOutNorviraDataAddressKeyBase.Name = "stAVOutNorviraDataAddressKeyBase";
            this.stAVOutNorviraDataAddressKeyBase.Size = new System.Drawing.Size(143, 29);
            this.stAVOutNorviraDataAddressKeyBase.TabIndex = 18;
            this.stAVOutNorviraDataAddressKeyBase.Text = "Vendorx Address Key base:";
            this.stAVOutNorviraDataAddressKeyBase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutNorviraDataAddressKey
            //
            this.cbAVOutNorviraDataAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutNorviraDataAddressKey.FormattingEnabled = true;
            this.cbAVOutNorviraDataAddressKey.Location = new System.Drawing.Point(154, 206);
            this.cbAVOutNorviraDataAddressKey.Name = "cbAVOutNorviraDataAddressKey";
            this.cbAVOutNorviraDataAddressKey.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutNorviraDataAddressKey.TabIndex = 14;
            //
            // stAVOutNorviraDataAddressKey
            //
            this.stAVOutNorviraDataAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutNorviraDataAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutNorviraDataAddressKey.Location = new System.Drawing.Point(8, 206);
            this.stAVOutNorviraDataAddressKey.Name = "stAVOutNorviraDataAddressKey";
            this.stAVOutNorviraDataAddressKey.Size = new System.Drawing.Size(143, 21);
            this.stAVOutNorviraDataAddressKey.TabIndex = 16;
            this.stAVOutNorviraDataAddressKey.Text = "Vendorx Address Key:";
            this.stAVOutNorviraDataAddressKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutAddressKey
            //
            this.cbAVOutAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutAddressKey.FormattingEnabled = true;
            this.cbAVOutAddressKey.Location = new System.Drawing.Point(155, 179);
            this.cbAVOutAddressKey.Name = "cbAVOutAddressKey";
            this.cbAVOutAddressKey.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutAddressKey.TabIndex = 13;
            //
            // stAVOutAddressKey
            //
            this.stAVOutAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddressKey.Location = new System.Drawing.Point(6, 179);
            this.stAVOutAddressKey.Name = "stAVOutAddressKey";
            this.stAVOutAddressKey.Size = new System.Drawing.Size(143, 21);
            this.stAVOutAddressKey.TabIndex = 12;
            this.stAVOutAddressKey.Text = "Address Key:";
            this.stAVOutAddressKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutCountry
            //
            this.cbAVOutCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutCountry.FormattingEnabled = true;
            this.cbAVOutCountry.Location = new System.Drawing.Point(155, 151);
            this.cbAVOutCountry.Name = "cbAVOutCountry";
            this.cbAVOutCountry.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutCountry.TabIndex = 11;
            this.cbAVOutCountry.TextChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            //
            // bnAVAdditionalInfo
            //
            this.bnAVAdditionalInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnAVAdditionalInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnAVAdditionalInfo.Location = new System.Drawing.Point(9, 269);
            this.bnAVAdditionalInfo.Name = "bnAVAdditionalInfo";
            this.bnAVAdditionalInfo.Size = new System.Drawing.Size(226, 23);
            this.bnAVAdditionalInfo.TabIndex = 16;
            this.bnAVAdditionalInfo.Text = "Additional Output Columns...";
            this.bnAVAdditionalInfo.UseVisualStyleBackColor = true;
            this.bnAVAdditionalInfo.Click += new System.EventHandler(this.bnAVAdditionalInfo_Click);
            //
            // stAVOutCountry
            //
            this.stAVOutCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutCountry.Location = new System.Drawing.Point(6, 151);
            this.stAVOutCountry.Name = "stAVOutCountry";
            this.stAVOutCountry.Size = new System.Drawing.Size(143, 21);
            this.stAVOutCountry.TabIndex = 10;
            this.stAVOutCountry.Text = "Country Code:";
            this.stAVOutCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutAddress
            //
            this.cbAVOutAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutAddress.FormattingEnabled = true;
            this.cbAVOutAddress.Location = new System.Drawing.Point(155, 15);
            this.cbAVOutAddress.Name = "cbAVOutAddress";
            this.cbAVOutAddress.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutAddress.TabIndex = 1;
            this.cbAVOutAddress.TextChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            //
            // stAVOutAddress
            //
            this.stAVOutAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress.Location = new System.Drawing.Point(6, 16);
            this.stAVOutAddress.Name = "stAVOutAddress";
            this.stAVOutAddress.Size = new System.Drawing.Size(143, 21);
            this.stAVOutAddress.TabIndex = 0;
            this.stAVOutAddress.Text = "Address:";
            this.stAVOutAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // stAVOutAddress2
            //
            this.stAVOutAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress2.Location = new System.Drawing.Point(6, 42);
            this.stAVOutAddress2.Name = "stAVOutAddress2";
            this.stAVOutAddress2.Size = new System.Drawing.Size(143, 21);
            this.stAVOutAddress2.TabIndex = 2;
            this.stAVOutAddress2.Text = "Address 2:";
            this.stAVOutAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutAddress2
            //
            this.cbAVOutAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutAddress2.FormattingEnabled = true;
            this.cbAVOutAddress2.Location = new System.Drawing.Point(155, 42);
            this.cbAVOutAddress2.Name = "cbAVOutAddress2";
            this.cbAVOutAddress2.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutAddress2.TabIndex = 3;
            this.cbAVOutAddress2.TextChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            //
            // stAVOutCity
            //
            this.stAVOutCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutCity.Location = new System.Drawing.Point(6, 70);
            this.stAVOutCity.Name = "stAVOutCity";
            this.stAVOutCity.Size = new System.Drawing.Size(143, 21);
            this.stAVOutCity.TabIndex = 4;
            this.stAVOutCity.Text = "City:";
            this.stAVOutCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutCity
            //
            this.cbAVOutCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutCity.FormattingEnabled = true;
            this.cbAVOutCity.Location = new System.Drawing.Point(155, 70);
            this.cbAVOutCity.Name = "cbAVOutCity";
            this.cbAVOutCity.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutCity.TabIndex = 5;
            this.cbAVOutCity.TextChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            //
            // stAVOutState
            //
            this.stAVOutState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutState.Location = new System.Drawing.Point(6, 96);
            this.stAVOutState.Name = "stAVOutState";
            this.stAVOutState.Size = new System.Drawing.Size(143, 21);
            this.stAVOutState.TabIndex = 6;
            this.stAVOutState.Text = "State/Province:";
            this.stAVOutState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutState
            //
            this.cbAVOutState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutState.FormattingEnabled = true;
            this.cbAVOutState.Location = new System.Drawing.Point(155, 97);
            this.cbAVOutState.Name = "cbAVOutState";
            this.cbAVOutState.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutState.TabIndex = 7;
            this.cbAVOutState.TextChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            //
            // stAVOutzip
            //
            this.stAVOutzip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVOutzip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutzip.Location = new System.Drawing.Point(6, 124);
            this.stAVOutzip.Name = "stAVOutzip";
            this.stAVOutzip.Size = new System.Drawing.Size(143, 21);
            this.stAVOutzip.TabIndex = 8;
            this.stAVOutzip.Text = "Zip/Postal Code:";
            this.stAVOutzip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutZip
            //
            this.cbAVOutZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVOutZip.FormattingEnabled = true;
            this.cbAVOutZip.Location = new System.Drawing.Point(155, 124);
            this.cbAVOutZip.Name = "cbAVOutZip";
            this.cbAVOutZip.Size = new System.Drawing.Size(164, 21);
            this.cbAVOutZip.TabIndex = 9;
            this.cbAVOutZip.TextChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            // 
            // stSelectOutput
            // 
            this.stSelectOutput.AutoSize = true;
            this.stSelectOutput.ForeColor = System.Drawing.Color.Crimson;
            this.stSelectOutput.Location = new System.Drawing.Point(172, 274);
            this.stSelectOutput.Name = "stSelectOutput";
            this.stSelectOutput.Size = new System.Drawing.Size(135, 13);
            this.stSelectOutput.TabIndex = 17;
            this.stSelectOutput.Text = "<-- Select Output Here";
            this.stSelectOutput.Visible = false;
            //
            // gbAVInput
            //
            this.gbAVInput.BackColor = System.Drawing.Color.Transparent;
            this.gbAVInput.Controls.Add(this.bnAVInputColumns);
            this.gbAVInput.Controls.Add(this.stAVInCountry);
            this.gbAVInput.Controls.Add(this.cbAVInCountry);
            this.gbAVInput.Controls.Add(this.stAVInLast);
            this.gbAVInput.Controls.Add(this.cbAVInLast);
            this.gbAVInput.Controls.Add(this.stAVInCompany);
            this.gbAVInput.Controls.Add(this.cbAVInCompany);
            this.gbAVInput.Controls.Add(this.stAVInAddress);
            this.gbAVInput.Controls.Add(this.cbAVInAddress);
            this.gbAVInput.Controls.Add(this.stAVInAddress2);
            this.gbAVInput.Controls.Add(this.cbAVInAddress2);
            this.gbAVInput.Controls.Add(this.stAVInCity);
            this.gbAVInput.Controls.Add(this.cbAVInCity);
            this.gbAVInput.Controls.Add(this.stAVInState);
            this.gbAVInput.Controls.Add(this.cbAVInState);
            this.gbAVInput.Controls.Add(this.stAVInZip);
            this.gbAVInput.Controls.Add(this.cbAVInZip);
            this.gbAVInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbAVInput.ForeColor = System.Drawing.Color.Blue;
            this.gbAVInput.Location = new System.Drawing.Point(6, 79);
            this.gbAVInput.Name = "gbAVInput";
            this.gbAVInput.Size = new System.Drawing.Size(295, 308);
            this.gbAVInput.TabIndex = 1;
            this.gbAVInput.TabStop = false;
            this.gbAVInput.Text = "Input Address";
            //
            // bnAVInputColumns
            //
            this.bnAVInputColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnAVInputColumns.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnAVInputColumns.Location = new System.Drawing.Point(20, 268);
            this.bnAVInputColumns.Name = "bnAVInputColumns";
            this.bnAVInputColumns.Size = new System.Drawing.Size(226, 23);
            this.bnAVInputColumns.TabIndex = 16;
            this.bnAVInputColumns.Text = "Additional Input Columns...";
            this.bnAVInputColumns.UseVisualStyleBackColor = true;
            this.bnAVInputColumns.Click += new System.EventHandler(this.bnAVInputColumns_Click);
            // 
            // stAVInCountry
            // 
            this.stAVInCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVInCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVInCountry.Location = new System.Drawing.Point(6, 205);
            this.stAVInCountry.Name = "stAVInCountry";
            this.stAVInCountry.Size = new System.Drawing.Size(111, 20);
            this.stAVInCountry.TabIndex = 14;
            this.stAVInCountry.Text = "Country Code:";
            this.stAVInCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVInCountry
            //
            this.cbAVInCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAVInCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVInCountry.FormattingEnabled = true;
            this.cbAVInCountry.Location = new System.Drawing.Point(123, 204);
            this.cbAVInCountry.Name = "cbAVInCountry";
            this.cbAVInCountry.Size = new System.Drawing.Size(164, 21);
            this.cbAVInCountry.TabIndex = 15;
            // 
            // stAVInLast
            // 
            this.stAVInLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVInLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVInLast.Location = new System.Drawing.Point(6, 16);
            this.stAVInLast.Name = "stAVInLast";
            this.stAVInLast.Size = new System.Drawing.Size(111, 20);
            this.stAVInLast.TabIndex = 0;
            this.stAVInLast.Text = "Last Name:";
            this.stAVInLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVInLast
            //
            this.cbAVInLast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAVInLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVInLast.FormattingEnabled = true;
            this.cbAVInLast.Location = new System.Drawing.Point(123, 15);
            this.cbAVInLast.Name = "cbAVInLast";
            this.cbAVInLast.Size = new System.Drawing.Size(164, 21);
            this.cbAVInLast.TabIndex = 1;
            //
            // stAVInCompany
            //
            this.stAVInCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVInCompany.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVInCompany.Location = new System.Drawing.Point(6, 43);
            this.stAVInCompany.Name = "stAVInCompany";
            this.stAVInCompany.Size = new System.Drawing.Size(111, 20);
            this.stAVInCompany.TabIndex = 2;
            this.stAVInCompany.Text = "Company:";
            this.stAVInCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVInCompany
            //
            this.cbAVInCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAVInCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVInCompany.FormattingEnabled = true;
            this.cbAVInCompany.Location = new System.Drawing.Point(123, 42);
            this.cbAVInCompany.Name = "cbAVInCompany";
            this.cbAVInCompany.Size = new System.Drawing.Size(164, 21);
            this.cbAVInCompany.TabIndex = 3;
            //
            // stAVInAddress
            //
            this.stAVInAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVInAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVInAddress.Location = new System.Drawing.Point(6, 69);
            this.stAVInAddress.Name = "stAVInAddress";
            this.stAVInAddress.Size = new System.Drawing.Size(111, 20);
            this.stAVInAddress.TabIndex = 4;
            this.stAVInAddress.Text = "Address:";
            this.stAVInAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVInAddress
            //
            this.cbAVInAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAVInAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVInAddress.FormattingEnabled = true;
            this.cbAVInAddress.Location = new System.Drawing.Point(123, 69);
            this.cbAVInAddress.Name = "cbAVInAddress";
            this.cbAVInAddress.Size = new System.Drawing.Size(164, 21);
            this.cbAVInAddress.TabIndex = 5;
            this.cbAVInAddress.SelectedIndexChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            //
            // stAVInAddress2
            //
            this.stAVInAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVInAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVInAddress2.Location = new System.Drawing.Point(6, 97);
            this.stAVInAddress2.Name = "stAVInAddress2";
            this.stAVInAddress2.Size = new System.Drawing.Size(111, 20);
            this.stAVInAddress2.TabIndex = 6;
            this.stAVInAddress2.Text = "Address 2:";
            this.stAVInAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVInAddress2
            //
            this.cbAVInAddress2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAVInAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVInAddress2.FormattingEnabled = true;
            this.cbAVInAddress2.Location = new System.Drawing.Point(123, 96);
            this.cbAVInAddress2.Name = "cbAVInAddress2";
            this.cbAVInAddress2.Size = new System.Drawing.Size(164, 21);
            this.cbAVInAddress2.TabIndex = 7;
            //
            // stAVInCity
            //
            this.stAVInCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVInCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVInCity.Location = new System.Drawing.Point(6, 124);
            this.stAVInCity.Name = "stAVInCity";
            this.stAVInCity.Size = new System.Drawing.Size(111, 20);
            this.stAVInCity.TabIndex = 8;
            this.stAVInCity.Text = "City:";
            this.stAVInCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVInCity
            //
            this.cbAVInCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAVInCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVInCity.FormattingEnabled = true;
            this.cbAVInCity.Location = new System.Drawing.Point(123, 123);
            this.cbAVInCity.Name = "cbAVInCity";
            this.cbAVInCity.Size = new System.Drawing.Size(164, 21);
            this.cbAVInCity.TabIndex = 9;
            this.cbAVInCity.SelectedIndexChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            //
            // stAVInState
            //
            this.stAVInState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVInState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVInState.Location = new System.Drawing.Point(6, 150);
            this.stAVInState.Name = "stAVInState";
            this.stAVInState.Size = new System.Drawing.Size(111, 20);
            this.stAVInState.TabIndex = 10;
            this.stAVInState.Text = "State/Province:";
            this.stAVInState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVInState
            //
            this.cbAVInState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAVInState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVInState.FormattingEnabled = true;
            this.cbAVInState.Location = new System.Drawing.Point(123, 150);
            this.cbAVInState.Name = "cbAVInState";
            this.cbAVInState.Size = new System.Drawing.Size(164, 21);
            this.cbAVInState.TabIndex = 11;
            this.cbAVInState.SelectedIndexChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            //
            // stAVInZip
            //
            this.stAVInZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stAVInZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVInZip.Location = new System.Drawing.Point(6, 178);
            this.stAVInZip.Name = "stAVInZip";
            this.stAVInZip.Size = new System.Drawing.Size(111, 20);
            this.stAVInZip.TabIndex = 12;
            this.stAVInZip.Text = "Zip/Postal Code:";
            this.stAVInZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVInZip
            //
            this.cbAVInZip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAVInZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbAVInZip.FormattingEnabled = true;
            this.cbAVInZip.Location = new System.Drawing.Point(123, 177);
            this.cbAVInZip.Name = "cbAVInZip";
            this.cbAVInZip.Size = new System.Drawing.Size(164, 21);
            this.cbAVInZip.TabIndex = 13;
            this.cbAVInZip.SelectedIndexChanged += new System.EventHandler(this.cbAVInAddress_SelectedIndexChanged);
            // 
            // bnAVOptions
            //
            this.bnAVOptions.Location = new System.Drawing.Point(196, 408);
            this.bnAVOptions.Name = "bnAVOptions";
            this.bnAVOptions.Size = new System.Drawing.Size(226, 23);
            this.bnAVOptions.TabIndex = 3;
            this.bnAVOptions.Text = "Address Verify Options...";
            this.bnAVOptions.UseVisualStyleBackColor = true;
            this.bnAVOptions.Click += new System.EventHandler(this.bnAVOptions_Click);
            // 
            // stAVDesc
            // 
            this.stAVDesc.Location = new System.Drawing.Point(12, 12);
            this.stAVDesc.Name = "stAVDesc";
            this.stAVDesc.Size = new System.Drawing.Size(623, 82);
            this.stAVDesc.TabIndex = 0;
            this.stAVDesc.Text = resources.GetString("stAVDesc.Text");
            // 
            // tpGeoCode
            // 
            this.tpGeoCode.Controls.Add(this.gbGCReprocessInput);
            this.tpGeoCode.Controls.Add(this.lkCommunityEdition2);
            this.tpGeoCode.Controls.Add(this.gbGCResolution);
            this.tpGeoCode.Controls.Add(this.gbGCInput);
            this.tpGeoCode.Controls.Add(this.stGCDesc);
            this.tpGeoCode.Controls.Add(this.gbGCOutput);
            this.tpGeoCode.Location = new System.Drawing.Point(4, 22);
            this.tpGeoCode.Name = "tpGeoCode";
            this.tpGeoCode.Size = new System.Drawing.Size(644, 512);
            this.tpGeoCode.TabIndex = 6;
            this.tpGeoCode.Text = "GeoCode";
            this.tpGeoCode.UseVisualStyleBackColor = true;
            //
            // gbGCReprocessInput
            //
            this.gbGCReprocessInput.BackColor = System.Drawing.Color.Transparent;
            this.gbGCReprocessInput.Controls.Add(this.stGCInputInfo);
            this.gbGCReprocessInput.Controls.Add(this.cbGCInLongitude);
            this.gbGCReprocessInput.Controls.Add(this.stGInlLongitude);
            this.gbGCReprocessInput.Controls.Add(this.cbGCInLatitude);
            this.gbGCReprocessInput.Controls.Add(this.stGInLatitude);
            this.gbGCReprocessInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGCReprocessInput.ForeColor = System.Drawing.Color.Blue;
            this.gbGCReprocessInput.Location = new System.Drawing.Point(356, 97);
            this.gbGCReprocessInput.Name = "gbGCReprocessInput";
            this.gbGCReprocessInput.Size = new System.Drawing.Size(279, 144);
            this.gbGCReprocessInput.TabIndex = 5;
            this.gbGCReprocessInput.TabStop = false;
            this.gbGCReprocessInput.Text = "Reprocess Inputs";
            //
            // stGCInputInfo
            //
            this.stGCInputInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCInputInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCInputInfo.Location = new System.Drawing.Point(11, 72);
            this.stGCInputInfo.Name = "stGCInputInfo";
            this.stGCInputInfo.Size = new System.Drawing.Size(266, 67);
            this.stGCInputInfo.TabIndex = 4;
            this.stGCInputInfo.Text = resources.GetString("stGCInputInfo.Text");
            //
            // cbGCInLongitude
            //
            this.cbGCInLongitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGCInLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCInLongitude.FormattingEnabled = true;
            this.cbGCInLongitude.Location = new System.Drawing.Point(105, 43);
            this.cbGCInLongitude.Name = "cbGCInLongitude";
            this.cbGCInLongitude.Size = new System.Drawing.Size(164, 21);
            this.cbGCInLongitude.TabIndex = 3;
            //
            // stGInlLongitude
            //
            this.stGInlLongitude.BackColor = System.Drawing.Color.Transparent;
            this.stGInlLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGInlLongitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGInlLongitude.Location = new System.Drawing.Point(6, 43);
            this.stGInlLongitude.Name = "stGInlLongitude";
            this.stGInlLongitude.Size = new System.Drawing.Size(98, 21);
            this.stGInlLongitude.TabIndex = 2;
            this.stGInlLongitude.Text = "Longitude:";
            this.stGInlLongitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbGCInLatitude
            //
            this.cbGCInLatitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGCInLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCInLatitude.FormattingEnabled = true;
            this.cbGCInLatitude.Location = new System.Drawing.Point(105, 15);
            this.cbGCInLatitude.Name = "cbGCInLatitude";
            this.cbGCInLatitude.Size = new System.Drawing.Size(164, 21);
            this.cbGCInLatitude.TabIndex = 1;
            //
            // stGInLatitude
            //
            this.stGInLatitude.BackColor = System.Drawing.Color.Transparent;
            this.stGInLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGInLatitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGInLatitude.Location = new System.Drawing.Point(6, 16);
            this.stGInLatitude.Name = "stGInLatitude";
            this.stGInLatitude.Size = new System.Drawing.Size(98, 21);
            this.stGInLatitude.TabIndex = 0;
            this.stGInLatitude.Text = "Latitude:";
            this.stGInLatitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lkCommunityEdition2
            //
            this.lkCommunityEdition2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition2.LinkArea = new System.Windows.Forms.LinkArea(105, 21);
            this.lkCommunityEdition2.Location = new System.Drawing.Point(122, 31);
            this.lkCommunityEdition2.Name = "lkCommunityEdition2";
            this.lkCommunityEdition2.Size = new System.Drawing.Size(401, 53);
            this.lkCommunityEdition2.TabIndex = 15;
            this.lkCommunityEdition2.TabStop = true;
            this.lkCommunityEdition2.Text = "You are currently using the Community Edition of this component. \r\nThis feature " +
    "is not  available.  Click www.vendorx.example to purchase this component to enab" +
    "le this and other features.";
            this.lkCommunityEdition2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition2.UseCompatibleTextRendering = true;
            this.lkCommunityEdition2.Visible = false;
            this.lkCommunityEdition2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            //
            // gbGCResolution
            //
            this.gbGCResolution.BackColor = System.Drawing.Color.Transparent;
            this.gbGCResolution.Controls.Add(this.pbGCHighCan);
            this.gbGCResolution.Controls.Add(this.pbGCMediumCan);
            this.gbGCResolution.Controls.Add(this.pbGCLowCan);
            this.gbGCResolution.Controls.Add(this.pbGCNoneCan);
            this.gbGCResolution.Controls.Add(this.stGCLowCan);
            this.gbGCResolution.Controls.Add(this.stGCMediumCan);
            this.gbGCResolution.Controls.Add(this.stGCHighCan);
            this.gbGCResolution.Controls.Add(this.stGCResolutionCan);
            this.gbGCResolution.Controls.Add(this.pbGCHigh);
            this.gbGCResolution.Controls.Add(this.pbGCMedium);
            this.gbGCResolution.Controls.Add(this.pbGCLow);
            this.gbGCResolution.Controls.Add(this.pbGCNone);
            this.gbGCResolution.Controls.Add(this.stGCLow);
            this.gbGCResolution.Controls.Add(this.stGCMedium);
            this.gbGCResolution.Controls.Add(this.stGCHigh);
            this.gbGCResolution.Controls.Add(this.stGCResolution);
            this.gbGCResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGCResolution.ForeColor = System.Drawing.Color.Blue;
            this.gbGCResolution.Location = new System.Drawing.Point(6, 392);
            this.gbGCResolution.Name = "gbGCResolution";
            this.gbGCResolution.Size = new System.Drawing.Size(629, 106);
            this.gbGCResolution.TabIndex = 3;
            this.gbGCResolution.TabStop = false;
            this.gbGCResolution.Text = "GeoCoding Resolution";
            //
            // pbGCHighCan
            //
            this.pbGCHighCan.Image = ((System.Drawing.Image)(resources.GetObject("pbGCHighCan.Image")));
            this.pbGCHighCan.Location = new System.Drawing.Point(224, 37);
            this.pbGCHighCan.Name = "pbGCHighCan";
            this.pbGCHighCan.Size = new System.Drawing.Size(17, 59);
            this.pbGCHighCan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGCHighCan.TabIndex = 18;
            this.pbGCHighCan.TabStop = false;
            //
            // pbGCMediumCan
            //
            this.pbGCMediumCan.Image = ((System.Drawing.Image)(resources.GetObject("pbGCMediumCan.Image")));
            this.pbGCMediumCan.Location = new System.Drawing.Point(224, 37);
            this.pbGCMediumCan.Name = "pbGCMediumCan";
            this.pbGCMediumCan.Size = new System.Drawing.Size(17, 59);
            this.pbGCMediumCan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGCMediumCan.TabIndex = 17;
            this.pbGCMediumCan.TabStop = false;
            //
            // pbGCLowCan
            //
            this.pbGCLowCan.Image = ((System.Drawing.Image)(resources.GetObject("pbGCLowCan.Image")));
            this.pbGCLowCan.Location = new System.Drawing.Point(224, 37);
            this.pbGCLowCan.Name = "pbGCLowCan";
            this.pbGCLowCan.Size = new System.Drawing.Size(17, 59);
            this.pbGCLowCan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGCLowCan.TabIndex = 16;
            this.pbGCLowCan.TabStop = false;
            //
            // pbGCNoneCan
            //
            this.pbGCNoneCan.Image = ((System.Drawing.Image)(resources.GetObject("pbGCNoneCan.Image")));
            this.pbGCNoneCan.Location = new System.Drawing.Point(224, 37);
            this.pbGCNoneCan.Name = "pbGCNoneCan";
            this.pbGCNoneCan.Size = new System.Drawing.Size(17, 59);
            this.pbGCNoneCan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGCNoneCan.TabIndex = 15;
            this.pbGCNoneCan.TabStop = false;
            //
            // stGCLowCan
            //
            this.stGCLowCan.BackColor = System.Drawing.Color.Transparent;
            this.stGCLowCan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCLowCan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCLowCan.Location = new System.Drawing.Point(243, 75);
            this.stGCLowCan.Name = "stGCLowCan";
            this.stGCLowCan.Size = new System.Drawing.Size(172, 21);
            this.stGCLowCan.TabIndex = 14;
            this.stGCLowCan.Text = "Forward Sortation Area";
            this.stGCLowCan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // stGCMediumCan
            //
            this.stGCMediumCan.BackColor = System.Drawing.Color.Transparent;
            this.stGCMediumCan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCMediumCan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCMediumCan.Location = new System.Drawing.Point(243, 56);
            this.stGCMediumCan.Name = "stGCMediumCan";
            this.stGCMediumCan.Size = new System.Drawing.Size(172, 21);
            this.stGCMediumCan.TabIndex = 13;
            this.stGCMediumCan.Text = "Postal Code";
            this.stGCMediumCan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // stGCHighCan
            //
            this.stGCHighCan.BackColor = System.Drawing.Color.Transparent;
            this.stGCHighCan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCHighCan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCHighCan.Location = new System.Drawing.Point(243, 37);
            this.stGCHighCan.Name = "stGCHighCan";
            this.stGCHighCan.Size = new System.Drawing.Size(172, 21);
            this.stGCHighCan.TabIndex = 12;
            this.stGCHighCan.Text = "Rooftop (Not available in Canada)";
            this.stGCHighCan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // stGCResolutionCan
            //
            this.stGCResolutionCan.BackColor = System.Drawing.Color.Transparent;
            this.stGCResolutionCan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCResolutionCan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCResolutionCan.Location = new System.Drawing.Point(215, 16);
            this.stGCResolutionCan.Name = "stGCResolutionCan";
            this.stGCResolutionCan.Size = new System.Drawing.Size(200, 21);
            this.stGCResolutionCan.TabIndex = 11;
            this.stGCResolutionCan.Text = "Current GeoCoding resolution (Canada):";
            this.stGCResolutionCan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pbGCHigh
            //
            this.pbGCHigh.Image = ((System.Drawing.Image)(resources.GetObject("pbGCHigh.Image")));
            this.pbGCHigh.Location = new System.Drawing.Point(18, 37);
            this.pbGCHigh.Name = "pbGCHigh";
            this.pbGCHigh.Size = new System.Drawing.Size(17, 59);
            this.pbGCHigh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGCHigh.TabIndex = 10;
            this.pbGCHigh.TabStop = false;
            //
            // pbGCMedium
            //
            this.pbGCMedium.Image = ((System.Drawing.Image)(resources.GetObject("pbGCMedium.Image")));
            this.pbGCMedium.Location = new System.Drawing.Point(18, 37);
            this.pbGCMedium.Name = "pbGCMedium";
            this.pbGCMedium.Size = new System.Drawing.Size(17, 59);
            this.pbGCMedium.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGCMedium.TabIndex = 9;
            this.pbGCMedium.TabStop = false;
            //
            // pbGCLow
            //
            this.pbGCLow.Image = ((System.Drawing.Image)(resources.GetObject("pbGCLow.Image")));
            this.pbGCLow.Location = new System.Drawing.Point(18, 37);
            this.pbGCLow.Name = "pbGCLow";
            this.pbGCLow.Size = new System.Drawing.Size(17, 59);
            this.pbGCLow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGCLow.TabIndex = 8;
            this.pbGCLow.TabStop = false;
            //
            // pbGCNone
            //
            this.pbGCNone.Image = ((System.Drawing.Image)(resources.GetObject("pbGCNone.Image")));
            this.pbGCNone.Location = new System.Drawing.Point(18, 37);
            this.pbGCNone.Name = "pbGCNone";
            this.pbGCNone.Size = new System.Drawing.Size(17, 59);
            this.pbGCNone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGCNone.TabIndex = 7;
            this.pbGCNone.TabStop = false;
            //
            // stGCLow
            //
            this.stGCLow.BackColor = System.Drawing.Color.Transparent;
            this.stGCLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCLow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCLow.Location = new System.Drawing.Point(37, 75);
            this.stGCLow.Name = "stGCLow";
            this.stGCLow.Size = new System.Drawing.Size(172, 21);
            this.stGCLow.TabIndex = 6;
            this.stGCLow.Text = "Zip Code";
            this.stGCLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // stGCMedium
            //
            this.stGCMedium.BackColor = System.Drawing.Color.Transparent;
            this.stGCMedium.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCMedium.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCMedium.Location = new System.Drawing.Point(37, 56);
            this.stGCMedium.Name = "stGCMedium";
            this.stGCMedium.Size = new System.Drawing.Size(172, 21);
            this.stGCMedium.TabIndex = 5;
            this.stGCMedium.Text = "Street";
            this.stGCMedium.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // stGCHigh
            //
            this.stGCHigh.BackColor = System.Drawing.Color.Transparent;
            this.stGCHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCHigh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCHigh.Location = new System.Drawing.Point(37, 37);
            this.stGCHigh.Name = "stGCHigh";
            this.stGCHigh.Size = new System.Drawing.Size(172, 21);
            this.stGCHigh.TabIndex = 4;
            this.stGCHigh.Text = "Rooftop";
            this.stGCHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // stGCResolution
            //
            this.stGCResolution.BackColor = System.Drawing.Color.Transparent;
            this.stGCResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCResolution.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCResolution.Location = new System.Drawing.Point(9, 16);
            this.stGCResolution.Name = "stGCResolution";
            this.stGCResolution.Size = new System.Drawing.Size(200, 21);
            this.stGCResolution.TabIndex = 3;
            this.stGCResolution.Text = "Current GeoCoding resolution (US):";
            this.stGCResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // gbGCInput
            //
            this.gbGCInput.Controls.Add(this.rbGCNotGeoCode);
            this.gbGCInput.Controls.Add(this.stGCInAddress);
            this.gbGCInput.Controls.Add(this.cbGCInAddress);
            this.gbGCInput.Controls.Add(this.stGCInAddress2);
            this.gbGCInput.Controls.Add(this.cbGCInAddress2);
            this.gbGCInput.Controls.Add(this.stGCInCity);
            this.gbGCInput.Controls.Add(this.cbGCInCity);
            this.gbGCInput.Controls.Add(this.stGCInState);
            this.gbGCInput.Controls.Add(this.cbGCInState);
            this.gbGCInput.Controls.Add(this.stGCInZip);
            this.gbGCInput.Controls.Add(this.cbGCInZip);
            this.gbGCInput.Controls.Add(this.cbGCInAddressKey);
            this.gbGCInput.Controls.Add(this.rbGCInputAddress);
            this.gbGCInput.Controls.Add(this.rbGCAddressKey);
            this.gbGCInput.Controls.Add(this.stGCInputAddress);
            this.gbGCInput.Controls.Add(this.rbGCAddressObject);
            this.gbGCInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGCInput.ForeColor = System.Drawing.Color.Blue;
            this.gbGCInput.Location = new System.Drawing.Point(6, 97);
            this.gbGCInput.Name = "gbGCInput";
            this.gbGCInput.Size = new System.Drawing.Size(344, 287);
            this.gbGCInput.TabIndex = 1;
            this.gbGCInput.TabStop = false;
            this.gbGCInput.Text = "Input Address";
            //
            // rbGCNotGeoCode
            //
            this.rbGCNotGeoCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.rbGCNotGeoCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbGCNotGeoCode.Location = new System.Drawing.Point(9, 42);
            this.rbGCNotGeoCode.Name = "rbGCNotGeoCode";
            this.rbGCNotGeoCode.Size = new System.Drawing.Size(141, 21);
            this.rbGCNotGeoCode.TabIndex = 1;
            this.rbGCNotGeoCode.TabStop = true;
            this.rbGCNotGeoCode.Text = "Not GeoCoding";
            this.rbGCNotGeoCode.UseVisualStyleBackColor = true;
            //
            // stGCInAddress
            //
            this.stGCInAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCInAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCInAddress.Location = new System.Drawing.Point(39, 147);
            this.stGCInAddress.Name = "stGCInAddress";
            this.stGCInAddress.Size = new System.Drawing.Size(111, 20);
            this.stGCInAddress.TabIndex = 6;
            this.stGCInAddress.Text = "Address:";
            this.stGCInAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbGCInAddress
            //
            this.cbGCInAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGCInAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCInAddress.FormattingEnabled = true;
            this.cbGCInAddress.Location = new System.Drawing.Point(156, 147);
            this.cbGCInAddress.Name = "cbGCInAddress";
            this.cbGCInAddress.Size = new System.Drawing.Size(164, 21);
            this.cbGCInAddress.TabIndex = 7;
            this.cbGCInAddress.SelectedIndexChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            //
            // stGCInAddress2
            //
            this.stGCInAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCInAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCInAddress2.Location = new System.Drawing.Point(39, 175);
            this.stGCInAddress2.Name = "stGCInAddress2";
            this.stGCInAddress2.Size = new System.Drawing.Size(111, 20);
            this.stGCInAddress2.TabIndex = 8;
            this.stGCInAddress2.Text = "Address 2:";
            this.stGCInAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbGCInAddress2
            //
            this.cbGCInAddress2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGCInAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCInAddress2.FormattingEnabled = true;
            this.cbGCInAddress2.Location = new System.Drawing.Point(156, 174);
            this.cbGCInAddress2.Name = "cbGCInAddress2";
            this.cbGCInAddress2.Size = new System.Drawing.Size(164, 21);
            this.cbGCInAddress2.TabIndex = 9;
            this.cbGCInAddress2.SelectedIndexChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            //
            // stGCInCity
            //
            this.stGCInCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCInCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCInCity.Location = new System.Drawing.Point(39, 202);
            this.stGCInCity.Name = "stGCInCity";
            this.stGCInCity.Size = new System.Drawing.Size(111, 20);
            this.stGCInCity.TabIndex = 10;
            this.stGCInCity.Text = "City:";
            this.stGCInCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbGCInCity
            //
            this.cbGCInCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGCInCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCInCity.FormattingEnabled = true;
            this.cbGCInCity.Location = new System.Drawing.Point(156, 201);
            this.cbGCInCity.Name = "cbGCInCity";
            this.cbGCInCity.Size = new System.Drawing.Size(164, 21);
            this.cbGCInCity.TabIndex = 11;
            this.cbGCInCity.SelectedIndexChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            //
            // stGCInState
            //
            this.stGCInState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCInState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCInState.Location = new System.Drawing.Point(39, 228);
            this.stGCInState.Name = "stGCInState";
            this.stGCInState.Size = new System.Drawing.Size(111, 20);
            this.stGCInState.TabIndex = 12;
            this.stGCInState.Text = "State/Province:";
            this.stGCInState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbGCInState
            //
            this.cbGCInState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGCInState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCInState.FormattingEnabled = true;
            this.cbGCInState.Location = new System.Drawing.Point(156, 228);
            this.cbGCInState.Name = "cbGCInState";
            this.cbGCInState.Size = new System.Drawing.Size(164, 21);
            this.cbGCInState.TabIndex = 13;
            this.cbGCInState.SelectedIndexChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            //
            // stGCInZip
            //
            this.stGCInZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCInZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCInZip.Location = new System.Drawing.Point(39, 256);
            this.stGCInZip.Name = "stGCInZip";
            this.stGCInZip.Size = new System.Drawing.Size(111, 20);
            this.stGCInZip.TabIndex = 14;
            this.stGCInZip.Text = "Zip/Postal Code:";
            this.stGCInZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbGCInZip
            //
            this.cbGCInZip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGCInZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCInZip.FormattingEnabled = true;
            this.cbGCInZip.Location = new System.Drawing.Point(156, 255);
            this.cbGCInZip.Name = "cbGCInZip";
            this.cbGCInZip.Size = new System.Drawing.Size(164, 21);
            this.cbGCInZip.TabIndex = 15;
            this.cbGCInZip.SelectedIndexChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            //
            // cbGCInAddressKey
            //
            this.cbGCInAddressKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGCInAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCInAddressKey.FormattingEnabled = true;
            this.cbGCInAddressKey.Location = new System.Drawing.Point(156, 97);
            this.cbGCInAddressKey.Name = "cbGCInAddressKey";
            this.cbGCInAddressKey.Size = new System.Drawing.Size(164, 21);
            this.cbGCInAddressKey.TabIndex = 5;
            this.cbGCInAddressKey.SelectedIndexChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            //
            // rbGCInputAddress
            //
            this.rbGCInputAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.rbGCInputAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbGCInputAddress.Location = new System.Drawing.Point(9, 123);
            this.rbGCInputAddress.Name = "rbGCInputAddress";
            this.rbGCInputAddress.Size = new System.Drawing.Size(141, 21);
            this.rbGCInputAddress.TabIndex = 4;
            this.rbGCInputAddress.TabStop = true;
            this.rbGCInputAddress.Text = "Address Components:";
            this.rbGCInputAddress.UseVisualStyleBackColor = true;
            this.rbGCInputAddress.CheckedChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            //
            // rbGCAddressKey
            //
            this.rbGCAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.rbGCAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbGCAddressKey.Location = new System.Drawing.Point(9, 96);
            this.rbGCAddressKey.Name = "rbGCAddressKey";
            this.rbGCAddressKey.Size = new System.Drawing.Size(141, 21);
            this.rbGCAddressKey.TabIndex = 3;
            this.rbGCAddressKey.TabStop = true;
            this.rbGCAddressKey.Text = "Address Key Column:";
            this.rbGCAddressKey.UseVisualStyleBackColor = true;
            this.rbGCAddressKey.CheckedChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            //
            // stGCInputAddress
            //
            this.stGCInputAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCInputAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCInputAddress.Location = new System.Drawing.Point(7, 20);
            this.stGCInputAddress.Name = "stGCInputAddress";
            this.stGCInputAddress.Size = new System.Drawing.Size(156, 21);
            this.stGCInputAddress.TabIndex = 0;
            this.stGCInputAddress.Text = "Source of Input Address:";
            //
            // rbGCAddressObject
            //
            this.rbGCAddressObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.rbGCAddressObject.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbGCAddressObject.Location = new System.Drawing.Point(9, 69);
            this.rbGCAddressObject.Name = "rbGCAddressObject";
            this.rbGCAddressObject.Size = new System.Drawing.Size(223, 21);
            this.rbGCAddressObject.TabIndex = 2;
            this.rbGCAddressObject.TabStop = true;
            this.rbGCAddressObject.Text = "Use Results of Address Process";
            this.rbGCAddressObject.UseVisualStyleBackColor = true;
            this.rbGCAddressObject.CheckedChanged += new System.EventHandler(this.cbGCInAddress_SelectedIndexChanged);
            // 
            // stGCDesc
            // 
            this.stGCDesc.Location = new System.Drawing.Point(12, 12);
            this.stGCDesc.Name = "stGCDesc";
            this.stGCDesc.Size = new System.Drawing.Size(623, 32);
            this.stGCDesc.TabIndex = 0;
            this.stGCDesc.Text = "Append Geocoding information to the rooftop level. Zip+4™ level will be used if" +
    " rooftop information is not available or not enabled.  ";
            //
            // gbGCOutput
            //
            this.gbGCOutput.BackColor = System.Drawing.Color.Transparent;
            this.gbGCOutput.Controls.Add(this.bnGCOutputColumns);
            this.gbGCOutput.Controls.Add(this.cbGCOutLongitude);
            this.gbGCOutput.Controls.Add(this.stGCOutLongitude);
            this.gbGCOutput.Controls.Add(this.cbGCOutLatitude);
            this.gbGCOutput.Controls.Add(this.stGCOutLatitude);
            this.gbGCOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGCOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbGCOutput.Location = new System.Drawing.Point(356, 263);
            this.gbGCOutput.Name = "gbGCOutput";
            this.gbGCOutput.Size = new System.Drawing.Size(279, 121);
            this.gbGCOutput.TabIndex = 2;
            this.gbGCOutput.TabStop = false;
            this.gbGCOutput.Text = "Output Columns";
            //
            // bnGCOutputColumns
            //
            this.bnGCOutputColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnGCOutputColumns.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnGCOutputColumns.Location = new System.Drawing.Point(26, 89);
            this.bnGCOutputColumns.Name = "bnGCOutputColumns";
            this.bnGCOutputColumns.Size = new System.Drawing.Size(226, 23);
            this.bnGCOutputColumns.TabIndex = 4;
            this.bnGCOutputColumns.Text = "Additional Output Columns...";
            this.bnGCOutputColumns.UseVisualStyleBackColor = true;
            this.bnGCOutputColumns.Click += new System.EventHandler(this.bnGCOutputColumns_Click);
            //
            // cbGCOutLongitude
            //
            this.cbGCOutLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCOutLongitude.FormattingEnabled = true;
            this.cbGCOutLongitude.Location = new System.Drawing.Point(105, 43);
            this.cbGCOutLongitude.Name = "cbGCOutLongitude";
            this.cbGCOutLongitude.Size = new System.Drawing.Size(164, 21);
            this.cbGCOutLongitude.TabIndex = 3;
            //
            // stGCOutLongitude
            //
            this.stGCOutLongitude.BackColor = System.Drawing.Color.Transparent;
            this.stGCOutLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCOutLongitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCOutLongitude.Location = new System.Drawing.Point(6, 43);
            this.stGCOutLongitude.Name = "stGCOutLongitude";
            this.stGCOutLongitude.Size = new System.Drawing.Size(98, 21);
            this.stGCOutLongitude.TabIndex = 2;
            this.stGCOutLongitude.Text = "Longitude:";
            this.stGCOutLongitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbGCOutLatitude
            //
            this.cbGCOutLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbGCOutLatitude.FormattingEnabled = true;
            this.cbGCOutLatitude.Location = new System.Drawing.Point(105, 15);
            this.cbGCOutLatitude.Name = "cbGCOutLatitude";
            this.cbGCOutLatitude.Size = new System.Drawing.Size(164, 21);
            this.cbGCOutLatitude.TabIndex = 1;
            //
            // stGCOutLatitude
            //
            this.stGCOutLatitude.BackColor = System.Drawing.Color.Transparent;
            this.stGCOutLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stGCOutLatitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGCOutLatitude.Location = new System.Drawing.Point(6, 16);
            this.stGCOutLatitude.Name = "stGCOutLatitude";
            this.stGCOutLatitude.Size = new System.Drawing.Size(98, 21);
            this.stGCOutLatitude.TabIndex = 0;
            this.stGCOutLatitude.Text = "Latitude:";
            this.stGCOutLatitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPhoneEmail
            // 
            this.tpPhoneEmail.Controls.Add(this.lkCommunityEdition3);
            this.tpPhoneEmail.Controls.Add(this.gbPEInputEmail);
            this.tpPhoneEmail.Controls.Add(this.gbPEOutputEmail);
            this.tpPhoneEmail.Controls.Add(this.gbPEOutputPhone);
            this.tpPhoneEmail.Controls.Add(this.gbPEInputPhone);
            this.tpPhoneEmail.Controls.Add(this.stPEDesc);
            this.tpPhoneEmail.Location = new System.Drawing.Point(4, 22);
            this.tpPhoneEmail.Name = "tpPhoneEmail";
            this.tpPhoneEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tpPhoneEmail.Size = new System.Drawing.Size(644, 512);
            this.tpPhoneEmail.TabIndex = 2;
            this.tpPhoneEmail.Text = "Phone/Email";
            this.tpPhoneEmail.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition3
            // 
            this.lkCommunityEdition3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition3.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition3.Location = new System.Drawing.Point(122, 398);
            this.lkCommunityEdition3.Name = "lkCommunityEdition3";
            this.lkCommunityEdition3.Size = new System.Drawing.Size(401, 53);
            this.lkCommunityEdition3.TabIndex = 15;
            this.lkCommunityEdition3.TabStop = true;
            this.lkCommunityEdition3.Text = "You are currently using the Community Edition of this component. \r\nClick www.ven" +
    "dorx.example to purchase this component.";
            this.lkCommunityEdition3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition3.UseCompatibleTextRendering = true;
            this.lkCommunityEdition3.Visible = false;
            this.lkCommunityEdition3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            //
            // gbPEInputEmail
            //
            this.gbPEInputEmail.BackColor = System.Drawing.Color.Transparent;
            this.gbPEInputEmail.Controls.Add(this.cbPEInEmail);
            this.gbPEInputEmail.Controls.Add(this.stPEInEmail);
            this.gbPEInputEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbPEInputEmail.ForeColor = System.Drawing.Color.Blue;
            this.gbPEInputEmail.Location = new System.Drawing.Point(295, 97);
            this.gbPEInputEmail.Name = "gbPEInputEmail";
            this.gbPEInputEmail.Size = new System.Drawing.Size(340, 47);
            this.gbPEInputEmail.TabIndex = 2;
            this.gbPEInputEmail.TabStop = false;
            this.gbPEInputEmail.Text = "Input Email";
            // 
            // cbPEInEmail
            // 
            this.cbPEInEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPEInEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPEInEmail.FormattingEnabled = true;
            this.cbPEInEmail.Location = new System.Drawing.Point(168, 18);
            this.cbPEInEmail.Name = "cbPEInEmail";
            this.cbPEInEmail.Size = new System.Drawing.Size(164, 21);
            this.cbPEInEmail.TabIndex = 1;
            this.cbPEInEmail.SelectedIndexChanged += new System.EventHandler(this.cbPEInEmail_SelectedIndexChanged);
            // 
            // stPEInEmail
            // 
            this.stPEInEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPEInEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEInEmail.Location = new System.Drawing.Point(6, 18);
            this.stPEInEmail.Name = "stPEInEmail";
            this.stPEInEmail.Size = new System.Drawing.Size(156, 21);
            this.stPEInEmail.TabIndex = 0;
            this.stPEInEmail.Text = "Email Address:";
            this.stPEInEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // gbPEOutputEmail
            //
            this.gbPEOutputEmail.BackColor = System.Drawing.Color.Transparent;
            this.gbPEOutputEmail.Controls.Add(this.stPEEmail);
            this.gbPEOutputEmail.Controls.Add(this.cbPEEmail);
            this.gbPEOutputEmail.Controls.Add(this.bnPEOptions);
            this.gbPEOutputEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbPEOutputEmail.ForeColor = System.Drawing.Color.Blue;
            this.gbPEOutputEmail.Location = new System.Drawing.Point(295, 150);
            this.gbPEOutputEmail.Name = "gbPEOutputEmail";
            this.gbPEOutputEmail.Size = new System.Drawing.Size(340, 220);
            this.gbPEOutputEmail.TabIndex = 4;
            this.gbPEOutputEmail.TabStop = false;
            this.gbPEOutputEmail.Text = "Output Email Components";
            //
            // stPEEmail
            //
            this.stPEEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPEEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEEmail.Location = new System.Drawing.Point(5, 19);
            this.stPEEmail.Name = "stPEEmail";
            this.stPEEmail.Size = new System.Drawing.Size(156, 20);
            this.stPEEmail.TabIndex = 0;
            this.stPEEmail.Text = "Email Address:";
            this.stPEEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbPEEmail
            //
            this.cbPEEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPEEmail.FormattingEnabled = true;
            this.cbPEEmail.Location = new System.Drawing.Point(168, 19);
            this.cbPEEmail.Name = "cbPEEmail";
            this.cbPEEmail.Size = new System.Drawing.Size(164, 21);
            this.cbPEEmail.TabIndex = 1;
            //
            // bnPEOptions
            //
            this.bnPEOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnPEOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnPEOptions.Location = new System.Drawing.Point(9, 188);
            this.bnPEOptions.Name = "bnPEOptions";
            this.bnPEOptions.Size = new System.Drawing.Size(304, 23);
            this.bnPEOptions.TabIndex = 2;
            this.bnPEOptions.Text = "Standardization Options && Additional Output Columns...";
            this.bnPEOptions.UseVisualStyleBackColor = true;
            this.bnPEOptions.Click += new System.EventHandler(this.bnPEOptions_Click);
            //
            // gbPEOutputPhone
            //
            this.gbPEOutputPhone.BackColor = System.Drawing.Color.Transparent;
            this.gbPEOutputPhone.Controls.Add(this.bnPEOutputColumns);
            this.gbPEOutputPhone.Controls.Add(this.stPEFormat);
            this.gbPEOutputPhone.Controls.Add(this.cbPEFormat);
            this.gbPEOutputPhone.Controls.Add(this.cbPEOutPhone);
            this.gbPEOutputPhone.Controls.Add(this.stPEOutPhone);
            this.gbPEOutputPhone.Controls.Add(this.cbPEAreaCode);
            this.gbPEOutputPhone.Controls.Add(this.stPEAreaCode);
            this.gbPEOutputPhone.Controls.Add(this.cbPEPrefix);
            this.gbPEOutputPhone.Controls.Add(this.stPEPrefix);
            this.gbPEOutputPhone.Controls.Add(this.cbPESuffix);
            this.gbPEOutputPhone.Controls.Add(this.stPEExtension);
            this.gbPEOutputPhone.Controls.Add(this.stPESuffix);
            this.gbPEOutputPhone.Controls.Add(this.cbPEExtension);
            this.gbPEOutputPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbPEOutputPhone.ForeColor = System.Drawing.Color.Blue;
            this.gbPEOutputPhone.Location = new System.Drawing.Point(6, 150);
            this.gbPEOutputPhone.Name = "gbPEOutputPhone";
            this.gbPEOutputPhone.Size = new System.Drawing.Size(283, 220);
            this.gbPEOutputPhone.TabIndex = 3;
            this.gbPEOutputPhone.TabStop = false;
            this.gbPEOutputPhone.Text = "Output Phone Columns";
            //
            // bnPEOutputColumns
            //
            this.bnPEOutputColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnPEOutputColumns.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnPEOutputColumns.Location = new System.Drawing.Point(10, 188);
            this.bnPEOutputColumns.Name = "bnPEOutputColumns";
            this.bnPEOutputColumns.Size = new System.Drawing.Size(185, 23);
            this.bnPEOutputColumns.TabIndex = 12;
            this.bnPEOutputColumns.Text = "Additional Output Columns...";
            this.bnPEOutputColumns.UseVisualStyleBackColor = true;
            this.bnPEOutputColumns.Click += new System.EventHandler(this.bnPEOutputColumns_Click);
            // 
            // stPEFormat
            // 
            this.stPEFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPEFormat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEFormat.Location = new System.Drawing.Point(5, 42);
            this.stPEFormat.Name = "stPEFormat";
            this.stPEFormat.Size = new System.Drawing.Size(100, 21);
            this.stPEFormat.TabIndex = 2;
            this.stPEFormat.Text = "Format:";
            this.stPEFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPEFormat
            // 
            this.cbPEFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPEFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPEFormat.FormattingEnabled = true;
            this.cbPEFormat.Location = new System.Drawing.Point(113, 42);
            this.cbPEFormat.Name = "cbPEFormat";
            this.cbPEFormat.Size = new System.Drawing.Size(164, 21);
            this.cbPEFormat.TabIndex = 3;
            // 
            // cbPEOutPhone
            // 
            this.cbPEOutPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPEOutPhone.FormattingEnabled = true;
            this.cbPEOutPhone.Location = new System.Drawing.Point(112, 16);
            this.cbPEOutPhone.Name = "cbPEOutPhone";
            this.cbPEOutPhone.Size = new System.Drawing.Size(164, 21);
            this.cbPEOutPhone.TabIndex = 1;
            // 
            // stPEOutPhone
            // 
            this.stPEOutPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPEOutPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEOutPhone.Location = new System.Drawing.Point(6, 16);
            this.stPEOutPhone.Name = "stPEOutPhone";
            this.stPEOutPhone.Size = new System.Drawing.Size(100, 21);
            this.stPEOutPhone.TabIndex = 0;
            this.stPEOutPhone.Text = "Phone Number:";
            this.stPEOutPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPEAreaCode
            // 
            this.cbPEAreaCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPEAreaCode.FormattingEnabled = true;
            this.cbPEAreaCode.Location = new System.Drawing.Point(113, 79);
            this.cbPEAreaCode.Name = "cbPEAreaCode";
            this.cbPEAreaCode.Size = new System.Drawing.Size(164, 21);
            this.cbPEAreaCode.TabIndex = 5;
            // 
            // stPEAreaCode
            // 
            this.stPEAreaCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPEAreaCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEAreaCode.Location = new System.Drawing.Point(7, 79);
            this.stPEAreaCode.Name = "stPEAreaCode";
            this.stPEAreaCode.Size = new System.Drawing.Size(100, 21);
            this.stPEAreaCode.TabIndex = 4;
            this.stPEAreaCode.Text = "Area Code:";
            this.stPEAreaCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPEPrefix
            // 
            this.cbPEPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPEPrefix.FormattingEnabled = true;
            this.cbPEPrefix.Location = new System.Drawing.Point(113, 106);
            this.cbPEPrefix.Name = "cbPEPrefix";
            this.cbPEPrefix.Size = new System.Drawing.Size(164, 21);
            this.cbPEPrefix.TabIndex = 7;
            // 
            // stPEPrefix
            // 
            this.stPEPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPEPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEPrefix.Location = new System.Drawing.Point(7, 106);
            this.stPEPrefix.Name = "stPEPrefix";
            this.stPEPrefix.Size = new System.Drawing.Size(100, 21);
            this.stPEPrefix.TabIndex = 6;
            this.stPEPrefix.Text = "Prefix:";
            this.stPEPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPESuffix
            // 
            this.cbPESuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPESuffix.FormattingEnabled = true;
            this.cbPESuffix.Location = new System.Drawing.Point(113, 133);
            this.cbPESuffix.Name = "cbPESuffix";
            this.cbPESuffix.Size = new System.Drawing.Size(164, 21);
            this.cbPESuffix.TabIndex = 9;
            // 
            // stPEExtension
            // 
            this.stPEExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPEExtension.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEExtension.Location = new System.Drawing.Point(7, 161);
            this.stPEExtension.Name = "stPEExtension";
            this.stPEExtension.Size = new System.Drawing.Size(100, 21);
            this.stPEExtension.TabIndex = 10;
            this.stPEExtension.Text = "Extension:";
            this.stPEExtension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stPESuffix
            // 
            this.stPESuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPESuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPESuffix.Location = new System.Drawing.Point(7, 133);
            this.stPESuffix.Name = "stPESuffix";
            this.stPESuffix.Size = new System.Drawing.Size(100, 21);
            this.stPESuffix.TabIndex = 8;
            this.stPESuffix.Text = "Suffix:";
            this.stPESuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPEExtension
            // 
            this.cbPEExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPEExtension.FormattingEnabled = true;
            this.cbPEExtension.Location = new System.Drawing.Point(113, 161);
            this.cbPEExtension.Name = "cbPEExtension";
            this.cbPEExtension.Size = new System.Drawing.Size(164, 21);
            this.cbPEExtension.TabIndex = 11;
            //
            // gbPEInputPhone
            //
            this.gbPEInputPhone.BackColor = System.Drawing.Color.Transparent;
            this.gbPEInputPhone.Controls.Add(this.stPEInPhone);
            this.gbPEInputPhone.Controls.Add(this.cbPEInPhone);
            this.gbPEInputPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbPEInputPhone.ForeColor = System.Drawing.Color.Blue;
            this.gbPEInputPhone.Location = new System.Drawing.Point(6, 97);
            this.gbPEInputPhone.Name = "gbPEInputPhone";
            this.gbPEInputPhone.Size = new System.Drawing.Size(283, 47);
            this.gbPEInputPhone.TabIndex = 1;
            this.gbPEInputPhone.TabStop = false;
            this.gbPEInputPhone.Text = "Input Phone";
            //
            // stPEInPhone
            //
            this.stPEInPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stPEInPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEInPhone.Location = new System.Drawing.Point(6, 18);
            this.stPEInPhone.Name = "stPEInPhone";
            this.stPEInPhone.Size = new System.Drawing.Size(100, 21);
            this.stPEInPhone.TabIndex = 0;
            this.stPEInPhone.Text = "Phone Number:";
            this.stPEInPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbPEInPhone
            //
            this.cbPEInPhone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPEInPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbPEInPhone.FormattingEnabled = true;
            this.cbPEInPhone.Location = new System.Drawing.Point(112, 18);
            this.cbPEInPhone.Name = "cbPEInPhone";
            this.cbPEInPhone.Size = new System.Drawing.Size(164, 21);
            this.cbPEInPhone.TabIndex = 1;
            this.cbPEInPhone.SelectedIndexChanged += new System.EventHandler(this.cbPEInPhone_SelectedIndexChanged);
            // 
            // stPEDesc
            // 
            this.stPEDesc.Location = new System.Drawing.Point(12, 12);
            this.stPEDesc.Name = "stPEDesc";
            this.stPEDesc.Size = new System.Drawing.Size(623, 82);
            this.stPEDesc.TabIndex = 0;
            this.stPEDesc.Text = resources.GetString("stPEDesc.Text");
            //
            // tpPassThrough
            //
            this.tpPassThrough.Controls.Add(this.lkCommunityEdition4);
            this.tpPassThrough.Controls.Add(this.bnPTCheckNone);
            this.tpPassThrough.Controls.Add(this.bnPTCheckAll);
            this.tpPassThrough.Controls.Add(this.stPTDesc);
            this.tpPassThrough.Controls.Add(this.dgPTPassThrough);
            this.tpPassThrough.Location = new System.Drawing.Point(4, 22);
            this.tpPassThrough.Name = "tpPassThrough";
            this.tpPassThrough.Padding = new System.Windows.Forms.Padding(3);
            this.tpPassThrough.Size = new System.Drawing.Size(644, 512);
            this.tpPassThrough.TabIndex = 4;
            this.tpPassThrough.Text = "Pass-Through Columns";
            this.tpPassThrough.UseVisualStyleBackColor = true;
            //
            // lkCommunityEdition4
            //
            this.lkCommunityEdition4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition4.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition4.Location = new System.Drawing.Point(122, 447);
            this.lkCommunityEdition4.Name = "lkCommunityEdition4";
            this.lkCommunityEdition4.Size = new System.Drawing.Size(401, 53);
            this.lkCommunityEdition4.TabIndex = 15;
            this.lkCommunityEdition4.TabStop = true;
            this.lkCommunityEdition4.Text = "You are currently using the Community Edition of this component. \r\nClick www.ven" +
    "dorx.example to purchase this component.";
            this.lkCommunityEdition4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition4.UseCompatibleTextRendering = true;
            this.lkCommunityEdition4.Visible = false;
            this.lkCommunityEdition4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            //
            // bnPTCheckNone
            //
            this.bnPTCheckNone.Location = new System.Drawing.Point(108, 408);
            this.bnPTCheckNone.Name = "bnPTCheckNone";
            this.bnPTCheckNone.Size = new System.Drawing.Size(90, 23);
            this.bnPTCheckNone.TabIndex = 3;
            this.bnPTCheckNone.Text = "Check None";
            this.bnPTCheckNone.UseVisualStyleBackColor = true;
            this.bnPTCheckNone.Click += new System.EventHandler(this.bnPTCheckNone_Click);
            //
            // bnPTCheckAll
            //
            this.bnPTCheckAll.Location = new System.Drawing.Point(12, 408);
            this.bnPTCheckAll.Name = "bnPTCheckAll";
            this.bnPTCheckAll.Size = new System.Drawing.Size(90, 23);
            this.bnPTCheckAll.TabIndex = 2;
            this.bnPTCheckAll.Text = "Check All";
            this.bnPTCheckAll.UseVisualStyleBackColor = true;
            this.bnPTCheckAll.Click += new System.EventHandler(this.bnPTCheckAll_Click);
            //
            // stPTDesc
            //
            this.stPTDesc.Location = new System.Drawing.Point(12, 12);
            this.stPTDesc.Name = "stPTDesc";
            this.stPTDesc.Size = new System.Drawing.Size(623, 54);
            this.stPTDesc.TabIndex = 0;
            this.stPTDesc.Text = "In addition to the Output Columns specified on the previous tabs, select desired" +
    " columns to pass through to the output table(s) unprocessed.";
            //
            // dgPTPassThrough
            //
            this.dgPTPassThrough.AllowUserToAddRows = false;
            this.dgPTPassThrough.AllowUserToDeleteRows = false;
            this.dgPTPassThrough.AllowUserToResizeRows = false;
            this.dgPTPassThrough.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgPTPassThrough.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgPTPassThrough.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcPassThrough,
            this.dcColumnName,
            this.dcCurrentUsage,
            this.dcDataType,
            this.dcLength,
            this.dcPrecision,
            this.dcScale});
            this.dgPTPassThrough.Location = new System.Drawing.Point(12, 69);
            this.dgPTPassThrough.MultiSelect = false;
            this.dgPTPassThrough.Name = "dgPTPassThrough";
            this.dgPTPassThrough.RowHeadersVisible = false;
            this.dgPTPassThrough.Size = new System.Drawing.Size(620, 333);
            this.dgPTPassThrough.TabIndex = 1;
            // 
            // dcPassThrough
            // 
            this.dcPassThrough.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dcPassThrough.HeaderText = "Pass Through";
            this.dcPassThrough.Name = "dcPassThrough";
            this.dcPassThrough.Width = 79;
            // 
            // dcColumnName
            // 
            this.dcColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcColumnName.HeaderText = "Column Name";
            this.dcColumnName.Name = "dcColumnName";
            this.dcColumnName.ReadOnly = true;
            this.dcColumnName.Width = 98;
            // 
            // dcCurrentUsage
            // 
            this.dcCurrentUsage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcCurrentUsage.HeaderText = "Current Usage";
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
            this.tpOutputFilter.Controls.Add(this.lkCommunityEdition5);
            this.tpOutputFilter.Controls.Add(this.gbOutputFilter);
            this.tpOutputFilter.Controls.Add(this.gbOFResultCode);
            this.tpOutputFilter.Location = new System.Drawing.Point(4, 22);
            this.tpOutputFilter.Name = "tpOutputFilter";
            this.tpOutputFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tpOutputFilter.Size = new System.Drawing.Size(644, 512);
            this.tpOutputFilter.TabIndex = 5;
            this.tpOutputFilter.Text = "Output Filter";
            this.tpOutputFilter.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition5
            // 
            this.lkCommunityEdition5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition5.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition5.Location = new System.Drawing.Point(122, 416);
            this.lkCommunityEdition5.Name = "lkCommunityEdition5";
            this.lkCommunityEdition5.Size = new System.Drawing.Size(401, 53);
            this.lkCommunityEdition5.TabIndex = 15;
            this.lkCommunityEdition5.TabStop = true;
            this.lkCommunityEdition5.Text = "You are currently using the Community Edition of this component. \r\nClick www.ven" +
    "dorx.example to purchase this component.";
            this.lkCommunityEdition5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition5.UseCompatibleTextRendering = true;
            this.lkCommunityEdition5.Visible = false;
            this.lkCommunityEdition5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            //
            // gbOutputFilter
            //
            this.gbOutputFilter.BackColor = System.Drawing.Color.Transparent;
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
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt1);
            this.gbOutputFilter.Controls.Add(this.edOFCustom1);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom1);
            this.gbOutputFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbOutputFilter.ForeColor = System.Drawing.Color.Blue;
            this.gbOutputFilter.Location = new System.Drawing.Point(6, 130);
            this.gbOutputFilter.Name = "gbOutputFilter";
            this.gbOutputFilter.Size = new System.Drawing.Size(629, 260);
            this.gbOutputFilter.TabIndex = 1;
            this.gbOutputFilter.TabStop = false;
            this.gbOutputFilter.Text = "Output Filters";
            //
            // stOFFilter4
            //
            this.stOFFilter4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFFilter4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter4.Location = new System.Drawing.Point(3, 229);
            this.stOFFilter4.Name = "stOFFilter4";
            this.stOFFilter4.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter4.TabIndex = 19;
            this.stOFFilter4.Text = "4:";
            this.stOFFilter4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // edOFName4
            //
            this.edOFName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFName4.Location = new System.Drawing.Point(26, 229);
            this.edOFName4.Name = "edOFName4";
            this.edOFName4.Size = new System.Drawing.Size(122, 20);
            this.edOFName4.TabIndex = 20;
            //
            // cbOFPreBuilt4
            //
            this.cbOFPreBuilt4.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFPreBuilt4.FormattingEnabled = true;
            this.cbOFPreBuilt4.Location = new System.Drawing.Point(154, 228);
            this.cbOFPreBuilt4.Name = "cbOFPreBuilt4";
            this.cbOFPreBuilt4.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt4.TabIndex = 21;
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
            this.edOFCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFCustom4.Location = new System.Drawing.Point(345, 229);
            this.edOFCustom4.Name = "edOFCustom4";
            this.edOFCustom4.Size = new System.Drawing.Size(248, 20);
            this.edOFCustom4.TabIndex = 22;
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
            this.bnOFCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnOFCustom4.Location = new System.Drawing.Point(599, 229);
            this.bnOFCustom4.Name = "bnOFCustom4";
            this.bnOFCustom4.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom4.TabIndex = 23;
            this.bnOFCustom4.TabStop = false;
            this.bnOFCustom4.Text = "...";
            this.bnOFCustom4.UseVisualStyleBackColor = true;
            this.bnOFCustom4.Click += new System.EventHandler(this.bnOFCustom_Click);
            //
            // stOFFilter3
            //
            this.stOFFilter3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFFilter3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter3.Location = new System.Drawing.Point(3, 203);
            this.stOFFilter3.Name = "stOFFilter3";
            this.stOFFilter3.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter3.TabIndex = 14;
            this.stOFFilter3.Text = "3:";
            this.stOFFilter3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // edOFName3
            //
            this.edOFName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFName3.Location = new System.Drawing.Point(26, 203);
            this.edOFName3.Name = "edOFName3";
            this.edOFName3.Size = new System.Drawing.Size(122, 20);
            this.edOFName3.TabIndex = 15;
            //
            // cbOFPreBuilt3
            //
            this.cbOFPreBuilt3.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFPreBuilt3.FormattingEnabled = true;
            this.cbOFPreBuilt3.Location = new System.Drawing.Point(154, 202);
            this.cbOFPreBuilt3.Name = "cbOFPreBuilt3";
            this.cbOFPreBuilt3.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt3.TabIndex = 16;
            this.cbOFPreBuilt3.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            //
            // edOFCustom3
            //
            this.edOFCustom3.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFCustom3.Location = new System.Drawing.Point(345, 203);
            this.edOFCustom3.Name = "edOFCustom3";
            this.edOFCustom3.Size = new System.Drawing.Size(248, 20);
            this.edOFCustom3.TabIndex = 17;
            //
            // bnOFCustom3
            //
            this.bnOFCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnOFCustom3.Location = new System.Drawing.Point(599, 203);
            this.bnOFCustom3.Name = "bnOFCustom3";
            this.bnOFCustom3.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom3.TabIndex = 18;
            this.bnOFCustom3.TabStop = false;
            this.bnOFCustom3.Text = "...";
            this.bnOFCustom3.UseVisualStyleBackColor = true;
            this.bnOFCustom3.Click += new System.EventHandler(this.bnOFCustom_Click);
            //
            // stOFFilter2
            //
            this.stOFFilter2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFFilter2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter2.Location = new System.Drawing.Point(3, 177);
            this.stOFFilter2.Name = "stOFFilter2";
            this.stOFFilter2.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter2.TabIndex = 9;
            this.stOFFilter2.Text = "2:";
            this.stOFFilter2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // edOFName2
            //
            this.edOFName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFName2.Location = new System.Drawing.Point(26, 177);
            this.edOFName2.Name = "edOFName2";
            this.edOFName2.Size = new System.Drawing.Size(122, 20);
            this.edOFName2.TabIndex = 10;
            //
            // cbOFPreBuilt2
            //
            this.cbOFPreBuilt2.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFPreBuilt2.FormattingEnabled = true;
            this.cbOFPreBuilt2.Location = new System.Drawing.Point(154, 176);
            this.cbOFPreBuilt2.Name = "cbOFPreBuilt2";
            this.cbOFPreBuilt2.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt2.TabIndex = 11;
            this.cbOFPreBuilt2.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            //
            // edOFCustom2
            //
            this.edOFCustom2.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFCustom2.Location = new System.Drawing.Point(345, 177);
            this.edOFCustom2.Name = "edOFCustom2";
            this.edOFCustom2.Size = new System.Drawing.Size(248, 20);
            this.edOFCustom2.TabIndex = 12;
            //
            // bnOFCustom2
            //
            this.bnOFCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnOFCustom2.Location = new System.Drawing.Point(599, 177);
            this.bnOFCustom2.Name = "bnOFCustom2";
            this.bnOFCustom2.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom2.TabIndex = 13;
            this.bnOFCustom2.TabStop = false;
            this.bnOFCustom2.Text = "...";
            this.bnOFCustom2.UseVisualStyleBackColor = true;
            this.bnOFCustom2.Click += new System.EventHandler(this.bnOFCustom_Click);
            //
            // stOFCustom
            //
            this.stOFCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFCustom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFCustom.Location = new System.Drawing.Point(345, 127);
            this.stOFCustom.Name = "stOFCustom";
            this.stOFCustom.Size = new System.Drawing.Size(248, 21);
            this.stOFCustom.TabIndex = 3;
            this.stOFCustom.Text = "Custom Filter Expression";
            this.stOFCustom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // stOFPreBuilt
            //
            this.stOFPreBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFPreBuilt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFPreBuilt.Location = new System.Drawing.Point(154, 127);
            this.stOFPreBuilt.Name = "stOFPreBuilt";
            this.stOFPreBuilt.Size = new System.Drawing.Size(185, 21);
            this.stOFPreBuilt.TabIndex = 2;
            this.stOFPreBuilt.Text = "Pre-Built Filter";
            this.stOFPreBuilt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // stOFName
            //
            this.stOFName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFName.Location = new System.Drawing.Point(23, 127);
            this.stOFName.Name = "stOFName";
            this.stOFName.Size = new System.Drawing.Size(104, 21);
            this.stOFName.TabIndex = 1;
            this.stOFName.Text = "Pin Name";
            this.stOFName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // stOFFilter1
            //
            this.stOFFilter1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFFilter1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter1.Location = new System.Drawing.Point(3, 151);
            this.stOFFilter1.Name = "stOFFilter1";
            this.stOFFilter1.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter1.TabIndex = 4;
            this.stOFFilter1.Text = "1:";
            this.stOFFilter1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // edOFName1
            //
            this.edOFName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFName1.Location = new System.Drawing.Point(26, 151);
            this.edOFName1.Name = "edOFName1";
            this.edOFName1.Size = new System.Drawing.Size(122, 20);
            this.edOFName1.TabIndex = 5;
            //
            // stOFCustomDesc
            //
            this.stOFCustomDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFCustomDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFCustomDesc.Location = new System.Drawing.Point(6, 16);
            this.stOFCustomDesc.Name = "stOFCustomDesc";
            this.stOFCustomDesc.Size = new System.Drawing.Size(617, 110);
            this.stOFCustomDesc.TabIndex = 0;
            this.stOFCustomDesc.Text = resources.GetString("stOFCustomDesc.Text");
            //
            // cbOFPreBuilt1
            //
            this.cbOFPreBuilt1.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFPreBuilt1.FormattingEnabled = true;
            this.cbOFPreBuilt1.Location = new System.Drawing.Point(154, 150);
            this.cbOFPreBuilt1.Name = "cbOFPreBuilt1";
            this.cbOFPreBuilt1.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt1.TabIndex = 6;
            this.cbOFPreBuilt1.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            //
            // edOFCustom1
            //
            this.edOFCustom1.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFCustom1.Location = new System.Drawing.Point(345, 151);
            this.edOFCustom1.Name = "edOFCustom1";
            this.edOFCustom1.Size = new System.Drawing.Size(248, 20);
            this.edOFCustom1.TabIndex = 7;
            //
            // bnOFCustom1
            //
            this.bnOFCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnOFCustom1.Location = new System.Drawing.Point(599, 151);
            this.bnOFCustom1.Name = "bnOFCustom1";
            this.bnOFCustom1.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom1.TabIndex = 8;
            this.bnOFCustom1.TabStop = false;
            this.bnOFCustom1.Text = "...";
            this.bnOFCustom1.UseVisualStyleBackColor = true;
            this.bnOFCustom1.Click += new System.EventHandler(this.bnOFCustom_Click);
            //
            // gbOFResultCode
            //
            this.gbOFResultCode.BackColor = System.Drawing.Color.Transparent;
            this.gbOFResultCode.Controls.Add(this.bnOFEmptyResults);
            this.gbOFResultCode.Controls.Add(this.lkOFResultCodeDesc);
            this.gbOFResultCode.Controls.Add(this.stOFResultCode);
            this.gbOFResultCode.Controls.Add(this.cbOFResultCode);
            this.gbOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbOFResultCode.ForeColor = System.Drawing.Color.Blue;
            this.gbOFResultCode.Location = new System.Drawing.Point(6, 6);
            this.gbOFResultCode.Name = "gbOFResultCode";
            this.gbOFResultCode.Size = new System.Drawing.Size(629, 118);
            this.gbOFResultCode.TabIndex = 0;
            this.gbOFResultCode.TabStop = false;
            this.gbOFResultCode.Text = "Result Codes";
            //
            // bnOFEmptyResults
            //
            this.bnOFEmptyResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnOFEmptyResults.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnOFEmptyResults.Location = new System.Drawing.Point(12, 87);
            this.bnOFEmptyResults.Name = "bnOFEmptyResults";
            this.bnOFEmptyResults.Size = new System.Drawing.Size(611, 21);
            this.bnOFEmptyResults.TabIndex = 3;
            this.bnOFEmptyResults.Text = "Report result codes for empty input.";
            this.bnOFEmptyResults.UseVisualStyleBackColor = true;
            //
            // lkOFResultCodeDesc
            //
            this.lkOFResultCodeDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.lkOFResultCodeDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lkOFResultCodeDesc.LinkArea = new System.Windows.Forms.LinkArea(153, 11);
            this.lkOFResultCodeDesc.Location = new System.Drawing.Point(6, 16);
            this.lkOFResultCodeDesc.Name = "lkOFResultCodeDesc";
            this.lkOFResultCodeDesc.Size = new System.Drawing.Size(617, 41);
            this.lkOFResultCodeDesc.TabIndex = 0;
            this.lkOFResultCodeDesc.TabStop = true;
            this.lkOFResultCodeDesc.Text = resources.GetString("lkOFResultCodeDesc.Text");
            this.lkOFResultCodeDesc.UseCompatibleTextRendering = true;
            this.lkOFResultCodeDesc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkOFResultCodeDesc_LinkClicked);
            //
            // stOFResultCode
            //
            this.stOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.stOFResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFResultCode.Location = new System.Drawing.Point(9, 60);
            this.stOFResultCode.Name = "stOFResultCode";
            this.stOFResultCode.Size = new System.Drawing.Size(128, 21);
            this.stOFResultCode.TabIndex = 1;
            this.stOFResultCode.Text = "Output Result Codes:";
            this.stOFResultCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbOFResultCode
            //
            this.cbOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFResultCode.FormattingEnabled = true;
            this.cbOFResultCode.Location = new System.Drawing.Point(143, 60);
            this.cbOFResultCode.Name = "cbOFResultCode";
            this.cbOFResultCode.Size = new System.Drawing.Size(140, 21);
            this.cbOFResultCode.TabIndex = 2;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(427, 580);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(508, 580);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            //
            // pbLogo
            //
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Location = new System.Drawing.Point(12, 573);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 4;
            this.pbLogo.TabStop = false;
            //
            // msMain
            //
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmOptions,
            this.mmHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(673, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "menuStrip1";
            // 
            // mmFile
            // 
            this.mmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSaveCfg,
            this.cmdOpenCfg,
            this.mmRecentCfg,
            this.mmFileSeparator1,
            this.cmdSaveDSN,
            this.cmdOpenDSN,
            this.mmRecentDSN,
            this.mmFileSeparator2,
            this.cmdSaveAsDefault,
            this.mmFileSeparator3,
            this.mmAdvancedConfiguration});
            this.mmFile.Name = "mmFile";
            this.mmFile.Size = new System.Drawing.Size(37, 20);
            this.mmFile.Text = "&File";
            // 
            // cmdSaveCfg
            // 
            this.cmdSaveCfg.Name = "cmdSaveCfg";
            this.cmdSaveCfg.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveCfg.Text = "Save as .cfg file...";
            this.cmdSaveCfg.Click += new System.EventHandler(this.cmdSaveCfg_Click);
            // 
            // cmdOpenCfg
            // 
            this.cmdOpenCfg.Name = "cmdOpenCfg";
            this.cmdOpenCfg.Size = new System.Drawing.Size(326, 22);
            this.cmdOpenCfg.Text = "Open .cfg file...";
            this.cmdOpenCfg.Click += new System.EventHandler(this.cmdOpenCfg_Click);
            // 
            // mmRecentCfg
            // 
            this.mmRecentCfg.Enabled = false;
            this.mmRecentCfg.Name = "mmRecentCfg";
            this.mmRecentCfg.Size = new System.Drawing.Size(326, 22);
            this.mmRecentCfg.Text = "Recent .cfg files";
            // 
            // mmFileSeparator1
            // 
            this.mmFileSeparator1.Name = "mmFileSeparator1";
            this.mmFileSeparator1.Size = new System.Drawing.Size(323, 6);
            // 
            // cmdSaveDSN
            // 
            this.cmdSaveDSN.Name = "cmdSaveDSN";
            this.cmdSaveDSN.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveDSN.Text = "Save to DSN source...";
            this.cmdSaveDSN.Click += new System.EventHandler(this.cmdSaveDSN_Click);
            //
            // cmdOpenDSN
            //
            this.cmdOpenDSN.Name = "cmdOpenDSN";
            this.cmdOpenDSN.Size = new System.Drawing.Size(326, 22);
            this.cmdOpenDSN.Text = "Open from DSN source...";
            this.cmdOpenDSN.Click += new System.EventHandler(this.cmdOpenDSN_Click);
            //
            // mmRecentDSN
            // 
            this.mmRecentDSN.Enabled = false;
            this.mmRecentDSN.Name = "mmRecentDSN";
            this.mmRecentDSN.Size = new System.Drawing.Size(326, 22);
            this.mmRecentDSN.Text = "Recent DSN Sources";
            //
            // mmFileSeparator2
            //
            this.mmFileSeparator2.Name = "mmFileSeparator2";
            this.mmFileSeparator2.Size = new System.Drawing.Size(323, 6);
            //
            // cmdSaveAsDefault
            // 
            this.cmdSaveAsDefault.Name = "cmdSaveAsDefault";
            this.cmdSaveAsDefault.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveAsDefault.Text = "Use the current settings for all new components";
            this.cmdSaveAsDefault.Click += new System.EventHandler(this.cmdSaveAsDefault_Click);
            //
            // mmFileSeparator3
            // 
            this.mmFileSeparator3.Name = "mmFileSeparator3";
            this.mmFileSeparator3.Size = new System.Drawing.Size(323, 6);
            //
            // mmAdvancedConfiguration
            // 
            this.mmAdvancedConfiguration.Name = "mmAdvancedConfiguration";
            this.mmAdvancedConfiguration.Size = new System.Drawing.Size(326, 22);
            this.mmAdvancedConfiguration.Text = "Advanced Configuration...";
            this.mmAdvancedConfiguration.Click += new System.EventHandler(this.mmAdvancedConfiguration_Click);
            //
            // mmOptions
            //
            this.mmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDefaultFieldType,
            this.mmDefaultLatLongFieldType});
            this.mmOptions.Name = "mmOptions";
            this.mmOptions.Size = new System.Drawing.Size(61, 20);
            this.mmOptions.Text = "&Options";
            //
            // mmDefaultFieldType
            //
            this.mmDefaultFieldType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDFTDT_STR,
            this.mmDFTDT_TEXT,
            this.mmDFTDT_WSTR,
            this.mmDFTDT_NTEXT});
            this.mmDefaultFieldType.Name = "mmDefaultFieldType";
            this.mmDefaultFieldType.Size = new System.Drawing.Size(237, 22);
            this.mmDefaultFieldType.Text = "Default Column Type";
            //
            // mmDFTDT_STR
            //
            this.mmDFTDT_STR.Name = "mmDFTDT_STR";
            this.mmDFTDT_STR.Size = new System.Drawing.Size(238, 22);
            this.mmDFTDT_STR.Text = "Fixed-Length ANSI String";
            this.mmDFTDT_STR.Click += new System.EventHandler(this.mmDFTDT_STR_Click);
            //
            // mmDFTDT_TEXT
            // 
            this.mmDFTDT_TEXT.Name = "mmDFTDT_TEXT";
            this.mmDFTDT_TEXT.Size = new System.Drawing.Size(238, 22);
            this.mmDFTDT_TEXT.Text = "Variable-Length ANSI String";
            this.mmDFTDT_TEXT.Click += new System.EventHandler(this.mmDFTDT_TEXT_Click);
            //
            // mmDFTDT_WSTR
            //
            this.mmDFTDT_WSTR.Name = "mmDFTDT_WSTR";
            this.mmDFTDT_WSTR.Size = new System.Drawing.Size(238, 22);
            this.mmDFTDT_WSTR.Text = "Fixed-Length Unicode String";
            this.mmDFTDT_WSTR.Click += new System.EventHandler(this.mmDFTDT_WSTR_Click);
            //
            // mmDFTDT_NTEXT
            //
            this.mmDFTDT_NTEXT.Name = "mmDFTDT_NTEXT";
            this.mmDFTDT_NTEXT.Size = new System.Drawing.Size(238, 22);
            this.mmDFTDT_NTEXT.Text = "Variable-Length Unicode String";
            this.mmDFTDT_NTEXT.Click += new System.EventHandler(this.mmDFTDT_NTEXT_Click);
            //
            // mmDefaultLatLongFieldType
            //
            this.mmDefaultLatLongFieldType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmLLFTDT_NUMERIC,
            this.mmLLFTDT_DECIMAL,
            this.mmLLFTDT_R4,
            this.mmLLFTDT_R8,
            this.mmLLFTDT_STR,
            this.mmLLFTDT_TEXT,
            this.mmLLFTDT_WSTR,
            this.mmLLFTDT_NTEXT});
            this.mmDefaultLatLongFieldType.Name = "mmDefaultLatLongFieldType";
            this.mmDefaultLatLongFieldType.Size = new System.Drawing.Size(237, 22);
            this.mmDefaultLatLongFieldType.Text = "Default Lat/Long Column Type";
            //
            // mmLLFTDT_NUMERIC
            //
            this.mmLLFTDT_NUMERIC.Name = "mmLLFTDT_NUMERIC";
            this.mmLLFTDT_NUMERIC.Size = new System.Drawing.Size(346, 22);
            this.mmLLFTDT_NUMERIC.Text = "Numeric";
            this.mmLLFTDT_NUMERIC.Click += new System.EventHandler(this.mmLLFTDT_NUMERIC_Click);
            //
            // mmLLFTDT_DECIMAL
            //
            this.mmLLFTDT_DECIMAL.Name = "mmLLFTDT_DECIMAL";
            this.mmLLFTDT_DECIMAL.Size = new System.Drawing.Size(346, 22);
            this.mmLLFTDT_DECIMAL.Text = "Decimal";
            this.mmLLFTDT_DECIMAL.Click += new System.EventHandler(this.mmLLFTDT_DECIMAL_Click);
            //
            // mmLLFTDT_R4
            //
            this.mmLLFTDT_R4.Name = "mmLLFTDT_R4";
            this.mmLLFTDT_R4.Size = new System.Drawing.Size(346, 22);
            this.mmLLFTDT_R4.Text = "Single-Precision Floating Point (not recommended)";
            this.mmLLFTDT_R4.Click += new System.EventHandler(this.mmLLFTDT_R4_Click);
            //
            // mmLLFTDT_R8
            //
            this.mmLLFTDT_R8.Name = "mmLLFTDT_R8";
            this.mmLLFTDT_R8.Size = new System.Drawing.Size(346, 22);
            this.mmLLFTDT_R8.Text = "Double-Precision Floating Point";
            this.mmLLFTDT_R8.Click += new System.EventHandler(this.mmLLFTDT_R8_Click);
            //
            // mmLLFTDT_STR
            //
            this.mmLLFTDT_STR.Name = "mmLLFTDT_STR";
            this.mmLLFTDT_STR.Size = new System.Drawing.Size(346, 22);
            this.mmLLFTDT_STR.Text = "Fixed-Length ANSI String";
            this.mmLLFTDT_STR.Click += new System.EventHandler(this.mmLLFTDT_STR_Click);
            //
            // mmLLFTDT_TEXT
            //
            this.mmLLFTDT_TEXT.Name = "mmLLFTDT_TEXT";
            this.mmLLFTDT_TEXT.Size = new System.Drawing.Size(346, 22);
            this.mmLLFTDT_TEXT.Text = "Variable-Length ANSI String";
            this.mmLLFTDT_TEXT.Click += new System.EventHandler(this.mmLLFTDT_TEXT_Click);
            //
            // mmLLFTDT_WSTR
            //
            this.mmLLFTDT_WSTR.Name = "mmLLFTDT_WSTR";
            this.mmLLFTDT_WSTR.Size = new System.Drawing.Size(346, 22);
            this.mmLLFTDT_WSTR.Text = "Fixed-Length Unicode String";
            this.mmLLFTDT_WSTR.Click += new System.EventHandler(this.mmLLFTDT_WSTR_Click);
            //
            // mmLLFTDT_NTEXT
            //
            this.mmLLFTDT_NTEXT.Name = "mmLLFTDT_NTEXT";
            this.mmLLFTDT_NTEXT.Size = new System.Drawing.Size(346, 22);
            this.mmLLFTDT_NTEXT.Text = "Variable-Length Unicode String";
            this.mmLLFTDT_NTEXT.Click += new System.EventHandler(this.mmLLFTDT_NTEXT_Click);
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
            this.mmHelpWebSite.Text = "www.vendorx.example";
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
            // button9
            //
            this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.button9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button9.Location = new System.Drawing.Point(534, 19);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(25, 20);
            this.button9.TabIndex = 2;
            this.button9.Text = "...";
            this.button9.UseVisualStyleBackColor = true;
            //
            // textBox10
            //
            this.textBox10.Location = new System.Drawing.Point(145, 19);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(383, 20);
            this.textBox10.TabIndex = 1;
            //
            // label9
            //
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(6, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(133, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Data File Path:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // button3
            //
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.button3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3.Location = new System.Drawing.Point(534, 19);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(25, 20);
            this.button3.TabIndex = 2;
            this.button3.Text = "...";
            this.button3.UseVisualStyleBackColor = true;
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(145, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(383, 20);
            this.textBox1.TabIndex = 1;
            //
            // label4
            //
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Data File Path:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // cmdHelp
            //
            this.cmdHelp.Location = new System.Drawing.Point(589, 580);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 5;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            //
            // stVersion
            //
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(524, 24);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(140, 20);
            this.stVersion.TabIndex = 2;
            this.stVersion.Text = "Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // EVCForm
            //
            this.ClientSize = new System.Drawing.Size(673, 610);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.tcTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EVCForm";
            this.ShowInTaskbar = false;
            this.Text =
    "Contact Verify";
            this.Activated += new System.EventHandler(this.EVCForm_Activated);
            this.tcTabControl.ResumeLayout(false);
            this.tpNameSplit.ResumeLayout(false);
            this.gbNSOutput.ResumeLayout(false);
            this.gbNSOutput.PerformLayout();
            this.gbNSInput.ResumeLayout(false);
            this.tpAddressVerify.ResumeLayout(false);
            this.gbAVOutput.ResumeLayout(false);
            this.gbAVOutput.PerformLayout();
            this.gbAVInput.ResumeLayout(false);
            this.tpGeoCode.ResumeLayout(false);
            this.gbGCReprocessInput.ResumeLayout(false);
            this.gbGCResolution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGCHighCan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCMediumCan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCLowCan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCNoneCan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCMedium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGCNone)).EndInit();
            this.gbGCInput.ResumeLayout(false);
            this.gbGCOutput.ResumeLayout(false);
            this.tpPhoneEmail.ResumeLayout(false);
            this.gbPEInputEmail.ResumeLayout(false);
            this.gbPEOutputEmail.ResumeLayout(false);
            this.gbPEOutputPhone.ResumeLayout(false);
            this.gbPEInputPhone.ResumeLayout(false);
            this.tpPassThrough.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).EndInit();
            this.tpOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.PerformLayout();
            this.msOFPreBuilt.ResumeLayout(false);
            this.msOFCustom.ResumeLayout(false);
            this.gbOFResultCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
