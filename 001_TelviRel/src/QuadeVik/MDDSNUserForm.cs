/*
 * Modal prompt that collects a user name and password under a message supplied by the caller. The
 * caller sets the message with SetMessage, shows the dialog, checks whether OK or Cancel closed
 * it, and then reads both fields back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using QuadeVik;

namespace QuadeVik
{
    public class MDDSNUserForm : QuadeVik.MDSSISForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label stUserName;
        private System.Windows.Forms.TextBox edUserName;
        private System.Windows.Forms.TextBox edPassword;
        private System.Windows.Forms.Label stPassword;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label stMessage;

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
            MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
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
            // MDDSNUserForm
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

        /// <summary>
        /// Localized resources are loaded from the shared resource assembly before the designer
        /// code applies resources to the controls.
        /// </summary>
        public MDDSNUserForm()
        {
            InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
            InitializeComponent();
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and hands this value
            // back to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        public void SetMessage(String message_)
        {
            stMessage.Text = message_;
        }

        /// <summary>
        /// Returns the text exactly as typed, untrimmed and possibly empty.
        /// </summary>
        public String GetUserName()
        {
            return edUserName.Text;
        }
        public String GetPassword()
        {
            return edPassword.Text;
        }
    }
}
