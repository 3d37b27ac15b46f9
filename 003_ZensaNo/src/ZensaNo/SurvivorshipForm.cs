/*
 * Edits how one survivorship output column of an SSIS data flow gets its value and its record
 * priority. The constructor stores the column, a golden-record flag, the upstream virtual input
 * columns and the settings. The Load handler copies the column's state into radio buttons and text
 * boxes, and the two builder buttons open an expression builder on the column's evaluators. OK
 * parses and test-evaluates each chosen expression against the input columns before it writes
 * anything back, so a rejected expression leaves the column unchanged. SetError must be called
 * before the form loads for its error balloon to appear.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
namespace ZensaNo
{
    /// <summary>
    /// The caller sees DialogResult.OK only after SurvivorColumn has been updated; Cancel leaves it
    /// as it was.
    /// </summary>
    public class SurvivorshipForm : QuadeVik.MDSSISForm
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private GroupBox gbSource;
        private Label stSource;
        private RadioButton rbSrcExpression;
        private RadioButton rbSrcField;
        private TextBox tbSrcExpression;
        private Button bnSrcExpression;
        private GroupBox gbPrioritization;
        private Button bnPrExpression;
        private TextBox tbPrExpression;
        private RadioButton rbPrExpression;
        private RadioButton rbPrDefault;
        private Label stPrioritization;
        private Label stPrRank;
        private RadioButton rbPrDescending;
        private RadioButton rbPrAscending;
        private Button cmdHelp;
        private Button cmdCancel;
        private Button cmdOk;
        private Panel pnPrRank;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it is normally null here and the
            // check prevents a call on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Radio buttons in the same container are mutually exclusive. Source and Prioritization
        /// therefore each form one group, and Ascending/Descending sit in pnPrRank so they form a
        /// third group. The CheckedChanged handlers wired here also fire when Load sets Checked,
        /// which sets the enabled state. The caption "Survivorship: {0}" is a format template that
        /// Load fills.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurvivorshipForm));
            this.gbSource = new System.Windows.Forms.GroupBox();
            this.stSrcField = new System.Windows.Forms.Label();
            this.bnSrcExpression = new System.Windows.Forms.Button();
            this.tbSrcExpression = new System.Windows.Forms.TextBox();
            this.rbSrcExpression = new System.Windows.Forms.RadioButton();
            this.rbSrcField = new System.Windows.Forms.RadioButton();
            this.stSource = new System.Windows.Forms.Label();
            this.gbPrioritization = new System.Windows.Forms.GroupBox();
            this.pnPrRank = new System.Windows.Forms.Panel();
            this.stPrRank = new System.Windows.Forms.Label();
            this.rbPrDescending = new System.Windows.Forms.RadioButton();
            this.rbPrAscending = new System.Windows.Forms.RadioButton();
            this.bnPrExpression = new System.Windows.Forms.Button();
            this.tbPrExpression = new System.Windows.Forms.TextBox();
            this.rbPrExpression = new System.Windows.Forms.RadioButton();
            this.rbPrDefault = new System.Windows.Forms.RadioButton();
            this.stPrioritization = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.gbSource.SuspendLayout();
            this.gbPrioritization.SuspendLayout();
            this.pnPrRank.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSource
            // 
            this.gbSource.BackColor = System.Drawing.Color.Transparent;
            this.gbSource.Controls.Add(this.stSrcField);
            this.gbSource.Controls.Add(this.bnSrcExpression);
            this.gbSource.Controls.Add(this.tbSrcExpression);
            this.gbSource.Controls.Add(this.rbSrcExpression);
            this.gbSource.Controls.Add(this.rbSrcField);
            this.gbSource.Controls.Add(this.stSource);
            this.gbSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSource.ForeColor = System.Drawing.Color.Blue;
            this.gbSource.Location = new System.Drawing.Point(6, 3);
            this.gbSource.Name = "gbSource";
            this.gbSource.Size = new System.Drawing.Size(712, 164);
            this.gbSource.TabIndex = 0;
            this.gbSource.TabStop = false;
            this.gbSource.Text = "Source";
            // 
            // stSrcField
            // 
            this.stSrcField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stSrcField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSrcField.Location = new System.Drawing.Point(338, 108);
            this.stSrcField.Name = "stSrcField";
            this.stSrcField.Size = new System.Drawing.Size(368, 17);
            this.stSrcField.TabIndex = 6;
            this.stSrcField.Text = "(not available - Source Column does not exist)";
            this.stSrcField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stSrcField.Visible = false;
            // 
            // bnSrcExpression
            // 
            this.bnSrcExpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSrcExpression.Location = new System.Drawing.Point(682, 136);
            this.bnSrcExpression.Name = "bnSrcExpression";
            this.bnSrcExpression.Size = new System.Drawing.Size(24, 20);
            this.bnSrcExpression.TabIndex = 5;
            this.bnSrcExpression.TabStop = false;
            this.bnSrcExpression.Text = "...";
            this.bnSrcExpression.UseVisualStyleBackColor = true;
            this.bnSrcExpression.Click += new System.EventHandler(this.bnSrcExpression_Click);
            // 
            // tbSrcExpression
            // 
            this.tbSrcExpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSrcExpression.Location = new System.Drawing.Point(182, 135);
            this.tbSrcExpression.Name = "tbSrcExpression";
            this.tbSrcExpression.Size = new System.Drawing.Size(494, 20);
            this.tbSrcExpression.TabIndex = 4;
            // 
            // rbSrcExpression
            // 
            this.rbSrcExpression.AutoSize = true;
            this.rbSrcExpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSrcExpression.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbSrcExpression.Location = new System.Drawing.Point(9, 136);
            this.rbSrcExpression.Name = "rbSrcExpression";
            this.rbSrcExpression.Size = new System.Drawing.Size(146, 17);
            this.rbSrcExpression.TabIndex = 2;
            this.rbSrcExpression.TabStop = true;
            this.rbSrcExpression.Text = "Use a custom expression:";
            this.rbSrcExpression.UseVisualStyleBackColor = true;
            this.rbSrcExpression.CheckedChanged += new System.EventHandler(this.rbSource_CheckedChanged);
            // 
            // rbSrcField
            // 
            this.rbSrcField.AutoSize = true;
            this.rbSrcField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSrcField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbSrcField.Location = new System.Drawing.Point(9, 108);
            this.rbSrcField.Name = "rbSrcField";
            this.rbSrcField.Size = new System.Drawing.Size(216, 17);
            this.rbSrcField.TabIndex = 1;
            this.rbSrcField.TabStop = true;
            this.rbSrcField.Text = "Default (use contents of Source Column)";
            this.rbSrcField.UseVisualStyleBackColor = true;
            this.rbSrcField.CheckedChanged += new System.EventHandler(this.rbSource_CheckedChanged);
            // 
            // stSource
            // 
            this.stSource.BackColor = System.Drawing.Color.Transparent;
            this.stSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSource.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSource.Location = new System.Drawing.Point(6, 16);
            this.stSource.Name = "stSource";
            this.stSource.Size = new System.Drawing.Size(700, 79);
            this.stSource.TabIndex = 0;
            this.stSource.Text = "Specify the input source column or create a valid expression, which will contribu" +
                "te the consolidated data for this Output Column.";
            // 
            // gbPrioritization
            // 
            this.gbPrioritization.BackColor = System.Drawing.Color.Transparent;
            this.gbPrioritization.Controls.Add(this.pnPrRank);
            this.gbPrioritization.Controls.Add(this.bnPrExpression);
            this.gbPrioritization.Controls.Add(this.tbPrExpression);
            this.gbPrioritization.Controls.Add(this.rbPrExpression);
            this.gbPrioritization.Controls.Add(this.rbPrDefault);
            this.gbPrioritization.Controls.Add(this.stPrioritization);
            this.gbPrioritization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPrioritization.ForeColor = System.Drawing.Color.Blue;
            this.gbPrioritization.Location = new System.Drawing.Point(6, 173);
            this.gbPrioritization.Name = "gbPrioritization";
            this.gbPrioritization.Size = new System.Drawing.Size(712, 237);
            this.gbPrioritization.TabIndex = 1;
            this.gbPrioritization.TabStop = false;
            this.gbPrioritization.Text = "Prioritization";
            // 
            // pnPrRank
            // 	
            this.pnPrRank.Controls.Add(this.stPrRank);
            this.pnPrRank.Controls.Add(this.rbPrDescending);
            this.pnPrRank.Controls.Add(this.rbPrAscending);
            this.pnPrRank.Location = new System.Drawing.Point(9, 166);
            this.pnPrRank.Name = "pnPrRank";
            this.pnPrRank.Size = new System.Drawing.Size(697, 65);
            this.pnPrRank.TabIndex = 8;
            // 
            // stPrRank
            // 
            this.stPrRank.AutoSize = true;
            this.stPrRank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPrRank.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPrRank.Location = new System.Drawing.Point(3, 0);
            this.stPrRank.Name = "stPrRank";
            this.stPrRank.Size = new System.Drawing.Size(178, 13);
            this.stPrRank.TabIndex = 5;
            this.stPrRank.Text = "Consolidate the records in this order:";
            // 
            // rbPrDescending
            // 
            this.rbPrDescending.AutoSize = true;
            this.rbPrDescending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPrDescending.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPrDescending.Location = new System.Drawing.Point(16, 39);
            this.rbPrDescending.Name = "rbPrDescending";
            this.rbPrDescending.Size = new System.Drawing.Size(199, 17);
            this.rbPrDescending.TabIndex = 7;
            this.rbPrDescending.TabStop = true;
            this.rbPrDescending.Text = "Highest value to lowest (descending)";
            this.rbPrDescending.UseVisualStyleBackColor = true;
            // 
            // rbPrAscending
            // 
            this.rbPrAscending.AutoSize = true;
            this.rbPrAscending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPrAscending.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPrAscending.Location = new System.Drawing.Point(16, 16);
            this.rbPrAscending.Name = "rbPrAscending";
            this.rbPrAscending.Size = new System.Drawing.Size(195, 17);
            this.rbPrAscending.TabIndex = 6;
            this.rbPrAscending.TabStop = true;
            this.rbPrAscending.Text = "Lowest value to highest (ascending)";
            this.rbPrAscending.UseVisualStyleBackColor = true;
            // 
            // bnPrExpression
            // 
            this.bnPrExpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPrExpression.Location = new System.Drawing.Point(682, 136);
            this.bnPrExpression.Name = "bnPrExpression";
            this.bnPrExpression.Size = new System.Drawing.Size(24, 20);
            this.bnPrExpression.TabIndex = 4;
            this.bnPrExpression.TabStop = false;
            this.bnPrExpression.Text = "...";
            this.bnPrExpression.UseVisualStyleBackColor = true;
            this.bnPrExpression.Click += new System.EventHandler(this.bnPrExpression_Click);
            // 
            // tbPrExpression
            // 
            this.tbPrExpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPrExpression.Location = new System.Drawing.Point(167, 135);
            this.tbPrExpression.Name = "tbPrExpression";
            this.tbPrExpression.Size = new System.Drawing.Size(509, 20);
            this.tbPrExpression.TabIndex = 3;
            // 
            // rbPrExpression
            // 
            this.rbPrExpression.AutoSize = true;
            this.rbPrExpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPrExpression.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPrExpression.Location = new System.Drawing.Point(9, 136);
            this.rbPrExpression.Name = "rbPrExpression";
            this.rbPrExpression.Size = new System.Drawing.Size(146, 17);
            this.rbPrExpression.TabIndex = 2;
            this.rbPrExpression.TabStop = true;
            this.rbPrExpression.Text = "Use a custom expression:";
            this.rbPrExpression.UseVisualStyleBackColor = true;
            this.rbPrExpression.CheckedChanged += new System.EventHandler(this.rbPrioritization_CheckedChanged);
            // 
            // rbPrDefault
            // 
            this.rbPrDefault.AutoSize = true;
            this.rbPrDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPrDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPrDefault.Location = new System.Drawing.Point(9, 108);
            this.rbPrDefault.Name = "rbPrDefault";
            this.rbPrDefault.Size = new System.Drawing.Size(191, 17);
            this.rbPrDefault.TabIndex = 1;
            this.rbPrDefault.TabStop = true;
            this.rbPrDefault.Text = "Use Golden Record selection order";
            this.rbPrDefault.UseVisualStyleBackColor = true;
            this.rbPrDefault.CheckedChanged += new System.EventHandler(this.rbPrioritization_CheckedChanged);
            // 
            // stPrioritization
            // 
            this.stPrioritization.BackColor = System.Drawing.Color.Transparent;
            this.stPrioritization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPrioritization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPrioritization.Location = new System.Drawing.Point(6, 16);
            this.stPrioritization.Name = "stPrioritization";
            this.stPrioritization.Size = new System.Drawing.Size(700, 79);
            this.stPrioritization.TabIndex = 0;
            this.stPrioritization.Text = resources.GetString("stPrioritization.Text");
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(643, 416);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 11;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(562, 416);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(481, 416);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // SurvivorshipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 445);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.gbPrioritization);
            this.Controls.Add(this.gbSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SurvivorshipForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Survivorship: {0}";
            this.Load += new System.EventHandler(this.SurvivorshipForm_Load);
            this.gbSource.ResumeLayout(false);
            this.gbSource.PerformLayout();
            this.gbPrioritization.ResumeLayout(false);
            this.gbPrioritization.PerformLayout();
            this.pnPrRank.ResumeLayout(false);
            this.pnPrRank.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Hidden by default; Load shows it when no input column matches the survivor column's
        /// name.
        /// </summary>
        private Label stSrcField;

        //---------------------------------------------------------------------
        // PUBLIC INTERFACE
        //---------------------------------------------------------------------
        #region Public Interface

        public SurvivorshipForm(MatchUPData.Survivorship.Column survivorColumn_,
                                bool usingGoldenRecord_,
                                IDTSVirtualInputColumnCollection100 virtualColumns_,
                                MatchUPSettings settings_)
        {
            SurvivorColumn = survivorColumn_;
            UsingGoldenRecord = usingGoldenRecord_;
            VirtualColumns = virtualColumns_;
            Settings = settings_;

            // Control values are not filled in here; the Load handler does that later from the
            // fields stored above.
            InitializeComponent();
        }

        private void SurvivorshipForm_Load(object sender, EventArgs e)
        {
            //
            // CAPTION
            // 
            this.Text = string.Format(this.Text, SurvivorColumn.Name);

            //
            // SOURCE
            //
            bool bFoundColumn = false;
            // Names are compared case-insensitively, so an input "PHONE" matches a survivor column
            // "Phone".
            foreach (IDTSVirtualInputColumn100 VirtualColumn in VirtualColumns)
            {
                if (string.Compare(VirtualColumn.Name, SurvivorColumn.Name, true) == 0)
                {
                    bFoundColumn = true;
                    break;
                }
            }
            // With no matching input column, the column source can't be used, so the expression
            // option is forced and the explanatory label is shown.
            if (!bFoundColumn)
            {
                rbSrcField.Enabled = false;
                stSrcField.Visible = true;
                rbSrcField.Checked = false;
                rbSrcExpression.Checked = true;
            }
            else
            {
                // If SurvivorshipSource is neither value, both buttons stay unchecked; each
                // assignment fires rbSource_CheckedChanged and enables or disables the expression
                // box.
                rbSrcField.Checked = (SurvivorColumn.SurvivorshipSource == MatchUPData.Survivorship.eOutputSource.Column);
                rbSrcExpression.Checked = (SurvivorColumn.SurvivorshipSource == MatchUPData.Survivorship.eOutputSource.Expression);
            }
            // The expression is loaded even in Column mode, so switching to the expression option
            // shows the earlier text.
            tbSrcExpression.Text = SurvivorColumn.SourceExpression.Expression;

            //
            // PRIORITIZATION
            //
            if (UsingGoldenRecord)
            {
                // Only this label depends on UsingGoldenRecord; the stored Default value means the
                // same in both cases.
                rbPrDefault.Text = "Use Golden Record selection order";
            }
            else
            {
                rbPrDefault.Text = "No Prioritization (order determined by input record sequence)";
            }

            // Each assignment fires rbPrioritization_CheckedChanged, which enables the expression
            // and order controls only for Expression mode.
            rbPrDefault.Checked = (SurvivorColumn.Prioritization == MatchUPData.Survivorship.ePrioritization.Default);
            rbPrExpression.Checked = (SurvivorColumn.Prioritization == MatchUPData.Survivorship.ePrioritization.Expression);
            tbPrExpression.Text = SurvivorColumn.PrioritizationExpression.Expression;
            // An order matching neither value leaves both order buttons unchecked.
            rbPrAscending.Checked = (SurvivorColumn.PrioritizationOrder == QuadeVik.MDExpressionBuilderForm.eOrder.Ascending);
            rbPrDescending.Checked = (SurvivorColumn.PrioritizationOrder == QuadeVik.MDExpressionBuilderForm.eOrder.Descending);

            // 
            // ERRORS
            //
            if (Error != null && Error.Control == "tbSrcExpression")
            {
                // The error names its target control by string, so these literals must match the
                // Name values set in InitializeComponent.
                tbSrcExpression.Focus();
                ShowBalloon(tbSrcExpression, Error.ShortMessage, Error.LongMessage);
            }
            else if (Error != null && Error.Control == "tbPrExpression")
            {
                tbPrExpression.Focus();
                ShowBalloon(tbPrExpression, Error.ShortMessage, Error.LongMessage);
            }
            // Cleared so the balloon appears only on the first load after SetError.
            Error = null;
        }

        #endregion

        //---------------------------------------------------------------------
        // PRIVATE FUNCTIONALITY
        //---------------------------------------------------------------------
        #region Private Functionality

        private void rbSource_CheckedChanged(object sender, System.EventArgs e)
        {
            // Disabling keeps the typed text, so it comes back if the user switches again.
            tbSrcExpression.Enabled = rbSrcExpression.Checked;
            bnSrcExpression.Enabled = rbSrcExpression.Checked;
        }

        private void rbPrioritization_CheckedChanged(object sender, System.EventArgs e)
        {
            // The sort order only applies to an expression, so it is locked together with the
            // expression box.
            tbPrExpression.Enabled = rbPrExpression.Checked;
            bnPrExpression.Enabled = rbPrExpression.Checked;
            rbPrAscending.Enabled = rbPrExpression.Checked;
            rbPrDescending.Enabled = rbPrExpression.Checked;
        }

        /// <summary>
        /// Checks run cheapest first: empty text, then parse and test evaluation. Each failure
        /// returns without setting DialogResult, so the dialog stays open and SurvivorColumn has
        /// not been touched yet.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Test Source
            if (rbSrcExpression.Checked && tbSrcExpression.Text == "")
            {
                QuadeVik.MDMessageBox.Show("You must specify a Source Expression.",
                                            "No Source Expression Specified",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                return;
            }

            // Test Prioritization
            if (rbPrExpression.Checked && tbPrExpression.Text == "")
            {
                QuadeVik.MDMessageBox.Show("You must specify a Prioritization Expression.",
                                            "No Prioritization Expression Specified",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                return;
            }

            //
            // Validate Source Expression
            //
            if (rbSrcExpression.Checked)
            {
                try
                {
                    // A fresh evaluator is used, so parsing the candidate text does not go through
                    // the column's SourceExpression; only its VariableValues are given to it.
                    MatchUPEvaluator tempEval = new MatchUPEvaluator();
                    tempEval.AddColumns(VirtualColumns);
                    tempEval.VariableValues = SurvivorColumn.SourceExpression.VariableValues;
                    tempEval.ParseExpression(tbSrcExpression.Text);
                    // Any exception from adding columns, parsing or test evaluation lands in the
                    // catch below, and its message is shown to the user.
                    tempEval.TestEvaluate();
                }
                catch (Exception ex)
                {
                    // The trimmed text is quoted, so "  A+  " is shown as "A+".
                    QuadeVik.MDMessageBox.Show(string.Format("Your Source Expression \"{0}\" has an error:\n\n{1}\n\nOnly valid expressions may be used.",
                                                              tbSrcExpression.Text.Trim(),
                                                              ex.Message),
                                                "Invalid Expression",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                    return;
                }
            }

            //
            // Validate Prioritization Expression
            //
            if (rbPrExpression.Checked)
            {
                try
                {
                    // Same check as for the source, using the prioritization expression's
                    // VariableValues.
                    MatchUPEvaluator tempEval = new MatchUPEvaluator();
                    tempEval.AddColumns(VirtualColumns);
                    tempEval.VariableValues = SurvivorColumn.PrioritizationExpression.VariableValues;
                    tempEval.ParseExpression(tbPrExpression.Text);
                    tempEval.TestEvaluate();
                }
                catch (Exception ex)
                {
                    QuadeVik.MDMessageBox.Show(string.Format("Your Prioritization Expression \"{0}\" has an error:\n\n{1}\n\nOnly valid expressions may be used.",
                                                              tbPrExpression.Text.Trim(),
                                                              ex.Message),
                                                "Invalid Expression",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                    return;
                }
            }

            //
            // SET NEW VALUES OF THE SURVIVOR COLUMN
            // WE ONLY DO THIS NOW SO THAT WE DONT HAVE TO UNDO
            // CHANGES IF ONE IS INVALID
            //

            //
            // Source
            //
            SurvivorColumn.SurvivorshipSource = rbSrcField.Checked ? MatchUPData.Survivorship.eOutputSource.Column : MatchUPData.Survivorship.eOutputSource.Expression;
            // The text is stored even when Column mode is chosen, so the expression survives a
            // later switch.
            SurvivorColumn.SourceExpression.Expression = tbSrcExpression.Text;

            //
            // Prioritization
            //
            SurvivorColumn.Prioritization = rbPrDefault.Checked ? MatchUPData.Survivorship.ePrioritization.Default : MatchUPData.Survivorship.ePrioritization.Expression;
            SurvivorColumn.PrioritizationExpression.Expression = "";
            SurvivorColumn.PrioritizationExpression.Expression = tbPrExpression.Text;
            // If neither order button is checked, for example in Default mode with an unmatched
            // stored order, Descending is written.
            SurvivorColumn.PrioritizationOrder = rbPrAscending.Checked ? QuadeVik.MDExpressionBuilderForm.eOrder.Ascending : QuadeVik.MDExpressionBuilderForm.eOrder.Descending;

            // Close Dialog
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Nothing was written to SurvivorColumn yet, so setting the result is all that cancelling
        /// needs.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Close Survivorship Editor
            DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help location through the shell.
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.MatchUpSurvivorshipPassThroughHtm);
        }

        #endregion

        //---------------------------------------------------------------------
        // PRIVATE MEMBERS
        //---------------------------------------------------------------------
        #region Private Members

        private MatchUPData.Survivorship.Column SurvivorColumn;
        /// <summary>
        /// Only changes the wording of rbPrDefault in Load.
        /// </summary>
        private bool UsingGoldenRecord;
        /// <summary>
        /// Used both to look for a same-named input column and to supply columns to the evaluators.
        /// </summary>
        private IDTSVirtualInputColumnCollection100 VirtualColumns;
        /// <summary>
        /// Supplies the SurvivorshipExpressions collection that both expression builders receive.
        /// </summary>
        private MatchUPSettings Settings;

        //
        // EXPRESSION EDITORS FOR SRC AND PR EXPRESSIONS
        //
        private void bnSrcExpression_Click(object sender, EventArgs e)
        {
            // Get and prepare Data
            MatchUPEvaluator datSourceExpression = SurvivorColumn.SourceExpression;
            string savedExpression = datSourceExpression.Expression;
            // This writes the unsaved text box contents into the column's own evaluator only while
            // the editor is open; the saved text is put back when the editor closes.
            datSourceExpression.Expression = tbSrcExpression.Text;

            // Create
            QuadeVik.MDExpressionBuilderForm fExpressionEditor = new QuadeVik.MDExpressionBuilderForm(
                Settings.SurvivorshipExpressions,QuadeVik.MDExpressionBuilderForm.eOptions.Default);

            // Customize Interface
            fExpressionEditor.SetExpression(datSourceExpression);
            // Both builders point to the same help location as this form's Help button.
            fExpressionEditor.SetHelpURL(QuadeVik.MDHelpUrlsLoc.MatchUpSurvivorshipPassThroughHtm);


            // Show Dialog
            if (fExpressionEditor.ShowDialog() == DialogResult.OK)
            {
                // Save if OK
                tbSrcExpression.Text = fExpressionEditor.GetExpression().Expression;
            }
            // This runs whether the builder returned OK or not. An accepted result reaches the
            // column only through tbSrcExpression and cmdOk_Click.
            datSourceExpression.Expression = savedExpression;
        }

        /// <summary>
        /// Mirrors bnSrcExpression_Click for the prioritization evaluator and text box.
        /// </summary>
        private void bnPrExpression_Click(object sender, EventArgs e)
        {
            // Get and prepare Data
            MatchUPEvaluator datSourceExpression = SurvivorColumn.PrioritizationExpression;
            string savedExpression = datSourceExpression.Expression;
            // As in the source handler, the column's prioritization evaluator takes the text box
            // contents only while the editor is open, and its saved text is put back afterwards.
            datSourceExpression.Expression = tbPrExpression.Text;

            // Create
            QuadeVik.MDExpressionBuilderForm fExpressionEditor = new QuadeVik.MDExpressionBuilderForm(
                Settings.SurvivorshipExpressions, QuadeVik.MDExpressionBuilderForm.eOptions.Default);

            // Customize Interface
            fExpressionEditor.SetExpression(datSourceExpression);
            fExpressionEditor.SetHelpURL(QuadeVik.MDHelpUrlsLoc.MatchUpSurvivorshipPassThroughHtm);

            // Show Dialog
            if (fExpressionEditor.ShowDialog() == DialogResult.OK)
            {
                // Save if OK
                tbPrExpression.Text = fExpressionEditor.GetExpression().Expression;
            }
            // Restored on every exit path from the dialog, as in the source handler.
            datSourceExpression.Expression = savedExpression;
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads and then clears Error.
        /// </summary>
        public void SetError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }

        /// <summary>
        /// Null means no error to show; otherwise Control holds the name of the text box to focus.
        /// </summary>
        private QuadeVik.MDSSISDataStore.ErrorInfo Error;

        #endregion
    }
}
