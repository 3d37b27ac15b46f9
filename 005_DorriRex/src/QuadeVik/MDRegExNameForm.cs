/*
 * Dialog that asks for the name under which a regular expression is saved, and warns when that
 * name is already taken. The caller passes the existing expressions, may prefill the box with
 * SetExpressionName, and reads the name with GetExpressionName after the dialog closes. OK checks
 * the trimmed text against each existing name. On a match, a Yes/No/Cancel prompt lets the user
 * keep the duplicate, return to editing, or abandon the dialog.
 */
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace QuadeVik
{
    public class MDRegExNameForm : MDForm
    {
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOk;
        private TextBox edExpressionName;
        private Label stExpressionName;
        /// <summary>
        /// May be null, in which case OK accepts any name without checking.
        /// </summary>
        private MDSSISSettings.RegularExpression[] ExistingExpressions;

        public MDRegExNameForm(MDSSISSettings.RegularExpression[] existingExpressions_)
        {
            ExistingExpressions = existingExpressions_;
            InitializeComponent();
        }

        public void SetExpressionName(string name_)
        {
            edExpressionName.Text = name_;
        }

        public string GetExpressionName()
        {
            // Returns the text untrimmed, although the duplicate check compares it trimmed.
            return edExpressionName.Text;
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            // Does an expression already exist with this name?
            if (ExistingExpressions != null)
            {
                int i;
                for (i = 0; i < ExistingExpressions.Length; i++)
                {
                    // A case-sensitive comparison against the trimmed text; the stored names are
                    // not trimmed.
                    if (String.Compare(ExistingExpressions[i].Name, edExpressionName.Text.Trim()) == 0)
                    {
                        break;
                    }
                }
                // i is below Length only if the loop broke on a match.
                if (i < ExistingExpressions.Length)
                {
                    // Yes, ask the user if they want to continue
                    DialogResult res = MDMessageBox.Show(String.Format("A regular expression already exists with the name \"{0}\".\n\nDo you still want to add one with this name?", edExpressionName.Text.Trim()), "Duplicate Expression Name", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Cancel)
                    {
                        DialogResult = DialogResult.Cancel;
                        return;
                    }
                    else if (res == DialogResult.No)
                    {
                        // DialogResult stays unset, so the dialog stays open for the user to
                        // change the name.
                        return;
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            DialogResult = DialogResult.Cancel;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MDRegExNameForm));
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.edExpressionName = new System.Windows.Forms.TextBox();
            this.stExpressionName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(476, 38);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(395, 38);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // edExpressionName
            // 
            this.edExpressionName.Location = new System.Drawing.Point(121, 12);
            this.edExpressionName.Name = "edExpressionName";
            this.edExpressionName.Size = new System.Drawing.Size(430, 20);
            this.edExpressionName.TabIndex = 5;
            // 
            // stExpressionName
            // 
            this.stExpressionName.BackColor = System.Drawing.Color.Transparent;
            this.stExpressionName.Location = new System.Drawing.Point(12, 16);
            this.stExpressionName.Name = "stExpressionName";
            this.stExpressionName.Size = new System.Drawing.Size(103, 16);
            this.stExpressionName.TabIndex = 4;
            this.stExpressionName.Text = "Expression Name:";
            this.stExpressionName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MDRegExNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 72);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edExpressionName);
            this.Controls.Add(this.stExpressionName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDRegExNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Save Pre-Built Expression As...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
