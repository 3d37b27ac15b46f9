/*
 * Lets the user build a filter expression from result codes and logical operators and checks it
 * before accepting it. Double-clicking a code or an operator splices it into the expression box at
 * the caret, adding spaces where needed. Test and OK both build an MDBinaryEvaluator from the box
 * text and the same code table, then run Evaluate. An exception shows an error icon and message
 * and turns the box red. Success turns it green. Any edit to the box clears that status, including
 * the form's own insertions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVik
{
	public class MDFilterBuilderForm : MDForm
	{
		/// <summary>
		/// Kept for the life of the form, it fills the list and is the code table handed to every
		/// evaluator.
		/// </summary>
		private MDBinaryEvaluator.EvalField[]	ResultCodes;

		private System.ComponentModel.IContainer components;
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

        public MDFilterBuilderForm(MDBinaryEvaluator.EvalField[] resultCodes_)
		{
            ResultCodes = resultCodes_;

            InitializeLocalizedResources(QuadeVikResourceAssembly);
            
            InitializeComponent();

			pbStatus				  .Visible = false;
			stTestStatus		  .Visible = false;

			// Reading entry 0 requires a non-empty array. A dash line is added each time the
			// product differs from the previous entry, so products 1, 1, 2 give two codes, a
			// separator, then one code.
			int currentProduct = ResultCodes[0].Product;
			for(int i = 0;i < ResultCodes.Length;i++)
			{
				if (currentProduct != ResultCodes[i].Product)
				{
					lbResultCodes.Items.Add(new string('-',120));
					currentProduct = ResultCodes[i].Product;
				}
				// Items read "[Code] Description", and the double-click handler cuts the bracketed
				// part back out of this text.
				lbResultCodes.Items.Add( string.Format("[{0}] {1}", ResultCodes[i].Code, ResultCodes[i].Description) );
			}

			// Until an item is clicked, the description panel shows the text of the message label.
			stDescription.Text = string.Format("Description: \r\n\r\n{0}", stMsg.Text);
		}

		public void SetExpression(string expression_)
		{
			ebExpression.Text					= expression_;
			// With the caret at the end, later double-clicks append to the loaded expression.
			ebExpression.SelectionStart = ebExpression.Text.Length;
        }

		public string GetExpression()
		{
			return ebExpression.Text;
		}


        private void lbResultCodes_DblClick(object sender_, System.EventArgs e_)
		{
			string sItem = lbResultCodes.GetItemText(lbResultCodes.SelectedItem);
			DisplayLongText(sItem);

			// Separator lines start with '-', which is how they are kept out of the expression.
			if (lbResultCodes.SelectedIndex >= 0 && lbResultCodes.Text[0] != '-')
			{
				int		iStart = ebExpression.SelectionStart;
				// Takes '[' through ']' inclusive, so "[12] Timeout" yields "[12]".
				string sCode	 = lbResultCodes.Text.Substring(lbResultCodes.Text.IndexOf('['),
																							lbResultCodes.Text.IndexOf(']') - lbResultCodes.Text.IndexOf('[') + 1);

				// This check runs before the selection is removed. For the text "[1] AND" with the
				// caret at 7, it gives " [2]".
				if (ebExpression.SelectionStart > 0 && ebExpression.Text[ebExpression.SelectionStart - 1] != ' ')
					sCode   = " " + sCode;

				ebExpression.Text			= ebExpression.Text.Remove(ebExpression.SelectionStart, ebExpression.SelectionLength);

				// iStart still points to the right place after Remove, because removal starts
				// there. The character found is the one that followed the selection; at the end of
				// the text, no trailing space is added.
				if (iStart < ebExpression.Text.Length && ebExpression.Text[iStart] != ' ')
					sCode += " ";

				// Continuing the example, this gives "[1] AND [2]" with the caret at 11, so
				// successive double-clicks chain. Setting Text raises TextChanged, which hides any
				// earlier test result.
				ebExpression.Text				= ebExpression.Text.Insert(iStart, sCode);
				ebExpression.SelectionStart = iStart + sCode.Length;
			}
		}

        private void lbLogicalOperators_DblClick(object sender_, System.EventArgs e_)
		{
			string sItem = lbResultCodes.GetItemText(lbResultCodes.SelectedItem);
			DisplayLongText(sItem);

			if (lbLogicalOperators.SelectedIndex >= 0)
			{
				int    iStart = ebExpression.SelectionStart;
				string sLogOp = lbLogicalOperators.Text;

				if (ebExpression.SelectionStart > 0 && ebExpression.Text[ebExpression.SelectionStart - 1] != ' ')
					sLogOp   = " " + sLogOp;

				ebExpression.Text			= ebExpression.Text.Remove(ebExpression.SelectionStart, ebExpression.SelectionLength);

				if (iStart < ebExpression.Text.Length && ebExpression.Text[iStart] != ' ')
					sLogOp += " ";

				ebExpression.Text				= ebExpression.Text.Insert(iStart, sLogOp);
				ebExpression.SelectionStart = iStart + sLogOp.Length;
			}
		}

        private void cmdTest_Click(object sender_, System.EventArgs e_)
		{
			pbStatus		  .Visible = true;
			stResultCodes.Visible = true;

			try
			{
				MDBinaryEvaluator evaluator = new MDBinaryEvaluator(ebExpression.Text, ResultCodes);
				evaluator.Evaluate(ResultCodes);

				DisplayTestResult(1, GetLocalizedString("expBuilder1"));	// No errors found
			}
			catch(Exception exc)
			{
				DisplayTestResult(0, string.Format(GetLocalizedString("expBuilder2"), exc.Message));	// Error found
			}
		}

        /// <summary>
        /// Validates again instead of relying on an earlier Test. The dialog closes with OK only if
        /// evaluation does not throw; otherwise it stays open showing the error.
        /// </summary>
        private void cmdOK_Click(object sender_, System.EventArgs e_)
		{
			try
			{
				MDBinaryEvaluator evaluator = new MDBinaryEvaluator(ebExpression.Text, ResultCodes);
				evaluator.Evaluate(ResultCodes);

				DialogResult = DialogResult.OK;
			}
			catch(Exception exc)
			{
				DisplayTestResult(0, string.Format(GetLocalizedString("expBuilder2"), exc.Message));	// Error found
			}
		}

        private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void lbResultCodes_Click(object sender, System.EventArgs e)
		{
			string sItem = lbResultCodes.GetItemText(lbResultCodes.SelectedItem);
			DisplayLongText(sItem);
		}

		/// <summary>
		/// Resets the test status first, then shows the text unless it is empty or a separator
		/// line.
		/// </summary>
		private void DisplayLongText(string text)
		{
			ebExpression_TextChanged(null, null);

			if (string.IsNullOrEmpty(text)) return;
			if (text[0] == '-') return;

			stDescription.Text = string.Format("Description: \r\n\r\n{0}", text);
		}

		private void DisplayTestResult(int image, string msg)
		{
			pbStatus				 .Visible = true;
			stTestStatus		 .Visible = true;
			// Index 0 is Error.ico and 1 is Success.ico, as keyed in InitializeComponent.
			pbStatus				 .Image	= imageList.Images[image];
			stTestStatus		 .Text		= msg;
			ebExpression		 .Focus();

			if (image == 0)
				ebExpression.BackColor = Color.Tomato;
			else
				ebExpression.BackColor = Color.LawnGreen;
		}

		/// <summary>
		/// DisplayLongText also calls this directly with null arguments, which it never reads.
		/// </summary>
		private void ebExpression_TextChanged(object sender, System.EventArgs e)
		{
			pbStatus			.Visible = false;
			stTestStatus	.Visible = false;
			ebExpression	.BackColor = SystemColors.Window;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(this.GetType());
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
}
