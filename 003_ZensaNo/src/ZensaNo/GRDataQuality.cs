/*
 * A dialog that lets the user pick a string-typed input column holding result codes, and choose
 * which quality-score rules select the golden record and in what priority. The constructor clones
 * the rule order and enabled arrays from Data.MatchUP. The grid handlers and arrow buttons edit
 * only those copies, and the OK handler checks the input and writes the column name and both
 * arrays back. Grid row i shows rule rulesOrder[i], so rulesEnabled is indexed by rule value, not
 * by row. An error passed to SetError before the form loads is shown once as a balloon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using TalriRex.Properties;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;

using QuadeVik;
using MDClasssHelpURLs = QuadeVik.MDHelpUrlsLoc;

namespace ZensaNo {
    public class GRDataQuality : MDSSISForm {
        private enum eDataQualityColumns {
            Index,
            Activated,
            Rule,
        };

        /// <summary>
        /// Display names indexed by the integer value of eGRQualityRules. The length of this array
        /// sets how many grid rows are built, so rulesOrder must have at least this many entries.
        /// </summary>
        private string[] DQRules = new string[] {
            "Data Quality Score",
            "Address Quality Score",
            "Name Quality Score",
            "Phone Quality Score",
            "E-mail Quality Score",
            "GeoCode Quality Score"
        };

        private IContainer components = null;
        private Label stRules2;
        private MDFieldComboBox cbDataQuality;
        private Label stDataQuality;
        private Button bnRuleDown;
        private Button bnRuleUp;
        private DataGridView dgRules;
        private Button cmdHelp;
        private Button cmdCancel;
        private Button cmdOk;
        private Label stRules1;
        private DataGridViewTextBoxColumn dcPriority;
        private DataGridViewCheckBoxColumn dcChecked;
        private DataGridViewTextBoxColumn dcRule;

        private MatchUPData Data;
        private IDTSVirtualInputColumnCollection100 VirtualColumns;
        /// <summary>
        /// rulesOrder[i] is the rule shown at grid row i, which has priority i + 1.
        /// </summary>
        private MatchUPData.MatchUPObject.eGRQualityRules[] rulesOrder;
        /// <summary>
        /// Indexed by rule value, not by grid row, so reordering rows never touches this array.
        /// </summary>
        private bool[] rulesEnabled;

        /// <summary>
        /// Set by SetError, read and cleared by the Load handler.
        /// </summary>
        private QuadeVik.MDSSISDataStore.ErrorInfo Error;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            DataGridViewCellStyle priorityCellStyle = new DataGridViewCellStyle();
            this.stRules2 = new Label();
            this.cbDataQuality = new MDFieldComboBox();
            this.stDataQuality = new Label();
            this.bnRuleDown = new Button();
            this.bnRuleUp = new Button();
            this.dgRules = new DataGridView();
            this.cmdHelp = new Button();
            this.cmdCancel = new Button();
            this.cmdOk = new Button();
            this.stRules1 = new Label();
            this.dcPriority = new DataGridViewTextBoxColumn();
            this.dcChecked = new DataGridViewCheckBoxColumn();
            this.dcRule = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgRules)).BeginInit();
            this.SuspendLayout();
            // 
            // stRules2
            // 
            this.stRules2.BackColor = Color.Transparent;
            this.stRules2.Location = new Point(12, 108);
            this.stRules2.Name = "stRules2";
            this.stRules2.Size = new Size(335, 48);
            this.stRules2.TabIndex = 3;
            this.stRules2.Text = "Check the rules below that should be used to select the Golden Record. You can use the arrow buttons to change the priority of the rules.";
            // 
            // cbDataQuality
            // 
            this.cbDataQuality.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDataQuality.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDataQuality.FormattingEnabled = true;
            this.cbDataQuality.Location = new Point(207, 75);
            this.cbDataQuality.Name = "cbDataQuality";
            this.cbDataQuality.Size = new Size(140, 21);
            this.cbDataQuality.TabIndex = 2;
            // 
            // stDataQuality
            // 
            this.stDataQuality.BackColor = Color.Transparent;
            this.stDataQuality.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stDataQuality.ForeColor = SystemColors.ControlText;
            this.stDataQuality.Location = new Point(12, 75);
            this.stDataQuality.Name = "stDataQuality";
            this.stDataQuality.Size = new Size(189, 23);
            this.stDataQuality.TabIndex = 1;
            this.stDataQuality.Text = "Column Containing Result Codes:";
            this.stDataQuality.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bnRuleDown
            // 
            this.bnRuleDown.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnRuleDown.Image = Resources.DownArrow;
            this.bnRuleDown.Location = new Point(12, 188);
            this.bnRuleDown.Name = "bnRuleDown";
            this.bnRuleDown.Size = new Size(24, 23);
            this.bnRuleDown.TabIndex = 5;
            this.bnRuleDown.UseVisualStyleBackColor = true;
            this.bnRuleDown.Click += new EventHandler(this.bnRuleDown_Click);
            // 
            // bnRuleUp
            // 
            this.bnRuleUp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnRuleUp.Image = Resources.UpArrow;
            this.bnRuleUp.Location = new Point(12, 159);
            this.bnRuleUp.Name = "bnRuleUp";
            this.bnRuleUp.Size = new Size(24, 23);
            this.bnRuleUp.TabIndex = 4;
            this.bnRuleUp.UseVisualStyleBackColor = true;
            this.bnRuleUp.Click += new EventHandler(this.bnRuleUp_Click);
            // 
            // dgRules
            // 
            this.dgRules.AllowUserToAddRows = false;
            this.dgRules.AllowUserToDeleteRows = false;
            this.dgRules.AllowUserToOrderColumns = true;
            this.dgRules.AllowUserToResizeColumns = false;
            this.dgRules.AllowUserToResizeRows = false;
            this.dgRules.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgRules.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRules.Columns.AddRange(new DataGridViewColumn[] {
                this.dcPriority,
                this.dcChecked,
                this.dcRule});
            this.dgRules.Location = new Point(42, 159);
            this.dgRules.MultiSelect = false;
            this.dgRules.Name = "dgRules";
            this.dgRules.RowHeadersVisible = false;
            this.dgRules.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgRules.Size = new Size(305, 155);
            this.dgRules.TabIndex = 6;
            this.dgRules.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dgRules_CellContentClick);
            this.dgRules.CellContentClick += new DataGridViewCellEventHandler(this.dgRules_CellContentClick);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new Point(272, 320);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new Size(75, 23);
            this.cmdHelp.TabIndex = 9;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new EventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(191, 320);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new Point(110, 320);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 7;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            // 
            // stRules1
            // 
            this.stRules1.BackColor = Color.Transparent;
            this.stRules1.Location = new Point(9, 9);
            this.stRules1.Name = "stRules1";
            this.stRules1.Size = new Size(335, 63);
            this.stRules1.TabIndex = 0;
            this.stRules1.Text = "MatchUp can use the processing results from other Norvira Data components to determine which record contains the best quality data. Often, this column is called \"MD_Results\".";
            // 
            // dcPriority
            // 
            priorityCellStyle.BackColor = SystemColors.Control;
            priorityCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            priorityCellStyle.ForeColor = SystemColors.WindowText;
            priorityCellStyle.SelectionBackColor = SystemColors.Highlight;
            priorityCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dcPriority.DefaultCellStyle = priorityCellStyle;
            this.dcPriority.HeaderText = "";
            this.dcPriority.Name = "dcPriority";
            this.dcPriority.ReadOnly = true;
            this.dcPriority.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dcPriority.Width = 20;
            // 
            // dcChecked
            // 
            this.dcChecked.HeaderText = "";
            this.dcChecked.Name = "dcChecked";
            this.dcChecked.Width = 20;
            // 
            // dcRule
            // 
            this.dcRule.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dcRule.HeaderText = "Rule";
            this.dcRule.Name = "dcRule";
            this.dcRule.ReadOnly = true;
            this.dcRule.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // GRDataQuality
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(356, 351);
            this.Controls.Add(this.stRules1);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.bnRuleDown);
            this.Controls.Add(this.bnRuleUp);
            this.Controls.Add(this.dgRules);
            this.Controls.Add(this.cbDataQuality);
            this.Controls.Add(this.stDataQuality);
            this.Controls.Add(this.stRules2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GRDataQuality";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Golden Record: Data Quality Score";
            this.Load += new EventHandler(this.GRDataQuality_Load);
            ((ISupportInitialize)(this.dgRules)).EndInit();
            this.ResumeLayout(false);
        }

        //Used to set up the dialog box and required data
        public GRDataQuality(MatchUPData data_, IDTSVirtualInputColumnCollection100 virtualColumns_) {
            Data = data_;
            VirtualColumns = virtualColumns_;
            // Copies of these arrays are edited, and reach Data.MatchUP only when OK is pressed.
            rulesOrder = (MatchUPData.MatchUPObject.eGRQualityRules[])Data.MatchUP.GRDataQualityRulesOrder.Clone();
            rulesEnabled = (bool[])Data.MatchUP.GRDataQualityRulesEnabled.Clone();
            InitializeComponent();
        }

        private void GRDataQuality_Load(object sender_, EventArgs e_) {
            //Set the Data Quality Column allowed datatypes
            cbDataQuality.SetAllowedDataTypes(new DataType[]{ DataType.DT_NTEXT, DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR });
            cbDataQuality.SetFieldList(VirtualColumns);

            //Set the current Result Code Column
            cbDataQuality.Text = Data.MatchUP.GRDataQualityColumn;

            //Configure the grid table with the required information.
            int totalHeight = dgRules.ColumnHeadersHeight;
            // The grid height is the header height plus each row's height plus 1, so all six rules
            // fit without scrolling.
            for(int i = 0; i < DQRules.Length; i++) {
                DataGridViewRow row = new DataGridViewRow();
                int colNum;

                //Column Index
                colNum = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[colNum].Value = (i + 1).ToString();

                //Activated
                colNum = row.Cells.Add(new DataGridViewCheckBoxCell());
                // For example, if rulesOrder[0] has value 2, row 1 shows DQRules[2], "Name Quality
                // Score", with its checkbox from rulesEnabled[2].
                row.Cells[colNum].Value = rulesEnabled[(int)(rulesOrder[i])];

                //Rule
                colNum = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[colNum].Value = DQRules[(int)(rulesOrder[i])];

                dgRules.Rows.Add(row);
                totalHeight += row.Height + 1;
            }
            dgRules.Height = totalHeight;

            // The balloon goes on whichever control the error names; any other name shows nothing.
            if(Error != null && Error.Control == "cbDataQuality") {
                cbDataQuality.Focus();
                this.ShowBalloon((Control)cbDataQuality, Error.ShortMessage, Error.LongMessage);
            } else if(Error != null && Error.Control == "dgRules") {
                dgRules.Focus();
                this.ShowBalloon((Control)dgRules, Error.ShortMessage, Error.LongMessage);
            }
            // Cleared so the same error is not shown again if the form is loaded again.
            Error = null;
        }

        private void dgRules_CellContentClick(object sender_, DataGridViewCellEventArgs e_) {
            // Both single and double clicks arrive here. Only column 1, the checkbox, matters.
            // EditedFormattedValue is read because the clicked value is not yet committed to Value
            // while the cell is still being edited. The row index is mapped through rulesOrder to
            // the rule value.
            if(e_.RowIndex < dgRules.RowCount && e_.ColumnIndex == 1) {
                rulesEnabled[(int)(rulesOrder[e_.RowIndex])] = (bool)(dgRules.Rows[e_.RowIndex].Cells[1].EditedFormattedValue);
            }
        }

        private void bnRuleUp_Click(object sender_, EventArgs e_) {
            // With current row c, entries c-1 and c of rulesOrder are swapped. Row c-1 is then
            // removed, which shifts the current row to c-1, and reinserted at c, so it ends up
            // below the current row. For c = 3, row 2 goes to 3.
            if(dgRules.CurrentRow.Index > 0) {
                MatchUPData.MatchUPObject.eGRQualityRules tempRule = rulesOrder[dgRules.CurrentRow.Index - 1];
                rulesOrder[dgRules.CurrentRow.Index - 1] = rulesOrder[dgRules.CurrentRow.Index];
                rulesOrder[dgRules.CurrentRow.Index] = tempRule;
                DataGridViewRow aboveRow = dgRules.Rows[dgRules.CurrentRow.Index - 1];
                dgRules.Rows.Remove(aboveRow);
                dgRules.Rows.Insert(dgRules.CurrentRow.Index + 1, aboveRow);
                // The priority numbers are rewritten from row positions after every move.
                for(int i = 0; i < dgRules.Rows.Count; i++) {
                    dgRules.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
        }

        private void bnRuleDown_Click(object sender_, EventArgs e_) {
            // Entries c and c+1 of rulesOrder are swapped. The current row is then removed and
            // reinserted one place lower, and the current cell is moved so the selection follows
            // it.
            if(dgRules.CurrentRow.Index < dgRules.Rows.Count - 1) {
                MatchUPData.MatchUPObject.eGRQualityRules tempRule = rulesOrder[dgRules.CurrentRow.Index];
                rulesOrder[dgRules.CurrentRow.Index] = rulesOrder[dgRules.CurrentRow.Index + 1];
                rulesOrder[dgRules.CurrentRow.Index + 1] = tempRule;
                DataGridViewRow belowRow = dgRules.Rows[dgRules.CurrentRow.Index];
                dgRules.Rows.Remove(belowRow);
                dgRules.Rows.Insert(dgRules.CurrentRow.Index + 1, belowRow);
                dgRules.CurrentCell = dgRules.Rows[dgRules.CurrentRow.Index + 1].Cells[dgRules.CurrentCell.ColumnIndex];
                for(int i = 0; i < dgRules.Rows.Count; i++) {
                    dgRules.Rows[i].Cells[0].Value = (i + 1).ToString();
                }

            }
        }

        private void cmdOk_Click(object sender_, EventArgs e_) {
            // A column must be chosen and at least one rule checked; otherwise the dialog stays
            // open and Data is not changed.
            if(cbDataQuality.SelectedIndex < 0) {
                MDMessageBox.Show("You must select a \"Result Code\" Column.", "No Result Code Column Specified", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int totalRulesSelected = 0;
            for(int i = 0; i < rulesEnabled.Length; i++) {
                totalRulesSelected += (rulesEnabled[i] ? 1 : 0);
            }

            if(totalRulesSelected == 0) {
                MDMessageBox.Show("You must select at least one Rule.", "No Rules Specified", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog's own copies are assigned here. Cancel skips this, so Data.MatchUP keeps
            // its earlier values.
            Data.MatchUP.GRDataQualityColumn = cbDataQuality.Text;
            Data.MatchUP.GRDataQualityRulesEnabled = rulesEnabled;
            Data.MatchUP.GRDataQualityRulesOrder = rulesOrder;
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_) {
            DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender_, EventArgs e_) {
            // Opens the help page through the shell's default handler.
            Process.Start(MDClasssHelpURLs.MatchUpOptionsHtm);
        }

        /// <summary>
        /// Call this before the form is shown; the Load handler reads the error and then clears it.
        /// </summary>
        public void SetError(QuadeVik.MDSSISDataStore.ErrorInfo error_) {
            Error = error_;
        }
    }

}
