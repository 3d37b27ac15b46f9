using System;

namespace QuadeVik
{
  partial class MDFilterNameForm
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
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
      this.stFilterName = new System.Windows.Forms.Label();
      this.edFilterName = new System.Windows.Forms.TextBox();
      this.cmdOk = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // stFilterName
      // 
      resources.ApplyResources(this.stFilterName, "stFilterName");
      this.stFilterName.BackColor = System.Drawing.Color.Transparent;
      this.stFilterName.Name = "stFilterName";
      // 
      // edFilterName
      // 
      resources.ApplyResources(this.edFilterName, "edFilterName");
      this.edFilterName.Name = "edFilterName";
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
      // MDFilterNameForm
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.edFilterName);
      this.Controls.Add(this.stFilterName);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MDFilterNameForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label stFilterName;
    private System.Windows.Forms.TextBox edFilterName;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.Button cmdCancel;

  }
}
