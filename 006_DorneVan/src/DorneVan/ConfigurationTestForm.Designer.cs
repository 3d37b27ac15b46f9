namespace DorneVan
{
    partial class ConfigurationTestForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
            this.gbInternationalCheck = new System.Windows.Forms.GroupBox();
            this.edInternationalVersion = new System.Windows.Forms.TextBox();
            this.stInternationalVersion = new System.Windows.Forms.Label();
            this.edInternationalCheck = new System.Windows.Forms.TextBox();
            this.stInternationalCheck = new System.Windows.Forms.Label();
            this.gbComponent = new System.Windows.Forms.GroupBox();
            this.stLicenseExpiration = new System.Windows.Forms.Label();
            this.edLicenseExpiration = new System.Windows.Forms.TextBox();
            this.edVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.edBuildNo = new System.Windows.Forms.TextBox();
            this.stBuildNo = new System.Windows.Forms.Label();
            this.gbInternationalCheck.SuspendLayout();
            this.gbComponent.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInternationalCheck
            // 
            this.gbInternationalCheck.BackColor = System.Drawing.Color.Transparent;
            this.gbInternationalCheck.Controls.Add(this.edInternationalVersion);
            this.gbInternationalCheck.Controls.Add(this.stInternationalVersion);
            this.gbInternationalCheck.Controls.Add(this.edInternationalCheck);
            this.gbInternationalCheck.Controls.Add(this.stInternationalCheck);
            this.gbInternationalCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbInternationalCheck.ForeColor = System.Drawing.Color.Blue;
            this.gbInternationalCheck.Location = new System.Drawing.Point(10, 102);
            this.gbInternationalCheck.Name = "gbInternationalCheck";
            this.gbInternationalCheck.Size = new System.Drawing.Size(568, 75);
            this.gbInternationalCheck.TabIndex = 5;
            this.gbInternationalCheck.TabStop = false;
            this.gbInternationalCheck.Text = "International Web Service";
            // 
            // edInternationalVersion
            // 
            this.edInternationalVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edInternationalVersion.Location = new System.Drawing.Point(133, 45);
            this.edInternationalVersion.Name = "edInternationalVersion";
            this.edInternationalVersion.ReadOnly = true;
            this.edInternationalVersion.Size = new System.Drawing.Size(100, 20);
            this.edInternationalVersion.TabIndex = 3;
            // 
            // stInternationalVersion
            // 
            this.stInternationalVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stInternationalVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInternationalVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stInternationalVersion.Location = new System.Drawing.Point(6, 45);
            this.stInternationalVersion.Name = "stInternationalVersion";
            this.stInternationalVersion.Size = new System.Drawing.Size(121, 20);
            this.stInternationalVersion.TabIndex = 2;
            this.stInternationalVersion.Text = "Version:";
            this.stInternationalVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edInternationalCheck
            // 
            this.edInternationalCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edInternationalCheck.Location = new System.Drawing.Point(133, 19);
            this.edInternationalCheck.Name = "edInternationalCheck";
            this.edInternationalCheck.ReadOnly = true;
            this.edInternationalCheck.Size = new System.Drawing.Size(429, 20);
            this.edInternationalCheck.TabIndex = 1;
            // 
            // stInternationalCheck
            // 
            this.stInternationalCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stInternationalCheck.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInternationalCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stInternationalCheck.Location = new System.Drawing.Point(6, 19);
            this.stInternationalCheck.Name = "stInternationalCheck";
            this.stInternationalCheck.Size = new System.Drawing.Size(121, 20);
            this.stInternationalCheck.TabIndex = 0;
            this.stInternationalCheck.Text = "Service Request:";
            this.stInternationalCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbComponent
            // 
            this.gbComponent.BackColor = System.Drawing.Color.Transparent;
            this.gbComponent.Controls.Add(this.stLicenseExpiration);
            this.gbComponent.Controls.Add(this.edLicenseExpiration);
            this.gbComponent.Controls.Add(this.edVersion);
            this.gbComponent.Controls.Add(this.stVersion);
            this.gbComponent.Controls.Add(this.edBuildNo);
            this.gbComponent.Controls.Add(this.stBuildNo);
            this.gbComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbComponent.ForeColor = System.Drawing.Color.Blue;
            this.gbComponent.Location = new System.Drawing.Point(10, 23);
            this.gbComponent.Name = "gbComponent";
            this.gbComponent.Size = new System.Drawing.Size(568, 73);
            this.gbComponent.TabIndex = 4;
            this.gbComponent.TabStop = false;
            this.gbComponent.Text = "Global Verify SSIS Component";
            // 
            // stLicenseExpiration
            // 
            this.stLicenseExpiration.BackColor = System.Drawing.Color.Transparent;
            this.stLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicenseExpiration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stLicenseExpiration.Location = new System.Drawing.Point(283, 44);
            this.stLicenseExpiration.Name = "stLicenseExpiration";
            this.stLicenseExpiration.Size = new System.Drawing.Size(121, 20);
            this.stLicenseExpiration.TabIndex = 4;
            this.stLicenseExpiration.Text = "Ablauf der Lizenz:";
            this.stLicenseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edLicenseExpiration
            // 
            this.edLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edLicenseExpiration.Location = new System.Drawing.Point(410, 44);
            this.edLicenseExpiration.Name = "edLicenseExpiration";
            this.edLicenseExpiration.ReadOnly = true;
            this.edLicenseExpiration.Size = new System.Drawing.Size(152, 20);
            this.edLicenseExpiration.TabIndex = 5;
            // 
            // edVersion
            // 
            this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edVersion.Location = new System.Drawing.Point(133, 19);
            this.edVersion.Name = "edVersion";
            this.edVersion.ReadOnly = true;
            this.edVersion.Size = new System.Drawing.Size(100, 20);
            this.edVersion.TabIndex = 1;
            // 
            // stVersion
            // 
            this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stVersion.Location = new System.Drawing.Point(6, 19);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(121, 20);
            this.stVersion.TabIndex = 0;
            this.stVersion.Text = "Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edBuildNo
            // 
            this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edBuildNo.Location = new System.Drawing.Point(410, 18);
            this.edBuildNo.Name = "edBuildNo";
            this.edBuildNo.ReadOnly = true;
            this.edBuildNo.Size = new System.Drawing.Size(152, 20);
            this.edBuildNo.TabIndex = 3;
            // 
            // stBuildNo
            // 
            this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBuildNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stBuildNo.Location = new System.Drawing.Point(283, 18);
            this.stBuildNo.Name = "stBuildNo";
            this.stBuildNo.Size = new System.Drawing.Size(121, 20);
            this.stBuildNo.TabIndex = 2;
            this.stBuildNo.Text = "Build-Nummer:";
            this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ConfigurationTestForm
            // 
            this.ClientSize = new System.Drawing.Size(588, 201);
            this.Controls.Add(this.gbInternationalCheck);
            this.Controls.Add(this.gbComponent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationTestForm";
            this.gbInternationalCheck.ResumeLayout(false);
            this.gbInternationalCheck.PerformLayout();
            this.gbComponent.ResumeLayout(false);
            this.gbComponent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbInternationalCheck;
        private System.Windows.Forms.TextBox edInternationalVersion;
        private System.Windows.Forms.Label stInternationalVersion;
        private System.Windows.Forms.TextBox edInternationalCheck;
        private System.Windows.Forms.Label stInternationalCheck;
        private System.Windows.Forms.GroupBox gbComponent;
        private System.Windows.Forms.Label stLicenseExpiration;
        private System.Windows.Forms.TextBox edLicenseExpiration;
        private System.Windows.Forms.TextBox edVersion;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.TextBox edBuildNo;
        private System.Windows.Forms.Label stBuildNo;
    }
}
