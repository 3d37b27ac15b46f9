/*
 * Shows a small fixed dialog that the user cannot close, with a message line and a 0–100 progress
 * bar. While it is displayed, callers update it through SetCaption, SetMessage and SetProgress.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QuadeVik
{
  public class MDStatusForm : MDSSISForm
  {
    /// <summary>
    /// The system-menu command id and the gray flag passed to EnableMenuItem; graying the Close
    /// command also disables the title-bar X.
    /// </summary>
    const int SC_CLOSE = 0xF060;
    const int MF_GRAYED = 0x1;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label stMessage;
    private System.Windows.Forms.ProgressBar pbProgress;

    [System.Runtime.InteropServices.DllImport("user32")]
    private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool revert);

    [System.Runtime.InteropServices.DllImport("user32")]
    private static extern int EnableMenuItem(IntPtr hMenu, int enableItem, int enable);

	public MDStatusForm()
	{
  	  InitializeComponent();

      // Disable 'X'/Close menu otpion in window
      EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, MF_GRAYED);

      // setup control 
      pbProgress.Minimum = 0;
      pbProgress.Maximum = 100;
    }

    public void SetCaption(string caption_)
    {
      this.Text = caption_;
    }

    public void SetMessage(string message_)
    {
      stMessage.Text = message_;
    }

    public void SetProgress(int progress_)
    {
      // Value must lie within the 0–100 range set in the constructor, or ProgressBar throws
      // ArgumentOutOfRangeException, for example for 150.
      pbProgress.Value = progress_;
    }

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
