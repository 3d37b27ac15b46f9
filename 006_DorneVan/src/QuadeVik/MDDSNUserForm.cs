/*
 * A modal prompt for a user name and password. Callers set the text with SetMessage, show the
 * form, and read both boxes through the getters after OK or Cancel closes it. Localized resources
 * are set up from the shared resource assembly before InitializeComponent applies per-control
 * resources through a single-assembly resource manager.
 */
using System;

using QuadeVik;

namespace QuadeVik
{
    public class MDDSNUserForm : MDSSISForm
    {
        public MDDSNUserForm()
        {
            InitializeLocalizedResources(QuadeVikResourceAssembly);
            InitializeComponent();
        }

        public void SetMessage(String message_)
        {
            stMessage.Text = message_;
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Returns the box text exactly as typed, and does so even after Cancel.
        /// </summary>
        public String GetUserName()
        {
            return edUserName.Text;
        }

        public String GetPassword()
        {
            return edPassword.Text;
        }

        #region Windows Form Designer generated code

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
            MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(GetType());
            this.stUserName = new System.Windows.Forms.Label();
            this.edUserName = new System.Windows.Forms.TextBox();
            this.edPassword = new System.Windows.Forms.TextBox();
            this.stPassword = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.stMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // stUserName
            // 
            resources.ApplyResources(this.stUserName, "stUserName");
            this.stUserName.BackColor = System.Drawing.Color.Transparent;
            this.stUserName.Name = "stUserName";
            // 
            // edUserName
            // 
            resources.ApplyResources(this.edUserName, "edUserName");
            this.edUserName.Name = "edUserName";
            // 
            // edPassword
            // 
            resources.ApplyResources(this.edPassword, "edPassword");
            this.edPassword.Name = "edPassword";
            // 
            // stPassword
            // 
            resources.ApplyResources(this.stPassword, "stPassword");
            this.stPassword.BackColor = System.Drawing.Color.Transparent;
            this.stPassword.Name = "stPassword";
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
            // stMessage
            // 
            resources.ApplyResources(this.stMessage, "stMessage");
            this.stMessage.BackColor = System.Drawing.Color.Transparent;
            this.stMessage.Name = "stMessage";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.stMessage);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edPassword);
            this.Controls.Add(this.stPassword);
            this.Controls.Add(this.edUserName);
            this.Controls.Add(this.stUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDDSNUserForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label stUserName;
        private System.Windows.Forms.TextBox edUserName;
        private System.Windows.Forms.TextBox edPassword;
        private System.Windows.Forms.Label stPassword;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label stMessage;

        #endregion
    }
}
