namespace PeldeVo
{
    partial class ProfilerAdvancedForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilerAdvancedForm));
            this.chkDefaultValue = new System.Windows.Forms.CheckBox();
            this.stDescription = new System.Windows.Forms.Label();
            this.tbDefault = new System.Windows.Forms.TextBox();
            this.chkBounds = new System.Windows.Forms.CheckBox();
            this.stUpper = new System.Windows.Forms.Label();
            this.tbUpper = new System.Windows.Forms.TextBox();
            this.bnRemoveRegEx = new System.Windows.Forms.Button();
            this.chkRegEx = new System.Windows.Forms.CheckBox();
            this.stLower = new System.Windows.Forms.Label();
            this.tbLower = new System.Windows.Forms.TextBox();
            this.lbRegEx = new System.Windows.Forms.ListBox();
            this.bnAddRegEx = new System.Windows.Forms.Button();
            this.pnButtons = new System.Windows.Forms.TableLayoutPanel();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.bnNext = new System.Windows.Forms.Button();
            this.bnPrevious = new System.Windows.Forms.Button();
            this.chkMaxLength = new System.Windows.Forms.CheckBox();
            this.chkScale = new System.Windows.Forms.CheckBox();
            this.chkPrecision = new System.Windows.Forms.CheckBox();
            this.tbPrecision = new System.Windows.Forms.NumericUpDown();
            this.tbScale = new System.Windows.Forms.NumericUpDown();
            this.stSelectedProfile = new System.Windows.Forms.Label();
            this.tbMaxLength = new System.Windows.Forms.NumericUpDown();
            this.pnButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrecision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxLength)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDefaultValue
            // 
            this.chkDefaultValue.AutoSize = true;
            this.chkDefaultValue.BackColor = System.Drawing.Color.Transparent;
            this.chkDefaultValue.Location = new System.Drawing.Point(6, 140);
            this.chkDefaultValue.Name = "chkDefaultValue";
            this.chkDefaultValue.Size = new System.Drawing.Size(93, 17);
            this.chkDefaultValue.TabIndex = 6;
            this.chkDefaultValue.Text = "Default Value:";
            this.chkDefaultValue.UseVisualStyleBackColor = false;
            this.chkDefaultValue.CheckedChanged += new System.EventHandler(this.cbDefaultValue_CheckedChanged);
            // 
            // stDescription
            // 
            this.stDescription.BackColor = System.Drawing.Color.Transparent;
            this.stDescription.Location = new System.Drawing.Point(6, 9);
            this.stDescription.Name = "stDescription";
            this.stDescription.Size = new System.Drawing.Size(543, 41);
            this.stDescription.TabIndex = 15;
            this.stDescription.Text = "For each column to be profiled, you may specify specific limits and bounds for th" +
    "at column. Data that lies outside these bounds and limits will be counted and r" +
    "eported as such.";
            // 
            // tbDefault
            // 
            this.tbDefault.Location = new System.Drawing.Point(117, 138);
            this.tbDefault.Name = "tbDefault";
            this.tbDefault.Size = new System.Drawing.Size(432, 20);
            this.tbDefault.TabIndex = 7;
            // 
            // chkBounds
            // 
            this.chkBounds.AutoSize = true;
            this.chkBounds.BackColor = System.Drawing.Color.Transparent;
            this.chkBounds.Location = new System.Drawing.Point(6, 163);
            this.chkBounds.Name = "chkBounds";
            this.chkBounds.Size = new System.Drawing.Size(138, 17);
            this.chkBounds.TabIndex = 8;
            this.chkBounds.Text = "Upper && Lower Bounds:";
            this.chkBounds.UseVisualStyleBackColor = false;
            this.chkBounds.CheckedChanged += new System.EventHandler(this.cbBounds_CheckedChanged);
            // 
            // stUpper
            // 
            this.stUpper.AutoSize = true;
            this.stUpper.BackColor = System.Drawing.Color.Transparent;
            this.stUpper.Location = new System.Drawing.Point(60, 209);
            this.stUpper.Name = "stUpper";
            this.stUpper.Size = new System.Drawing.Size(39, 13);
            this.stUpper.TabIndex = 17;
            this.stUpper.Text = "Upper:";
            // 
            // tbUpper
            // 
            this.tbUpper.Location = new System.Drawing.Point(117, 206);
            this.tbUpper.Name = "tbUpper";
            this.tbUpper.Size = new System.Drawing.Size(432, 20);
            this.tbUpper.TabIndex = 10;
            // 
            // bnRemoveRegEx
            // 
            this.bnRemoveRegEx.Location = new System.Drawing.Point(476, 381);
            this.bnRemoveRegEx.Name = "bnRemoveRegEx";
            this.bnRemoveRegEx.Size = new System.Drawing.Size(75, 23);
            this.bnRemoveRegEx.TabIndex = 14;
            this.bnRemoveRegEx.Text = "Delete";
            this.bnRemoveRegEx.UseVisualStyleBackColor = true;
            this.bnRemoveRegEx.Click += new System.EventHandler(this.bnRemoveRegEx_Click);
            // 
            // chkRegEx
            // 
            this.chkRegEx.AutoSize = true;
            this.chkRegEx.BackColor = System.Drawing.Color.Transparent;
            this.chkRegEx.Location = new System.Drawing.Point(6, 234);
            this.chkRegEx.Name = "chkRegEx";
            this.chkRegEx.Size = new System.Drawing.Size(125, 17);
            this.chkRegEx.TabIndex = 11;
            this.chkRegEx.Text = "Regular Expressions:";
            this.chkRegEx.UseVisualStyleBackColor = false;
            this.chkRegEx.CheckedChanged += new System.EventHandler(this.cbRegEx_CheckedChanged);
            // 
            // stLower
            // 
            this.stLower.AutoSize = true;
            this.stLower.BackColor = System.Drawing.Color.Transparent;
            this.stLower.Location = new System.Drawing.Point(60, 183);
            this.stLower.Name = "stLower";
            this.stLower.Size = new System.Drawing.Size(39, 13);
            this.stLower.TabIndex = 16;
            this.stLower.Text = "Lower:";
            // 
            // tbLower
            // 
            this.tbLower.Location = new System.Drawing.Point(117, 180);
            this.tbLower.Name = "tbLower";
            this.tbLower.Size = new System.Drawing.Size(432, 20);
            this.tbLower.TabIndex = 9;
            // 
            // lbRegEx
            // 
            this.lbRegEx.FormattingEnabled = true;
            this.lbRegEx.Location = new System.Drawing.Point(33, 254);
            this.lbRegEx.Name = "lbRegEx";
            this.lbRegEx.Size = new System.Drawing.Size(519, 121);
            this.lbRegEx.TabIndex = 12;
            this.lbRegEx.SelectedIndexChanged += new System.EventHandler(this.lbRegEx_SelectedIndexChanged);
            this.lbRegEx.DoubleClick += new System.EventHandler(this.lbRegEx_DoubleClick);
            // 
            // bnAddRegEx
            // 
            this.bnAddRegEx.Location = new System.Drawing.Point(395, 381);
            this.bnAddRegEx.Name = "bnAddRegEx";
            this.bnAddRegEx.Size = new System.Drawing.Size(75, 23);
            this.bnAddRegEx.TabIndex = 13;
            this.bnAddRegEx.Text = "Add...";
            this.bnAddRegEx.UseVisualStyleBackColor = true;
            this.bnAddRegEx.Click += new System.EventHandler(this.bnAddRegEx_Click);
            // 
            // pnButtons
            // 
            this.pnButtons.AutoSize = true;
            this.pnButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnButtons.BackColor = System.Drawing.Color.Transparent;
            this.pnButtons.ColumnCount = 8;
            this.pnButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.pnButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.pnButtons.Controls.Add(this.cmdHelp, 6, 1);
            this.pnButtons.Controls.Add(this.cmdCancel, 5, 1);
            this.pnButtons.Controls.Add(this.cmdOk, 4, 1);
            this.pnButtons.Controls.Add(this.bnNext, 2, 1);
            this.pnButtons.Controls.Add(this.bnPrevious, 1, 1);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 413);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.RowCount = 3;
            this.pnButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.pnButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.pnButtons.Size = new System.Drawing.Size(561, 45);
            this.pnButtons.TabIndex = 1;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdHelp.Location = new System.Drawing.Point(475, 11);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 4;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdCancel.Location = new System.Drawing.Point(394, 11);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdOk.Location = new System.Drawing.Point(313, 11);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // bnNext
            // 
            this.bnNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.bnNext.Location = new System.Drawing.Point(92, 11);
            this.bnNext.Name = "bnNext";
            this.bnNext.Size = new System.Drawing.Size(75, 23);
            this.bnNext.TabIndex = 1;
            this.bnNext.Text = "Next";
            this.bnNext.UseVisualStyleBackColor = true;
            this.bnNext.Click += new System.EventHandler(this.bnNext_Click);
            // 
            // bnPrevious
            // 
            this.bnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.bnPrevious.Location = new System.Drawing.Point(11, 11);
            this.bnPrevious.Name = "bnPrevious";
            this.bnPrevious.Size = new System.Drawing.Size(75, 23);
            this.bnPrevious.TabIndex = 0;
            this.bnPrevious.Text = "Previous Column";
            this.bnPrevious.UseVisualStyleBackColor = true;
            this.bnPrevious.Click += new System.EventHandler(this.bnPrevious_Click);
            // 
            // chkMaxLength
            // 
            this.chkMaxLength.AutoSize = true;
            this.chkMaxLength.BackColor = System.Drawing.Color.Transparent;
            this.chkMaxLength.Location = new System.Drawing.Point(6, 113);
            this.chkMaxLength.Name = "chkMaxLength";
            this.chkMaxLength.Size = new System.Drawing.Size(85, 17);
            this.chkMaxLength.TabIndex = 4;
            this.chkMaxLength.Text = "Max Length:";
            this.chkMaxLength.UseVisualStyleBackColor = false;
            this.chkMaxLength.CheckStateChanged += new System.EventHandler(this.chkMaxLength_CheckStateChanged);
            // 
            // chkScale
            // 
            this.chkScale.AutoSize = true;
            this.chkScale.BackColor = System.Drawing.Color.Transparent;
            this.chkScale.Location = new System.Drawing.Point(6, 67);
            this.chkScale.Name = "chkScale";
            this.chkScale.Size = new System.Drawing.Size(56, 17);
            this.chkScale.TabIndex = 0;
            this.chkScale.Text = "Scale:";
            this.chkScale.UseVisualStyleBackColor = false;
            this.chkScale.CheckedChanged += new System.EventHandler(this.chkScale_CheckedChanged);
            // 
            // chkPrecision
            // 
            this.chkPrecision.AutoSize = true;
            this.chkPrecision.BackColor = System.Drawing.Color.Transparent;
            this.chkPrecision.Location = new System.Drawing.Point(6, 90);
            this.chkPrecision.Name = "chkPrecision";
            this.chkPrecision.Size = new System.Drawing.Size(72, 17);
            this.chkPrecision.TabIndex = 2;
            this.chkPrecision.Text = "Precision:";
            this.chkPrecision.UseVisualStyleBackColor = false;
            this.chkPrecision.CheckedChanged += new System.EventHandler(this.chkPrecision_CheckedChanged);
            // 
            // tbPrecision
            // 
            this.tbPrecision.Location = new System.Drawing.Point(117, 89);
            this.tbPrecision.Maximum = new decimal(new int[] {
            39,
            0,
            0,
            0});
            this.tbPrecision.Name = "tbPrecision";
            this.tbPrecision.Size = new System.Drawing.Size(56, 20);
            this.tbPrecision.TabIndex = 3;
            this.tbPrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbScale
            // 
            this.tbScale.Location = new System.Drawing.Point(117, 66);
            this.tbScale.Maximum = new decimal(new int[] {
            38,
            0,
            0,
            0});
            this.tbScale.Name = "tbScale";
            this.tbScale.Size = new System.Drawing.Size(56, 20);
            this.tbScale.TabIndex = 1;
            this.tbScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stSelectedProfile
            // 
            this.stSelectedProfile.AutoSize = true;
            this.stSelectedProfile.BackColor = System.Drawing.Color.Transparent;
            this.stSelectedProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stSelectedProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stSelectedProfile.Location = new System.Drawing.Point(12, 397);
            this.stSelectedProfile.Name = "stSelectedProfile";
            this.stSelectedProfile.Size = new System.Drawing.Size(239, 13);
            this.stSelectedProfile.TabIndex = 48;
            this.stSelectedProfile.Text = "Selected Profile: {0} [position {1} of {2}].";
            // 
            // tbMaxLength
            // 
            this.tbMaxLength.Location = new System.Drawing.Point(117, 112);
            this.tbMaxLength.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.tbMaxLength.Name = "tbMaxLength";
            this.tbMaxLength.Size = new System.Drawing.Size(56, 20);
            this.tbMaxLength.TabIndex = 49;
            this.tbMaxLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxLength.Leave += new System.EventHandler(this.tbMaxLength_Leave);
            // 
            // ProfilerAdvancedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(561, 458);
            this.Controls.Add(this.tbMaxLength);
            this.Controls.Add(this.stSelectedProfile);
            this.Controls.Add(this.tbScale);
            this.Controls.Add(this.tbPrecision);
            this.Controls.Add(this.chkPrecision);
            this.Controls.Add(this.chkScale);
            this.Controls.Add(this.chkMaxLength);
            this.Controls.Add(this.stDescription);
            this.Controls.Add(this.tbDefault);
            this.Controls.Add(this.chkDefaultValue);
            this.Controls.Add(this.stLower);
            this.Controls.Add(this.stUpper);
            this.Controls.Add(this.chkRegEx);
            this.Controls.Add(this.tbLower);
            this.Controls.Add(this.bnRemoveRegEx);
            this.Controls.Add(this.tbUpper);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.lbRegEx);
            this.Controls.Add(this.bnAddRegEx);
            this.Controls.Add(this.chkBounds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfilerAdvancedForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advance Setting for Profile: {0}";
            this.Load += new System.EventHandler(this.ProfilerAdvancedForm_Load);
            this.pnButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbPrecision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkDefaultValue;
        private System.Windows.Forms.Button bnRemoveRegEx;
        private System.Windows.Forms.CheckBox chkRegEx;
        private System.Windows.Forms.Label stLower;
        private System.Windows.Forms.TextBox tbLower;
        private System.Windows.Forms.TextBox tbDefault;
        private System.Windows.Forms.Label stUpper;
        private System.Windows.Forms.TextBox tbUpper;
        private System.Windows.Forms.Label stDescription;
        private System.Windows.Forms.CheckBox chkBounds;
        private System.Windows.Forms.ListBox lbRegEx;
        private System.Windows.Forms.Button bnAddRegEx;
        private System.Windows.Forms.TableLayoutPanel pnButtons;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button bnNext;
        private System.Windows.Forms.Button bnPrevious;
        private System.Windows.Forms.CheckBox chkMaxLength;
        private System.Windows.Forms.CheckBox chkScale;
        private System.Windows.Forms.CheckBox chkPrecision;
        private System.Windows.Forms.NumericUpDown tbPrecision;
        private System.Windows.Forms.NumericUpDown tbScale;
        private System.Windows.Forms.Label stSelectedProfile;
        private System.Windows.Forms.NumericUpDown tbMaxLength;
    }
}
