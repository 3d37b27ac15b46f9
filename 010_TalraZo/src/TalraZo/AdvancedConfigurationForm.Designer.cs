using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalraZo
{
    public partial class AdvancedConfigurationForm : QuadeVik.MDSSISForm
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox edProxyPassword;
        private System.Windows.Forms.Label stProxyPassword;
        private System.Windows.Forms.TextBox edProxyUser;
        private System.Windows.Forms.Label stProxyUser;
        private System.Windows.Forms.Label stProxy1;
        private System.Windows.Forms.TextBox edProxyUrl;
        private System.Windows.Forms.Label stProxy;
        private System.Windows.Forms.CheckBox cbProxy;
        private System.Windows.Forms.TextBox edLicense;
        private System.Windows.Forms.Label stLicense;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Label stThreads1;
        private System.Windows.Forms.Label stThreads;
        private System.Windows.Forms.NumericUpDown edThreads;
        private System.Windows.Forms.CheckBox cbAbortOnFailure;
        private System.Windows.Forms.Label stTransactionSize1;
        private System.Windows.Forms.Label stTransactionSize;
        private System.Windows.Forms.NumericUpDown edTransactionSize;
        private System.Windows.Forms.CheckBox cbCompressed;
        private System.Windows.Forms.TextBox edCustomerId;
        private System.Windows.Forms.Label stRetries1;
        private System.Windows.Forms.Label stRetries;
        private System.Windows.Forms.NumericUpDown edRetries;
        private System.Windows.Forms.Label stTimeOut1;
        private System.Windows.Forms.Label stTimeOut;
        private System.Windows.Forms.NumericUpDown edTimeOut;
        private System.Windows.Forms.Button cmdTest;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Label stCustomerId;
        private System.Windows.Forms.TextBox edRequestOptions;
        private System.Windows.Forms.Label stRequestOptions;
        private System.Windows.Forms.Label stSpecialSettings;
        private System.Windows.Forms.TextBox edRequestRecordOptions;
        private System.Windows.Forms.Label stRequestRecordOptions;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel settingsPannel;
        private Panel btnPannel;
        private Label stStatusMsg;
        private ProgressBar pbStatusProgress;
        private GroupBox gbOnPremise;
        private Label stSelectCountries;
        private CheckBox headerCheckbox;
        private DataGridView dgCountry;
        private TableLayoutPanel tpCountryView;
        private Panel multiCountryPanel;
        private Panel singleCountryPanel;
        private CheckBox chkSingleCountry;
        private Panel dataPathPanel;
        private TextBox edDataPath;
        private Button cmdDataPath;
        private Label stDataPath;
        private ErrorProvider displayWarning;
        private DataGridViewCheckBoxColumn dcCheckboxColumn;
        private DataGridViewTextBoxColumn dcCountryName;
        private ListBox lbCountryList;
        private Panel countryListPanel;
        private Label stProcessMode;
        private ComboBox cbProcessingMode;
        private Label label1;
        private Label label2;
        private PictureBox pictureBox1;
        private LinkLabel lkCreditDetail;
        private Label stCreditInfo;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
            this.edProxyPassword = new System.Windows.Forms.TextBox();
            this.stProxyPassword = new System.Windows.Forms.Label();
            this.edProxyUser = new System.Windows.Forms.TextBox();
            this.stProxyUser = new System.Windows.Forms.Label();
            this.stProxy1 = new System.Windows.Forms.Label();
            this.edProxyUrl = new System.Windows.Forms.TextBox();
            this.stProxy = new System.Windows.Forms.Label();
            this.cbProxy = new System.Windows.Forms.CheckBox();
            this.edLicense = new System.Windows.Forms.TextBox();
            this.stLicense = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.stThreads1 = new System.Windows.Forms.Label();
            this.stThreads = new System.Windows.Forms.Label();
            this.edThreads = new System.Windows.Forms.NumericUpDown();
            this.cbAbortOnFailure = new System.Windows.Forms.CheckBox();
            this.stTransactionSize1 = new System.Windows.Forms.Label();
            this.stTransactionSize = new System.Windows.Forms.Label();
            this.edTransactionSize = new System.Windows.Forms.NumericUpDown();
            this.cbCompressed = new System.Windows.Forms.CheckBox();
            this.edCustomerId = new System.Windows.Forms.TextBox();
            this.stRetries1 = new System.Windows.Forms.Label();
            this.stRetries = new System.Windows.Forms.Label();
            this.edRetries = new System.Windows.Forms.NumericUpDown();
            this.stTimeOut1 = new System.Windows.Forms.Label();
            this.stTimeOut = new System.Windows.Forms.Label();
            this.edTimeOut = new System.Windows.Forms.NumericUpDown();
            this.cmdTest = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.stCustomerId = new System.Windows.Forms.Label();
            this.edRequestOptions = new System.Windows.Forms.TextBox();
            this.stRequestOptions = new System.Windows.Forms.Label();
            this.stSpecialSettings = new System.Windows.Forms.Label();
            this.edRequestRecordOptions = new System.Windows.Forms.TextBox();
            this.stRequestRecordOptions = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.settingsPannel = new System.Windows.Forms.Panel();
            this.btnPannel = new System.Windows.Forms.Panel();
            this.lkCreditDetail = new System.Windows.Forms.LinkLabel();
            this.pbStatusProgress = new System.Windows.Forms.ProgressBar();
            this.stStatusMsg = new System.Windows.Forms.Label();
            this.gbOnPremise = new System.Windows.Forms.GroupBox();
            this.tpCountryView = new System.Windows.Forms.TableLayoutPanel();
            this.multiCountryPanel = new System.Windows.Forms.Panel();
            this.headerCheckbox = new System.Windows.Forms.CheckBox();
            this.dgCountry = new System.Windows.Forms.DataGridView();
            this.dcCheckboxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCountryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataPathPanel = new System.Windows.Forms.Panel();
            this.edDataPath = new System.Windows.Forms.TextBox();
            this.cmdDataPath = new System.Windows.Forms.Button();
            this.stDataPath = new System.Windows.Forms.Label();
            this.stSelectCountries = new System.Windows.Forms.Label();
            this.singleCountryPanel = new System.Windows.Forms.Panel();
            this.chkSingleCountry = new System.Windows.Forms.CheckBox();
            this.displayWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.lbCountryList = new System.Windows.Forms.ListBox();
            this.countryListPanel = new System.Windows.Forms.Panel();
            this.cbProcessingMode = new System.Windows.Forms.ComboBox();
            this.stProcessMode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.stCreditInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.edThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.settingsPannel.SuspendLayout();
            this.btnPannel.SuspendLayout();
            this.gbOnPremise.SuspendLayout();
            this.tpCountryView.SuspendLayout();
            this.multiCountryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCountry)).BeginInit();
            this.dataPathPanel.SuspendLayout();
            this.singleCountryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayWarning)).BeginInit();
            this.countryListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // edProxyPassword
            // 
            resources.ApplyResources(this.edProxyPassword, "edProxyPassword");
            this.edProxyPassword.Name = "edProxyPassword";
            this.edProxyPassword.UseSystemPasswordChar = true;
            // 
            // stProxyPassword
            // 
            this.stProxyPassword.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stProxyPassword, "stProxyPassword");
            this.stProxyPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxyPassword.Name = "stProxyPassword";
            // 
            // edProxyUser
            // 
            resources.ApplyResources(this.edProxyUser, "edProxyUser");
            this.edProxyUser.Name = "edProxyUser";
            // 
            // stProxyUser
            // 
            this.stProxyUser.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stProxyUser, "stProxyUser");
            this.stProxyUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxyUser.Name = "stProxyUser";
            // 
            // stProxy1
            // 
            this.stProxy1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stProxy1, "stProxy1");
            this.stProxy1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxy1.Name = "stProxy1";
            // 
            // edProxyUrl
            // 
            resources.ApplyResources(this.edProxyUrl, "edProxyUrl");
            this.edProxyUrl.Name = "edProxyUrl";
            // 
            // stProxy
            // 
            this.stProxy.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stProxy, "stProxy");
            this.stProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxy.Name = "stProxy";
            // 
            // cbProxy
            // 
            this.cbProxy.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbProxy, "cbProxy");
            this.cbProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProxy.Name = "cbProxy";
            this.cbProxy.UseVisualStyleBackColor = false;
            this.cbProxy.Click += new System.EventHandler(this.cbProxy_Click);
            // 
            // edLicense
            // 
            resources.ApplyResources(this.edLicense, "edLicense");
            this.edLicense.Name = "edLicense";
            this.edLicense.TextChanged += new System.EventHandler(this.edLicense_TextChanged);
            this.edLicense.Enter += new System.EventHandler(this.edLicense_Enter);
            this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stLicense, "stLicense");
            this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicense.Name = "stLicense";
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // stThreads1
            // 
            this.stThreads1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stThreads1, "stThreads1");
            this.stThreads1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThreads1.Name = "stThreads1";
            // 
            // stThreads
            // 
            this.stThreads.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stThreads, "stThreads");
            this.stThreads.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThreads.Name = "stThreads";
            // 
            // edThreads
            // 
            resources.ApplyResources(this.edThreads, "edThreads");
            this.edThreads.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.edThreads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edThreads.Name = "edThreads";
            this.edThreads.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.edThreads.Validating += new System.ComponentModel.CancelEventHandler(this.edThreads_Validating);
            // 
            // cbAbortOnFailure
            // 
            this.cbAbortOnFailure.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbAbortOnFailure, "cbAbortOnFailure");
            this.cbAbortOnFailure.Name = "cbAbortOnFailure";
            this.cbAbortOnFailure.UseVisualStyleBackColor = false;
            // 
            // stTransactionSize1
            // 
            this.stTransactionSize1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stTransactionSize1, "stTransactionSize1");
            this.stTransactionSize1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTransactionSize1.Name = "stTransactionSize1";
            // 
            // stTransactionSize
            // 
            this.stTransactionSize.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stTransactionSize, "stTransactionSize");
            this.stTransactionSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTransactionSize.Name = "stTransactionSize";
            // 
            // edTransactionSize
            // 
            resources.ApplyResources(this.edTransactionSize, "edTransactionSize");
            this.edTransactionSize.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edTransactionSize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edTransactionSize.Name = "edTransactionSize";
            this.edTransactionSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edTransactionSize.Validating += new System.ComponentModel.CancelEventHandler(this.edTransactionSize_Validating);
            // 
            // cbCompressed
            // 
            this.cbCompressed.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbCompressed, "cbCompressed");
            this.cbCompressed.Name = "cbCompressed";
            this.cbCompressed.UseVisualStyleBackColor = false;
            // 
            // edCustomerId
            // 
            resources.ApplyResources(this.edCustomerId, "edCustomerId");
            this.edCustomerId.Name = "edCustomerId";
            this.edCustomerId.ReadOnly = true;
            // 
            // stRetries1
            // 
            this.stRetries1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stRetries1, "stRetries1");
            this.stRetries1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRetries1.Name = "stRetries1";
            // 
            // stRetries
            // 
            this.stRetries.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stRetries, "stRetries");
            this.stRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRetries.Name = "stRetries";
            // 
            // edRetries
            // 
            resources.ApplyResources(this.edRetries, "edRetries");
            this.edRetries.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.edRetries.Name = "edRetries";
            this.edRetries.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.edRetries.Validating += new System.ComponentModel.CancelEventHandler(this.edRetries_Validating);
            // 
            // stTimeOut1
            // 
            this.stTimeOut1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stTimeOut1, "stTimeOut1");
            this.stTimeOut1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeOut1.Name = "stTimeOut1";
            // 
            // stTimeOut
            // 
            this.stTimeOut.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stTimeOut, "stTimeOut");
            this.stTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeOut.Name = "stTimeOut";
            // 
            // edTimeOut
            // 
            resources.ApplyResources(this.edTimeOut, "edTimeOut");
            this.edTimeOut.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.edTimeOut.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edTimeOut.Name = "edTimeOut";
            this.edTimeOut.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.edTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.edTimeOut_Validating);
            // 
            // cmdTest
            // 
            resources.ApplyResources(this.cmdTest, "cmdTest");
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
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
            // stCustomerId
            // 
            this.stCustomerId.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stCustomerId, "stCustomerId");
            this.stCustomerId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCustomerId.Name = "stCustomerId";
            // 
            // edRequestOptions
            // 
            resources.ApplyResources(this.edRequestOptions, "edRequestOptions");
            this.edRequestOptions.Name = "edRequestOptions";
            // 
            // stRequestOptions
            // 
            this.stRequestOptions.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stRequestOptions, "stRequestOptions");
            this.stRequestOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRequestOptions.Name = "stRequestOptions";
            // 
            // stSpecialSettings
            // 
            this.stSpecialSettings.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stSpecialSettings, "stSpecialSettings");
            this.stSpecialSettings.ForeColor = System.Drawing.Color.Brown;
            this.stSpecialSettings.Name = "stSpecialSettings";
            // 
            // edRequestRecordOptions
            // 
            resources.ApplyResources(this.edRequestRecordOptions, "edRequestRecordOptions");
            this.edRequestRecordOptions.Name = "edRequestRecordOptions";
            // 
            // stRequestRecordOptions
            // 
            this.stRequestRecordOptions.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stRequestRecordOptions, "stRequestRecordOptions");
            this.stRequestRecordOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRequestRecordOptions.Name = "stRequestRecordOptions";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.settingsPannel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPannel, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // settingsPannel
            // 
            this.settingsPannel.BackColor = System.Drawing.Color.Transparent;
            this.settingsPannel.Controls.Add(this.edRequestRecordOptions);
            this.settingsPannel.Controls.Add(this.stSpecialSettings);
            this.settingsPannel.Controls.Add(this.edRequestOptions);
            this.settingsPannel.Controls.Add(this.stRequestOptions);
            this.settingsPannel.Controls.Add(this.stRequestRecordOptions);
            resources.ApplyResources(this.settingsPannel, "settingsPannel");
            this.settingsPannel.Name = "settingsPannel";
            // 
            // btnPannel
            // 
            this.btnPannel.BackColor = System.Drawing.Color.Transparent;
            this.btnPannel.Controls.Add(this.lkCreditDetail);
            this.btnPannel.Controls.Add(this.cmdHelp);
            this.btnPannel.Controls.Add(this.pbStatusProgress);
            this.btnPannel.Controls.Add(this.cmdOk);
            this.btnPannel.Controls.Add(this.cmdTest);
            this.btnPannel.Controls.Add(this.cmdCancel);
            this.btnPannel.Controls.Add(this.stStatusMsg);
            resources.ApplyResources(this.btnPannel, "btnPannel");
            this.btnPannel.Name = "btnPannel";
            // 
            // lkCreditDetail
            // 
            resources.ApplyResources(this.lkCreditDetail, "lkCreditDetail");
            this.lkCreditDetail.Name = "lkCreditDetail";
            this.lkCreditDetail.TabStop = true;
            this.lkCreditDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCreditDetail_LinkClicked);
            // 
            // pbStatusProgress
            // 
            resources.ApplyResources(this.pbStatusProgress, "pbStatusProgress");
            this.pbStatusProgress.Name = "pbStatusProgress";
            this.pbStatusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // stStatusMsg
            // 
            resources.ApplyResources(this.stStatusMsg, "stStatusMsg");
            this.stStatusMsg.Name = "stStatusMsg";
            // 
            // gbOnPremise
            // 
            this.gbOnPremise.BackColor = System.Drawing.Color.Transparent;
            this.gbOnPremise.Controls.Add(this.tpCountryView);
            this.gbOnPremise.Controls.Add(this.stSelectCountries);
            resources.ApplyResources(this.gbOnPremise, "gbOnPremise");
            this.gbOnPremise.ForeColor = System.Drawing.Color.Blue;
            this.gbOnPremise.Name = "gbOnPremise";
            this.gbOnPremise.TabStop = false;
            // 
            // tpCountryView
            // 
            resources.ApplyResources(this.tpCountryView, "tpCountryView");
            this.tpCountryView.Controls.Add(this.multiCountryPanel, 0, 0);
            this.tpCountryView.Controls.Add(this.dataPathPanel, 0, 1);
            this.tpCountryView.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tpCountryView.Name = "tpCountryView";
            // 
            // multiCountryPanel
            // 
            this.multiCountryPanel.Controls.Add(this.headerCheckbox);
            this.multiCountryPanel.Controls.Add(this.dgCountry);
            resources.ApplyResources(this.multiCountryPanel, "multiCountryPanel");
            this.multiCountryPanel.Name = "multiCountryPanel";
            // 
            // headerCheckbox
            // 
            this.headerCheckbox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.headerCheckbox, "headerCheckbox");
            this.headerCheckbox.Name = "headerCheckbox";
            this.headerCheckbox.TabStop = false;
            this.headerCheckbox.ThreeState = true;
            this.headerCheckbox.UseVisualStyleBackColor = false;
            this.headerCheckbox.Click += new System.EventHandler(this.headerCheckbox_Click);
            // 
            // dgCountry
            // 
            this.dgCountry.AllowUserToAddRows = false;
            this.dgCountry.AllowUserToDeleteRows = false;
            this.dgCountry.AllowUserToResizeRows = false;
            this.dgCountry.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgCountry.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgCountry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcCheckboxColumn,
            this.dcCountryName});
            resources.ApplyResources(this.dgCountry, "dgCountry");
            this.dgCountry.MultiSelect = false;
            this.dgCountry.Name = "dgCountry";
            this.dgCountry.RowHeadersVisible = false;
            this.dgCountry.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgCountry_CellMouseClick);
            // 
            // dcCheckboxColumn
            // 
            resources.ApplyResources(this.dcCheckboxColumn, "dcCheckboxColumn");
            this.dcCheckboxColumn.Name = "dcCheckboxColumn";
            this.dcCheckboxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcCountryName
            // 
            this.dcCountryName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dcCountryName, "dcCountryName");
            this.dcCountryName.Name = "dcCountryName";
            this.dcCountryName.ReadOnly = true;
            this.dcCountryName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataPathPanel
            // 
            this.dataPathPanel.Controls.Add(this.edDataPath);
            this.dataPathPanel.Controls.Add(this.cmdDataPath);
            this.dataPathPanel.Controls.Add(this.stDataPath);
            resources.ApplyResources(this.dataPathPanel, "dataPathPanel");
            this.dataPathPanel.Name = "dataPathPanel";
            // 
            // edDataPath
            // 
            resources.ApplyResources(this.edDataPath, "edDataPath");
            this.edDataPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edDataPath.Name = "edDataPath";
            this.edDataPath.TextChanged += new System.EventHandler(this.edDataPath_TextChanged);
            // 
            // cmdDataPath
            // 
            resources.ApplyResources(this.cmdDataPath, "cmdDataPath");
            this.cmdDataPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDataPath.Name = "cmdDataPath";
            this.cmdDataPath.TabStop = false;
            this.cmdDataPath.UseVisualStyleBackColor = true;
            this.cmdDataPath.Click += new System.EventHandler(this.cmdDataPath_Click);
            // 
            // stDataPath
            // 
            this.stDataPath.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stDataPath, "stDataPath");
            this.stDataPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDataPath.Name = "stDataPath";
            // 
            // stSelectCountries
            // 
            this.stSelectCountries.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stSelectCountries, "stSelectCountries");
            this.stSelectCountries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSelectCountries.Name = "stSelectCountries";
            // 
            // singleCountryPanel
            // 
            this.singleCountryPanel.BackColor = System.Drawing.Color.Transparent;
            this.singleCountryPanel.Controls.Add(this.chkSingleCountry);
            resources.ApplyResources(this.singleCountryPanel, "singleCountryPanel");
            this.singleCountryPanel.Name = "singleCountryPanel";
            // 
            // chkSingleCountry
            // 
            resources.ApplyResources(this.chkSingleCountry, "chkSingleCountry");
            this.chkSingleCountry.Name = "chkSingleCountry";
            this.chkSingleCountry.UseVisualStyleBackColor = true;
            // 
            // displayWarning
            // 
            this.displayWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.displayWarning.ContainerControl = this;
            resources.ApplyResources(this.displayWarning, "displayWarning");
            // 
            // lbCountryList
            // 
            this.lbCountryList.FormattingEnabled = true;
            resources.ApplyResources(this.lbCountryList, "lbCountryList");
            this.lbCountryList.Name = "lbCountryList";
            // 
            // countryListPanel
            // 
            this.countryListPanel.BackColor = System.Drawing.Color.Transparent;
            this.countryListPanel.Controls.Add(this.lbCountryList);
            resources.ApplyResources(this.countryListPanel, "countryListPanel");
            this.countryListPanel.Name = "countryListPanel";
            // 
            // cbProcessingMode
            // 
            this.cbProcessingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProcessingMode.Items.AddRange(new object[] {
            resources.GetString("cbProcessingMode.Items"),
            resources.GetString("cbProcessingMode.Items1"),
            resources.GetString("cbProcessingMode.Items2")});
            resources.ApplyResources(this.cbProcessingMode, "cbProcessingMode");
            this.cbProcessingMode.Name = "cbProcessingMode";
            this.cbProcessingMode.DropDownClosed += new System.EventHandler(this.cbProcessingMode_DropDownClosed);
            // 
            // stProcessMode
            // 
            resources.ApplyResources(this.stProcessMode, "stProcessMode");
            this.stProcessMode.BackColor = System.Drawing.Color.Transparent;
            this.stProcessMode.Name = "stProcessMode";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Brown;
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // stCreditInfo
            // 
            resources.ApplyResources(this.stCreditInfo, "stCreditInfo");
            this.stCreditInfo.BackColor = System.Drawing.Color.Transparent;
            this.stCreditInfo.Name = "stCreditInfo";
            // 
            // AdvancedConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stCreditInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.stProcessMode);
            this.Controls.Add(this.cbProcessingMode);
            this.Controls.Add(this.singleCountryPanel);
            this.Controls.Add(this.gbOnPremise);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.edProxyPassword);
            this.Controls.Add(this.stProxyPassword);
            this.Controls.Add(this.edProxyUser);
            this.Controls.Add(this.stProxyUser);
            this.Controls.Add(this.stProxy1);
            this.Controls.Add(this.edProxyUrl);
            this.Controls.Add(this.stProxy);
            this.Controls.Add(this.cbProxy);
            this.Controls.Add(this.edLicense);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.stThreads1);
            this.Controls.Add(this.stThreads);
            this.Controls.Add(this.edThreads);
            this.Controls.Add(this.cbAbortOnFailure);
            this.Controls.Add(this.stTransactionSize);
            this.Controls.Add(this.edTransactionSize);
            this.Controls.Add(this.cbCompressed);
            this.Controls.Add(this.edCustomerId);
            this.Controls.Add(this.stRetries1);
            this.Controls.Add(this.stRetries);
            this.Controls.Add(this.edRetries);
            this.Controls.Add(this.stTimeOut);
            this.Controls.Add(this.edTimeOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stCustomerId);
            this.Controls.Add(this.stTimeOut1);
            this.Controls.Add(this.stTransactionSize1);
            this.Controls.Add(this.countryListPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.edThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.settingsPannel.ResumeLayout(false);
            this.settingsPannel.PerformLayout();
            this.btnPannel.ResumeLayout(false);
            this.btnPannel.PerformLayout();
            this.gbOnPremise.ResumeLayout(false);
            this.tpCountryView.ResumeLayout(false);
            this.multiCountryPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCountry)).EndInit();
            this.dataPathPanel.ResumeLayout(false);
            this.dataPathPanel.PerformLayout();
            this.singleCountryPanel.ResumeLayout(false);
            this.singleCountryPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayWarning)).EndInit();
            this.countryListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
