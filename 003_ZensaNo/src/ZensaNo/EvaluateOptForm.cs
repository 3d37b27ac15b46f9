/*
 * Judges how well a matchcode's components suit efficient clustering and shows the verdict in a
 * dialog. The constructor builds the controls and then passes the per-component status strings to
 * EvaluateMachcode. That method sets an overall status and five pass/fail flags, picks the
 * heading, explanation and icon, and fills the list with five underlined link-style rows. The
 * flags double as image indexes, so each row shows a success or error image. Clicking a row opens
 * the help page at the same position in lvStatusInfo_MouseClick's page list, and the close button
 * ends the dialog with OK.
 */
using System;
using System.Collections.Generic;
using QuadeVik;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

namespace ZensaNo
{
    public partial class EvaluateOptForm : MDForm
    {
        /// <summary>
        /// Overall verdict, ordered from best to worst; EvaluateMachcode only raises it: to
        /// BadMatchcode from the first component, or to Warning from later ones.
        /// </summary>
        enum eEvalStatus
        {
            AllGood = 0,
            Warning = 1,
            BadMatchcode = 2
        }

        public EvaluateOptForm(List<string> compListStatus)
        {
            // Set up controls and display properties.
            InitializeComponent();
            // Must run after InitializeComponent, because it writes into the labels, picture box
            // and list view created there.
            EvaluateMachcode(compListStatus);
        }

