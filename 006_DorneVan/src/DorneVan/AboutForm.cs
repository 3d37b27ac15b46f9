/*
 * Shows a fixed about dialog. Its version, license and customer-id labels hold format templates
 * that the constructor fills once: the version comes from assembly attributes, and the license and
 * customer id come from the settings object passed in. The constructor also scans the multi-line
 * address text with two patterns and turns the first matching lines into links. Each link carries
 * a localized tag that the click handler compares to choose between a mail link and a plain shell
 * launch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Text.RegularExpressions;

using QuadeVik;

namespace DorneVan
{
    public class AboutForm : MDForm
    {
        public AboutForm(PropertySettings settings_)
        {
            // This must run first, because the link and format steps below read and overwrite the
            // text that the designer sets.
            InitializeComponent();

            // Convert email addresses and website addresses
            Regex reEmail = new Regex(".*[@].*[.].*", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            Match matchEmail = reEmail.Match(lkAddress.Text);
            if (matchEmail.Success)
                lkAddress.Links.Add(matchEmail.Groups[0].Index, matchEmail.Groups[0].Length, GetLocalizedString("abtEmail"));

            // Takes the first line with at least two dots as the web link.
            reEmail = new Regex(".*[.].*[.].*", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            matchEmail = reEmail.Match(lkAddress.Text);
            if (matchEmail.Success)
                lkAddress.Links.Add(matchEmail.Groups[0].Index, matchEmail.Groups[0].Length, GetLocalizedString("abtWebSite"));

            // Set dynamic details
            stVersion.Text = String.Format(stVersion.Text, Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>().Version,
                ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber);

            // The designer text is a format template, so each Format call works once per instance.
            // The version line above also needs an AssemblyBuildNumber attribute on the assembly,
            // because it reads index 0 of that attribute array.
            stLicense.Text = String.Format(stLicense.Text, settings_.License);

            Int32 customerId;
            if (settings_.GetCustomerId(settings_.License, out customerId))
                stCustomerId.Text = String.Format(stCustomerId.Text, customerId);
            else
                stCustomerId.Text = String.Format(stCustomerId.Text, GetLocalizedString("abtNotSpecified"));
        }

        /// <summary>
        /// Matches the link's tag against the same localized key used when it was added, so an
        /// email span gets a mailto: prefix and any other span goes to Process.Start as is.
        /// </summary>
        private void lkAddress_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // Visit the link
            lkAddress.Links[lkAddress.Links.IndexOf(e_.Link)].Visited = true;

            // Navigate to the link
            if ((String)e_.Link.LinkData == GetLocalizedString("abtEmail"))
                System.Diagnostics.Process.Start("mailto:" + lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length));
            else
                System.Diagnostics.Process.Start(lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length));
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Sets Cancel rather than OK, and for a modal dialog any result closes it.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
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
            this.cmdOk.TabIndex = 16;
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
            this.stTrademark.TabIndex = 15;
            this.stTrademark.Text = resources.GetString("stTrademark.Text");
            // 
            // stCopyright
            // 
            this.stCopyright.BackColor = System.Drawing.Color.Transparent;
            this.stCopyright.Location = new System.Drawing.Point(11, 262);
            this.stCopyright.Name = "stCopyright";
            this.stCopyright.Size = new System.Drawing.Size(388, 20);
            this.stCopyright.TabIndex = 14;
            this.stCopyright.Text = "Copyright © 2015 Northwind Labs. All rights reserved.";
            this.stCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lkAddress
            // 
            this.lkAddress.BackColor = System.Drawing.Color.Transparent;
            this.lkAddress.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lkAddress.Location = new System.Drawing.Point(11, 72);
            this.lkAddress.Name = "lkAddress";
            this.lkAddress.Size = new System.Drawing.Size(388, 120);
            this.lkAddress.TabIndex = 10;
            this.lkAddress.Text = "Northwind Labs\r\n100 Sample Road\r\nSpringfield, ST 00000\r\n\r\n" +
                "1-555-555-0100\r\ninfo@northwind.example\r\nwww.northwind.example";
            this.lkAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkAddress_LinkClicked);
            // 
            // stCustomerId
            // 
            this.stCustomerId.BackColor = System.Drawing.Color.Transparent;
            this.stCustomerId.Location = new System.Drawing.Point(11, 232);
            this.stCustomerId.Name = "stCustomerId";
            this.stCustomerId.Size = new System.Drawing.Size(388, 20);
            this.stCustomerId.TabIndex = 13;
            this.stCustomerId.Text = "Customer ID: {0}";
            this.stCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Location = new System.Drawing.Point(11, 212);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(388, 20);
            this.stLicense.TabIndex = 12;
            this.stLicense.Text = "License: {0}";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(11, 192);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(388, 20);
            this.stVersion.TabIndex = 11;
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
            this.stTitle.TabIndex = 8;
            this.stTitle.Text = "Property";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Location = new System.Drawing.Point(14, 10);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 9;
            this.pbLogo.TabStop = false;
            // 
            // AboutForm
            // 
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AboutForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Label stTrademark;
        private System.Windows.Forms.Label stCopyright;
        private System.Windows.Forms.LinkLabel lkAddress;
        private System.Windows.Forms.Label stCustomerId;
        private System.Windows.Forms.Label stLicense;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.Label stTitle;
        private System.Windows.Forms.PictureBox pbLogo;
    }
}
