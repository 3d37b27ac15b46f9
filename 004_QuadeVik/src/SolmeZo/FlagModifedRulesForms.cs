using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolmeZo
{
    /// <summary>
    /// Shown by CleanserForm.GetControlData when source fields hold operations that differ from the
    /// stored rule they are named after. For each such field the user either updates the stored
    /// rule (every field using the rule then gets the same operations) or keeps the operations for
    /// that field alone, which detaches it from the rule. The caller reads the results back through
    /// GetInputFieldsInfoList and GetModifiedRules; Cancel leaves both lists as they were.
    /// </summary>
    public class FlagModifedRulesForms : QuadeVik.MDForm
    {
        const string UPDATE_RULE = "Update the rule";
        const string KEEP_FIELD = "Keep for this field only";

        private List<CleanseFieldInfo> InputFields;
        private List<CleanseFieldInfo> Rules;
        private List<int> ModifiedRows = new List<int>();

        private DataGridView dgModified;
        private DataGridViewTextBoxColumn dcSource;
        private DataGridViewTextBoxColumn dcRule;
        private DataGridViewComboBoxColumn dcAction;
        private Label stIntro;
        private Button cmdOk;
        private Button cmdCancel;

        public FlagModifedRulesForms(List<CleanseFieldInfo> inputFields_, List<CleanseFieldInfo> rules_, CleanserSettings settings_)
        {
            InitializeComponent();

            // Work on copies, so Cancel changes nothing.
            InputFields = new List<CleanseFieldInfo>();
            foreach (CleanseFieldInfo cfi in inputFields_)
                InputFields.Add(new CleanseFieldInfo(cfi));
            Rules = new List<CleanseFieldInfo>();
            foreach (CleanseFieldInfo cfi in rules_)
                Rules.Add(new CleanseFieldInfo(cfi));

            for (int i = 0; i < InputFields.Count; i++)
            {
                CleanseFieldInfo field = InputFields[i];
                // A field whose rule name is empty, or matches no stored rule, is never listed.
                // With duplicate rule names only the first stored one is compared.
                CleanseFieldInfo rule = Rules.Find(delegate(CleanseFieldInfo x) { return x.operGrpName.Equals(field.operGrpName); });
                if (String.IsNullOrEmpty(field.operGrpName) || rule == null)
                    continue;
                Rule fieldRule = new Rule(field);
                if (fieldRule.IsRuleModified(fieldRule, rule))
                {
                    // ModifiedRows[r] pairs with grid row r. Rows are added only here, in this
                    // order, and users cannot add or delete rows.
                    ModifiedRows.Add(i);
                    dgModified.Rows.Add(field.source, field.operGrpName, UPDATE_RULE);
                }
            }
        }

        /// <summary>
        /// Hands back this form's working copy itself. The caller's variable is repointed, and its
        /// old list is not changed.
        /// </summary>
        public void GetInputFieldsInfoList(ref List<CleanseFieldInfo> inputFields_)
        {
            inputFields_ = InputFields;
        }

        public void GetModifiedRules(ref List<CleanseFieldInfo> rules_)
        {
            rules_ = Rules;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Commits a combo box still in edit, so its last choice is read below.
            dgModified.EndEdit();
            for (int r = 0; r < ModifiedRows.Count; r++)
            {
                CleanseFieldInfo field = InputFields[ModifiedRows[r]];
                string ruleName = field.operGrpName;
                // Anything but the keep text, including an empty cell, counts as updating the
                // rule.
                if (KEEP_FIELD.Equals(dgModified[2, r].Value))
                {
                    field.operGrpName = "";
                    field.operGrpDescription = "";
                }
                else
                {
                    foreach (CleanseFieldInfo rule in Rules)
                    {
                        if (rule.operGrpName.Equals(ruleName))
                            rule.CopyOperations(field.fieldOperations);
                    }
                    // Every other field on the same rule gets the same operations. When two listed
                    // fields share a rule and both update it, the later row wins.
                    foreach (CleanseFieldInfo other in InputFields)
                    {
                        if (other != field && other.operGrpName.Equals(ruleName))
                            other.CopyOperations(field.fieldOperations);
                    }
                }
                field.hasModifiedRule = false;
            }
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.stIntro = new Label();
            this.dgModified = new DataGridView();
            this.dcSource = new DataGridViewTextBoxColumn();
            this.dcRule = new DataGridViewTextBoxColumn();
            this.dcAction = new DataGridViewComboBoxColumn();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgModified)).BeginInit();
            this.SuspendLayout();
            //
            // stIntro
            //
            this.stIntro.Location = new System.Drawing.Point(12, 9);
            this.stIntro.Name = "stIntro";
            this.stIntro.Size = new System.Drawing.Size(460, 32);
            this.stIntro.Text = "These source fields changed the operations of a stored rule. Choose what to do with each change.";
            //
            // dgModified
            //
            this.dgModified.AllowUserToAddRows = false;
            this.dgModified.AllowUserToDeleteRows = false;
            this.dgModified.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgModified.Columns.AddRange(new DataGridViewColumn[] { this.dcSource, this.dcRule, this.dcAction });
            this.dgModified.Location = new System.Drawing.Point(12, 44);
            this.dgModified.Name = "dgModified";
            this.dgModified.RowHeadersVisible = false;
            this.dgModified.Size = new System.Drawing.Size(460, 160);
            this.dcSource.HeaderText = "Source Field";
            this.dcSource.Name = "dcSource";
            this.dcSource.ReadOnly = true;
            this.dcSource.Width = 140;
            this.dcRule.HeaderText = "Rule";
            this.dcRule.Name = "dcRule";
            this.dcRule.ReadOnly = true;
            this.dcRule.Width = 140;
            this.dcAction.HeaderText = "Action";
            this.dcAction.Items.AddRange(new object[] { UPDATE_RULE, KEEP_FIELD });
            this.dcAction.Name = "dcAction";
            this.dcAction.Width = 170;
            //
            // cmdOk
            //
            this.cmdOk.Location = new System.Drawing.Point(316, 214);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(397, 214);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            //
            // FlagModifedRulesForms
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(484, 249);
            this.Controls.Add(this.stIntro);
            this.Controls.Add(this.dgModified);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlagModifedRulesForms";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modified Operation Rules";
            ((System.ComponentModel.ISupportInitialize)(this.dgModified)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
