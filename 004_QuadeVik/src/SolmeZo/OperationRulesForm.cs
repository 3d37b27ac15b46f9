/*
 * Runs a modal dialog for adding, updating, renaming or deleting one named operation rule, and
 * reports the choice through DialogResult and the RuleName, RuleDescription and RenameRule
 * properties. Passing NO_RULE as the name opens add mode. Any other name opens edit mode, with the
 * name box locked until the rename box is checked. OK means a new, unused name was accepted, Retry
 * an in-place update, No a delete and Cancel a cancel. Ignore keeps the dialog open through the
 * FormClosing handler so the user can try again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Resources;

using SolmeZo;
using QuadeVik;


namespace SolmeZo
{
	/// <summary>
	/// Summary description for OperationRulesForm.
	/// </summary>
	public class OperationRulesForm : QuadeVik.MDForm
	{
		private bool renameRule = false;
		private string name;
		private string description;
		/// <summary>
		/// Placeholder name meaning "no rule". It marks add mode on entry, and RuleName returns it
		/// after a delete or after a cancel with an empty name.
		/// </summary>
		private const string NO_RULE = "[Select Rule]";

		CleanserSettings Settings;

		IContainer components;

		private System.Windows.Forms.Button bnCancel;
		private System.Windows.Forms.Button bnAddUpdate;
		private System.Windows.Forms.TextBox edName;
		private System.Windows.Forms.Label stName;
		private System.Windows.Forms.Label stRuleStatus;
		private System.Windows.Forms.Button bnDelete;
		private System.Windows.Forms.TextBox edDescription;
		private System.Windows.Forms.Label stDescription;
		private System.Windows.Forms.PictureBox pbIcon;
		private System.Windows.Forms.CheckBox chkRename;

		public OperationRulesForm(string name_, string desc_, CleanserSettings settings_)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			name = name_;
			renameRule = false;
			description = desc_;
			Settings = settings_;
			InitializeControls();
		}

		private void InitializeControls()
		{			
			// Add mode replaces the status text outright, while edit mode fills the {0} slot of
			// the resource text with the rule name.
			if (name.Equals(OperationRulesForm.NO_RULE))
			{
				edName.Text = "";
				pbIcon.Image = SystemIcons.Information.ToBitmap();
				stRuleStatus.Text = "\n\nEnter the name and the description for your operation rule.\nThen click Add to include your rule.";
				bnDelete.Enabled = false;
			}
			else
			{
				pbIcon.Image = SystemIcons.Information.ToBitmap();
				bnAddUpdate.Text = "Update";
				chkRename.Visible = true;
				edName.Text = name;
				edDescription.Text = description;
				edName.Enabled = false;
				stRuleStatus.Text = String.Format(stRuleStatus.Text, name);
			}
			// A wParam of 1 keeps the cue text visible while the box has focus; both boxes get a
			// cue in either mode.
			SendMessage(edName.Handle, QuadeVik.MDNativeCalls.EM_SETCUEBANNER, 1, "Please enter rule name here...");
			SendMessage(edDescription.Handle, QuadeVik.MDNativeCalls.EM_SETCUEBANNER, 1, "Please enter rule description here...");			
		}

		public string RuleName
		{
			get { return name; }			
		}

		public string RuleDescription
		{
			get{ return description; }			
		}

		public bool RenameRule
		{
			get {return renameRule; }
		}

		private void bnAddUpdate_Click(object sender, System.EventArgs e)
		{
            renameRule = chkRename.Checked;
            // Compares the untrimmed box text, so "Rule " and "Rule" are not treated as identical
            // here.
            if (renameRule && edName.Text.Equals(name))
            {
             // Yes turns the rename into a plain update (Retry), and No answers Ignore, which
             // reopens the name box empty.
             DialogResult = QuadeVik.MDMessageBox.Show(string.Format("Your specified (or new name) rule is identical to the one in the \"{0}\" current modified rule.\n\nDo you want to keep this name and update?", name),
               "Invalid Re-Name", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
             if (DialogResult == System.Windows.Forms.DialogResult.Yes)
             {
                 renameRule = false;
                 DialogResult = System.Windows.Forms.DialogResult.Retry;
                 return;
              }
              else
              {
                    DialogResult = System.Windows.Forms.DialogResult.Ignore;
                    return;
              }
            }

            string newName = edName.Text.Trim();
			description = edDescription.Text.Trim();

			// The empty-name check only fires while the button reads "Add". In "Add (New)" rename
			// mode, an empty name falls through as NO_RULE.
			if ((bnAddUpdate.Text == "Add") && String.IsNullOrEmpty(newName))
			{
				MDMessageBox.Show("You must specify a rule name for adding\nOr click Cancel to leave without creating a rule", "No Rule Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
				DialogResult = System.Windows.Forms.DialogResult.Ignore;
				return;
			}

			if (String.IsNullOrEmpty(newName))
			{
				newName = OperationRulesForm.NO_RULE;
			}

			// An update without a rename skips the duplicate check, because the name box stays
			// disabled and still holds the current name.
			if ( (bnAddUpdate.Text == "Update") && !renameRule)
			{				
					name = newName;
					DialogResult = System.Windows.Forms.DialogResult.Retry;
					return;
			}

			// Does a case-sensitive exact match against each stored rule's operGrpName; a match
			// rejects the name and keeps the dialog open.
			if (Settings.CleanserRules.Find(delegate(CleanseFieldInfo x){return x.operGrpName.Equals(newName);}) != null)
			{
				MDMessageBox.Show(String.Format("Your specified rule name \"{0}\", already exist.\nPlease use another name for this rule", newName), "Duplicate Rule Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
				DialogResult = System.Windows.Forms.DialogResult.Ignore;
				return;
			}

			name = newName;
			DialogResult = System.Windows.Forms.DialogResult.OK;
			return;
		}

		private void chkRename_Click(object sender, System.EventArgs e)
		{
			// Unchecking restores the original name and the Update label. Checking clears the box
			// for a new name and relabels the button.
			edName.Enabled = chkRename.Checked;
			bnAddUpdate.Text = "Update";
			edName.Text = name;
			if (chkRename.Checked)
			{
				edName.Text = "";
				bnAddUpdate.Text = "Add (New)";
				SendMessage(edName.Handle, QuadeVik.MDNativeCalls.EM_SETCUEBANNER, 1, "Please enter new rule name here...");
			}
		}

		private void bnDelete_Click(object sender, EventArgs e)
		{
			// Reports a delete by resetting the name to NO_RULE; the description becomes a fixed
			// marker value.
			name = OperationRulesForm.NO_RULE;
			description = "Ignored";
			DialogResult = System.Windows.Forms.DialogResult.No;
		}

		private void bnCancel_Click(object sender, System.EventArgs e)
		{			
			if (String.IsNullOrEmpty(name))
			{
				name = OperationRulesForm.NO_RULE;
			}

			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			return;
		}

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)]string lParam);

		private void OperationRulesForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// An Ignore result means the input was rejected, so closing is cancelled and the name
			// box is cleared and refocused for another try.
			if (this.DialogResult == System.Windows.Forms.DialogResult.Ignore)
			{
				edName.Focus();
				edName.Text = "";
				SendMessage(edName.Handle, QuadeVik.MDNativeCalls.EM_SETCUEBANNER, 1, "Please enter rule name here...");
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated cod

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationRulesForm));
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnAddUpdate = new System.Windows.Forms.Button();
            this.edName = new System.Windows.Forms.TextBox();
            this.stName = new System.Windows.Forms.Label();
            this.stRuleStatus = new System.Windows.Forms.Label();
            this.bnDelete = new System.Windows.Forms.Button();
            this.edDescription = new System.Windows.Forms.TextBox();
            this.stDescription = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.chkRename = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Location = new System.Drawing.Point(286, 191);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.TabIndex = 2;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // bnAddUpdate
            // 
            this.bnAddUpdate.Location = new System.Drawing.Point(124, 191);
            this.bnAddUpdate.Name = "bnAddUpdate";
            this.bnAddUpdate.Size = new System.Drawing.Size(75, 23);
            this.bnAddUpdate.TabIndex = 0;
            this.bnAddUpdate.Text = "Add";
            this.bnAddUpdate.UseVisualStyleBackColor = true;
            this.bnAddUpdate.Click += new System.EventHandler(this.bnAddUpdate_Click);
            // 
            // edName
            // 
            this.edName.Location = new System.Drawing.Point(105, 132);
            this.edName.Name = "edName";
            this.edName.Size = new System.Drawing.Size(368, 20);
            this.edName.TabIndex = 4;
            // 
            // stName
            // 
            this.stName.BackColor = System.Drawing.Color.Transparent;
            this.stName.Location = new System.Drawing.Point(6, 135);
            this.stName.Name = "stName";
            this.stName.Size = new System.Drawing.Size(99, 17);
            this.stName.TabIndex = 7;
            this.stName.Text = "Name:";
            this.stName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // stRuleStatus
            // 
            this.stRuleStatus.BackColor = System.Drawing.Color.Transparent;
            this.stRuleStatus.Location = new System.Drawing.Point(66, 8);
            this.stRuleStatus.Name = "stRuleStatus";
            this.stRuleStatus.Size = new System.Drawing.Size(407, 82);
            this.stRuleStatus.TabIndex = 8;
            this.stRuleStatus.Text = resources.GetString("stRuleStatus.Text");
            // 
            // bnDelete
            // 
            this.bnDelete.Location = new System.Drawing.Point(205, 191);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(75, 23);
            this.bnDelete.TabIndex = 1;
            this.bnDelete.Text = "Delete";
            this.bnDelete.UseVisualStyleBackColor = true;
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // edDescription
            // 
            this.edDescription.Location = new System.Drawing.Point(105, 158);
            this.edDescription.Name = "edDescription";
            this.edDescription.Size = new System.Drawing.Size(368, 20);
            this.edDescription.TabIndex = 3;
            // 
            // stDescription
            // 
            this.stDescription.BackColor = System.Drawing.Color.Transparent;
            this.stDescription.Location = new System.Drawing.Point(3, 161);
            this.stDescription.Name = "stDescription";
            this.stDescription.Size = new System.Drawing.Size(102, 17);
            this.stDescription.TabIndex = 6;
            this.stDescription.Text = "Description:";
            this.stDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.Location = new System.Drawing.Point(12, 8);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(48, 48);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbIcon.TabIndex = 16;
            this.pbIcon.TabStop = false;
            // 
            // chkRename
            // 
            this.chkRename.AutoSize = true;
            this.chkRename.BackColor = System.Drawing.Color.Transparent;
            this.chkRename.Location = new System.Drawing.Point(105, 96);
            this.chkRename.Name = "chkRename";
            this.chkRename.Size = new System.Drawing.Size(282, 30);
            this.chkRename.TabIndex = 5;
            this.chkRename.Text = "Rename Operation Rule\r\n(Check box to create a new Rule with current settings)";
            this.chkRename.UseVisualStyleBackColor = false;
            this.chkRename.Visible = false;
            this.chkRename.Click += new System.EventHandler(this.chkRename_Click);
            // 
            // OperationRulesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 226);
            this.Controls.Add(this.chkRename);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.edDescription);
            this.Controls.Add(this.stDescription);
            this.Controls.Add(this.bnDelete);
            this.Controls.Add(this.stRuleStatus);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnAddUpdate);
            this.Controls.Add(this.edName);
            this.Controls.Add(this.stName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OperationRulesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Operation Rules";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OperationRulesForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
