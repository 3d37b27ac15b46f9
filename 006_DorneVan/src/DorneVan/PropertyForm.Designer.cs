namespace DorneVan
{
    partial class PropertyForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.mmCheckCreditInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDefaultLatLongFieldType = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_NUMERIC = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_DECIMAL = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_R4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_R8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_WSTR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.stVersion = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.tpOutputFilter = new QuadeVik.MDTabPage();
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
            this.cbOFResultCode = new QuadeVik.MDFieldComboBox();
            this.lkResultCode = new System.Windows.Forms.LinkLabel();
            this.stOFResultCode = new System.Windows.Forms.Label();
            this.tpPassThrough = new QuadeVik.MDTabPage();
            this.ptHeaderCheckbox = new System.Windows.Forms.CheckBox();
            this.stPTPassThrough = new System.Windows.Forms.Label();
            this.dgPTPassThrough = new System.Windows.Forms.DataGridView();
            this.dcCheckboxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCurrentUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpOutput = new QuadeVik.MDTabPage();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.stCategoryDesc = new System.Windows.Forms.Label();
            this.stOutputInfo = new System.Windows.Forms.Label();
            this.stColumnName = new System.Windows.Forms.Label();
            this.gbOutput = new System.Windows.Forms.GroupBox();
            this.chkOutputAssocParcels = new System.Windows.Forms.CheckBox();
            this.tvOutputCol = new TalriRex.TriStateTreeView();
            this.stOutput = new System.Windows.Forms.Label();
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpInput = new QuadeVik.MDTabPage();
            this.gbInAddressFields = new System.Windows.Forms.GroupBox();
            this.cbInAddressLine2 = new QuadeVik.MDFieldComboBox();
            this.cbInAddressLine1 = new QuadeVik.MDFieldComboBox();
            this.stFreeForm = new System.Windows.Forms.Label();
            this.cbInCountry = new QuadeVik.MDFieldComboBox();
            this.cbInFreeForm = new QuadeVik.MDFieldComboBox();
            this.cbInPostalCode = new QuadeVik.MDFieldComboBox();
            this.cbInState = new QuadeVik.MDFieldComboBox();
            this.cbInCity = new QuadeVik.MDFieldComboBox();
            this.stPostalCode = new System.Windows.Forms.Label();
            this.stAddressLine2 = new System.Windows.Forms.Label();
            this.stCountry = new System.Windows.Forms.Label();
            this.stAddressLine1 = new System.Windows.Forms.Label();
            this.stState = new System.Windows.Forms.Label();
            this.stCity = new System.Windows.Forms.Label();
            this.gbInStandard = new System.Windows.Forms.GroupBox();
            this.stFIPS_APN = new System.Windows.Forms.Label();
            this.stAPNCode = new System.Windows.Forms.Label();
            this.stFIPSCode = new System.Windows.Forms.Label();
            this.cbInMAK = new QuadeVik.MDFieldComboBox();
            this.stMAK = new System.Windows.Forms.Label();
            this.cbInAddressKey = new QuadeVik.MDFieldComboBox();
            this.stInFreeForm = new System.Windows.Forms.Label();
            this.stAccount = new System.Windows.Forms.Label();
            this.cbInAccount = new QuadeVik.MDFieldComboBox();
            this.cbInFIPS = new QuadeVik.MDFieldComboBox();
            this.cbInAPN = new QuadeVik.MDFieldComboBox();
            this.stInDesc = new System.Windows.Forms.Label();
            this.stInCity = new System.Windows.Forms.Label();
            this.stInState = new System.Windows.Forms.Label();
            this.stInCountry = new System.Windows.Forms.Label();
            this.inputWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbAssociatedParcels = new QuadeVik.MDFieldComboBox();
            this.msMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.tpOutputFilter.SuspendLayout();
            this.gbOutputFilter.SuspendLayout();
            this.msOFPreBuilt.SuspendLayout();
            this.msOFCustom.SuspendLayout();
            this.gbOFResultCode.SuspendLayout();
            this.tpPassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).BeginInit();
            this.tpOutput.SuspendLayout();
            this.gbDetails.SuspendLayout();
            this.gbOutput.SuspendLayout();
            this.tcTabControl.SuspendLayout();
            this.tpInput.SuspendLayout();
            this.gbInAddressFields.SuspendLayout();
            this.gbInStandard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputWarning)).BeginInit();
            this.SuspendLayout();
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
            // mmCheckCreditInfo
            // 
            this.mmCheckCreditInfo.Name = "mmCheckCreditInfo";
            resources.ApplyResources(this.mmCheckCreditInfo, "mmCheckCreditInfo");
            this.mmCheckCreditInfo.Click += new System.EventHandler(this.mmCheckCreditInfo_Click);
            // 
            // mmOptions
            // 
            this.mmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDefaultLatLongFieldType});
            this.mmOptions.Name = "mmOptions";
            resources.ApplyResources(this.mmOptions, "mmOptions");
            // 
            // mmDefaultLatLongFieldType
            // 
            this.mmDefaultLatLongFieldType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmLLFTDT_NUMERIC,
            this.mmLLFTDT_DECIMAL,
            this.mmLLFTDT_R4,
            this.mmLLFTDT_R8,
            this.mmLLFTDT_WSTR});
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
            // mmLLFTDT_WSTR
            // 
            this.mmLLFTDT_WSTR.Name = "mmLLFTDT_WSTR";
            resources.ApplyResources(this.mmLLFTDT_WSTR, "mmLLFTDT_WSTR");
            this.mmLLFTDT_WSTR.Click += new System.EventHandler(this.mmLLFTDT_WSTR_Click);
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
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stVersion, "stVersion");
            this.stVersion.Name = "stVersion";
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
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
            // tpOutputFilter
            // 
            this.tpOutputFilter.Controls.Add(this.gbOutputFilter);
            this.tpOutputFilter.Controls.Add(this.gbOFResultCode);
            resources.ApplyResources(this.tpOutputFilter, "tpOutputFilter");
            this.tpOutputFilter.Name = "tpOutputFilter";
            this.tpOutputFilter.UseVisualStyleBackColor = true;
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
            this.cbOFPreBuilt4.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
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
            this.cbOFPreBuilt3.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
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
            this.cbOFPreBuilt2.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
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
            // 
            // cbOFPreBuilt1
            // 
            this.cbOFPreBuilt1.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt1, "cbOFPreBuilt1");
            this.cbOFPreBuilt1.FormattingEnabled = true;
            this.cbOFPreBuilt1.Name = "cbOFPreBuilt1";
            this.cbOFPreBuilt1.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // gbOFResultCode
            // 
            this.gbOFResultCode.Controls.Add(this.cbOFResultCode);
            this.gbOFResultCode.Controls.Add(this.lkResultCode);
            this.gbOFResultCode.Controls.Add(this.stOFResultCode);
            resources.ApplyResources(this.gbOFResultCode, "gbOFResultCode");
            this.gbOFResultCode.ForeColor = System.Drawing.Color.Blue;
            this.gbOFResultCode.Name = "gbOFResultCode";
            this.gbOFResultCode.TabStop = false;
            // 
            // cbOFResultCode
            // 
            resources.ApplyResources(this.cbOFResultCode, "cbOFResultCode");
            this.cbOFResultCode.FormattingEnabled = true;
            this.cbOFResultCode.Name = "cbOFResultCode";
            // 
            // lkResultCode
            // 
            resources.ApplyResources(this.lkResultCode, "lkResultCode");
            this.lkResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lkResultCode.Name = "lkResultCode";
            this.lkResultCode.TabStop = true;
            this.lkResultCode.UseCompatibleTextRendering = true;
            this.lkResultCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkResultCode_LinkClicked);
            // 
            // stOFResultCode
            // 
            resources.ApplyResources(this.stOFResultCode, "stOFResultCode");
            this.stOFResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFResultCode.Name = "stOFResultCode";
            // 
            // tpPassThrough
            // 
            this.tpPassThrough.Controls.Add(this.ptHeaderCheckbox);
            this.tpPassThrough.Controls.Add(this.stPTPassThrough);
            this.tpPassThrough.Controls.Add(this.dgPTPassThrough);
            resources.ApplyResources(this.tpPassThrough, "tpPassThrough");
            this.tpPassThrough.Name = "tpPassThrough";
            this.tpPassThrough.UseVisualStyleBackColor = true;
            // 
            // ptHeaderCheckbox
            // 
            resources.ApplyResources(this.ptHeaderCheckbox, "ptHeaderCheckbox");
            this.ptHeaderCheckbox.BackColor = System.Drawing.SystemColors.Control;
            this.ptHeaderCheckbox.Name = "ptHeaderCheckbox";
            this.ptHeaderCheckbox.TabStop = false;
            this.ptHeaderCheckbox.UseVisualStyleBackColor = false;
            this.ptHeaderCheckbox.Click += new System.EventHandler(this.ptHeaderCheckbox_Click);
            // 
            // stPTPassThrough
            // 
            resources.ApplyResources(this.stPTPassThrough, "stPTPassThrough");
            this.stPTPassThrough.Name = "stPTPassThrough";
            // 
            // dgPTPassThrough
            // 
            this.dgPTPassThrough.AllowUserToAddRows = false;
            this.dgPTPassThrough.AllowUserToDeleteRows = false;
            this.dgPTPassThrough.AllowUserToResizeRows = false;
            this.dgPTPassThrough.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgPTPassThrough.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgPTPassThrough.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcCheckboxColumn,
            this.dcColumnName,
            this.dcCurrentUsage,
            this.dcDataType,
            this.dcLength,
            this.dcPrecision,
            this.dcScale});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPTPassThrough.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgPTPassThrough, "dgPTPassThrough");
            this.dgPTPassThrough.MultiSelect = false;
            this.dgPTPassThrough.Name = "dgPTPassThrough";
            this.dgPTPassThrough.RowHeadersVisible = false;
            this.dgPTPassThrough.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgPTPassThrough_CellMouseClick);
            // 
            // dcCheckboxColumn
            // 
            resources.ApplyResources(this.dcCheckboxColumn, "dcCheckboxColumn");
            this.dcCheckboxColumn.Name = "dcCheckboxColumn";
            this.dcCheckboxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dcColumnName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = false;
            this.dcColumnName.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dcColumnName, "dcColumnName");
            this.dcColumnName.Name = "dcColumnName";
            this.dcColumnName.ReadOnly = true;
            this.dcColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcCurrentUsage
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dcCurrentUsage.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dcCurrentUsage, "dcCurrentUsage");
            this.dcCurrentUsage.Name = "dcCurrentUsage";
            this.dcCurrentUsage.ReadOnly = true;
            this.dcCurrentUsage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dcDataType
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcDataType.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dcDataType, "dcDataType");
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.ReadOnly = true;
            this.dcDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcLength
            // 
            this.dcLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcLength.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dcLength, "dcLength");
            this.dcLength.Name = "dcLength";
            this.dcLength.ReadOnly = true;
            this.dcLength.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcPrecision
            // 
            this.dcPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcPrecision.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dcPrecision, "dcPrecision");
            this.dcPrecision.Name = "dcPrecision";
            this.dcPrecision.ReadOnly = true;
            this.dcPrecision.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcScale
            // 
            this.dcScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcScale.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dcScale, "dcScale");
            this.dcScale.Name = "dcScale";
            this.dcScale.ReadOnly = true;
            this.dcScale.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tpOutput
            // 
            this.tpOutput.Controls.Add(this.gbDetails);
            this.tpOutput.Controls.Add(this.gbOutput);
            this.tpOutput.Controls.Add(this.stOutput);
            resources.ApplyResources(this.tpOutput, "tpOutput");
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.UseVisualStyleBackColor = true;
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.stCategoryDesc);
            this.gbDetails.Controls.Add(this.stOutputInfo);
            this.gbDetails.Controls.Add(this.stColumnName);
            resources.ApplyResources(this.gbDetails, "gbDetails");
            this.gbDetails.ForeColor = System.Drawing.Color.Blue;
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.TabStop = false;
            // 
            // stCategoryDesc
            // 
            resources.ApplyResources(this.stCategoryDesc, "stCategoryDesc");
            this.stCategoryDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCategoryDesc.Name = "stCategoryDesc";
            // 
            // stOutputInfo
            // 
            resources.ApplyResources(this.stOutputInfo, "stOutputInfo");
            this.stOutputInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutputInfo.Name = "stOutputInfo";
            // 
            // stColumnName
            // 
            resources.ApplyResources(this.stColumnName, "stColumnName");
            this.stColumnName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stColumnName.Name = "stColumnName";
            // 
            // gbOutput
            // 
            this.gbOutput.Controls.Add(this.cbAssociatedParcels);
            this.gbOutput.Controls.Add(this.chkOutputAssocParcels);
            this.gbOutput.Controls.Add(this.tvOutputCol);
            resources.ApplyResources(this.gbOutput, "gbOutput");
            this.gbOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.TabStop = false;
            // 
            // chkOutputAssocParcels
            // 
            resources.ApplyResources(this.chkOutputAssocParcels, "chkOutputAssocParcels");
            this.chkOutputAssocParcels.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOutputAssocParcels.Name = "chkOutputAssocParcels";
            this.chkOutputAssocParcels.UseVisualStyleBackColor = true;
            this.chkOutputAssocParcels.CheckedChanged += new System.EventHandler(this.chkOutputAssocParcels_CheckedChanged);
            // 
            // tvOutputCol
            // 
            resources.ApplyResources(this.tvOutputCol, "tvOutputCol");
            this.tvOutputCol.Name = "tvOutputCol";
            this.tvOutputCol.TriStateStyleProperty = TalriRex.TriStateTreeView.TriStateStyles.Installer;
            this.tvOutputCol.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.UpdateColumnInfo);
            this.tvOutputCol.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.UpdateColumnInfo);
            this.tvOutputCol.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvOutputCol_NodeMouseClick);
            // 
            // stOutput
            // 
            resources.ApplyResources(this.stOutput, "stOutput");
            this.stOutput.Name = "stOutput";
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tpInput);
            this.tcTabControl.Controls.Add(this.tpPassThrough);
            this.tcTabControl.Controls.Add(this.tpOutput);
            this.tcTabControl.Controls.Add(this.tpOutputFilter);
            resources.ApplyResources(this.tcTabControl, "tcTabControl");
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler(this.tcTabControl_SelectedIndexChanged);
            this.tcTabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tcTabControl_Deselected);
            // 
            // tpInput
            // 
            this.tpInput.Controls.Add(this.gbInAddressFields);
            this.tpInput.Controls.Add(this.gbInStandard);
            this.tpInput.Controls.Add(this.stInDesc);
            resources.ApplyResources(this.tpInput, "tpInput");
            this.tpInput.Name = "tpInput";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // gbInAddressFields
            // 
            this.gbInAddressFields.Controls.Add(this.cbInAddressLine2);
            this.gbInAddressFields.Controls.Add(this.cbInAddressLine1);
            this.gbInAddressFields.Controls.Add(this.stFreeForm);
            this.gbInAddressFields.Controls.Add(this.cbInCountry);
            this.gbInAddressFields.Controls.Add(this.cbInFreeForm);
            this.gbInAddressFields.Controls.Add(this.cbInPostalCode);
            this.gbInAddressFields.Controls.Add(this.cbInState);
            this.gbInAddressFields.Controls.Add(this.cbInCity);
            this.gbInAddressFields.Controls.Add(this.stPostalCode);
            this.gbInAddressFields.Controls.Add(this.stAddressLine2);
            this.gbInAddressFields.Controls.Add(this.stCountry);
            this.gbInAddressFields.Controls.Add(this.stAddressLine1);
            this.gbInAddressFields.Controls.Add(this.stState);
            this.gbInAddressFields.Controls.Add(this.stCity);
            resources.ApplyResources(this.gbInAddressFields, "gbInAddressFields");
            this.gbInAddressFields.ForeColor = System.Drawing.Color.Blue;
            this.gbInAddressFields.Name = "gbInAddressFields";
            this.gbInAddressFields.TabStop = false;
            // 
            // cbInAddressLine2
            // 
            this.cbInAddressLine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInAddressLine2, "cbInAddressLine2");
            this.cbInAddressLine2.FormattingEnabled = true;
            this.cbInAddressLine2.Name = "cbInAddressLine2";
            this.cbInAddressLine2.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInAddressLine1
            // 
            this.cbInAddressLine1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInAddressLine1, "cbInAddressLine1");
            this.cbInAddressLine1.FormattingEnabled = true;
            this.cbInAddressLine1.Name = "cbInAddressLine1";
            this.cbInAddressLine1.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stFreeForm
            // 
            resources.ApplyResources(this.stFreeForm, "stFreeForm");
            this.stFreeForm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stFreeForm.Name = "stFreeForm";
            // 
            // cbInCountry
            // 
            this.cbInCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInCountry, "cbInCountry");
            this.cbInCountry.FormattingEnabled = true;
            this.cbInCountry.Name = "cbInCountry";
            this.cbInCountry.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInFreeForm
            // 
            this.cbInFreeForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInFreeForm, "cbInFreeForm");
            this.cbInFreeForm.FormattingEnabled = true;
            this.cbInFreeForm.Name = "cbInFreeForm";
            this.cbInFreeForm.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInPostalCode
            // 
            this.cbInPostalCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInPostalCode, "cbInPostalCode");
            this.cbInPostalCode.FormattingEnabled = true;
            this.cbInPostalCode.Name = "cbInPostalCode";
            this.cbInPostalCode.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInState
            // 
            this.cbInState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInState, "cbInState");
            this.cbInState.FormattingEnabled = true;
            this.cbInState.Name = "cbInState";
            this.cbInState.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInCity
            // 
            this.cbInCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInCity, "cbInCity");
            this.cbInCity.FormattingEnabled = true;
            this.cbInCity.Name = "cbInCity";
            this.cbInCity.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stPostalCode
            // 
            resources.ApplyResources(this.stPostalCode, "stPostalCode");
            this.stPostalCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPostalCode.Name = "stPostalCode";
            // 
            // stAddressLine2
            // 
            resources.ApplyResources(this.stAddressLine2, "stAddressLine2");
            this.stAddressLine2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAddressLine2.Name = "stAddressLine2";
            // 
            // stCountry
            // 
            resources.ApplyResources(this.stCountry, "stCountry");
            this.stCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCountry.Name = "stCountry";
            // 
            // stAddressLine1
            // 
            resources.ApplyResources(this.stAddressLine1, "stAddressLine1");
            this.stAddressLine1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAddressLine1.Name = "stAddressLine1";
            // 
            // stState
            // 
            resources.ApplyResources(this.stState, "stState");
            this.stState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stState.Name = "stState";
            // 
            // stCity
            // 
            resources.ApplyResources(this.stCity, "stCity");
            this.stCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCity.Name = "stCity";
            // 
            // gbInStandard
            // 
            this.gbInStandard.Controls.Add(this.stFIPS_APN);
            this.gbInStandard.Controls.Add(this.stAPNCode);
            this.gbInStandard.Controls.Add(this.stFIPSCode);
            this.gbInStandard.Controls.Add(this.cbInMAK);
            this.gbInStandard.Controls.Add(this.stMAK);
            this.gbInStandard.Controls.Add(this.cbInAddressKey);
            this.gbInStandard.Controls.Add(this.stInFreeForm);
            this.gbInStandard.Controls.Add(this.stAccount);
            this.gbInStandard.Controls.Add(this.cbInAccount);
            this.gbInStandard.Controls.Add(this.cbInFIPS);
            this.gbInStandard.Controls.Add(this.cbInAPN);
            resources.ApplyResources(this.gbInStandard, "gbInStandard");
            this.gbInStandard.ForeColor = System.Drawing.Color.Blue;
            this.gbInStandard.Name = "gbInStandard";
            this.gbInStandard.TabStop = false;
            // 
            // stFIPS_APN
            // 
            resources.ApplyResources(this.stFIPS_APN, "stFIPS_APN");
            this.stFIPS_APN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stFIPS_APN.Name = "stFIPS_APN";
            // 
            // stAPNCode
            // 
            resources.ApplyResources(this.stAPNCode, "stAPNCode");
            this.stAPNCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAPNCode.Name = "stAPNCode";
            // 
            // stFIPSCode
            // 
            resources.ApplyResources(this.stFIPSCode, "stFIPSCode");
            this.stFIPSCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stFIPSCode.Name = "stFIPSCode";
            // 
            // cbInMAK
            // 
            this.cbInMAK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInMAK, "cbInMAK");
            this.cbInMAK.FormattingEnabled = true;
            this.cbInMAK.Name = "cbInMAK";
            this.cbInMAK.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stMAK
            // 
            resources.ApplyResources(this.stMAK, "stMAK");
            this.stMAK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stMAK.Name = "stMAK";
            // 
            // cbInAddressKey
            // 
            this.cbInAddressKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInAddressKey, "cbInAddressKey");
            this.cbInAddressKey.FormattingEnabled = true;
            this.cbInAddressKey.Name = "cbInAddressKey";
            this.cbInAddressKey.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInFreeForm
            // 
            resources.ApplyResources(this.stInFreeForm, "stInFreeForm");
            this.stInFreeForm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInFreeForm.Name = "stInFreeForm";
            // 
            // stAccount
            // 
            resources.ApplyResources(this.stAccount, "stAccount");
            this.stAccount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAccount.Name = "stAccount";
            // 
            // cbInAccount
            // 
            this.cbInAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInAccount, "cbInAccount");
            this.cbInAccount.FormattingEnabled = true;
            this.cbInAccount.Name = "cbInAccount";
            this.cbInAccount.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInFIPS
            // 
            this.cbInFIPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInFIPS, "cbInFIPS");
            this.cbInFIPS.FormattingEnabled = true;
            this.cbInFIPS.Name = "cbInFIPS";
            this.cbInFIPS.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInAPN
            // 
            this.cbInAPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInAPN, "cbInAPN");
            this.cbInAPN.FormattingEnabled = true;
            this.cbInAPN.Name = "cbInAPN";
            this.cbInAPN.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInDesc
            // 
            resources.ApplyResources(this.stInDesc, "stInDesc");
            this.stInDesc.Name = "stInDesc";
            // 
            // stInCity
            // 
            resources.ApplyResources(this.stInCity, "stInCity");
            this.stInCity.Name = "stInCity";
            // 
            // stInState
            // 
            resources.ApplyResources(this.stInState, "stInState");
            this.stInState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInState.Name = "stInState";
            // 
            // stInCountry
            // 
            resources.ApplyResources(this.stInCountry, "stInCountry");
            this.stInCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInCountry.Name = "stInCountry";
            // 
            // inputWarning
            // 
            this.inputWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.inputWarning.ContainerControl = this;
            resources.ApplyResources(this.inputWarning, "inputWarning");
            // 
            // cbAssociatedParcels
            // 
            this.cbAssociatedParcels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAssociatedParcels, "cbAssociatedParcels");
            this.cbAssociatedParcels.FormattingEnabled = true;
            this.cbAssociatedParcels.Name = "cbAssociatedParcels";
            // 
            // PropertyForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.tcTabControl);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.msMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyForm";
            this.ShowInTaskbar = false;
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.tpOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.PerformLayout();
            this.msOFPreBuilt.ResumeLayout(false);
            this.msOFCustom.ResumeLayout(false);
            this.gbOFResultCode.ResumeLayout(false);
            this.tpPassThrough.ResumeLayout(false);
            this.tpPassThrough.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).EndInit();
            this.tpOutput.ResumeLayout(false);
            this.gbDetails.ResumeLayout(false);
            this.gbOutput.ResumeLayout(false);
            this.gbOutput.PerformLayout();
            this.tcTabControl.ResumeLayout(false);
            this.tpInput.ResumeLayout(false);
            this.gbInAddressFields.ResumeLayout(false);
            this.gbInStandard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem mmFile;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveCfg;
        private System.Windows.Forms.ToolStripMenuItem cmdOpenCfg;
        private System.Windows.Forms.ToolStripMenuItem mmRecentCfg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveDSN;
        private System.Windows.Forms.ToolStripMenuItem cmdOpenDSN;
        private System.Windows.Forms.ToolStripMenuItem mmRecentDSN;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveAsDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mmAdvancedConfiguration;
        private System.Windows.Forms.ToolStripMenuItem mmOptions;
        private System.Windows.Forms.ToolStripMenuItem mmDefaultLatLongFieldType;
        private System.Windows.Forms.ToolStripMenuItem mmLLFTDT_NUMERIC;
        private System.Windows.Forms.ToolStripMenuItem mmLLFTDT_DECIMAL;
        private System.Windows.Forms.ToolStripMenuItem mmLLFTDT_R4;
        private System.Windows.Forms.ToolStripMenuItem mmLLFTDT_R8;
        private System.Windows.Forms.ToolStripMenuItem mmLLFTDT_WSTR;
        private System.Windows.Forms.ToolStripMenuItem mmHelp;
        private System.Windows.Forms.ToolStripMenuItem mmHelpContents;
        private System.Windows.Forms.ToolStripSeparator mmHelpSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mmHelpWebSite;
        private System.Windows.Forms.ToolStripSeparator mmHelpSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mmHelpAbout;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private QuadeVik.MDTabPage tpOutputFilter;
        private System.Windows.Forms.GroupBox gbOutputFilter;
        private System.Windows.Forms.Label stOFFilter4;
        private System.Windows.Forms.TextBox edOFName4;
        private System.Windows.Forms.ComboBox cbOFPreBuilt4;
        private System.Windows.Forms.TextBox edOFCustom4;
        private System.Windows.Forms.Button bnOFCustom4;
        private System.Windows.Forms.Label stOFFilter3;
        private System.Windows.Forms.TextBox edOFName3;
        private System.Windows.Forms.ComboBox cbOFPreBuilt3;
        private System.Windows.Forms.TextBox edOFCustom3;
        private System.Windows.Forms.Button bnOFCustom3;
        private System.Windows.Forms.Label stOFFilter2;
        private System.Windows.Forms.TextBox edOFName2;
        private System.Windows.Forms.ComboBox cbOFPreBuilt2;
        private System.Windows.Forms.TextBox edOFCustom2;
        private System.Windows.Forms.Button bnOFCustom2;
        private System.Windows.Forms.Label stOFCustom;
        private System.Windows.Forms.Label stOFPreBuilt;
        private System.Windows.Forms.Label stOFName;
        private System.Windows.Forms.Label stOFFilter1;
        private System.Windows.Forms.TextBox edOFName1;
        private System.Windows.Forms.Label stOFCustomDesc;
        private System.Windows.Forms.Button bnOFCustom1;
        private System.Windows.Forms.TextBox edOFCustom1;
        private System.Windows.Forms.ComboBox cbOFPreBuilt1;
        private System.Windows.Forms.GroupBox gbOFResultCode;
        private System.Windows.Forms.LinkLabel lkResultCode;
        private System.Windows.Forms.Label stOFResultCode;
        private QuadeVik.MDTabPage tpPassThrough;
        private System.Windows.Forms.CheckBox ptHeaderCheckbox;
        private System.Windows.Forms.Label stPTPassThrough;
        private System.Windows.Forms.DataGridView dgPTPassThrough;
        private QuadeVik.MDTabPage tpOutput;
        private System.Windows.Forms.Label stOutput;
        private QuadeVik.MDTabControl tcTabControl;
        private QuadeVik.MDTabPage tpInput;
        private System.Windows.Forms.Label stInCity;
        private System.Windows.Forms.Label stInState;
        private System.Windows.Forms.Label stInCountry;
        private System.Windows.Forms.GroupBox gbInStandard;
        private QuadeVik.MDFieldComboBox cbInFIPS;
        private QuadeVik.MDFieldComboBox cbInAPN;
        private System.Windows.Forms.Label stInFreeForm;
        private QuadeVik.MDFieldComboBox cbInAddressKey;
        private System.Windows.Forms.Label stInDesc;
        private System.Windows.Forms.ContextMenuStrip msOFCustom;
        private System.Windows.Forms.ToolStripMenuItem mmOFCustomSaveAs;
        private System.Windows.Forms.ToolStripSeparator mmOFCustomSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mmOFCustomUndo;
        private System.Windows.Forms.ToolStripSeparator mmOFCustomSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mmOFCustomCut;
        private System.Windows.Forms.ToolStripMenuItem mmOFCustomCopy;
        private System.Windows.Forms.ToolStripMenuItem mmOFCustomPaste;
        private System.Windows.Forms.ToolStripMenuItem mmOFCustomDelete;
        private System.Windows.Forms.ToolStripSeparator mmOFCustomSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mmOFCustomSelectAll;
        private System.Windows.Forms.ContextMenuStrip msOFPreBuilt;
        private System.Windows.Forms.ToolStripMenuItem mmOFPreBuiltDelete;
        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.Label stOutputInfo;
        private System.Windows.Forms.Label stColumnName;
        private System.Windows.Forms.GroupBox gbOutput;
        private TalriRex.TriStateTreeView tvOutputCol;
        private System.Windows.Forms.Label stCategoryDesc;
        private System.Windows.Forms.GroupBox gbInAddressFields;
        private System.Windows.Forms.Label stPostalCode;
        private System.Windows.Forms.Label stAddressLine2;
        private System.Windows.Forms.Label stCountry;
        private System.Windows.Forms.Label stAddressLine1;
        private System.Windows.Forms.Label stState;
        private System.Windows.Forms.Label stCity;
        private System.Windows.Forms.Label stFreeForm;
        private QuadeVik.MDFieldComboBox cbInFreeForm;
        private QuadeVik.MDFieldComboBox cbInMAK;
        private System.Windows.Forms.Label stMAK;
        private System.Windows.Forms.Label stAccount;
        private QuadeVik.MDFieldComboBox cbInAccount;
        private System.Windows.Forms.Label stAPNCode;
        private System.Windows.Forms.Label stFIPSCode;
        private System.Windows.Forms.ErrorProvider inputWarning;
        private QuadeVik.MDFieldComboBox cbInPostalCode;
        private QuadeVik.MDFieldComboBox cbInState;
        private QuadeVik.MDFieldComboBox cbInCity;
        private QuadeVik.MDFieldComboBox cbInCountry;
        private System.Windows.Forms.Label stFIPS_APN;
        private QuadeVik.MDFieldComboBox cbOFResultCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCheckboxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcCurrentUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPrecision;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcScale;
        private QuadeVik.MDFieldComboBox cbInAddressLine2;
        private QuadeVik.MDFieldComboBox cbInAddressLine1;
        private System.Windows.Forms.ToolStripMenuItem mmCheckCreditInfo;
        private System.Windows.Forms.CheckBox chkOutputAssocParcels;
        private QuadeVik.MDFieldComboBox cbAssociatedParcels;
    }
}
