/*
 * Shows a small progress window whose caption, message and progress bar are set from outside
 * through three setters. The Close item of the system menu is greyed, so the window cannot be
 * closed from its title bar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace QuadeVik
{
	public class MDStatusForm : MDSSISForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label stMessage;
		private System.Windows.Forms.ProgressBar pbProgress;
		
		private const int SC_CLOSE							 = 0xF060;
		private const int MF_GRAYED							 = 0x00000001;

		[DllImport("user32")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool revert);
		[DllImport("user32")]
		private static extern int EnableMenuItem(IntPtr hMenu
			                       , int enableItem, int enable);

		public MDStatusForm()
		{
			InitializeComponent();
			// Reading Handle here forces the window handle to exist before user32 greys the
			// SC_CLOSE item.
			EnableMenuItem(GetSystemMenu(Handle, false), SC_CLOSE, MF_GRAYED);
			pbProgress.Minimum						 = 0;
			pbProgress.Maximum						 = 100;
		}
		public void SetCaption(string caption_)
		{
			Text													 = caption_;
		}
		public void SetMessage(string message_)
		{
			stMessage.Text									 = message_;
		}
		/// <summary>
		/// A value outside the 0 to 100 range set in the constructor makes ProgressBar.Value throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void SetProgress(int progress_)
		{
			pbProgress.Value								 = progress_;
		}
		// ==========================================================================
		// Windows Generated Code
		// ==========================================================================
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDStatusForm));
			this.stMessage = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// stMessage
			// 
			this.stMessage.BackColor = System.Drawing.Color.Transparent;
			this.stMessage.Location = new System.Drawing.Point(12, 9);
			this.stMessage.Name = "stMessage";
			this.stMessage.Size = new System.Drawing.Size(372, 40);
			this.stMessage.TabIndex = 0;
			this.stMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(12, 52);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(372, 23);
			this.pbProgress.TabIndex = 1;
			// 
			// MDStatusForm
			// 
			this.ClientSize = new System.Drawing.Size(396, 85);
			this.Controls.Add(this.pbProgress);
			this.Controls.Add(this.stMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MDStatusForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
