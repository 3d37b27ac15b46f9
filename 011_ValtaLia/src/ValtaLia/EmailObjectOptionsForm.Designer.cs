namespace ValtaLia
{
    partial class EmailObjectOptionsForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailObjectOptionsForm));
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.bnUpdateDomains = new System.Windows.Forms.CheckBox();
            this.bnStandardizeCasing = new System.Windows.Forms.CheckBox();
            this.bnCorrectSyntax = new System.Windows.Forms.CheckBox();
            this.cbMailBox = new QuadeVik.MDFieldComboBox();
            this.stPEMailBox = new System.Windows.Forms.Label();
            this.cbDomain = new QuadeVik.MDFieldComboBox();
            this.stDomain = new System.Windows.Forms.Label();
            this.cbTopLevelDomain = new QuadeVik.MDFieldComboBox();
            this.stTopLevelDomain = new System.Windows.Forms.Label();
            this.stTopLevelDomainDesc = new System.Windows.Forms.Label();
            this.cbTopLevelDomainDesc = new QuadeVik.MDFieldComboBox();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.gbOutput = new System.Windows.Forms.GroupBox();
            this.cbDateChecked = new QuadeVik.MDFieldComboBox();
            this.stDateChecked = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.gbLookUpOptions = new System.Windows.Forms.GroupBox();
            this.bnFuzzyLookup = new System.Windows.Forms.CheckBox();
            this.bnDatabaseLookup = new System.Windows.Forms.CheckBox();
            this.rbnExpressMode = new System.Windows.Forms.RadioButton();
            this.rbnPremiumMode = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbOptTimeToWait = new System.Windows.Forms.Label();
            this.nudPOptTimeToWait = new System.Windows.Forms.NumericUpDown();
            this.gbOptions.SuspendLayout();
            this.gbOutput.SuspendLayout();
            this.gbLookUpOptions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPOptTimeToWait)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(202, 448);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(121, 448);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // bnUpdateDomains
            // 
            this.bnUpdateDomains.AutoSize = true;
            this.bnUpdateDomains.BackColor = System.Drawing.Color.Transparent;
            this.bnUpdateDomains.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnUpdateDomains.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnUpdateDomains.Location = new System.Drawing.Point(12, 59);
            this.bnUpdateDomains.Name = "bnUpdateDomains";
            this.bnUpdateDomains.Size = new System.Drawing.Size(105, 17);
            this.bnUpdateDomains.TabIndex = 4;
            this.bnUpdateDomains.Text = "Update Domains";
            this.bnUpdateDomains.UseVisualStyleBackColor = false;
            // 
            // bnStandardizeCasing
            // 
            this.bnStandardizeCasing.AutoSize = true;
            this.bnStandardizeCasing.BackColor = System.Drawing.Color.Transparent;
            this.bnStandardizeCasing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnStandardizeCasing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnStandardizeCasing.Location = new System.Drawing.Point(12, 39);
            this.bnStandardizeCasing.Name = "bnStandardizeCasing";
            this.bnStandardizeCasing.Size = new System.Drawing.Size(117, 17);
            this.bnStandardizeCasing.TabIndex = 3;
            this.bnStandardizeCasing.Text = "Standardize Casing";
            this.bnStandardizeCasing.UseVisualStyleBackColor = false;
            // 
            // bnCorrectSyntax
            // 
            this.bnCorrectSyntax.AutoSize = true;
            this.bnCorrectSyntax.BackColor = System.Drawing.Color.Transparent;
            this.bnCorrectSyntax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnCorrectSyntax.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnCorrectSyntax.Location = new System.Drawing.Point(12, 19);
            this.bnCorrectSyntax.Name = "bnCorrectSyntax";
            this.bnCorrectSyntax.Size = new System.Drawing.Size(123, 17);
            this.bnCorrectSyntax.TabIndex = 0;
            this.bnCorrectSyntax.Text = "Correct Email Syntax";
            this.bnCorrectSyntax.UseVisualStyleBackColor = false;
            // 
            // cbMailBox
            // 
            this.cbMailBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMailBox.FormattingEnabled = true;
            this.cbMailBox.Location = new System.Drawing.Point(170, 13);
            this.cbMailBox.Name = "cbMailBox";
            this.cbMailBox.Size = new System.Drawing.Size(164, 21);
            this.cbMailBox.TabIndex = 1;
            // 
            // stPEMailBox
            // 
            this.stPEMailBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPEMailBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEMailBox.Location = new System.Drawing.Point(8, 14);
            this.stPEMailBox.Name = "stPEMailBox";
            this.stPEMailBox.Size = new System.Drawing.Size(156, 20);
            this.stPEMailBox.TabIndex = 0;
            this.stPEMailBox.Text = "Mail Box Name:";
            this.stPEMailBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDomain
            // 
            this.cbDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDomain.FormattingEnabled = true;
            this.cbDomain.Location = new System.Drawing.Point(170, 36);
            this.cbDomain.Name = "cbDomain";
            this.cbDomain.Size = new System.Drawing.Size(164, 21);
            this.cbDomain.TabIndex = 3;
            // 
            // stDomain
            // 
            this.stDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDomain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDomain.Location = new System.Drawing.Point(7, 36);
            this.stDomain.Name = "stDomain";
            this.stDomain.Size = new System.Drawing.Size(156, 20);
            this.stDomain.TabIndex = 2;
            this.stDomain.Text = "Domain Name:";
            this.stDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTopLevelDomain
            // 
            this.cbTopLevelDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTopLevelDomain.FormattingEnabled = true;
            this.cbTopLevelDomain.Location = new System.Drawing.Point(170, 59);
            this.cbTopLevelDomain.Name = "cbTopLevelDomain";
            this.cbTopLevelDomain.Size = new System.Drawing.Size(164, 21);
            this.cbTopLevelDomain.TabIndex = 5;
            // 
            // stTopLevelDomain
            // 
            this.stTopLevelDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTopLevelDomain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTopLevelDomain.Location = new System.Drawing.Point(8, 59);
            this.stTopLevelDomain.Name = "stTopLevelDomain";
            this.stTopLevelDomain.Size = new System.Drawing.Size(156, 20);
            this.stTopLevelDomain.TabIndex = 4;
            this.stTopLevelDomain.Text = "Top Level Domain:";
            this.stTopLevelDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stTopLevelDomainDesc
            // 
            this.stTopLevelDomainDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTopLevelDomainDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTopLevelDomainDesc.Location = new System.Drawing.Point(8, 84);
            this.stTopLevelDomainDesc.Name = "stTopLevelDomainDesc";
            this.stTopLevelDomainDesc.Size = new System.Drawing.Size(156, 20);
            this.stTopLevelDomainDesc.TabIndex = 6;
            this.stTopLevelDomainDesc.Text = "Top Level Domain Description:";
            this.stTopLevelDomainDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTopLevelDomainDesc
            // 
            this.cbTopLevelDomainDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTopLevelDomainDesc.FormattingEnabled = true;
            this.cbTopLevelDomainDesc.Location = new System.Drawing.Point(170, 82);
            this.cbTopLevelDomainDesc.Name = "cbTopLevelDomainDesc";
            this.cbTopLevelDomainDesc.Size = new System.Drawing.Size(164, 21);
            this.cbTopLevelDomainDesc.TabIndex = 7;
            // 
            // gbOptions
            // 
            this.gbOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbOptions.Controls.Add(this.bnCorrectSyntax);
            this.gbOptions.Controls.Add(this.bnStandardizeCasing);
            this.gbOptions.Controls.Add(this.bnUpdateDomains);
            this.gbOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbOptions.Location = new System.Drawing.Point(10, 4);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(346, 84);
            this.gbOptions.TabIndex = 0;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "Email Standardize Options";
            // 
            // gbOutput
            // 
            this.gbOutput.BackColor = System.Drawing.Color.Transparent;
            this.gbOutput.Controls.Add(this.cbDateChecked);
            this.gbOutput.Controls.Add(this.stDateChecked);
            this.gbOutput.Controls.Add(this.stPEMailBox);
            this.gbOutput.Controls.Add(this.cbTopLevelDomainDesc);
            this.gbOutput.Controls.Add(this.cbMailBox);
            this.gbOutput.Controls.Add(this.stTopLevelDomainDesc);
            this.gbOutput.Controls.Add(this.stTopLevelDomain);
            this.gbOutput.Controls.Add(this.cbDomain);
            this.gbOutput.Controls.Add(this.cbTopLevelDomain);
            this.gbOutput.Controls.Add(this.stDomain);
            this.gbOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbOutput.Location = new System.Drawing.Point(11, 299);
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.Size = new System.Drawing.Size(346, 143);
            this.gbOutput.TabIndex = 1;
            this.gbOutput.TabStop = false;
            this.gbOutput.Text = "Output Columns";
            // 
            // cbDateChecked
            // 
            this.cbDateChecked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDateChecked.FormattingEnabled = true;
            this.cbDateChecked.Location = new System.Drawing.Point(170, 105);
            this.cbDateChecked.Name = "cbDateChecked";
            this.cbDateChecked.Size = new System.Drawing.Size(164, 21);
            this.cbDateChecked.TabIndex = 9;
            // 
            // stDateChecked
            // 
            this.stDateChecked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDateChecked.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDateChecked.Location = new System.Drawing.Point(8, 107);
            this.stDateChecked.Name = "stDateChecked";
            this.stDateChecked.Size = new System.Drawing.Size(156, 20);
            this.stDateChecked.TabIndex = 8;
            this.stDateChecked.Text = "DateChecked:";
            this.stDateChecked.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(283, 448);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 4;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // gbLookUpOptions
            // 
            this.gbLookUpOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbLookUpOptions.Controls.Add(this.bnFuzzyLookup);
            this.gbLookUpOptions.Controls.Add(this.bnDatabaseLookup);
            this.gbLookUpOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLookUpOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbLookUpOptions.Location = new System.Drawing.Point(10, 93);
            this.gbLookUpOptions.Name = "gbLookUpOptions";
            this.gbLookUpOptions.Size = new System.Drawing.Size(346, 61);
            this.gbLookUpOptions.TabIndex = 5;
            this.gbLookUpOptions.TabStop = false;
            this.gbLookUpOptions.Text = "Lookup Options";
            // 
            // bnFuzzyLookup
            // 
            this.bnFuzzyLookup.AutoSize = true;
            this.bnFuzzyLookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnFuzzyLookup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnFuzzyLookup.Location = new System.Drawing.Point(12, 39);
            this.bnFuzzyLookup.Name = "bnFuzzyLookup";
            this.bnFuzzyLookup.Size = new System.Drawing.Size(131, 17);
            this.bnFuzzyLookup.TabIndex = 5;
            this.bnFuzzyLookup.Text = "Perform Fuzzy Lookup";
            this.bnFuzzyLookup.UseVisualStyleBackColor = true;
            // 
            // bnDatabaseLookup
            // 
            this.bnDatabaseLookup.AutoSize = true;
            this.bnDatabaseLookup.BackColor = System.Drawing.Color.Transparent;
            this.bnDatabaseLookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnDatabaseLookup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnDatabaseLookup.Location = new System.Drawing.Point(12, 19);
            this.bnDatabaseLookup.Name = "bnDatabaseLookup";
            this.bnDatabaseLookup.Size = new System.Drawing.Size(150, 17);
            this.bnDatabaseLookup.TabIndex = 1;
            this.bnDatabaseLookup.Text = "Perform Database Lookup";
            this.bnDatabaseLookup.UseVisualStyleBackColor = false;
            // 
            // rbnExpressMode
            // 
            this.rbnExpressMode.AutoSize = true;
            this.rbnExpressMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnExpressMode.ForeColor = System.Drawing.Color.Black;
            this.rbnExpressMode.Location = new System.Drawing.Point(13, 16);
            this.rbnExpressMode.Name = "rbnExpressMode";
            this.rbnExpressMode.Size = new System.Drawing.Size(92, 17);
            this.rbnExpressMode.TabIndex = 7;
            this.rbnExpressMode.TabStop = true;
            this.rbnExpressMode.Text = "Express Mode";
            this.rbnExpressMode.UseVisualStyleBackColor = true;
            this.rbnExpressMode.CheckedChanged += new System.EventHandler(this.rbnMailboxMode_CheckedChanged);
            // 
            // rbnPremiumMode
            // 
            this.rbnPremiumMode.AutoSize = true;
            this.rbnPremiumMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnPremiumMode.ForeColor = System.Drawing.Color.Black;
            this.rbnPremiumMode.Location = new System.Drawing.Point(13, 55);
            this.rbnPremiumMode.Name = "rbnPremiumMode";
            this.rbnPremiumMode.Size = new System.Drawing.Size(95, 17);
            this.rbnPremiumMode.TabIndex = 9;
            this.rbnPremiumMode.TabStop = true;
            this.rbnPremiumMode.Text = "Premium Mode";
            this.rbnPremiumMode.UseVisualStyleBackColor = true;
            this.rbnPremiumMode.CheckedChanged += new System.EventHandler(this.rbnMailboxMode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(45, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Perform real time, live validation of email addresses.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(45, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(299, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Quickly validates against database of known email addresses.";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.lbOptTimeToWait);
            this.groupBox1.Controls.Add(this.nudPOptTimeToWait);
            this.groupBox1.Controls.Add(this.rbnPremiumMode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.rbnExpressMode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(10, 161);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(346, 136);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mailbox Verification Options";
            // 
            // lbOptTimeToWait
            // 
            this.lbOptTimeToWait.BackColor = System.Drawing.Color.Transparent;
            this.lbOptTimeToWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbOptTimeToWait.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbOptTimeToWait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbOptTimeToWait.Location = new System.Drawing.Point(5, 97);
            this.lbOptTimeToWait.Name = "lbOptTimeToWait";
            this.lbOptTimeToWait.Size = new System.Drawing.Size(88, 20);
            this.lbOptTimeToWait.TabIndex = 54;
            this.lbOptTimeToWait.Text = "Time To Wait:";
            this.lbOptTimeToWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudPOptTimeToWait
            // 
            this.nudPOptTimeToWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nudPOptTimeToWait.Location = new System.Drawing.Point(116, 97);
            this.nudPOptTimeToWait.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
            this.nudPOptTimeToWait.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudPOptTimeToWait.Name = "nudPOptTimeToWait";
            this.nudPOptTimeToWait.Size = new System.Drawing.Size(117, 20);
            this.nudPOptTimeToWait.TabIndex = 55;
            this.nudPOptTimeToWait.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // EmailObjectOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 480);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbLookUpOptions);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.gbOutput);
            this.Controls.Add(this.gbOptions);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailObjectOptionsForm";
            this.ShowInTaskbar = false;
            this.Text = "Email Options & Additional Output Columns";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.EmailObjectOptionsForm_Activated);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.gbOutput.ResumeLayout(false);
            this.gbLookUpOptions.ResumeLayout(false);
            this.gbLookUpOptions.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPOptTimeToWait)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.CheckBox bnUpdateDomains;
        private System.Windows.Forms.CheckBox bnStandardizeCasing;
        private System.Windows.Forms.CheckBox bnCorrectSyntax;
        private QuadeVik.MDFieldComboBox cbMailBox;
        private System.Windows.Forms.Label stPEMailBox;
        private QuadeVik.MDFieldComboBox cbDomain;
        private System.Windows.Forms.Label stDomain;
        private QuadeVik.MDFieldComboBox cbTopLevelDomain;
        private System.Windows.Forms.Label stTopLevelDomain;
        private System.Windows.Forms.Label stTopLevelDomainDesc;
        private QuadeVik.MDFieldComboBox cbTopLevelDomainDesc;
        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.GroupBox gbOutput;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.GroupBox gbLookUpOptions;
        private System.Windows.Forms.CheckBox bnFuzzyLookup;
        private System.Windows.Forms.CheckBox bnDatabaseLookup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbnPremiumMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbnExpressMode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbOptTimeToWait;
        private System.Windows.Forms.NumericUpDown nudPOptTimeToWait;
        private QuadeVik.MDFieldComboBox cbDateChecked;
        private System.Windows.Forms.Label stDateChecked;
    }
}
