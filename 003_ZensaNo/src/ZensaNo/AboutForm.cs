using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuadeVik;

namespace ZensaNo
{
    /// <summary>
    /// Shows the component's version and build, the edition and licence details and the matchcode
    /// engine's build and database date.
    /// </summary>
    public class AboutForm : MDForm
    {
        private Label stProduct;
        private Label stDetails;
        private LinkLabel lkWebSite;
        private Button cmdOk;

        public AboutForm(MatchUPSettings settings_)
        {
            string message, build, expDBDate, dbDate;
            // Run first so build and dbDate exist for the engine lines of the details text.
            settings_.VerifyMatchUPObject(out message, out build, out expDBDate, out dbDate);
            // Null when the assembly carries no file version attribute, and the version line is
            // then left blank.
            AssemblyFileVersionAttribute version = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute));
            // Empty when no AssemblyBuildNumber is applied, and only the first entry is read.
            object[] buildNumber = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);

            stProduct = new Label();
            stDetails = new Label();
            lkWebSite = new LinkLabel();
            cmdOk = new Button();
            // Layout stays suspended until ResumeLayout at the end, so the controls are not laid
            // out one by one while they are added.
            SuspendLayout();

            stProduct.BackColor = Color.Transparent;
            stProduct.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            stProduct.Location = new Point(12, 12);
            stProduct.Name = "stProduct";
            stProduct.Size = new Size(400, 24);
            stProduct.Text = MatchUPConstants.DISPLAY_NAME;

            stDetails.BackColor = Color.Transparent;
            stDetails.Location = new Point(12, 44);
            stDetails.Name = "stDetails";
            stDetails.Size = new Size(400, 110);
            // Arguments follow the seven placeholders in order. A LicenseExpiration equal to
            // default(DateTime) counts as unset and shows blank instead of the year-one date.
            stDetails.Text = string.Format("Version: {0}\nBuild: {1}\nEdition: {2}\nSerial number: {3}\nLicence expires: {4}\nMatchUP engine build: {5}\nDatabase date: {6}",
                version == null ? "" : version.Version,
                buildNumber.Length > 0 ? ((AssemblyBuildNumber)buildNumber[0]).BuildNumber : "",
                settings_.MatchUPVersion,
                settings_.SerialNumber,
                settings_.LicenseExpiration == new DateTime() ? "" : settings_.LicenseExpiration.ToShortDateString(),
                build, dbDate);

            lkWebSite.BackColor = Color.Transparent;
            lkWebSite.Location = new Point(12, 160);
            lkWebSite.Name = "lkWebSite";
            lkWebSite.Size = new Size(300, 20);
            lkWebSite.Text = "Visit our web site";
            lkWebSite.LinkClicked += new LinkLabelLinkClickedEventHandler(lkWebSite_LinkClicked);

            cmdOk.Location = new Point(337, 186);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new Size(75, 23);
            cmdOk.Text = "OK";
            // Closes the dialog with OK when shown modally, and AcceptButton below also ties it to
            // the Enter key.
            cmdOk.DialogResult = DialogResult.OK;

            AcceptButton = cmdOk;
            ClientSize = new Size(424, 221);
            Controls.Add(stProduct);
            Controls.Add(stDetails);
            Controls.Add(lkWebSite);
            Controls.Add(cmdOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Name = "AboutForm";
            Text = string.Format("About {0}", MatchUPConstants.DISPLAY_NAME);
            ResumeLayout(false);
        }

        private void lkWebSite_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.NorviraDataHtm);
        }
    }
}
