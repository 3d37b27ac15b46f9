namespace ValtaLia
{
    partial class AboutForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.stTitle = new System.Windows.Forms.Label();
            this.stVersion = new System.Windows.Forms.Label();
            this.stLicense = new System.Windows.Forms.Label();
            this.stCustomerId = new System.Windows.Forms.Label();
            this.lkAddress = new System.Windows.Forms.LinkLabel();
            this.stCopyright = new System.Windows.Forms.Label();
            this.stTrademark = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Location = new System.Drawing.Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // stTitle
            // 
            this.stTitle.BackColor = System.Drawing.Color.Transparent;
            this.stTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTitle.Location = new System.Drawing.Point(8, 41);
            this.stTitle.Name = "stTitle";
            this.stTitle.Size = new System.Drawing.Size(385, 21);
            this.stTitle.TabIndex = 0;
            this.stTitle.Text = "Contact Verify";
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(9, 194);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(388, 20);
            this.stVersion.TabIndex = 2;
            this.stVersion.Text = "Version: {0} Build: {1}";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Location = new System.Drawing.Point(9, 214);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(388, 20);
            this.stLicense.TabIndex = 3;
            this.stLicense.Text = "License: {0}";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stCustomerId
            // 
            this.stCustomerId.BackColor = System.Drawing.Color.Transparent;
            this.stCustomerId.Location = new System.Drawing.Point(9, 234);
            this.stCustomerId.Name = "stCustomerId";
            this.stCustomerId.Size = new System.Drawing.Size(388, 20);
            this.stCustomerId.TabIndex = 4;
            this.stCustomerId.Text = "Customer ID: {0}";
            this.stCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lkAddress
            // 
            this.lkAddress.BackColor = System.Drawing.Color.Transparent;
            this.lkAddress.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lkAddress.Location = new System.Drawing.Point(9, 74);
            this.lkAddress.Name = "lkAddress";
            this.lkAddress.Size = new System.Drawing.Size(388, 120);
            this.lkAddress.TabIndex = 1;
            this.lkAddress.Text = "Norvira Data Corporation\r\n100 Sample Street\r\nSampletown, CA 90000\r\n\r\n1-800-555-0100\r\ninfo@vendor.example\r\nwww.vendor.example";
            this.lkAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkAddress_LinkClicked);
            // 
            // stCopyright
            // 
            this.stCopyright.BackColor = System.Drawing.Color.Transparent;
            this.stCopyright.Location = new System.Drawing.Point(9, 264);
            this.stCopyright.Name = "stCopyright";
            this.stCopyright.Size = new System.Drawing.Size(388, 20);
            this.stCopyright.TabIndex = 5;
            this.stCopyright.Text = "Copyright © 2015 Norvira Data Corporation. All rights reserved.";
            this.stCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stTrademark
            // 
            this.stTrademark.BackColor = System.Drawing.Color.Transparent;
            this.stTrademark.Location = new System.Drawing.Point(9, 294);
            this.stTrademark.Name = "stTrademark";
            this.stTrademark.Size = new System.Drawing.Size(388, 80);
            this.stTrademark.TabIndex = 6;
            this.stTrademark.Text = resources.GetString("stTrademark.Text");
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(322, 377);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 7;
            this.cmdOk.Text = "Close";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 408);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.stTrademark);
            this.Controls.Add(this.stCopyright);
            this.Controls.Add(this.lkAddress);
            this.Controls.Add(this.stCustomerId);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.stTitle);
            this.Controls.Add(this.pbLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label stTitle;
		private System.Windows.Forms.Label stVersion;
		private System.Windows.Forms.Label stLicense;
		private System.Windows.Forms.Label stCustomerId;
		private System.Windows.Forms.LinkLabel lkAddress;
		private System.Windows.Forms.Label stCopyright;
		private System.Windows.Forms.Label stTrademark;
		private System.Windows.Forms.Button cmdOk;
    }
}
