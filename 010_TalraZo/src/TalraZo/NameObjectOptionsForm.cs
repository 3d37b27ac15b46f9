/*
 * Edits the name options held in Data.Opts: gender aggression and population, salutation prefix,
 * suffix and slug, the legacy-salutation flag, and the order in which salutation types are
 * preferred. The constructor loads the controls from those options and collects one balloon tip
 * per control, and attaches the tips only after all of them are gathered. Up and Down swap the
 * selected salutation with its neighbour. Nothing is written back until OK copies every control
 * into Data.Opts and sets the OK result; Cancel leaves the options as they were.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;

namespace TalraZo
{
    public class NameObjectOptionsForm : MDSSISForm
    {
        /// <summary>
        /// Options read when the form opens and written on OK. Settings is only read to decide
        /// whether the salutation list can be edited.
        /// </summary>
        private GlobalVerifyData Data;
        private GlobalVerifySettings Settings;
        private IContainer components;
        private Button cmdHelp;
        private Button cmdCancel;
        private Button cmdOk;
        private Label stSalutationOrder;
        private ListBox lbSalutationOrder;
        private TextBox ebSalutationSlug;
        private Label stSalutationSlug;
        private TextBox ebSalutationSuffix;
        private Label stSalutationSuffix;
        private TextBox ebSalutationPrefix;
        private Label stSalutationPrefix;
        private MDFieldComboBox cbPopulation;
        private Label stPopulation;
        private MDFieldComboBox cbAggression;
        private Label stAggression;
        private Button cmdDown;
        private Button cmdUp;
        private CheckBox bnLegacySalutation;
        /// <summary>
        /// Filled in InitializeControls and passed to SetControlBalloonTips once, so a tip added
        /// later would not be shown.
        /// </summary>
        private List<ControlBalloonInfo> BalloonTipsList = new List<ControlBalloonInfo>();

        public NameObjectOptionsForm(ref GlobalVerifyData data_, GlobalVerifySettings settings_)
        {
            Data = data_;
            Settings = settings_;
            InitializeComponent();
            // InitializeControls needs the controls that InitializeComponent creates, and it fills
            // BalloonTipsList, so these three calls must stay in this order.
            InitializeControls();
            SetControlBalloonTips(BalloonTipsList.ToArray());
        }

        private void InitializeControls()
        {
            PopulateEnumComboBoxFromResource(cbAggression, typeof(GlobalVerifyData.eGenderAggression), "NGenderAggression");
            BalloonTipsList.Add(new ControlBalloonInfo(cbAggression, GetLocalizedString("NOptGenderAggression1"), GetLocalizedString("NOptGenderAggression2")));

            PopulateEnumListBoxFromResource(lbSalutationOrder, typeof(GlobalVerifyData.eSalutation), "NSalutation");
            BalloonTipsList.Add(new ControlBalloonInfo(lbSalutationOrder, GetLocalizedString("NOptSalutation1"), GetLocalizedString("NOptSalutation2")));

            ebSalutationPrefix.Text = Data.Opts.SalutationPrefix;
            BalloonTipsList.Add(new ControlBalloonInfo(ebSalutationPrefix, GetLocalizedString("NOptSalutationPrefix1"), GetLocalizedString("NOptSalutationPrefix2")));

            ebSalutationSuffix.Text = Data.Opts.SalutationSuffix;
            BalloonTipsList.Add(new ControlBalloonInfo(ebSalutationSuffix, GetLocalizedString("NOptSalutationSuffix1"), GetLocalizedString("NOptSalutationSuffix2")));

            ebSalutationSlug.Text = Data.Opts.SalutationSlug;
            BalloonTipsList.Add(new ControlBalloonInfo(ebSalutationSlug, GetLocalizedString("NOptSalutationSlug1"), GetLocalizedString("NOptSalutationSlug2")));

            PopulateEnumComboBoxFromResource(cbPopulation, typeof(GlobalVerifyData.eGenderPopulation), "NGenderPopulation");
            BalloonTipsList.Add(new ControlBalloonInfo(cbPopulation, GetLocalizedString("NOptGenderPopulation1"), GetLocalizedString("NOptGenderPopulation2")));

            // The selection is set after the combo boxes are filled, because FindItem looks up the
            // item whose value equals the stored enum number.
            cbAggression.SelectedIndex = MDStringTagItem.FindItem(cbAggression.Items, (int)Data.Opts.GenderAggression);
            cbPopulation.SelectedIndex = MDStringTagItem.FindItem(cbPopulation.Items, (int)Data.Opts.GenderPopulation);

            MDStringTagItem[] salutations = new MDStringTagItem[] {
                new MDStringTagItem("Formal (\"Dear Mr. Smith\")", (int)GlobalVerifyData.eSalutation.Formal),
                new MDStringTagItem("Informal (\"Dear John\")", (int)GlobalVerifyData.eSalutation.Informal),
                new MDStringTagItem("First-Last (\"Dear John Smith\")", (int)GlobalVerifyData.eSalutation.FirstLast),
                new MDStringTagItem("Slug (\"Dear Customer\")", (int)GlobalVerifyData.eSalutation.Slug),
                new MDStringTagItem("Blank", (int)GlobalVerifyData.eSalutation.Blank)
            };
            // The list is rebuilt from the fixed salutations array in the saved order, replacing
            // what the resource fill added. An order entry that matches no array item is skipped,
            // so the list can end up shorter than SalutationOrder.
            lbSalutationOrder.Items.Clear();
            for (int i = 0; i < Data.Opts.SalutationOrder.Length; ++i)
            {
                int index = MDStringTagItem.FindItem(salutations, (int)Data.Opts.SalutationOrder[i]);
                if (index >= 0) { lbSalutationOrder.Items.Add(salutations[index]); }
            }
            // Reordering is possible only in CloudOnly processing mode. Otherwise the list shows
            // the order, but no item can be selected to move.
            lbSalutationOrder.Enabled = Settings.ProcessingMode == GlobalVerifySettings.eProcessingMode.CloudOnly;

            bnLegacySalutation.Checked = Data.Opts.LegacySalutation;
            bnLegacySalutation.Enabled = true;
        }

        private void cmdUp_Click(object sender_, EventArgs e_)
        {
            // Index 0 has nothing above it and -1 means nothing is selected, so both show the
            // hint. Example: with Formal, Informal, Slug and Informal selected at index 1, the
            // swap gives Informal, Formal, Slug, and the selection moves to 0 so it stays on the
            // moved item.
            if (lbSalutationOrder.SelectedIndex >= 1)
            {
                object obj = lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex];
                lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex] = lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex - 1];
                lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex - 1] = obj;
                lbSalutationOrder.SelectedIndex--;
            }
            else
            {
                MDMessageBox.Show("To move a Salutation Preference, select the Preference to move and then click the Up or Down arrows.", "Salutation Preferences", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cmdDown_Click(object sender_, EventArgs e_)
        {
            // Items at positions 0 through Count-2 can move down; the last item, or no selection,
            // shows the same hint as Up.
            if (lbSalutationOrder.SelectedIndex >= 0 && lbSalutationOrder.SelectedIndex < (lbSalutationOrder.Items.Count - 1))
            {
                object obj = lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex];
                lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex] = lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex + 1];
                lbSalutationOrder.Items[lbSalutationOrder.SelectedIndex + 1] = obj;
                lbSalutationOrder.SelectedIndex++;
            }
            else
            {
                MDMessageBox.Show("To move a Salutation Preference, select the Preference to move and then click the Up or Down arrows.", "Salutation Preferences", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            // Only the result is set. Data.Opts has not been changed since the form opened, so
            // Cancel discards all edits.
            DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender_, EventArgs e_)
        {
            // Opens the help page through the shell's handler for the URL.
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.GlobalVerifyNameOptionsHtm);
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            // Each combo item carries its enum value as its tag, so casting Value back restores
            // the option.
            Data.Opts.GenderAggression = (GlobalVerifyData.NameObject.eGenderAggressions)((MDStringTagItem)cbAggression.SelectedItem).Value;
            Data.Opts.GenderPopulation = (GlobalVerifyData.NameObject.eGenderPopulations)((MDStringTagItem)cbPopulation.SelectedItem).Value;

            Data.Opts.SalutationPrefix = ebSalutationPrefix.Text;
            Data.Opts.SalutationSuffix = ebSalutationSuffix.Text;
            Data.Opts.SalutationSlug = ebSalutationSlug.Text;
            Data.Opts.LegacySalutation = bnLegacySalutation.Checked;

            // Copies only as many entries as both lengths allow. Example: with five order slots
            // and four list items, slots 0 to 3 take the list order and slot 4 keeps its old
            // value.
            for (int i = 0; i < Data.Opts.SalutationOrder.Length && i < lbSalutationOrder.Items.Count; ++i)
            {
                Data.Opts.SalutationOrder[i] = (GlobalVerifyData.NameObject.eSalutationTypes)((MDStringTagItem)lbSalutationOrder.Items[i]).Value;
            }

            // Setting the result closes the modal dialog, so it comes after every option has been
            // stored.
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

        /// <summary>
        /// Designer-generated layout with fixed pixel positions; the resource manager here supplies
        /// only the form icon.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NameObjectOptionsForm));
            this.cmdHelp = new Button();
            this.cmdCancel = new Button();
            this.cmdOk = new Button();
            this.stSalutationOrder = new Label();
            this.lbSalutationOrder = new ListBox();
            this.ebSalutationSlug = new TextBox();
            this.stSalutationSlug = new Label();
            this.ebSalutationSuffix = new TextBox();
            this.stSalutationSuffix = new Label();
            this.ebSalutationPrefix = new TextBox();
            this.stSalutationPrefix = new Label();
            this.cbPopulation = new MDFieldComboBox();
            this.stPopulation = new Label();
            this.cbAggression = new MDFieldComboBox();
            this.stAggression = new Label();
            this.cmdDown = new Button();
            this.cmdUp = new Button();
            this.bnLegacySalutation = new CheckBox();
            this.SuspendLayout();
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new Point(302, 346);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new Size(75, 23);
            this.cmdHelp.TabIndex = 24;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.MouseClick += new MouseEventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(221, 346);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.MouseClick += new MouseEventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new Point(140, 346);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 22;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            // 
            // stSalutationOrder
            // 
            this.stSalutationOrder.BackColor = Color.Transparent;
            this.stSalutationOrder.Location = new Point(9, 161);
            this.stSalutationOrder.Name = "stSalutationOrder";
            this.stSalutationOrder.Size = new Size(140, 23);
            this.stSalutationOrder.TabIndex = 41;
            this.stSalutationOrder.Text = "Salutation Preference:";
            this.stSalutationOrder.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbSalutationOrder
            // 
            this.lbSalutationOrder.FormattingEnabled = true;
            this.lbSalutationOrder.Location = new Point(11, 187);
            this.lbSalutationOrder.Name = "lbSalutationOrder";
            this.lbSalutationOrder.Size = new Size(336, 82);
            this.lbSalutationOrder.TabIndex = 42;
            // 
            // ebSalutationSlug
            // 
            this.ebSalutationSlug.Location = new Point(115, 111);
            this.ebSalutationSlug.Name = "ebSalutationSlug";
            this.ebSalutationSlug.Size = new Size(250, 20);
            this.ebSalutationSlug.TabIndex = 40;
            // 
            // stSalutationSlug
            // 
            this.stSalutationSlug.BackColor = Color.Transparent;
            this.stSalutationSlug.Location = new Point(-9, 111);
            this.stSalutationSlug.Name = "stSalutationSlug";
            this.stSalutationSlug.Size = new Size(118, 21);
            this.stSalutationSlug.TabIndex = 39;
            this.stSalutationSlug.Text = "Salutation Slug:";
            this.stSalutationSlug.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ebSalutationSuffix
            // 
            this.ebSalutationSuffix.Location = new Point(115, 87);
            this.ebSalutationSuffix.Name = "ebSalutationSuffix";
            this.ebSalutationSuffix.Size = new Size(250, 20);
            this.ebSalutationSuffix.TabIndex = 38;
            // 
            // stSalutationSuffix
            // 
            this.stSalutationSuffix.BackColor = Color.Transparent;
            this.stSalutationSuffix.Location = new Point(-9, 87);
            this.stSalutationSuffix.Name = "stSalutationSuffix";
            this.stSalutationSuffix.Size = new Size(118, 21);
            this.stSalutationSuffix.TabIndex = 37;
            this.stSalutationSuffix.Text = "Salutation Suffix:";
            this.stSalutationSuffix.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ebSalutationPrefix
            // 
            this.ebSalutationPrefix.Location = new Point(115, 63);
            this.ebSalutationPrefix.Name = "ebSalutationPrefix";
            this.ebSalutationPrefix.Size = new Size(250, 20);
            this.ebSalutationPrefix.TabIndex = 36;
            // 
            // stSalutationPrefix
            // 
            this.stSalutationPrefix.BackColor = Color.Transparent;
            this.stSalutationPrefix.Location = new Point(-9, 63);
            this.stSalutationPrefix.Name = "stSalutationPrefix";
            this.stSalutationPrefix.Size = new Size(118, 21);
            this.stSalutationPrefix.TabIndex = 35;
            this.stSalutationPrefix.Text = "Salutation Prefix:";
            this.stSalutationPrefix.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbPopulation
            // 
            this.cbPopulation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPopulation.FormattingEnabled = true;
            this.cbPopulation.Location = new Point(115, 38);
            this.cbPopulation.Name = "cbPopulation";
            this.cbPopulation.Size = new Size(250, 21);
            this.cbPopulation.TabIndex = 34;
            // 
            // stPopulation
            // 
            this.stPopulation.BackColor = Color.Transparent;
            this.stPopulation.Location = new Point(-9, 37);
            this.stPopulation.Name = "stPopulation";
            this.stPopulation.Size = new Size(118, 21);
            this.stPopulation.TabIndex = 33;
            this.stPopulation.Text = "Gender Population:";
            this.stPopulation.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbAggression
            // 
            this.cbAggression.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAggression.FormattingEnabled = true;
            this.cbAggression.Location = new Point(115, 13);
            this.cbAggression.Name = "cbAggression";
            this.cbAggression.Size = new Size(250, 21);
            this.cbAggression.TabIndex = 32;
            // 
            // stAggression
            // 
            this.stAggression.BackColor = Color.Transparent;
            this.stAggression.Location = new Point(-9, 13);
            this.stAggression.Name = "stAggression";
            this.stAggression.Size = new Size(118, 21);
            this.stAggression.TabIndex = 31;
            this.stAggression.Text = "Gender Aggression:";
            this.stAggression.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmdDown
            // 
            this.cmdDown.Image = TalriRex.Properties.Resources.DownArrow;
            this.cmdDown.Location = new Point(347, 228);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new Size(24, 23);
            this.cmdDown.TabIndex = 44;
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Image = TalriRex.Properties.Resources.UpArrow;
            this.cmdUp.Location = new Point(347, 200);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new Size(24, 23);
            this.cmdUp.TabIndex = 43;
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new EventHandler(this.cmdUp_Click);
            // 
            // bnLegacySalutation
            // 
            this.bnLegacySalutation.AutoSize = true;
            this.bnLegacySalutation.BackColor = Color.Transparent;
            this.bnLegacySalutation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnLegacySalutation.ForeColor = SystemColors.ControlText;
            this.bnLegacySalutation.Location = new Point(10, 144);
            this.bnLegacySalutation.Name = "bnLegacySalutation";
            this.bnLegacySalutation.Size = new Size(162, 17);
            this.bnLegacySalutation.TabIndex = 45;
            this.bnLegacySalutation.Text = "Legacy Salutation (US/CAN)";
            this.bnLegacySalutation.UseVisualStyleBackColor = false;
            // 
            // NameObjectOptionsForm
            // 
            this.ClientSize = new Size(386, 375);
            this.Controls.Add(this.bnLegacySalutation);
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
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NameObjectOptionsForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
