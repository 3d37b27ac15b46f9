using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;

namespace ZensaNo
{
	/// <summary>
	/// Asks for the name of a new, copied or renamed matchcode; a name already in use is refused.
	/// A new matchcode also gets its country type (domestic or global components).
	/// </summary>
	public class MatchcodeNameForm : System.Windows.Forms.Form
	{
		public enum eNameMode
		{
			NewMatchcode,
			CopyMatchcode
		}

		private System.Windows.Forms.Label stName;
		private System.Windows.Forms.TextBox edName;
		private System.Windows.Forms.RadioButton rbDomestic;
		private System.Windows.Forms.RadioButton rbGlobal;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;

		private List<string> ExistingMatchcodes;
		private string MatchcodeName;

		public MatchcodeNameForm(eNameMode mode_, string name_, List<string> existingMatchcodes_, bool allowGlobal_)
		{
			ExistingMatchcodes = existingMatchcodes_;
			MatchcodeName = name_;
			InitializeComponent();
			// Only NewMatchcode gets its own title. Every other mode is titled "Matchcode Name".
			Text = mode_ == eNameMode.NewMatchcode ? "New Matchcode" : "Matchcode Name";
			edName.Text = name_;
			rbDomestic.Checked = true;
			// The country type is chosen only for a new matchcode, and Global only when allowed.
			rbDomestic.Visible = rbGlobal.Visible = mode_ == eNameMode.NewMatchcode;
			rbGlobal.Enabled = allowGlobal_;
		}

		private void InitializeComponent()
		{
			this.stName = new System.Windows.Forms.Label();
			this.edName = new System.Windows.Forms.TextBox();
			this.rbDomestic = new System.Windows.Forms.RadioButton();
			this.rbGlobal = new System.Windows.Forms.RadioButton();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.stName.Location = new System.Drawing.Point(9, 12);
			this.stName.Name = "stName";
			this.stName.Size = new System.Drawing.Size(100, 20);
			this.stName.Text = "Matchcode Name:";
			this.edName.Location = new System.Drawing.Point(112, 9);
			this.edName.MaxLength = 60;
			this.edName.Name = "edName";
			this.edName.Size = new System.Drawing.Size(240, 20);
			this.edName.TabIndex = 0;
			this.rbDomestic.Location = new System.Drawing.Point(112, 36);
			this.rbDomestic.Name = "rbDomestic";
			this.rbDomestic.Size = new System.Drawing.Size(110, 23);
			this.rbDomestic.TabIndex = 1;
			this.rbDomestic.Text = "Domestic";
			this.rbGlobal.Location = new System.Drawing.Point(228, 36);
			this.rbGlobal.Name = "rbGlobal";
			this.rbGlobal.Size = new System.Drawing.Size(110, 23);
			this.rbGlobal.TabIndex = 2;
			this.rbGlobal.Text = "Global";
			this.cmdOk.Location = new System.Drawing.Point(196, 68);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 3;
			this.cmdOk.Text = "OK";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			this.cmdCancel.Location = new System.Drawing.Point(277, 68);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			this.AcceptButton = this.cmdOk;
			this.ClientSize = new System.Drawing.Size(364, 101);
			this.Controls.Add(this.stName);
			this.Controls.Add(this.edName);
			this.Controls.Add(this.rbDomestic);
			this.Controls.Add(this.rbGlobal);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "MatchcodeNameForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Until OK succeeds this is the name passed in, untrimmed.
		/// </summary>
		public string GetMatchcodeName()
		{
			return MatchcodeName;
		}

		/// <summary>
		/// In copy mode both buttons are hidden and Domestic stays checked, so this returns
		/// Domestic.
		/// </summary>
		public QuadeVik.mdMatchcodeComponent.ComponentCountryType GetCountryType()
		{
			return rbGlobal.Checked ? QuadeVik.mdMatchcodeComponent.ComponentCountryType.Global : QuadeVik.mdMatchcodeComponent.ComponentCountryType.Domestic;
		}

		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			string name = edName.Text.Trim();
			// The trimmed text is what gets checked and stored, so "  A " is saved as "A". A blank
			// name, or one containing a bracket, is refused.
			if (name == "" || name.IndexOfAny(new char[] { '[', ']' }) >= 0)
			{
				MDMessageBox.Show("Please enter a matchcode name (without '[' or ']').", "Invalid Matchcode Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The comparison ignores case, so "Name" clashes with an existing "NAME".
			if (ExistingMatchcodes.Exists(m => string.Compare(m, name, true) == 0))
			{
				MDMessageBox.Show(string.Format("A matchcode named \"{0}\" already exists.", name), "Invalid Matchcode Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MatchcodeName = name;
			DialogResult = DialogResult.OK;
		}

		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
