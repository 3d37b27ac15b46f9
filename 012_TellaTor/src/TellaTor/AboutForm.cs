using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using QuadeVik;

namespace TellaTor
{
    /// <summary>
    /// About box of the editor (Help, About): product, version and build, the licence in use and
    /// its customer id. No copy was in the first commit; written from its caller.
    /// </summary>
    public class AboutForm : MDForm
    {
        private Label stTitle;
        private Label stVersion;
        private Label stLicense;
        private Label stCustomerId;
        private Button cmdOk;

        public AboutForm(SmartMoverSettings settings_)
        {
            // Must run first, because it sets the label texts to the {0}/{1} templates that are
            // filled in below. Once filled, the placeholders are gone.
            InitializeComponent();

            // The assembly must carry AssemblyBuildNumber, or [0] throws.
            stVersion.Text = String.Format(stVersion.Text, Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>().Version,
                ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber);
            stLicense.Text = String.Format(stLicense.Text, (settings_.License != "") ? settings_.License : "none");

            int customerId;
            // When GetCustomerId returns false, the label shows "not specified" instead of a
            // number.
            if (settings_.GetCustomerId(settings_.License, out customerId))
                stCustomerId.Text = String.Format(stCustomerId.Text, customerId);
            else
                stCustomerId.Text = String.Format(stCustomerId.Text, "not specified");
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.stTitle = new Label();
            this.stVersion = new Label();
            this.stLicense = new Label();
            this.stCustomerId = new Label();
            this.cmdOk = new Button();
            this.SuspendLayout();

            this.stTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.stTitle.Location = new Point(10, 12);
            this.stTitle.Size = new Size(385, 22);
            this.stTitle.Text = "SmartMover";

            this.stVersion.Location = new Point(11, 44);
            this.stVersion.Size = new Size(388, 20);
            this.stVersion.Text = "Version: {0} Build: {1}";

            this.stLicense.Location = new Point(11, 64);
            this.stLicense.Size = new Size(388, 20);
            this.stLicense.Text = "License: {0}";

            this.stCustomerId.Location = new Point(11, 84);
            this.stCustomerId.Size = new Size(388, 20);
            this.stCustomerId.Text = "Customer ID: {0}";

            this.cmdOk.Location = new Point(324, 114);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Close";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);

            this.AcceptButton = this.cmdOk;
            this.ClientSize = new Size(409, 147);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.stCustomerId);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.stTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About SmartMover";
            this.ResumeLayout(false);
        }
    }
}
