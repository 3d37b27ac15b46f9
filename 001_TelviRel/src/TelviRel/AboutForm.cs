using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using QuadeVik;

namespace TelviRel
{
    /// <summary>
    /// About box of the Personator editor (Help, About): product, version and build, the licence in
    /// use and its customer id.
    /// </summary>
    public class AboutForm : MDForm
    {
        private Label stTitle;
        private Label stVersion;
        private Label stLicense;
        private Label stCustomerId;
        private PictureBox pbLogo;
        private Button cmdOk;

        public AboutForm(PersonatorSettings settings_)
        {
            pbLogo = new PictureBox { Image = TalriRex.Properties.Resources.CalmeRen, Location = new Point(12, 10), SizeMode = PictureBoxSizeMode.AutoSize };
            stTitle = new Label { Text = "Personator", Location = new Point(10, 44), Size = new Size(385, 22), Font = new Font(Font.FontFamily, 12F, FontStyle.Bold) };
            // Both version attributes must be on the executing assembly: a missing
            // AssemblyBuildNumber makes the [0] index throw, and a missing file version leaves
            // nothing to read Version from, so the About box never opens.
            stVersion = new Label { Location = new Point(11, 76), Size = new Size(388, 20), Text = String.Format("Version: {0} Build: {1}",
                Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>().Version,
                ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber) };
            // Only an empty licence string is shown as "None".
            stLicense = new Label { Location = new Point(11, 96), Size = new Size(388, 20), Text = String.Format("License: {0}", (settings_.License != "") ? settings_.License : "None") };
            int customerId;
            stCustomerId = new Label { Location = new Point(11, 116), Size = new Size(388, 20),
                Text = String.Format("Customer ID: {0}", settings_.GetCustomerId(settings_.License, out customerId) ? customerId.ToString() : "Not specified") };
            cmdOk = new Button { Text = "Close", Location = new Point(324, 146), Size = new Size(75, 23), DialogResult = DialogResult.OK };

            AcceptButton = cmdOk;
            ClientSize = new Size(409, 180);
            Controls.AddRange(new Control[] { cmdOk, stCustomerId, stLicense, stVersion, stTitle, pbLogo });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About Personator";
        }
    }
}
