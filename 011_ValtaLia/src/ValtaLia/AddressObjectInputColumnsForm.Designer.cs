namespace ValtaLia
{
    partial class AddressObjectInputColumnsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressObjectInputColumnsForm));
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.stSuite = new System.Windows.Forms.Label();
            this.cbSuite = new QuadeVik.MDFieldComboBox();
            this.stUrbanization = new System.Windows.Forms.Label();
            this.cbUrbanization = new QuadeVik.MDFieldComboBox();
            this.stPlus4 = new System.Windows.Forms.Label();
            this.cbPlus4 = new QuadeVik.MDFieldComboBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.gbAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAddress
            // 
            this.gbAddress.BackColor = System.Drawing.Color.Transparent;
            this.gbAddress.Controls.Add(this.stSuite);
            this.gbAddress.Controls.Add(this.cbSuite);
            this.gbAddress.Controls.Add(this.stUrbanization);
            this.gbAddress.Controls.Add(this.cbUrbanization);
            this.gbAddress.Controls.Add(this.stPlus4);
            this.gbAddress.Controls.Add(this.cbPlus4);
            this.gbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAddress.ForeColor = System.Drawing.Color.Blue;
            this.gbAddress.Location = new System.Drawing.Point(12, 12);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(295, 104);
            this.gbAddress.TabIndex = 0;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Input Address";
            // 
            // stSuite
            // 
            this.stSuite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSuite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSuite.Location = new System.Drawing.Point(8, 19);
            this.stSuite.Name = "stSuite";
            this.stSuite.Size = new System.Drawing.Size(111, 20);
            this.stSuite.TabIndex = 0;
            this.stSuite.Text = "Suite:";
            this.stSuite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSuite
            // 
            this.cbSuite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSuite.FormattingEnabled = true;
            this.cbSuite.Location = new System.Drawing.Point(125, 19);
            this.cbSuite.Name = "cbSuite";
            this.cbSuite.Size = new System.Drawing.Size(164, 21);
            this.cbSuite.TabIndex = 1;
            // 
            // stUrbanization
            // 
            this.stUrbanization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stUrbanization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stUrbanization.Location = new System.Drawing.Point(8, 46);
            this.stUrbanization.Name = "stUrbanization";
            this.stUrbanization.Size = new System.Drawing.Size(111, 20);
            this.stUrbanization.TabIndex = 2;
            this.stUrbanization.Text = "Urbanization:";
            this.stUrbanization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUrbanization
            // 
            this.cbUrbanization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUrbanization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUrbanization.FormattingEnabled = true;
            this.cbUrbanization.Location = new System.Drawing.Point(125, 46);
            this.cbUrbanization.Name = "cbUrbanization";
            this.cbUrbanization.Size = new System.Drawing.Size(164, 21);
            this.cbUrbanization.TabIndex = 3;
            // 
            // stPlus4
            // 
            this.stPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPlus4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPlus4.Location = new System.Drawing.Point(8, 73);
            this.stPlus4.Name = "stPlus4";
            this.stPlus4.Size = new System.Drawing.Size(111, 20);
            this.stPlus4.TabIndex = 4;
            this.stPlus4.Text = "Plus 4:";
            this.stPlus4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPlus4
            // 
            this.cbPlus4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPlus4.FormattingEnabled = true;
            this.cbPlus4.Location = new System.Drawing.Point(125, 73);
            this.cbPlus4.Name = "cbPlus4";
            this.cbPlus4.Size = new System.Drawing.Size(164, 21);
            this.cbPlus4.TabIndex = 5;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(151, 122);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(70, 122);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(232, 122);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 3;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // AddressObjectInputColumnsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 152);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.gbAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressObjectInputColumnsForm";
            this.ShowInTaskbar = false;
            this.Text = "Additional Input Columns";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.AddressObjectInputColumnsForm_Activated);
            this.gbAddress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAddress;
        private System.Windows.Forms.Label stSuite;
        private QuadeVik.MDFieldComboBox cbSuite;
        private System.Windows.Forms.Label stUrbanization;
        private QuadeVik.MDFieldComboBox cbUrbanization;
        private System.Windows.Forms.Label stPlus4;
        private QuadeVik.MDFieldComboBox cbPlus4;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdHelp;
    }
}
