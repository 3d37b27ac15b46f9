/*
 * Read-only information dialog that shows the component's version and build number, both read from
 * attributes on the executing assembly, next to a service request and service version passed in by
 * the caller. The constructor stores its inputs, builds the controls and then fills them. The
 * Close button returns OK to whoever opened the dialog.
 */
using System;
using System.Windows.Forms;
using QuadeVik;

namespace IxsaTec
{
    public class WebServiceTestForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// A value type, so the form holds its own copy of the two strings given at construction.
        /// </summary>
        public struct ConfigurationTest
        {
            public string BusinessCoder { get; set; }
            public string BusinessCoderVersion { get; set; }
        }

        private ConfigurationTest configTest;
        private IxsaTec.BusinessCoderSettings settings;

        public WebServiceTestForm(ConfigurationTest configTest_, BusinessCoderSettings settings_)
        {
            this.configTest = configTest_;
            this.settings = settings_;
            // Must run before InitializeControls, which writes into text boxes that are null until
            // this creates them.
            this.InitializeComponent();
            this.InitializeControls();
        }

        private void InitializeControls()
        {
            // Indexing [0] assumes the attribute is present; with none, the returned array is
            // empty and the indexing throws.
            edVersion.Text = (System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), false)[0] as System.Reflection.AssemblyFileVersionAttribute).Version;
            System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            // Needs an AssemblyBuildNumber attribute on this assembly, as the version line above
            // needs its attribute.
            edBuildNo.Text = (System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0] as AssemblyBuildNumber).BuildNumber;

            // A null string here leaves the text box empty.
            edBusinessCoder.Text = this.configTest.BusinessCoder;
            edBusinessCoderVersion.Text = this.configTest.BusinessCoderVersion;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and makes ShowDialog
            // return OK.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbComponent;
        private System.Windows.Forms.TextBox edVersion;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.TextBox edBuildNo;
        private System.Windows.Forms.Label stBuildNo;
        private System.Windows.Forms.GroupBox gbInternationalCheck;
        private System.Windows.Forms.TextBox edBusinessCoderVersion;
        private System.Windows.Forms.Label stInternationalVersion;
        private System.Windows.Forms.TextBox edBusinessCoder;
        private System.Windows.Forms.Label stInternationalCheck;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdOk;

        protected override void Dispose(bool disposing)
        {
            // The null check is needed because InitializeComponent never assigns components.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebServiceTestForm));
            this.gbComponent = new System.Windows.Forms.GroupBox();
            this.edVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.edBuildNo = new System.Windows.Forms.TextBox();
            this.stBuildNo = new System.Windows.Forms.Label();
            this.gbInternationalCheck = new System.Windows.Forms.GroupBox();
            this.edBusinessCoderVersion = new System.Windows.Forms.TextBox();
            this.stInternationalVersion = new System.Windows.Forms.Label();
            this.edBusinessCoder = new System.Windows.Forms.TextBox();
            this.stInternationalCheck = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.gbComponent.SuspendLayout();
            this.gbInternationalCheck.SuspendLayout();
            this.SuspendLayout();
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
            this.gbComponent.Location = new System.Drawing.Point(10, 12);
            this.gbComponent.Name = "gbComponent";
            this.gbComponent.Size = new System.Drawing.Size(568, 69);
            this.gbComponent.TabIndex = 8;
            this.gbComponent.TabStop = false;
            this.gbComponent.Text = "Business Coder SSIS Component";
            // 
            // edVersion
            // 
            this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edVersion.Location = new System.Drawing.Point(133, 35);
            this.edVersion.Name = "edVersion";
            this.edVersion.ReadOnly = true;
            this.edVersion.Size = new System.Drawing.Size(100, 20);
            this.edVersion.TabIndex = 1;
            // 
            // stVersion
            // 
            this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stVersion.Location = new System.Drawing.Point(6, 35);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(121, 20);
            this.stVersion.TabIndex = 0;
            this.stVersion.Text = "Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edBuildNo
            // 
            this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBuildNo.Location = new System.Drawing.Point(410, 34);
            this.edBuildNo.Name = "edBuildNo";
            this.edBuildNo.ReadOnly = true;
            this.edBuildNo.Size = new System.Drawing.Size(152, 20);
            this.edBuildNo.TabIndex = 3;
            // 
            // stBuildNo
            // 
            this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBuildNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stBuildNo.Location = new System.Drawing.Point(283, 34);
            this.stBuildNo.Name = "stBuildNo";
            this.stBuildNo.Size = new System.Drawing.Size(121, 20);
            this.stBuildNo.TabIndex = 2;
            this.stBuildNo.Text = "Build Number:";
            this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbInternationalCheck
            // 
            this.gbInternationalCheck.BackColor = System.Drawing.Color.Transparent;
            this.gbInternationalCheck.Controls.Add(this.edBusinessCoderVersion);
            this.gbInternationalCheck.Controls.Add(this.stInternationalVersion);
            this.gbInternationalCheck.Controls.Add(this.edBusinessCoder);
            this.gbInternationalCheck.Controls.Add(this.stInternationalCheck);
            this.gbInternationalCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbInternationalCheck.ForeColor = System.Drawing.Color.Blue;
            this.gbInternationalCheck.Location = new System.Drawing.Point(10, 87);
            this.gbInternationalCheck.Name = "gbInternationalCheck";
            this.gbInternationalCheck.Size = new System.Drawing.Size(568, 75);
            this.gbInternationalCheck.TabIndex = 9;
            this.gbInternationalCheck.TabStop = false;
            this.gbInternationalCheck.Text = "Business Coder Web Service";
            // 
            // edBusinessCoderVersion
            // 
            this.edBusinessCoderVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBusinessCoderVersion.Location = new System.Drawing.Point(133, 45);
            this.edBusinessCoderVersion.Name = "edBusinessCoderVersion";
            this.edBusinessCoderVersion.ReadOnly = true;
            this.edBusinessCoderVersion.Size = new System.Drawing.Size(100, 20);
            this.edBusinessCoderVersion.TabIndex = 3;
            // 
            // stInternationalVersion
            // 
            this.stInternationalVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInternationalVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInternationalVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stInternationalVersion.Location = new System.Drawing.Point(6, 45);
            this.stInternationalVersion.Name = "stInternationalVersion";
            this.stInternationalVersion.Size = new System.Drawing.Size(121, 20);
            this.stInternationalVersion.TabIndex = 2;
            this.stInternationalVersion.Text = "Version:";
            this.stInternationalVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edBusinessCoder
            // 
            this.edBusinessCoder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBusinessCoder.Location = new System.Drawing.Point(133, 19);
            this.edBusinessCoder.Name = "edBusinessCoder";
            this.edBusinessCoder.ReadOnly = true;
            this.edBusinessCoder.Size = new System.Drawing.Size(429, 20);
            this.edBusinessCoder.TabIndex = 1;
            // 
            // stInternationalCheck
            // 
            this.stInternationalCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInternationalCheck.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInternationalCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stInternationalCheck.Location = new System.Drawing.Point(6, 19);
            this.stInternationalCheck.Name = "stInternationalCheck";
            this.stInternationalCheck.Size = new System.Drawing.Size(121, 20);
            this.stInternationalCheck.TabIndex = 0;
            this.stInternationalCheck.Text = "Service Request:";
            this.stInternationalCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(504, 169);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 16;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOk.Location = new System.Drawing.Point(423, 169);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 15;
            this.cmdOk.Text = "Close";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // WebServiceTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 201);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.gbComponent);
            this.Controls.Add(this.gbInternationalCheck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WebServiceTestForm";
            this.Text = "WebServiceTestForm";
            this.gbComponent.ResumeLayout(false);
            this.gbComponent.PerformLayout();
            this.gbInternationalCheck.ResumeLayout(false);
            this.gbInternationalCheck.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
