namespace SydeZo
{
    partial class AdvancedConfigurationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbProcessingMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panOtherOptions = new System.Windows.Forms.Panel();
            this.lkCommunityEdition = new System.Windows.Forms.LinkLabel();
            this.rbCommunity = new System.Windows.Forms.RadioButton();
            this.stAppliance = new System.Windows.Forms.LinkLabel();
            this.stWebService = new System.Windows.Forms.Label();
            this.rbAppliance = new System.Windows.Forms.RadioButton();
            this.rbWebService = new System.Windows.Forms.RadioButton();
            this.edLicense = new System.Windows.Forms.TextBox();
            this.stLicense = new System.Windows.Forms.Label();
            this.btnPannel = new System.Windows.Forms.Panel();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.gbAppliance = new System.Windows.Forms.GroupBox();
            this.edAppProxyPassword = new System.Windows.Forms.TextBox();
            this.stAppProxyPassword = new System.Windows.Forms.Label();
            this.edAppProxyUser = new System.Windows.Forms.TextBox();
            this.stAppProxyUser = new System.Windows.Forms.Label();
            this.stAppProxy1 = new System.Windows.Forms.Label();
            this.edAppProxy = new System.Windows.Forms.TextBox();
            this.stAppProxy = new System.Windows.Forms.Label();
            this.cbAppProxy = new System.Windows.Forms.CheckBox();
            this.stAppWSBackup = new System.Windows.Forms.Label();
            this.cbAppWSBackup = new System.Windows.Forms.CheckBox();
            this.stAppThreads1 = new System.Windows.Forms.Label();
            this.stAppThreads = new System.Windows.Forms.Label();
            this.edAppThreads = new System.Windows.Forms.NumericUpDown();
            this.cbAppAbortOnFailure = new System.Windows.Forms.CheckBox();
            this.stAppTransactionSize1 = new System.Windows.Forms.Label();
            this.stAppTransactionSize = new System.Windows.Forms.Label();
            this.edAppTransactionSize = new System.Windows.Forms.NumericUpDown();
            this.cbAppCompressed = new System.Windows.Forms.CheckBox();
            this.stAppRetries1 = new System.Windows.Forms.Label();
            this.stAppRetries = new System.Windows.Forms.Label();
            this.edAppRetries = new System.Windows.Forms.NumericUpDown();
            this.stAppTimeOut1 = new System.Windows.Forms.Label();
            this.stApptimeOut = new System.Windows.Forms.Label();
            this.edAppTimeOut = new System.Windows.Forms.NumericUpDown();
            this.cmdApplianceTest = new System.Windows.Forms.Button();
            this.edAppURL = new System.Windows.Forms.TextBox();
            this.stAppURL = new System.Windows.Forms.Label();
            this.gbWebService = new System.Windows.Forms.GroupBox();
            this.lkCreditDetail = new System.Windows.Forms.LinkLabel();
            this.stCreditInfo = new System.Windows.Forms.Label();
            this.edWSProxyPassword = new System.Windows.Forms.TextBox();
            this.stWSProxyPassword = new System.Windows.Forms.Label();
            this.edWSProxyUser = new System.Windows.Forms.TextBox();
            this.stWSProxyUser = new System.Windows.Forms.Label();
            this.stWSProxy1 = new System.Windows.Forms.Label();
            this.edWSProxy = new System.Windows.Forms.TextBox();
            this.stWSProxy = new System.Windows.Forms.Label();
            this.cbWSProxy = new System.Windows.Forms.CheckBox();
            this.stWSThreads1 = new System.Windows.Forms.Label();
            this.stWSThreads = new System.Windows.Forms.Label();
            this.edWSThreads = new System.Windows.Forms.NumericUpDown();
            this.cbWSAbortOnFailure = new System.Windows.Forms.CheckBox();
            this.stWSTransactionSize1 = new System.Windows.Forms.Label();
            this.stWSTransactionSize = new System.Windows.Forms.Label();
            this.edWSTransactionSize = new System.Windows.Forms.NumericUpDown();
            this.cbWSCompressed = new System.Windows.Forms.CheckBox();
            this.stWSRetries1 = new System.Windows.Forms.Label();
            this.stWSRetries = new System.Windows.Forms.Label();
            this.edWSRetries = new System.Windows.Forms.NumericUpDown();
            this.stWSTimeOut1 = new System.Windows.Forms.Label();
            this.stWSTimeOut = new System.Windows.Forms.Label();
            this.edWSTimeOut = new System.Windows.Forms.NumericUpDown();
            this.cevneVoTest = new System.Windows.Forms.Button();
            this.edWSCustomerId = new System.Windows.Forms.TextBox();
            this.stWSWarning = new System.Windows.Forms.Label();
            this.stWSCustomerId = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbProcessingMode.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panOtherOptions.SuspendLayout();
            this.btnPannel.SuspendLayout();
            this.gbAppliance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edAppThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAppTransactionSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAppRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAppTimeOut)).BeginInit();
            this.gbWebService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edWSThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWSTransactionSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWSRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWSTimeOut)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbProcessingMode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPannel, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(603, 749);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // gbProcessingMode
            // 
            this.gbProcessingMode.BackColor = System.Drawing.Color.Transparent;
            this.gbProcessingMode.Controls.Add(this.tableLayoutPanel2);
            this.gbProcessingMode.Controls.Add(this.edLicense);
            this.gbProcessingMode.Controls.Add(this.stLicense);
            this.gbProcessingMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbProcessingMode.ForeColor = System.Drawing.Color.Blue;
            this.gbProcessingMode.Location = new System.Drawing.Point(3, 3);
            this.gbProcessingMode.Name = "gbProcessingMode";
            this.gbProcessingMode.Size = new System.Drawing.Size(584, 304);
            this.gbProcessingMode.TabIndex = 6;
            this.gbProcessingMode.TabStop = false;
            this.gbProcessingMode.Text = "Processing Mode";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.panOtherOptions, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(9, 56);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(567, 241);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // panOtherOptions
            // 
            this.panOtherOptions.Controls.Add(this.lkCommunityEdition);
            this.panOtherOptions.Controls.Add(this.rbCommunity);
            this.panOtherOptions.Controls.Add(this.stAppliance);
            this.panOtherOptions.Controls.Add(this.stWebService);
            this.panOtherOptions.Controls.Add(this.rbAppliance);
            this.panOtherOptions.Controls.Add(this.rbWebService);
            this.panOtherOptions.Location = new System.Drawing.Point(3, 3);
            this.panOtherOptions.Name = "panOtherOptions";
            this.panOtherOptions.Size = new System.Drawing.Size(566, 226);
            this.panOtherOptions.TabIndex = 8;
            // 
            // lkCommunityEdition
            // 
            this.lkCommunityEdition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCommunityEdition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lkCommunityEdition.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lkCommunityEdition.Location = new System.Drawing.Point(27, 31);
            this.lkCommunityEdition.Name = "lkCommunityEdition";
            this.lkCommunityEdition.Size = new System.Drawing.Size(518, 51);
            this.lkCommunityEdition.TabIndex = 12;
            this.lkCommunityEdition.Text = resources.GetString("lkCommunityEdition.Text");
            // 
            // rbCommunity
            // 
            this.rbCommunity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCommunity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCommunity.Location = new System.Drawing.Point(8, 11);
            this.rbCommunity.Name = "rbCommunity";
            this.rbCommunity.Size = new System.Drawing.Size(170, 17);
            this.rbCommunity.TabIndex = 11;
            this.rbCommunity.TabStop = true;
            this.rbCommunity.Text = "Community Edition";
            this.rbCommunity.UseVisualStyleBackColor = true;
            this.rbCommunity.CheckedChanged += new System.EventHandler(this.rbProcessingMode_CheckedChanged);
            // 
            // stAppliance
            // 
            this.stAppliance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppliance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppliance.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.stAppliance.Location = new System.Drawing.Point(26, 180);
            this.stAppliance.Name = "stAppliance";
            this.stAppliance.Size = new System.Drawing.Size(518, 53);
            this.stAppliance.TabIndex = 0;
            this.stAppliance.Text = resources.GetString("stAppliance.Text");
            // 
            // stWebService
            // 
            this.stWebService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWebService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWebService.Location = new System.Drawing.Point(26, 103);
            this.stWebService.Name = "stWebService";
            this.stWebService.Size = new System.Drawing.Size(518, 53);
            this.stWebService.TabIndex = 9;
            this.stWebService.Text = resources.GetString("stWebService.Text");
            // 
            // rbAppliance
            // 
            this.rbAppliance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAppliance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbAppliance.Location = new System.Drawing.Point(7, 159);
            this.rbAppliance.Name = "rbAppliance";
            this.rbAppliance.Size = new System.Drawing.Size(170, 17);
            this.rbAppliance.TabIndex = 5;
            this.rbAppliance.TabStop = true;
            this.rbAppliance.Text = "Dedicated Cloud";
            this.rbAppliance.UseVisualStyleBackColor = true;
            this.rbAppliance.CheckedChanged += new System.EventHandler(this.rbProcessingMode_CheckedChanged);
            // 
            // rbWebService
            // 
            this.rbWebService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbWebService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbWebService.Location = new System.Drawing.Point(7, 82);
            this.rbWebService.Name = "rbWebService";
            this.rbWebService.Size = new System.Drawing.Size(170, 17);
            this.rbWebService.TabIndex = 4;
            this.rbWebService.TabStop = true;
            this.rbWebService.Text = "Norvira Data Cloud";
            this.rbWebService.UseVisualStyleBackColor = true;
            this.rbWebService.CheckedChanged += new System.EventHandler(this.rbProcessingMode_CheckedChanged);
            // 
            // edLicense
            // 
            this.edLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLicense.Location = new System.Drawing.Point(112, 20);
            this.edLicense.Name = "edLicense";
            this.edLicense.Size = new System.Drawing.Size(458, 20);
            this.edLicense.TabIndex = 2;
            this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicense.Location = new System.Drawing.Point(19, 20);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(87, 20);
            this.stLicense.TabIndex = 1;
            this.stLicense.Text = "License Key:";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPannel
            // 
            this.btnPannel.Controls.Add(this.cmdOk);
            this.btnPannel.Controls.Add(this.cmdCancel);
            this.btnPannel.Controls.Add(this.cmdHelp);
            this.btnPannel.Location = new System.Drawing.Point(3, 313);
            this.btnPannel.Name = "btnPannel";
            this.btnPannel.Size = new System.Drawing.Size(591, 33);
            this.btnPannel.TabIndex = 9;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(340, 3);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 9;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(419, 3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(500, 3);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 12;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // gbAppliance
            // 
            this.gbAppliance.BackColor = System.Drawing.Color.Transparent;
            this.gbAppliance.Controls.Add(this.edAppProxyPassword);
            this.gbAppliance.Controls.Add(this.stAppProxyPassword);
            this.gbAppliance.Controls.Add(this.edAppProxyUser);
            this.gbAppliance.Controls.Add(this.stAppProxyUser);
            this.gbAppliance.Controls.Add(this.stAppProxy1);
            this.gbAppliance.Controls.Add(this.edAppProxy);
            this.gbAppliance.Controls.Add(this.stAppProxy);
            this.gbAppliance.Controls.Add(this.cbAppProxy);
            this.gbAppliance.Controls.Add(this.stAppWSBackup);
            this.gbAppliance.Controls.Add(this.cbAppWSBackup);
            this.gbAppliance.Controls.Add(this.stAppThreads1);
            this.gbAppliance.Controls.Add(this.stAppThreads);
            this.gbAppliance.Controls.Add(this.edAppThreads);
            this.gbAppliance.Controls.Add(this.cbAppAbortOnFailure);
            this.gbAppliance.Controls.Add(this.stAppTransactionSize1);
            this.gbAppliance.Controls.Add(this.stAppTransactionSize);
            this.gbAppliance.Controls.Add(this.edAppTransactionSize);
            this.gbAppliance.Controls.Add(this.cbAppCompressed);
            this.gbAppliance.Controls.Add(this.stAppRetries1);
            this.gbAppliance.Controls.Add(this.stAppRetries);
            this.gbAppliance.Controls.Add(this.edAppRetries);
            this.gbAppliance.Controls.Add(this.stAppTimeOut1);
            this.gbAppliance.Controls.Add(this.stApptimeOut);
            this.gbAppliance.Controls.Add(this.edAppTimeOut);
            this.gbAppliance.Controls.Add(this.cmdApplianceTest);
            this.gbAppliance.Controls.Add(this.edAppURL);
            this.gbAppliance.Controls.Add(this.stAppURL);
            this.gbAppliance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAppliance.ForeColor = System.Drawing.Color.Blue;
            this.gbAppliance.Location = new System.Drawing.Point(652, 21);
            this.gbAppliance.Name = "gbAppliance";
            this.gbAppliance.Size = new System.Drawing.Size(584, 334);
            this.gbAppliance.TabIndex = 18;
            this.gbAppliance.TabStop = false;
            this.gbAppliance.Text = "Dedicated Cloud Settings";
            // 
            // edAppProxyPassword
            // 
            this.edAppProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAppProxyPassword.Location = new System.Drawing.Point(450, 89);
            this.edAppProxyPassword.Name = "edAppProxyPassword";
            this.edAppProxyPassword.Size = new System.Drawing.Size(125, 20);
            this.edAppProxyPassword.TabIndex = 9;
            this.edAppProxyPassword.UseSystemPasswordChar = true;
            // 
            // stAppProxyPassword
            // 
            this.stAppProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.stAppProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppProxyPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppProxyPassword.Location = new System.Drawing.Point(365, 89);
            this.stAppProxyPassword.Name = "stAppProxyPassword";
            this.stAppProxyPassword.Size = new System.Drawing.Size(79, 20);
            this.stAppProxyPassword.TabIndex = 8;
            this.stAppProxyPassword.Text = "Password:";
            this.stAppProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAppProxyUser
            // 
            this.edAppProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAppProxyUser.Location = new System.Drawing.Point(230, 89);
            this.edAppProxyUser.Name = "edAppProxyUser";
            this.edAppProxyUser.Size = new System.Drawing.Size(125, 20);
            this.edAppProxyUser.TabIndex = 7;
            // 
            // stAppProxyUser
            // 
            this.stAppProxyUser.BackColor = System.Drawing.Color.Transparent;
            this.stAppProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppProxyUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppProxyUser.Location = new System.Drawing.Point(140, 89);
            this.stAppProxyUser.Name = "stAppProxyUser";
            this.stAppProxyUser.Size = new System.Drawing.Size(84, 20);
            this.stAppProxyUser.TabIndex = 6;
            this.stAppProxyUser.Text = "User Name:";
            this.stAppProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stAppProxy1
            // 
            this.stAppProxy1.BackColor = System.Drawing.Color.Transparent;
            this.stAppProxy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppProxy1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppProxy1.Location = new System.Drawing.Point(187, 39);
            this.stAppProxy1.Name = "stAppProxy1";
            this.stAppProxy1.Size = new System.Drawing.Size(388, 20);
            this.stAppProxy1.TabIndex = 3;
            this.stAppProxy1.Text = "(URL specified below in the format URL:port)";
            this.stAppProxy1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edAppProxy
            // 
            this.edAppProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAppProxy.Location = new System.Drawing.Point(165, 63);
            this.edAppProxy.Name = "edAppProxy";
            this.edAppProxy.Size = new System.Drawing.Size(410, 20);
            this.edAppProxy.TabIndex = 5;
            // 
            // stAppProxy
            // 
            this.stAppProxy.BackColor = System.Drawing.Color.Transparent;
            this.stAppProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppProxy.Location = new System.Drawing.Point(9, 62);
            this.stAppProxy.Name = "stAppProxy";
            this.stAppProxy.Size = new System.Drawing.Size(153, 20);
            this.stAppProxy.TabIndex = 4;
            this.stAppProxy.Text = "Proxy URL:";
            this.stAppProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAppProxy
            // 
            this.cbAppProxy.BackColor = System.Drawing.Color.Transparent;
            this.cbAppProxy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAppProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAppProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAppProxy.Location = new System.Drawing.Point(53, 42);
            this.cbAppProxy.Name = "cbAppProxy";
            this.cbAppProxy.Size = new System.Drawing.Size(128, 17);
            this.cbAppProxy.TabIndex = 2;
            this.cbAppProxy.Text = "Use Proxy:";
            this.cbAppProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAppProxy.UseVisualStyleBackColor = false;
            this.cbAppProxy.CheckedChanged += new System.EventHandler(this.cbAppProxy_CheckedChanged);
            // 
            // stAppWSBackup
            // 
            this.stAppWSBackup.BackColor = System.Drawing.Color.Transparent;
            this.stAppWSBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppWSBackup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppWSBackup.Location = new System.Drawing.Point(179, 284);
            this.stAppWSBackup.Name = "stAppWSBackup";
            this.stAppWSBackup.Size = new System.Drawing.Size(393, 42);
            this.stAppWSBackup.TabIndex = 25;
            this.stAppWSBackup.Text = resources.GetString("stAppWSBackup.Text");
            // 
            // cbAppWSBackup
            // 
            this.cbAppWSBackup.BackColor = System.Drawing.Color.Transparent;
            this.cbAppWSBackup.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAppWSBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAppWSBackup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAppWSBackup.Location = new System.Drawing.Point(34, 264);
            this.cbAppWSBackup.Name = "cbAppWSBackup";
            this.cbAppWSBackup.Size = new System.Drawing.Size(147, 17);
            this.cbAppWSBackup.TabIndex = 24;
            this.cbAppWSBackup.Text = "Failover to MD Servers:";
            this.cbAppWSBackup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAppWSBackup.UseVisualStyleBackColor = false;
            // 
            // stAppThreads1
            // 
            this.stAppThreads1.BackColor = System.Drawing.Color.Transparent;
            this.stAppThreads1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppThreads1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppThreads1.Location = new System.Drawing.Point(236, 137);
            this.stAppThreads1.Name = "stAppThreads1";
            this.stAppThreads1.Size = new System.Drawing.Size(266, 20);
            this.stAppThreads1.TabIndex = 13;
            this.stAppThreads1.Text = "number of simultaneous transactions";
            this.stAppThreads1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stAppThreads
            // 
            this.stAppThreads.BackColor = System.Drawing.Color.Transparent;
            this.stAppThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppThreads.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppThreads.Location = new System.Drawing.Point(9, 137);
            this.stAppThreads.Name = "stAppThreads";
            this.stAppThreads.Size = new System.Drawing.Size(153, 20);
            this.stAppThreads.TabIndex = 11;
            this.stAppThreads.Text = "Maximum Threads:";
            this.stAppThreads.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAppThreads
            // 
            this.edAppThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAppThreads.Location = new System.Drawing.Point(168, 137);
            this.edAppThreads.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.edAppThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edAppThreads.Name = "edAppThreads";
            this.edAppThreads.Size = new System.Drawing.Size(62, 20);
            this.edAppThreads.TabIndex = 12;
            this.edAppThreads.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // cbAppAbortOnFailure
            // 
            this.cbAppAbortOnFailure.BackColor = System.Drawing.Color.Transparent;
            this.cbAppAbortOnFailure.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAppAbortOnFailure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAppAbortOnFailure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAppAbortOnFailure.Location = new System.Drawing.Point(45, 241);
            this.cbAppAbortOnFailure.Name = "cbAppAbortOnFailure";
            this.cbAppAbortOnFailure.Size = new System.Drawing.Size(136, 17);
            this.cbAppAbortOnFailure.TabIndex = 23;
            this.cbAppAbortOnFailure.Text = "Abort on Critical Error:";
            this.cbAppAbortOnFailure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAppAbortOnFailure.UseVisualStyleBackColor = false;
            // 
            // stAppTransactionSize1
            // 
            this.stAppTransactionSize1.BackColor = System.Drawing.Color.Transparent;
            this.stAppTransactionSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppTransactionSize1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppTransactionSize1.Location = new System.Drawing.Point(236, 163);
            this.stAppTransactionSize1.Name = "stAppTransactionSize1";
            this.stAppTransactionSize1.Size = new System.Drawing.Size(266, 20);
            this.stAppTransactionSize1.TabIndex = 16;
            this.stAppTransactionSize1.Text = "number of records to send per transaction";
            this.stAppTransactionSize1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stAppTransactionSize
            // 
            this.stAppTransactionSize.BackColor = System.Drawing.Color.Transparent;
            this.stAppTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppTransactionSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppTransactionSize.Location = new System.Drawing.Point(9, 163);
            this.stAppTransactionSize.Name = "stAppTransactionSize";
            this.stAppTransactionSize.Size = new System.Drawing.Size(153, 20);
            this.stAppTransactionSize.TabIndex = 14;
            this.stAppTransactionSize.Text = "Maximum Transaction Size:";
            this.stAppTransactionSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAppTransactionSize
            // 
            this.edAppTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAppTransactionSize.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.edAppTransactionSize.Location = new System.Drawing.Point(168, 163);
            this.edAppTransactionSize.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.edAppTransactionSize.Name = "edAppTransactionSize";
            this.edAppTransactionSize.Size = new System.Drawing.Size(62, 20);
            this.edAppTransactionSize.TabIndex = 15;
            this.edAppTransactionSize.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // cbAppCompressed
            // 
            this.cbAppCompressed.BackColor = System.Drawing.Color.Transparent;
            this.cbAppCompressed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAppCompressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAppCompressed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAppCompressed.Location = new System.Drawing.Point(53, 114);
            this.cbAppCompressed.Name = "cbAppCompressed";
            this.cbAppCompressed.Size = new System.Drawing.Size(128, 17);
            this.cbAppCompressed.TabIndex = 10;
            this.cbAppCompressed.Text = "Enable Compression:";
            this.cbAppCompressed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAppCompressed.UseVisualStyleBackColor = false;
            // 
            // stAppRetries1
            // 
            this.stAppRetries1.BackColor = System.Drawing.Color.Transparent;
            this.stAppRetries1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppRetries1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppRetries1.Location = new System.Drawing.Point(236, 215);
            this.stAppRetries1.Name = "stAppRetries1";
            this.stAppRetries1.Size = new System.Drawing.Size(266, 20);
            this.stAppRetries1.TabIndex = 22;
            this.stAppRetries1.Text = "number of failed request attempts";
            this.stAppRetries1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stAppRetries
            // 
            this.stAppRetries.BackColor = System.Drawing.Color.Transparent;
            this.stAppRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppRetries.Location = new System.Drawing.Point(9, 215);
            this.stAppRetries.Name = "stAppRetries";
            this.stAppRetries.Size = new System.Drawing.Size(153, 20);
            this.stAppRetries.TabIndex = 20;
            this.stAppRetries.Text = "Number of Retries:";
            this.stAppRetries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAppRetries
            // 
            this.edAppRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAppRetries.Location = new System.Drawing.Point(168, 215);
            this.edAppRetries.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.edAppRetries.Name = "edAppRetries";
            this.edAppRetries.Size = new System.Drawing.Size(62, 20);
            this.edAppRetries.TabIndex = 21;
            this.edAppRetries.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // stAppTimeOut1
            // 
            this.stAppTimeOut1.BackColor = System.Drawing.Color.Transparent;
            this.stAppTimeOut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppTimeOut1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppTimeOut1.Location = new System.Drawing.Point(236, 189);
            this.stAppTimeOut1.Name = "stAppTimeOut1";
            this.stAppTimeOut1.Size = new System.Drawing.Size(266, 20);
            this.stAppTimeOut1.TabIndex = 19;
            this.stAppTimeOut1.Text = "seconds to wait before a request times out";
            this.stAppTimeOut1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stApptimeOut
            // 
            this.stApptimeOut.BackColor = System.Drawing.Color.Transparent;
            this.stApptimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stApptimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stApptimeOut.Location = new System.Drawing.Point(9, 189);
            this.stApptimeOut.Name = "stApptimeOut";
            this.stApptimeOut.Size = new System.Drawing.Size(153, 20);
            this.stApptimeOut.TabIndex = 17;
            this.stApptimeOut.Text = "Request Timeout:";
            this.stApptimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAppTimeOut
            // 
            this.edAppTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAppTimeOut.Location = new System.Drawing.Point(168, 189);
            this.edAppTimeOut.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.edAppTimeOut.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edAppTimeOut.Name = "edAppTimeOut";
            this.edAppTimeOut.Size = new System.Drawing.Size(62, 20);
            this.edAppTimeOut.TabIndex = 18;
            this.edAppTimeOut.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // cmdApplianceTest
            // 
            this.cmdApplianceTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdApplianceTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdApplianceTest.Location = new System.Drawing.Point(12, 303);
            this.cmdApplianceTest.Name = "cmdApplianceTest";
            this.cmdApplianceTest.Size = new System.Drawing.Size(139, 23);
            this.cmdApplianceTest.TabIndex = 26;
            this.cmdApplianceTest.Text = "Test Configuration...";
            this.cmdApplianceTest.UseVisualStyleBackColor = true;
            this.cmdApplianceTest.Click += new System.EventHandler(this.cmdApplianceTest_Click);
            // 
            // edAppURL
            // 
            this.edAppURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAppURL.Location = new System.Drawing.Point(165, 16);
            this.edAppURL.Name = "edAppURL";
            this.edAppURL.Size = new System.Drawing.Size(383, 20);
            this.edAppURL.TabIndex = 1;
            // 
            // stAppURL
            // 
            this.stAppURL.BackColor = System.Drawing.Color.Transparent;
            this.stAppURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAppURL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAppURL.Location = new System.Drawing.Point(6, 16);
            this.stAppURL.Name = "stAppURL";
            this.stAppURL.Size = new System.Drawing.Size(153, 20);
            this.stAppURL.TabIndex = 0;
            this.stAppURL.Text = "Server URL:";
            this.stAppURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbWebService
            // 
            this.gbWebService.BackColor = System.Drawing.Color.Transparent;
            this.gbWebService.Controls.Add(this.lkCreditDetail);
            this.gbWebService.Controls.Add(this.stCreditInfo);
            this.gbWebService.Controls.Add(this.edWSProxyPassword);
            this.gbWebService.Controls.Add(this.stWSProxyPassword);
            this.gbWebService.Controls.Add(this.edWSProxyUser);
            this.gbWebService.Controls.Add(this.stWSProxyUser);
            this.gbWebService.Controls.Add(this.stWSProxy1);
            this.gbWebService.Controls.Add(this.edWSProxy);
            this.gbWebService.Controls.Add(this.stWSProxy);
            this.gbWebService.Controls.Add(this.cbWSProxy);
            this.gbWebService.Controls.Add(this.stWSThreads1);
            this.gbWebService.Controls.Add(this.stWSThreads);
            this.gbWebService.Controls.Add(this.edWSThreads);
            this.gbWebService.Controls.Add(this.cbWSAbortOnFailure);
            this.gbWebService.Controls.Add(this.stWSTransactionSize1);
            this.gbWebService.Controls.Add(this.stWSTransactionSize);
            this.gbWebService.Controls.Add(this.edWSTransactionSize);
            this.gbWebService.Controls.Add(this.cbWSCompressed);
            this.gbWebService.Controls.Add(this.stWSRetries1);
            this.gbWebService.Controls.Add(this.stWSRetries);
            this.gbWebService.Controls.Add(this.edWSRetries);
            this.gbWebService.Controls.Add(this.stWSTimeOut1);
            this.gbWebService.Controls.Add(this.stWSTimeOut);
            this.gbWebService.Controls.Add(this.edWSTimeOut);
            this.gbWebService.Controls.Add(this.cevneVoTest);
            this.gbWebService.Controls.Add(this.edWSCustomerId);
            this.gbWebService.Controls.Add(this.stWSWarning);
            this.gbWebService.Controls.Add(this.stWSCustomerId);
            this.gbWebService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbWebService.ForeColor = System.Drawing.Color.Blue;
            this.gbWebService.Location = new System.Drawing.Point(652, 366);
            this.gbWebService.Name = "gbWebService";
            this.gbWebService.Size = new System.Drawing.Size(584, 341);
            this.gbWebService.TabIndex = 19;
            this.gbWebService.TabStop = false;
            this.gbWebService.Text = "Norvira Data Cloud Settings";
            // 
            // lkCreditDetail
            // 
            this.lkCreditDetail.AutoSize = true;
            this.lkCreditDetail.BackColor = System.Drawing.Color.Transparent;
            this.lkCreditDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCreditDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkCreditDetail.Location = new System.Drawing.Point(187, 293);
            this.lkCreditDetail.Name = "lkCreditDetail";
            this.lkCreditDetail.Size = new System.Drawing.Size(114, 13);
            this.lkCreditDetail.TabIndex = 94;
            this.lkCreditDetail.TabStop = true;
            this.lkCreditDetail.Text = "Get Credit Detail Info...";
            this.lkCreditDetail.Visible = false;
            this.lkCreditDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCreditDetail_LinkClicked);
            // 
            // stCreditInfo
            // 
            this.stCreditInfo.AutoSize = true;
            this.stCreditInfo.BackColor = System.Drawing.Color.Transparent;
            this.stCreditInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCreditInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCreditInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stCreditInfo.Location = new System.Drawing.Point(90, 40);
            this.stCreditInfo.Name = "stCreditInfo";
            this.stCreditInfo.Size = new System.Drawing.Size(83, 13);
            this.stCreditInfo.TabIndex = 93;
            this.stCreditInfo.Text = "Available Credit:";
            this.stCreditInfo.Visible = false;
            // 
            // edWSProxyPassword
            // 
            this.edWSProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWSProxyPassword.Location = new System.Drawing.Point(447, 137);
            this.edWSProxyPassword.Name = "edWSProxyPassword";
            this.edWSProxyPassword.Size = new System.Drawing.Size(125, 20);
            this.edWSProxyPassword.TabIndex = 10;
            this.edWSProxyPassword.UseSystemPasswordChar = true;
            // 
            // stWSProxyPassword
            // 
            this.stWSProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.stWSProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSProxyPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSProxyPassword.Location = new System.Drawing.Point(362, 137);
            this.stWSProxyPassword.Name = "stWSProxyPassword";
            this.stWSProxyPassword.Size = new System.Drawing.Size(79, 20);
            this.stWSProxyPassword.TabIndex = 9;
            this.stWSProxyPassword.Text = "Password:";
            this.stWSProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edWSProxyUser
            // 
            this.edWSProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWSProxyUser.Location = new System.Drawing.Point(227, 137);
            this.edWSProxyUser.Name = "edWSProxyUser";
            this.edWSProxyUser.Size = new System.Drawing.Size(125, 20);
            this.edWSProxyUser.TabIndex = 8;
            // 
            // stWSProxyUser
            // 
            this.stWSProxyUser.BackColor = System.Drawing.Color.Transparent;
            this.stWSProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSProxyUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSProxyUser.Location = new System.Drawing.Point(137, 137);
            this.stWSProxyUser.Name = "stWSProxyUser";
            this.stWSProxyUser.Size = new System.Drawing.Size(84, 20);
            this.stWSProxyUser.TabIndex = 7;
            this.stWSProxyUser.Text = "User Name:";
            this.stWSProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stWSProxy1
            // 
            this.stWSProxy1.BackColor = System.Drawing.Color.Transparent;
            this.stWSProxy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSProxy1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSProxy1.Location = new System.Drawing.Point(184, 88);
            this.stWSProxy1.Name = "stWSProxy1";
            this.stWSProxy1.Size = new System.Drawing.Size(388, 20);
            this.stWSProxy1.TabIndex = 4;
            this.stWSProxy1.Text = "(URL specified below in the format URL:port)";
            this.stWSProxy1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edWSProxy
            // 
            this.edWSProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWSProxy.Location = new System.Drawing.Point(162, 112);
            this.edWSProxy.Name = "edWSProxy";
            this.edWSProxy.Size = new System.Drawing.Size(410, 20);
            this.edWSProxy.TabIndex = 6;
            // 
            // stWSProxy
            // 
            this.stWSProxy.BackColor = System.Drawing.Color.Transparent;
            this.stWSProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSProxy.Location = new System.Drawing.Point(6, 111);
            this.stWSProxy.Name = "stWSProxy";
            this.stWSProxy.Size = new System.Drawing.Size(153, 20);
            this.stWSProxy.TabIndex = 5;
            this.stWSProxy.Text = "Proxy URL:";
            this.stWSProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbWSProxy
            // 
            this.cbWSProxy.BackColor = System.Drawing.Color.Transparent;
            this.cbWSProxy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbWSProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWSProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbWSProxy.Location = new System.Drawing.Point(53, 91);
            this.cbWSProxy.Name = "cbWSProxy";
            this.cbWSProxy.Size = new System.Drawing.Size(125, 17);
            this.cbWSProxy.TabIndex = 3;
            this.cbWSProxy.Text = "Use Proxy:";
            this.cbWSProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbWSProxy.UseVisualStyleBackColor = false;
            this.cbWSProxy.CheckedChanged += new System.EventHandler(this.cbWSProxy_CheckedChanged);
            // 
            // stWSThreads1
            // 
            this.stWSThreads1.BackColor = System.Drawing.Color.Transparent;
            this.stWSThreads1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSThreads1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSThreads1.Location = new System.Drawing.Point(233, 174);
            this.stWSThreads1.Name = "stWSThreads1";
            this.stWSThreads1.Size = new System.Drawing.Size(266, 20);
            this.stWSThreads1.TabIndex = 14;
            this.stWSThreads1.Text = "number of simultaneous transactions";
            this.stWSThreads1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stWSThreads
            // 
            this.stWSThreads.BackColor = System.Drawing.Color.Transparent;
            this.stWSThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSThreads.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSThreads.Location = new System.Drawing.Point(6, 174);
            this.stWSThreads.Name = "stWSThreads";
            this.stWSThreads.Size = new System.Drawing.Size(153, 20);
            this.stWSThreads.TabIndex = 12;
            this.stWSThreads.Text = "Maximum Threads:";
            this.stWSThreads.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edWSThreads
            // 
            this.edWSThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWSThreads.Location = new System.Drawing.Point(165, 174);
            this.edWSThreads.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.edWSThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edWSThreads.Name = "edWSThreads";
            this.edWSThreads.Size = new System.Drawing.Size(62, 20);
            this.edWSThreads.TabIndex = 13;
            this.edWSThreads.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // cbWSAbortOnFailure
            // 
            this.cbWSAbortOnFailure.BackColor = System.Drawing.Color.Transparent;
            this.cbWSAbortOnFailure.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbWSAbortOnFailure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWSAbortOnFailure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbWSAbortOnFailure.Location = new System.Drawing.Point(45, 267);
            this.cbWSAbortOnFailure.Name = "cbWSAbortOnFailure";
            this.cbWSAbortOnFailure.Size = new System.Drawing.Size(133, 17);
            this.cbWSAbortOnFailure.TabIndex = 21;
            this.cbWSAbortOnFailure.Text = "Abort on Critical Error:";
            this.cbWSAbortOnFailure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbWSAbortOnFailure.UseVisualStyleBackColor = false;
            // 
            // stWSTransactionSize1
            // 
            this.stWSTransactionSize1.BackColor = System.Drawing.Color.Transparent;
            this.stWSTransactionSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSTransactionSize1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSTransactionSize1.Location = new System.Drawing.Point(233, 215);
            this.stWSTransactionSize1.Name = "stWSTransactionSize1";
            this.stWSTransactionSize1.Size = new System.Drawing.Size(266, 20);
            this.stWSTransactionSize1.TabIndex = 17;
            this.stWSTransactionSize1.Text = "number of records to send per transaction";
            this.stWSTransactionSize1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stWSTransactionSize1.Visible = false;
            // 
            // stWSTransactionSize
            // 
            this.stWSTransactionSize.BackColor = System.Drawing.Color.Transparent;
            this.stWSTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSTransactionSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSTransactionSize.Location = new System.Drawing.Point(6, 215);
            this.stWSTransactionSize.Name = "stWSTransactionSize";
            this.stWSTransactionSize.Size = new System.Drawing.Size(153, 20);
            this.stWSTransactionSize.TabIndex = 15;
            this.stWSTransactionSize.Text = "Maximum Transaction Size:";
            this.stWSTransactionSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stWSTransactionSize.Visible = false;
            // 
            // edWSTransactionSize
            // 
            this.edWSTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWSTransactionSize.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.edWSTransactionSize.Location = new System.Drawing.Point(165, 218);
            this.edWSTransactionSize.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.edWSTransactionSize.Name = "edWSTransactionSize";
            this.edWSTransactionSize.Size = new System.Drawing.Size(62, 20);
            this.edWSTransactionSize.TabIndex = 16;
            this.edWSTransactionSize.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.edWSTransactionSize.Visible = false;
            // 
            // cbWSCompressed
            // 
            this.cbWSCompressed.BackColor = System.Drawing.Color.Transparent;
            this.cbWSCompressed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbWSCompressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWSCompressed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbWSCompressed.Location = new System.Drawing.Point(45, 160);
            this.cbWSCompressed.Name = "cbWSCompressed";
            this.cbWSCompressed.Size = new System.Drawing.Size(133, 17);
            this.cbWSCompressed.TabIndex = 11;
            this.cbWSCompressed.Text = "Enable Compression:";
            this.cbWSCompressed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbWSCompressed.UseVisualStyleBackColor = false;
            // 
            // stWSRetries1
            // 
            this.stWSRetries1.BackColor = System.Drawing.Color.Transparent;
            this.stWSRetries1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSRetries1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSRetries1.Location = new System.Drawing.Point(233, 241);
            this.stWSRetries1.Name = "stWSRetries1";
            this.stWSRetries1.Size = new System.Drawing.Size(266, 20);
            this.stWSRetries1.TabIndex = 20;
            this.stWSRetries1.Text = "number of failed request attempts";
            this.stWSRetries1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stWSRetries
            // 
            this.stWSRetries.BackColor = System.Drawing.Color.Transparent;
            this.stWSRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSRetries.Location = new System.Drawing.Point(6, 241);
            this.stWSRetries.Name = "stWSRetries";
            this.stWSRetries.Size = new System.Drawing.Size(153, 20);
            this.stWSRetries.TabIndex = 18;
            this.stWSRetries.Text = "Number of Retries:";
            this.stWSRetries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edWSRetries
            // 
            this.edWSRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWSRetries.Location = new System.Drawing.Point(165, 241);
            this.edWSRetries.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.edWSRetries.Name = "edWSRetries";
            this.edWSRetries.Size = new System.Drawing.Size(62, 20);
            this.edWSRetries.TabIndex = 19;
            this.edWSRetries.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // stWSTimeOut1
            // 
            this.stWSTimeOut1.BackColor = System.Drawing.Color.Transparent;
            this.stWSTimeOut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSTimeOut1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSTimeOut1.Location = new System.Drawing.Point(233, 195);
            this.stWSTimeOut1.Name = "stWSTimeOut1";
            this.stWSTimeOut1.Size = new System.Drawing.Size(266, 20);
            this.stWSTimeOut1.TabIndex = 12;
            this.stWSTimeOut1.Text = "seconds to wait before a request times out";
            this.stWSTimeOut1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stWSTimeOut
            // 
            this.stWSTimeOut.BackColor = System.Drawing.Color.Transparent;
            this.stWSTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSTimeOut.Location = new System.Drawing.Point(6, 195);
            this.stWSTimeOut.Name = "stWSTimeOut";
            this.stWSTimeOut.Size = new System.Drawing.Size(153, 20);
            this.stWSTimeOut.TabIndex = 10;
            this.stWSTimeOut.Text = "Request Timeout:";
            this.stWSTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edWSTimeOut
            // 
            this.edWSTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWSTimeOut.Location = new System.Drawing.Point(165, 195);
            this.edWSTimeOut.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.edWSTimeOut.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edWSTimeOut.Name = "edWSTimeOut";
            this.edWSTimeOut.Size = new System.Drawing.Size(62, 20);
            this.edWSTimeOut.TabIndex = 11;
            this.edWSTimeOut.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // cevneVoTest
            // 
            this.cevneVoTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cevneVoTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cevneVoTest.Location = new System.Drawing.Point(9, 291);
            this.cevneVoTest.Name = "cevneVoTest";
            this.cevneVoTest.Size = new System.Drawing.Size(139, 23);
            this.cevneVoTest.TabIndex = 22;
            this.cevneVoTest.Text = "Test Configuration...";
            this.cevneVoTest.UseVisualStyleBackColor = true;
            this.cevneVoTest.Click += new System.EventHandler(this.cevneVoTest_Click);
            // 
            // edWSCustomerId
            // 
            this.edWSCustomerId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWSCustomerId.Location = new System.Drawing.Point(165, 16);
            this.edWSCustomerId.Name = "edWSCustomerId";
            this.edWSCustomerId.ReadOnly = true;
            this.edWSCustomerId.Size = new System.Drawing.Size(195, 20);
            this.edWSCustomerId.TabIndex = 1;
            // 
            // stWSWarning
            // 
            this.stWSWarning.BackColor = System.Drawing.Color.Transparent;
            this.stWSWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSWarning.ForeColor = System.Drawing.Color.Brown;
            this.stWSWarning.Location = new System.Drawing.Point(8, 59);
            this.stWSWarning.Name = "stWSWarning";
            this.stWSWarning.Size = new System.Drawing.Size(570, 33);
            this.stWSWarning.TabIndex = 2;
            this.stWSWarning.Text = "Only change the settings below under the direction of Norvira Data's support staff. Please leave them alone unless instructed otherwise.";
            // 
            // stWSCustomerId
            // 
            this.stWSCustomerId.BackColor = System.Drawing.Color.Transparent;
            this.stWSCustomerId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stWSCustomerId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWSCustomerId.Location = new System.Drawing.Point(6, 16);
            this.stWSCustomerId.Name = "stWSCustomerId";
            this.stWSCustomerId.Size = new System.Drawing.Size(153, 20);
            this.stWSCustomerId.TabIndex = 0;
            this.stWSCustomerId.Text = "Customer ID:";
            this.stWSCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AdvancedConfigurationForm
            // 
            this.ClientSize = new System.Drawing.Size(1244, 777);
            this.Controls.Add(this.gbWebService);
            this.Controls.Add(this.gbAppliance);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.ShowInTaskbar = false;
            this.Text = "Advanced Configuration ";
            this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbProcessingMode.ResumeLayout(false);
            this.gbProcessingMode.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panOtherOptions.ResumeLayout(false);
            this.btnPannel.ResumeLayout(false);
            this.gbAppliance.ResumeLayout(false);
            this.gbAppliance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edAppThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAppTransactionSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAppRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAppTimeOut)).EndInit();
            this.gbWebService.ResumeLayout(false);
            this.gbWebService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edWSThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWSTransactionSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWSRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWSTimeOut)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbProcessingMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panOtherOptions;
        private System.Windows.Forms.LinkLabel stAppliance;
        private System.Windows.Forms.Label stWebService;
        private System.Windows.Forms.RadioButton rbAppliance;
        private System.Windows.Forms.RadioButton rbWebService;
        private System.Windows.Forms.TextBox edLicense;
        private System.Windows.Forms.Label stLicense;
        private System.Windows.Forms.Panel btnPannel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.GroupBox gbAppliance;
        private System.Windows.Forms.TextBox edAppProxyPassword;
        private System.Windows.Forms.Label stAppProxyPassword;
        private System.Windows.Forms.TextBox edAppProxyUser;
        private System.Windows.Forms.Label stAppProxyUser;
        private System.Windows.Forms.Label stAppProxy1;
        private System.Windows.Forms.TextBox edAppProxy;
        private System.Windows.Forms.Label stAppProxy;
        private System.Windows.Forms.CheckBox cbAppProxy;
        private System.Windows.Forms.Label stAppWSBackup;
        private System.Windows.Forms.CheckBox cbAppWSBackup;
        private System.Windows.Forms.Label stAppThreads1;
        private System.Windows.Forms.Label stAppThreads;
        private System.Windows.Forms.NumericUpDown edAppThreads;
        private System.Windows.Forms.CheckBox cbAppAbortOnFailure;
        private System.Windows.Forms.Label stAppTransactionSize1;
        private System.Windows.Forms.Label stAppTransactionSize;
        private System.Windows.Forms.NumericUpDown edAppTransactionSize;
        private System.Windows.Forms.CheckBox cbAppCompressed;
        private System.Windows.Forms.Label stAppRetries1;
        private System.Windows.Forms.Label stAppRetries;
        private System.Windows.Forms.NumericUpDown edAppRetries;
        private System.Windows.Forms.Label stAppTimeOut1;
        private System.Windows.Forms.Label stApptimeOut;
        private System.Windows.Forms.NumericUpDown edAppTimeOut;
        private System.Windows.Forms.Button cmdApplianceTest;
        private System.Windows.Forms.TextBox edAppURL;
        private System.Windows.Forms.Label stAppURL;
        private System.Windows.Forms.GroupBox gbWebService;
        private System.Windows.Forms.TextBox edWSProxyPassword;
        private System.Windows.Forms.Label stWSProxyPassword;
        private System.Windows.Forms.TextBox edWSProxyUser;
        private System.Windows.Forms.Label stWSProxyUser;
        private System.Windows.Forms.Label stWSProxy1;
        private System.Windows.Forms.TextBox edWSProxy;
        private System.Windows.Forms.Label stWSProxy;
        private System.Windows.Forms.CheckBox cbWSProxy;
        private System.Windows.Forms.Label stWSThreads1;
        private System.Windows.Forms.Label stWSThreads;
        private System.Windows.Forms.NumericUpDown edWSThreads;
        private System.Windows.Forms.CheckBox cbWSAbortOnFailure;
        private System.Windows.Forms.Label stWSTransactionSize1;
        private System.Windows.Forms.Label stWSTransactionSize;
        private System.Windows.Forms.NumericUpDown edWSTransactionSize;
        private System.Windows.Forms.CheckBox cbWSCompressed;
        private System.Windows.Forms.Label stWSRetries1;
        private System.Windows.Forms.Label stWSRetries;
        private System.Windows.Forms.NumericUpDown edWSRetries;
        private System.Windows.Forms.Label stWSTimeOut1;
        private System.Windows.Forms.Label stWSTimeOut;
        private System.Windows.Forms.NumericUpDown edWSTimeOut;
        private System.Windows.Forms.Button cevneVoTest;
        private System.Windows.Forms.TextBox edWSCustomerId;
        private System.Windows.Forms.Label stWSWarning;
        private System.Windows.Forms.Label stWSCustomerId;
        private System.Windows.Forms.LinkLabel lkCommunityEdition;
        private System.Windows.Forms.RadioButton rbCommunity;
        private System.Windows.Forms.LinkLabel lkCreditDetail;
        private System.Windows.Forms.Label stCreditInfo;
    }
}
