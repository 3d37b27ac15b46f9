namespace TelviRel
{
	partial class PersonatorForm
	{
		
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonatorForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.stVersion = new System.Windows.Forms.Label();
            this.msOFPreBuilt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mmOFPreBuiltDelete = new System.Windows.Forms.ToolStripMenuItem();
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
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.tpOutputFilter = new QuadeVik.MDTabPage();
            this.lkCommunityEdition5 = new System.Windows.Forms.LinkLabel();
            this.gbOutputFilter = new System.Windows.Forms.GroupBox();
            this.stOFFilter4 = new System.Windows.Forms.Label();
            this.edOFName4 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt4 = new System.Windows.Forms.ComboBox();
            this.edOFCustom4 = new System.Windows.Forms.TextBox();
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
            this.tpPassThrough = new QuadeVik.MDTabPage();
            this.ptHeaderCheckbox = new System.Windows.Forms.CheckBox();
            this.lkCommunityEdition4 = new System.Windows.Forms.LinkLabel();
            this.stPTPassThrough = new System.Windows.Forms.Label();
            this.dgPTPassThrough = new System.Windows.Forms.DataGridView();
            this.dcCheckboxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCurrentUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpActions = new QuadeVik.MDTabPage();
            this.lkCommunityEdition1 = new System.Windows.Forms.LinkLabel();
            this.stOpOptions = new System.Windows.Forms.Label();
            this.gbPersonatorActions = new System.Windows.Forms.GroupBox();
            this.chkActAppend = new System.Windows.Forms.CheckBox();
            this.rbOptAlways = new System.Windows.Forms.RadioButton();
            this.stPersonatorAct = new System.Windows.Forms.Label();
            this.rbOptCheckError = new System.Windows.Forms.RadioButton();
            this.chkActCheck = new System.Windows.Forms.CheckBox();
            this.chkActMove = new System.Windows.Forms.CheckBox();
            this.rbOptBlank = new System.Windows.Forms.RadioButton();
            this.chkActVerify = new System.Windows.Forms.CheckBox();
            this.stActions = new System.Windows.Forms.Label();
            this.tpInput = new QuadeVik.MDTabPage();
            this.chkInFreeForm = new System.Windows.Forms.CheckBox();
            this.gbInFreeForm = new System.Windows.Forms.GroupBox();
            this.stInFreeForm = new System.Windows.Forms.Label();
            this.cbInFreeForm = new QuadeVik.MDFieldComboBox();
            this.gbInPhoneEmail = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbInBirthYear = new QuadeVik.MDFieldComboBox();
            this.cbInBirthDay = new QuadeVik.MDFieldComboBox();
            this.BirthDay = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbInBirthMonth = new QuadeVik.MDFieldComboBox();
            this.stInIPAddress = new System.Windows.Forms.Label();
            this.cbInIPAddress = new QuadeVik.MDFieldComboBox();
            this.stSocialSecurity = new System.Windows.Forms.Label();
            this.cbInPhoneNumber = new QuadeVik.MDFieldComboBox();
            this.cbInSocialSecurity = new QuadeVik.MDFieldComboBox();
            this.stInPhone = new System.Windows.Forms.Label();
            this.stInEmail = new System.Windows.Forms.Label();
            this.cbInEmailAddress = new QuadeVik.MDFieldComboBox();
            this.gbInAddressFields = new System.Windows.Forms.GroupBox();
            this.cbInCountry = new QuadeVik.MDFieldComboBox();
            this.stInZip = new System.Windows.Forms.Label();
            this.cbInAddressLine2 = new QuadeVik.MDFieldComboBox();
            this.cbInPostalCode = new QuadeVik.MDFieldComboBox();
            this.stInAddress2 = new System.Windows.Forms.Label();
            this.cbInState = new QuadeVik.MDFieldComboBox();
            this.cbInCompanyName = new QuadeVik.MDFieldComboBox();
            this.stInCompany = new System.Windows.Forms.Label();
            this.stInCountry = new System.Windows.Forms.Label();
            this.stInAddress1 = new System.Windows.Forms.Label();
            this.cbInAddressLine1 = new QuadeVik.MDFieldComboBox();
            this.stInState = new System.Windows.Forms.Label();
            this.stInCity = new System.Windows.Forms.Label();
            this.cbInCity = new QuadeVik.MDFieldComboBox();
            this.lkCommunityEdition0 = new System.Windows.Forms.LinkLabel();
            this.stInDesc = new System.Windows.Forms.Label();
            this.gbInNameFields = new System.Windows.Forms.GroupBox();
            this.cbInFirstName = new QuadeVik.MDFieldComboBox();
            this.stInLastName = new System.Windows.Forms.Label();
            this.cbInLastName = new QuadeVik.MDFieldComboBox();
            this.stInFirstName = new System.Windows.Forms.Label();
            this.stInFullName = new System.Windows.Forms.Label();
            this.cbInFullName = new QuadeVik.MDFieldComboBox();
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpOptions = new QuadeVik.MDTabPage();
            this.gbEmailOpt = new System.Windows.Forms.GroupBox();
            this.chkOptDatabaseLookUp = new System.Windows.Forms.CheckBox();
            this.chkOptStandardizeCasing = new System.Windows.Forms.CheckBox();
            this.chkOptUpdateDomain = new System.Windows.Forms.CheckBox();
            this.chkOptCorrectSyntax = new System.Windows.Forms.CheckBox();
            this.gbAddressOpt = new System.Windows.Forms.GroupBox();
            this.chkOptPreferredCity = new System.Windows.Forms.CheckBox();
            this.chkOptAdvAddressCorrection = new System.Windows.Forms.CheckBox();
            this.cbOptDiacritics = new QuadeVik.MDFieldComboBox();
            this.stDiacritics = new System.Windows.Forms.Label();
            this.gbPhoneOpt = new System.Windows.Forms.GroupBox();
            this.cbOptPhoneFormat = new QuadeVik.MDFieldComboBox();
            this.stPhoneFormat = new System.Windows.Forms.Label();
            this.gbNameOption = new System.Windows.Forms.GroupBox();
            this.stGenderAggression = new System.Windows.Forms.Label();
            this.cbOptMiddleNameLogic = new QuadeVik.MDFieldComboBox();
            this.chkOptStandardizeCompanyName = new System.Windows.Forms.CheckBox();
            this.cbOptGenderAggression = new QuadeVik.MDFieldComboBox();
            this.stMiddleNameLogic = new System.Windows.Forms.Label();
            this.chkOptCorrectFirstName = new System.Windows.Forms.CheckBox();
            this.cbOptGenderPopulation = new QuadeVik.MDFieldComboBox();
            this.stNameHint = new System.Windows.Forms.Label();
            this.cbOptNameHint = new QuadeVik.MDFieldComboBox();
            this.stGenderPopulation = new System.Windows.Forms.Label();
            this.stSalutationFormat = new System.Windows.Forms.Label();
            this.cbOptSalutationFormat = new QuadeVik.MDFieldComboBox();
            this.lkCommunityEdition2 = new System.Windows.Forms.LinkLabel();
            this.stPersonatorOpt = new System.Windows.Forms.Label();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.chkOptSSNCascade = new System.Windows.Forms.CheckBox();
            this.stCentricHint = new System.Windows.Forms.Label();
            this.cbOptCentricHint = new QuadeVik.MDFieldComboBox();
            this.stActOpt = new System.Windows.Forms.Label();
            this.tpOutput = new QuadeVik.MDTabPage();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.stOutputInfo = new System.Windows.Forms.Label();
            this.stColumnName = new System.Windows.Forms.Label();
            this.stCategoryDesc = new System.Windows.Forms.Label();
            this.panWarning = new System.Windows.Forms.Panel();
            this.stWarningTitle = new System.Windows.Forms.Label();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.stGeoWarning = new System.Windows.Forms.Label();
            this.gbOutput = new System.Windows.Forms.GroupBox();
            this.tvOutputCol = new TalriRex.TriStateTreeView();
            this.stOutput = new System.Windows.Forms.Label();
            this.lkCommunityEdition3 = new System.Windows.Forms.LinkLabel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.inputWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.msOFPreBuilt.SuspendLayout();
            this.msOFCustom.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tpOutputFilter.SuspendLayout();
            this.gbOutputFilter.SuspendLayout();
            this.gbOFResultCode.SuspendLayout();
            this.tpPassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).BeginInit();
            this.tpActions.SuspendLayout();
            this.gbPersonatorActions.SuspendLayout();
            this.tpInput.SuspendLayout();
            this.gbInFreeForm.SuspendLayout();
            this.gbInPhoneEmail.SuspendLayout();
            this.gbInAddressFields.SuspendLayout();
            this.gbInNameFields.SuspendLayout();
            this.tcTabControl.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.gbEmailOpt.SuspendLayout();
            this.gbAddressOpt.SuspendLayout();
            this.gbPhoneOpt.SuspendLayout();
            this.gbNameOption.SuspendLayout();
            this.gbOptions.SuspendLayout();
            this.tpOutput.SuspendLayout();
            this.gbDetails.SuspendLayout();
            this.panWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            this.gbOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stVersion, "stVersion");
            this.stVersion.Name = "stVersion";
            // 
            // msOFPreBuilt
            // 
            this.msOFPreBuilt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmOFPreBuiltDelete});
            this.msOFPreBuilt.Name = "contextMenuStrip1";
            resources.ApplyResources(this.msOFPreBuilt, "msOFPreBuilt");
            this.msOFPreBuilt.Opening += new System.ComponentModel.CancelEventHandler(this.msOFPreBuilt_Opening);
            // 
            // mmOFPreBuiltDelete
            // 
            this.mmOFPreBuiltDelete.Name = "mmOFPreBuiltDelete";
            resources.ApplyResources(this.mmOFPreBuiltDelete, "mmOFPreBuiltDelete");
            this.mmOFPreBuiltDelete.Click += new System.EventHandler(this.mmOFPreBuiltDelete_Click);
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
            resources.ApplyResources(this.msOFCustom, "msOFCustom");
            this.msOFCustom.Opening += new System.ComponentModel.CancelEventHandler(this.msOFCustom_Opening);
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
            this.tpOutputFilter.Controls.Add(this.lkCommunityEdition5);
            this.tpOutputFilter.Controls.Add(this.gbOutputFilter);
            this.tpOutputFilter.Controls.Add(this.gbOFResultCode);
            resources.ApplyResources(this.tpOutputFilter, "tpOutputFilter");
            this.tpOutputFilter.Name = "tpOutputFilter";
            this.tpOutputFilter.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition5
            // 
            resources.ApplyResources(this.lkCommunityEdition5, "lkCommunityEdition5");
            this.lkCommunityEdition5.Name = "lkCommunityEdition5";
            this.lkCommunityEdition5.TabStop = true;
            this.lkCommunityEdition5.UseCompatibleTextRendering = true;
            this.lkCommunityEdition5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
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
            // edOFCustom4
            // 
            this.edOFCustom4.ContextMenuStrip = this.msOFCustom;
            resources.ApplyResources(this.edOFCustom4, "edOFCustom4");
            this.edOFCustom4.Name = "edOFCustom4";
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
            // tpPassThrough
            // 
            this.tpPassThrough.Controls.Add(this.ptHeaderCheckbox);
            this.tpPassThrough.Controls.Add(this.lkCommunityEdition4);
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
            this.ptHeaderCheckbox.ThreeState = true;
            this.ptHeaderCheckbox.UseVisualStyleBackColor = false;
            this.ptHeaderCheckbox.Click += new System.EventHandler(this.ptHeaderCheckbox_Click);
            // 
            // lkCommunityEdition4
            // 
            resources.ApplyResources(this.lkCommunityEdition4, "lkCommunityEdition4");
            this.lkCommunityEdition4.Name = "lkCommunityEdition4";
            this.lkCommunityEdition4.TabStop = true;
            this.lkCommunityEdition4.UseCompatibleTextRendering = true;
            this.lkCommunityEdition4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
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
            this.dgPTPassThrough.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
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
            this.dcCheckboxColumn.Frozen = true;
            resources.ApplyResources(this.dcCheckboxColumn, "dcCheckboxColumn");
            this.dcCheckboxColumn.Name = "dcCheckboxColumn";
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
            this.dcCurrentUsage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcDataType
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcDataType.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dcDataType, "dcDataType");
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.ReadOnly = true;
            this.dcDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // tpActions
            // 
            this.tpActions.Controls.Add(this.lkCommunityEdition1);
            this.tpActions.Controls.Add(this.stOpOptions);
            this.tpActions.Controls.Add(this.gbPersonatorActions);
            resources.ApplyResources(this.tpActions, "tpActions");
            this.tpActions.Name = "tpActions";
            this.tpActions.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition1
            // 
            resources.ApplyResources(this.lkCommunityEdition1, "lkCommunityEdition1");
            this.lkCommunityEdition1.Name = "lkCommunityEdition1";
            this.lkCommunityEdition1.TabStop = true;
            this.lkCommunityEdition1.UseCompatibleTextRendering = true;
            this.lkCommunityEdition1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // stOpOptions
            // 
            resources.ApplyResources(this.stOpOptions, "stOpOptions");
            this.stOpOptions.Name = "stOpOptions";
            // 
            // gbPersonatorActions
            // 
            this.gbPersonatorActions.Controls.Add(this.chkActAppend);
            this.gbPersonatorActions.Controls.Add(this.rbOptAlways);
            this.gbPersonatorActions.Controls.Add(this.stPersonatorAct);
            this.gbPersonatorActions.Controls.Add(this.rbOptCheckError);
            this.gbPersonatorActions.Controls.Add(this.chkActCheck);
            this.gbPersonatorActions.Controls.Add(this.chkActMove);
            this.gbPersonatorActions.Controls.Add(this.rbOptBlank);
            this.gbPersonatorActions.Controls.Add(this.chkActVerify);
            this.gbPersonatorActions.Controls.Add(this.stActions);
            resources.ApplyResources(this.gbPersonatorActions, "gbPersonatorActions");
            this.gbPersonatorActions.ForeColor = System.Drawing.Color.Blue;
            this.gbPersonatorActions.Name = "gbPersonatorActions";
            this.gbPersonatorActions.TabStop = false;
            // 
            // chkActAppend
            // 
            resources.ApplyResources(this.chkActAppend, "chkActAppend");
            this.chkActAppend.ForeColor = System.Drawing.Color.Black;
            this.chkActAppend.Name = "chkActAppend";
            this.chkActAppend.UseVisualStyleBackColor = true;
            this.chkActAppend.Click += new System.EventHandler(this.chkActAppend_Click);
            // 
            // rbOptAlways
            // 
            resources.ApplyResources(this.rbOptAlways, "rbOptAlways");
            this.rbOptAlways.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbOptAlways.Name = "rbOptAlways";
            this.rbOptAlways.TabStop = true;
            this.rbOptAlways.UseVisualStyleBackColor = true;
            this.rbOptAlways.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // stPersonatorAct
            // 
            this.stPersonatorAct.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stPersonatorAct, "stPersonatorAct");
            this.stPersonatorAct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPersonatorAct.Name = "stPersonatorAct";
            // 
            // rbOptCheckError
            // 
            resources.ApplyResources(this.rbOptCheckError, "rbOptCheckError");
            this.rbOptCheckError.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbOptCheckError.Name = "rbOptCheckError";
            this.rbOptCheckError.TabStop = true;
            this.rbOptCheckError.UseVisualStyleBackColor = true;
            this.rbOptCheckError.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // chkActCheck
            // 
            resources.ApplyResources(this.chkActCheck, "chkActCheck");
            this.chkActCheck.Checked = true;
            this.chkActCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActCheck.ForeColor = System.Drawing.Color.Black;
            this.chkActCheck.Name = "chkActCheck";
            this.chkActCheck.UseVisualStyleBackColor = true;
            // 
            // chkActMove
            // 
            resources.ApplyResources(this.chkActMove, "chkActMove");
            this.chkActMove.ForeColor = System.Drawing.Color.Black;
            this.chkActMove.Name = "chkActMove";
            this.chkActMove.UseVisualStyleBackColor = true;
            this.chkActMove.CheckedChanged += new System.EventHandler(this.chkActMove_CheckedChanged);
            // 
            // rbOptBlank
            // 
            resources.ApplyResources(this.rbOptBlank, "rbOptBlank");
            this.rbOptBlank.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbOptBlank.Name = "rbOptBlank";
            this.rbOptBlank.TabStop = true;
            this.rbOptBlank.UseVisualStyleBackColor = true;
            this.rbOptBlank.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // chkActVerify
            // 
            resources.ApplyResources(this.chkActVerify, "chkActVerify");
            this.chkActVerify.ForeColor = System.Drawing.Color.Black;
            this.chkActVerify.Name = "chkActVerify";
            this.chkActVerify.UseVisualStyleBackColor = true;
            // 
            // stActions
            // 
            resources.ApplyResources(this.stActions, "stActions");
            this.stActions.ForeColor = System.Drawing.Color.Black;
            this.stActions.Name = "stActions";
            // 
            // tpInput
            // 
            this.tpInput.Controls.Add(this.chkInFreeForm);
            this.tpInput.Controls.Add(this.gbInFreeForm);
            this.tpInput.Controls.Add(this.gbInPhoneEmail);
            this.tpInput.Controls.Add(this.gbInAddressFields);
            this.tpInput.Controls.Add(this.lkCommunityEdition0);
            this.tpInput.Controls.Add(this.stInDesc);
            this.tpInput.Controls.Add(this.gbInNameFields);
            resources.ApplyResources(this.tpInput, "tpInput");
            this.tpInput.Name = "tpInput";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // chkInFreeForm
            // 
            resources.ApplyResources(this.chkInFreeForm, "chkInFreeForm");
            this.chkInFreeForm.Name = "chkInFreeForm";
            this.chkInFreeForm.UseVisualStyleBackColor = true;
            this.chkInFreeForm.CheckedChanged += new System.EventHandler(this.chkInFreeForm_CheckedChanged);
            // 
            // gbInFreeForm
            // 
            this.gbInFreeForm.Controls.Add(this.stInFreeForm);
            this.gbInFreeForm.Controls.Add(this.cbInFreeForm);
            resources.ApplyResources(this.gbInFreeForm, "gbInFreeForm");
            this.gbInFreeForm.ForeColor = System.Drawing.Color.Blue;
            this.gbInFreeForm.Name = "gbInFreeForm";
            this.gbInFreeForm.TabStop = false;
            // 
            // stInFreeForm
            // 
            resources.ApplyResources(this.stInFreeForm, "stInFreeForm");
            this.stInFreeForm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInFreeForm.Name = "stInFreeForm";
            // 
            // cbInFreeForm
            // 
            this.cbInFreeForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInFreeForm, "cbInFreeForm");
            this.cbInFreeForm.FormattingEnabled = true;
            this.cbInFreeForm.Name = "cbInFreeForm";
            // 
            // gbInPhoneEmail
            // 
            this.gbInPhoneEmail.Controls.Add(this.label1);
            this.gbInPhoneEmail.Controls.Add(this.cbInBirthYear);
            this.gbInPhoneEmail.Controls.Add(this.cbInBirthDay);
            this.gbInPhoneEmail.Controls.Add(this.BirthDay);
            this.gbInPhoneEmail.Controls.Add(this.label3);
            this.gbInPhoneEmail.Controls.Add(this.cbInBirthMonth);
            this.gbInPhoneEmail.Controls.Add(this.stInIPAddress);
            this.gbInPhoneEmail.Controls.Add(this.cbInIPAddress);
            this.gbInPhoneEmail.Controls.Add(this.stSocialSecurity);
            this.gbInPhoneEmail.Controls.Add(this.cbInPhoneNumber);
            this.gbInPhoneEmail.Controls.Add(this.cbInSocialSecurity);
            this.gbInPhoneEmail.Controls.Add(this.stInPhone);
            this.gbInPhoneEmail.Controls.Add(this.stInEmail);
            this.gbInPhoneEmail.Controls.Add(this.cbInEmailAddress);
            resources.ApplyResources(this.gbInPhoneEmail, "gbInPhoneEmail");
            this.gbInPhoneEmail.ForeColor = System.Drawing.Color.Blue;
            this.gbInPhoneEmail.Name = "gbInPhoneEmail";
            this.gbInPhoneEmail.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // cbInBirthYear
            // 
            this.cbInBirthYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInBirthYear, "cbInBirthYear");
            this.cbInBirthYear.FormattingEnabled = true;
            this.cbInBirthYear.Name = "cbInBirthYear";
            // 
            // cbInBirthDay
            // 
            this.cbInBirthDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInBirthDay, "cbInBirthDay");
            this.cbInBirthDay.FormattingEnabled = true;
            this.cbInBirthDay.Name = "cbInBirthDay";
            // 
            // BirthDay
            // 
            resources.ApplyResources(this.BirthDay, "BirthDay");
            this.BirthDay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BirthDay.Name = "BirthDay";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // cbInBirthMonth
            // 
            this.cbInBirthMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInBirthMonth, "cbInBirthMonth");
            this.cbInBirthMonth.FormattingEnabled = true;
            this.cbInBirthMonth.Name = "cbInBirthMonth";
            // 
            // stInIPAddress
            // 
            resources.ApplyResources(this.stInIPAddress, "stInIPAddress");
            this.stInIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInIPAddress.Name = "stInIPAddress";
            // 
            // cbInIPAddress
            // 
            this.cbInIPAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInIPAddress, "cbInIPAddress");
            this.cbInIPAddress.FormattingEnabled = true;
            this.cbInIPAddress.Name = "cbInIPAddress";
            this.cbInIPAddress.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stSocialSecurity
            // 
            resources.ApplyResources(this.stSocialSecurity, "stSocialSecurity");
            this.stSocialSecurity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSocialSecurity.Name = "stSocialSecurity";
            // 
            // cbInPhoneNumber
            // 
            this.cbInPhoneNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInPhoneNumber, "cbInPhoneNumber");
            this.cbInPhoneNumber.FormattingEnabled = true;
            this.cbInPhoneNumber.Name = "cbInPhoneNumber";
            this.cbInPhoneNumber.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInSocialSecurity
            // 
            this.cbInSocialSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInSocialSecurity, "cbInSocialSecurity");
            this.cbInSocialSecurity.FormattingEnabled = true;
            this.cbInSocialSecurity.Name = "cbInSocialSecurity";
            // 
            // stInPhone
            // 
            resources.ApplyResources(this.stInPhone, "stInPhone");
            this.stInPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInPhone.Name = "stInPhone";
            // 
            // stInEmail
            // 
            resources.ApplyResources(this.stInEmail, "stInEmail");
            this.stInEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInEmail.Name = "stInEmail";
            // 
            // cbInEmailAddress
            // 
            this.cbInEmailAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInEmailAddress, "cbInEmailAddress");
            this.cbInEmailAddress.FormattingEnabled = true;
            this.cbInEmailAddress.Name = "cbInEmailAddress";
            this.cbInEmailAddress.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // gbInAddressFields
            // 
            this.gbInAddressFields.Controls.Add(this.cbInCountry);
            this.gbInAddressFields.Controls.Add(this.stInZip);
            this.gbInAddressFields.Controls.Add(this.cbInAddressLine2);
            this.gbInAddressFields.Controls.Add(this.cbInPostalCode);
            this.gbInAddressFields.Controls.Add(this.stInAddress2);
            this.gbInAddressFields.Controls.Add(this.cbInState);
            this.gbInAddressFields.Controls.Add(this.cbInCompanyName);
            this.gbInAddressFields.Controls.Add(this.stInCompany);
            this.gbInAddressFields.Controls.Add(this.stInCountry);
            this.gbInAddressFields.Controls.Add(this.stInAddress1);
            this.gbInAddressFields.Controls.Add(this.cbInAddressLine1);
            this.gbInAddressFields.Controls.Add(this.stInState);
            this.gbInAddressFields.Controls.Add(this.stInCity);
            this.gbInAddressFields.Controls.Add(this.cbInCity);
            resources.ApplyResources(this.gbInAddressFields, "gbInAddressFields");
            this.gbInAddressFields.ForeColor = System.Drawing.Color.Blue;
            this.gbInAddressFields.Name = "gbInAddressFields";
            this.gbInAddressFields.TabStop = false;
            // 
            // cbInCountry
            // 
            this.cbInCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInCountry, "cbInCountry");
            this.cbInCountry.FormattingEnabled = true;
            this.cbInCountry.Name = "cbInCountry";
            this.cbInCountry.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInZip
            // 
            resources.ApplyResources(this.stInZip, "stInZip");
            this.stInZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInZip.Name = "stInZip";
            // 
            // cbInAddressLine2
            // 
            this.cbInAddressLine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInAddressLine2, "cbInAddressLine2");
            this.cbInAddressLine2.FormattingEnabled = true;
            this.cbInAddressLine2.Name = "cbInAddressLine2";
            this.cbInAddressLine2.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInPostalCode
            // 
            this.cbInPostalCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInPostalCode, "cbInPostalCode");
            this.cbInPostalCode.FormattingEnabled = true;
            this.cbInPostalCode.Name = "cbInPostalCode";
            this.cbInPostalCode.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInAddress2
            // 
            resources.ApplyResources(this.stInAddress2, "stInAddress2");
            this.stInAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInAddress2.Name = "stInAddress2";
            // 
            // cbInState
            // 
            this.cbInState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInState, "cbInState");
            this.cbInState.FormattingEnabled = true;
            this.cbInState.Name = "cbInState";
            this.cbInState.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // cbInCompanyName
            // 
            this.cbInCompanyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInCompanyName, "cbInCompanyName");
            this.cbInCompanyName.FormattingEnabled = true;
            this.cbInCompanyName.Name = "cbInCompanyName";
            this.cbInCompanyName.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInCompany
            // 
            resources.ApplyResources(this.stInCompany, "stInCompany");
            this.stInCompany.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInCompany.Name = "stInCompany";
            // 
            // stInCountry
            // 
            resources.ApplyResources(this.stInCountry, "stInCountry");
            this.stInCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInCountry.Name = "stInCountry";
            // 
            // stInAddress1
            // 
            resources.ApplyResources(this.stInAddress1, "stInAddress1");
            this.stInAddress1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInAddress1.Name = "stInAddress1";
            // 
            // cbInAddressLine1
            // 
            this.cbInAddressLine1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInAddressLine1, "cbInAddressLine1");
            this.cbInAddressLine1.FormattingEnabled = true;
            this.cbInAddressLine1.Name = "cbInAddressLine1";
            this.cbInAddressLine1.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInState
            // 
            resources.ApplyResources(this.stInState, "stInState");
            this.stInState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInState.Name = "stInState";
            // 
            // stInCity
            // 
            resources.ApplyResources(this.stInCity, "stInCity");
            this.stInCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInCity.Name = "stInCity";
            // 
            // cbInCity
            // 
            this.cbInCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInCity, "cbInCity");
            this.cbInCity.FormattingEnabled = true;
            this.cbInCity.Name = "cbInCity";
            this.cbInCity.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // lkCommunityEdition0
            // 
            resources.ApplyResources(this.lkCommunityEdition0, "lkCommunityEdition0");
            this.lkCommunityEdition0.Name = "lkCommunityEdition0";
            this.lkCommunityEdition0.TabStop = true;
            this.lkCommunityEdition0.UseCompatibleTextRendering = true;
            this.lkCommunityEdition0.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // stInDesc
            // 
            resources.ApplyResources(this.stInDesc, "stInDesc");
            this.stInDesc.Name = "stInDesc";
            // 
            // gbInNameFields
            // 
            this.gbInNameFields.Controls.Add(this.cbInFirstName);
            this.gbInNameFields.Controls.Add(this.stInLastName);
            this.gbInNameFields.Controls.Add(this.cbInLastName);
            this.gbInNameFields.Controls.Add(this.stInFirstName);
            this.gbInNameFields.Controls.Add(this.stInFullName);
            this.gbInNameFields.Controls.Add(this.cbInFullName);
            resources.ApplyResources(this.gbInNameFields, "gbInNameFields");
            this.gbInNameFields.ForeColor = System.Drawing.Color.Blue;
            this.gbInNameFields.Name = "gbInNameFields";
            this.gbInNameFields.TabStop = false;
            // 
            // cbInFirstName
            // 
            this.cbInFirstName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInFirstName, "cbInFirstName");
            this.cbInFirstName.FormattingEnabled = true;
            this.cbInFirstName.Name = "cbInFirstName";
            this.cbInFirstName.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInLastName
            // 
            resources.ApplyResources(this.stInLastName, "stInLastName");
            this.stInLastName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInLastName.Name = "stInLastName";
            // 
            // cbInLastName
            // 
            this.cbInLastName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInLastName, "cbInLastName");
            this.cbInLastName.FormattingEnabled = true;
            this.cbInLastName.Name = "cbInLastName";
            this.cbInLastName.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // stInFirstName
            // 
            resources.ApplyResources(this.stInFirstName, "stInFirstName");
            this.stInFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInFirstName.Name = "stInFirstName";
            // 
            // stInFullName
            // 
            resources.ApplyResources(this.stInFullName, "stInFullName");
            this.stInFullName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInFullName.Name = "stInFullName";
            // 
            // cbInFullName
            // 
            this.cbInFullName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInFullName, "cbInFullName");
            this.cbInFullName.FormattingEnabled = true;
            this.cbInFullName.Name = "cbInFullName";
            this.cbInFullName.DropDownClosed += new System.EventHandler(this.cbInput_DropDownClosed);
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tpInput);
            this.tcTabControl.Controls.Add(this.tpActions);
            this.tcTabControl.Controls.Add(this.tpOptions);
            this.tcTabControl.Controls.Add(this.tpOutput);
            this.tcTabControl.Controls.Add(this.tpPassThrough);
            this.tcTabControl.Controls.Add(this.tpOutputFilter);
            resources.ApplyResources(this.tcTabControl, "tcTabControl");
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler(this.tcTabControl_SelectedIndexChanged);
            this.tcTabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tcTabControl_Deselected);
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.gbEmailOpt);
            this.tpOptions.Controls.Add(this.gbAddressOpt);
            this.tpOptions.Controls.Add(this.gbPhoneOpt);
            this.tpOptions.Controls.Add(this.gbNameOption);
            this.tpOptions.Controls.Add(this.lkCommunityEdition2);
            this.tpOptions.Controls.Add(this.stPersonatorOpt);
            this.tpOptions.Controls.Add(this.gbOptions);
            resources.ApplyResources(this.tpOptions, "tpOptions");
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // gbEmailOpt
            // 
            this.gbEmailOpt.Controls.Add(this.chkOptDatabaseLookUp);
            this.gbEmailOpt.Controls.Add(this.chkOptStandardizeCasing);
            this.gbEmailOpt.Controls.Add(this.chkOptUpdateDomain);
            this.gbEmailOpt.Controls.Add(this.chkOptCorrectSyntax);
            resources.ApplyResources(this.gbEmailOpt, "gbEmailOpt");
            this.gbEmailOpt.ForeColor = System.Drawing.Color.Blue;
            this.gbEmailOpt.Name = "gbEmailOpt";
            this.gbEmailOpt.TabStop = false;
            // 
            // chkOptDatabaseLookUp
            // 
            resources.ApplyResources(this.chkOptDatabaseLookUp, "chkOptDatabaseLookUp");
            this.chkOptDatabaseLookUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptDatabaseLookUp.Name = "chkOptDatabaseLookUp";
            this.chkOptDatabaseLookUp.UseVisualStyleBackColor = true;
            // 
            // chkOptStandardizeCasing
            // 
            resources.ApplyResources(this.chkOptStandardizeCasing, "chkOptStandardizeCasing");
            this.chkOptStandardizeCasing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptStandardizeCasing.Name = "chkOptStandardizeCasing";
            this.chkOptStandardizeCasing.UseVisualStyleBackColor = true;
            // 
            // chkOptUpdateDomain
            // 
            resources.ApplyResources(this.chkOptUpdateDomain, "chkOptUpdateDomain");
            this.chkOptUpdateDomain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptUpdateDomain.Name = "chkOptUpdateDomain";
            this.chkOptUpdateDomain.UseVisualStyleBackColor = true;
            // 
            // chkOptCorrectSyntax
            // 
            resources.ApplyResources(this.chkOptCorrectSyntax, "chkOptCorrectSyntax");
            this.chkOptCorrectSyntax.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptCorrectSyntax.Name = "chkOptCorrectSyntax";
            this.chkOptCorrectSyntax.UseVisualStyleBackColor = true;
            // 
            // gbAddressOpt
            // 
            this.gbAddressOpt.Controls.Add(this.chkOptPreferredCity);
            this.gbAddressOpt.Controls.Add(this.chkOptAdvAddressCorrection);
            this.gbAddressOpt.Controls.Add(this.cbOptDiacritics);
            this.gbAddressOpt.Controls.Add(this.stDiacritics);
            resources.ApplyResources(this.gbAddressOpt, "gbAddressOpt");
            this.gbAddressOpt.ForeColor = System.Drawing.Color.Blue;
            this.gbAddressOpt.Name = "gbAddressOpt";
            this.gbAddressOpt.TabStop = false;
            // 
            // chkOptPreferredCity
            // 
            resources.ApplyResources(this.chkOptPreferredCity, "chkOptPreferredCity");
            this.chkOptPreferredCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptPreferredCity.Name = "chkOptPreferredCity";
            this.chkOptPreferredCity.UseVisualStyleBackColor = true;
            // 
            // chkOptAdvAddressCorrection
            // 
            resources.ApplyResources(this.chkOptAdvAddressCorrection, "chkOptAdvAddressCorrection");
            this.chkOptAdvAddressCorrection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptAdvAddressCorrection.Name = "chkOptAdvAddressCorrection";
            this.chkOptAdvAddressCorrection.UseVisualStyleBackColor = true;
            // 
            // cbOptDiacritics
            // 
            this.cbOptDiacritics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOptDiacritics, "cbOptDiacritics");
            this.cbOptDiacritics.FormattingEnabled = true;
            this.cbOptDiacritics.Name = "cbOptDiacritics";
            // 
            // stDiacritics
            // 
            resources.ApplyResources(this.stDiacritics, "stDiacritics");
            this.stDiacritics.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDiacritics.Name = "stDiacritics";
            // 
            // gbPhoneOpt
            // 
            this.gbPhoneOpt.Controls.Add(this.cbOptPhoneFormat);
            this.gbPhoneOpt.Controls.Add(this.stPhoneFormat);
            resources.ApplyResources(this.gbPhoneOpt, "gbPhoneOpt");
            this.gbPhoneOpt.ForeColor = System.Drawing.Color.Blue;
            this.gbPhoneOpt.Name = "gbPhoneOpt";
            this.gbPhoneOpt.TabStop = false;
            // 
            // cbOptPhoneFormat
            // 
            this.cbOptPhoneFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOptPhoneFormat, "cbOptPhoneFormat");
            this.cbOptPhoneFormat.FormattingEnabled = true;
            this.cbOptPhoneFormat.Name = "cbOptPhoneFormat";
            // 
            // stPhoneFormat
            // 
            resources.ApplyResources(this.stPhoneFormat, "stPhoneFormat");
            this.stPhoneFormat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPhoneFormat.Name = "stPhoneFormat";
            // 
            // gbNameOption
            // 
            this.gbNameOption.BackColor = System.Drawing.Color.Transparent;
            this.gbNameOption.Controls.Add(this.stGenderAggression);
            this.gbNameOption.Controls.Add(this.cbOptMiddleNameLogic);
            this.gbNameOption.Controls.Add(this.chkOptStandardizeCompanyName);
            this.gbNameOption.Controls.Add(this.cbOptGenderAggression);
            this.gbNameOption.Controls.Add(this.stMiddleNameLogic);
            this.gbNameOption.Controls.Add(this.chkOptCorrectFirstName);
            this.gbNameOption.Controls.Add(this.cbOptGenderPopulation);
            this.gbNameOption.Controls.Add(this.stNameHint);
            this.gbNameOption.Controls.Add(this.cbOptNameHint);
            this.gbNameOption.Controls.Add(this.stGenderPopulation);
            this.gbNameOption.Controls.Add(this.stSalutationFormat);
            this.gbNameOption.Controls.Add(this.cbOptSalutationFormat);
            resources.ApplyResources(this.gbNameOption, "gbNameOption");
            this.gbNameOption.ForeColor = System.Drawing.Color.Blue;
            this.gbNameOption.Name = "gbNameOption";
            this.gbNameOption.TabStop = false;
            // 
            // stGenderAggression
            // 
            resources.ApplyResources(this.stGenderAggression, "stGenderAggression");
            this.stGenderAggression.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGenderAggression.Name = "stGenderAggression";
            // 
            // cbOptMiddleNameLogic
            // 
            this.cbOptMiddleNameLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOptMiddleNameLogic, "cbOptMiddleNameLogic");
            this.cbOptMiddleNameLogic.FormattingEnabled = true;
            this.cbOptMiddleNameLogic.Name = "cbOptMiddleNameLogic";
            // 
            // chkOptStandardizeCompanyName
            // 
            resources.ApplyResources(this.chkOptStandardizeCompanyName, "chkOptStandardizeCompanyName");
            this.chkOptStandardizeCompanyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptStandardizeCompanyName.Name = "chkOptStandardizeCompanyName";
            this.chkOptStandardizeCompanyName.UseVisualStyleBackColor = true;
            // 
            // cbOptGenderAggression
            // 
            this.cbOptGenderAggression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOptGenderAggression, "cbOptGenderAggression");
            this.cbOptGenderAggression.FormattingEnabled = true;
            this.cbOptGenderAggression.Name = "cbOptGenderAggression";
            // 
            // stMiddleNameLogic
            // 
            resources.ApplyResources(this.stMiddleNameLogic, "stMiddleNameLogic");
            this.stMiddleNameLogic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stMiddleNameLogic.Name = "stMiddleNameLogic";
            // 
            // chkOptCorrectFirstName
            // 
            resources.ApplyResources(this.chkOptCorrectFirstName, "chkOptCorrectFirstName");
            this.chkOptCorrectFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptCorrectFirstName.Name = "chkOptCorrectFirstName";
            this.chkOptCorrectFirstName.UseVisualStyleBackColor = true;
            // 
            // cbOptGenderPopulation
            // 
            this.cbOptGenderPopulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOptGenderPopulation, "cbOptGenderPopulation");
            this.cbOptGenderPopulation.FormattingEnabled = true;
            this.cbOptGenderPopulation.Name = "cbOptGenderPopulation";
            // 
            // stNameHint
            // 
            resources.ApplyResources(this.stNameHint, "stNameHint");
            this.stNameHint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNameHint.Name = "stNameHint";
            // 
            // cbOptNameHint
            // 
            this.cbOptNameHint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOptNameHint, "cbOptNameHint");
            this.cbOptNameHint.FormattingEnabled = true;
            this.cbOptNameHint.Name = "cbOptNameHint";
            // 
            // stGenderPopulation
            // 
            resources.ApplyResources(this.stGenderPopulation, "stGenderPopulation");
            this.stGenderPopulation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGenderPopulation.Name = "stGenderPopulation";
            // 
            // stSalutationFormat
            // 
            resources.ApplyResources(this.stSalutationFormat, "stSalutationFormat");
            this.stSalutationFormat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSalutationFormat.Name = "stSalutationFormat";
            // 
            // cbOptSalutationFormat
            // 
            this.cbOptSalutationFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOptSalutationFormat, "cbOptSalutationFormat");
            this.cbOptSalutationFormat.FormattingEnabled = true;
            this.cbOptSalutationFormat.Name = "cbOptSalutationFormat";
            // 
            // lkCommunityEdition2
            // 
            resources.ApplyResources(this.lkCommunityEdition2, "lkCommunityEdition2");
            this.lkCommunityEdition2.Name = "lkCommunityEdition2";
            this.lkCommunityEdition2.TabStop = true;
            this.lkCommunityEdition2.UseCompatibleTextRendering = true;
            this.lkCommunityEdition2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // stPersonatorOpt
            // 
            resources.ApplyResources(this.stPersonatorOpt, "stPersonatorOpt");
            this.stPersonatorOpt.Name = "stPersonatorOpt";
            // 
            // gbOptions
            // 
            this.gbOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbOptions.Controls.Add(this.chkOptSSNCascade);
            this.gbOptions.Controls.Add(this.stCentricHint);
            this.gbOptions.Controls.Add(this.cbOptCentricHint);
            this.gbOptions.Controls.Add(this.stActOpt);
            resources.ApplyResources(this.gbOptions, "gbOptions");
            this.gbOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.TabStop = false;
            // 
            // chkOptSSNCascade
            // 
            resources.ApplyResources(this.chkOptSSNCascade, "chkOptSSNCascade");
            this.chkOptSSNCascade.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOptSSNCascade.Name = "chkOptSSNCascade";
            this.chkOptSSNCascade.UseVisualStyleBackColor = true;
            // 
            // stCentricHint
            // 
            resources.ApplyResources(this.stCentricHint, "stCentricHint");
            this.stCentricHint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCentricHint.Name = "stCentricHint";
            // 
            // cbOptCentricHint
            // 
            this.cbOptCentricHint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOptCentricHint, "cbOptCentricHint");
            this.cbOptCentricHint.FormattingEnabled = true;
            this.cbOptCentricHint.Name = "cbOptCentricHint";
            this.cbOptCentricHint.SelectedIndexChanged += new System.EventHandler(this.cbOptCentricHint_SelectedIndexChanged);
            // 
            // stActOpt
            // 
            this.stActOpt.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stActOpt, "stActOpt");
            this.stActOpt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stActOpt.Name = "stActOpt";
            // 
            // tpOutput
            // 
            this.tpOutput.Controls.Add(this.gbDetails);
            this.tpOutput.Controls.Add(this.gbOutput);
            this.tpOutput.Controls.Add(this.stOutput);
            this.tpOutput.Controls.Add(this.lkCommunityEdition3);
            resources.ApplyResources(this.tpOutput, "tpOutput");
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.UseVisualStyleBackColor = true;
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.stOutputInfo);
            this.gbDetails.Controls.Add(this.stColumnName);
            this.gbDetails.Controls.Add(this.stCategoryDesc);
            this.gbDetails.Controls.Add(this.panWarning);
            resources.ApplyResources(this.gbDetails, "gbDetails");
            this.gbDetails.ForeColor = System.Drawing.Color.Blue;
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.TabStop = false;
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
            // stCategoryDesc
            // 
            resources.ApplyResources(this.stCategoryDesc, "stCategoryDesc");
            this.stCategoryDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCategoryDesc.Name = "stCategoryDesc";
            // 
            // panWarning
            // 
            this.panWarning.BackColor = System.Drawing.Color.Gainsboro;
            this.panWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panWarning.Controls.Add(this.stWarningTitle);
            this.panWarning.Controls.Add(this.pbWarning);
            this.panWarning.Controls.Add(this.stGeoWarning);
            resources.ApplyResources(this.panWarning, "panWarning");
            this.panWarning.Name = "panWarning";
            // 
            // stWarningTitle
            // 
            resources.ApplyResources(this.stWarningTitle, "stWarningTitle");
            this.stWarningTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWarningTitle.Name = "stWarningTitle";
            // 
            // pbWarning
            // 
            resources.ApplyResources(this.pbWarning, "pbWarning");
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.TabStop = false;
            // 
            // stGeoWarning
            // 
            resources.ApplyResources(this.stGeoWarning, "stGeoWarning");
            this.stGeoWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGeoWarning.Name = "stGeoWarning";
            // 
            // gbOutput
            // 
            this.gbOutput.Controls.Add(this.tvOutputCol);
            resources.ApplyResources(this.gbOutput, "gbOutput");
            this.gbOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.TabStop = false;
            // 
            // tvOutputCol
            // 
            resources.ApplyResources(this.tvOutputCol, "tvOutputCol");
            this.inputWarning.SetIconAlignment(this.tvOutputCol, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tvOutputCol.IconAlignment"))));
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
            // lkCommunityEdition3
            // 
            resources.ApplyResources(this.lkCommunityEdition3, "lkCommunityEdition3");
            this.lkCommunityEdition3.Name = "lkCommunityEdition3";
            this.lkCommunityEdition3.TabStop = true;
            this.lkCommunityEdition3.UseCompatibleTextRendering = true;
            this.lkCommunityEdition3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // inputWarning
            // 
            this.inputWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.inputWarning.ContainerControl = this;
            resources.ApplyResources(this.inputWarning, "inputWarning");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.tcTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonatorForm";
            this.ShowInTaskbar = false;
            this.msOFPreBuilt.ResumeLayout(false);
            this.msOFCustom.ResumeLayout(false);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tpOutputFilter.ResumeLayout(false);
            this.tpOutputFilter.PerformLayout();
            this.gbOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.PerformLayout();
            this.gbOFResultCode.ResumeLayout(false);
            this.tpPassThrough.ResumeLayout(false);
            this.tpPassThrough.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).EndInit();
            this.tpActions.ResumeLayout(false);
            this.tpActions.PerformLayout();
            this.gbPersonatorActions.ResumeLayout(false);
            this.gbPersonatorActions.PerformLayout();
            this.tpInput.ResumeLayout(false);
            this.tpInput.PerformLayout();
            this.gbInFreeForm.ResumeLayout(false);
            this.gbInPhoneEmail.ResumeLayout(false);
            this.gbInAddressFields.ResumeLayout(false);
            this.gbInNameFields.ResumeLayout(false);
            this.tcTabControl.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.tpOptions.PerformLayout();
            this.gbEmailOpt.ResumeLayout(false);
            this.gbEmailOpt.PerformLayout();
            this.gbAddressOpt.ResumeLayout(false);
            this.gbAddressOpt.PerformLayout();
            this.gbPhoneOpt.ResumeLayout(false);
            this.gbNameOption.ResumeLayout(false);
            this.gbNameOption.PerformLayout();
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.tpOutput.ResumeLayout(false);
            this.tpOutput.PerformLayout();
            this.gbDetails.ResumeLayout(false);
            this.panWarning.ResumeLayout(false);
            this.panWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            this.gbOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
