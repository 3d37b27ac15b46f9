/*
 * A borderless dialog that picks where a matchcode starts: left, right, at a character position or
 * at a word. Only the starts the caller allows can be chosen. The constructor stores the initial
 * choice, checks and enables the radio buttons against the allowed flags, and clamps the position
 * into each spinner's range. OK writes the chosen start back into Start and StartPos, which the
 * caller reads through GetStart and GetStartPos. Cancel leaves both as they were passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaNo
{
	public class MatchcodeStartForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton rbLeft;
		private System.Windows.Forms.RadioButton rbRight;
		private System.Windows.Forms.RadioButton rbPosition;
		private System.Windows.Forms.RadioButton rbWord;
		private System.Windows.Forms.NumericUpDown edPosition;
		private System.Windows.Forms.NumericUpDown edWord;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;

		/// <summary>
		/// Holds the constructor's value until cmdOk_Click overwrites it.
		/// </summary>
		private QuadeVik.mdMatchcodeComponent.MatchcodeStart Start;	
		private int StartPos;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both spinners allow only 1 to 254 and start at 1.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchcodeStartForm));
			this.rbLeft = new System.Windows.Forms.RadioButton();
			this.rbRight = new System.Windows.Forms.RadioButton();
			this.rbPosition = new System.Windows.Forms.RadioButton();
			this.rbWord = new System.Windows.Forms.RadioButton();
			this.edPosition = new System.Windows.Forms.NumericUpDown();
			this.edWord = new System.Windows.Forms.NumericUpDown();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.edPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edWord)).BeginInit();
			this.SuspendLayout();
			// 
			// rbLeft
			// 
			this.rbLeft.BackColor = Color.Transparent;
			this.rbLeft.Location = new System.Drawing.Point(9, 9);
			this.rbLeft.Name = "rbLeft";
			this.rbLeft.Size = new System.Drawing.Size(75, 23);
			this.rbLeft.TabIndex = 0;
			this.rbLeft.TabStop = true;
			this.rbLeft.Text = "Left";
			this.rbLeft.UseVisualStyleBackColor = false;
			this.rbLeft.Click += new System.EventHandler(this.rbStart_Click);
			// 
			// rbRight
			// 
			this.rbRight.BackColor = Color.Transparent;
			this.rbRight.Location = new System.Drawing.Point(9, 38);
			this.rbRight.Name = "rbRight";
			this.rbRight.Size = new System.Drawing.Size(75, 23);
			this.rbRight.TabIndex = 1;
			this.rbRight.TabStop = true;
			this.rbRight.Text = "Right";
			this.rbRight.UseVisualStyleBackColor = false;
			this.rbRight.Click += new System.EventHandler(this.rbStart_Click);
			// 
			// rbPosition
			// 
			this.rbPosition.BackColor = Color.Transparent;
			this.rbPosition.Location = new System.Drawing.Point(9, 67);
			this.rbPosition.Name = "rbPosition";
			this.rbPosition.Size = new System.Drawing.Size(75, 23);
			this.rbPosition.TabIndex = 2;
			this.rbPosition.TabStop = true;
			this.rbPosition.Text = "Position:";
			this.rbPosition.UseVisualStyleBackColor = false;
			this.rbPosition.Click += new System.EventHandler(this.rbStart_Click);
			// 
			// rbWord
			// 
			this.rbWord.BackColor = Color.Transparent;
			this.rbWord.Location = new System.Drawing.Point(9, 96);
			this.rbWord.Name = "rbWord";
			this.rbWord.Size = new System.Drawing.Size(75, 23);
			this.rbWord.TabIndex = 3;
			this.rbWord.TabStop = true;
			this.rbWord.Text = "Word:";
			this.rbWord.UseVisualStyleBackColor = false;
			this.rbWord.Click += new System.EventHandler(this.rbStart_Click);
			// 
			// edPosition
			// 
			this.edPosition.Location = new System.Drawing.Point(90, 70);
			this.edPosition.Maximum = new System.Decimal(new int[] {
																	   254,
																	   0,
																	   0,
																	   0});
			this.edPosition.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.edPosition.Name = "edPosition";
			this.edPosition.Size = new System.Drawing.Size(49, 20);
			this.edPosition.TabIndex = 4;
			this.edPosition.Value = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			// 
			// edWord
			// 
			this.edWord.Location = new System.Drawing.Point(90, 99);
			this.edWord.Maximum = new System.Decimal(new int[] {
																   254,
																   0,
																   0,
																   0});
			this.edWord.Minimum = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.edWord.Name = "edWord";
			this.edWord.Size = new System.Drawing.Size(49, 20);
			this.edWord.TabIndex = 5;
			this.edWord.Value = new System.Decimal(new int[] {
																 1,
																 0,
																 0,
																 0});
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(9, 125);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 6;
			this.cmdOk.Text = "OK";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(90, 125);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// MatchcodeStartForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(172, 158);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.edWord);
			this.Controls.Add(this.edPosition);
			this.Controls.Add(this.rbWord);
			this.Controls.Add(this.rbPosition);
			this.Controls.Add(this.rbRight);
			this.Controls.Add(this.rbLeft);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MatchcodeStartForm";
			((System.ComponentModel.ISupportInitialize)(this.edPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edWord)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// init
		/// </summary>
		public MatchcodeStartForm(QuadeVik.mdMatchcodeComponent.MatchcodeStart start_, int startPos_, QuadeVik.mdMatchcodeComponent.MatchcodeStart allowedStarts_)
		{
			Start		= start_;
			StartPos	= startPos_;
			
			InitializeComponent();

			//
			// init controls
			//
			rbLeft.Checked		= ((allowedStarts_ & QuadeVik.mdMatchcodeComponent.MatchcodeStart.Left)			!=0) && (Start == QuadeVik.mdMatchcodeComponent.MatchcodeStart.Left);
			// allowedStarts_ is tested as bit flags, and each flag enables one button. A button is
			// checked only if its flag is allowed and it equals Start, so a disallowed Start
			// leaves no button checked.
			rbLeft.Enabled		= !((allowedStarts_ & QuadeVik.mdMatchcodeComponent.MatchcodeStart.Left)			==0);
			rbRight.Checked		= ((allowedStarts_ & QuadeVik.mdMatchcodeComponent.MatchcodeStart.Right)			!=0) && (Start == QuadeVik.mdMatchcodeComponent.MatchcodeStart.Right);
			rbRight.Enabled		= !((allowedStarts_ & QuadeVik.mdMatchcodeComponent.MatchcodeStart.Right)			==0);
			rbPosition.Checked	= ((allowedStarts_ & QuadeVik.mdMatchcodeComponent.MatchcodeStart.StartAtPos)		!=0) && (Start == QuadeVik.mdMatchcodeComponent.MatchcodeStart.StartAtPos);
			rbPosition.Enabled	= !((allowedStarts_ & QuadeVik.mdMatchcodeComponent.MatchcodeStart.StartAtPos)		==0);
			rbWord.Checked		= ((allowedStarts_ & QuadeVik.mdMatchcodeComponent.MatchcodeStart.StartAtWord)		!=0) && (Start == QuadeVik.mdMatchcodeComponent.MatchcodeStart.StartAtWord);
			rbWord.Enabled		= !((allowedStarts_ & QuadeVik.mdMatchcodeComponent.MatchcodeStart.StartAtWord)	==0);

			// Clamps StartPos into the spinner range. For example, 0 becomes 1, 300 becomes 254
			// and 12 stays 12. The same value seeds both spinners.
			edPosition.Value	= Math.Min(Math.Max(edPosition.Minimum, StartPos), edPosition.Maximum);
			edWord.Value		= Math.Min(Math.Max(edWord.Minimum, StartPos), edWord.Maximum);

			// Run once with null arguments, which the handler ignores, so the spinners start
			// enabled only for the initial selection.
			rbStart_Click(null, null);
		}


		/// <summary>
		/// Gets the selected start
		/// </summary>
		/// <returns></returns>
		public QuadeVik.mdMatchcodeComponent.MatchcodeStart GetStart()
		{
			return Start;
		}
		
		/// <summary>
		/// Gets the starting position (valid only if GetStart() returns StartAtPos/StartAtWord)
		/// </summary>
		/// <returns></returns>
		public int GetStartPos()
		{
			return StartPos;
		}

		/// <summary>
		/// enable/disable edits
		/// </summary>
		private void rbStart_Click(object sender_, System.EventArgs e_)
		{
			// A spinner is usable only while its radio button is both enabled and checked.
			edPosition.Enabled	= rbPosition.Enabled && rbPosition.Checked;
			edWord.Enabled		= rbWord.Enabled && rbWord.Checked;
		}

		/// <summary>
		/// ok
		/// </summary>
		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			// Left and Right report position 0. If no enabled button is checked, Start keeps its
			// prior value, StartPos is still 0, and the result is still OK.
			StartPos		= 0;
			if ( rbLeft.Checked && rbLeft.Enabled )
			{
				Start		= QuadeVik.mdMatchcodeComponent.MatchcodeStart.Left;
			}
			else if ( rbRight.Checked && rbRight.Enabled )
			{
				Start		= QuadeVik.mdMatchcodeComponent.MatchcodeStart.Right;
			}
			else if ( rbPosition.Checked && rbPosition.Enabled )
			{
				Start		= QuadeVik.mdMatchcodeComponent.MatchcodeStart.StartAtPos;
				StartPos	= (int)edPosition.Value;
			}
			else if ( rbWord.Checked && rbWord.Enabled )
			{
				Start		= QuadeVik.mdMatchcodeComponent.MatchcodeStart.StartAtWord;
				StartPos	= (int)edWord.Value;
			}
			DialogResult	    = DialogResult.OK;
		}

		/// <summary>
		/// cancel
		/// </summary>
		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult	    = DialogResult.Cancel;
		}
	}
}
