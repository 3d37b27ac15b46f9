using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Text.RegularExpressions;

using QuadeVik;

namespace SydeZo
{
    /// <summary>
    /// About box of the IP Locator editor (Help, About): product, version and build, the licence
    /// in use and its customer id, and the maker's address with mail and web links.
    /// </summary>
    public class AboutForm : MDForm
    {
        public AboutForm(IPLocatorSettings settings_)
        {
            InitializeComponent();

            // The first line holding an '@' and a later dot is the mail address, the first line
            // with two dots the web site.
            Match match = new Regex(".*[@].*[.].*", RegexOptions.Multiline).Match(lkAddress.Text);
            // The link data tag is what lkAddress_LinkClicked compares to tell the mail link from
            // the web link.
            if (match.Success)
                lkAddress.Links.Add(match.Index, match.Length, GetLocalizedString("abtEmail"));
            match = new Regex(".*[.].*[.].*", RegexOptions.Multiline).Match(lkAddress.Text);
            if (match.Success)
                lkAddress.Links.Add(match.Index, match.Length, GetLocalizedString("abtWebSite"));

            // The assembly must carry AssemblyBuildNumber; without it the [0] index throws and the
            // form cannot open.
            stVersion.Text = String.Format(stVersion.Text, Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>().Version,
                ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber);

            // An empty license shows the localized "no license" text instead of a blank.
            stLicense.Text = String.Format(stLicense.Text, (settings_.License != "") ? settings_.License : GetLocalizedString("abtNoLicense"));

            int customerId;
            if (settings_.GetCustomerId(settings_.License, out customerId))
                stCustomerId.Text = String.Format(stCustomerId.Text, customerId);
            else
                stCustomerId.Text = String.Format(stCustomerId.Text, GetLocalizedString("abtNotSpecified"));
        }

        private void lkAddress_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // Marking the link visited makes the label draw it in the visited color.
            lkAddress.Links[lkAddress.Links.IndexOf(e_.Link)].Visited = true;

            // This must use the same resource key as the constructor, or every link opens as a web
            // address.
            if ((String)e_.Link.LinkData == GetLocalizedString("abtEmail"))
                System.Diagnostics.Process.Start("mailto:" + lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length));
            else
                System.Diagnostics.Process.Start(lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length));
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private System.ComponentModel.IContainer components = null;
        private PictureBox pbLogo;
        private Label stTitle;
        private Label stVersion;
        private Label stLicense;
        private Label stCustomerId;
        private LinkLabel lkAddress;
        private Label stCopyright;
        private Button cmdOk;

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
            this.pbLogo = new PictureBox();
            this.stTitle = new Label();
            this.stVersion = new Label();
            this.stLicense = new Label();
            this.stCustomerId = new Label();
            this.lkAddress = new LinkLabel();
            this.stCopyright = new Label();
            this.cmdOk = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();

            this.pbLogo.Image = TalriRex.Properties.Resources.NorviraData;
            this.pbLogo.Location = new Point(12, 10);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(105, 30);
            this.pbLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabStop = false;

            this.stTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.stTitle.Location = new Point(10, 44);
            this.stTitle.Name = "stTitle";
            this.stTitle.Size = new Size(385, 22);
            this.stTitle.Text = "IP Locator";

            this.lkAddress.LinkArea = new LinkArea(0, 0);
            this.lkAddress.Location = new Point(11, 72);
            this.lkAddress.Name = "lkAddress";
            this.lkAddress.Size = new Size(388, 110);
            this.lkAddress.TabIndex = 1;
            this.lkAddress.Text = "Norvira Data\r\n100 Sample Road\r\nSpringfield, ST 00000\r\n\r\n1-555-555-0100\r\ninfo@norvira.example\r\nwww.norvira.example";
            this.lkAddress.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lkAddress_LinkClicked);

            this.stVersion.Location = new Point(11, 192);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new Size(388, 20);
            this.stVersion.Text = "Version: {0} Build: {1}";

            this.stLicense.Location = new Point(11, 212);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new Size(388, 20);
            this.stLicense.Text = "License: {0}";

            this.stCustomerId.Location = new Point(11, 232);
            this.stCustomerId.Name = "stCustomerId";
            this.stCustomerId.Size = new Size(388, 20);
            this.stCustomerId.Text = "Customer ID: {0}";

            this.stCopyright.Location = new Point(11, 262);
            this.stCopyright.Name = "stCopyright";
            this.stCopyright.Size = new Size(388, 20);
            this.stCopyright.Text = "Copyright © Norvira Data. All rights reserved.";

            this.cmdOk.Location = new Point(324, 292);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Close";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);

            this.AcceptButton = this.cmdOk;
            this.ClientSize = new Size(409, 325);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.stCopyright);
            this.Controls.Add(this.stCustomerId);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.lkAddress);
            this.Controls.Add(this.stTitle);
            this.Controls.Add(this.pbLogo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = TalriRex.Properties.Resources.IPLocator;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About IP Locator";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
