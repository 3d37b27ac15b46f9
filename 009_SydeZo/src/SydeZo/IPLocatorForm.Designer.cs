namespace SydeZo
{
    partial class IPLocatorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPLocatorForm));
            this.stVersion = new System.Windows.Forms.Label();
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
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tbIO = new QuadeVik.MDTabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cbInIPAddress = new QuadeVik.MDFieldComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.stProxyType = new System.Windows.Forms.Label();
            this.mdFieldcbProxyType = new QuadeVik.MDFieldComboBox();
            this.stOutProxyDesc = new System.Windows.Forms.Label();
            this.mdFieldcbProxyDescr = new QuadeVik.MDFieldComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.mdFieldcbContinent = new QuadeVik.MDFieldComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.mdFieldcbConnType = new QuadeVik.MDFieldComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.mdFieldcbConnSpeed = new QuadeVik.MDFieldComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.mdFieldcbUTC = new QuadeVik.MDFieldComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mdFieldcbAbbrev = new QuadeVik.MDFieldComboBox();
            this.mdFieldcbCountry = new QuadeVik.MDFieldComboBox();
            this.mdFieldcbCity = new QuadeVik.MDFieldComboBox();
            this.mdFieldcbDomain = new QuadeVik.MDFieldComboBox();
            this.mdFieldcbName = new QuadeVik.MDFieldComboBox();
            this.mdFieldcbRegion = new QuadeVik.MDFieldComboBox();
            this.mdFieldcbZip = new QuadeVik.MDFieldComboBox();
            this.mdFieldcbLong = new QuadeVik.MDFieldComboBox();
            this.mdFieldcbLat = new QuadeVik.MDFieldComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelInputOutput = new System.Windows.Forms.Label();
            this.tbPassThrough = new QuadeVik.MDTabPage();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
            this.lkCommunityEdition3 = new System.Windows.Forms.LinkLabel();
            this.dgPTPassThrough = new System.Windows.Forms.DataGridView();
            this.dcPassThrough = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCurrentUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stPTPassThrough = new System.Windows.Forms.Label();
            this.tbOutputFilter = new QuadeVik.MDTabPage();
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
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.mmCheckCreditInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.msMain.SuspendLayout();
            this.tcTabControl.SuspendLayout();
            this.tbIO.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tbPassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).BeginInit();
            this.tbOutputFilter.SuspendLayout();
            this.gbOutputFilter.SuspendLayout();
            this.msOFPreBuilt.SuspendLayout();
            this.msOFCustom.SuspendLayout();
            this.gbOFResultCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stVersion, "stVersion");
            this.stVersion.Name = "stVersion";
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmOptions,
            this.mmHelp});
            resources.ApplyResources(this.msMain, "msMain");
            this.msMain.Name = "msMain";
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
            this.mmAdvancedConfiguration,
            this.mmCheckCreditInfo});
            this.mmFile.Name = "mmFile";
            resources.ApplyResources(this.mmFile, "mmFile");
            // 
            // cmdSaveCfg
            // 
            this.cmdSaveCfg.Name = "cmdSaveCfg";
            resources.ApplyResources(this.cmdSaveCfg, "cmdSaveCfg");
            this.cmdSaveCfg.Click += new System.EventHandler(this.cmdSaveCfg_Click);
            // 
            // cmdOpenCfg
            // 
            this.cmdOpenCfg.Name = "cmdOpenCfg";
            resources.ApplyResources(this.cmdOpenCfg, "cmdOpenCfg");
            this.cmdOpenCfg.Click += new System.EventHandler(this.cmdOpenCfg_Click);
            // 
            // mmRecentCfg
            // 
            this.mmRecentCfg.Name = "mmRecentCfg";
            resources.ApplyResources(this.mmRecentCfg, "mmRecentCfg");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // cmdSaveDSN
            // 
            this.cmdSaveDSN.Name = "cmdSaveDSN";
            resources.ApplyResources(this.cmdSaveDSN, "cmdSaveDSN");
            this.cmdSaveDSN.Click += new System.EventHandler(this.cmdSaveDSN_Click);
            // 
            // cmdOpenDSN
            // 
            this.cmdOpenDSN.Name = "cmdOpenDSN";
            resources.ApplyResources(this.cmdOpenDSN, "cmdOpenDSN");
            this.cmdOpenDSN.Click += new System.EventHandler(this.cmdOpenDSN_Click);
            // 
            // mmRecentDSN
            // 
            this.mmRecentDSN.Name = "mmRecentDSN";
            resources.ApplyResources(this.mmRecentDSN, "mmRecentDSN");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // cmdSaveAsDefault
            // 
            this.cmdSaveAsDefault.Name = "cmdSaveAsDefault";
            resources.ApplyResources(this.cmdSaveAsDefault, "cmdSaveAsDefault");
            this.cmdSaveAsDefault.Click += new System.EventHandler(this.cmdSaveAsDefault_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // mmAdvancedConfiguration
            // 
            this.mmAdvancedConfiguration.Name = "mmAdvancedConfiguration";
            resources.ApplyResources(this.mmAdvancedConfiguration, "mmAdvancedConfiguration");
            this.mmAdvancedConfiguration.Click += new System.EventHandler(this.mmAdvancedConfiguration_Click);
            // 
            // mmOptions
            // 
            this.mmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDefaultFieldType,
            this.mmDefaultLatLongFieldType});
            this.mmOptions.Name = "mmOptions";
            resources.ApplyResources(this.mmOptions, "mmOptions");
            // 
            // mmDefaultFieldType
            // 
            this.mmDefaultFieldType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDFTDT_STR,
            this.mmDFTDT_TEXT,
            this.mmDFTDT_WSTR,
            this.mmDFTDT_NTEXT});
            this.mmDefaultFieldType.Name = "mmDefaultFieldType";
            resources.ApplyResources(this.mmDefaultFieldType, "mmDefaultFieldType");
            // 
            // mmDFTDT_STR
            // 
            this.mmDFTDT_STR.Name = "mmDFTDT_STR";
            resources.ApplyResources(this.mmDFTDT_STR, "mmDFTDT_STR");
            this.mmDFTDT_STR.Click += new System.EventHandler(this.mmDFTDT_STR_Click);
            // 
            // mmDFTDT_TEXT
            // 
            this.mmDFTDT_TEXT.Name = "mmDFTDT_TEXT";
            resources.ApplyResources(this.mmDFTDT_TEXT, "mmDFTDT_TEXT");
            this.mmDFTDT_TEXT.Click += new System.EventHandler(this.mmDFTDT_TEXT_Click);
            // 
            // mmDFTDT_WSTR
            // 
            this.mmDFTDT_WSTR.Name = "mmDFTDT_WSTR";
            resources.ApplyResources(this.mmDFTDT_WSTR, "mmDFTDT_WSTR");
            this.mmDFTDT_WSTR.Click += new System.EventHandler(this.mmDFTDT_WSTR_Click);
            // 
            // mmDFTDT_NTEXT
            // 
            this.mmDFTDT_NTEXT.Name = "mmDFTDT_NTEXT";
            resources.ApplyResources(this.mmDFTDT_NTEXT, "mmDFTDT_NTEXT");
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
            resources.ApplyResources(this.mmDefaultLatLongFieldType, "mmDefaultLatLongFieldType");
            // 
            // mmLLFTDT_NUMERIC
            // 
            this.mmLLFTDT_NUMERIC.Name = "mmLLFTDT_NUMERIC";
            resources.ApplyResources(this.mmLLFTDT_NUMERIC, "mmLLFTDT_NUMERIC");
            this.mmLLFTDT_NUMERIC.Click += new System.EventHandler(this.mmLLFTDT_NUMERIC_Click);
            // 
            // mmLLFTDT_DECIMAL
            // 
            this.mmLLFTDT_DECIMAL.Name = "mmLLFTDT_DECIMAL";
            resources.ApplyResources(this.mmLLFTDT_DECIMAL, "mmLLFTDT_DECIMAL");
            this.mmLLFTDT_DECIMAL.Click += new System.EventHandler(this.mmLLFTDT_DECIMAL_Click);
            // 
            // mmLLFTDT_R4
            // 
            this.mmLLFTDT_R4.Name = "mmLLFTDT_R4";
            resources.ApplyResources(this.mmLLFTDT_R4, "mmLLFTDT_R4");
            this.mmLLFTDT_R4.Click += new System.EventHandler(this.mmLLFTDT_R4_Click);
            // 
            // mmLLFTDT_R8
            // 
            this.mmLLFTDT_R8.Name = "mmLLFTDT_R8";
            resources.ApplyResources(this.mmLLFTDT_R8, "mmLLFTDT_R8");
            this.mmLLFTDT_R8.Click += new System.EventHandler(this.mmLLFTDT_R8_Click);
            // 
            // mmLLFTDT_STR
            // 
            this.mmLLFTDT_STR.Name = "mmLLFTDT_STR";
            resources.ApplyResources(this.mmLLFTDT_STR, "mmLLFTDT_STR");
            this.mmLLFTDT_STR.Click += new System.EventHandler(this.mmLLFTDT_STR_Click);
            // 
            // mmLLFTDT_TEXT
            // 
            this.mmLLFTDT_TEXT.Name = "mmLLFTDT_TEXT";
            resources.ApplyResources(this.mmLLFTDT_TEXT, "mmLLFTDT_TEXT");
            this.mmLLFTDT_TEXT.Click += new System.EventHandler(this.mmLLFTDT_TEXT_Click);
            // 
            // mmLLFTDT_WSTR
            // 
            this.mmLLFTDT_WSTR.Name = "mmLLFTDT_WSTR";
            resources.ApplyResources(this.mmLLFTDT_WSTR, "mmLLFTDT_WSTR");
            this.mmLLFTDT_WSTR.Click += new System.EventHandler(this.mmLLFTDT_WSTR_Click);
            // 
            // mmLLFTDT_NTEXT
            // 
            this.mmLLFTDT_NTEXT.Name = "mmLLFTDT_NTEXT";
            resources.ApplyResources(this.mmLLFTDT_NTEXT, "mmLLFTDT_NTEXT");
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
            resources.ApplyResources(this.mmHelp, "mmHelp");
            // 
            // mmHelpContents
            // 
            this.mmHelpContents.Name = "mmHelpContents";
            resources.ApplyResources(this.mmHelpContents, "mmHelpContents");
            this.mmHelpContents.Click += new System.EventHandler(this.mmHelpContents_Click);
            // 
            // mmHelpSeparator2
            // 
            this.mmHelpSeparator2.Name = "mmHelpSeparator2";
            resources.ApplyResources(this.mmHelpSeparator2, "mmHelpSeparator2");
            // 
            // mmHelpWebSite
            // 
            this.mmHelpWebSite.Name = "mmHelpWebSite";
            resources.ApplyResources(this.mmHelpWebSite, "mmHelpWebSite");
            this.mmHelpWebSite.Click += new System.EventHandler(this.mmHelpWebSite_Click);
            // 
            // mmHelpSeparator1
            // 
            this.mmHelpSeparator1.Name = "mmHelpSeparator1";
            resources.ApplyResources(this.mmHelpSeparator1, "mmHelpSeparator1");
            // 
            // mmHelpAbout
            // 
            this.mmHelpAbout.Name = "mmHelpAbout";
            resources.ApplyResources(this.mmHelpAbout, "mmHelpAbout");
            this.mmHelpAbout.Click += new System.EventHandler(this.mmHelpAbout_Click);
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tbIO);
            this.tcTabControl.Controls.Add(this.tbPassThrough);
            this.tcTabControl.Controls.Add(this.tbOutputFilter);
            resources.ApplyResources(this.tcTabControl, "tcTabControl");
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler(this.tcTabControl_IndexChanged);
            // 
            // tbIO
            // 
            this.tbIO.Controls.Add(this.label1);
            this.tbIO.Controls.Add(this.cbInIPAddress);
            this.tbIO.Controls.Add(this.groupBox2);
            this.tbIO.Controls.Add(this.labelInputOutput);
            resources.ApplyResources(this.tbIO, "tbIO");
            this.tbIO.Name = "tbIO";
            this.tbIO.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // cbInIPAddress
            // 
            this.cbInIPAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInIPAddress, "cbInIPAddress");
            this.cbInIPAddress.FormattingEnabled = true;
            this.cbInIPAddress.Name = "cbInIPAddress";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.stProxyType);
            this.groupBox2.Controls.Add(this.mdFieldcbProxyType);
            this.groupBox2.Controls.Add(this.stOutProxyDesc);
            this.groupBox2.Controls.Add(this.mdFieldcbProxyDescr);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.mdFieldcbContinent);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.mdFieldcbConnType);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.mdFieldcbConnSpeed);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.mdFieldcbUTC);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.mdFieldcbAbbrev);
            this.groupBox2.Controls.Add(this.mdFieldcbCountry);
            this.groupBox2.Controls.Add(this.mdFieldcbCity);
            this.groupBox2.Controls.Add(this.mdFieldcbDomain);
            this.groupBox2.Controls.Add(this.mdFieldcbName);
            this.groupBox2.Controls.Add(this.mdFieldcbRegion);
            this.groupBox2.Controls.Add(this.mdFieldcbZip);
            this.groupBox2.Controls.Add(this.mdFieldcbLong);
            this.groupBox2.Controls.Add(this.mdFieldcbLat);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // stProxyType
            // 
            resources.ApplyResources(this.stProxyType, "stProxyType");
            this.stProxyType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxyType.Name = "stProxyType";
            // 
            // mdFieldcbProxyType
            // 
            resources.ApplyResources(this.mdFieldcbProxyType, "mdFieldcbProxyType");
            this.mdFieldcbProxyType.FormattingEnabled = true;
            this.mdFieldcbProxyType.Name = "mdFieldcbProxyType";
            // 
            // stOutProxyDesc
            // 
            resources.ApplyResources(this.stOutProxyDesc, "stOutProxyDesc");
            this.stOutProxyDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutProxyDesc.Name = "stOutProxyDesc";
            // 
            // mdFieldcbProxyDescr
            // 
            resources.ApplyResources(this.mdFieldcbProxyDescr, "mdFieldcbProxyDescr");
            this.mdFieldcbProxyDescr.FormattingEnabled = true;
            this.mdFieldcbProxyDescr.Name = "mdFieldcbProxyDescr";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Name = "label14";
            // 
            // mdFieldcbContinent
            // 
            resources.ApplyResources(this.mdFieldcbContinent, "mdFieldcbContinent");
            this.mdFieldcbContinent.FormattingEnabled = true;
            this.mdFieldcbContinent.Name = "mdFieldcbContinent";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // mdFieldcbConnType
            // 
            resources.ApplyResources(this.mdFieldcbConnType, "mdFieldcbConnType");
            this.mdFieldcbConnType.FormattingEnabled = true;
            this.mdFieldcbConnType.Name = "mdFieldcbConnType";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Name = "label12";
            // 
            // mdFieldcbConnSpeed
            // 
            resources.ApplyResources(this.mdFieldcbConnSpeed, "mdFieldcbConnSpeed");
            this.mdFieldcbConnSpeed.FormattingEnabled = true;
            this.mdFieldcbConnSpeed.Name = "mdFieldcbConnSpeed";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Name = "label11";
            // 
            // mdFieldcbUTC
            // 
            resources.ApplyResources(this.mdFieldcbUTC, "mdFieldcbUTC");
            this.mdFieldcbUTC.FormattingEnabled = true;
            this.mdFieldcbUTC.Name = "mdFieldcbUTC";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // mdFieldcbAbbrev
            // 
            resources.ApplyResources(this.mdFieldcbAbbrev, "mdFieldcbAbbrev");
            this.mdFieldcbAbbrev.FormattingEnabled = true;
            this.mdFieldcbAbbrev.Name = "mdFieldcbAbbrev";
            // 
            // mdFieldcbCountry
            // 
            resources.ApplyResources(this.mdFieldcbCountry, "mdFieldcbCountry");
            this.mdFieldcbCountry.FormattingEnabled = true;
            this.mdFieldcbCountry.Name = "mdFieldcbCountry";
            // 
            // mdFieldcbCity
            // 
            resources.ApplyResources(this.mdFieldcbCity, "mdFieldcbCity");
            this.mdFieldcbCity.FormattingEnabled = true;
            this.mdFieldcbCity.Name = "mdFieldcbCity";
            // 
            // mdFieldcbDomain
            // 
            resources.ApplyResources(this.mdFieldcbDomain, "mdFieldcbDomain");
            this.mdFieldcbDomain.FormattingEnabled = true;
            this.mdFieldcbDomain.Name = "mdFieldcbDomain";
            // 
            // mdFieldcbName
            // 
            resources.ApplyResources(this.mdFieldcbName, "mdFieldcbName");
            this.mdFieldcbName.FormattingEnabled = true;
            this.mdFieldcbName.Name = "mdFieldcbName";
            // 
            // mdFieldcbRegion
            // 
            resources.ApplyResources(this.mdFieldcbRegion, "mdFieldcbRegion");
            this.mdFieldcbRegion.FormattingEnabled = true;
            this.mdFieldcbRegion.Name = "mdFieldcbRegion";
            // 
            // mdFieldcbZip
            // 
            resources.ApplyResources(this.mdFieldcbZip, "mdFieldcbZip");
            this.mdFieldcbZip.FormattingEnabled = true;
            this.mdFieldcbZip.Name = "mdFieldcbZip";
            // 
            // mdFieldcbLong
            // 
            resources.ApplyResources(this.mdFieldcbLong, "mdFieldcbLong");
            this.mdFieldcbLong.FormattingEnabled = true;
            this.mdFieldcbLong.Name = "mdFieldcbLong";
            // 
            // mdFieldcbLat
            // 
            resources.ApplyResources(this.mdFieldcbLat, "mdFieldcbLat");
            this.mdFieldcbLat.FormattingEnabled = true;
            this.mdFieldcbLat.Name = "mdFieldcbLat";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // labelInputOutput
            // 
            resources.ApplyResources(this.labelInputOutput, "labelInputOutput");
            this.labelInputOutput.Name = "labelInputOutput";
            // 
            // tbPassThrough
            // 
            this.tbPassThrough.Controls.Add(this.cbCheckAll);
            this.tbPassThrough.Controls.Add(this.lkCommunityEdition3);
            this.tbPassThrough.Controls.Add(this.dgPTPassThrough);
            this.tbPassThrough.Controls.Add(this.stPTPassThrough);
            resources.ApplyResources(this.tbPassThrough, "tbPassThrough");
            this.tbPassThrough.Name = "tbPassThrough";
            this.tbPassThrough.UseVisualStyleBackColor = true;
            this.tbPassThrough.Click += new System.EventHandler(this.tbInput_Click);
            // 
            // cbCheckAll
            // 
            resources.ApplyResources(this.cbCheckAll, "cbCheckAll");
            this.cbCheckAll.BackColor = System.Drawing.SystemColors.Control;
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.UseVisualStyleBackColor = false;
            this.cbCheckAll.Click += new System.EventHandler(this.ptHeaderCheckbox_Click);
            // 
            // lkCommunityEdition3
            // 
            resources.ApplyResources(this.lkCommunityEdition3, "lkCommunityEdition3");
            this.lkCommunityEdition3.Name = "lkCommunityEdition3";
            this.lkCommunityEdition3.TabStop = true;
            this.lkCommunityEdition3.UseCompatibleTextRendering = true;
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
            resources.ApplyResources(this.dgPTPassThrough, "dgPTPassThrough");
            this.dgPTPassThrough.MultiSelect = false;
            this.dgPTPassThrough.Name = "dgPTPassThrough";
            this.dgPTPassThrough.RowHeadersVisible = false;
            this.dgPTPassThrough.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgPTPassThrough_CellMouseClick);
            // 
            // dcPassThrough
            // 
            resources.ApplyResources(this.dcPassThrough, "dcPassThrough");
            this.dcPassThrough.Name = "dcPassThrough";
            // 
            // dcColumnName
            // 
            this.dcColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dcColumnName, "dcColumnName");
            this.dcColumnName.Name = "dcColumnName";
            this.dcColumnName.ReadOnly = true;
            // 
            // dcCurrentUsage
            // 
            this.dcCurrentUsage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dcCurrentUsage, "dcCurrentUsage");
            this.dcCurrentUsage.Name = "dcCurrentUsage";
            this.dcCurrentUsage.ReadOnly = true;
            // 
            // dcDataType
            // 
            this.dcDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dcDataType, "dcDataType");
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.ReadOnly = true;
            // 
            // dcLength
            // 
            this.dcLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dcLength, "dcLength");
            this.dcLength.Name = "dcLength";
            this.dcLength.ReadOnly = true;
            // 
            // dcPrecision
            // 
            this.dcPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dcPrecision, "dcPrecision");
            this.dcPrecision.Name = "dcPrecision";
            this.dcPrecision.ReadOnly = true;
            // 
            // dcScale
            // 
            this.dcScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dcScale, "dcScale");
            this.dcScale.Name = "dcScale";
            this.dcScale.ReadOnly = true;
            // 
            // stPTPassThrough
            // 
            resources.ApplyResources(this.stPTPassThrough, "stPTPassThrough");
            this.stPTPassThrough.Name = "stPTPassThrough";
            this.stPTPassThrough.Click += new System.EventHandler(this.stPTPassThrough_Click);
            // 
            // tbOutputFilter
            // 
            this.tbOutputFilter.Controls.Add(this.lkCommunityEdition4);
            this.tbOutputFilter.Controls.Add(this.gbOutputFilter);
            this.tbOutputFilter.Controls.Add(this.gbOFResultCode);
            resources.ApplyResources(this.tbOutputFilter, "tbOutputFilter");
            this.tbOutputFilter.Name = "tbOutputFilter";
            this.tbOutputFilter.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition4
            // 
            resources.ApplyResources(this.lkCommunityEdition4, "lkCommunityEdition4");
            this.lkCommunityEdition4.Name = "lkCommunityEdition4";
            this.lkCommunityEdition4.TabStop = true;
            this.lkCommunityEdition4.UseCompatibleTextRendering = true;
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
            resources.ApplyResources(this.gbOutputFilter, "gbOutputFilter");
            this.gbOutputFilter.ForeColor = System.Drawing.Color.Blue;
            this.gbOutputFilter.Name = "gbOutputFilter";
            this.gbOutputFilter.TabStop = false;
            // 
            // stOFFilter4
            // 
            resources.ApplyResources(this.stOFFilter4, "stOFFilter4");
            this.stOFFilter4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter4.Name = "stOFFilter4";
            // 
            // edOFName4
            // 
            resources.ApplyResources(this.edOFName4, "edOFName4");
            this.edOFName4.Name = "edOFName4";
            // 
            // cbOFPreBuilt4
            // 
            this.cbOFPreBuilt4.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt4, "cbOFPreBuilt4");
            this.cbOFPreBuilt4.FormattingEnabled = true;
            this.cbOFPreBuilt4.Name = "cbOFPreBuilt4";
            this.cbOFPreBuilt4.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
            // 
            // msOFPreBuilt
            // 
            this.msOFPreBuilt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmOFPreBuiltDelete});
            this.msOFPreBuilt.Name = "msOFPreBuilt";
            resources.ApplyResources(this.msOFPreBuilt, "msOFPreBuilt");
            this.msOFPreBuilt.Opening += new System.ComponentModel.CancelEventHandler(this.msOFPreBuilt_Opening);
            // 
            // mmOFPreBuiltDelete
            // 
            this.mmOFPreBuiltDelete.Name = "mmOFPreBuiltDelete";
            resources.ApplyResources(this.mmOFPreBuiltDelete, "mmOFPreBuiltDelete");
            this.mmOFPreBuiltDelete.Click += new System.EventHandler(this.mmOFPreBuiltDelete_Click);
            // 
            // edOFCustom4
            // 
            this.edOFCustom4.ContextMenuStrip = this.msOFCustom;
            resources.ApplyResources(this.edOFCustom4, "edOFCustom4");
            this.edOFCustom4.Name = "edOFCustom4";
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
            this.msOFCustom.Name = "msOFCustom";
            resources.ApplyResources(this.msOFCustom, "msOFCustom");
            // 
            // mmOFCustomSaveAs
            // 
            this.mmOFCustomSaveAs.Name = "mmOFCustomSaveAs";
            resources.ApplyResources(this.mmOFCustomSaveAs, "mmOFCustomSaveAs");
            this.mmOFCustomSaveAs.Click += new System.EventHandler(this.mmOFCustomSaveAs_Click);
            // 
            // mmOFCustomSeparator1
            // 
            this.mmOFCustomSeparator1.Name = "mmOFCustomSeparator1";
            resources.ApplyResources(this.mmOFCustomSeparator1, "mmOFCustomSeparator1");
            // 
            // mmOFCustomUndo
            // 
            this.mmOFCustomUndo.Name = "mmOFCustomUndo";
            resources.ApplyResources(this.mmOFCustomUndo, "mmOFCustomUndo");
            this.mmOFCustomUndo.Click += new System.EventHandler(this.mmOFCustomUndo_Click);
            // 
            // mmOFCustomSeparator2
            // 
            this.mmOFCustomSeparator2.Name = "mmOFCustomSeparator2";
            resources.ApplyResources(this.mmOFCustomSeparator2, "mmOFCustomSeparator2");
            // 
            // mmOFCustomCut
            // 
            this.mmOFCustomCut.Name = "mmOFCustomCut";
            resources.ApplyResources(this.mmOFCustomCut, "mmOFCustomCut");
            this.mmOFCustomCut.Click += new System.EventHandler(this.mmOFCustomCut_Click);
            // 
            // mmOFCustomCopy
            // 
            this.mmOFCustomCopy.Name = "mmOFCustomCopy";
            resources.ApplyResources(this.mmOFCustomCopy, "mmOFCustomCopy");
            this.mmOFCustomCopy.Click += new System.EventHandler(this.mmOFCustomCopy_Click);
            // 
            // mmOFCustomPaste
            // 
            this.mmOFCustomPaste.Name = "mmOFCustomPaste";
            resources.ApplyResources(this.mmOFCustomPaste, "mmOFCustomPaste");
            this.mmOFCustomPaste.Click += new System.EventHandler(this.mmOFCustomPaste_Click);
            // 
            // mmOFCustomDelete
            // 
            this.mmOFCustomDelete.Name = "mmOFCustomDelete";
            resources.ApplyResources(this.mmOFCustomDelete, "mmOFCustomDelete");
            this.mmOFCustomDelete.Click += new System.EventHandler(this.mmOFCustomDelete_Click);
            // 
            // mmOFCustomSeparator3
            // 
            this.mmOFCustomSeparator3.Name = "mmOFCustomSeparator3";
            resources.ApplyResources(this.mmOFCustomSeparator3, "mmOFCustomSeparator3");
            // 
            // mmOFCustomSelectAll
            // 
            this.mmOFCustomSelectAll.Name = "mmOFCustomSelectAll";
            resources.ApplyResources(this.mmOFCustomSelectAll, "mmOFCustomSelectAll");
            this.mmOFCustomSelectAll.Click += new System.EventHandler(this.mmOFCustomSelectAll_Click);
            // 
            // bnOFCustom4
            // 
            resources.ApplyResources(this.bnOFCustom4, "bnOFCustom4");
            this.bnOFCustom4.Name = "bnOFCustom4";
            this.bnOFCustom4.TabStop = false;
            this.bnOFCustom4.UseVisualStyleBackColor = true;
            this.bnOFCustom4.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFFilter3
            // 
            resources.ApplyResources(this.stOFFilter3, "stOFFilter3");
            this.stOFFilter3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter3.Name = "stOFFilter3";
            // 
            // edOFName3
            // 
            resources.ApplyResources(this.edOFName3, "edOFName3");
            this.edOFName3.Name = "edOFName3";
            // 
            // cbOFPreBuilt3
            // 
            this.cbOFPreBuilt3.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt3, "cbOFPreBuilt3");
            this.cbOFPreBuilt3.FormattingEnabled = true;
            this.cbOFPreBuilt3.Name = "cbOFPreBuilt3";
            this.cbOFPreBuilt3.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom3
            // 
            this.edOFCustom3.ContextMenuStrip = this.msOFCustom;
            resources.ApplyResources(this.edOFCustom3, "edOFCustom3");
            this.edOFCustom3.Name = "edOFCustom3";
            // 
            // bnOFCustom3
            // 
            resources.ApplyResources(this.bnOFCustom3, "bnOFCustom3");
            this.bnOFCustom3.Name = "bnOFCustom3";
            this.bnOFCustom3.TabStop = false;
            this.bnOFCustom3.UseVisualStyleBackColor = true;
            this.bnOFCustom3.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFFilter2
            // 
            resources.ApplyResources(this.stOFFilter2, "stOFFilter2");
            this.stOFFilter2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter2.Name = "stOFFilter2";
            // 
            // edOFName2
            // 
            resources.ApplyResources(this.edOFName2, "edOFName2");
            this.edOFName2.Name = "edOFName2";
            // 
            // cbOFPreBuilt2
            // 
            this.cbOFPreBuilt2.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt2, "cbOFPreBuilt2");
            this.cbOFPreBuilt2.FormattingEnabled = true;
            this.cbOFPreBuilt2.Name = "cbOFPreBuilt2";
            this.cbOFPreBuilt2.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom2
            // 
            this.edOFCustom2.ContextMenuStrip = this.msOFCustom;
            resources.ApplyResources(this.edOFCustom2, "edOFCustom2");
            this.edOFCustom2.Name = "edOFCustom2";
            // 
            // bnOFCustom2
            // 
            resources.ApplyResources(this.bnOFCustom2, "bnOFCustom2");
            this.bnOFCustom2.Name = "bnOFCustom2";
            this.bnOFCustom2.TabStop = false;
            this.bnOFCustom2.UseVisualStyleBackColor = true;
            this.bnOFCustom2.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFCustom
            // 
            resources.ApplyResources(this.stOFCustom, "stOFCustom");
            this.stOFCustom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFCustom.Name = "stOFCustom";
            // 
            // stOFPreBuilt
            // 
            resources.ApplyResources(this.stOFPreBuilt, "stOFPreBuilt");
            this.stOFPreBuilt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFPreBuilt.Name = "stOFPreBuilt";
            // 
            // stOFName
            // 
            resources.ApplyResources(this.stOFName, "stOFName");
            this.stOFName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFName.Name = "stOFName";
            // 
            // stOFFilter1
            // 
            resources.ApplyResources(this.stOFFilter1, "stOFFilter1");
            this.stOFFilter1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter1.Name = "stOFFilter1";
            // 
            // edOFName1
            // 
            resources.ApplyResources(this.edOFName1, "edOFName1");
            this.edOFName1.Name = "edOFName1";
            // 
            // stOFCustomDesc
            // 
            resources.ApplyResources(this.stOFCustomDesc, "stOFCustomDesc");
            this.stOFCustomDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFCustomDesc.Name = "stOFCustomDesc";
            // 
            // bnOFCustom1
            // 
            resources.ApplyResources(this.bnOFCustom1, "bnOFCustom1");
            this.bnOFCustom1.Name = "bnOFCustom1";
            this.bnOFCustom1.TabStop = false;
            this.bnOFCustom1.UseVisualStyleBackColor = true;
            this.bnOFCustom1.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // edOFCustom1
            // 
            this.edOFCustom1.ContextMenuStrip = this.msOFCustom;
            resources.ApplyResources(this.edOFCustom1, "edOFCustom1");
            this.edOFCustom1.Name = "edOFCustom1";
            this.edOFCustom1.TextChanged += new System.EventHandler(this.edOFCustom1_TextChanged);
            // 
            // cbOFPreBuilt1
            // 
            this.cbOFPreBuilt1.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt1, "cbOFPreBuilt1");
            this.cbOFPreBuilt1.FormattingEnabled = true;
            this.cbOFPreBuilt1.Name = "cbOFPreBuilt1";
            this.cbOFPreBuilt1.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
            // 
            // gbOFResultCode
            // 
            this.gbOFResultCode.Controls.Add(this.lkOFResultCode);
            this.gbOFResultCode.Controls.Add(this.cbOFResultCode);
            this.gbOFResultCode.Controls.Add(this.stOFResultCode);
            resources.ApplyResources(this.gbOFResultCode, "gbOFResultCode");
            this.gbOFResultCode.ForeColor = System.Drawing.Color.Blue;
            this.gbOFResultCode.Name = "gbOFResultCode";
            this.gbOFResultCode.TabStop = false;
            // 
            // lkOFResultCode
            // 
            resources.ApplyResources(this.lkOFResultCode, "lkOFResultCode");
            this.lkOFResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lkOFResultCode.Name = "lkOFResultCode";
            this.lkOFResultCode.TabStop = true;
            this.lkOFResultCode.UseCompatibleTextRendering = true;
            this.lkOFResultCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkOFResultCode_LinkClicked);
            // 
            // cbOFResultCode
            // 
            resources.ApplyResources(this.cbOFResultCode, "cbOFResultCode");
            this.cbOFResultCode.FormattingEnabled = true;
            this.cbOFResultCode.Name = "cbOFResultCode";
            // 
            // stOFResultCode
            // 
            resources.ApplyResources(this.stOFResultCode, "stOFResultCode");
            this.stOFResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFResultCode.Name = "stOFResultCode";
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::TalriRex.Properties.Resources.NorviraData;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // mmCheckCreditInfo
            // 
            this.mmCheckCreditInfo.Name = "mmCheckCreditInfo";
            resources.ApplyResources(this.mmCheckCreditInfo, "mmCheckCreditInfo");
            this.mmCheckCreditInfo.Click += new System.EventHandler(this.mmCheckCreditInfo_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.tcTabControl);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.stVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPLocatorForm";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.IPLocatorForm_Activated);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tcTabControl.ResumeLayout(false);
            this.tbIO.ResumeLayout(false);
            this.tbIO.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tbPassThrough.ResumeLayout(false);
            this.tbPassThrough.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).EndInit();
            this.tbOutputFilter.ResumeLayout(false);
            this.tbOutputFilter.PerformLayout();
            this.gbOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.PerformLayout();
            this.msOFPreBuilt.ResumeLayout(false);
            this.msOFCustom.ResumeLayout(false);
            this.gbOFResultCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
