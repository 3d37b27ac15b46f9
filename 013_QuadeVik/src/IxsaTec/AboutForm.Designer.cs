using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace IxsaTec
{
    partial class AboutForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.cmdOk = new System.Windows.Forms.Button();
            this.stTrademark = new System.Windows.Forms.Label();
            this.stCopyright = new System.Windows.Forms.Label();
            this.lkAddress = new System.Windows.Forms.LinkLabel();
            this.stCustomerId = new System.Windows.Forms.Label();
            this.stLicense = new System.Windows.Forms.Label();
            this.stVersion = new System.Windows.Forms.Label();
            this.stTitle = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(324, 375);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 25;
            this.cmdOk.Text = "Close";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // stTrademark
            // 
            this.stTrademark.BackColor = System.Drawing.Color.Transparent;
            this.stTrademark.Location = new System.Drawing.Point(11, 292);
            this.stTrademark.Name = "stTrademark";
            this.stTrademark.Size = new System.Drawing.Size(388, 80);
            this.stTrademark.TabIndex = 24;
            this.stTrademark.Text = resources.GetString("stTrademark.Text");
            // 
            // stCopyright
            // 
            this.stCopyright.BackColor = System.Drawing.Color.Transparent;
            this.stCopyright.Location = new System.Drawing.Point(11, 262);
            this.stCopyright.Name = "stCopyright";
            this.stCopyright.Size = new System.Drawing.Size(388, 20);
            this.stCopyright.TabIndex = 23;
            this.stCopyright.Text = "Copyright © 2016 Contoso Corporation. All rights reserved.";
            this.stCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lkAddress
            // 
            this.lkAddress.BackColor = System.Drawing.Color.Transparent;
            this.lkAddress.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lkAddress.Location = new System.Drawing.Point(11, 72);
            this.lkAddress.Name = "lkAddress";
            this.lkAddress.Size = new System.Drawing.Size(388, 120);
            this.lkAddress.TabIndex = 19;
            this.lkAddress.Text = "Contoso Corporation\r\n100 Example Street\r\nSpringfield, CA 90" +
    "000\r\n\r\n1-800-555-0100\r\ninfo@contoso.example\r\nwww.contoso.exa" +
    "mple";
            this.lkAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkAddress_LinkClicked);
            // 
            // stCustomerId
            // 
            this.stCustomerId.BackColor = System.Drawing.Color.Transparent;
            this.stCustomerId.Location = new System.Drawing.Point(11, 232);
            this.stCustomerId.Name = "stCustomerId";
            this.stCustomerId.Size = new System.Drawing.Size(388, 20);
            this.stCustomerId.TabIndex = 22;
            this.stCustomerId.Text = "Customer ID: {0}";
            this.stCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Location = new System.Drawing.Point(11, 212);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(388, 20);
            this.stLicense.TabIndex = 21;
            this.stLicense.Text = "License: {0}";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(11, 192);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(388, 20);
            this.stVersion.TabIndex = 20;
            this.stVersion.Text = "Version: {0} Build: {1}";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stTitle
            // 
            this.stTitle.BackColor = System.Drawing.Color.Transparent;
            this.stTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTitle.Location = new System.Drawing.Point(10, 39);
            this.stTitle.Name = "stTitle";
            this.stTitle.Size = new System.Drawing.Size(385, 21);
            this.stTitle.TabIndex = 17;
            this.stTitle.Text = "DrameBex";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Location = new System.Drawing.Point(14, 10);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 18;
            this.pbLogo.TabStop = false;
            // 
            // AboutForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(409, 408);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.stTrademark);
            this.Controls.Add(this.stCopyright);
            this.Controls.Add(this.lkAddress);
            this.Controls.Add(this.stCustomerId);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.stTitle);
            this.Controls.Add(this.pbLogo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AboutForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button cmdOk;
        private Label stTrademark;
        private Label stCopyright;
        private LinkLabel lkAddress;
        private Label stCustomerId;
        private Label stLicense;
        private Label stVersion;
        private Label stTitle;
        private PictureBox pbLogo;

    }
}
