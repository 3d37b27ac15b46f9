using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorbeTec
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
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
            this.label2 = new System.Windows.Forms.Label();
            this.edProxyPassword = new System.Windows.Forms.TextBox();
            this.edProxyUser = new System.Windows.Forms.TextBox();
            this.stProxyUser = new System.Windows.Forms.Label();
            this.stProxy1 = new System.Windows.Forms.Label();
            this.edProxyUrl = new System.Windows.Forms.TextBox();
            this.stProxy = new System.Windows.Forms.Label();
            this.cbProxy = new System.Windows.Forms.CheckBox();
            this.edLicense = new System.Windows.Forms.TextBox();
            this.stLicense = new System.Windows.Forms.Label();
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
            this.label1 = new System.Windows.Forms.Label();
            this.stProxyPassword = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPannel = new System.Windows.Forms.Panel();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.pbStatusProgress = new System.Windows.Forms.ProgressBar();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdTest = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.stStatusMsg = new System.Windows.Forms.Label();
            this.displayWarning = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.edThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.btnPannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(109, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 121;
            this.label2.Text = "Customer ID:";
            // 
            // edProxyPassword
            // 
            this.edProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edProxyPassword.Location = new System.Drawing.Point(436, 153);
            this.edProxyPassword.Name = "edProxyPassword";
            this.edProxyPassword.Size = new System.Drawing.Size(80, 20);
            this.edProxyPassword.TabIndex = 102;
            this.edProxyPassword.UseSystemPasswordChar = true;
            // 
            // edProxyUser
            // 
            this.edProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edProxyUser.Location = new System.Drawing.Point(271, 153);
            this.edProxyUser.Name = "edProxyUser";
            this.edProxyUser.Size = new System.Drawing.Size(80, 20);
            this.edProxyUser.TabIndex = 101;
            // 
            // stProxyUser
            // 
            this.stProxyUser.BackColor = System.Drawing.Color.Transparent;
            this.stProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stProxyUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxyUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stProxyUser.Location = new System.Drawing.Point(166, 152);
            this.stProxyUser.Name = "stProxyUser";
            this.stProxyUser.Size = new System.Drawing.Size(99, 20);
            this.stProxyUser.TabIndex = 100;
            this.stProxyUser.Text = "User Name:";
            this.stProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stProxy1
            // 
            this.stProxy1.BackColor = System.Drawing.Color.Transparent;
            this.stProxy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stProxy1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxy1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stProxy1.Location = new System.Drawing.Point(200, 103);
            this.stProxy1.Name = "stProxy1";
            this.stProxy1.Size = new System.Drawing.Size(316, 20);
            this.stProxy1.TabIndex = 97;
            this.stProxy1.Text = "(URL specified below in the format URL:port)";
            this.stProxy1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edProxyUrl
            // 
            this.edProxyUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edProxyUrl.Location = new System.Drawing.Point(183, 127);
            this.edProxyUrl.Name = "edProxyUrl";
            this.edProxyUrl.Size = new System.Drawing.Size(334, 20);
            this.edProxyUrl.TabIndex = 99;
            // 
            // stProxy
            // 
            this.stProxy.BackColor = System.Drawing.Color.Transparent;
            this.stProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stProxy.Location = new System.Drawing.Point(14, 126);
            this.stProxy.Name = "stProxy";
            this.stProxy.Size = new System.Drawing.Size(163, 20);
            this.stProxy.TabIndex = 98;
            this.stProxy.Text = "Proxy URL:";
            this.stProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProxy
            // 
            this.cbProxy.BackColor = System.Drawing.Color.Transparent;
            this.cbProxy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProxy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbProxy.Location = new System.Drawing.Point(11, 106);
            this.cbProxy.Name = "cbProxy";
            this.cbProxy.Size = new System.Drawing.Size(185, 17);
            this.cbProxy.TabIndex = 96;
            this.cbProxy.Text = "Use Proxy:";
            this.cbProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbProxy.UseVisualStyleBackColor = false;
            this.cbProxy.Click += new System.EventHandler(this.cbProxy_Click);
            // 
            // edLicense
            // 
            this.edLicense.Location = new System.Drawing.Point(183, 8);
            this.edLicense.Name = "edLicense";
            this.edLicense.Size = new System.Drawing.Size(336, 20);
            this.edLicense.TabIndex = 93;
            this.edLicense.TextChanged += new System.EventHandler(this.edLicense_TextChanged);
            this.edLicense.Enter += new System.EventHandler(this.edLicense_Enter);
            this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicense.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stLicense.Location = new System.Drawing.Point(8, 8);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(170, 20);
            this.stLicense.TabIndex = 92;
            this.stLicense.Text = "License Key:";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stThreads1
            // 
            this.stThreads1.BackColor = System.Drawing.Color.Transparent;
            this.stThreads1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stThreads1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThreads1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stThreads1.Location = new System.Drawing.Point(251, 198);
            this.stThreads1.Name = "stThreads1";
            this.stThreads1.Size = new System.Drawing.Size(266, 20);
            this.stThreads1.TabIndex = 106;
            this.stThreads1.Text = "number of simultaneous transactions";
            this.stThreads1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stThreads
            // 
            this.stThreads.BackColor = System.Drawing.Color.Transparent;
            this.stThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stThreads.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThreads.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stThreads.Location = new System.Drawing.Point(11, 198);
            this.stThreads.Name = "stThreads";
            this.stThreads.Size = new System.Drawing.Size(166, 20);
            this.stThreads.TabIndex = 104;
            this.stThreads.Text = "Maximum Threads:";
            this.stThreads.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edThreads
            // 
            this.edThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edThreads.Location = new System.Drawing.Point(184, 198);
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
            this.edThreads.TabIndex = 105;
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
            this.cbAbortOnFailure.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAbortOnFailure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbAbortOnFailure.Location = new System.Drawing.Point(11, 302);
            this.cbAbortOnFailure.Name = "cbAbortOnFailure";
            this.cbAbortOnFailure.Size = new System.Drawing.Size(185, 17);
            this.cbAbortOnFailure.TabIndex = 116;
            this.cbAbortOnFailure.Text = "Abort on Critical Errors:";
            this.cbAbortOnFailure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAbortOnFailure.UseVisualStyleBackColor = false;
            // 
            // stTransactionSize1
            // 
            this.stTransactionSize1.BackColor = System.Drawing.Color.Transparent;
            this.stTransactionSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stTransactionSize1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTransactionSize1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stTransactionSize1.Location = new System.Drawing.Point(251, 224);
            this.stTransactionSize1.Name = "stTransactionSize1";
            this.stTransactionSize1.Size = new System.Drawing.Size(266, 20);
            this.stTransactionSize1.TabIndex = 109;
            this.stTransactionSize1.Text = "number of records to send per transaction";
            this.stTransactionSize1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stTransactionSize
            // 
            this.stTransactionSize.BackColor = System.Drawing.Color.Transparent;
            this.stTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stTransactionSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTransactionSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stTransactionSize.Location = new System.Drawing.Point(11, 224);
            this.stTransactionSize.Name = "stTransactionSize";
            this.stTransactionSize.Size = new System.Drawing.Size(166, 20);
            this.stTransactionSize.TabIndex = 107;
            this.stTransactionSize.Text = "Maximum Transaction Size:";
            this.stTransactionSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edTransactionSize
            // 
            this.edTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edTransactionSize.Location = new System.Drawing.Point(184, 224);
            this.edTransactionSize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edTransactionSize.Name = "edTransactionSize";
            this.edTransactionSize.Size = new System.Drawing.Size(62, 20);
            this.edTransactionSize.TabIndex = 108;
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
            this.cbCompressed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCompressed.Enabled = false;
            this.cbCompressed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbCompressed.Location = new System.Drawing.Point(11, 175);
            this.cbCompressed.Name = "cbCompressed";
            this.cbCompressed.Size = new System.Drawing.Size(185, 17);
            this.cbCompressed.TabIndex = 103;
            this.cbCompressed.Text = "Enable Compression:";
            this.cbCompressed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCompressed.UseVisualStyleBackColor = false;
            // 
            // edCustomerId
            // 
            this.edCustomerId.Location = new System.Drawing.Point(183, 34);
            this.edCustomerId.Name = "edCustomerId";
            this.edCustomerId.ReadOnly = true;
            this.edCustomerId.Size = new System.Drawing.Size(106, 20);
            this.edCustomerId.TabIndex = 94;
            // 
            // stRetries1
            // 
            this.stRetries1.BackColor = System.Drawing.Color.Transparent;
            this.stRetries1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stRetries1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRetries1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stRetries1.Location = new System.Drawing.Point(251, 276);
            this.stRetries1.Name = "stRetries1";
            this.stRetries1.Size = new System.Drawing.Size(266, 20);
            this.stRetries1.TabIndex = 115;
            this.stRetries1.Text = "number of failed request attempts";
            this.stRetries1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stRetries
            // 
            this.stRetries.BackColor = System.Drawing.Color.Transparent;
            this.stRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRetries.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stRetries.Location = new System.Drawing.Point(11, 276);
            this.stRetries.Name = "stRetries";
            this.stRetries.Size = new System.Drawing.Size(166, 20);
            this.stRetries.TabIndex = 113;
            this.stRetries.Text = "Number of Retries:";
            this.stRetries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edRetries
            // 
            this.edRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edRetries.Location = new System.Drawing.Point(183, 276);
            this.edRetries.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.edRetries.Name = "edRetries";
            this.edRetries.Size = new System.Drawing.Size(62, 20);
            this.edRetries.TabIndex = 114;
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
            this.stTimeOut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stTimeOut1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeOut1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stTimeOut1.Location = new System.Drawing.Point(251, 250);
            this.stTimeOut1.Name = "stTimeOut1";
            this.stTimeOut1.Size = new System.Drawing.Size(266, 20);
            this.stTimeOut1.TabIndex = 112;
            this.stTimeOut1.Text = "seconds to wait before a request times out";
            this.stTimeOut1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stTimeOut
            // 
            this.stTimeOut.BackColor = System.Drawing.Color.Transparent;
            this.stTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stTimeOut.Location = new System.Drawing.Point(11, 250);
            this.stTimeOut.Name = "stTimeOut";
            this.stTimeOut.Size = new System.Drawing.Size(166, 20);
            this.stTimeOut.TabIndex = 110;
            this.stTimeOut.Text = "Request Timeout:";
            this.stTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edTimeOut
            // 
            this.edTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edTimeOut.Location = new System.Drawing.Point(183, 250);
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
            this.edTimeOut.Size = new System.Drawing.Size(62, 20);
            this.edTimeOut.TabIndex = 111;
            this.edTimeOut.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.edTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.edTimeOut_Validating);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Brown;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(7, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(509, 46);
            this.label1.TabIndex = 95;
            this.label1.Text = "Only change the settings below under the direction of Norvira Data\'s support staff" +
    ". Please leave them alone unless instructed otherwise.";
            // 
            // stProxyPassword
            // 
            this.stProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.stProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stProxyPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxyPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stProxyPassword.Location = new System.Drawing.Point(362, 153);
            this.stProxyPassword.Name = "stProxyPassword";
            this.stProxyPassword.Size = new System.Drawing.Size(68, 20);
            this.stProxyPassword.TabIndex = 122;
            this.stProxyPassword.Text = "Password:";
            this.stProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnPannel, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 336);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(520, 69);
            this.tableLayoutPanel1.TabIndex = 123;
            // 
            // btnPannel
            // 
            this.btnPannel.BackColor = System.Drawing.Color.Transparent;
            this.btnPannel.Controls.Add(this.cmdHelp);
            this.btnPannel.Controls.Add(this.pbStatusProgress);
            this.btnPannel.Controls.Add(this.cmdOk);
            this.btnPannel.Controls.Add(this.cmdTest);
            this.btnPannel.Controls.Add(this.cmdCancel);
            this.btnPannel.Controls.Add(this.stStatusMsg);
            this.btnPannel.Location = new System.Drawing.Point(3, 3);
            this.btnPannel.Name = "btnPannel";
            this.btnPannel.Size = new System.Drawing.Size(514, 56);
            this.btnPannel.TabIndex = 39;
            // 
            // cmdHelp
            // 
            this.cmdHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdHelp.Location = new System.Drawing.Point(431, 30);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 29;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // pbStatusProgress
            // 
            this.pbStatusProgress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbStatusProgress.Location = new System.Drawing.Point(7, 17);
            this.pbStatusProgress.Name = "pbStatusProgress";
            this.pbStatusProgress.Size = new System.Drawing.Size(498, 12);
            this.pbStatusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbStatusProgress.TabIndex = 31;
            this.pbStatusProgress.Visible = false;
            // 
            // cmdOk
            // 
            this.cmdOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdOk.Location = new System.Drawing.Point(269, 30);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 27;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdTest
            // 
            this.cmdTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdTest.Location = new System.Drawing.Point(7, 30);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(139, 23);
            this.cmdTest.TabIndex = 30;
            this.cmdTest.Text = "Test Configuration...";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdCancel.Location = new System.Drawing.Point(350, 30);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 28;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // stStatusMsg
            // 
            this.stStatusMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stStatusMsg.Location = new System.Drawing.Point(9, 0);
            this.stStatusMsg.Name = "stStatusMsg";
            this.stStatusMsg.Size = new System.Drawing.Size(465, 27);
            this.stStatusMsg.TabIndex = 32;
            this.stStatusMsg.Text = "Verifying...";
            this.stStatusMsg.Visible = false;
            // 
            // displayWarning
            // 
            this.displayWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.displayWarning.ContainerControl = this;
            // 
            // AdvancedConfigurationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(533, 412);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.stProxyPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edProxyPassword);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.Text = "Advanced Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.edThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.btnPannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.displayWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label2;
        private TextBox edProxyPassword;
        private TextBox edProxyUser;
        private Label stProxyUser;
        private Label stProxy1;
        private TextBox edProxyUrl;
        private Label stProxy;
        private CheckBox cbProxy;
        private TextBox edLicense;
        private Label stLicense;
        private Label stThreads1;
        private Label stThreads;
        private NumericUpDown edThreads;
        private CheckBox cbAbortOnFailure;
        private Label stTransactionSize1;
        private Label stTransactionSize;
        private NumericUpDown edTransactionSize;
        private CheckBox cbCompressed;
        private TextBox edCustomerId;
        private Label stRetries1;
        private Label stRetries;
        private NumericUpDown edRetries;
        private Label stTimeOut1;
        private Label stTimeOut;
        private NumericUpDown edTimeOut;
        private Label label1;
        private Label stProxyPassword;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel btnPannel;
        private Button cmdHelp;
        private ProgressBar pbStatusProgress;
        private Button cmdOk;
        private Button cmdTest;
        private Button cmdCancel;
        private Label stStatusMsg;
        private ErrorProvider displayWarning;

    }
}
