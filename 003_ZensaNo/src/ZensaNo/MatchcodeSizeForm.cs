using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaNo
{
	/// <summary>
	/// Picks the size of a match key part and its maximum word count (0 for no limit); after OK,
	/// read the result through GetSize and GetMaxWords.
	/// </summary>
	public class MatchcodeSizeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label stSize;
		private System.Windows.Forms.Label stWords;
		private System.Windows.Forms.NumericUpDown edSize;
		private System.Windows.Forms.NumericUpDown edWords;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;

		private int KeySize;
		private int MaxWords;

		public MatchcodeSizeForm(int size_, int maxWords_)
		{
			KeySize = size_;
			MaxWords = maxWords_;
			InitializeComponent();
			// Setting a NumericUpDown Value outside Minimum..Maximum throws, so the input is
			// clamped first. For example, a size of 0 shows as 1 and a word count of 300 shows as
			// 254.
			edSize.Value = Math.Min(Math.Max(edSize.Minimum, KeySize), edSize.Maximum);
			edWords.Value = Math.Min(Math.Max(edWords.Minimum, MaxWords), edWords.Maximum);
		}

		private void InitializeComponent()
		{
			this.stSize = new System.Windows.Forms.Label();
			this.stWords = new System.Windows.Forms.Label();
			this.edSize = new System.Windows.Forms.NumericUpDown();
			this.edWords = new System.Windows.Forms.NumericUpDown();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.edSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edWords)).BeginInit();
			this.SuspendLayout();
			this.stSize.Location = new System.Drawing.Point(9, 9);
			this.stSize.Name = "stSize";
			this.stSize.Size = new System.Drawing.Size(75, 20);
			this.stSize.Text = "Size:";
			this.stWords.Location = new System.Drawing.Point(9, 38);
			this.stWords.Name = "stWords";
			this.stWords.Size = new System.Drawing.Size(75, 20);
			this.stWords.Text = "Max Words:";
			this.edSize.Location = new System.Drawing.Point(90, 9);
			this.edSize.Minimum = 1;
			this.edSize.Maximum = 254;
			this.edSize.Name = "edSize";
			this.edSize.Size = new System.Drawing.Size(49, 20);
			this.edSize.TabIndex = 0;
			this.edWords.Location = new System.Drawing.Point(90, 38);
			this.edWords.Minimum = 0;
			this.edWords.Maximum = 254;
			this.edWords.Name = "edWords";
			this.edWords.Size = new System.Drawing.Size(49, 20);
			this.edWords.TabIndex = 1;
			this.cmdOk.Location = new System.Drawing.Point(9, 67);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 2;
			this.cmdOk.Text = "OK";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			this.cmdCancel.Location = new System.Drawing.Point(90, 67);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			this.ClientSize = new System.Drawing.Size(172, 100);
			this.Controls.Add(this.stSize);
			this.Controls.Add(this.stWords);
			this.Controls.Add(this.edSize);
			this.Controls.Add(this.edWords);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Name = "MatchcodeSizeForm";
			((System.ComponentModel.ISupportInitialize)(this.edSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edWords)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Until OK this is the unclamped value passed in. After OK it is the value shown, between
		/// 1 and 254.
		/// </summary>
		public int GetSize()
		{
			return KeySize;
		}

		public int GetMaxWords()
		{
			return MaxWords;
		}

		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			KeySize = (int)edSize.Value;
			MaxWords = (int)edWords.Value;
			DialogResult = DialogResult.OK;
		}

		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
