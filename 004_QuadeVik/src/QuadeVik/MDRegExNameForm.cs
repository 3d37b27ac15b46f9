/*
 * Dialog that asks for a name under which to save a prebuilt regular expression and warns when one
 * of the expressions passed in already has that name. The caller seeds the box with
 * SetExpressionName, shows the form, and reads GetExpressionName when the result is OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVik
{
  public class MDRegExNameForm : MDForm
  {
    // Members
    private MDSSISSettings.RegularExpression[] ExistingExpressions;

    // Constructor
    public MDRegExNameForm( MDSSISSettings.RegularExpression[] existingExpressions_ )
      {
        ExistingExpressions = existingExpressions_;
        InitializeComponent();
      }

    public void SetExpressionName( string name_ )
      {
        edExpressionName.Text = name_;
      }

    /// <summary>
    /// Returns the text untrimmed, although the duplicate check compares a trimmed copy.
    /// </summary>
    public string GetExpressionName()
      {
        return edExpressionName.Text;
      }

    // Event Handling Functions
    private void cmdOk_Click( object sender_, EventArgs e_ )
      {
        // Verify Expression name is unique.
        if ( ExistingExpressions != null )
        {
          // A null list skips the check. The loop leaves i equal to the array length when no
          // stored name matches; the comparison is case-sensitive and only the typed text is
          // trimmed, so typing "Rule " matches a stored "Rule".
          int i;
          for ( i = 0; i < ExistingExpressions.Length; i++ )
            if ( string.Compare( ExistingExpressions[ i ].Name, edExpressionName.Text.Trim() ) == 0 )
              break;

          if ( i < ExistingExpressions.Length )
          {
          	DialogResult result = MDMessageBox.Show( string.Format( "A regular expression already exists with the name \"{0}\".\n\nDo you still want to add one with this name?", 
                                                             edExpressionName.Text.Trim() ), 
                                                     "Duplicate Expression Name", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
            // Yes falls through to accept the duplicate, No returns with the dialog left open for
            // editing, and Cancel closes it as if Cancel had been pressed.
            if ( result == DialogResult.Cancel )
            {
              this.DialogResult = DialogResult.Cancel;
              return;
            }
            else if ( result == DialogResult.No )
            {
              return;
            }
          }
        }

        this.DialogResult = DialogResult.OK;
      }

    private void cmdCancel_Click( object sender_, EventArgs e_ )
      {
        this.DialogResult = DialogResult.Cancel;
      }

    // Windows Generated
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.TextBox edExpressionName;
    private System.Windows.Forms.Label stExpressionName;
    protected override void Dispose( bool disposing )
      {
        if ( disposing && ( components != null ) )
          components.Dispose();
        base.Dispose( disposing );
      }
    private void InitializeComponent()
      {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuadeVik.MDRegExNameForm));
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
  };
};
