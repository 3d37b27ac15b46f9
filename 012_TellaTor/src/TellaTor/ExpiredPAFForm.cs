using System;
using System.Drawing;
using System.Windows.Forms;

using QuadeVik;

namespace TellaTor
{
    /// <summary>
    /// Tells the user that the change of address service refused the PAF (the processing
    /// acknowledgement form on file) and shows the service's reason. No copy was in the first
    /// commit; written from its callers (the editor's OK and the advanced configuration test).
    /// </summary>
    public class ExpiredPAFForm : MDForm
    {
        private Label stTitle;
        private Label stMessage;
        private Button cmdOk;
        private SmartMoverSettings Settings;

        public ExpiredPAFForm(SmartMoverSettings settings_, string message_)
        {
            Settings = settings_;
            InitializeComponent();
            // stMessage exists only after InitializeComponent, so the service's reason can only be
            // set after it runs.
            stMessage.Text = message_;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. AcceptButton makes Enter do the same.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.stTitle = new Label();
            this.stMessage = new Label();
            this.cmdOk = new Button();
            this.SuspendLayout();

            this.stTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.stTitle.Location = new Point(12, 12);
            this.stTitle.Size = new Size(385, 36);
            this.stTitle.Text = "The change of address service did not accept the PAF on file. Renew or complete the PAF, then try again.";

            this.stMessage.Location = new Point(12, 56);
            this.stMessage.Name = "stMessage";
            this.stMessage.Size = new Size(385, 48);

            this.cmdOk.Location = new Point(322, 112);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);

            this.AcceptButton = this.cmdOk;
            this.ClientSize = new Size(409, 147);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.stMessage);
            this.Controls.Add(this.stTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpiredPAFForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PAF Error";
            this.ResumeLayout(false);
        }
    }
}
