using System;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;

namespace ZensaNo
{
	/// <summary>
	/// Sets the swap pairs of a matchcode's components: the two components of a pair match when
	/// their values are swapped between two records (e.g. first and last name). Changes the
	/// matchcode itself on OK.
	/// </summary>
	public class MatchcodeSwapForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgSwap;
		private System.Windows.Forms.DataGridViewTextBoxColumn dcComponent;
		private System.Windows.Forms.DataGridViewComboBoxColumn dcSwap;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;

		private mdMatchcode Matchcode;
		private static readonly string[] SwapNames = { "None", "Pair A", "Pair B", "Pair C", "Pair D" };

		public MatchcodeSwapForm(mdMatchcode matchcode_)
		{
			Matchcode = matchcode_;
			InitializeComponent();
			dcSwap.Items.AddRange(SwapNames);
			// Items are numbered from 1, and row i is added for item i+1. cmdOk_Click relies on
			// that order.
			for (int i = 1; i <= Matchcode.GetMatchcodeItemCount(); ++i)
			{
				mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(i);
				string name = component.GetLabel() != "" ? component.GetLabel() : component.GetComponentDescription(0);
				// The numeric value of GetSwap is used as an index into SwapNames, so it must lie
				// between 0 and 4.
				dgSwap.Rows.Add(name, SwapNames[(int)component.GetSwap()]);
				component.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.dgSwap = new System.Windows.Forms.DataGridView();
			this.dcComponent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dcSwap = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgSwap)).BeginInit();
			this.SuspendLayout();
			this.dgSwap.AllowUserToAddRows = false;
			this.dgSwap.AllowUserToDeleteRows = false;
			this.dgSwap.RowHeadersVisible = false;
			this.dgSwap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dcComponent, this.dcSwap });
			this.dgSwap.Location = new System.Drawing.Point(9, 9);
			this.dgSwap.Name = "dgSwap";
			this.dgSwap.Size = new System.Drawing.Size(346, 200);
			this.dgSwap.TabIndex = 0;
			this.dcComponent.HeaderText = "Component";
			this.dcComponent.Name = "dcComponent";
			this.dcComponent.ReadOnly = true;
			this.dcComponent.Width = 220;
			this.dcSwap.HeaderText = "Swap";
			this.dcSwap.Name = "dcSwap";
			this.dcSwap.Width = 100;
			this.cmdOk.Location = new System.Drawing.Point(199, 218);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 1;
			this.cmdOk.Text = "OK";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			this.cmdCancel.Location = new System.Drawing.Point(280, 218);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			this.ClientSize = new System.Drawing.Size(364, 251);
			this.Controls.Add(this.dgSwap);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "MatchcodeSwapForm";
			this.Text = "Swap Matching";
			((System.ComponentModel.ISupportInitialize)(this.dgSwap)).EndInit();
			this.ResumeLayout(false);
		}

		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			dgSwap.EndEdit();
			// A pair needs exactly two components.
			int[] count = new int[SwapNames.Length];
			foreach (DataGridViewRow row in dgSwap.Rows)
				++count[Math.Max(0, Array.IndexOf(SwapNames, (string)row.Cells[1].Value))];
			for (int p = 1; p < count.Length; ++p)
			{
				// None may be given to any number of components. A pair used once or three times
				// is refused before any component is changed.
				if (count[p] != 0 && count[p] != 2)
				{
					MDMessageBox.Show(string.Format("{0} must be given to exactly two components.", SwapNames[p]), "Invalid Swap Pair", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// Components are changed only after every pair has passed the check above.
			for (int i = 0; i < dgSwap.Rows.Count; ++i)
			{
				mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(i + 1);
				// The SwapNames index is used as the MatchcodeSwap value, the reverse of the
				// mapping in the constructor.
				component.SetSwap((mdMatchcodeComponent.MatchcodeSwap)Math.Max(0, Array.IndexOf(SwapNames, (string)dgSwap.Rows[i].Cells[1].Value)));
				Matchcode.ChangeMatchcodeItem(i + 1, component);
				component.Dispose();
			}
			DialogResult = DialogResult.OK;
		}

		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
