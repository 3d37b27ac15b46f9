namespace TellaTor
{
    partial class AdvancedConfigurationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TellaTor.AdvancedConfigurationForm));
            this.stCustomerId = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdTest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.edTimeOut = new System.Windows.Forms.NumericUpDown();
            this.stTimeOut = new System.Windows.Forms.Label();
            this.stTimeOut1 = new System.Windows.Forms.Label();
            this.stRetries1 = new System.Windows.Forms.Label();
            this.stRetries = new System.Windows.Forms.Label();
            this.edRetries = new System.Windows.Forms.NumericUpDown();
            this.edCustomerId = new System.Windows.Forms.TextBox();
            this.cbCompressed = new System.Windows.Forms.CheckBox();
            this.stTransactionSize1 = new System.Windows.Forms.Label();
            this.stTransactionSize = new System.Windows.Forms.Label();
            this.edTransactionSize = new System.Windows.Forms.NumericUpDown();
            this.cbAbortOnFailure = new System.Windows.Forms.CheckBox();
            this.stThreads1 = new System.Windows.Forms.Label();
            this.stThreads = new System.Windows.Forms.Label();
            this.edThreads = new System.Windows.Forms.NumericUpDown();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.edLicense = new System.Windows.Forms.TextBox();
            this.stLicense = new System.Windows.Forms.Label();
            this.stProxy1 = new System.Windows.Forms.Label();
            this.edProxy = new System.Windows.Forms.TextBox();
            this.stProxy = new System.Windows.Forms.Label();
            this.cbProxy = new System.Windows.Forms.CheckBox();
            this.edProxyUser = new System.Windows.Forms.TextBox();
            this.stProxyUser = new System.Windows.Forms.Label();
            this.edProxyPassword = new System.Windows.Forms.TextBox();
            this.stProxyPassword = new System.Windows.Forms.Label();
            this.stStatusMsg = new System.Windows.Forms.Label();
            this.pbStatusProgress = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edThreads)).BeginInit();
            this.SuspendLayout();
            // 
            // stCustomerId
            // 
            this.stCustomerId.BackColor = System.Drawing.Color.Transparent;
            this.stCustomerId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCustomerId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCustomerId.Location = new System.Drawing.Point(2, 38);
            this.stCustomerId.Name = "stCustomerId";
            this.stCustomerId.Size = new System.Drawing.Size(170, 20);
            this.stCustomerId.TabIndex = 2;
            this.stCustomerId.Text = "Customer ID:";
            this.stCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(354, 359);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 28;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(270, 359);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 27;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdTest
            // 
            this.cmdTest.Location = new System.Drawing.Point(8, 359);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(139, 23);
            this.cmdTest.TabIndex = 30;
            this.cmdTest.Text = "Test Configuration...";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Brown;
            this.label1.Location = new System.Drawing.Point(1, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(509, 46);
            this.label1.TabIndex = 4;
            this.label1.Text = "Only change the settings below under the direction of Norvira Data\'s support staf" +
                "f. Please leave them alone unless instructed otherwise.";
            // 
            // edTimeOut
            // 
            this.edTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edTimeOut.Location = new System.Drawing.Point(177, 254);
            this.edTimeOut.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.edTimeOut.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edTimeOut.Name = "edTimeOut";
            this.edTimeOut.Size = new System.Drawing.Size(62, 20);
            this.edTimeOut.TabIndex = 21;
            this.edTimeOut.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // stTimeOut
            // 
            this.stTimeOut.BackColor = System.Drawing.Color.Transparent;
            this.stTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeOut.Location = new System.Drawing.Point(5, 254);
            this.stTimeOut.Name = "stTimeOut";
            this.stTimeOut.Size = new System.Drawing.Size(166, 20);
            this.stTimeOut.TabIndex = 20;
            this.stTimeOut.Text = "Request Timeout:";
            this.stTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stTimeOut1
            // 
            this.stTimeOut1.BackColor = System.Drawing.Color.Transparent;
            this.stTimeOut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTimeOut1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeOut1.Location = new System.Drawing.Point(245, 254);
            this.stTimeOut1.Name = "stTimeOut1";
            this.stTimeOut1.Size = new System.Drawing.Size(266, 20);
            this.stTimeOut1.TabIndex = 22;
            this.stTimeOut1.Text = "seconds to wait before a request times out";
            this.stTimeOut1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stRetries1
            // 
            this.stRetries1.BackColor = System.Drawing.Color.Transparent;
            this.stRetries1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stRetries1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRetries1.Location = new System.Drawing.Point(245, 280);
            this.stRetries1.Name = "stRetries1";
            this.stRetries1.Size = new System.Drawing.Size(266, 20);
            this.stRetries1.TabIndex = 25;
            this.stRetries1.Text = "number of failed request attempts";
            this.stRetries1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stRetries
            // 
            this.stRetries.BackColor = System.Drawing.Color.Transparent;
            this.stRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRetries.Location = new System.Drawing.Point(5, 280);
            this.stRetries.Name = "stRetries";
            this.stRetries.Size = new System.Drawing.Size(166, 20);
            this.stRetries.TabIndex = 23;
            this.stRetries.Text = "Number of Retries:";
            this.stRetries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edRetries
            // 
            this.edRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edRetries.Location = new System.Drawing.Point(177, 280);
            this.edRetries.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.edRetries.Name = "edRetries";
            this.edRetries.Size = new System.Drawing.Size(62, 20);
            this.edRetries.TabIndex = 24;
            this.edRetries.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // edCustomerId
            // 
            this.edCustomerId.Location = new System.Drawing.Point(177, 38);
            this.edCustomerId.Name = "edCustomerId";
            this.edCustomerId.ReadOnly = true;
            this.edCustomerId.Size = new System.Drawing.Size(106, 20);
            this.edCustomerId.TabIndex = 3;
            // 
            // cbCompressed
            // 
            this.cbCompressed.BackColor = System.Drawing.Color.Transparent;
            this.cbCompressed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCompressed.Location = new System.Drawing.Point(5, 179);
            this.cbCompressed.Name = "cbCompressed";
            this.cbCompressed.Size = new System.Drawing.Size(185, 17);
            this.cbCompressed.TabIndex = 13;
            this.cbCompressed.Text = "Enable Compression:";
            this.cbCompressed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCompressed.UseVisualStyleBackColor = false;
            // 
            // stTransactionSize1
            // 
            this.stTransactionSize1.BackColor = System.Drawing.Color.Transparent;
            this.stTransactionSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTransactionSize1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTransactionSize1.Location = new System.Drawing.Point(245, 228);
            this.stTransactionSize1.Name = "stTransactionSize1";
            this.stTransactionSize1.Size = new System.Drawing.Size(266, 20);
            this.stTransactionSize1.TabIndex = 19;
            this.stTransactionSize1.Text = "number of records to send per transaction";
            this.stTransactionSize1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stTransactionSize
            // 
            this.stTransactionSize.BackColor = System.Drawing.Color.Transparent;
            this.stTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTransactionSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTransactionSize.Location = new System.Drawing.Point(5, 228);
            this.stTransactionSize.Name = "stTransactionSize";
            this.stTransactionSize.Size = new System.Drawing.Size(166, 20);
            this.stTransactionSize.TabIndex = 17;
            this.stTransactionSize.Text = "Maximum Transaction Size:";
            this.stTransactionSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edTransactionSize
            // 
            this.edTransactionSize.Enabled = false;
            this.edTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edTransactionSize.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edTransactionSize.Location = new System.Drawing.Point(178, 228);
            this.edTransactionSize.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edTransactionSize.Name = "edTransactionSize";
            this.edTransactionSize.Size = new System.Drawing.Size(62, 20);
            this.edTransactionSize.TabIndex = 18;
            this.edTransactionSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edTransactionSize.Validating += new System.ComponentModel.CancelEventHandler(this.edTransactionSize_Validating);
            // 
            // cbAbortOnFailure
            // 
            this.cbAbortOnFailure.BackColor = System.Drawing.Color.Transparent;
            this.cbAbortOnFailure.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAbortOnFailure.Location = new System.Drawing.Point(5, 306);
            this.cbAbortOnFailure.Name = "cbAbortOnFailure";
            this.cbAbortOnFailure.Size = new System.Drawing.Size(185, 17);
            this.cbAbortOnFailure.TabIndex = 26;
            this.cbAbortOnFailure.Text = "Abort on Critical Errors:";
            this.cbAbortOnFailure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAbortOnFailure.UseVisualStyleBackColor = false;
            // 
            // stThreads1
            // 
            this.stThreads1.BackColor = System.Drawing.Color.Transparent;
            this.stThreads1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stThreads1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThreads1.Location = new System.Drawing.Point(245, 202);
            this.stThreads1.Name = "stThreads1";
            this.stThreads1.Size = new System.Drawing.Size(266, 20);
            this.stThreads1.TabIndex = 16;
            this.stThreads1.Text = "number of simultaneous transactions";
            this.stThreads1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stThreads
            // 
            this.stThreads.BackColor = System.Drawing.Color.Transparent;
            this.stThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stThreads.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThreads.Location = new System.Drawing.Point(5, 202);
            this.stThreads.Name = "stThreads";
            this.stThreads.Size = new System.Drawing.Size(166, 20);
            this.stThreads.TabIndex = 14;
            this.stThreads.Text = "Maximum Threads:";
            this.stThreads.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edThreads
            // 
            this.edThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edThreads.Location = new System.Drawing.Point(178, 202);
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
            this.edThreads.Size = new System.Drawing.Size(62, 20);
            this.edThreads.TabIndex = 15;
            this.edThreads.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(438, 358);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 29;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // edLicense
            // 
            this.edLicense.Location = new System.Drawing.Point(177, 12);
            this.edLicense.Name = "edLicense";
            this.edLicense.Size = new System.Drawing.Size(336, 20);
            this.edLicense.TabIndex = 1;
            this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicense.Location = new System.Drawing.Point(2, 12);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(170, 20);
            this.stLicense.TabIndex = 0;
            this.stLicense.Text = "License Key:";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stProxy1
            // 
            this.stProxy1.BackColor = System.Drawing.Color.Transparent;
            this.stProxy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stProxy1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxy1.Location = new System.Drawing.Point(194, 107);
            this.stProxy1.Name = "stProxy1";
            this.stProxy1.Size = new System.Drawing.Size(316, 20);
            this.stProxy1.TabIndex = 6;
            this.stProxy1.Text = "(URL specified below in the format URL:port)";
            this.stProxy1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edProxy
            // 
            this.edProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edProxy.Location = new System.Drawing.Point(177, 131);
            this.edProxy.Name = "edProxy";
            this.edProxy.Size = new System.Drawing.Size(334, 20);
            this.edProxy.TabIndex = 8;
            // 
            // stProxy
            // 
            this.stProxy.BackColor = System.Drawing.Color.Transparent;
            this.stProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxy.Location = new System.Drawing.Point(8, 130);
            this.stProxy.Name = "stProxy";
            this.stProxy.Size = new System.Drawing.Size(163, 20);
            this.stProxy.TabIndex = 7;
            this.stProxy.Text = "Proxy URL:";
            this.stProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProxy
            // 
            this.cbProxy.BackColor = System.Drawing.Color.Transparent;
            this.cbProxy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProxy.Location = new System.Drawing.Point(5, 110);
            this.cbProxy.Name = "cbProxy";
            this.cbProxy.Size = new System.Drawing.Size(185, 17);
            this.cbProxy.TabIndex = 5;
            this.cbProxy.Text = "Use Proxy:";
            this.cbProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbProxy.UseVisualStyleBackColor = false;
            this.cbProxy.CheckedChanged += new System.EventHandler(this.cbProxy_CheckedChanged);
            // 
            // edProxyUser
            // 
            this.edProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edProxyUser.Location = new System.Drawing.Point(265, 157);
            this.edProxyUser.Name = "edProxyUser";
            this.edProxyUser.Size = new System.Drawing.Size(80, 20);
            this.edProxyUser.TabIndex = 10;
            // 
            // stProxyUser
            // 
            this.stProxyUser.BackColor = System.Drawing.Color.Transparent;
            this.stProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stProxyUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxyUser.Location = new System.Drawing.Point(160, 156);
            this.stProxyUser.Name = "stProxyUser";
            this.stProxyUser.Size = new System.Drawing.Size(99, 20);
            this.stProxyUser.TabIndex = 9;
            this.stProxyUser.Text = "User Name:";
            this.stProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edProxyPassword
            // 
            this.edProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edProxyPassword.Location = new System.Drawing.Point(430, 157);
            this.edProxyPassword.Name = "edProxyPassword";
            this.edProxyPassword.Size = new System.Drawing.Size(80, 20);
            this.edProxyPassword.TabIndex = 12;
            this.edProxyPassword.UseSystemPasswordChar = true;
            // 
            // stProxyPassword
            // 
            this.stProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.stProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stProxyPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxyPassword.Location = new System.Drawing.Point(356, 156);
            this.stProxyPassword.Name = "stProxyPassword";
            this.stProxyPassword.Size = new System.Drawing.Size(68, 20);
            this.stProxyPassword.TabIndex = 11;
            this.stProxyPassword.Text = "Password:";
            this.stProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stStatusMsg
            // 
            this.stStatusMsg.BackColor = System.Drawing.Color.Transparent;
            this.stStatusMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stStatusMsg.Location = new System.Drawing.Point(12, 326);
            this.stStatusMsg.Name = "stStatusMsg";
            this.stStatusMsg.Size = new System.Drawing.Size(498, 12);
            this.stStatusMsg.TabIndex = 34;
            this.stStatusMsg.Text = "Verifying...";
            this.stStatusMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbStatusProgress
            // 
            this.pbStatusProgress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbStatusProgress.Location = new System.Drawing.Point(10, 341);
            this.pbStatusProgress.Name = "pbStatusProgress";
            this.pbStatusProgress.Size = new System.Drawing.Size(500, 12);
            this.pbStatusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbStatusProgress.TabIndex = 33;
            // 
            // AdvancedConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(526, 386);
            this.Controls.Add(this.stStatusMsg);
            this.Controls.Add(this.pbStatusProgress);
            this.Controls.Add(this.edProxyPassword);
            this.Controls.Add(this.stProxyPassword);
            this.Controls.Add(this.edProxyUser);
            this.Controls.Add(this.stProxyUser);
            this.Controls.Add(this.stProxy1);
            this.Controls.Add(this.edProxy);
            this.Controls.Add(this.stProxy);
            this.Controls.Add(this.cbProxy);
            this.Controls.Add(this.edLicense);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.stThreads1);
            this.Controls.Add(this.stThreads);
            this.Controls.Add(this.edThreads);
            this.Controls.Add(this.cbAbortOnFailure);
            this.Controls.Add(this.stTransactionSize1);
            this.Controls.Add(this.stTransactionSize);
            this.Controls.Add(this.edTransactionSize);
            this.Controls.Add(this.cbCompressed);
            this.Controls.Add(this.edCustomerId);
            this.Controls.Add(this.stRetries1);
            this.Controls.Add(this.stRetries);
            this.Controls.Add(this.edRetries);
            this.Controls.Add(this.stTimeOut1);
            this.Controls.Add(this.stTimeOut);
            this.Controls.Add(this.edTimeOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.stCustomerId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.ShowInTaskbar = false;
            this.Text = "Advanced Configuration";
            this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edThreads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label stCustomerId;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdTest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown edTimeOut;
        private System.Windows.Forms.Label stTimeOut;
        private System.Windows.Forms.Label stTimeOut1;
        private System.Windows.Forms.Label stRetries1;
        private System.Windows.Forms.Label stRetries;
        private System.Windows.Forms.NumericUpDown edRetries;
        private System.Windows.Forms.TextBox edCustomerId;
        private System.Windows.Forms.CheckBox cbCompressed;
        private System.Windows.Forms.Label stTransactionSize1;
        private System.Windows.Forms.Label stTransactionSize;
        private System.Windows.Forms.NumericUpDown edTransactionSize;
        private System.Windows.Forms.CheckBox cbAbortOnFailure;
        private System.Windows.Forms.Label stThreads1;
        private System.Windows.Forms.Label stThreads;
        private System.Windows.Forms.NumericUpDown edThreads;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.TextBox edLicense;
        private System.Windows.Forms.Label stLicense;
        private System.Windows.Forms.Label stProxy1;
        private System.Windows.Forms.TextBox edProxy;
        private System.Windows.Forms.Label stProxy;
        private System.Windows.Forms.CheckBox cbProxy;
        private System.Windows.Forms.TextBox edProxyUser;
        private System.Windows.Forms.Label stProxyUser;
        private System.Windows.Forms.TextBox edProxyPassword;
        private System.Windows.Forms.Label stProxyPassword;
        private System.Windows.Forms.Label stStatusMsg;
        private System.Windows.Forms.ProgressBar pbStatusProgress;
    }
}
