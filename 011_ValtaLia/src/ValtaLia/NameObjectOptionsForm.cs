/*
 * Edits the name-parsing options held in the shared EVCData's Name object through a modal dialog,
 * and shows which options are available for the current settings. The constructor builds the
 * controls and then fills them from Data.Name. Each choice is an MDStringTagItem whose int Value
 * holds an enum value: FindItem turns a stored value into a list position, and cmdOk_Click casts
 * the selected item's Value back to the enum. Nothing is written back until OK is clicked, so
 * Cancel or closing the window leaves Data as it was. Settings is only read, to decide which
 * controls are enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;
using System.ComponentModel;

namespace ValtaLia
{
    public class NameObjectOptionsForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// Target of every write in cmdOk_Click; the form only reads it until OK is pressed.
        /// </summary>
        private EVCData Data;
        /// <summary>
        /// Only read in InitializeControls to pick which controls stay enabled.
        /// </summary>
        private EVCSettings Settings;

        /// <summary>
        /// InitializeComponent must run first because InitializeControls fills and enables controls
        /// that it creates.
        /// </summary>
        public NameObjectOptionsForm(ref EVCData data_, EVCSettings settings_) { Data = data_; Settings = settings_; InitializeComponent(); InitializeControls(); }

        private void InitializeControls()
        {
            bnCorrection.Checked = Data.Name.FirstNameCorrection;
            // Items appear in the order they are added, and the selection is set only after the
            // whole list exists, because FindItem searches the filled Items collection by tag
            // value.
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Definitely Full", (int)EVCData.NameObject.eNameOrderHints.DefinitelyFull));
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Very Likely Full", (int)EVCData.NameObject.eNameOrderHints.VeryLikelyFull));
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Probably Full", (int)EVCData.NameObject.eNameOrderHints.ProbablyFull));
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Varying", (int)EVCData.NameObject.eNameOrderHints.Varying));
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Probably Inverse", (int)EVCData.NameObject.eNameOrderHints.ProbablyInverse));
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Very Likely Inverse", (int)EVCData.NameObject.eNameOrderHints.VeryLikelyInverse));
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Definitely Inverse", (int)EVCData.NameObject.eNameOrderHints.DefinitelyInverse));
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Mixed First Name", (int)EVCData.NameObject.eNameOrderHints.MixedFirstName));
            cbNameHint.Items.Add(new QuadeVik.MDStringTagItem("Mixed Last Name", (int)EVCData.NameObject.eNameOrderHints.MixedLastName));
            cbNameHint.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbNameHint.Items, (int)Data.Name.NameOrderHint);
            cbMiddleNameLogic.Items.Add(new QuadeVik.MDStringTagItem("Parse Logic", (int)EVCData.NameObject.eMiddleNameLogic.ParseLogic));
            cbMiddleNameLogic.Items.Add(new QuadeVik.MDStringTagItem("Hypenated Last", (int)EVCData.NameObject.eMiddleNameLogic.HypenatedLast));
            cbMiddleNameLogic.Items.Add(new QuadeVik.MDStringTagItem("Middle Name", (int)EVCData.NameObject.eMiddleNameLogic.MiddleName));
            cbMiddleNameLogic.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbMiddleNameLogic.Items, (int)Data.Name.MiddleNameLogic);
            cbAggression.Items.Add(new QuadeVik.MDStringTagItem("Aggressive", (int)EVCData.NameObject.eGenderAggressions.Aggressive));
            cbAggression.Items.Add(new QuadeVik.MDStringTagItem("Neutral", (int)EVCData.NameObject.eGenderAggressions.Neutral));
            cbAggression.Items.Add(new QuadeVik.MDStringTagItem("Conservative", (int)EVCData.NameObject.eGenderAggressions.Conservative));
            cbAggression.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbAggression.Items, (int)Data.Name.GenderAggression);
            cbPopulation.Items.Add(new QuadeVik.MDStringTagItem("Male", (int)EVCData.NameObject.eGenderPopulations.Male));
            cbPopulation.Items.Add(new QuadeVik.MDStringTagItem("Mixed", (int)EVCData.NameObject.eGenderPopulations.Mixed));
            cbPopulation.Items.Add(new QuadeVik.MDStringTagItem("Female", (int)EVCData.NameObject.eGenderPopulations.Female));
            cbPopulation.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbPopulation.Items, (int)Data.Name.GenderPopulation);
            ebSalutationPrefix.Text = Data.Name.SalutationPrefix;
            ebSalutationSuffix.Text = Data.Name.SalutationSuffix;
            ebSalutationSlug.Text = Data.Name.SalutationSlug;
            // Lookup table of every salutation type with its display text; the list box gets these
            // same item objects, so their Value can be read back on OK.
            QuadeVik.MDStringTagItem[] salGenerators = { new QuadeVik.MDStringTagItem("Formal (\"Dear Mr. Smith\")", (int)EVCData.NameObject.eSalutationTypes.Formal), new QuadeVik.MDStringTagItem("Informal (\"Dear John\")", (int)EVCData.NameObject.eSalutationTypes.Informal), new QuadeVik.MDStringTagItem("First-Last (\"Dear John Smith\")", (int)EVCData.NameObject.eSalutationTypes.FirstLast), new QuadeVik.MDStringTagItem("Slug (\"Dear Customer\")", (int)EVCData.NameObject.eSalutationTypes.Slug), new QuadeVik.MDStringTagItem("Blank", (int)EVCData.NameObject.eSalutationTypes.Blank) };
            // The list is rebuilt from Data.Name.SalutationOrder, so its order on screen is the
            // stored preference order.
            lbSalutationOrder.Items.Clear();
            for (int i = 0; i < Data.Name.SalutationOrder.Length; i++)
            {
                // A stored type with no matching entry (index below zero) is skipped, so the list
                // can hold fewer items than the array. For example, an order of Informal, Formal,
                // Slug, FirstLast, Blank shows Informal at the top.
                int index = QuadeVik.MDStringTagItem.FindItem(salGenerators, (int)Data.Name.SalutationOrder[i]);
                if (index >= 0) lbSalutationOrder.Items.Add(salGenerators[index]);
            }
            // Middle-name logic and salutation reordering are editable only in Dlls processing
            // mode.
            cbMiddleNameLogic.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;
            lbSalutationOrder.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;
            cmdUp.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;
            cmdDown.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;

            // Runs after the mode checks above, so in community mode middle-name logic is enabled
            // whatever the processing mode. The salutation list and arrows keep their mode-based
            // state, and the name order hint stays enabled.
            if (Settings.IsCommunityMode())
            {
                bnCorrection.Enabled = false;
                cbMiddleNameLogic.Enabled = true;
                cbAggression.Enabled = false;
                cbPopulation.Enabled = false;
                ebSalutationPrefix.Enabled = false;
                ebSalutationSuffix.Enabled = false;
                ebSalutationSlug.Enabled = false;
                this.Text += " ( Community Edition )";
            }
        }

        // the windows form generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbPopulation;
        private System.Windows.Forms.Label stPopulation;
        private System.Windows.Forms.ComboBox cbAggression;
        private System.Windows.Forms.Label stAggression;
        private System.Windows.Forms.CheckBox bnCorrection;
        private System.Windows.Forms.ComboBox cbNameHint;
        private System.Windows.Forms.Label stNameHint;
        private System.Windows.Forms.TextBox ebSalutationSlug;
        private System.Windows.Forms.Label stSalutationSlug;
        private System.Windows.Forms.TextBox ebSalutationSuffix;
        private System.Windows.Forms.Label stSalutationSuffix;
        private System.Windows.Forms.TextBox ebSalutationPrefix;
        private System.Windows.Forms.Label stSalutationPrefix;
        private System.Windows.Forms.Button cmdDown;
        private System.Windows.Forms.Button cmdUp;
        private System.Windows.Forms.Label stSalutationOrder;
        private System.Windows.Forms.ListBox lbSalutationOrder;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.ComboBox cbMiddleNameLogic;
        private System.Windows.Forms.Label stMiddleNameLogic;

        /// <summary>
        /// Swaps the selected entry with the one above it. The index must be at least 1: zero is
        /// already the top and -1 means nothing is selected, and both show the usage hint instead.
        /// </summary>
        private void cmdUp_Click(object sender_, EventArgs e_) {
            if (lbSalutationOrder.SelectedIndex >= 1) {
                Object obj = lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex];
                lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex] = lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex - 1];
                lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex - 1] = obj;
                // Moves the selection with the item. For example, selecting index 2 swaps items 1
                // and 2 and leaves index 1 selected, so repeated clicks keep raising the same
                // entry.
                lbSalutationOrder.SelectedIndex--;
            } else QuadeVik.MDMessageBox.Show("To move a Salutation Preference, select the Preference to move and then click the Up or Down arrows.", "Salutation Preferences", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void cmdDown_Click(object sender_, EventArgs e_)
        {
            // Needs a selection that is not the last item. With five entries, index 4 and -1 both
            // fall through to the hint.
            if (lbSalutationOrder.SelectedIndex >= 0 && lbSalutationOrder.SelectedIndex < lbSalutationOrder.Items.Count - 1)
            {
                Object obj = lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex];
                lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex] = lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex + 1];
                lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex + 1] = obj;
                lbSalutationOrder.SelectedIndex++;
            }
            else QuadeVik.MDMessageBox.Show("To move a Salutation Preference, select the Preference to move and then click the Up or Down arrows.", "Salutation Preferences", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Copies every control back into Data.Name. Each combo box must have a selected item,
        /// because the casts read Value from the selected MDStringTagItem.
        /// </summary>
        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            Data.Name.FirstNameCorrection = bnCorrection.Checked;
            Data.Name.NameOrderHint = (EVCData.NameObject.eNameOrderHints)((QuadeVik.MDStringTagItem)cbNameHint.SelectedItem).Value;
            Data.Name.MiddleNameLogic = (EVCData.NameObject.eMiddleNameLogic)((QuadeVik.MDStringTagItem)cbMiddleNameLogic.SelectedItem).Value;
            Data.Name.GenderAggression = (EVCData.NameObject.eGenderAggressions)((QuadeVik.MDStringTagItem)cbAggression.SelectedItem).Value;
            Data.Name.GenderPopulation = (EVCData.NameObject.eGenderPopulations)((QuadeVik.MDStringTagItem)cbPopulation.SelectedItem).Value;
            Data.Name.SalutationPrefix = ebSalutationPrefix.Text;
            Data.Name.SalutationSuffix = ebSalutationSuffix.Text;
            Data.Name.SalutationSlug = ebSalutationSlug.Text;
            // Bounded by both lengths. If the list held fewer items than the array (skipped types
            // at load), the trailing SalutationOrder entries keep their previous values. For
            // example, with 5 slots and 4 items, slot 4 is left unchanged.
            for (int i = 0; i < Data.Name.SalutationOrder.Length && i < lbSalutationOrder.Items.Count; i++)
            {
                Data.Name.SalutationOrder[i] = (EVCData.NameObject.eSalutationTypes)((((QuadeVik.MDStringTagItem)lbSalutationOrder.Items[i]).Value));
            }
            // Setting DialogResult closes a form shown with ShowDialog and tells the caller that
            // Data was updated.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Only sets the result; Data.Name was never touched, so nothing needs undoing.
        /// </summary>
        private void cmdCancel_Click(object sender_, EventArgs e_) { DialogResult = DialogResult.Cancel; }
        /// <summary>
        /// Opens the name-options help page with the system's default handler.
        /// </summary>
        private void cmdHelp_Click(object sender_, EventArgs e_) { Process.Start(QuadeVik.MDHelpUrlsLoc.ContactVerifyNameOptionsHtm); }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that need disposal; the controls
            // themselves are disposed through the base form.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo boxes use DropDownList so users cannot type free text, which
        /// keeps every selection a tagged item that cmdOk_Click can cast. The button Click handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameObjectOptionsForm));
            this.cbPopulation = new System.Windows.Forms.ComboBox();
            this.stPopulation = new System.Windows.Forms.Label();
            this.cbAggression = new System.Windows.Forms.ComboBox();
            this.stAggression = new System.Windows.Forms.Label();
            this.bnCorrection = new System.Windows.Forms.CheckBox();
            this.cbNameHint = new System.Windows.Forms.ComboBox();
            this.stNameHint = new System.Windows.Forms.Label();
            this.ebSalutationSlug = new System.Windows.Forms.TextBox();
            this.stSalutationSlug = new System.Windows.Forms.Label();
            this.ebSalutationSuffix = new System.Windows.Forms.TextBox();
            this.stSalutationSuffix = new System.Windows.Forms.Label();
            this.ebSalutationPrefix = new System.Windows.Forms.TextBox();
            this.stSalutationPrefix = new System.Windows.Forms.Label();
            this.cmdDown = new System.Windows.Forms.Button();
            this.cmdUp = new System.Windows.Forms.Button();
            this.stSalutationOrder = new System.Windows.Forms.Label();
            this.lbSalutationOrder = new System.Windows.Forms.ListBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cbMiddleNameLogic = new System.Windows.Forms.ComboBox();
            this.stMiddleNameLogic = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbPopulation
            // 
            this.cbPopulation.FormattingEnabled = true;
            this.cbPopulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPopulation.Location = new System.Drawing.Point(128, 116);
            this.cbPopulation.Name = "cbPopulation";
            this.cbPopulation.Size = new System.Drawing.Size(250, 21);
            this.cbPopulation.TabIndex = 8;
            // 
            // stPopulation
            // 
            this.stPopulation.BackColor = System.Drawing.Color.Transparent;
            this.stPopulation.Location = new System.Drawing.Point(4, 115);
            this.stPopulation.Name = "stPopulation";
            this.stPopulation.Size = new System.Drawing.Size(118, 21);
            this.stPopulation.TabIndex = 7;
            this.stPopulation.Text = "Gender Population:";
            this.stPopulation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAggression
            // 
            this.cbAggression.FormattingEnabled = true;
            this.cbAggression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAggression.Location = new System.Drawing.Point(128, 89);
            this.cbAggression.Name = "cbAggression";
            this.cbAggression.Size = new System.Drawing.Size(250, 21);
            this.cbAggression.TabIndex = 6;
            // 
            // stAggression
            // 
            this.stAggression.BackColor = System.Drawing.Color.Transparent;
            this.stAggression.Location = new System.Drawing.Point(4, 89);
            this.stAggression.Name = "stAggression";
            this.stAggression.Size = new System.Drawing.Size(118, 21);
            this.stAggression.TabIndex = 5;
            this.stAggression.Text = "Gender Aggression:";
            this.stAggression.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnCorrection
            // 
            this.bnCorrection.BackColor = System.Drawing.Color.Transparent;
            this.bnCorrection.Location = new System.Drawing.Point(12, 6);
            this.bnCorrection.Name = "bnCorrection";
            this.bnCorrection.Size = new System.Drawing.Size(256, 23);
            this.bnCorrection.TabIndex = 0;
            this.bnCorrection.Text = "Correct Misspellings in First Name";
            this.bnCorrection.UseVisualStyleBackColor = false;
            // 
            // cbNameHint
            // 
            this.cbNameHint.FormattingEnabled = true;
            this.cbNameHint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNameHint.Location = new System.Drawing.Point(128, 35);
            this.cbNameHint.Name = "cbNameHint";
            this.cbNameHint.Size = new System.Drawing.Size(250, 21);
            this.cbNameHint.TabIndex = 2;
            // 
            // stNameHint
            // 
            this.stNameHint.BackColor = System.Drawing.Color.Transparent;
            this.stNameHint.Location = new System.Drawing.Point(4, 35);
            this.stNameHint.Name = "stNameHint";
            this.stNameHint.Size = new System.Drawing.Size(118, 21);
            this.stNameHint.TabIndex = 1;
            this.stNameHint.Text = "Name Order Hint:";
            this.stNameHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ebSalutationSlug
            // 
            this.ebSalutationSlug.Location = new System.Drawing.Point(128, 208);
            this.ebSalutationSlug.Name = "ebSalutationSlug";
            this.ebSalutationSlug.Size = new System.Drawing.Size(250, 20);
            this.ebSalutationSlug.TabIndex = 14;
            // 
            // stSalutationSlug
            // 
            this.stSalutationSlug.BackColor = System.Drawing.Color.Transparent;
            this.stSalutationSlug.Location = new System.Drawing.Point(4, 208);
            this.stSalutationSlug.Name = "stSalutationSlug";
            this.stSalutationSlug.Size = new System.Drawing.Size(118, 21);
            this.stSalutationSlug.TabIndex = 13;
            this.stSalutationSlug.Text = "Salutation Slug:";
            this.stSalutationSlug.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ebSalutationSuffix
            // 
            this.ebSalutationSuffix.Location = new System.Drawing.Point(128, 181);
            this.ebSalutationSuffix.Name = "ebSalutationSuffix";
            this.ebSalutationSuffix.Size = new System.Drawing.Size(250, 20);
            this.ebSalutationSuffix.TabIndex = 12;
            // 
            // stSalutationSuffix
            // 
            this.stSalutationSuffix.BackColor = System.Drawing.Color.Transparent;
            this.stSalutationSuffix.Location = new System.Drawing.Point(4, 181);
            this.stSalutationSuffix.Name = "stSalutationSuffix";
            this.stSalutationSuffix.Size = new System.Drawing.Size(118, 21);
            this.stSalutationSuffix.TabIndex = 11;
            this.stSalutationSuffix.Text = "Salutation Suffix:";
            this.stSalutationSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ebSalutationPrefix
            // 
            this.ebSalutationPrefix.Location = new System.Drawing.Point(128, 153);
            this.ebSalutationPrefix.Name = "ebSalutationPrefix";
            this.ebSalutationPrefix.Size = new System.Drawing.Size(250, 20);
            this.ebSalutationPrefix.TabIndex = 10;
            // 
            // stSalutationPrefix
            // 
            this.stSalutationPrefix.BackColor = System.Drawing.Color.Transparent;
            this.stSalutationPrefix.Location = new System.Drawing.Point(4, 153);
            this.stSalutationPrefix.Name = "stSalutationPrefix";
            this.stSalutationPrefix.Size = new System.Drawing.Size(118, 21);
            this.stSalutationPrefix.TabIndex = 9;
            this.stSalutationPrefix.Text = "Salutation Prefix:";
            this.stSalutationPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdDown
            // 
            this.cmdDown.Image = global::TalriRex.Properties.Resources.DownArrow;
            this.cmdDown.Location = new System.Drawing.Point(354, 285);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(24, 23);
            this.cmdDown.TabIndex = 18;
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Image = global::TalriRex.Properties.Resources.UpArrow;
            this.cmdUp.Location = new System.Drawing.Point(354, 257);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(24, 23);
            this.cmdUp.TabIndex = 17;
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // stSalutationOrder
            // 
            this.stSalutationOrder.BackColor = System.Drawing.Color.Transparent;
            this.stSalutationOrder.Location = new System.Drawing.Point(7, 231);
            this.stSalutationOrder.Name = "stSalutationOrder";
            this.stSalutationOrder.Size = new System.Drawing.Size(140, 23);
            this.stSalutationOrder.TabIndex = 15;
            this.stSalutationOrder.Text = "Salutation Preference:";
            this.stSalutationOrder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbSalutationOrder
            // 
            this.lbSalutationOrder.FormattingEnabled = true;
            this.lbSalutationOrder.Location = new System.Drawing.Point(12, 257);
            this.lbSalutationOrder.Name = "lbSalutationOrder";
            this.lbSalutationOrder.Size = new System.Drawing.Size(336, 82);
            this.lbSalutationOrder.TabIndex = 16;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(222, 345);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 20;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(141, 345);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 19;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(303, 345);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 21;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cbMiddleNameLogic
            // 
            this.cbMiddleNameLogic.FormattingEnabled = true;
            this.cbMiddleNameLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMiddleNameLogic.Location = new System.Drawing.Point(128, 62);
            this.cbMiddleNameLogic.Name = "cbMiddleNameLogic";
            this.cbMiddleNameLogic.Size = new System.Drawing.Size(250, 21);
            this.cbMiddleNameLogic.TabIndex = 4;
            // 
            // stMiddleNameLogic
            // 
            this.stMiddleNameLogic.BackColor = System.Drawing.Color.Transparent;
            this.stMiddleNameLogic.Location = new System.Drawing.Point(4, 62);
            this.stMiddleNameLogic.Name = "stMiddleNameLogic";
            this.stMiddleNameLogic.Size = new System.Drawing.Size(118, 21);
            this.stMiddleNameLogic.TabIndex = 3;
            this.stMiddleNameLogic.Text = "Middle Name Logic:";
            this.stMiddleNameLogic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NameObjectOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 375);
            this.Controls.Add(this.cbMiddleNameLogic);
            this.Controls.Add(this.stMiddleNameLogic);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdDown);
            this.Controls.Add(this.cmdUp);
            this.Controls.Add(this.stSalutationOrder);
            this.Controls.Add(this.lbSalutationOrder);
            this.Controls.Add(this.ebSalutationSlug);
            this.Controls.Add(this.stSalutationSlug);
            this.Controls.Add(this.ebSalutationSuffix);
            this.Controls.Add(this.stSalutationSuffix);
            this.Controls.Add(this.ebSalutationPrefix);
            this.Controls.Add(this.stSalutationPrefix);
            this.Controls.Add(this.cbPopulation);
            this.Controls.Add(this.stPopulation);
            this.Controls.Add(this.cbAggression);
            this.Controls.Add(this.stAggression);
            this.Controls.Add(this.bnCorrection);
            this.Controls.Add(this.cbNameHint);
            this.Controls.Add(this.stNameHint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameObjectOptionsForm";
            this.ShowInTaskbar = false;
            this.Text = "Name Parse Options";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
