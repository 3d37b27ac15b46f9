/*
 * A dialog for building a filter expression from result codes and logical operators. The
 * constructor fills the code list, and double-clicking a code or an operator inserts it at the
 * caret in the expression box. Test and OK both check the expression by building an
 * MDBinaryEvaluator and calling Evaluate, and any exception counts as invalid. The caller seeds
 * the box with SetExpression before showing the dialog and reads it back with GetExpression
 * afterwards. Any edit to the expression clears the shown test result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TalriRex.Forms;
using System.Resources;
using TellaTor;

namespace QuadeVik
{
#region Public Classes

    /// <summary>
    /// Provides the UI for the BinaryEvaluator.
    /// </summary>
    public class MDFilterBuilderForm : MDForm
    {
        #region Private Members

        /// <summary>
        /// Used both to fill the list and to check expressions, so the codes shown are the same
        /// ones the evaluator accepts.
        /// </summary>
        MDBinaryEvaluator.EvalField[] ResultCodes;           //< Array of ResultCodes

        #endregion

        #region GUI Components

        System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox lbResultCodes;
        private System.Windows.Forms.Label stResultCodes;
        private System.Windows.Forms.ListBox lbLogicalOperators;
        private System.Windows.Forms.Label stLogicalOperators;
        private System.Windows.Forms.Label stExpression;
        private System.Windows.Forms.TextBox ebExpression;
        private System.Windows.Forms.Button cmdTest;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label stMsg;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label stTestStatus;
        private System.Windows.Forms.PictureBox pbStatus;
        private System.Windows.Forms.Label stDescription;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resultCodes_">Vaild result codes that can be used in the expression.</param>
        public MDFilterBuilderForm(MDBinaryEvaluator.EvalField[] resultCodes_)
        {
            ResultCodes = resultCodes_;

            InitializeLocalizedResources(QuadeVikResourceAssembly);
            InitializeComponent();

            pbStatus.Visible = false;
            stTestStatus.Visible = false;

            // Setup the result codes
            Int32 lastProduct = ResultCodes[0].Product;
            // A dash separator row is added whenever Product changes, so codes should arrive
            // grouped by product. For example, products 1, 1, 2 give item, item, separator, item.
            // Index 0 is read before the loop, so the array must hold at least one code.
            for (int i = 0; i < ResultCodes.Length; ++i)
            {
                if (lastProduct != ResultCodes[i].Product)
                {
                    // Separator rows start with '-', which the click handlers test to ignore them.
                    this.lbResultCodes.Items.Add(new string('-', 120));
                    lastProduct = ResultCodes[i].Product;
                }

                // The "[code] description" layout is what the double-click handler relies on when
                // it cuts out the bracketed part.
                this.lbResultCodes.Items.Add(String.Format("[{0}] {1}",
                        ResultCodes[i].Code, ResultCodes[i].Description));
            }

            // Until a row is clicked, the description pane shows the stMsg label's text.
            stDescription.Text = String.Format("Description: \r\n\r\n{0}", stMsg.Text);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the expression used by the dialog.
        /// </summary>
        /// <param name="expression">Expression</param>
        public void SetExpression(String expression_)
        {
            ebExpression.Text = expression_;
            // Puts the caret at the end, so the next inserted item goes after the existing
            // expression.
            ebExpression.SelectionStart = ebExpression.Text.Length;
        }

        /// <summary>
        /// Gets the expression from the dialog.
        /// </summary>
        /// <returns>String</returns>
        public String GetExpression()
        {
            return ebExpression.Text;
        }

        /// <summary>
        /// Adds the selected result code and it's explanation to the expression.
        /// </summary>
        private void lbResultCodes_DblClick(object sender_, EventArgs e_)
        {
            string longText = lbResultCodes.GetItemText(lbResultCodes.SelectedItem);
            DisplayLongText(longText);

            // Does nothing when no row is selected or when the selected row is a separator.
            if (lbResultCodes.SelectedIndex >= 0 && lbResultCodes.Text[0] != '-')
            {
                Int32 cI = ebExpression.SelectionStart;
                // Takes the text from '[' through ']' inclusive. For example, "[12] Bad address"
                // yields "[12]", and only that token is inserted.
                String cS = lbResultCodes.Text.Substring(lbResultCodes.Text.IndexOf('['),
                    (lbResultCodes.Text.IndexOf(']') - lbResultCodes.Text.IndexOf('[')) + 1);

                // Adds a leading space unless the caret is at the start or just after a space.
                if ((ebExpression.SelectionStart > 0) &&
                        (ebExpression.Text[ebExpression.SelectionStart - 1] != ' '))
                {
                    cS = " " + cS;
                }

                // Removes any selected text so the insertion replaces it. cI was captured before
                // this and stays valid, because the removal begins at that index.
                ebExpression.Text = ebExpression.Text.Remove(ebExpression.SelectionStart,
                        ebExpression.SelectionLength);

                // Adds a trailing space when a non-space character follows. For example, "[1][2]"
                // with the caret at 3 becomes "[1] AND [2]".
                if ((cI < ebExpression.Text.Length) && (ebExpression.Text[cI] != ' '))
                {
                    cS = cS + " ";
                }

                ebExpression.Text = ebExpression.Text.Insert(cI, cS);

                // Puts the caret just past the inserted text, so items can be chained.
                ebExpression.SelectionStart = cI + cS.Length;
            }
        }

        /// <summary>
        /// Adds the selected logical operator to the expression.
        /// </summary>
        private void lbLogicalOperators_DblClick(object sender_, EventArgs e_)
        {
            string longText = lbResultCodes.GetItemText(lbResultCodes.SelectedItem);
            DisplayLongText(longText);

            if (lbLogicalOperators.SelectedIndex >= 0)
            {
                Int32 cI = ebExpression.SelectionStart;
                // The operator text is inserted as-is, using the same spacing rules as result
                // codes.
                String cS = lbLogicalOperators.Text;

                if ((ebExpression.SelectionStart > 0) &&
                        (ebExpression.Text[ebExpression.SelectionStart - 1] != ' '))
                {
                    cS = " " + cS;
                }

                ebExpression.Text = ebExpression.Text.Remove(ebExpression.SelectionStart,
                        ebExpression.SelectionLength);
            
                if ((cI < ebExpression.Text.Length) && (ebExpression.Text[cI] != ' '))
                {
                    cS = cS + " ";
                }

                ebExpression.Text = ebExpression.Text.Insert(cI, cS);

                ebExpression.SelectionStart = cI + cS.Length;
            }
        }

        /// <summary>
        /// Tests the validity of the expression and tells the user if there are any errors.
        /// </summary>
        private void cmdTest_Click(object sender_, EventArgs e_)
        {
            pbStatus.Visible = true;
            stResultCodes.Visible = true;

            try
            {
                // Building the evaluator and calling Evaluate is the whole check. Any exception's
                // message is shown as the failure reason.
                MDBinaryEvaluator be = new MDBinaryEvaluator(ebExpression.Text, ResultCodes);
                be.Evaluate(ResultCodes);
                // Image index 1 is the entry keyed "Success.ico" and index 0 is "Error.ico", as
                // set in InitializeComponent.
                DisplayTestResult(1, GetLocalizedString("expBuilder1"));
            }
            catch (Exception ex)
            {
                DisplayTestResult(0, String.Format(GetLocalizedString("expBuilder2"), ex.Message));
            }
        }

        /// <summary>
        /// Tests the validity of the expression and tells the user if there are any errors. Closes the dialog if
        /// successful.
        /// </summary>
        private void cmdOK_Click(object sender_, EventArgs e_)
        {
            try
            {
                MDBinaryEvaluator be = new MDBinaryEvaluator(ebExpression.Text, ResultCodes);
                be.Evaluate(ResultCodes);


                // Setting DialogResult closes the modal dialog. When evaluation throws, the dialog
                // stays open and shows the error instead.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DisplayTestResult(0, String.Format(GetLocalizedString("expBuilder2"), ex.Message));
            }
        }

        /// <summary>
        /// Used to take appropriate cancelling action.
        /// </summary>
        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            // Closes the dialog without checking the expression.
            DialogResult = DialogResult.Cancel;
        }

        private void lbResultCodes_Click(object sender, EventArgs e)
        {
            string longText = lbResultCodes.GetItemText(lbResultCodes.SelectedItem);
            DisplayLongText(longText);
        }

        private void DisplayLongText(string text)
        {
            // Calling the TextChanged handler directly hides any earlier test result whenever a
            // row is clicked.
            ebExpression_TextChanged(null, null);
            // A null, empty or separator row leaves the current description unchanged.
            if (!String.IsNullOrEmpty(text) && text[0] != '-')
            {
                stDescription.Text = String.Format("Description: \r\n\r\n{0}", text);
            }
        }

        private void DisplayTestResult(Int32 image, string msg)
        {
            pbStatus.Visible = true;
            stTestStatus.Visible = true;
            // image must be a valid index into imageList (0 or 1 here).
            pbStatus.Image = imageList.Images[image];
            stTestStatus.Text = msg;
            ebExpression.Focus();
            // A red background marks a failed check, and any other image value gives green.
            if (image == 0)
            {
                ebExpression.BackColor = System.Drawing.Color.Tomato;
            }
            else
            {
                ebExpression.BackColor = System.Drawing.Color.LawnGreen;
            }
        }

        /// <summary>
        /// Used to update the color of the expression textbox when the user makes changes.
        /// </summary>
        private void ebExpression_TextChanged(object sender, EventArgs e)
        {
            // Any edit makes the last test result out of date, so the icon, message and colour are
            // reset.
            pbStatus.Visible = false;
            stTestStatus.Visible = false;
            ebExpression.BackColor = System.Drawing.SystemColors.Window;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing_)
        {
            // Components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing_ && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing_);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
            this.lbResultCodes = new System.Windows.Forms.ListBox();
            this.stResultCodes = new System.Windows.Forms.Label();
            this.lbLogicalOperators = new System.Windows.Forms.ListBox();
            this.stLogicalOperators = new System.Windows.Forms.Label();
            this.stExpression = new System.Windows.Forms.Label();
            this.ebExpression = new System.Windows.Forms.TextBox();
            this.cmdTest = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.stMsg = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.stTestStatus = new System.Windows.Forms.Label();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.stDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lbResultCodes
            // 
            resources.ApplyResources(this.lbResultCodes, "lbResultCodes");
            this.lbResultCodes.FormattingEnabled = true;
            this.lbResultCodes.Name = "lbResultCodes";
            this.lbResultCodes.Click += new System.EventHandler(this.lbResultCodes_Click);
            this.lbResultCodes.DoubleClick += new System.EventHandler(this.lbResultCodes_DblClick);
            // 
            // stResultCodes
            // 
            resources.ApplyResources(this.stResultCodes, "stResultCodes");
            this.stResultCodes.BackColor = System.Drawing.Color.Transparent;
            this.stResultCodes.Name = "stResultCodes";
            // 
            // lbLogicalOperators
            // 
            resources.ApplyResources(this.lbLogicalOperators, "lbLogicalOperators");
            this.lbLogicalOperators.FormattingEnabled = true;
            this.lbLogicalOperators.Items.AddRange(new object[] {
            resources.GetString("lbLogicalOperators.Items"),
            resources.GetString("lbLogicalOperators.Items1"),
            resources.GetString("lbLogicalOperators.Items2")});
            this.lbLogicalOperators.Name = "lbLogicalOperators";
            this.lbLogicalOperators.DoubleClick += new System.EventHandler(this.lbLogicalOperators_DblClick);
            // 
            // stLogicalOperators
            // 
            resources.ApplyResources(this.stLogicalOperators, "stLogicalOperators");
            this.stLogicalOperators.BackColor = System.Drawing.Color.Transparent;
            this.stLogicalOperators.Name = "stLogicalOperators";
            // 
            // stExpression
            // 
            resources.ApplyResources(this.stExpression, "stExpression");
            this.stExpression.BackColor = System.Drawing.Color.Transparent;
            this.stExpression.Name = "stExpression";
            // 
            // ebExpression
            // 
            resources.ApplyResources(this.ebExpression, "ebExpression");
            this.ebExpression.Name = "ebExpression";
            this.ebExpression.TextChanged += new System.EventHandler(this.ebExpression_TextChanged);
            // 
            // cmdTest
            // 
            resources.ApplyResources(this.cmdTest, "cmdTest");
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // stMsg
            // 
            resources.ApplyResources(this.stMsg, "stMsg");
            this.stMsg.BackColor = System.Drawing.Color.Transparent;
            this.stMsg.Name = "stMsg";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Error.ico");
            this.imageList.Images.SetKeyName(1, "Success.ico");
            // 
            // stTestStatus
            // 
            resources.ApplyResources(this.stTestStatus, "stTestStatus");
            this.stTestStatus.BackColor = System.Drawing.Color.Transparent;
            this.stTestStatus.Name = "stTestStatus";
            // 
            // pbStatus
            // 
            resources.ApplyResources(this.pbStatus, "pbStatus");
            this.pbStatus.BackColor = System.Drawing.Color.Transparent;
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.TabStop = false;
            // 
            // stDescription
            // 
            resources.ApplyResources(this.stDescription, "stDescription");
            this.stDescription.BackColor = System.Drawing.SystemColors.Window;
            this.stDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.stDescription.Name = "stDescription";
            // 
            // MDFilterBuilderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stDescription);
            this.Controls.Add(this.pbStatus);
            this.Controls.Add(this.stTestStatus);
            this.Controls.Add(this.stMsg);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.ebExpression);
            this.Controls.Add(this.stExpression);
            this.Controls.Add(this.lbLogicalOperators);
            this.Controls.Add(this.stLogicalOperators);
            this.Controls.Add(this.lbResultCodes);
            this.Controls.Add(this.stResultCodes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDFilterBuilderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
#endregion
}
