namespace QuadeVik
{
    partial class MDMessageBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDMessageBox));
            this.stMessage = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.cmdButton3 = new System.Windows.Forms.Button();
            this.cmdButton2 = new System.Windows.Forms.Button();
            this.cmdButton1 = new System.Windows.Forms.Button();
            this.cbNoLongerShow = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // stMessage
            // 
            this.stMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stMessage, "stMessage");
            this.stMessage.Name = "stMessage";
            this.stMessage.UseMnemonic = false;
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            // 
            // cmdButton3
            // 
            resources.ApplyResources(this.cmdButton3, "cmdButton3");
            this.cmdButton3.Name = "cmdButton3";
            this.cmdButton3.UseVisualStyleBackColor = true;
            this.cmdButton3.Click += new System.EventHandler(this.cmdButton3_Click);
            // 
            // cmdButton2
            // 
            resources.ApplyResources(this.cmdButton2, "cmdButton2");
            this.cmdButton2.Name = "cmdButton2";
            this.cmdButton2.UseVisualStyleBackColor = true;
            this.cmdButton2.Click += new System.EventHandler(this.cmdButton2_Click);
            // 
            // cmdButton1
            // 
            resources.ApplyResources(this.cmdButton1, "cmdButton1");
            this.cmdButton1.Name = "cmdButton1";
            this.cmdButton1.UseVisualStyleBackColor = true;
            this.cmdButton1.Click += new System.EventHandler(this.cmdButton1_Click);
            // 
            // cbNoLongerShow
            // 
            this.cbNoLongerShow.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbNoLongerShow, "cbNoLongerShow");
            this.cbNoLongerShow.Name = "cbNoLongerShow";
            this.cbNoLongerShow.UseVisualStyleBackColor = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbNoLongerShow);
            this.Controls.Add(this.cmdButton3);
            this.Controls.Add(this.cmdButton2);
            this.Controls.Add(this.cmdButton1);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.stMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.MDMessageBox_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label stMessage;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Button cmdButton3;
        private System.Windows.Forms.Button cmdButton2;
        private System.Windows.Forms.Button cmdButton1;
        private System.Windows.Forms.CheckBox cbNoLongerShow;
    }
}
