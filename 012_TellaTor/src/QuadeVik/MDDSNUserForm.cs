namespace QuadeVik
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  /// <summary>
  /// Login dialog. After ShowDialog returns OK, callers read the entered values through GetUserName
  /// and GetPassword.
  /// </summary>
  public class MDDSNUserForm : MDSSISForm
  {
    private System.ComponentModel.IContainer components;
    Label stUserName;
    TextBox edUserName;
    TextBox edPassword;
    Label stPassword;
    Button cmdOk;
    Button cmdCancel;
    Label stMessage;

    /// <summary>
    /// Initializes the new MDDSNUserForm form object.
    /// </summary>
    public MDDSNUserForm()
    {
      // Resource Globalization
      this.InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);

      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();
    }

    /// <summary>
    /// Handles form behavior when the OK button is clicked.
    /// </summary>
    /// <param name="sender_">Instance of 'this' form</param>
    /// <param name="e_">Event thrown by the click</param>
    private void cmdOk_Click(object sender_, EventArgs e_)
    {
      // On a modal form, setting DialogResult closes the dialog and returns this value from
      // ShowDialog.
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Handles form behavior when the Cancel button is clicked.
    /// </summary>
    /// <param name="sender_">Instance of 'this' form</param>
    /// <param name="e_">Event thrown by the click</param>
    private void cmdCancel_Click(object sender_, EventArgs e_)
    {
      // Closes the modal dialog and returns Cancel. Callers then ignore the entered values.
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Sets the Message label on the form.
    /// </summary>
    public void SetMessage(String message_)
    {
      this.stMessage.Text = message_;
    }

    /// <summary>
    /// Gets the string value of the username that the used entered.
    /// </summary>
    /// <returns>Returns a string containing the username</returns>
    public String GetUserName()
    {
      // Returns the text exactly as typed, without trimming. It is empty if nothing was entered.
      return this.edUserName.Text;
    }

    /// <summary>
    /// Gets the string value of the password that the used entered.
    /// </summary>
    /// <returns>Returns a string containing the password</returns>
    public String GetPassword()
    {
      return this.edPassword.Text;
    }

    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit dispose. The base form is always
      // disposed.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This function has to be present for the form designer.
    /// </summary>
    private void InitializeComponent()
    {
      MDForm.SingleAssemblyComponentResourceManager resources =
          new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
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
      // $this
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
  }
}