        /// <summary>
        /// Each entry is expected to hold at least five dot-separated flags, where "F" marks a
        /// failed check at positions 0 to 4; fewer items make the indexing throw. An empty list
        /// leaves the status at AllGood and every row passing.
        /// </summary>
        private void EvaluateMachcode(List<string> compListStatus)
        {
            eEvalStatus status = eEvalStatus.AllGood;
            int count = 0;
            // One flag per check, where 1 means failed; each flag also serves as its row's image
            // index and selects that row's text below.
            int[] statusIndex = { 0, 0, 0, 0, 0 };
            // Default row texts for the first component; in the BadMatchcode case each failed flag
            // replaces its entry with a failure wording.
            string[] firstComp = { "First component used in all set columns.",
                                   "First component fuzzy properties is not set to non-exact.",
                                   "First component is not a part of a swap pair.",
                                   "First component does not use one/blank setting.",
                                   "First component is not specified as an Advanced type."};
            // Row texts used when the first component passes; row 0 keeps its passing wording
            // because only the first component is checked at position 0.
            string[] optComp = { "First component has all the qualities needed to be optimized.",
                                 "No components' fuzzy properties is set to non-exact.",
                                 "No component is a part of a swap pair.",
                                 "No component uses one/blank setting.",
                                 "No component is specified as an Advanced type."};

            foreach (string compStatus in compListStatus)
            {
                string[] compStatusItems = compStatus.Split('.');

                // Evaluate first component
                if (count == 0)
                {
                    if (compStatusItems[0].Equals("F")) statusIndex[0] = 1;
                    if (compStatusItems[1].Equals("F")) statusIndex[1] = 1;
                    if (compStatusItems[2].Equals("F")) statusIndex[2] = 1;
                    if (compStatusItems[3].Equals("F")) statusIndex[3] = 1;
                    if (compStatusItems[4].Equals("F")) statusIndex[4] = 1;

                    // Any "F" in the first entry, not just in the five items, ends the loop, so
                    // later components are never inspected. Example: "T.T.F.T.T" sets
                    // statusIndex[2] and gives BadMatchcode.
                    if (compStatus.Contains("F"))
                    {
                        status = eEvalStatus.BadMatchcode;
                        break;
                    }
                }
                else
                {
                    // Evaluate all other components
                    if (compStatusItems[1].Equals("F")) statusIndex[1] = 1;
                    if (compStatusItems[2].Equals("F")) statusIndex[2] = 1;
                    if (compStatusItems[3].Equals("F")) statusIndex[3] = 1;
                    if (compStatusItems[4].Equals("F")) statusIndex[4] = 1;

                    // Flags accumulate across components, so once any later component fails a
                    // check the status stays Warning. Example: {"T.T.T.T.T", "T.F.T.T.T"} sets
                    // statusIndex[1] on the second entry and gives Warning.
                    if ((statusIndex[1] + statusIndex[2] + statusIndex[3] + statusIndex[4]) > 0)
                        status = eEvalStatus.Warning;
                }
                
                count++;
            }

            // Determine the text the user will see
            switch (status)
            {
                case eEvalStatus.BadMatchcode:
                    {
                        this.stMatchcodeStatus.Text = "Sub Optimal Matchcode:";
                        this.stEvaluationInfo.Text = "This Matchcode's first component does NOT satisfy the conditions needed for efficient clustering.  We don't recommend using this Matchcode for batch processes with considerable record volume.";
                        this.pbEvaluationIcon.Image = global::TalriRex.Properties.Resources.stop;

                        if (statusIndex[0] == 1)
                            firstComp[0] = "First component is not set for all used combinations.";
                        if (statusIndex[1] == 1)
                            firstComp[1] = "First component fuzzy property is set to non-exact.";
                        if (statusIndex[2] == 1)
                            firstComp[2] = "First component is a part of a swap pair.";
                        if (statusIndex[3] == 1)
                            firstComp[3] = "First component uses one/blank setting.";
                        if (statusIndex[4] == 1)
                            firstComp[4] = "First component is specified as an Advanced type.";

                        break;
                    }
                case eEvalStatus.Warning:
                    {
                        this.stMatchcodeStatus.Text = "Warning Matchcode:";
                        this.stEvaluationInfo.Text = "At least one component in this Matchcode does NOT satisfy the conditions needed for efficient clustering.  Benchmarking tests should be performed before usage in production as throughput may not be optimal.";
                        this.pbEvaluationIcon.Image = global::TalriRex.Properties.Resources.warning;

                        // This assigns the same array, so the rewording below also changes
                        // optComp; statusIndex[0] is still 0 here, which leaves row 0 with its
                        // passing text.
                        firstComp = optComp;

                        if (statusIndex[1] == 1)
                            firstComp[1] = "At least one component's fuzzy properties is set as non-exact.";
                        if (statusIndex[2] == 1)
                            firstComp[2] = "At least one component is a part of a swap pair.";
                        if (statusIndex[3] == 1)
                            firstComp[3] = "At least one component uses one/blank setting.";
                        if (statusIndex[4] == 1)
                            firstComp[4] = "At least one component is specified as an Advanced type.";

                        break;
                    }
                case eEvalStatus.AllGood:
                    firstComp = optComp;
                    break;
            }

            Font linkFont = this.lvStatusInfo.Font;
            for (int i = 0; i < statusIndex.Length; i++)
            {
                ListViewItem item = new ListViewItem();
                // 0 and 1 select the images keyed Success.ico and Error.ico in the designer's
                // image list.
                item.ImageIndex = statusIndex[i];
                item.ForeColor = Color.Blue;
                // Each row gets its own underlined copy of the list font so that, together with
                // the blue color, rows look like links.
                item.Font = new Font(linkFont, FontStyle.Underline);
                item.Text = " " + firstComp[i];
                this.lvStatusInfo.Items.Add(item);
            }

            this.lvStatusInfo.Refresh();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // This runs after the button's own Ignore result is applied, so the dialog reports OK.
            DialogResult = DialogResult.OK;
        }

        private void lvStatusInfo_MouseClick(object sender, MouseEventArgs e)
        {
            string[] urlList = { "http://wiki.vendor.example/index.php?title=Matchcode_Optimization%3AFirst_Component",
                                 "http://wiki.vendor.example/index.php?title=Matchcode_Optimization%3AFuzzy_Algorithms",
                                 "http://wiki.vendor.example/index.php?title=Matchcode_Optimization%3ASwap_Matching",
                                 "http://wiki.vendor.example/index.php?title=Matchcode_Optimization%3ABlank_Matching",
                                 "http://wiki.vendor.example/index.php?title=Matchcode_Optimization%3AAdvanced_Component_Types",
                               };

            // Row positions follow the order of statusIndex and urlList, so the selected row's
            // index picks its page; with MultiSelect off there is at most one selection.
            int index = this.lvStatusInfo.SelectedIndices[0];
            try
            {
                // A Win32Exception from starting the page is shown in a message box instead of
                // propagating.
                Process.Start(urlList[index]);
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show("An error has occurred: " + ex.Message);
            }
        }
    }
}
