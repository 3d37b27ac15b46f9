namespace SolmeZo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using QuadeVik;

    public partial class AdvancedConfigurationForm : MDSSISForm
    {
        private System.ComponentModel.IContainer components=null;
        private ProgressBar pbStatusProgress;
        private Button cmdTest;
        private Button cmdOk;
        private Button cmdCancel;
        private Button cmdHelp;
        private GroupBox gbDefaults;
        private TextBox edLicense;
        private Label stLicense;
        private TextBox edCustomerId;
        private Label stCustomerId;
        private Button cmdDataPath;
        private Label stDataPath;
        private TextBox edDataPath;
        private GroupBox gbLicense;
        private Label stStatusMsg;
        private Label stLicenseExpiration;
        private TextBox edLicenseExpiration;
        private GroupBox gbComponent;
        private TextBox edLibBuildNo;
        private Label stLibBuildNo;
        private TextBox edCompVersion;
        private Label stVersion;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
            this.pbStatusProgress = new System.Windows.Forms.ProgressBar();
            this.cmdTest = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.edLicense = new System.Windows.Forms.TextBox();
            this.stLicense = new System.Windows.Forms.Label();
            this.edCustomerId = new System.Windows.Forms.TextBox();
            this.stCustomerId = new System.Windows.Forms.Label();
            this.gbDefaults = new System.Windows.Forms.GroupBox();
            this.cmdDataPath = new System.Windows.Forms.Button();
            this.stDataPath = new System.Windows.Forms.Label();
            this.edDataPath = new System.Windows.Forms.TextBox();
            this.gbLicense = new System.Windows.Forms.GroupBox();
            this.stLicenseExpiration = new System.Windows.Forms.Label();
            this.edLicenseExpiration = new System.Windows.Forms.TextBox();
            this.stStatusMsg = new System.Windows.Forms.Label();
            this.gbComponent = new System.Windows.Forms.GroupBox();
            this.edLibBuildNo = new System.Windows.Forms.TextBox();
            this.stLibBuildNo = new System.Windows.Forms.Label();
            this.edCompVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.gbDefaults.SuspendLayout();
            this.gbLicense.SuspendLayout();
            this.gbComponent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbStatusProgress
            // 
            this.pbStatusProgress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbStatusProgress.Location = new System.Drawing.Point(13, 283);
            this.pbStatusProgress.Name = "pbStatusProgress";
            this.pbStatusProgress.Size = new System.Drawing.Size(531, 10);
            this.pbStatusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbStatusProgress.TabIndex = 31;
            // 
            // cmdTest
            // 
            this.cmdTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdTest.Location = new System.Drawing.Point(13, 296);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(151, 23);
            this.cmdTest.TabIndex = 30;
            this.cmdTest.Text = "Test Configuration";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdOk.Location = new System.Drawing.Point(305, 297);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 27;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdCancel.Location = new System.Drawing.Point(387, 297);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 28;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdHelp.Location = new System.Drawing.Point(469, 297);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 29;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // edLicense
            // 
            this.edLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLicense.Location = new System.Drawing.Point(136, 17);
            this.edLicense.Name = "edLicense";
            this.edLicense.Size = new System.Drawing.Size(389, 20);
            this.edLicense.TabIndex = 40;
            this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicense.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stLicense.Location = new System.Drawing.Point(30, 19);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(104, 20);
            this.stLicense.TabIndex = 39;
            this.stLicense.Text = "License Key:";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edCustomerId
            // 
            this.edCustomerId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edCustomerId.Location = new System.Drawing.Point(136, 67);
            this.edCustomerId.Name = "edCustomerId";
            this.edCustomerId.ReadOnly = true;
            this.edCustomerId.Size = new System.Drawing.Size(237, 20);
            this.edCustomerId.TabIndex = 42;
            // 
            // stCustomerId
            // 
            this.stCustomerId.BackColor = System.Drawing.Color.Transparent;
            this.stCustomerId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stCustomerId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCustomerId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stCustomerId.Location = new System.Drawing.Point(30, 67);
            this.stCustomerId.Name = "stCustomerId";
            this.stCustomerId.Size = new System.Drawing.Size(104, 20);
            this.stCustomerId.TabIndex = 41;
            this.stCustomerId.Text = "Customer ID:";
            this.stCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbDefaults
            // 
            this.gbDefaults.BackColor = System.Drawing.Color.Transparent;
            this.gbDefaults.Controls.Add(this.cmdDataPath);
            this.gbDefaults.Controls.Add(this.stDataPath);
            this.gbDefaults.Controls.Add(this.edDataPath);
            this.gbDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDefaults.ForeColor = System.Drawing.Color.Blue;
            this.gbDefaults.Location = new System.Drawing.Point(13, 203);
            this.gbDefaults.Name = "gbDefaults";
            this.gbDefaults.Size = new System.Drawing.Size(531, 57);
            this.gbDefaults.TabIndex = 43;
            this.gbDefaults.TabStop = false;
            this.gbDefaults.Text = "Generalized Cleanser Settings";
            // 
            // cmdDataPath
            // 
            this.cmdDataPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDataPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDataPath.Image = ((System.Drawing.Image)(resources.GetObject("cmdDataPath.Image")));
            this.cmdDataPath.Location = new System.Drawing.Point(493, 18);
            this.cmdDataPath.Name = "cmdDataPath";
            this.cmdDataPath.Size = new System.Drawing.Size(25, 20);
            this.cmdDataPath.TabIndex = 7;
            this.cmdDataPath.TabStop = false;
            this.cmdDataPath.UseVisualStyleBackColor = true;
            this.cmdDataPath.Click += new System.EventHandler(this.cmdDataPath_Click);
            // 
            // stDataPath
            // 
            this.stDataPath.BackColor = System.Drawing.Color.Transparent;
            this.stDataPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDataPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDataPath.Location = new System.Drawing.Point(6, 19);
            this.stDataPath.Name = "stDataPath";
            this.stDataPath.Size = new System.Drawing.Size(88, 20);
            this.stDataPath.TabIndex = 5;
            this.stDataPath.Text = "Data File Path:";
            this.stDataPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edDataPath
            // 
            this.edDataPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDataPath.Location = new System.Drawing.Point(100, 19);
            this.edDataPath.Name = "edDataPath";
            this.edDataPath.Size = new System.Drawing.Size(387, 20);
            this.edDataPath.TabIndex = 6;
            this.edDataPath.TextChanged += new System.EventHandler(this.edDataPath_TextChanged);
            // 
            // gbLicense
            // 
            this.gbLicense.BackColor = System.Drawing.Color.Transparent;
            this.gbLicense.Controls.Add(this.stLicenseExpiration);
            this.gbLicense.Controls.Add(this.edLicense);
            this.gbLicense.Controls.Add(this.edLicenseExpiration);
            this.gbLicense.Controls.Add(this.stCustomerId);
            this.gbLicense.Controls.Add(this.edCustomerId);
            this.gbLicense.Controls.Add(this.stLicense);
            this.gbLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLicense.ForeColor = System.Drawing.Color.Blue;
            this.gbLicense.Location = new System.Drawing.Point(13, 91);
            this.gbLicense.Name = "gbLicense";
            this.gbLicense.Size = new System.Drawing.Size(531, 100);
            this.gbLicense.TabIndex = 44;
            this.gbLicense.TabStop = false;
            this.gbLicense.Text = "Licensing";
            // 
            // stLicenseExpiration
            // 
            this.stLicenseExpiration.BackColor = System.Drawing.Color.Transparent;
            this.stLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicenseExpiration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stLicenseExpiration.Location = new System.Drawing.Point(9, 42);
            this.stLicenseExpiration.Name = "stLicenseExpiration";
            this.stLicenseExpiration.Size = new System.Drawing.Size(125, 20);
            this.stLicenseExpiration.TabIndex = 4;
            this.stLicenseExpiration.Text = "License Key Expiration:";
            this.stLicenseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edLicenseExpiration
            // 
            this.edLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edLicenseExpiration.Location = new System.Drawing.Point(136, 43);
            this.edLicenseExpiration.Name = "edLicenseExpiration";
            this.edLicenseExpiration.ReadOnly = true;
            this.edLicenseExpiration.Size = new System.Drawing.Size(237, 20);
            this.edLicenseExpiration.TabIndex = 5;
            // 
            // stStatusMsg
            // 
            this.stStatusMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stStatusMsg.Location = new System.Drawing.Point(15, 267);
            this.stStatusMsg.Name = "stStatusMsg";
            this.stStatusMsg.Size = new System.Drawing.Size(316, 14);
            this.stStatusMsg.TabIndex = 32;
            this.stStatusMsg.Text = "Verifying...";
            this.stStatusMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbComponent
            // 
            this.gbComponent.BackColor = System.Drawing.Color.Transparent;
            this.gbComponent.Controls.Add(this.edLibBuildNo);
            this.gbComponent.Controls.Add(this.stLibBuildNo);
            this.gbComponent.Controls.Add(this.edCompVersion);
            this.gbComponent.Controls.Add(this.stVersion);
            this.gbComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbComponent.ForeColor = System.Drawing.Color.Blue;
            this.gbComponent.Location = new System.Drawing.Point(13, 12);
            this.gbComponent.Name = "gbComponent";
            this.gbComponent.Size = new System.Drawing.Size(532, 73);
            this.gbComponent.TabIndex = 45;
            this.gbComponent.TabStop = false;
            this.gbComponent.Text = "Generalized Cleanser SSIS Component";
            // 
            // edLibBuildNo
            // 
            this.edLibBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edLibBuildNo.Location = new System.Drawing.Point(241, 44);
            this.edLibBuildNo.Name = "edLibBuildNo";
            this.edLibBuildNo.ReadOnly = true;
            this.edLibBuildNo.Size = new System.Drawing.Size(86, 20);
            this.edLibBuildNo.TabIndex = 5;
            // 
            // stLibBuildNo
            // 
            this.stLibBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stLibBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLibBuildNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stLibBuildNo.Location = new System.Drawing.Point(12, 41);
            this.stLibBuildNo.Name = "stLibBuildNo";
            this.stLibBuildNo.Size = new System.Drawing.Size(223, 20);
            this.stLibBuildNo.TabIndex = 4;
            this.stLibBuildNo.Text = "Generalized Cleanser Library Build Number:";
            this.stLibBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edCompVersion
            // 
            this.edCompVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edCompVersion.Location = new System.Drawing.Point(241, 18);
            this.edCompVersion.Name = "edCompVersion";
            this.edCompVersion.ReadOnly = true;
            this.edCompVersion.Size = new System.Drawing.Size(86, 20);
            this.edCompVersion.TabIndex = 1;
            // 
            // stVersion
            // 
            this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stVersion.Location = new System.Drawing.Point(133, 21);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(102, 20);
            this.stVersion.TabIndex = 0;
            this.stVersion.Text = "Component Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AdvancedConfigurationForm
            // 
            this.ClientSize = new System.Drawing.Size(557, 333);
            this.Controls.Add(this.gbComponent);
            this.Controls.Add(this.gbDefaults);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.stStatusMsg);
            this.Controls.Add(this.pbStatusProgress);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.gbLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.ShowInTaskbar = false;
            this.Text = "Advanced Configuration";
            this.gbDefaults.ResumeLayout(false);
            this.gbDefaults.PerformLayout();
            this.gbLicense.ResumeLayout(false);
            this.gbLicense.PerformLayout();
            this.gbComponent.ResumeLayout(false);
            this.gbComponent.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
