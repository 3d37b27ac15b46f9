using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuadeVik;

namespace DorbeTec
{
    // The part's About dialog, missing from the first commit: written after the About form of the
    // sibling GlobalVerify component (010), whose settings class offers the same members.
    /// <summary>
    /// Read-only dialog showing version, licence and customer number, with the e-mail and web links
    /// in lkAddress made clickable.
    /// </summary>
    public class AboutForm : MDForm
    {
        private IContainer components;
        private Button cmdOk;
        private Label stTrademark;
        private Label stCopyright;
        private LinkLabel lkAddress;
        private Label stCustomerId;
        private Label stLicense;
        private Label stVersion;
        private Label stTitle;
        private PictureBox pbLogo;

        public AboutForm(GlobalPersonatorSettings settings_)
        {
            // This must run first, since lkAddress and the format strings in the labels get their
            // text from the form resources, which the code below reads and rewrites.
            InitializeComponent();

            // Greedy pattern; with Multiline the match covers the whole first line that contains
            // an @ followed later by a dot.
            var regEmail = new Regex(@".*[@].*[.].*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            var m = regEmail.Match(lkAddress.Text);
            // The LinkData set here is what lkAddress_LinkClicked compares against to choose the
            // mailto: handling, so both sides must use the same localized key.
            if (m.Success) lkAddress.Links.Add(m.Groups[0].Index, m.Groups[0].Length, GetLocalizedString("abtEmail"));
            // Finds the first line without an @ that has at least two dots, so it never covers
            // the e-mail line.
            var regWebSite = new Regex(@"^(?!.*@).*[.].*[.].*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            m = regWebSite.Match(lkAddress.Text);
            if (m.Success) lkAddress.Links.Add(m.Groups[0].Index, m.Groups[0].Length, GetLocalizedString("abtWebSite"));

            var license = settings_.License;
            // A non-empty VariableLicense takes priority over the stored License.
            if (!String.IsNullOrEmpty(settings_.VariableLicense)) license = settings_.VariableLicense;
            // stVersion's text is a format string: {0} is the file version and {1} the build
            // number. Throws if the assembly lacks either attribute.
            stVersion.Text = String.Format(stVersion.Text, ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version, ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber);
            stLicense.Text = String.Format(stLicense.Text, license);
            // The customer number comes from whichever licence was chosen above; when
            // GetCustomerId returns false the label shows the localized "not specified" text
            // instead.
            if (settings_.GetCustomerId(license, out int customerId)) stCustomerId.Text = String.Format(stCustomerId.Text, customerId);
            else stCustomerId.Text = String.Format(stCustomerId.Text, GetLocalizedString("abtNotSpecified"));
        }

        private void lkAddress_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // Marking the link visited keeps it shown in the visited colour while the dialog stays
            // open.
            lkAddress.Links[lkAddress.Links.IndexOf(e_.Link)].Visited = true;
            // Links are told apart by their LinkData; the e-mail link gets a mailto: prefix and
            // any other link text is started as is.
            if ((string)e_.Link.LinkData == GetLocalizedString("abtEmail")) { System.Diagnostics.Process.Start(@"mailto:" + lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length)); }
            else { System.Diagnostics.Process.Start(lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length)); }
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            // Setting DialogResult on a modal form closes it, so no Close call is needed.
            DialogResult = DialogResult.OK;
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.cmdOk = new Button();
            this.stTrademark = new Label();
            this.stCopyright = new Label();
            this.lkAddress = new LinkLabel();
            this.stCustomerId = new Label();
            this.stLicense = new Label();
            this.stVersion = new Label();
            this.stTitle = new Label();
            this.pbLogo = new PictureBox();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            // 
            // stTrademark
            // 
            this.stTrademark.BackColor = Color.Transparent;
            resources.ApplyResources(this.stTrademark, "stTrademark");
            this.stTrademark.Name = "stTrademark";
            // 
            // stCopyright
            // 
            this.stCopyright.BackColor = Color.Transparent;
            resources.ApplyResources(this.stCopyright, "stCopyright");
            this.stCopyright.Name = "stCopyright";
            // 
            // lkAddress
            // 
            this.lkAddress.BackColor = Color.Transparent;
            resources.ApplyResources(this.lkAddress, "lkAddress");
            this.lkAddress.Name = "lkAddress";
            this.lkAddress.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lkAddress_LinkClicked);
            // 
            // stCustomerId
            // 
            this.stCustomerId.BackColor = Color.Transparent;
            resources.ApplyResources(this.stCustomerId, "stCustomerId");
            this.stCustomerId.Name = "stCustomerId";
            // 
            // stLicense
            // 
            this.stLicense.BackColor = Color.Transparent;
            resources.ApplyResources(this.stLicense, "stLicense");
            this.stLicense.Name = "stLicense";
            // 
            // stVersion
            // 
            this.stVersion.BackColor = Color.Transparent;
            resources.ApplyResources(this.stVersion, "stVersion");
            this.stVersion.Name = "stVersion";
            // 
            // stTitle
            // 
            this.stTitle.BackColor = Color.Transparent;
            resources.ApplyResources(this.stTitle, "stTitle");
            this.stTitle.Name = "stTitle";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = Color.Transparent;
            this.pbLogo.Image = TalriRex.Properties.Resources.NorviraData;
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // AboutForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.stTrademark);
            this.Controls.Add(this.stCopyright);
            this.Controls.Add(this.lkAddress);
            this.Controls.Add(this.stCustomerId);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.stTitle);
            this.Controls.Add(this.pbLogo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
