/*
 * A progress dialog that callers drive through SetCaption, SetMessage and SetProgress, with the
 * bar fixed to a 0 to 100 range. The constructor grays the Close item of the window's system menu
 * through user32 calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using QuadeVik;

namespace QuadeVik
{
    public class MDStatusForm : MDSSISForm
    {
        public MDStatusForm()
            : base()
        {
            // Handle is read right after this, which creates the window if needed so the system
            // menu exists.
            InitializeComponent();

            // Disable close button in menu
            EnableMenuItem(GetSystemMenu(Handle, false), SC_CLOSE, MF_GRAYED);

            // Set progress bar ranges
            pbProgress.Minimum = 0;
            pbProgress.Maximum = 100;
        }

        public void SetCaption(String caption_)
        {
            Text = caption_;
        }

        public void SetMessage(String message_)
        {
            stMessage.Text = message_;
        }

        public void SetProgress(Int32 progress_)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum to Maximum, so
            // progress_ must stay within 0 to 100.
            pbProgress.Value = progress_;
        }

        /// <summary>
        /// The Close command id and the gray flag for EnableMenuItem.
        /// </summary>
        private const Int32 SC_CLOSE = 0xf060;
        private const Int32 MF_GRAYED = 0x0001;

        [DllImport("user32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, Boolean revert);
        [DllImport("user32")]
        private static extern Int32 EnableMenuItem(IntPtr hMenu, Int32 enableItem, Int32 enable);

        #region Windows Form Designer generated code
        private System.Windows.Forms.Label stMessage;
        private System.Windows.Forms.ProgressBar pbProgress;

        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
        #endregion
    }
}
