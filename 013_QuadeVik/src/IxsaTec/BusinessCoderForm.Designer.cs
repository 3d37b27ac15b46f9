namespace IxsaTec
{
    partial class BusinessCoderForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusinessCoderForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpInput = new QuadeVik.MDTabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbCompanyName = new QuadeVik.MDFieldComboBox();
            this.stInFreeForm = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCompanyPhone = new QuadeVik.MDFieldComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbWebAddress = new QuadeVik.MDFieldComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbStockTicker = new QuadeVik.MDFieldComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbNorviraAddressKey = new QuadeVik.MDFieldComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbPostalCode = new QuadeVik.MDFieldComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbCountry = new QuadeVik.MDFieldComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbState = new QuadeVik.MDFieldComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbCity = new QuadeVik.MDFieldComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAddressLine2 = new QuadeVik.MDFieldComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAddressLine1 = new QuadeVik.MDFieldComboBox();
            this.stInDesc = new System.Windows.Forms.Label();
            this.tpPassThrough = new QuadeVik.MDTabPage();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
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
            this.lbColDesc = new System.Windows.Forms.Label();
            this.lbColName = new System.Windows.Forms.Label();
            this.lbDescText = new System.Windows.Forms.Label();
            this.stCategoryDesc = new System.Windows.Forms.Label();
            this.stOutputInfo = new System.Windows.Forms.Label();
            this.stColumnName = new System.Windows.Forms.Label();
            this.gbOutput = new System.Windows.Forms.GroupBox();
            this.bnCheckAll = new System.Windows.Forms.CheckBox();
            this.stMaxContacts = new System.Windows.Forms.Label();
            this.upDwnMaxContactCount = new System.Windows.Forms.NumericUpDown();
            this.chkOutputContacts = new System.Windows.Forms.CheckBox();
            this.cbOutputContacts = new QuadeVik.MDFieldComboBox();
            this.tvOutputCol = new TalriRex.TriStateTreeView();
            this.stOutput = new System.Windows.Forms.Label();
            this.tpOptions = new QuadeVik.MDTabPage();
            this.gbBusinessDominant = new System.Windows.Forms.GroupBox();
            this.cbBusinessDominant = new System.Windows.Forms.CheckBox();
            this.lbBusinessDominant = new System.Windows.Forms.LinkLabel();
            this.tpOutputFilter = new QuadeVik.MDTabPage();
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
            this.edResultsCode = new System.Windows.Forms.TextBox();
            this.lkOFResultCode = new System.Windows.Forms.LinkLabel();
            this.stOFResultCode = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.stVersion = new System.Windows.Forms.Label();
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
            this.msMain = new System.Windows.Forms.MenuStrip();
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
            this.msOFPreBuilt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mmOFPreBuiltDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mmCheckCreditInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tcTabControl.SuspendLayout();
            this.tpInput.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpPassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).BeginInit();
            this.tpOutput.SuspendLayout();
            this.gbDetails.SuspendLayout();
            this.gbOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDwnMaxContactCount)).BeginInit();
            this.tpOptions.SuspendLayout();
            this.gbBusinessDominant.SuspendLayout();
            this.tpOutputFilter.SuspendLayout();
            this.gbOutputFilter.SuspendLayout();
            this.gbOFResultCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.msMain.SuspendLayout();
            this.msOFCustom.SuspendLayout();
            this.msOFPreBuilt.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tpInput);
            this.tcTabControl.Controls.Add(this.tpPassThrough);
            this.tcTabControl.Controls.Add(this.tpOutput);
            this.tcTabControl.Controls.Add(this.tpOptions);
            this.tcTabControl.Controls.Add(this.tpOutputFilter);
            resources.ApplyResources(this.tcTabControl, "tcTabControl");
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler(this.tcTabControl_IndexChanged);
            // 
            // tpInput
            // 
            this.tpInput.Controls.Add(this.groupBox4);
            this.tpInput.Controls.Add(this.groupBox3);
            this.tpInput.Controls.Add(this.groupBox2);
            this.tpInput.Controls.Add(this.groupBox1);
            this.tpInput.Controls.Add(this.stInDesc);
            resources.ApplyResources(this.tpInput, "tpInput");
            this.tpInput.Name = "tpInput";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbCompanyName);
            this.groupBox4.Controls.Add(this.stInFreeForm);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.cbCompanyPhone);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.ForeColor = System.Drawing.Color.Blue;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cbCompanyName
            // 
            this.cbCompanyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCompanyName, "cbCompanyName");
            this.cbCompanyName.FormattingEnabled = true;
            this.cbCompanyName.Name = "cbCompanyName";
            // 
            // stInFreeForm
            // 
            resources.ApplyResources(this.stInFreeForm, "stInFreeForm");
            this.stInFreeForm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInFreeForm.Name = "stInFreeForm";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // cbCompanyPhone
            // 
            this.cbCompanyPhone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCompanyPhone, "cbCompanyPhone");
            this.cbCompanyPhone.FormattingEnabled = true;
            this.cbCompanyPhone.Name = "cbCompanyPhone";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbWebAddress);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cbStockTicker);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cbWebAddress
            // 
            this.cbWebAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbWebAddress, "cbWebAddress");
            this.cbWebAddress.FormattingEnabled = true;
            this.cbWebAddress.Name = "cbWebAddress";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Name = "label8";
            // 
            // cbStockTicker
            // 
            this.cbStockTicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStockTicker, "cbStockTicker");
            this.cbStockTicker.FormattingEnabled = true;
            this.cbStockTicker.Name = "cbStockTicker";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.cbNorviraAddressKey);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Name = "label17";
            // 
            // cbNorviraAddressKey
            // 
            this.cbNorviraAddressKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbNorviraAddressKey, "cbNorviraAddressKey");
            this.cbNorviraAddressKey.FormattingEnabled = true;
            this.cbNorviraAddressKey.Name = "cbNorviraAddressKey";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cbPostalCode);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cbCountry);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbCity);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbAddressLine2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbAddressLine1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Name = "label9";
            // 
            // cbPostalCode
            // 
            this.cbPostalCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPostalCode, "cbPostalCode");
            this.cbPostalCode.FormattingEnabled = true;
            this.cbPostalCode.Name = "cbPostalCode";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // cbCountry
            // 
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCountry, "cbCountry");
            this.cbCountry.FormattingEnabled = true;
            this.cbCountry.Name = "cbCountry";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbState, "cbState");
            this.cbState.FormattingEnabled = true;
            this.cbState.Name = "cbState";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // cbCity
            // 
            this.cbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCity, "cbCity");
            this.cbCity.FormattingEnabled = true;
            this.cbCity.Name = "cbCity";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // cbAddressLine2
            // 
            this.cbAddressLine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAddressLine2, "cbAddressLine2");
            this.cbAddressLine2.FormattingEnabled = true;
            this.cbAddressLine2.Name = "cbAddressLine2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // cbAddressLine1
            // 
            this.cbAddressLine1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAddressLine1, "cbAddressLine1");
            this.cbAddressLine1.FormattingEnabled = true;
            this.cbAddressLine1.Name = "cbAddressLine1";
            // 
            // stInDesc
            // 
            resources.ApplyResources(this.stInDesc, "stInDesc");
            this.stInDesc.Name = "stInDesc";
            // 
            // tpPassThrough
            // 
            this.tpPassThrough.Controls.Add(this.cbCheckAll);
            this.tpPassThrough.Controls.Add(this.stPTPassThrough);
            this.tpPassThrough.Controls.Add(this.dgPTPassThrough);
            resources.ApplyResources(this.tpPassThrough, "tpPassThrough");
            this.tpPassThrough.Name = "tpPassThrough";
            this.tpPassThrough.UseVisualStyleBackColor = true;
            // 
            // cbCheckAll
            // 
            resources.ApplyResources(this.cbCheckAll, "cbCheckAll");
            this.cbCheckAll.BackColor = System.Drawing.SystemColors.Control;
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.TabStop = false;
            this.cbCheckAll.UseVisualStyleBackColor = false;
            this.cbCheckAll.Click += new System.EventHandler(this.ptHeaderCheckbox_Click);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPTPassThrough.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPTPassThrough.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcCheckboxColumn,
            this.dcColumnName,
            this.dcCurrentUsage,
            this.dcDataType,
            this.dcLength,
            this.dcPrecision,
            this.dcScale});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPTPassThrough.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgPTPassThrough, "dgPTPassThrough");
            this.dgPTPassThrough.MultiSelect = false;
            this.dgPTPassThrough.Name = "dgPTPassThrough";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPTPassThrough.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgPTPassThrough.RowHeadersVisible = false;
            this.dgPTPassThrough.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgPTPassThrough_CellMouseClick);
            // 
            // dcCheckboxColumn
            // 
            resources.ApplyResources(this.dcCheckboxColumn, "dcCheckboxColumn");
            this.dcCheckboxColumn.Name = "dcCheckboxColumn";
            // 
            // dcColumnName
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = false;
            this.dcColumnName.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dcColumnName, "dcColumnName");
            this.dcColumnName.Name = "dcColumnName";
            this.dcColumnName.ReadOnly = true;
            this.dcColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcCurrentUsage
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dcCurrentUsage.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dcCurrentUsage, "dcCurrentUsage");
            this.dcCurrentUsage.Name = "dcCurrentUsage";
            this.dcCurrentUsage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcDataType
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dcDataType.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dcDataType, "dcDataType");
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.ReadOnly = true;
            this.dcDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcLength
            // 
            this.dcLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dcLength, "dcLength");
            this.dcLength.Name = "dcLength";
            this.dcLength.ReadOnly = true;
            this.dcLength.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcPrecision
            // 
            this.dcPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dcPrecision, "dcPrecision");
            this.dcPrecision.Name = "dcPrecision";
            this.dcPrecision.ReadOnly = true;
            this.dcPrecision.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dcScale
            // 
            this.dcScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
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
            this.gbDetails.Controls.Add(this.lbColDesc);
            this.gbDetails.Controls.Add(this.lbColName);
            this.gbDetails.Controls.Add(this.lbDescText);
            this.gbDetails.Controls.Add(this.stCategoryDesc);
            this.gbDetails.Controls.Add(this.stOutputInfo);
            this.gbDetails.Controls.Add(this.stColumnName);
            resources.ApplyResources(this.gbDetails, "gbDetails");
            this.gbDetails.ForeColor = System.Drawing.Color.Blue;
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.TabStop = false;
            // 
            // lbColDesc
            // 
            resources.ApplyResources(this.lbColDesc, "lbColDesc");
            this.lbColDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbColDesc.Name = "lbColDesc";
            // 
            // lbColName
            // 
            resources.ApplyResources(this.lbColName, "lbColName");
            this.lbColName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbColName.Name = "lbColName";
            // 
            // lbDescText
            // 
            resources.ApplyResources(this.lbDescText, "lbDescText");
            this.lbDescText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDescText.Name = "lbDescText";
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
            this.gbOutput.Controls.Add(this.bnCheckAll);
            this.gbOutput.Controls.Add(this.stMaxContacts);
            this.gbOutput.Controls.Add(this.upDwnMaxContactCount);
            this.gbOutput.Controls.Add(this.chkOutputContacts);
            this.gbOutput.Controls.Add(this.cbOutputContacts);
            this.gbOutput.Controls.Add(this.tvOutputCol);
            resources.ApplyResources(this.gbOutput, "gbOutput");
            this.gbOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.TabStop = false;
            // 
            // bnCheckAll
            // 
            resources.ApplyResources(this.bnCheckAll, "bnCheckAll");
            this.bnCheckAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnCheckAll.Name = "bnCheckAll";
            this.bnCheckAll.UseVisualStyleBackColor = true;
            this.bnCheckAll.Click += new System.EventHandler(this.bnCheckAll_Click);
            // 
            // stMaxContacts
            // 
            resources.ApplyResources(this.stMaxContacts, "stMaxContacts");
            this.stMaxContacts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stMaxContacts.Name = "stMaxContacts";
            // 
            // upDwnMaxContactCount
            // 
            resources.ApplyResources(this.upDwnMaxContactCount, "upDwnMaxContactCount");
            this.upDwnMaxContactCount.Name = "upDwnMaxContactCount";
            this.upDwnMaxContactCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // chkOutputContacts
            // 
            resources.ApplyResources(this.chkOutputContacts, "chkOutputContacts");
            this.chkOutputContacts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOutputContacts.Name = "chkOutputContacts";
            this.chkOutputContacts.UseVisualStyleBackColor = true;
            this.chkOutputContacts.Click += new System.EventHandler(this.chkOutputContacts_Click);
            // 
            // cbOutputContacts
            // 
            this.cbOutputContacts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOutputContacts, "cbOutputContacts");
            this.cbOutputContacts.FormattingEnabled = true;
            this.cbOutputContacts.Name = "cbOutputContacts";
            // 
            // tvOutputCol
            // 
            resources.ApplyResources(this.tvOutputCol, "tvOutputCol");
            this.tvOutputCol.Name = "tvOutputCol";
            this.tvOutputCol.TriStateStyleProperty = TalriRex.TriStateTreeView.TriStateStyles.Installer;
            this.tvOutputCol.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOutputCol_AfterSelect);
            // 
            // stOutput
            // 
            resources.ApplyResources(this.stOutput, "stOutput");
            this.stOutput.Name = "stOutput";
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.gbBusinessDominant);
            resources.ApplyResources(this.tpOptions, "tpOptions");
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // gbBusinessDominant
            // 
            this.gbBusinessDominant.Controls.Add(this.cbBusinessDominant);
            this.gbBusinessDominant.Controls.Add(this.lbBusinessDominant);
            resources.ApplyResources(this.gbBusinessDominant, "gbBusinessDominant");
            this.gbBusinessDominant.ForeColor = System.Drawing.Color.Blue;
            this.gbBusinessDominant.Name = "gbBusinessDominant";
            this.gbBusinessDominant.TabStop = false;
            // 
            // cbBusinessDominant
            // 
            resources.ApplyResources(this.cbBusinessDominant, "cbBusinessDominant");
            this.cbBusinessDominant.ForeColor = System.Drawing.Color.Black;
            this.cbBusinessDominant.Name = "cbBusinessDominant";
            this.cbBusinessDominant.UseVisualStyleBackColor = true;
            // 
            // lbBusinessDominant
            // 
            resources.ApplyResources(this.lbBusinessDominant, "lbBusinessDominant");
            this.lbBusinessDominant.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBusinessDominant.Name = "lbBusinessDominant";
            this.lbBusinessDominant.UseCompatibleTextRendering = true;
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
            this.cbOFPreBuilt4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt4, "cbOFPreBuilt4");
            this.cbOFPreBuilt4.FormattingEnabled = true;
            this.cbOFPreBuilt4.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt4.Name = "cbOFPreBuilt4";
            this.cbOFPreBuilt4.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom4
            // 
            resources.ApplyResources(this.edOFCustom4, "edOFCustom4");
            this.edOFCustom4.ContextMenuStrip = this.msOFCustom;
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
            this.cbOFPreBuilt3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt3, "cbOFPreBuilt3");
            this.cbOFPreBuilt3.FormattingEnabled = true;
            this.cbOFPreBuilt3.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt3.Name = "cbOFPreBuilt3";
            this.cbOFPreBuilt3.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom3
            // 
            resources.ApplyResources(this.edOFCustom3, "edOFCustom3");
            this.edOFCustom3.ContextMenuStrip = this.msOFCustom;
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
            this.cbOFPreBuilt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt2, "cbOFPreBuilt2");
            this.cbOFPreBuilt2.FormattingEnabled = true;
            this.cbOFPreBuilt2.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt2.Name = "cbOFPreBuilt2";
            this.cbOFPreBuilt2.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom2
            // 
            resources.ApplyResources(this.edOFCustom2, "edOFCustom2");
            this.edOFCustom2.ContextMenuStrip = this.msOFCustom;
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
            resources.ApplyResources(this.edOFCustom1, "edOFCustom1");
            this.edOFCustom1.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom1.Name = "edOFCustom1";
            // 
            // cbOFPreBuilt1
            // 
            this.cbOFPreBuilt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOFPreBuilt1, "cbOFPreBuilt1");
            this.cbOFPreBuilt1.FormattingEnabled = true;
            this.cbOFPreBuilt1.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt1.Name = "cbOFPreBuilt1";
            this.cbOFPreBuilt1.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // gbOFResultCode
            // 
            this.gbOFResultCode.Controls.Add(this.edResultsCode);
            this.gbOFResultCode.Controls.Add(this.lkOFResultCode);
            this.gbOFResultCode.Controls.Add(this.stOFResultCode);
            resources.ApplyResources(this.gbOFResultCode, "gbOFResultCode");
            this.gbOFResultCode.ForeColor = System.Drawing.Color.Blue;
            this.gbOFResultCode.Name = "gbOFResultCode";
            this.gbOFResultCode.TabStop = false;
            // 
            // edResultsCode
            // 
            resources.ApplyResources(this.edResultsCode, "edResultsCode");
            this.edResultsCode.Name = "edResultsCode";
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
            this.pbLogo.Image = ((System.Drawing.Image)(global::TalriRex.Properties.Resources.NorviraData));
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
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stVersion, "stVersion");
            this.stVersion.Name = "stVersion";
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
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmOptions,
            this.mmHelp});
            resources.ApplyResources(this.msMain, "msMain");
            this.msMain.Name = "msMain";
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
            // msOFPreBuilt
            // 
            this.msOFPreBuilt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmOFPreBuiltDelete});
            this.msOFPreBuilt.Name = "msOFPreBuilt";
            this.msOFPreBuilt.Opening += new System.ComponentModel.CancelEventHandler(this.msOFPreBuilt_Opening);
            resources.ApplyResources(this.msOFPreBuilt, "msOFPreBuilt");
            // 
            // mmOFPreBuiltDelete
            // 
            this.mmOFPreBuiltDelete.Name = "mmOFPreBuiltDelete";
            resources.ApplyResources(this.mmOFPreBuiltDelete, "mmOFPreBuiltDelete");
            this.mmOFPreBuiltDelete.Click += new System.EventHandler(this.mmOFPreBuiltDelete_Click);
            // 
            // mmCheckCreditInfo
            // 
            this.mmCheckCreditInfo.Name = "mmCheckCreditInfo";
            resources.ApplyResources(this.mmCheckCreditInfo, "mmCheckCreditInfo");
            this.mmCheckCreditInfo.Click += new System.EventHandler(this.mmCheckCreditInfo_Click);
            // 
            // BusinessCoderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.tcTabControl);
            this.Controls.Add(this.msMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BusinessCoderForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BusinessCoderForm_Load);
            this.tcTabControl.ResumeLayout(false);
            this.tpInput.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tpPassThrough.ResumeLayout(false);
            this.tpPassThrough.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).EndInit();
            this.tpOutput.ResumeLayout(false);
            this.gbDetails.ResumeLayout(false);
            this.gbOutput.ResumeLayout(false);
            this.gbOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDwnMaxContactCount)).EndInit();
            this.tpOptions.ResumeLayout(false);
            this.gbBusinessDominant.ResumeLayout(false);
            this.gbBusinessDominant.PerformLayout();
            this.tpOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.ResumeLayout(false);
            this.gbOutputFilter.PerformLayout();
            this.gbOFResultCode.ResumeLayout(false);
            this.gbOFResultCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.msOFCustom.ResumeLayout(false);
            this.msOFPreBuilt.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private QuadeVik.MDTabControl tcTabControl;
        private QuadeVik.MDTabPage tpPassThrough;
        private System.Windows.Forms.CheckBox cbCheckAll;
        private System.Windows.Forms.Label stPTPassThrough;
        private System.Windows.Forms.DataGridView dgPTPassThrough;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCheckboxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcCurrentUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPrecision;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcScale;
        private QuadeVik.MDTabPage tpOutput;
        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.Label stCategoryDesc;
        private System.Windows.Forms.Label stOutputInfo;
        private System.Windows.Forms.Label stColumnName;
        private System.Windows.Forms.GroupBox gbOutput;
        private System.Windows.Forms.Label stOutput;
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
        private System.Windows.Forms.LinkLabel lkOFResultCode;
        private System.Windows.Forms.Label stOFResultCode;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Label stVersion;
        private TalriRex.TriStateTreeView tvOutputCol;
        private System.Windows.Forms.Label lbDescText;
        private System.Windows.Forms.Label lbColName;
        private System.Windows.Forms.Label lbColDesc;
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
        private System.Windows.Forms.MenuStrip msMain;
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
        private QuadeVik.MDTabPage tpOptions;
        private System.Windows.Forms.GroupBox gbBusinessDominant;
        private System.Windows.Forms.CheckBox cbBusinessDominant;
        private System.Windows.Forms.LinkLabel lbBusinessDominant;
        private QuadeVik.MDTabPage tpInput;
        private System.Windows.Forms.GroupBox groupBox3;
        private QuadeVik.MDFieldComboBox cbWebAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private QuadeVik.MDFieldComboBox cbStockTicker;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label17;
        private QuadeVik.MDFieldComboBox cbNorviraAddressKey;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private QuadeVik.MDFieldComboBox cbPostalCode;
        private System.Windows.Forms.Label label6;
        private QuadeVik.MDFieldComboBox cbCountry;
        private System.Windows.Forms.Label label5;
        private QuadeVik.MDFieldComboBox cbState;
        private System.Windows.Forms.Label label4;
        private QuadeVik.MDFieldComboBox cbCity;
        private System.Windows.Forms.Label label3;
        private QuadeVik.MDFieldComboBox cbAddressLine2;
        private System.Windows.Forms.Label label2;
        private QuadeVik.MDFieldComboBox cbAddressLine1;
        private System.Windows.Forms.Label stInDesc;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label1;
        private QuadeVik.MDFieldComboBox cbCompanyPhone;
        private System.Windows.Forms.Label stInFreeForm;
        private QuadeVik.MDFieldComboBox cbCompanyName;
        private System.Windows.Forms.CheckBox chkOutputContacts;
        private QuadeVik.MDFieldComboBox cbOutputContacts;
        private System.Windows.Forms.NumericUpDown upDwnMaxContactCount;
        private System.Windows.Forms.Label stMaxContacts;
        private System.Windows.Forms.CheckBox bnCheckAll;
        private System.Windows.Forms.TextBox edResultsCode;
        private System.Windows.Forms.ToolStripMenuItem mmCheckCreditInfo;
    }
}
