using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaNo
{
	/// <summary>
	/// Picks how blank and short values of a match key part match (both blank, one blank, an
	/// initial), offering only the kinds in the allowed set; after OK, read the result through
	/// GetFieldMatch.
	/// </summary>
	public class MatchcodeFieldMatchForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox ckBothBlank;
		private System.Windows.Forms.CheckBox ckOneBlank;
		private System.Windows.Forms.CheckBox ckInitial;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;

		private QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch FieldMatch;

		public MatchcodeFieldMatchForm(QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch fieldMatch_, QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch allowedFieldMatches_)
		{
			FieldMatch = fieldMatch_;
			InitializeComponent();
			// A kind outside the allowed set is disabled and shown unchecked even when FieldMatch
			// has it, so clicking OK drops it from the result.
			ckBothBlank.Enabled = (allowedFieldMatches_ & QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.BothBlank) != 0;
			ckBothBlank.Checked = ckBothBlank.Enabled && (FieldMatch & QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.BothBlank) != 0;
			ckOneBlank.Enabled = (allowedFieldMatches_ & QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.OneBlank) != 0;
			ckOneBlank.Checked = ckOneBlank.Enabled && (FieldMatch & QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.OneBlank) != 0;
			ckInitial.Enabled = (allowedFieldMatches_ & QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.Initial) != 0;
			ckInitial.Checked = ckInitial.Enabled && (FieldMatch & QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.Initial) != 0;
		}

		private void InitializeComponent()
		{
			this.ckBothBlank = new System.Windows.Forms.CheckBox();
			this.ckOneBlank = new System.Windows.Forms.CheckBox();
			this.ckInitial = new System.Windows.Forms.CheckBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.ckBothBlank.Location = new System.Drawing.Point(9, 9);
			this.ckBothBlank.Name = "ckBothBlank";
			this.ckBothBlank.Size = new System.Drawing.Size(156, 23);
			this.ckBothBlank.TabIndex = 0;
			this.ckBothBlank.Text = "Both fields blank match";
			this.ckOneBlank.Location = new System.Drawing.Point(9, 38);
			this.ckOneBlank.Name = "ckOneBlank";
			this.ckOneBlank.Size = new System.Drawing.Size(156, 23);
			this.ckOneBlank.TabIndex = 1;
			this.ckOneBlank.Text = "One field blank matches";
			this.ckInitial.Location = new System.Drawing.Point(9, 67);
			this.ckInitial.Name = "ckInitial";
			this.ckInitial.Size = new System.Drawing.Size(156, 23);
			this.ckInitial.TabIndex = 2;
			this.ckInitial.Text = "Initial matches word";
			this.cmdOk.Location = new System.Drawing.Point(9, 96);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 3;
			this.cmdOk.Text = "OK";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			this.cmdCancel.Location = new System.Drawing.Point(90, 96);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			this.ClientSize = new System.Drawing.Size(172, 129);
			this.Controls.Add(this.ckBothBlank);
			this.Controls.Add(this.ckOneBlank);
			this.Controls.Add(this.ckInitial);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Name = "MatchcodeFieldMatchForm";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Until OK is clicked this returns the value passed in. Cancel leaves it unchanged.
		/// </summary>
		public QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch GetFieldMatch()
		{
			return FieldMatch;
		}

		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			// The result is rebuilt from NoFieldMatch and the three boxes. No other flag of the
			// passed value is carried over.
			FieldMatch = QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.NoFieldMatch;
			if (ckBothBlank.Checked) FieldMatch |= QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.BothBlank;
			if (ckOneBlank.Checked) FieldMatch |= QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.OneBlank;
			if (ckInitial.Checked) FieldMatch |= QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch.Initial;
			DialogResult = DialogResult.OK;
		}

		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
