using System;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;

namespace ZensaNo
{
    /// <summary>
    /// Tells the user that a feature (golden record, survivorship) is only in the Full edition.
    /// </summary>
    public class UnavailableFeatureForm : MDForm
    {
        private Label stUnavailable;
        private LinkLabel lkUpgrade;
        private Button cmdOk;

        public UnavailableFeatureForm(MatchUPSettings.eMatchUPVersion version_)
        {
            stUnavailable = new Label();
            lkUpgrade = new LinkLabel();
            cmdOk = new Button();
            // Layout is suspended while the controls are set up and resumed at the end.
            SuspendLayout();

            stUnavailable.BackColor = Color.Transparent;
            stUnavailable.Location = new Point(12, 12);
            stUnavailable.Name = "stUnavailable";
            stUnavailable.Size = new Size(360, 48);
            // NoLicense is shown as "unlicensed (Community)". Every other edition is shown by its
            // enum name.
            stUnavailable.Text = string.Format("This feature is not available in the {0} edition. It is part of the Full edition of MatchUP.", version_ == MatchUPSettings.eMatchUPVersion.NoLicense ? "unlicensed (Community)" : version_.ToString());

            lkUpgrade.BackColor = Color.Transparent;
            lkUpgrade.Location = new Point(12, 64);
            lkUpgrade.Name = "lkUpgrade";
            lkUpgrade.Size = new Size(360, 20);
            lkUpgrade.Text = "Contact us to upgrade to the Full edition.";
            // Only the first ten characters, "Contact us", form the link. The range must change if
            // the text changes.
            lkUpgrade.LinkArea = new LinkArea(0, 10);
            lkUpgrade.LinkClicked += new LinkLabelLinkClickedEventHandler(lkUpgrade_LinkClicked);

            cmdOk.Location = new Point(297, 92);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new Size(75, 23);
            cmdOk.Text = "OK";
            // With DialogResult set, clicking OK closes the modal dialog without a click handler.
            cmdOk.DialogResult = DialogResult.OK;

            AcceptButton = cmdOk;
            ClientSize = new Size(384, 127);
            Controls.Add(stUnavailable);
            Controls.Add(lkUpgrade);
            Controls.Add(cmdOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "UnavailableFeatureForm";
            Text = "Feature Not Available";
            ResumeLayout(false);
        }

        private void lkUpgrade_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // This opens MDHelpUrlsLoc.MDContactHtm through Process.Start. An exception from the
            // launch is not caught here.
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.MDContactHtm);
        }
    }
}
