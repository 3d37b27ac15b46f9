/*
 * Builds the MatchUp dialog's controls, meaning six tab pages, mapping and survivorship grids,
 * output filter rows, menus and buttons, and wires their events to handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using TalriRex;
using QuadeVik;
using Microsoft.Win32;

namespace ZensaNo
{
    public partial class MatchUPForm : MDSSISForm
    {
        #region Contruction / Initialization


        

        /// <summary>
        /// Layout is suspended and the grids are put into BeginInit before any properties are set,
        /// then all are resumed together at the end so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchUPForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpMatchcode = new QuadeVik.MDTabPage();
            this.stLinkLabelTop = new System.Windows.Forms.Label();
            this.stMatchcode = new System.Windows.Forms.Label();
            this.stRules1 = new System.Windows.Forms.Label();
            this.stRules2 = new System.Windows.Forms.Label();
            this.stMatchcodeDesc1 = new System.Windows.Forms.Label();
            this.stMatchcodeDesc2 = new System.Windows.Forms.Label();
            this.stMatchcodeDesc = new System.Windows.Forms.Label();
            this.cbMatchcode = new System.Windows.Forms.ComboBox();
            this.lkCommunityEdition = new System.Windows.Forms.LinkLabel();
            this.tpFieldMapping = new QuadeVik.MDTabPage();
            this.cbDefaultCountry = new QuadeVik.MDFieldComboBox();
            this.stDefaultCountry = new System.Windows.Forms.Label();
            this.gbLookupMapping = new System.Windows.Forms.GroupBox();
            this.stLookupMapping = new System.Windows.Forms.Label();
            this.dgLookupMapping = new System.Windows.Forms.DataGridView();
            this.dcLookupComponent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLookupField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcLookupDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.gbSourceMapping = new System.Windows.Forms.GroupBox();
            this.stSourceMapping = new System.Windows.Forms.Label();
            this.dgSourceMapping = new System.Windows.Forms.DataGridView();
            this.dcSourceComponent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcSourceField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcSourceDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tpOptions = new QuadeVik.MDTabPage();
            this.gbGoldenRecord = new System.Windows.Forms.GroupBox();
            this.bnGoldenRecordDown = new System.Windows.Forms.Button();
            this.bnGoldenRecordUp = new System.Windows.Forms.Button();
            this.dgGoldenRecord = new System.Windows.Forms.DataGridView();
            this.dcPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcAlgorithm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcOptions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcSettings = new System.Windows.Forms.DataGridViewButtonColumn();
            this.stGoldenRecord = new System.Windows.Forms.Label();
            this.gbLookupOptions = new System.Windows.Forms.GroupBox();
            this.cbLookupNoPurge = new System.Windows.Forms.CheckBox();
            this.rbLookupIntersect = new System.Windows.Forms.RadioButton();
            this.rbLookupSuppress = new System.Windows.Forms.RadioButton();
            this.stLookupOptions = new System.Windows.Forms.Label();
            this.gbOutputFields = new System.Windows.Forms.GroupBox();
            this.cbOutMatchcodeKey = new QuadeVik.MDFieldComboBox();
            this.stOutMatchcodeKey = new System.Windows.Forms.Label();
            this.cbOutDupeGroup = new QuadeVik.MDFieldComboBox();
            this.stOutDupeGroup = new System.Windows.Forms.Label();
            this.cbOutDupeCount = new QuadeVik.MDFieldComboBox();
            this.stOutDupeCount = new System.Windows.Forms.Label();
            this.cbOutResultCode = new QuadeVik.MDFieldComboBox();
            this.stOutResultCode = new System.Windows.Forms.Label();
            this.tpSurvivorship = new QuadeVik.MDTabPage();
            this.cbSrvCheckAllNone = new System.Windows.Forms.CheckBox();
            this.dgSrvPassThrough = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rbSrvPassThrough = new System.Windows.Forms.RadioButton();
            this.rbSrvSurvivorship = new System.Windows.Forms.RadioButton();
            this.bnSrvRemoveColumn = new System.Windows.Forms.Button();
            this.bnSrvAddColumn = new System.Windows.Forms.Button();
            this.dgSrvSurvivorship = new System.Windows.Forms.DataGridView();
            this.dcOutputColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcConsolidation = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcSourceData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrioritization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcChangeOptions = new System.Windows.Forms.DataGridViewButtonColumn();
            this.stSrvSurvivorship = new System.Windows.Forms.Label();
            this.tpLookupPassThrough = new QuadeVik.MDTabPage();
            this.cbLookupCheckAllNone = new System.Windows.Forms.CheckBox();
            this.stLookupPassThrough = new System.Windows.Forms.Label();
            this.dgLookupPassThrough = new System.Windows.Forms.DataGridView();
            this.dcLookupPassThrough = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcLookupColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLookupCurrentUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLookupColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLookupLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLookupPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLookupScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpOutputFilter = new QuadeVik.MDTabPage();
            this.gbDiagnostics = new System.Windows.Forms.GroupBox();
            this.cbDiagnosticSurvivorship = new QuadeVik.MDFieldComboBox();
            this.stDiagnosticSurvivorship = new System.Windows.Forms.Label();
            this.gbOutputFilter = new System.Windows.Forms.GroupBox();
            this.cbLookUpPreBuilt = new System.Windows.Forms.ComboBox();
            this.msOFPreBuilt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mmOFPreBuiltDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.edLookUpCustom = new System.Windows.Forms.TextBox();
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
            this.bnLookUpCustom = new System.Windows.Forms.Button();
            this.stLookupPins = new System.Windows.Forms.Label();
            this.edLookupName1 = new System.Windows.Forms.TextBox();
            this.stSourcePins = new System.Windows.Forms.Label();
            this.lkCustomerFilterDesc = new System.Windows.Forms.LinkLabel();
            this.stSourceFilter4 = new System.Windows.Forms.Label();
            this.edSourceName4 = new System.Windows.Forms.TextBox();
            this.cbSourcePreBuilt4 = new System.Windows.Forms.ComboBox();
            this.edSourceCustom4 = new System.Windows.Forms.TextBox();
            this.bnSourceCustom4 = new System.Windows.Forms.Button();
            this.stSourceFilter3 = new System.Windows.Forms.Label();
            this.edSourceName3 = new System.Windows.Forms.TextBox();
            this.cbSourcePreBuilt3 = new System.Windows.Forms.ComboBox();
            this.edSourceCustom3 = new System.Windows.Forms.TextBox();
            this.bnSourceCustom3 = new System.Windows.Forms.Button();
            this.stSourceFilter2 = new System.Windows.Forms.Label();
            this.edSourceName2 = new System.Windows.Forms.TextBox();
            this.cbSourcePreBuilt2 = new System.Windows.Forms.ComboBox();
            this.edSourceCustom2 = new System.Windows.Forms.TextBox();
            this.bnSourceCustom2 = new System.Windows.Forms.Button();
            this.stFilterCustom = new System.Windows.Forms.Label();
            this.stFilterPreBuilt = new System.Windows.Forms.Label();
            this.stOutputPinName = new System.Windows.Forms.Label();
            this.stSourcePin1 = new System.Windows.Forms.Label();
            this.edSourceName1 = new System.Windows.Forms.TextBox();
            this.cbSourcePreBuilt1 = new System.Windows.Forms.ComboBox();
            this.edSourceCustom1 = new System.Windows.Forms.TextBox();
            this.bnSourceCustom1 = new System.Windows.Forms.Button();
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
            this.mmFileSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mmMatchcodeEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCountFieldType = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCntFTDT_NUMERIC = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCntFTDT_DECIMAL = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCntFTDT_R4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCntFTDT_R8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCntFTDT_I2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCntFTDT_I4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCntFTDT_I8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCntFTDT_WSTR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDupeGroupFieldType = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDGFTDT_NUMERIC = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDGFTDT_DECIMAL = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDGFTDT_R4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDGFTDT_R8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDGFTDT_I2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDGFTDT_I4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDGFTDT_I8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDGFTDT_WSTR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.lkNoLicense = new System.Windows.Forms.LinkLabel();
            this.tcTabControl.SuspendLayout();
            this.tpMatchcode.SuspendLayout();
            this.tpFieldMapping.SuspendLayout();
            this.gbLookupMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLookupMapping)).BeginInit();
            this.gbSourceMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSourceMapping)).BeginInit();
            this.tpOptions.SuspendLayout();
            this.gbGoldenRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGoldenRecord)).BeginInit();
            this.gbLookupOptions.SuspendLayout();
            this.gbOutputFields.SuspendLayout();
            this.tpSurvivorship.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSrvPassThrough)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSrvSurvivorship)).BeginInit();
            this.tpLookupPassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLookupPassThrough)).BeginInit();
            this.tpOutputFilter.SuspendLayout();
            this.gbDiagnostics.SuspendLayout();
            this.gbOutputFilter.SuspendLayout();
            this.msOFPreBuilt.SuspendLayout();
            this.msOFCustom.SuspendLayout();
            this.msMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tpMatchcode);
            this.tcTabControl.Controls.Add(this.tpFieldMapping);
            this.tcTabControl.Controls.Add(this.tpOptions);
            this.tcTabControl.Controls.Add(this.tpSurvivorship);
            this.tcTabControl.Controls.Add(this.tpLookupPassThrough);
            this.tcTabControl.Controls.Add(this.tpOutputFilter);
            this.tcTabControl.Location = new System.Drawing.Point(12, 47);
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.Size = new System.Drawing.Size(759, 487);
            this.tcTabControl.TabIndex = 0;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler(this.tcTabControl_SelectedIndexChanged);
            this.tcTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcTabControl_Selecting);
            // 
            // tpMatchcode
            // 
            this.tpMatchcode.Controls.Add(this.stLinkLabelTop);
            this.tpMatchcode.Controls.Add(this.stMatchcode);
            this.tpMatchcode.Controls.Add(this.stRules1);
            this.tpMatchcode.Controls.Add(this.stRules2);
            this.tpMatchcode.Controls.Add(this.stMatchcodeDesc1);
            this.tpMatchcode.Controls.Add(this.stMatchcodeDesc2);
            this.tpMatchcode.Controls.Add(this.stMatchcodeDesc);
            this.tpMatchcode.Controls.Add(this.cbMatchcode);
            this.tpMatchcode.Controls.Add(this.lkCommunityEdition);
            this.tpMatchcode.Location = new System.Drawing.Point(4, 22);
            this.tpMatchcode.Name = "tpMatchcode";
            this.tpMatchcode.Padding = new System.Windows.Forms.Padding(3);
            this.tpMatchcode.Size = new System.Drawing.Size(751, 461);
            this.tpMatchcode.TabIndex = 0;
            this.tpMatchcode.Text = "Matchcode";
            this.tpMatchcode.UseVisualStyleBackColor = true;
            // 
            // stLinkLabelTop
            // 
            this.stLinkLabelTop.AutoSize = true;
            this.stLinkLabelTop.Location = new System.Drawing.Point(218, 416);
            this.stLinkLabelTop.Name = "stLinkLabelTop";
            this.stLinkLabelTop.Size = new System.Drawing.Size(315, 13);
            this.stLinkLabelTop.TabIndex = 15;
            this.stLinkLabelTop.Text = "You are currently using the Community Edition of this component. ";
            this.stLinkLabelTop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // stMatchcode
            // 
            this.stMatchcode.Location = new System.Drawing.Point(12, 64);
            this.stMatchcode.Name = "stMatchcode";
            this.stMatchcode.Size = new System.Drawing.Size(112, 21);
            this.stMatchcode.TabIndex = 14;
            this.stMatchcode.Text = "Matchcode:";
            this.stMatchcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stRules1
            // 
            this.stRules1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stRules1.Location = new System.Drawing.Point(13, 205);
            this.stRules1.Name = "stRules1";
            this.stRules1.Size = new System.Drawing.Size(111, 23);
            this.stRules1.TabIndex = 5;
            this.stRules1.Text = "Matching Rules:";
            this.stRules1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stRules2
            // 
            this.stRules2.Location = new System.Drawing.Point(13, 228);
            this.stRules2.Name = "stRules2";
            this.stRules2.Size = new System.Drawing.Size(729, 163);
            this.stRules2.TabIndex = 6;
            // 
            // stMatchcodeDesc1
            // 
            this.stMatchcodeDesc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stMatchcodeDesc1.Location = new System.Drawing.Point(13, 87);
            this.stMatchcodeDesc1.Name = "stMatchcodeDesc1";
            this.stMatchcodeDesc1.Size = new System.Drawing.Size(111, 23);
            this.stMatchcodeDesc1.TabIndex = 3;
            this.stMatchcodeDesc1.Text = "Description:";
            this.stMatchcodeDesc1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stMatchcodeDesc2
            // 
            this.stMatchcodeDesc2.Location = new System.Drawing.Point(13, 110);
            this.stMatchcodeDesc2.Name = "stMatchcodeDesc2";
            this.stMatchcodeDesc2.Size = new System.Drawing.Size(729, 95);
            this.stMatchcodeDesc2.TabIndex = 4;
            // 
            // stMatchcodeDesc
            // 
            this.stMatchcodeDesc.Location = new System.Drawing.Point(13, 9);
            this.stMatchcodeDesc.Name = "stMatchcodeDesc";
            this.stMatchcodeDesc.Size = new System.Drawing.Size(727, 55);
            this.stMatchcodeDesc.TabIndex = 0;
            this.stMatchcodeDesc.Text = resources.GetString("stMatchcodeDesc.Text");
            // 
            // cbMatchcode
            // 
            this.cbMatchcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMatchcode.FormattingEnabled = true;
            this.cbMatchcode.Location = new System.Drawing.Point(130, 64);
            this.cbMatchcode.Name = "cbMatchcode";
            this.cbMatchcode.Size = new System.Drawing.Size(610, 21);
            this.cbMatchcode.TabIndex = 2;
            this.cbMatchcode.SelectedIndexChanged += new System.EventHandler(this.cbMatchcode_SelectedIndexChanged);
            // 
            // lkCommunityEdition
            // 
            this.lkCommunityEdition.AutoSize = true;
            this.lkCommunityEdition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCommunityEdition.LinkArea = new System.Windows.Forms.LinkArea(6, 20);
            this.lkCommunityEdition.Location = new System.Drawing.Point(226, 432);
            this.lkCommunityEdition.Name = "lkCommunityEdition";
            this.lkCommunityEdition.Size = new System.Drawing.Size(298, 17);
            this.lkCommunityEdition.TabIndex = 13;
            this.lkCommunityEdition.TabStop = true;
            this.lkCommunityEdition.Text = "Click www.dqtools.example to purchase the full product.";
            this.lkCommunityEdition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lkCommunityEdition.UseCompatibleTextRendering = true;
            this.lkCommunityEdition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // tpFieldMapping
            // 
            this.tpFieldMapping.Controls.Add(this.cbDefaultCountry);
            this.tpFieldMapping.Controls.Add(this.stDefaultCountry);
            this.tpFieldMapping.Controls.Add(this.gbLookupMapping);
            this.tpFieldMapping.Controls.Add(this.gbSourceMapping);
            this.tpFieldMapping.Location = new System.Drawing.Point(4, 22);
            this.tpFieldMapping.Name = "tpFieldMapping";
            this.tpFieldMapping.Padding = new System.Windows.Forms.Padding(3);
            this.tpFieldMapping.Size = new System.Drawing.Size(751, 461);
            this.tpFieldMapping.TabIndex = 1;
            this.tpFieldMapping.Text = "Field Mapping";
            this.tpFieldMapping.UseVisualStyleBackColor = true;
            // 
            // cbDefaultCountry
            // 
            this.cbDefaultCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbDefaultCountry.FormattingEnabled = true;
            this.cbDefaultCountry.Location = new System.Drawing.Point(15, 401);
            this.cbDefaultCountry.Name = "cbDefaultCountry";
            this.cbDefaultCountry.Size = new System.Drawing.Size(223, 21);
            this.cbDefaultCountry.TabIndex = 19;
            this.cbDefaultCountry.DropDownClosed += new System.EventHandler(this.cbDefaultCountry_DropDownClosed);
            // 
            // stDefaultCountry
            // 
            this.stDefaultCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDefaultCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDefaultCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDefaultCountry.Location = new System.Drawing.Point(12, 365);
            this.stDefaultCountry.Name = "stDefaultCountry";
            this.stDefaultCountry.Size = new System.Drawing.Size(226, 33);
            this.stDefaultCountry.TabIndex = 20;
            this.stDefaultCountry.Text = "Select the default Country, if the Input country field value is not specified or i" +
    "s empty:";
            this.stDefaultCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbLookupMapping
            // 
            this.gbLookupMapping.Controls.Add(this.stLookupMapping);
            this.gbLookupMapping.Controls.Add(this.dgLookupMapping);
            this.gbLookupMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLookupMapping.ForeColor = System.Drawing.Color.Blue;
            this.gbLookupMapping.Location = new System.Drawing.Point(377, 6);
            this.gbLookupMapping.Name = "gbLookupMapping";
            this.gbLookupMapping.Size = new System.Drawing.Size(365, 356);
            this.gbLookupMapping.TabIndex = 1;
            this.gbLookupMapping.TabStop = false;
            this.gbLookupMapping.Text = "Lookup Pin Mapping";
            // 
            // stLookupMapping
            // 
            this.stLookupMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLookupMapping.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLookupMapping.Location = new System.Drawing.Point(6, 16);
            this.stLookupMapping.Name = "stLookupMapping";
            this.stLookupMapping.Size = new System.Drawing.Size(348, 59);
            this.stLookupMapping.TabIndex = 0;
            this.stLookupMapping.Text = "The columns from the Lookup pin must be mapped into the Matchcode\'s Data Types:";
            // 
            // dgLookupMapping
            // 
            this.dgLookupMapping.AllowUserToAddRows = false;
            this.dgLookupMapping.AllowUserToDeleteRows = false;
            this.dgLookupMapping.AllowUserToResizeRows = false;
            this.dgLookupMapping.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgLookupMapping.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgLookupMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcLookupComponent,
            this.dcLookupField,
            this.dcLookupDataType});
            this.dgLookupMapping.Location = new System.Drawing.Point(9, 78);
            this.dgLookupMapping.MultiSelect = false;
            this.dgLookupMapping.Name = "dgLookupMapping";
            this.dgLookupMapping.RowHeadersVisible = false;
            this.dgLookupMapping.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgLookupMapping.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgLookupMapping.Size = new System.Drawing.Size(345, 268);
            this.dgLookupMapping.TabIndex = 1;
            this.dgLookupMapping.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgLookupMapping_CellMouseClick);
            // 
            // dcLookupComponent
            // 
            this.dcLookupComponent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dcLookupComponent.HeaderText = "Matchcode Data Type";
            this.dcLookupComponent.Name = "dcLookupComponent";
            this.dcLookupComponent.ReadOnly = true;
            this.dcLookupComponent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcLookupComponent.Width = 130;
            // 
            // dcLookupField
            // 
            this.dcLookupField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dcLookupField.HeaderText = "Input Column";
            this.dcLookupField.Name = "dcLookupField";
            this.dcLookupField.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcLookupField.Width = 90;
            // 
            // dcLookupDataType
            // 
            this.dcLookupDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dcLookupDataType.HeaderText = "Input Data Type";
            this.dcLookupDataType.Name = "dcLookupDataType";
            this.dcLookupDataType.Width = 105;
            // 
            // gbSourceMapping
            // 
            this.gbSourceMapping.Controls.Add(this.stSourceMapping);
            this.gbSourceMapping.Controls.Add(this.dgSourceMapping);
            this.gbSourceMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSourceMapping.ForeColor = System.Drawing.Color.Blue;
            this.gbSourceMapping.Location = new System.Drawing.Point(6, 6);
            this.gbSourceMapping.Name = "gbSourceMapping";
            this.gbSourceMapping.Size = new System.Drawing.Size(365, 356);
            this.gbSourceMapping.TabIndex = 0;
            this.gbSourceMapping.TabStop = false;
            this.gbSourceMapping.Text = "Source Pin Mapping";
            // 
            // stSourceMapping
            // 
            this.stSourceMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSourceMapping.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSourceMapping.Location = new System.Drawing.Point(6, 16);
            this.stSourceMapping.Name = "stSourceMapping";
            this.stSourceMapping.Size = new System.Drawing.Size(348, 59);
            this.stSourceMapping.TabIndex = 0;
            this.stSourceMapping.Text = "The columns from the Source pin must be mapped into the Matchcode\'s Data Types:";
            // 
            // dgSourceMapping
            // 
            this.dgSourceMapping.AllowUserToAddRows = false;
            this.dgSourceMapping.AllowUserToDeleteRows = false;
            this.dgSourceMapping.AllowUserToResizeRows = false;
            this.dgSourceMapping.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgSourceMapping.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgSourceMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcSourceComponent,
            this.dcSourceField,
            this.dcSourceDataType});
            this.dgSourceMapping.Location = new System.Drawing.Point(9, 78);
            this.dgSourceMapping.MultiSelect = false;
            this.dgSourceMapping.Name = "dgSourceMapping";
            this.dgSourceMapping.RowHeadersVisible = false;
            this.dgSourceMapping.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgSourceMapping.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgSourceMapping.Size = new System.Drawing.Size(345, 268);
            this.dgSourceMapping.TabIndex = 1;
            this.dgSourceMapping.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgSourceMapping_CellMouseClick);
            // 
            // dcSourceComponent
            // 
            this.dcSourceComponent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dcSourceComponent.HeaderText = "Matchcode Data Type";
            this.dcSourceComponent.Name = "dcSourceComponent";
            this.dcSourceComponent.ReadOnly = true;
            this.dcSourceComponent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcSourceComponent.Width = 130;
            // 
            // dcSourceField
            // 
            this.dcSourceField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dcSourceField.HeaderText = "Input Column";
            this.dcSourceField.Name = "dcSourceField";
            this.dcSourceField.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcSourceField.Width = 90;
            // 
            // dcSourceDataType
            // 
            this.dcSourceDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dcSourceDataType.HeaderText = "Input Data Type";
            this.dcSourceDataType.Name = "dcSourceDataType";
            this.dcSourceDataType.Width = 105;
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.gbGoldenRecord);
            this.tpOptions.Controls.Add(this.gbLookupOptions);
            this.tpOptions.Controls.Add(this.gbOutputFields);
            this.tpOptions.Location = new System.Drawing.Point(4, 22);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Size = new System.Drawing.Size(751, 461);
            this.tpOptions.TabIndex = 2;
            this.tpOptions.Text = "Options";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // gbGoldenRecord
            // 
            this.gbGoldenRecord.Controls.Add(this.bnGoldenRecordDown);
            this.gbGoldenRecord.Controls.Add(this.bnGoldenRecordUp);
            this.gbGoldenRecord.Controls.Add(this.dgGoldenRecord);
            this.gbGoldenRecord.Controls.Add(this.stGoldenRecord);
            this.gbGoldenRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbGoldenRecord.ForeColor = System.Drawing.Color.Blue;
            this.gbGoldenRecord.Location = new System.Drawing.Point(7, 225);
            this.gbGoldenRecord.Name = "gbGoldenRecord";
            this.gbGoldenRecord.Size = new System.Drawing.Size(741, 233);
            this.gbGoldenRecord.TabIndex = 2;
            this.gbGoldenRecord.TabStop = false;
            this.gbGoldenRecord.Text = "Golden Record Selection";
            // 
            // bnGoldenRecordDown
            // 
            this.bnGoldenRecordDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnGoldenRecordDown.Image = ((System.Drawing.Image)(resources.GetObject("bnGoldenRecordDown.Image")));
            this.bnGoldenRecordDown.Location = new System.Drawing.Point(12, 122);
            this.bnGoldenRecordDown.Name = "bnGoldenRecordDown";
            this.bnGoldenRecordDown.Size = new System.Drawing.Size(24, 23);
            this.bnGoldenRecordDown.TabIndex = 2;
            this.bnGoldenRecordDown.UseVisualStyleBackColor = true;
            this.bnGoldenRecordDown.Click += new System.EventHandler(this.bnGoldenRecordDown_Click);
            // 
            // bnGoldenRecordUp
            // 
            this.bnGoldenRecordUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnGoldenRecordUp.Image = ((System.Drawing.Image)(resources.GetObject("bnGoldenRecordUp.Image")));
            this.bnGoldenRecordUp.Location = new System.Drawing.Point(12, 93);
            this.bnGoldenRecordUp.Name = "bnGoldenRecordUp";
            this.bnGoldenRecordUp.Size = new System.Drawing.Size(24, 23);
            this.bnGoldenRecordUp.TabIndex = 1;
            this.bnGoldenRecordUp.UseVisualStyleBackColor = true;
            this.bnGoldenRecordUp.Click += new System.EventHandler(this.bnGoldenRecordUp_Click);
            // 
            // dgGoldenRecord
            // 
            this.dgGoldenRecord.AllowUserToAddRows = false;
            this.dgGoldenRecord.AllowUserToResizeRows = false;
            this.dgGoldenRecord.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgGoldenRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgGoldenRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcPriority,
            this.dcEnable,
            this.dcAlgorithm,
            this.dcOptions,
            this.dcSettings});
            this.dgGoldenRecord.Location = new System.Drawing.Point(42, 93);
            this.dgGoldenRecord.MultiSelect = false;
            this.dgGoldenRecord.Name = "dgGoldenRecord";
            this.dgGoldenRecord.RowHeadersVisible = false;
            this.dgGoldenRecord.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgGoldenRecord.Size = new System.Drawing.Size(692, 134);
            this.dgGoldenRecord.TabIndex = 3;
            this.dgGoldenRecord.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGoldenRecord_CellContentClick);
            this.dgGoldenRecord.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGoldenRecord_CellDoubleClick);
            this.dgGoldenRecord.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGoldenRecord_CellEndEdit);
            // 
            // dcPriority
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dcPriority.DefaultCellStyle = dataGridViewCellStyle3;
            this.dcPriority.HeaderText = "";
            this.dcPriority.Name = "dcPriority";
            this.dcPriority.ReadOnly = true;
            this.dcPriority.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcPriority.Width = 20;
            // 
            // dcEnable
            // 
            this.dcEnable.HeaderText = "";
            this.dcEnable.Name = "dcEnable";
            this.dcEnable.Width = 20;
            // 
            // dcAlgorithm
            // 
            this.dcAlgorithm.HeaderText = "Algorithm";
            this.dcAlgorithm.Name = "dcAlgorithm";
            this.dcAlgorithm.ReadOnly = true;
            this.dcAlgorithm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcAlgorithm.Width = 150;
            // 
            // dcOptions
            // 
            this.dcOptions.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dcOptions.HeaderText = "Options";
            this.dcOptions.Name = "dcOptions";
            this.dcOptions.ReadOnly = true;
            this.dcOptions.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcSettings
            // 
            this.dcSettings.HeaderText = "";
            this.dcSettings.Name = "dcSettings";
            this.dcSettings.Width = 20;
            // 
            // stGoldenRecord
            // 
            this.stGoldenRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stGoldenRecord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGoldenRecord.Location = new System.Drawing.Point(9, 17);
            this.stGoldenRecord.Name = "stGoldenRecord";
            this.stGoldenRecord.Size = new System.Drawing.Size(726, 73);
            this.stGoldenRecord.TabIndex = 0;
            this.stGoldenRecord.Text = resources.GetString("stGoldenRecord.Text");
            // 
            // gbLookupOptions
            // 
            this.gbLookupOptions.Controls.Add(this.cbLookupNoPurge);
            this.gbLookupOptions.Controls.Add(this.rbLookupIntersect);
            this.gbLookupOptions.Controls.Add(this.rbLookupSuppress);
            this.gbLookupOptions.Controls.Add(this.stLookupOptions);
            this.gbLookupOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLookupOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbLookupOptions.Location = new System.Drawing.Point(6, 87);
            this.gbLookupOptions.Name = "gbLookupOptions";
            this.gbLookupOptions.Size = new System.Drawing.Size(741, 132);
            this.gbLookupOptions.TabIndex = 1;
            this.gbLookupOptions.TabStop = false;
            this.gbLookupOptions.Text = "Lookup Pin Options";
            // 
            // cbLookupNoPurge
            // 
            this.cbLookupNoPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLookupNoPurge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLookupNoPurge.Location = new System.Drawing.Point(12, 103);
            this.cbLookupNoPurge.Name = "cbLookupNoPurge";
            this.cbLookupNoPurge.Size = new System.Drawing.Size(423, 23);
            this.cbLookupNoPurge.TabIndex = 3;
            this.cbLookupNoPurge.Text = "Do not match Source records to other Source records [NO PURGE]";
            this.cbLookupNoPurge.UseVisualStyleBackColor = true;
            // 
            // rbLookupIntersect
            // 
            this.rbLookupIntersect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLookupIntersect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbLookupIntersect.Location = new System.Drawing.Point(12, 63);
            this.rbLookupIntersect.Name = "rbLookupIntersect";
            this.rbLookupIntersect.Size = new System.Drawing.Size(423, 23);
            this.rbLookupIntersect.TabIndex = 2;
            this.rbLookupIntersect.TabStop = true;
            this.rbLookupIntersect.Text = "Only output Source records that match Lookup records [LIST INTERSECT]";
            this.rbLookupIntersect.UseVisualStyleBackColor = true;
            // 
            // rbLookupSuppress
            // 
            this.rbLookupSuppress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLookupSuppress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbLookupSuppress.Location = new System.Drawing.Point(12, 44);
            this.rbLookupSuppress.Name = "rbLookupSuppress";
            this.rbLookupSuppress.Size = new System.Drawing.Size(423, 23);
            this.rbLookupSuppress.TabIndex = 1;
            this.rbLookupSuppress.TabStop = true;
            this.rbLookupSuppress.Text = "Do not output Source records that match Lookup records [LIST SUPPRESS]";
            this.rbLookupSuppress.UseVisualStyleBackColor = true;
            // 
            // stLookupOptions
            // 
            this.stLookupOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLookupOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLookupOptions.Location = new System.Drawing.Point(9, 17);
            this.stLookupOptions.Name = "stLookupOptions";
            this.stLookupOptions.Size = new System.Drawing.Size(726, 23);
            this.stLookupOptions.TabIndex = 0;
            this.stLookupOptions.Text = "(These options are only available if a data source is connected to the Lookup Pin" +
    ")";
            this.stLookupOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbOutputFields
            // 
            this.gbOutputFields.Controls.Add(this.cbOutMatchcodeKey);
            this.gbOutputFields.Controls.Add(this.stOutMatchcodeKey);
            this.gbOutputFields.Controls.Add(this.cbOutDupeGroup);
            this.gbOutputFields.Controls.Add(this.stOutDupeGroup);
            this.gbOutputFields.Controls.Add(this.cbOutDupeCount);
            this.gbOutputFields.Controls.Add(this.stOutDupeCount);
            this.gbOutputFields.Controls.Add(this.cbOutResultCode);
            this.gbOutputFields.Controls.Add(this.stOutResultCode);
            this.gbOutputFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOutputFields.ForeColor = System.Drawing.Color.Blue;
            this.gbOutputFields.Location = new System.Drawing.Point(6, 3);
            this.gbOutputFields.Name = "gbOutputFields";
            this.gbOutputFields.Size = new System.Drawing.Size(741, 78);
            this.gbOutputFields.TabIndex = 0;
            this.gbOutputFields.TabStop = false;
            this.gbOutputFields.Text = "Output Columns";
            // 
            // cbOutMatchcodeKey
            // 
            this.cbOutMatchcodeKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutMatchcodeKey.FormattingEnabled = true;
            this.cbOutMatchcodeKey.Location = new System.Drawing.Point(398, 46);
            this.cbOutMatchcodeKey.Name = "cbOutMatchcodeKey";
            this.cbOutMatchcodeKey.Size = new System.Drawing.Size(140, 21);
            this.cbOutMatchcodeKey.TabIndex = 7;
            // 
            // stOutMatchcodeKey
            // 
            this.stOutMatchcodeKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutMatchcodeKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutMatchcodeKey.Location = new System.Drawing.Point(281, 44);
            this.stOutMatchcodeKey.Name = "stOutMatchcodeKey";
            this.stOutMatchcodeKey.Size = new System.Drawing.Size(111, 23);
            this.stOutMatchcodeKey.TabIndex = 6;
            this.stOutMatchcodeKey.Text = "Matchcode Key:";
            this.stOutMatchcodeKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutDupeGroup
            // 
            this.cbOutDupeGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutDupeGroup.FormattingEnabled = true;
            this.cbOutDupeGroup.Location = new System.Drawing.Point(398, 19);
            this.cbOutDupeGroup.Name = "cbOutDupeGroup";
            this.cbOutDupeGroup.Size = new System.Drawing.Size(140, 21);
            this.cbOutDupeGroup.TabIndex = 5;
            // 
            // stOutDupeGroup
            // 
            this.stOutDupeGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutDupeGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutDupeGroup.Location = new System.Drawing.Point(281, 17);
            this.stOutDupeGroup.Name = "stOutDupeGroup";
            this.stOutDupeGroup.Size = new System.Drawing.Size(111, 23);
            this.stOutDupeGroup.TabIndex = 4;
            this.stOutDupeGroup.Text = "Dupe Group:";
            this.stOutDupeGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutDupeCount
            // 
            this.cbOutDupeCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutDupeCount.FormattingEnabled = true;
            this.cbOutDupeCount.Location = new System.Drawing.Point(135, 46);
            this.cbOutDupeCount.Name = "cbOutDupeCount";
            this.cbOutDupeCount.Size = new System.Drawing.Size(140, 21);
            this.cbOutDupeCount.TabIndex = 3;
            // 
            // stOutDupeCount
            // 
            this.stOutDupeCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutDupeCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutDupeCount.Location = new System.Drawing.Point(9, 44);
            this.stOutDupeCount.Name = "stOutDupeCount";
            this.stOutDupeCount.Size = new System.Drawing.Size(120, 23);
            this.stOutDupeCount.TabIndex = 2;
            this.stOutDupeCount.Text = "Dupe Count:";
            this.stOutDupeCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutResultCode
            // 
            this.cbOutResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutResultCode.FormattingEnabled = true;
            this.cbOutResultCode.Location = new System.Drawing.Point(135, 19);
            this.cbOutResultCode.Name = "cbOutResultCode";
            this.cbOutResultCode.Size = new System.Drawing.Size(140, 21);
            this.cbOutResultCode.TabIndex = 1;
            // 
            // stOutResultCode
            // 
            this.stOutResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutResultCode.Location = new System.Drawing.Point(9, 17);
            this.stOutResultCode.Name = "stOutResultCode";
            this.stOutResultCode.Size = new System.Drawing.Size(120, 23);
            this.stOutResultCode.TabIndex = 0;
            this.stOutResultCode.Text = "Result Codes:";
            this.stOutResultCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpSurvivorship
            // 
            this.tpSurvivorship.Controls.Add(this.cbSrvCheckAllNone);
            this.tpSurvivorship.Controls.Add(this.dgSrvPassThrough);
            this.tpSurvivorship.Controls.Add(this.rbSrvPassThrough);
            this.tpSurvivorship.Controls.Add(this.rbSrvSurvivorship);
            this.tpSurvivorship.Controls.Add(this.bnSrvRemoveColumn);
            this.tpSurvivorship.Controls.Add(this.bnSrvAddColumn);
            this.tpSurvivorship.Controls.Add(this.dgSrvSurvivorship);
            this.tpSurvivorship.Controls.Add(this.stSrvSurvivorship);
            this.tpSurvivorship.Location = new System.Drawing.Point(4, 22);
            this.tpSurvivorship.Name = "tpSurvivorship";
            this.tpSurvivorship.Size = new System.Drawing.Size(751, 461);
            this.tpSurvivorship.TabIndex = 6;
            this.tpSurvivorship.Text = "Survivorship/Pass-Through";
            this.tpSurvivorship.UseVisualStyleBackColor = true;
            // 
            // cbSrvCheckAllNone
            // 
            this.cbSrvCheckAllNone.AutoSize = true;
            this.cbSrvCheckAllNone.BackColor = System.Drawing.SystemColors.Control;
            this.cbSrvCheckAllNone.Location = new System.Drawing.Point(16, 102);
            this.cbSrvCheckAllNone.Name = "cbSrvCheckAllNone";
            this.cbSrvCheckAllNone.Size = new System.Drawing.Size(15, 14);
            this.cbSrvCheckAllNone.TabIndex = 3;
            this.cbSrvCheckAllNone.ThreeState = true;
            this.cbSrvCheckAllNone.UseVisualStyleBackColor = false;
            this.cbSrvCheckAllNone.CheckStateChanged += new System.EventHandler(this.cbSrvCheckAllNone_CheckStateChanged);
            // 
            // dgSrvPassThrough
            // 
            this.dgSrvPassThrough.AllowUserToAddRows = false;
            this.dgSrvPassThrough.AllowUserToDeleteRows = false;
            this.dgSrvPassThrough.AllowUserToResizeRows = false;
            this.dgSrvPassThrough.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgSrvPassThrough.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgSrvPassThrough.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.dgSrvPassThrough.Location = new System.Drawing.Point(16, 102);
            this.dgSrvPassThrough.MultiSelect = false;
            this.dgSrvPassThrough.Name = "dgSrvPassThrough";
            this.dgSrvPassThrough.RowHeadersVisible = false;
            this.dgSrvPassThrough.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgSrvPassThrough.Size = new System.Drawing.Size(722, 300);
            this.dgSrvPassThrough.TabIndex = 6;
            this.dgSrvPassThrough.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSrvPassThrough_CellContentClick);
            this.dgSrvPassThrough.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSrvPassThrough_CellContentDoubleClick);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = "Column Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 98;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.HeaderText = "Current Usage";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.HeaderText = "Data Type";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 82;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn4.HeaderText = "Length";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 65;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn5.HeaderText = "Precision";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 75;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn6.HeaderText = "Scale";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 59;
            // 
            // rbSrvPassThrough
            // 
            this.rbSrvPassThrough.AutoSize = true;
            this.rbSrvPassThrough.Checked = true;
            this.rbSrvPassThrough.Location = new System.Drawing.Point(16, 49);
            this.rbSrvPassThrough.Name = "rbSrvPassThrough";
            this.rbSrvPassThrough.Size = new System.Drawing.Size(147, 17);
            this.rbSrvPassThrough.TabIndex = 1;
            this.rbSrvPassThrough.TabStop = true;
            this.rbSrvPassThrough.Text = "Use Simple Pass-Through";
            this.rbSrvPassThrough.UseVisualStyleBackColor = true;
            this.rbSrvPassThrough.CheckedChanged += new System.EventHandler(this.rbSrvSurvivorship_CheckedChanged);
            // 
            // rbSrvSurvivorship
            // 
            this.rbSrvSurvivorship.AutoSize = true;
            this.rbSrvSurvivorship.Location = new System.Drawing.Point(16, 72);
            this.rbSrvSurvivorship.Name = "rbSrvSurvivorship";
            this.rbSrvSurvivorship.Size = new System.Drawing.Size(157, 17);
            this.rbSrvSurvivorship.TabIndex = 2;
            this.rbSrvSurvivorship.Text = "Use Advanced Survivorship";
            this.rbSrvSurvivorship.UseVisualStyleBackColor = true;
            this.rbSrvSurvivorship.CheckedChanged += new System.EventHandler(this.rbSrvSurvivorship_CheckedChanged);
            // 
            // bnSrvRemoveColumn
            // 
            this.bnSrvRemoveColumn.Location = new System.Drawing.Point(149, 408);
            this.bnSrvRemoveColumn.Name = "bnSrvRemoveColumn";
            this.bnSrvRemoveColumn.Size = new System.Drawing.Size(127, 23);
            this.bnSrvRemoveColumn.TabIndex = 5;
            this.bnSrvRemoveColumn.Text = "Remove Column";
            this.bnSrvRemoveColumn.UseVisualStyleBackColor = true;
            this.bnSrvRemoveColumn.Click += new System.EventHandler(this.bnSrvRemoveColumn_Click);
            // 
            // bnSrvAddColumn
            // 
            this.bnSrvAddColumn.Location = new System.Drawing.Point(16, 408);
            this.bnSrvAddColumn.Name = "bnSrvAddColumn";
            this.bnSrvAddColumn.Size = new System.Drawing.Size(127, 23);
            this.bnSrvAddColumn.TabIndex = 4;
            this.bnSrvAddColumn.Text = "Add Column";
            this.bnSrvAddColumn.UseVisualStyleBackColor = true;
            this.bnSrvAddColumn.Click += new System.EventHandler(this.bnSrvAddColumn_Click);
            // 
            // dgSrvSurvivorship
            // 
            this.dgSrvSurvivorship.AllowDrop = true;
            this.dgSrvSurvivorship.AllowUserToAddRows = false;
            this.dgSrvSurvivorship.AllowUserToDeleteRows = false;
            this.dgSrvSurvivorship.AllowUserToResizeRows = false;
            this.dgSrvSurvivorship.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgSrvSurvivorship.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgSrvSurvivorship.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgSrvSurvivorship.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcOutputColumn,
            this.dcConsolidation,
            this.dcSourceData,
            this.dcPrioritization,
            this.dcChangeOptions});
            this.dgSrvSurvivorship.Location = new System.Drawing.Point(16, 102);
            this.dgSrvSurvivorship.MultiSelect = false;
            this.dgSrvSurvivorship.Name = "dgSrvSurvivorship";
            this.dgSrvSurvivorship.RowHeadersVisible = false;
            this.dgSrvSurvivorship.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgSrvSurvivorship.Size = new System.Drawing.Size(722, 300);
            this.dgSrvSurvivorship.TabIndex = 1;
            this.dgSrvSurvivorship.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSrvSurvivorship_CellContentClick);
            this.dgSrvSurvivorship.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSrvSurvivorship_CellDoubleClick);
            this.dgSrvSurvivorship.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSrvSurvivorship_CellEnter);
            this.dgSrvSurvivorship.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgSurvivorship_CellMouseClick);
            this.dgSrvSurvivorship.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSrvSurvivorship_CellValueChanged);
            this.dgSrvSurvivorship.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgSrvSurvivorship_DragDrop);
            this.dgSrvSurvivorship.DragOver += new System.Windows.Forms.DragEventHandler(this.dgSrvSurvivorship_DragOver);
            this.dgSrvSurvivorship.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgSrvSurvivorship_MouseDown);
            this.dgSrvSurvivorship.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgSrvSurvivorship_MouseMove);
            // 
            // dcOutputColumn
            // 
            this.dcOutputColumn.HeaderText = "Output Column Name";
            this.dcOutputColumn.Name = "dcOutputColumn";
            this.dcOutputColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcOutputColumn.Width = 150;
            // 
            // dcConsolidation
            // 
            this.dcConsolidation.HeaderText = "Consolidation Method";
            this.dcConsolidation.Name = "dcConsolidation";
            this.dcConsolidation.Width = 150;
            // 
            // dcSourceData
            // 
            this.dcSourceData.HeaderText = "Source Column or Expression";
            this.dcSourceData.Name = "dcSourceData";
            this.dcSourceData.ReadOnly = true;
            this.dcSourceData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcSourceData.Width = 200;
            // 
            // dcPrioritization
            // 
            this.dcPrioritization.HeaderText = "Prioritization";
            this.dcPrioritization.Name = "dcPrioritization";
            this.dcPrioritization.ReadOnly = true;
            this.dcPrioritization.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcPrioritization.Width = 180;
            // 
            // dcChangeOptions
            // 
            this.dcChangeOptions.HeaderText = "";
            this.dcChangeOptions.Name = "dcChangeOptions";
            this.dcChangeOptions.Width = 20;
            // 
            // stSrvSurvivorship
            // 
            this.stSrvSurvivorship.Location = new System.Drawing.Point(13, 9);
            this.stSrvSurvivorship.Name = "stSrvSurvivorship";
            this.stSrvSurvivorship.Size = new System.Drawing.Size(725, 37);
            this.stSrvSurvivorship.TabIndex = 0;
            this.stSrvSurvivorship.Text = resources.GetString("stSrvSurvivorship.Text");
            // 
            // tpLookupPassThrough
            // 
            this.tpLookupPassThrough.Controls.Add(this.cbLookupCheckAllNone);
            this.tpLookupPassThrough.Controls.Add(this.stLookupPassThrough);
            this.tpLookupPassThrough.Controls.Add(this.dgLookupPassThrough);
            this.tpLookupPassThrough.Location = new System.Drawing.Point(4, 22);
            this.tpLookupPassThrough.Name = "tpLookupPassThrough";
            this.tpLookupPassThrough.Padding = new System.Windows.Forms.Padding(3);
            this.tpLookupPassThrough.Size = new System.Drawing.Size(751, 461);
            this.tpLookupPassThrough.TabIndex = 5;
            this.tpLookupPassThrough.Text = "Lookup Pass-Through Columns";
            this.tpLookupPassThrough.UseVisualStyleBackColor = true;
            // 
            // cbLookupCheckAllNone
            // 
            this.cbLookupCheckAllNone.AutoSize = true;
            this.cbLookupCheckAllNone.BackColor = System.Drawing.SystemColors.Control;
            this.cbLookupCheckAllNone.Location = new System.Drawing.Point(13, 66);
            this.cbLookupCheckAllNone.Name = "cbLookupCheckAllNone";
            this.cbLookupCheckAllNone.Size = new System.Drawing.Size(15, 14);
            this.cbLookupCheckAllNone.TabIndex = 4;
            this.cbLookupCheckAllNone.ThreeState = true;
            this.cbLookupCheckAllNone.UseVisualStyleBackColor = false;
            this.cbLookupCheckAllNone.CheckStateChanged += new System.EventHandler(this.cbLookupCheckAllNone_CheckStateChanged);
            // 
            // stLookupPassThrough
            // 
            this.stLookupPassThrough.Location = new System.Drawing.Point(13, 9);
            this.stLookupPassThrough.Name = "stLookupPassThrough";
            this.stLookupPassThrough.Size = new System.Drawing.Size(725, 54);
            this.stLookupPassThrough.TabIndex = 0;
            this.stLookupPassThrough.Text = "In addition to the Output Columns specified on the \'Options\' tab, you can select" +
    " other columns that should appear in the \'Lookup\' output stream.";
            // 
            // dgLookupPassThrough
            // 
            this.dgLookupPassThrough.AllowUserToAddRows = false;
            this.dgLookupPassThrough.AllowUserToDeleteRows = false;
            this.dgLookupPassThrough.AllowUserToResizeRows = false;
            this.dgLookupPassThrough.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgLookupPassThrough.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgLookupPassThrough.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcLookupPassThrough,
            this.dcLookupColumnName,
            this.dcLookupCurrentUsage,
            this.dcLookupColumnType,
            this.dcLookupLength,
            this.dcLookupPrecision,
            this.dcLookupScale});
            this.dgLookupPassThrough.Location = new System.Drawing.Point(13, 66);
            this.dgLookupPassThrough.MultiSelect = false;
            this.dgLookupPassThrough.Name = "dgLookupPassThrough";
            this.dgLookupPassThrough.RowHeadersVisible = false;
            this.dgLookupPassThrough.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgLookupPassThrough.Size = new System.Drawing.Size(725, 362);
            this.dgLookupPassThrough.TabIndex = 1;
            this.dgLookupPassThrough.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLookupPassThrough_CellContentClick);
            // 
            // dcLookupPassThrough
            // 
            this.dcLookupPassThrough.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dcLookupPassThrough.HeaderText = "";
            this.dcLookupPassThrough.Name = "dcLookupPassThrough";
            this.dcLookupPassThrough.Width = 30;
            // 
            // dcLookupColumnName
            // 
            this.dcLookupColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLookupColumnName.HeaderText = "Column Name";
            this.dcLookupColumnName.Name = "dcLookupColumnName";
            this.dcLookupColumnName.ReadOnly = true;
            this.dcLookupColumnName.Width = 98;
            // 
            // dcLookupCurrentUsage
            // 
            this.dcLookupCurrentUsage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLookupCurrentUsage.HeaderText = "Current Usage";
            this.dcLookupCurrentUsage.Name = "dcLookupCurrentUsage";
            this.dcLookupCurrentUsage.ReadOnly = true;
            // 
            // dcLookupColumnType
            // 
            this.dcLookupColumnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLookupColumnType.HeaderText = "Data Type";
            this.dcLookupColumnType.Name = "dcLookupColumnType";
            this.dcLookupColumnType.ReadOnly = true;
            this.dcLookupColumnType.Width = 82;
            // 
            // dcLookupLength
            // 
            this.dcLookupLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLookupLength.HeaderText = "Length";
            this.dcLookupLength.Name = "dcLookupLength";
            this.dcLookupLength.ReadOnly = true;
            this.dcLookupLength.Width = 65;
            // 
            // dcLookupPrecision
            // 
            this.dcLookupPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLookupPrecision.HeaderText = "Precision";
            this.dcLookupPrecision.Name = "dcLookupPrecision";
            this.dcLookupPrecision.ReadOnly = true;
            this.dcLookupPrecision.Width = 75;
            // 
            // dcLookupScale
            // 
            this.dcLookupScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLookupScale.HeaderText = "Scale";
            this.dcLookupScale.Name = "dcLookupScale";
            this.dcLookupScale.ReadOnly = true;
            this.dcLookupScale.Width = 59;
            // 
            // tpOutputFilter
            // 
            this.tpOutputFilter.Controls.Add(this.gbDiagnostics);
            this.tpOutputFilter.Controls.Add(this.gbOutputFilter);
            this.tpOutputFilter.Location = new System.Drawing.Point(4, 22);
            this.tpOutputFilter.Name = "tpOutputFilter";
            this.tpOutputFilter.Size = new System.Drawing.Size(751, 461);
            this.tpOutputFilter.TabIndex = 4;
            this.tpOutputFilter.Text = "Output Filter";
            this.tpOutputFilter.UseVisualStyleBackColor = true;
            // 
            // gbDiagnostics
            // 
            this.gbDiagnostics.Controls.Add(this.cbDiagnosticSurvivorship);
            this.gbDiagnostics.Controls.Add(this.stDiagnosticSurvivorship);
            this.gbDiagnostics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDiagnostics.ForeColor = System.Drawing.Color.Blue;
            this.gbDiagnostics.Location = new System.Drawing.Point(7, 378);
            this.gbDiagnostics.Name = "gbDiagnostics";
            this.gbDiagnostics.Size = new System.Drawing.Size(741, 50);
            this.gbDiagnostics.TabIndex = 1;
            this.gbDiagnostics.TabStop = false;
            this.gbDiagnostics.Text = "Output Diagnostic Columns";
            // 
            // cbDiagnosticSurvivorship
            // 
            this.cbDiagnosticSurvivorship.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticSurvivorship.FormattingEnabled = true;
            this.cbDiagnosticSurvivorship.Location = new System.Drawing.Point(175, 19);
            this.cbDiagnosticSurvivorship.Name = "cbDiagnosticSurvivorship";
            this.cbDiagnosticSurvivorship.Size = new System.Drawing.Size(140, 21);
            this.cbDiagnosticSurvivorship.TabIndex = 1;
            // 
            // stDiagnosticSurvivorship
            // 
            this.stDiagnosticSurvivorship.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDiagnosticSurvivorship.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDiagnosticSurvivorship.Location = new System.Drawing.Point(9, 19);
            this.stDiagnosticSurvivorship.Name = "stDiagnosticSurvivorship";
            this.stDiagnosticSurvivorship.Size = new System.Drawing.Size(160, 21);
            this.stDiagnosticSurvivorship.TabIndex = 0;
            this.stDiagnosticSurvivorship.Text = "Survivorship Field Usage:";
            this.stDiagnosticSurvivorship.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbOutputFilter
            // 
            this.gbOutputFilter.BackColor = System.Drawing.Color.Transparent;
            this.gbOutputFilter.Controls.Add(this.cbLookUpPreBuilt);
            this.gbOutputFilter.Controls.Add(this.edLookUpCustom);
            this.gbOutputFilter.Controls.Add(this.bnLookUpCustom);
            this.gbOutputFilter.Controls.Add(this.stLookupPins);
            this.gbOutputFilter.Controls.Add(this.edLookupName1);
            this.gbOutputFilter.Controls.Add(this.stSourcePins);
            this.gbOutputFilter.Controls.Add(this.lkCustomerFilterDesc);
            this.gbOutputFilter.Controls.Add(this.stSourceFilter4);
            this.gbOutputFilter.Controls.Add(this.edSourceName4);
            this.gbOutputFilter.Controls.Add(this.cbSourcePreBuilt4);
            this.gbOutputFilter.Controls.Add(this.edSourceCustom4);
            this.gbOutputFilter.Controls.Add(this.bnSourceCustom4);
            this.gbOutputFilter.Controls.Add(this.stSourceFilter3);
            this.gbOutputFilter.Controls.Add(this.edSourceName3);
            this.gbOutputFilter.Controls.Add(this.cbSourcePreBuilt3);
            this.gbOutputFilter.Controls.Add(this.edSourceCustom3);
            this.gbOutputFilter.Controls.Add(this.bnSourceCustom3);
            this.gbOutputFilter.Controls.Add(this.stSourceFilter2);
            this.gbOutputFilter.Controls.Add(this.edSourceName2);
            this.gbOutputFilter.Controls.Add(this.cbSourcePreBuilt2);
            this.gbOutputFilter.Controls.Add(this.edSourceCustom2);
            this.gbOutputFilter.Controls.Add(this.bnSourceCustom2);
            this.gbOutputFilter.Controls.Add(this.stFilterCustom);
            this.gbOutputFilter.Controls.Add(this.stFilterPreBuilt);
            this.gbOutputFilter.Controls.Add(this.stOutputPinName);
            this.gbOutputFilter.Controls.Add(this.stSourcePin1);
            this.gbOutputFilter.Controls.Add(this.edSourceName1);
            this.gbOutputFilter.Controls.Add(this.cbSourcePreBuilt1);
            this.gbOutputFilter.Controls.Add(this.edSourceCustom1);
            this.gbOutputFilter.Controls.Add(this.bnSourceCustom1);
            this.gbOutputFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOutputFilter.ForeColor = System.Drawing.Color.Blue;
            this.gbOutputFilter.Location = new System.Drawing.Point(6, 3);
            this.gbOutputFilter.Name = "gbOutputFilter";
            this.gbOutputFilter.Size = new System.Drawing.Size(739, 369);
            this.gbOutputFilter.TabIndex = 0;
            this.gbOutputFilter.TabStop = false;
            this.gbOutputFilter.Text = "Output Filters";
            // 
            // cbLookUpPreBuilt
            // 
            this.cbLookUpPreBuilt.ContextMenuStrip = this.msOFPreBuilt;
            this.cbLookUpPreBuilt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLookUpPreBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLookUpPreBuilt.FormattingEnabled = true;
            this.cbLookUpPreBuilt.Location = new System.Drawing.Point(176, 338);
            this.cbLookUpPreBuilt.Name = "cbLookUpPreBuilt";
            this.cbLookUpPreBuilt.Size = new System.Drawing.Size(228, 21);
            this.cbLookUpPreBuilt.TabIndex = 27;
            this.cbLookUpPreBuilt.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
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
            // edLookUpCustom
            // 
            this.edLookUpCustom.ContextMenuStrip = this.msOFCustom;
            this.edLookUpCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLookUpCustom.Location = new System.Drawing.Point(410, 339);
            this.edLookUpCustom.Name = "edLookUpCustom";
            this.edLookUpCustom.Size = new System.Drawing.Size(290, 20);
            this.edLookUpCustom.TabIndex = 28;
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
            // bnLookUpCustom
            // 
            this.bnLookUpCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnLookUpCustom.Location = new System.Drawing.Point(706, 339);
            this.bnLookUpCustom.Name = "bnLookUpCustom";
            this.bnLookUpCustom.Size = new System.Drawing.Size(24, 20);
            this.bnLookUpCustom.TabIndex = 29;
            this.bnLookUpCustom.TabStop = false;
            this.bnLookUpCustom.Text = "...";
            this.bnLookUpCustom.UseVisualStyleBackColor = true;
            this.bnLookUpCustom.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stLookupPins
            // 
            this.stLookupPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLookupPins.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLookupPins.Location = new System.Drawing.Point(8, 315);
            this.stLookupPins.Name = "stLookupPins";
            this.stLookupPins.Size = new System.Drawing.Size(143, 21);
            this.stLookupPins.TabIndex = 25;
            this.stLookupPins.Text = "\'Lookup\' Stream:";
            this.stLookupPins.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edLookupName1
            // 
            this.edLookupName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLookupName1.Location = new System.Drawing.Point(27, 339);
            this.edLookupName1.Name = "edLookupName1";
            this.edLookupName1.Size = new System.Drawing.Size(143, 20);
            this.edLookupName1.TabIndex = 26;
            // 
            // stSourcePins
            // 
            this.stSourcePins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSourcePins.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSourcePins.Location = new System.Drawing.Point(6, 170);
            this.stSourcePins.Name = "stSourcePins";
            this.stSourcePins.Size = new System.Drawing.Size(143, 21);
            this.stSourcePins.TabIndex = 1;
            this.stSourcePins.Text = "\'Source\' Streams:";
            this.stSourcePins.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lkCustomerFilterDesc
            // 
            this.lkCustomerFilterDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCustomerFilterDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lkCustomerFilterDesc.LinkArea = new System.Windows.Forms.LinkArea(489, 12);
            this.lkCustomerFilterDesc.Location = new System.Drawing.Point(7, 20);
            this.lkCustomerFilterDesc.Name = "lkCustomerFilterDesc";
            this.lkCustomerFilterDesc.Size = new System.Drawing.Size(727, 150);
            this.lkCustomerFilterDesc.TabIndex = 0;
            this.lkCustomerFilterDesc.TabStop = true;
            this.lkCustomerFilterDesc.Text = resources.GetString("lkCustomerFilterDesc.Text");
            this.lkCustomerFilterDesc.UseCompatibleTextRendering = true;
            this.lkCustomerFilterDesc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCustomerFilterDesc_LinkClicked);
            // 
            // stSourceFilter4
            // 
            this.stSourceFilter4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSourceFilter4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSourceFilter4.Location = new System.Drawing.Point(4, 293);
            this.stSourceFilter4.Name = "stSourceFilter4";
            this.stSourceFilter4.Size = new System.Drawing.Size(17, 21);
            this.stSourceFilter4.TabIndex = 20;
            this.stSourceFilter4.Text = "4:";
            this.stSourceFilter4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edSourceName4
            // 
            this.edSourceName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSourceName4.Location = new System.Drawing.Point(27, 293);
            this.edSourceName4.Name = "edSourceName4";
            this.edSourceName4.Size = new System.Drawing.Size(143, 20);
            this.edSourceName4.TabIndex = 21;
            // 
            // cbSourcePreBuilt4
            // 
            this.cbSourcePreBuilt4.ContextMenuStrip = this.msOFPreBuilt;
            this.cbSourcePreBuilt4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourcePreBuilt4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSourcePreBuilt4.FormattingEnabled = true;
            this.cbSourcePreBuilt4.Location = new System.Drawing.Point(176, 292);
            this.cbSourcePreBuilt4.Name = "cbSourcePreBuilt4";
            this.cbSourcePreBuilt4.Size = new System.Drawing.Size(228, 21);
            this.cbSourcePreBuilt4.TabIndex = 22;
            this.cbSourcePreBuilt4.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
            // 
            // edSourceCustom4
            // 
            this.edSourceCustom4.ContextMenuStrip = this.msOFCustom;
            this.edSourceCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSourceCustom4.Location = new System.Drawing.Point(410, 293);
            this.edSourceCustom4.Name = "edSourceCustom4";
            this.edSourceCustom4.Size = new System.Drawing.Size(290, 20);
            this.edSourceCustom4.TabIndex = 23;
            // 
            // bnSourceCustom4
            // 
            this.bnSourceCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSourceCustom4.Location = new System.Drawing.Point(706, 293);
            this.bnSourceCustom4.Name = "bnSourceCustom4";
            this.bnSourceCustom4.Size = new System.Drawing.Size(24, 20);
            this.bnSourceCustom4.TabIndex = 24;
            this.bnSourceCustom4.TabStop = false;
            this.bnSourceCustom4.Text = "...";
            this.bnSourceCustom4.UseVisualStyleBackColor = true;
            this.bnSourceCustom4.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stSourceFilter3
            // 
            this.stSourceFilter3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSourceFilter3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSourceFilter3.Location = new System.Drawing.Point(4, 267);
            this.stSourceFilter3.Name = "stSourceFilter3";
            this.stSourceFilter3.Size = new System.Drawing.Size(17, 21);
            this.stSourceFilter3.TabIndex = 15;
            this.stSourceFilter3.Text = "3:";
            this.stSourceFilter3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edSourceName3
            // 
            this.edSourceName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSourceName3.Location = new System.Drawing.Point(27, 267);
            this.edSourceName3.Name = "edSourceName3";
            this.edSourceName3.Size = new System.Drawing.Size(143, 20);
            this.edSourceName3.TabIndex = 16;
            // 
            // cbSourcePreBuilt3
            // 
            this.cbSourcePreBuilt3.ContextMenuStrip = this.msOFPreBuilt;
            this.cbSourcePreBuilt3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourcePreBuilt3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSourcePreBuilt3.FormattingEnabled = true;
            this.cbSourcePreBuilt3.Location = new System.Drawing.Point(176, 266);
            this.cbSourcePreBuilt3.Name = "cbSourcePreBuilt3";
            this.cbSourcePreBuilt3.Size = new System.Drawing.Size(228, 21);
            this.cbSourcePreBuilt3.TabIndex = 17;
            this.cbSourcePreBuilt3.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
            // 
            // edSourceCustom3
            // 
            this.edSourceCustom3.ContextMenuStrip = this.msOFCustom;
            this.edSourceCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSourceCustom3.Location = new System.Drawing.Point(410, 267);
            this.edSourceCustom3.Name = "edSourceCustom3";
            this.edSourceCustom3.Size = new System.Drawing.Size(290, 20);
            this.edSourceCustom3.TabIndex = 18;
            // 
            // bnSourceCustom3
            // 
            this.bnSourceCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSourceCustom3.Location = new System.Drawing.Point(706, 267);
            this.bnSourceCustom3.Name = "bnSourceCustom3";
            this.bnSourceCustom3.Size = new System.Drawing.Size(24, 20);
            this.bnSourceCustom3.TabIndex = 19;
            this.bnSourceCustom3.TabStop = false;
            this.bnSourceCustom3.Text = "...";
            this.bnSourceCustom3.UseVisualStyleBackColor = true;
            this.bnSourceCustom3.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stSourceFilter2
            // 
            this.stSourceFilter2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSourceFilter2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSourceFilter2.Location = new System.Drawing.Point(4, 241);
            this.stSourceFilter2.Name = "stSourceFilter2";
            this.stSourceFilter2.Size = new System.Drawing.Size(17, 21);
            this.stSourceFilter2.TabIndex = 10;
            this.stSourceFilter2.Text = "2:";
            this.stSourceFilter2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edSourceName2
            // 
            this.edSourceName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSourceName2.Location = new System.Drawing.Point(27, 241);
            this.edSourceName2.Name = "edSourceName2";
            this.edSourceName2.Size = new System.Drawing.Size(143, 20);
            this.edSourceName2.TabIndex = 11;
            // 
            // cbSourcePreBuilt2
            // 
            this.cbSourcePreBuilt2.ContextMenuStrip = this.msOFPreBuilt;
            this.cbSourcePreBuilt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourcePreBuilt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSourcePreBuilt2.FormattingEnabled = true;
            this.cbSourcePreBuilt2.Location = new System.Drawing.Point(176, 240);
            this.cbSourcePreBuilt2.Name = "cbSourcePreBuilt2";
            this.cbSourcePreBuilt2.Size = new System.Drawing.Size(228, 21);
            this.cbSourcePreBuilt2.TabIndex = 12;
            this.cbSourcePreBuilt2.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
            // 
            // edSourceCustom2
            // 
            this.edSourceCustom2.ContextMenuStrip = this.msOFCustom;
            this.edSourceCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSourceCustom2.Location = new System.Drawing.Point(410, 241);
            this.edSourceCustom2.Name = "edSourceCustom2";
            this.edSourceCustom2.Size = new System.Drawing.Size(290, 20);
            this.edSourceCustom2.TabIndex = 13;
            // 
            // bnSourceCustom2
            // 
            this.bnSourceCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSourceCustom2.Location = new System.Drawing.Point(706, 241);
            this.bnSourceCustom2.Name = "bnSourceCustom2";
            this.bnSourceCustom2.Size = new System.Drawing.Size(24, 20);
            this.bnSourceCustom2.TabIndex = 14;
            this.bnSourceCustom2.TabStop = false;
            this.bnSourceCustom2.Text = "...";
            this.bnSourceCustom2.UseVisualStyleBackColor = true;
            this.bnSourceCustom2.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stFilterCustom
            // 
            this.stFilterCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stFilterCustom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stFilterCustom.Location = new System.Drawing.Point(410, 191);
            this.stFilterCustom.Name = "stFilterCustom";
            this.stFilterCustom.Size = new System.Drawing.Size(290, 21);
            this.stFilterCustom.TabIndex = 4;
            this.stFilterCustom.Text = "Custom Filter Expression";
            this.stFilterCustom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stFilterPreBuilt
            // 
            this.stFilterPreBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stFilterPreBuilt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stFilterPreBuilt.Location = new System.Drawing.Point(176, 191);
            this.stFilterPreBuilt.Name = "stFilterPreBuilt";
            this.stFilterPreBuilt.Size = new System.Drawing.Size(228, 21);
            this.stFilterPreBuilt.TabIndex = 3;
            this.stFilterPreBuilt.Text = "Pre-Built Filter";
            this.stFilterPreBuilt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stOutputPinName
            // 
            this.stOutputPinName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutputPinName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutputPinName.Location = new System.Drawing.Point(24, 191);
            this.stOutputPinName.Name = "stOutputPinName";
            this.stOutputPinName.Size = new System.Drawing.Size(143, 21);
            this.stOutputPinName.TabIndex = 2;
            this.stOutputPinName.Text = "Pin Name";
            this.stOutputPinName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stSourcePin1
            // 
            this.stSourcePin1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSourcePin1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSourcePin1.Location = new System.Drawing.Point(4, 215);
            this.stSourcePin1.Name = "stSourcePin1";
            this.stSourcePin1.Size = new System.Drawing.Size(17, 21);
            this.stSourcePin1.TabIndex = 5;
            this.stSourcePin1.Text = "1:";
            this.stSourcePin1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edSourceName1
            // 
            this.edSourceName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSourceName1.Location = new System.Drawing.Point(27, 215);
            this.edSourceName1.Name = "edSourceName1";
            this.edSourceName1.Size = new System.Drawing.Size(143, 20);
            this.edSourceName1.TabIndex = 6;
            // 
            // cbSourcePreBuilt1
            // 
            this.cbSourcePreBuilt1.ContextMenuStrip = this.msOFPreBuilt;
            this.cbSourcePreBuilt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourcePreBuilt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSourcePreBuilt1.FormattingEnabled = true;
            this.cbSourcePreBuilt1.Location = new System.Drawing.Point(176, 214);
            this.cbSourcePreBuilt1.Name = "cbSourcePreBuilt1";
            this.cbSourcePreBuilt1.Size = new System.Drawing.Size(228, 21);
            this.cbSourcePreBuilt1.TabIndex = 7;
            this.cbSourcePreBuilt1.SelectedIndexChanged += new System.EventHandler(this.cbOFPreBuilt_SelectedIndexChanged);
            // 
            // edSourceCustom1
            // 
            this.edSourceCustom1.ContextMenuStrip = this.msOFCustom;
            this.edSourceCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSourceCustom1.Location = new System.Drawing.Point(410, 215);
            this.edSourceCustom1.Name = "edSourceCustom1";
            this.edSourceCustom1.Size = new System.Drawing.Size(290, 20);
            this.edSourceCustom1.TabIndex = 8;
            // 
            // bnSourceCustom1
            // 
            this.bnSourceCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSourceCustom1.Location = new System.Drawing.Point(706, 215);
            this.bnSourceCustom1.Name = "bnSourceCustom1";
            this.bnSourceCustom1.Size = new System.Drawing.Size(24, 20);
            this.bnSourceCustom1.TabIndex = 9;
            this.bnSourceCustom1.TabStop = false;
            this.bnSourceCustom1.Text = "...";
            this.bnSourceCustom1.UseVisualStyleBackColor = true;
            this.bnSourceCustom1.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmOptions,
            this.mmHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(783, 24);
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
            this.mmAdvancedConfiguration,
            this.mmFileSeparator4,
            this.mmMatchcodeEditor});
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
            // mmFileSeparator4
            // 
            this.mmFileSeparator4.Name = "mmFileSeparator4";
            this.mmFileSeparator4.Size = new System.Drawing.Size(323, 6);
            // 
            // mmMatchcodeEditor
            // 
            this.mmMatchcodeEditor.Name = "mmMatchcodeEditor";
            this.mmMatchcodeEditor.Size = new System.Drawing.Size(326, 22);
            this.mmMatchcodeEditor.Text = "Matchcode Editor...";
            this.mmMatchcodeEditor.Click += new System.EventHandler(this.mmMatchcodeEditor_Click);
            // 
            // mmOptions
            // 
            this.mmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmCountFieldType,
            this.mmDupeGroupFieldType});
            this.mmOptions.Name = "mmOptions";
            this.mmOptions.Size = new System.Drawing.Size(61, 20);
            this.mmOptions.Text = "&Options";
            // 
            // mmCountFieldType
            // 
            this.mmCountFieldType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmCntFTDT_NUMERIC,
            this.mmCntFTDT_DECIMAL,
            this.mmCntFTDT_R4,
            this.mmCntFTDT_R8,
            this.mmCntFTDT_I2,
            this.mmCntFTDT_I4,
            this.mmCntFTDT_I8,
            this.mmCntFTDT_WSTR});
            this.mmCountFieldType.Name = "mmCountFieldType";
            this.mmCountFieldType.Size = new System.Drawing.Size(253, 22);
            this.mmCountFieldType.Text = "Default Count Column Type";
            // 
            // mmCntFTDT_NUMERIC
            // 
            this.mmCntFTDT_NUMERIC.Name = "mmCntFTDT_NUMERIC";
            this.mmCntFTDT_NUMERIC.Size = new System.Drawing.Size(285, 22);
            this.mmCntFTDT_NUMERIC.Text = "Numeric (DT_NUMERIC)";
            this.mmCntFTDT_NUMERIC.Click += new System.EventHandler(this.mmCntFTDT_NUMERIC_Click);
            // 
            // mmCntFTDT_DECIMAL
            // 
            this.mmCntFTDT_DECIMAL.Name = "mmCntFTDT_DECIMAL";
            this.mmCntFTDT_DECIMAL.Size = new System.Drawing.Size(285, 22);
            this.mmCntFTDT_DECIMAL.Text = "Decimal (DT_DECIMAL)";
            this.mmCntFTDT_DECIMAL.Click += new System.EventHandler(this.mmCntFTDT_DECIMAL_Click);
            // 
            // mmCntFTDT_R4
            // 
            this.mmCntFTDT_R4.Name = "mmCntFTDT_R4";
            this.mmCntFTDT_R4.Size = new System.Drawing.Size(285, 22);
            this.mmCntFTDT_R4.Text = "Single-Precision Floating Point (DT_R4)";
            this.mmCntFTDT_R4.Click += new System.EventHandler(this.mmCntFTDT_R4_Click);
            // 
            // mmCntFTDT_R8
            // 
            this.mmCntFTDT_R8.Name = "mmCntFTDT_R8";
            this.mmCntFTDT_R8.Size = new System.Drawing.Size(285, 22);
            this.mmCntFTDT_R8.Text = "Double-Precision Floating Point (DT_R8)";
            this.mmCntFTDT_R8.Click += new System.EventHandler(this.mmCntFTDT_R8_Click);
            // 
            // mmCntFTDT_I2
            // 
            this.mmCntFTDT_I2.Name = "mmCntFTDT_I2";
            this.mmCntFTDT_I2.Size = new System.Drawing.Size(285, 22);
            this.mmCntFTDT_I2.Text = "16-bit Integer (DT_I2)";
            this.mmCntFTDT_I2.Click += new System.EventHandler(this.mmCntFTDT_I2_Click);
            // 
            // mmCntFTDT_I4
            // 
            this.mmCntFTDT_I4.Name = "mmCntFTDT_I4";
            this.mmCntFTDT_I4.Size = new System.Drawing.Size(285, 22);
            this.mmCntFTDT_I4.Text = "32-bit Integer (DT_I4)";
            this.mmCntFTDT_I4.Click += new System.EventHandler(this.mmCntFTDT_I4_Click);
            // 
            // mmCntFTDT_I8
            // 
            this.mmCntFTDT_I8.Name = "mmCntFTDT_I8";
            this.mmCntFTDT_I8.Size = new System.Drawing.Size(285, 22);
            this.mmCntFTDT_I8.Text = "64-bit Integer (DT_I8)";
            this.mmCntFTDT_I8.Click += new System.EventHandler(this.mmCntFTDT_I8_Click);
            // 
            // mmCntFTDT_WSTR
            // 
            this.mmCntFTDT_WSTR.Name = "mmCntFTDT_WSTR";
            this.mmCntFTDT_WSTR.Size = new System.Drawing.Size(285, 22);
            this.mmCntFTDT_WSTR.Text = "Fixed-Length Unicode String (DT_WSTR)";
            this.mmCntFTDT_WSTR.Click += new System.EventHandler(this.mmCntFTDT_WSTR_Click);
            // 
            // mmDupeGroupFieldType
            // 
            this.mmDupeGroupFieldType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDGFTDT_NUMERIC,
            this.mmDGFTDT_DECIMAL,
            this.mmDGFTDT_R4,
            this.mmDGFTDT_R8,
            this.mmDGFTDT_I2,
            this.mmDGFTDT_I4,
            this.mmDGFTDT_I8,
            this.mmDGFTDT_WSTR});
            this.mmDupeGroupFieldType.Name = "mmDupeGroupFieldType";
            this.mmDupeGroupFieldType.Size = new System.Drawing.Size(253, 22);
            this.mmDupeGroupFieldType.Text = "Default Dupe Group Column Type";
            // 
            // mmDGFTDT_NUMERIC
            // 
            this.mmDGFTDT_NUMERIC.Name = "mmDGFTDT_NUMERIC";
            this.mmDGFTDT_NUMERIC.Size = new System.Drawing.Size(285, 22);
            this.mmDGFTDT_NUMERIC.Text = "Numeric (DT_NUMERIC)";
            this.mmDGFTDT_NUMERIC.Click += new System.EventHandler(this.mmDGFTDT_NUMERIC_Click);
            // 
            // mmDGFTDT_DECIMAL
            // 
            this.mmDGFTDT_DECIMAL.Name = "mmDGFTDT_DECIMAL";
            this.mmDGFTDT_DECIMAL.Size = new System.Drawing.Size(285, 22);
            this.mmDGFTDT_DECIMAL.Text = "Decimal (DT_DECIMAL)";
            this.mmDGFTDT_DECIMAL.Click += new System.EventHandler(this.mmDGFTDT_DECIMAL_Click);
            // 
            // mmDGFTDT_R4
            // 
            this.mmDGFTDT_R4.Name = "mmDGFTDT_R4";
            this.mmDGFTDT_R4.Size = new System.Drawing.Size(285, 22);
            this.mmDGFTDT_R4.Text = "Single-Precision Floating Point (DT_R4)";
            this.mmDGFTDT_R4.Click += new System.EventHandler(this.mmDGFTDT_R4_Click);
            // 
            // mmDGFTDT_R8
            // 
            this.mmDGFTDT_R8.Name = "mmDGFTDT_R8";
            this.mmDGFTDT_R8.Size = new System.Drawing.Size(285, 22);
            this.mmDGFTDT_R8.Text = "Double-Precision Floating Point (DT_R8)";
            this.mmDGFTDT_R8.Click += new System.EventHandler(this.mmDGFTDT_R8_Click);
            // 
            // mmDGFTDT_I2
            // 
            this.mmDGFTDT_I2.Name = "mmDGFTDT_I2";
            this.mmDGFTDT_I2.Size = new System.Drawing.Size(285, 22);
            this.mmDGFTDT_I2.Text = "16-bit Integer (DT_I2)";
            this.mmDGFTDT_I2.Click += new System.EventHandler(this.mmDGFTDT_I2_Click);
            // 
            // mmDGFTDT_I4
            // 
            this.mmDGFTDT_I4.Name = "mmDGFTDT_I4";
            this.mmDGFTDT_I4.Size = new System.Drawing.Size(285, 22);
            this.mmDGFTDT_I4.Text = "32-bit Integer (DT_I4)";
            this.mmDGFTDT_I4.Click += new System.EventHandler(this.mmDGFTDT_I4_Click);
            // 
            // mmDGFTDT_I8
            // 
            this.mmDGFTDT_I8.Name = "mmDGFTDT_I8";
            this.mmDGFTDT_I8.Size = new System.Drawing.Size(285, 22);
            this.mmDGFTDT_I8.Text = "64-bit Integer (DT_I8)";
            this.mmDGFTDT_I8.Click += new System.EventHandler(this.mmDGFTDT_I8_Click);
            // 
            // mmDGFTDT_WSTR
            // 
            this.mmDGFTDT_WSTR.Name = "mmDGFTDT_WSTR";
            this.mmDGFTDT_WSTR.Size = new System.Drawing.Size(285, 22);
            this.mmDGFTDT_WSTR.Text = "Fixed-Length Unicode String (DT_WSTR)";
            this.mmDGFTDT_WSTR.Click += new System.EventHandler(this.mmDGFTDT_WSTR_Click);
            // 
            // mmHelp
            // 
            this.mmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmHelpContents,
            this.mmHelpSeparator1,
            this.mmHelpWebSite,
            this.mmHelpSeparator2,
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
            // mmHelpSeparator1
            // 
            this.mmHelpSeparator1.Name = "mmHelpSeparator1";
            this.mmHelpSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpWebSite
            // 
            this.mmHelpWebSite.Name = "mmHelpWebSite";
            this.mmHelpWebSite.Size = new System.Drawing.Size(193, 22);
            this.mmHelpWebSite.Text = "www.dqtools.example";
            this.mmHelpWebSite.Click += new System.EventHandler(this.mmHelpWebSite_Click);
            // 
            // mmHelpSeparator2
            // 
            this.mmHelpSeparator2.Name = "mmHelpSeparator2";
            this.mmHelpSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpAbout
            // 
            this.mmHelpAbout.Name = "mmHelpAbout";
            this.mmHelpAbout.Size = new System.Drawing.Size(193, 22);
            this.mmHelpAbout.Text = "About...";
            this.mmHelpAbout.Click += new System.EventHandler(this.mmHelpAbout_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(696, 540);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 5;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(615, 540);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(534, 540);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Location = new System.Drawing.Point(12, 541);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 10;
            this.pbLogo.TabStop = false;
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(649, 24);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(122, 20);
            this.stVersion.TabIndex = 1;
            this.stVersion.Text = "Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lkNoLicense
            // 
            this.lkNoLicense.BackColor = System.Drawing.Color.Transparent;
            this.lkNoLicense.LinkArea = new System.Windows.Forms.LinkArea(64, 20);
            this.lkNoLicense.Location = new System.Drawing.Point(203, 539);
            this.lkNoLicense.Name = "lkNoLicense";
            this.lkNoLicense.Size = new System.Drawing.Size(322, 26);
            this.lkNoLicense.TabIndex = 11;
            this.lkNoLicense.TabStop = true;
            this.lkNoLicense.Text = "No license Key has been specified for this component. \r\nContact  www.dqtools.exam" +
    "ple to purchase this component.";
            this.lkNoLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkNoLicense.UseCompatibleTextRendering = true;
            this.lkNoLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkNoLicense_LinkClicked);
            // 
            // MatchUPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 572);
            this.Controls.Add(this.lkNoLicense);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.tcTabControl);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.pbLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatchUPForm";
            this.ShowInTaskbar = false;
            this.Text = "MatchUp";
            this.Load += new System.EventHandler(this.MatchUPForm_Load);
            this.tcTabControl.ResumeLayout(false);
            this.tpMatchcode.ResumeLayout(false);
            this.tpMatchcode.PerformLayout();
            this.tpFieldMapping.ResumeLayout(false);
            this.gbLookupMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgLookupMapping)).EndInit();
            this.gbSourceMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSourceMapping)).EndInit();
            this.tpOptions.ResumeLayout(false);
            this.gbGoldenRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGoldenRecord)).EndInit();
            this.gbLookupOptions.ResumeLayout(false);
            this.gbOutputFields.ResumeLayout(false);
            this.tpSurvivorship.ResumeLayout(false);
            this.tpSurvivorship.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSrvPassThrough)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSrvSurvivorship)).EndInit();
            this.tpLookupPassThrough.ResumeLayout(false);
            this.tpLookupPassThrough.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLookupPassThrough)).EndInit();
            this.tpOutputFilter.ResumeLayout(false);
            this.gbDiagnostics.ResumeLayout(false);
            this.gbOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.PerformLayout();
            this.msOFPreBuilt.ResumeLayout(false);
            this.msOFCustom.ResumeLayout(false);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
