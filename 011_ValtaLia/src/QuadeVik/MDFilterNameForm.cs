/*
 * Asks for a filter name and warns when it matches an existing filter. OK compares the trimmed
 * name against each existing name. On a match, a Yes/No/Cancel box decides whether to accept the
 * name, keep the dialog open, or close it with Cancel. The caller reads the name through
 * GetFilterName once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuadeVik
{
	public class MDFilterNameForm : MDSSISForm
	{
		/// <summary>
		/// When null, OK skips the duplicate check.
		/// </summary>
		private MDSSISSettings.Filter[] ExistingFilters;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label stFilterName;
		private System.Windows.Forms.TextBox edFilterName;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;

        public MDFilterNameForm(MDSSISSettings.Filter[] existingFilters_)
		{
			ExistingFilters = existingFilters_;

            InitializeLocalizedResources(QuadeVikResourceAssembly);

			InitializeComponent();
		}

		public MDFilterNameForm(List<MDSSISSettings.Filter> existingFilters_)
		{
			// ToArray copies the list, so later changes to the caller's list do not affect the
			// check.
			ExistingFilters = existingFilters_.ToArray();

            InitializeLocalizedResources(QuadeVikResourceAssembly);

			InitializeComponent();
		}

		public void SetFilterName(string name_)
		{
			edFilterName.Text = name_;
		}

		/// <summary>
		/// Returns the text as typed, without the trimming used in the duplicate check.
		/// </summary>
		public string GetFilterName()
		{
			return edFilterName.Text;
		}

        private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			if (ExistingFilters != null)
			{
				int i = 0;
				// An exact, case-sensitive match breaks out early; with no match, i ends equal to
				// Length.
				for(;i < ExistingFilters.Length;i++)
					if (string.Compare(ExistingFilters[i].Name, edFilterName.Text.Trim()) == 0)
						break;

				if (i < ExistingFilters.Length)
				{
					DialogResult yesno = MDMessageBox.Show(string.Format(GetLocalizedString("expBuilder3"), edFilterName.Text.Trim()),
                                                          GetLocalizedString("expBuilder3t"),
																												 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

					// Yes falls through to accept the duplicate name.
					if (yesno == DialogResult.Cancel)
					{
						DialogResult = DialogResult.Cancel;
						return;
					}
					else if (yesno == DialogResult.No)
						return;
				}
			}

			DialogResult = DialogResult.OK;
		}

        private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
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
            System.ComponentModel.ComponentResourceManager resources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(this.GetType());
            this.stFilterName = new System.Windows.Forms.Label();
            this.edFilterName = new System.Windows.Forms.TextBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // stFilterName
            // 
            resources.ApplyResources(this.stFilterName, "stFilterName");
            this.stFilterName.BackColor = System.Drawing.Color.Transparent;
            this.stFilterName.Name = "stFilterName";
            // 
            // edFilterName
            // 
            resources.ApplyResources(this.edFilterName, "edFilterName");
            this.edFilterName.Name = "edFilterName";
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // MDFilterNameForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edFilterName);
            this.Controls.Add(this.stFilterName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDFilterNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
