namespace DorriRex
{
    partial class AdvancedConfigurationForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
            this.edLicense = new System.Windows.Forms.TextBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.stLicense = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdTest = new System.Windows.Forms.Button();
            this.gbLicense = new System.Windows.Forms.GroupBox();
            this.gbDefaults = new System.Windows.Forms.GroupBox();
            this.bnRegEx = new System.Windows.Forms.Button();
            this.stReplace = new System.Windows.Forms.Label();
            this.edReplace = new System.Windows.Forms.TextBox();
            this.stSearch = new System.Windows.Forms.Label();
            this.cbRemoveWhiteSpace = new System.Windows.Forms.CheckBox();
            this.edLowerThreshold = new System.Windows.Forms.NumericUpDown();
            this.stLowerThreshold = new System.Windows.Forms.Label();
            this.edUpperThreshold = new System.Windows.Forms.NumericUpDown();
            this.stDefaults = new System.Windows.Forms.Label();
            this.edSearch = new System.Windows.Forms.TextBox();
            this.stUpperThreshold = new System.Windows.Forms.Label();
            this.gbRegExBehavior = new System.Windows.Forms.GroupBox();
            this.cbIgnoreCase = new System.Windows.Forms.CheckBox();
            this.stRegExBehavior = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.gbLicense.SuspendLayout();
            this.gbDefaults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edLowerThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUpperThreshold)).BeginInit();
            this.gbRegExBehavior.SuspendLayout();
            this.SuspendLayout();
            // 
            // edLicense
            // 
            this.edLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLicense.Location = new System.Drawing.Point(148, 19);
            this.edLicense.Name = "edLicense";
            this.edLicense.Size = new System.Drawing.Size(383, 20);
            this.edLicense.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(390, 335);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicense.Location = new System.Drawing.Point(10, 19);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(132, 20);
            this.stLicense.TabIndex = 0;
            this.stLicense.Text = "License Key:";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(309, 335);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdTest
            // 
            this.cmdTest.Location = new System.Drawing.Point(7, 335);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(139, 23);
            this.cmdTest.TabIndex = 6;
            this.cmdTest.Text = "Test Configuration...";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // gbLicense
            // 
            this.gbLicense.BackColor = System.Drawing.Color.Transparent;
            this.gbLicense.Controls.Add(this.edLicense);
            this.gbLicense.Controls.Add(this.stLicense);
            this.gbLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLicense.ForeColor = System.Drawing.Color.Blue;
            this.gbLicense.Location = new System.Drawing.Point(7, 12);
            this.gbLicense.Name = "gbLicense";
            this.gbLicense.Size = new System.Drawing.Size(539, 50);
            this.gbLicense.TabIndex = 0;
            this.gbLicense.TabStop = false;
            this.gbLicense.Text = "Licensing";
            // 
            // gbDefaults
            // 
            this.gbDefaults.BackColor = System.Drawing.Color.Transparent;
            this.gbDefaults.Controls.Add(this.bnRegEx);
            this.gbDefaults.Controls.Add(this.stReplace);
            this.gbDefaults.Controls.Add(this.edReplace);
            this.gbDefaults.Controls.Add(this.stSearch);
            this.gbDefaults.Controls.Add(this.cbRemoveWhiteSpace);
            this.gbDefaults.Controls.Add(this.edLowerThreshold);
            this.gbDefaults.Controls.Add(this.stLowerThreshold);
            this.gbDefaults.Controls.Add(this.edUpperThreshold);
            this.gbDefaults.Controls.Add(this.stDefaults);
            this.gbDefaults.Controls.Add(this.edSearch);
            this.gbDefaults.Controls.Add(this.stUpperThreshold);
            this.gbDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDefaults.ForeColor = System.Drawing.Color.Blue;
            this.gbDefaults.Location = new System.Drawing.Point(7, 68);
            this.gbDefaults.Name = "gbDefaults";
            this.gbDefaults.Size = new System.Drawing.Size(539, 188);
            this.gbDefaults.TabIndex = 1;
            this.gbDefaults.TabStop = false;
            this.gbDefaults.Text = "Default Settings";
            // 
            // bnRegEx
            // 
            this.bnRegEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnRegEx.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnRegEx.Location = new System.Drawing.Point(506, 142);
            this.bnRegEx.Name = "bnRegEx";
            this.bnRegEx.Size = new System.Drawing.Size(25, 23);
            this.bnRegEx.TabIndex = 10;
            this.bnRegEx.Text = "...";
            this.bnRegEx.UseVisualStyleBackColor = true;
            this.bnRegEx.Click += new System.EventHandler(this.bnRegEx_Click);
            // 
            // stReplace
            // 
            this.stReplace.BackColor = System.Drawing.Color.Transparent;
            this.stReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stReplace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stReplace.Location = new System.Drawing.Point(21, 156);
            this.stReplace.Name = "stReplace";
            this.stReplace.Size = new System.Drawing.Size(154, 20);
            this.stReplace.TabIndex = 8;
            this.stReplace.Text = "Regular Expression Replace:";
            this.stReplace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edReplace
            // 
            this.edReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edReplace.Location = new System.Drawing.Point(181, 157);
            this.edReplace.Name = "edReplace";
            this.edReplace.Size = new System.Drawing.Size(319, 20);
            this.edReplace.TabIndex = 9;
            // 
            // stSearch
            // 
            this.stSearch.BackColor = System.Drawing.Color.Transparent;
            this.stSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSearch.Location = new System.Drawing.Point(21, 130);
            this.stSearch.Name = "stSearch";
            this.stSearch.Size = new System.Drawing.Size(154, 20);
            this.stSearch.TabIndex = 6;
            this.stSearch.Text = "Regular Expression Search:";
            this.stSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRemoveWhiteSpace
            // 
            this.cbRemoveWhiteSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRemoveWhiteSpace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbRemoveWhiteSpace.Location = new System.Drawing.Point(24, 106);
            this.cbRemoveWhiteSpace.Name = "cbRemoveWhiteSpace";
            this.cbRemoveWhiteSpace.Size = new System.Drawing.Size(196, 20);
            this.cbRemoveWhiteSpace.TabIndex = 5;
            this.cbRemoveWhiteSpace.Text = "Remove WhiteSpace";
            this.cbRemoveWhiteSpace.UseVisualStyleBackColor = true;
            // 
            // edLowerThreshold
            // 
            this.edLowerThreshold.DecimalPlaces = 2;
            this.edLowerThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLowerThreshold.Location = new System.Drawing.Point(181, 78);
            this.edLowerThreshold.Name = "edLowerThreshold";
            this.edLowerThreshold.Size = new System.Drawing.Size(56, 20);
            this.edLowerThreshold.TabIndex = 4;
            // 
            // stLowerThreshold
            // 
            this.stLowerThreshold.BackColor = System.Drawing.Color.Transparent;
            this.stLowerThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLowerThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLowerThreshold.Location = new System.Drawing.Point(27, 78);
            this.stLowerThreshold.Name = "stLowerThreshold";
            this.stLowerThreshold.Size = new System.Drawing.Size(148, 20);
            this.stLowerThreshold.TabIndex = 3;
            this.stLowerThreshold.Text = "Lower Matching Threshold:";
            this.stLowerThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edUpperThreshold
            // 
            this.edUpperThreshold.DecimalPlaces = 2;
            this.edUpperThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edUpperThreshold.Location = new System.Drawing.Point(181, 52);
            this.edUpperThreshold.Name = "edUpperThreshold";
            this.edUpperThreshold.Size = new System.Drawing.Size(56, 20);
            this.edUpperThreshold.TabIndex = 2;
            // 
            // stDefaults
            // 
            this.stDefaults.BackColor = System.Drawing.Color.Transparent;
            this.stDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDefaults.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDefaults.Location = new System.Drawing.Point(10, 16);
            this.stDefaults.Name = "stDefaults";
            this.stDefaults.Size = new System.Drawing.Size(521, 20);
            this.stDefaults.TabIndex = 0;
            this.stDefaults.Text = "The settings below will be used whenever you create a new component.";
            this.stDefaults.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edSearch
            // 
            this.edSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSearch.Location = new System.Drawing.Point(181, 131);
            this.edSearch.Name = "edSearch";
            this.edSearch.Size = new System.Drawing.Size(319, 20);
            this.edSearch.TabIndex = 7;
            // 
            // stUpperThreshold
            // 
            this.stUpperThreshold.BackColor = System.Drawing.Color.Transparent;
            this.stUpperThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stUpperThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stUpperThreshold.Location = new System.Drawing.Point(27, 52);
            this.stUpperThreshold.Name = "stUpperThreshold";
            this.stUpperThreshold.Size = new System.Drawing.Size(148, 20);
            this.stUpperThreshold.TabIndex = 1;
            this.stUpperThreshold.Text = "Upper Matching Threshold:";
            this.stUpperThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbRegExBehavior
            // 
            this.gbRegExBehavior.BackColor = System.Drawing.Color.Transparent;
            this.gbRegExBehavior.Controls.Add(this.cbIgnoreCase);
            this.gbRegExBehavior.Controls.Add(this.stRegExBehavior);
            this.gbRegExBehavior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRegExBehavior.ForeColor = System.Drawing.Color.Blue;
            this.gbRegExBehavior.Location = new System.Drawing.Point(7, 262);
            this.gbRegExBehavior.Name = "gbRegExBehavior";
            this.gbRegExBehavior.Size = new System.Drawing.Size(539, 67);
            this.gbRegExBehavior.TabIndex = 2;
            this.gbRegExBehavior.TabStop = false;
            this.gbRegExBehavior.Text = "Regular Expression Behavior";
            // 
            // cbIgnoreCase
            // 
            this.cbIgnoreCase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIgnoreCase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbIgnoreCase.Location = new System.Drawing.Point(13, 39);
            this.cbIgnoreCase.Name = "cbIgnoreCase";
            this.cbIgnoreCase.Size = new System.Drawing.Size(196, 20);
            this.cbIgnoreCase.TabIndex = 1;
            this.cbIgnoreCase.Text = "Ignore case";
            this.cbIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // stRegExBehavior
            // 
            this.stRegExBehavior.BackColor = System.Drawing.Color.Transparent;
            this.stRegExBehavior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stRegExBehavior.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRegExBehavior.Location = new System.Drawing.Point(10, 16);
            this.stRegExBehavior.Name = "stRegExBehavior";
            this.stRegExBehavior.Size = new System.Drawing.Size(521, 20);
            this.stRegExBehavior.TabIndex = 0;
            this.stRegExBehavior.Text = "The settings below will be used whenever a regular expression is evaluated.";
            this.stRegExBehavior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(471, 335);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 5;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // AdvancedConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 364);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.gbRegExBehavior);
            this.Controls.Add(this.gbDefaults);
            this.Controls.Add(this.gbLicense);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdTest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.ShowInTaskbar = false;
            this.Text = "Advanced Configuration";
            this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
            this.gbLicense.ResumeLayout(false);
            this.gbLicense.PerformLayout();
            this.gbDefaults.ResumeLayout(false);
            this.gbDefaults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edLowerThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUpperThreshold)).EndInit();
            this.gbRegExBehavior.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox edLicense;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label stLicense;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdTest;
        private System.Windows.Forms.GroupBox gbLicense;
        private System.Windows.Forms.GroupBox gbDefaults;
        private System.Windows.Forms.Label stDefaults;
        private System.Windows.Forms.TextBox edSearch;
        private System.Windows.Forms.Label stUpperThreshold;
        private System.Windows.Forms.NumericUpDown edLowerThreshold;
        private System.Windows.Forms.Label stLowerThreshold;
        private System.Windows.Forms.NumericUpDown edUpperThreshold;
        private System.Windows.Forms.Label stSearch;
        private System.Windows.Forms.CheckBox cbRemoveWhiteSpace;
        private System.Windows.Forms.Button bnRegEx;
        private System.Windows.Forms.Label stReplace;
        private System.Windows.Forms.TextBox edReplace;
        private System.Windows.Forms.GroupBox gbRegExBehavior;
        private System.Windows.Forms.CheckBox cbIgnoreCase;
        private System.Windows.Forms.Label stRegExBehavior;
        private System.Windows.Forms.Button cmdHelp;
    }
}
