namespace DorneVan
{
    partial class WebServiceTestForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebServiceTestForm));
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.gbProperty = new System.Windows.Forms.GroupBox();
            this.edPropertyVersion = new System.Windows.Forms.TextBox();
            this.stNameParserVersion = new System.Windows.Forms.Label();
            this.edProperty = new System.Windows.Forms.TextBox();
            this.stNameParser = new System.Windows.Forms.Label();
            this.gbComponent = new System.Windows.Forms.GroupBox();
            this.edVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.edBuildNo = new System.Windows.Forms.TextBox();
            this.stBuildNo = new System.Windows.Forms.Label();
            this.gbProperty.SuspendLayout();
            this.gbComponent.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(509, 165);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 14;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOk.Location = new System.Drawing.Point(428, 165);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 13;
            this.cmdOk.Text = "Close";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // gbProperty
            // 
            this.gbProperty.BackColor = System.Drawing.Color.Transparent;
            this.gbProperty.Controls.Add(this.edPropertyVersion);
            this.gbProperty.Controls.Add(this.stNameParserVersion);
            this.gbProperty.Controls.Add(this.edProperty);
            this.gbProperty.Controls.Add(this.stNameParser);
            this.gbProperty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbProperty.ForeColor = System.Drawing.Color.Blue;
            this.gbProperty.Location = new System.Drawing.Point(16, 66);
            this.gbProperty.Name = "gbProperty";
            this.gbProperty.Size = new System.Drawing.Size(568, 75);
            this.gbProperty.TabIndex = 12;
            this.gbProperty.TabStop = false;
            this.gbProperty.Text = "Property Web Service";
            // 
            // edPropertyVersion
            // 
            this.edPropertyVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPropertyVersion.Location = new System.Drawing.Point(133, 45);
            this.edPropertyVersion.Name = "edPropertyVersion";
            this.edPropertyVersion.ReadOnly = true;
            this.edPropertyVersion.Size = new System.Drawing.Size(100, 20);
            this.edPropertyVersion.TabIndex = 3;
            // 
            // stNameParserVersion
            // 
            this.stNameParserVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNameParserVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNameParserVersion.Location = new System.Drawing.Point(6, 45);
            this.stNameParserVersion.Name = "stNameParserVersion";
            this.stNameParserVersion.Size = new System.Drawing.Size(121, 20);
            this.stNameParserVersion.TabIndex = 2;
            this.stNameParserVersion.Text = "Version:";
            this.stNameParserVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edProperty
            // 
            this.edProperty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edProperty.Location = new System.Drawing.Point(133, 19);
            this.edProperty.Name = "edProperty";
            this.edProperty.ReadOnly = true;
            this.edProperty.Size = new System.Drawing.Size(429, 20);
            this.edProperty.TabIndex = 1;
            // 
            // stNameParser
            // 
            this.stNameParser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNameParser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNameParser.Location = new System.Drawing.Point(6, 19);
            this.stNameParser.Name = "stNameParser";
            this.stNameParser.Size = new System.Drawing.Size(121, 20);
            this.stNameParser.TabIndex = 0;
            this.stNameParser.Text = "Service Response:";
            this.stNameParser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbComponent
            // 
            this.gbComponent.BackColor = System.Drawing.Color.Transparent;
            this.gbComponent.Controls.Add(this.edVersion);
            this.gbComponent.Controls.Add(this.stVersion);
            this.gbComponent.Controls.Add(this.edBuildNo);
            this.gbComponent.Controls.Add(this.stBuildNo);
            this.gbComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbComponent.ForeColor = System.Drawing.Color.Blue;
            this.gbComponent.Location = new System.Drawing.Point(16, 11);
            this.gbComponent.Name = "gbComponent";
            this.gbComponent.Size = new System.Drawing.Size(568, 49);
            this.gbComponent.TabIndex = 11;
            this.gbComponent.TabStop = false;
            this.gbComponent.Text = "Property Component";
            // 
            // edVersion
            // 
            this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edVersion.Location = new System.Drawing.Point(133, 19);
            this.edVersion.Name = "edVersion";
            this.edVersion.ReadOnly = true;
            this.edVersion.Size = new System.Drawing.Size(100, 20);
            this.edVersion.TabIndex = 1;
            // 
            // stVersion
            // 
            this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stVersion.Location = new System.Drawing.Point(6, 19);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(121, 20);
            this.stVersion.TabIndex = 0;
            this.stVersion.Text = "Component Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edBuildNo
            // 
            this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBuildNo.Location = new System.Drawing.Point(462, 19);
            this.edBuildNo.Name = "edBuildNo";
            this.edBuildNo.ReadOnly = true;
            this.edBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edBuildNo.TabIndex = 3;
            // 
            // stBuildNo
            // 
            this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBuildNo.Location = new System.Drawing.Point(335, 19);
            this.stBuildNo.Name = "stBuildNo";
            this.stBuildNo.Size = new System.Drawing.Size(121, 20);
            this.stBuildNo.TabIndex = 2;
            this.stBuildNo.Text = "Build Number:";
            this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WebServiceTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 199);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.gbProperty);
            this.Controls.Add(this.gbComponent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebServiceTestForm";
            this.Text = "WebServiceTestForm";
            this.gbProperty.ResumeLayout(false);
            this.gbProperty.PerformLayout();
            this.gbComponent.ResumeLayout(false);
            this.gbComponent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.GroupBox gbProperty;
        private System.Windows.Forms.TextBox edPropertyVersion;
        private System.Windows.Forms.Label stNameParserVersion;
        private System.Windows.Forms.TextBox edProperty;
        private System.Windows.Forms.Label stNameParser;
        private System.Windows.Forms.GroupBox gbComponent;
        private System.Windows.Forms.TextBox edVersion;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.TextBox edBuildNo;
        private System.Windows.Forms.Label stBuildNo;
    }
}
