/*
 * Binds the Email and Phone tabs of the personator form to the shared Data object, and adds a
 * dialog that reports component and web service test results. The Initialize methods build
 * FieldInfo arrays indexed by enum values parsed from combo box names, register balloon tips and
 * fill the combos from fieldList; they must run before the Set and Get methods, which index those
 * arrays. The Set methods copy Data into the controls and record PreOutPutList. The Get methods
 * copy the controls back, set ProcessEmail or ProcessPhone, and record PostOutPutList.
 * ConfigurationTestForm turns each "version#comment" entry of a ConfigurationTest into a list row
 * with a status icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

using QuadeVik;
using static QuadeVik.MDSSISDataStore;

namespace DorbeTec
{
  public partial class GlobalPersonatorForm : MDSSISForm
  {
    // --- Begin Email Methods ---
    private void InitializeEmailControls(List<FieldColumns> fieldList)
    {
      // The array has one slot and is indexed by the EInEmail enum value, so that value must be 0
      // or the assignment throws.
      EmailInObjects = new FieldInfo[1];
      EmailInObjects[(int)GlobalPersonatorData.EmailObject.eInputFields.EInEmail] = new FieldInfo(cbEInEmail, "EInEmail");
      BalloonTipsList.Add(new ControlBalloonInfo(cbEInEmail, GetLocalizedString("EInEmail1"), GetLocalizedString("EInEmail12")));

      // Each entry gathered here is cast to MDFieldComboBox in the loops below, and the count
      // sizes EmailOutObjects, so every output combo must map to a distinct enum value below that
      // count.
      GetCtrlsFromGrpBox(gbEmailOutput, ref EmailCtrlList);

      EmailOutObjects = new FieldInfo[EmailCtrlList.Count];
      foreach (MDFieldComboBox fcb in EmailCtrlList)
      {
        // Replace strips every "cb" in the name, not only the prefix. The remainder must exactly
        // match an eOutputFields member name, or Enum.Parse throws; for example "cbFoo" maps to
        // member Foo.
        string sFieldName = fcb.Name.Replace("cb", "");
        int iMap = (int)Enum.Parse(typeof(GlobalPersonatorData.EmailObject.eOutputFields), sFieldName);
        if (iMap >= 0)
          EmailOutObjects[iMap] = new FieldInfo(fcb, sFieldName);
        // Balloon text is looked up by field name plus "1" for the short message and "2" for the
        // long one; the option controls below use the same scheme after removing their own prefix.
        BalloonTipsList.Add(new ControlBalloonInfo(fcb, GetLocalizedString(sFieldName + "1"), GetLocalizedString(sFieldName + "2")));
      }

      foreach (Control c in gbEmailOptions.Controls)
      {
        if (c is RadioButton)
          BalloonTipsList.Add(new ControlBalloonInfo(c, GetLocalizedString(c.Name.Replace("rb", "") + "1"), GetLocalizedString(c.Name.Replace("rb", "") + "2")));
        else if (c is NumericUpDown)
          BalloonTipsList.Add(new ControlBalloonInfo(c, GetLocalizedString(c.Name.Replace("nud", "") + "1"), GetLocalizedString(c.Name.Replace("nud", "") + "2")));

      }
      // Initialize column ComboxBoxes with columns in available in fieldList

      InitializeFieldObjects(EmailInObjects, fieldList);
      // Both arrays must be fully filled before this point, because each FieldInfo carries the
      // combo that receives the column names.
      InitializeFieldObjects(EmailOutObjects, fieldList);

      InitializeEmailOptionControls();
    }

    private void InitializeEmailOptionControls()
    {
      // MailboxValidation is tested as bit flags, with each radio checked when its bit is set; if
      // neither bit is set, neither radio starts checked.
      rbEOptFast.Checked =  Convert.ToBoolean(Data.Opts.MailboxValidation &  GlobalPersonatorData.eMailboxValidation.Express);
      rbEOptRealTime.Checked = Convert.ToBoolean(Data.Opts.MailboxValidation &  GlobalPersonatorData.eMailboxValidation.Premium);
      bnEOptDomainCorrection.Checked = Data.Opts.DomainCorrection;

      // nudEOptTimeToWait.Value -- NOT NEEDED, default is already set

      bnEOptDomainCorrection_CheckedChanged(null, null);
      // Handlers are called with null arguments only to bring the toggle label into line with the
      // loaded state; the click handler has an empty body.
      rbVerifyMailBoxOpt_Click(null, null);
    }

    

    /// <summary>
    /// Pushes the saved settings from Data.Email into the controls and records each mapped output
    /// in PreOutPutList.
    /// </summary>
    private void SetEmailControlData()
    {
      // The "[None]" entry is what the Get methods and selection handlers later treat as no
      // selection, through its leading '[' or its exact text.
      cbEInEmail.AddSpecialField("[None]", false);
      // The text is cleared first so the combo shows blank when nothing was saved; the stored
      // value is read only when InputFields has entries.
      EmailInObjects[(int)GlobalPersonatorData.EmailObject.eInputFields.EInEmail].Field.Text = "";
      if (Data.Email.InputFields.Count > 0)
        EmailInObjects[(int)GlobalPersonatorData.EmailObject.eInputFields.EInEmail].Field.Text = Data.Email.InputFields["EInEmail"];

      foreach (MDFieldComboBox fcb in EmailCtrlList)
      {
        string sFieldName = fcb.Name.Replace("cb", "");
        int iMap = (int)Enum.Parse(typeof(GlobalPersonatorData.EmailObject.eOutputFields), sFieldName);
        if (iMap >= 0)
        {
          SetFieldControlData(EmailOutObjects[iMap], Data.Email.OutputFields[iMap]);
          // Only outputs that already have a column name are recorded as the pre-edit mapping.
          if (EmailOutObjects[iMap].Field.Text != "")
            PreOutPutList.Add(sFieldName, EmailOutObjects[iMap].Field.Text);
        }
      }


      // Assigning a NumericUpDown a Value outside Minimum..Maximum throws, so an out-of-range
      // stored timeout is replaced by the default of 25 rather than clamped to the nearest bound.
      if (Data.Opts.EmailTimeToWait > nudEOptTimeToWait.Maximum ||
          Data.Opts.EmailTimeToWait < nudEOptTimeToWait.Minimum)
        nudEOptTimeToWait.Value = E_TTW_DEFAULT;
      else
        nudEOptTimeToWait.Value = Data.Opts.EmailTimeToWait;

      // Applies the enabled or grayed state that matches the loaded input selection.
      cbEInEmail_SelectedIndexChanged(null, null);
    }

    private void GetEmailControlData()
    {
      // Data structure being populated
      Data.Email.SelectedOutputList.Clear();
      Data.Email.InputFields.Clear();

      // Email is processed only when the input combo holds a real column; empty text or text
      // starting with '[', such as "[None]", leaves ProcessEmail false and the email input and
      // output selections empty.
      Data.ProcessEmail = false;
      // Only populate the Email structure if EInEmail is specified
      if (cbEInEmail.Text != "" && cbEInEmail.Text[0] != '[')
      {
        // These are ALWAYS put together if EInEmail has a value
        Data.Email.InputFields.Add("EInEmail", cbEInEmail.Text);
        Data.ProcessEmail = true;

        // populate the output columns
        foreach (MDFieldComboBox fcb in EmailCtrlList)
        {
          string sFieldName = fcb.Name.Replace("cb", "");

          string sInputField = fcb.Text;
          int iMap = (int)Enum.Parse(typeof(GlobalPersonatorData.EmailObject.eOutputFields), sFieldName);
          if (iMap >= 0) // If this field is found in the enum then go ahead retrieving settings
          {
            // Settings are copied for every mapped output, but only outputs bound to a real column
            // enter SelectedOutputList and PostOutPutList.
            GetFieldControlData(EmailOutObjects[iMap], ref Data.Email.OutputFields[iMap]);
            if (sInputField != "" && sInputField[0] != '[')
            {
            // Ensures that only the outputs that were desired will show up in the Log
              PostOutPutList.Add(sFieldName, sInputField);
              Data.Email.SelectedOutputList.Add(sFieldName);
            }
          }
        }
        
        // Email Options
        Data.Opts.DomainCorrection = bnEOptDomainCorrection.Checked;

        // The mode is assigned outright, so any other flag bits previously held in
        // MailboxValidation are replaced.
        if (rbEOptRealTime.Checked)
        {
          Data.Opts.MailboxValidation = GlobalPersonatorData.eMailboxValidation.Premium;
        }
        else
        {
          Data.Opts.MailboxValidation = GlobalPersonatorData.eMailboxValidation.Express;
        }
      }

      // The timeout is saved even when email processing is off.
      Data.Opts.EmailTimeToWait = (int)nudEOptTimeToWait.Value;
    }

    private void cbEInEmail_SelectedIndexChanged(object sender, EventArgs e)
    {
      // An input counts as chosen only when an item is selected from the list and it is not
      // "[None]"; text typed without selecting an item leaves SelectedIndex at -1 and disables the
      // tab.
      bool bInputChosen = (cbEInEmail.SelectedIndex != -1 && cbEInEmail.Text != "[None]");

      gbEmailOutput.Text = GetLocalizedString("OutputColumns");
      gbEmailOutput.ForeColor = Color.Blue;
      gbEmailOptions.Text = GetLocalizedString("EmailOptions");
      gbEmailOptions.ForeColor = Color.Blue;

      // ProcessEmail is set here as well as in GetEmailControlData, which resets it from the combo
      // text when settings are read back.
      Data.ProcessEmail = true;

      if (!bInputChosen)
      {
        gbEmailOutput.Text = GetLocalizedString("NoInputEmailSpecified");
        gbEmailOutput.ForeColor = Color.Gray;

        gbEmailOptions.Text = GetLocalizedString("NoInputEmailSpecified");
        gbEmailOptions.ForeColor = Color.Gray;
        Data.ProcessEmail = false;
      }

      // Output combos, option controls and advanced controls are all toggled together, so none of
      // them can be edited without an email input.
      foreach (Control c in EmailCtrlList)
        c.Enabled = bInputChosen;

      foreach (Control c in gbEmailOptions.Controls)
        c.Enabled = bInputChosen;

      foreach (Control c in gbAdvancedEmail.Controls)
        c.Enabled = bInputChosen;
    }

    /// <summary>
    /// Defaults used when a stored timeout lies outside its NumericUpDown range: 25 for email and 2
    /// for phone.
    /// </summary>
    private const decimal E_TTW_DEFAULT = 25;
    private const decimal P_TTW_DEFAULT = 2;
    
    void rbVerifyMailBoxOpt_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The toggle's label shows the OFF string by default and is switched to the ON string only
    /// while it is checked.
    /// </summary>
    private void bnEOptDomainCorrection_CheckedChanged(object sender, EventArgs e)
    {
      bnEOptDomainCorrection.Text = GetLocalizedString("optEmailDomainCorrectionOFF");
      if (bnEOptDomainCorrection.Checked)
        bnEOptDomainCorrection.Text = GetLocalizedString("optEmailDomainCorrectionON");
    }

    /// <summary>
    /// Switches to the Email tab, then focuses the offending control and shows the error balloon.
    /// error_.Control is matched against the input combo name first, then against each output
    /// FieldInfo's Control; if nothing matches, only the tab switch happens.
    /// </summary>
    private void SetEmailError(ErrorInfo error_)
    {
      tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpEmail);
      if (error_.Control.Equals("cbEInEmail"))
      {
        // Email In Objects is only one for now.
        EmailInObjects[(int)GlobalPersonatorData.EmailObject.eInputFields.EInEmail].Field.Focus();
        EmailInObjects[(int)GlobalPersonatorData.EmailObject.eInputFields.EInEmail].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
      }
      else
      {
        for (int i = 0; i < EmailOutObjects.Length; ++i)
        {
          if (EmailOutObjects[i].Control == error_.Control)
          {
            EmailOutObjects[i].Field.Focus();
            EmailOutObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
            break;
          }
        }
      }
    }

    // --- End Email Methods ---
    // --- Begin Phone Methods ---

    private void InitializePhoneControls(List<FieldColumns> fieldList)
    {
      int iMap = 0;

      // Initialize Phone input objects
      GetCtrlsFromGrpBox(gbPhoneInput, ref PhoneCtrlList);

      // The input group's two country combos get no FieldInfo, so two slots are subtracted from
      // its count.
      PhoneInObjects = new FieldInfo[PhoneCtrlList.Count - 2];

      // Initialize Phone output objects
      GetCtrlsFromGrpBox(gbPhoneOutput, ref PhoneCtrlList);

      // This size is correct only if the second call appends the output group's combos to the same
      // list. Subtracting 4 then drops the four input-group combos, leaving one slot per output.
      PhoneOutObjects = new FieldInfo[PhoneCtrlList.Count - 4];

      // Country combos receive only balloon tips, PInPhoneNumber and PInCountry fill the input
      // array, and every other combo is parsed as an output field name.
      foreach (MDFieldComboBox fcb in PhoneCtrlList)
      {
        string sFieldName = fcb.Name.Replace("cb", "");

        // Track PInPhoneCountry and PInCountryOfOrigin showBalloon()s
        if (sFieldName.Equals("PInPhoneCountry") || sFieldName.Equals("PInCountryOfOrigin"))
        {
          BalloonTipsList.Add(new ControlBalloonInfo(fcb, GetLocalizedString(sFieldName + "1"), GetLocalizedString(sFieldName + "2")));
          // PInPhoneCountry and PInCountryOfOrigin do not have InputObjects/OutputObjects equivalent so the following lines are skipped.
          continue;
        }
        
        // Separate Phone input and output objects
        if (sFieldName.Equals("PInPhoneNumber") || sFieldName.Equals("PInCountry"))
        {
          iMap = (int)Enum.Parse(typeof(GlobalPersonatorData.PhoneObject.eInputFields), sFieldName);
          PhoneInObjects[iMap] = new FieldInfo(fcb, sFieldName);
          BalloonTipsList.Add(new ControlBalloonInfo(fcb, GetLocalizedString(sFieldName + "1"), GetLocalizedString(sFieldName + "2")));
          continue;
        }else
        {
          iMap = (int)Enum.Parse(typeof(GlobalPersonatorData.PhoneObject.eOutputFields), sFieldName);
          PhoneOutObjects[iMap] = new FieldInfo(fcb, sFieldName);
          BalloonTipsList.Add(new ControlBalloonInfo(fcb, GetLocalizedString(sFieldName + "1"), GetLocalizedString(sFieldName + "2")));
          continue;
        }
      }

      // Initialize Phone options
      foreach (Control c in gbPhoneOptions.Controls)
      {
        if (c is MDFieldComboBox)
          BalloonTipsList.Add(new ControlBalloonInfo(c, GetLocalizedString(c.Name.Replace("cb", "") + "1"), GetLocalizedString(c.Name.Replace("cb", "") + "2")));
        else if (c is RadioButton)
          BalloonTipsList.Add(new ControlBalloonInfo(c, GetLocalizedString(c.Name.Replace("rb", "") + "1"), GetLocalizedString(c.Name.Replace("rb", "") + "2")));
        else if (c is NumericUpDown)
          BalloonTipsList.Add(new ControlBalloonInfo(c, GetLocalizedString(c.Name.Replace("nud", "") + "1"), GetLocalizedString(c.Name.Replace("nud", "") + "2")));
        else if (c is CheckBox)
          BalloonTipsList.Add(new ControlBalloonInfo(c, GetLocalizedString(c.Name.Replace("bn", "") + "1"), GetLocalizedString(c.Name.Replace("bn", "") + "2")));
      }

      // Initialize column ComboxBoxes with columns in available in fieldList
      InitializeFieldObjects(PhoneInObjects, fieldList);
      InitializeFieldObjects(PhoneOutObjects, fieldList);

      // Read as bit flags, as for email; with neither bit set, neither radio is checked.
      rbPOptFast.Checked = Convert.ToBoolean(Data.Opts.PhoneVerificationOption & GlobalPersonatorData.ePhoneVerificationOption.Express);
      rbPOptRealTime.Checked = Convert.ToBoolean(Data.Opts.PhoneVerificationOption & GlobalPersonatorData.ePhoneVerificationOption.Premium);

      PopulateEnumComboBoxFromResource(cbPInPhoneCountry, typeof(GlobalPersonatorData.eCountryOfOrigin), "gvcCty");
      // Both country combos are filled from the same enum and resource prefix, and their items are
      // later matched by tag value.
      PopulateEnumComboBoxFromResource(cbPInCountryOfOrigin, typeof(GlobalPersonatorData.eCountryOfOrigin), "gvcCty");
    }

    

    /// <summary>
    /// Pushes Data.Phone and the phone options into the controls. It relies on PhoneCtrlList still
    /// holding the input combos as well as the outputs.
    /// </summary>
    private void SetPhoneControlData()
    {
      int iMap = 0;
      foreach (MDFieldComboBox fcb in PhoneCtrlList)
      {
        string sFieldName = fcb.Name.Replace("cb", "");

        // PInPhoneCountry and PInCountryOfOrigin do not have InputObjects/OutputObjects equivalent so the following lines are skipped.
        if (sFieldName.Equals("PInPhoneCountry") || sFieldName.Equals("PInCountryOfOrigin"))
        {
          continue;
        }

        // Separate Phone input and output objects
        if (sFieldName.Equals("PInPhoneNumber") || sFieldName.Equals("PInCountry"))
        {
          fcb.AddSpecialField("[None]", false);
          iMap = (int)Enum.Parse(typeof(GlobalPersonatorData.PhoneObject.eInputFields), sFieldName);
          if (iMap >= 0)
          {
            PhoneInObjects[iMap].Field.Text = "";
            // The lookup is guarded because PInCountry is stored only when it was selected, so its
            // key may be absent.
            if (Data.Phone.InputFields.ContainsKey(sFieldName))
              PhoneInObjects[iMap].Field.Text = Data.Phone.InputFields[sFieldName];
          }
        }
        else
        {
          iMap = (int)Enum.Parse(typeof(GlobalPersonatorData.PhoneObject.eOutputFields), sFieldName);
          if (iMap >= 0)
          {
            SetFieldControlData(PhoneOutObjects[iMap], Data.Phone.OutputFields[iMap]);
            if (PhoneOutObjects[iMap].Field.Text != "")
              PreOutPutList.Add(sFieldName, PhoneOutObjects[iMap].Field.Text);
          }
        }
      }

      // A saved value of None leaves the country combo's current selection unchanged; otherwise
      // FindItem locates the item whose tag equals the enum value.
      if (Data.Opts.PhoneCountry != GlobalPersonatorData.eCountryOfOrigin.None)
        cbPInPhoneCountry.SelectedIndex = MDStringTagItem.FindItem(cbPInPhoneCountry.Items, (int)Data.Opts.PhoneCountry);

      if (Data.Opts.PhoneCountryOfOrigin != GlobalPersonatorData.eCountryOfOrigin.None)
        cbPInCountryOfOrigin.SelectedIndex = MDStringTagItem.FindItem(cbPInCountryOfOrigin.Items, (int)Data.Opts.PhoneCountryOfOrigin);

      cbPOptCalling.Text = Data.Opts.DefaultCallingCode;
      // A stored timeout outside the control's range falls back to 2 instead of throwing.
      if (Data.Opts.PhoneTimeToWait > nudPOptTimeToWait.Maximum ||
          Data.Opts.PhoneTimeToWait < nudPOptTimeToWait.Minimum)
        nudPOptTimeToWait.Value = P_TTW_DEFAULT;
      else
        nudPOptTimeToWait.Value = Data.Opts.PhoneTimeToWait;

      // Passing null makes FlagDupInputs receive a null control.
      cbPInPhoneNumber_DropDownClosed(null, null);
    }

    private void GetPhoneControlData()
    {
      // After this method the list holds only the output combos, or nothing when no phone number
      // is chosen, so later loops over PhoneCtrlList no longer see the input combos.
      PhoneCtrlList.Clear();

      Data.ProcessPhone = false;
      Data.Phone.InputFields.Clear();
      Data.Phone.SelectedOutputList.Clear();
      // Populate with only what is exists
      if (cbPInPhoneNumber.Text != "" && cbPInPhoneNumber.Text[0] != '[')
      {
        // PInPhoneNumber have a value, then populate this object
        Data.Phone.InputFields.Add("PInPhoneNumber", cbPInPhoneNumber.Text);
        Data.ProcessPhone = true;

        // The country column is stored only together with a phone number and only when it is a
        // real column.
        if (cbPInCountry.Text != "" && cbPInCountry.Text[0] != '[')
          Data.Phone.InputFields.Add("PInCountry", cbPInCountry.Text);

        GetCtrlsFromGrpBox(gbPhoneOutput, ref PhoneCtrlList);

        // populate the output objects
        foreach (MDFieldComboBox fcb in PhoneCtrlList)
        {
          string sFieldName = fcb.Name.Replace("cb", "");

          string sInputField = fcb.Text;
          int iMap = (int)Enum.Parse(typeof(GlobalPersonatorData.PhoneObject.eOutputFields), sFieldName);
          if (iMap >= 0) // If this field has a value then we need to populate these objects or else we're saving an empty Output object
          {
            GetFieldControlData(PhoneOutObjects[iMap], ref Data.Phone.OutputFields[iMap]);
            if (sInputField != "" && sInputField[0] != '[')
            {
              // Ensures that only the outputs that were desired will show up in the Log
              PostOutPutList.Add(sFieldName, sInputField);
              Data.Phone.SelectedOutputList.Add(sFieldName);
            }
          }
        }
      }

      // The country options are reset to None and read even when phone processing is off. Each is
      // taken from the selected item's tag, which must be an MDStringTagItem.
      Data.Opts.PhoneCountry = GlobalPersonatorData.eCountryOfOrigin.None;
      if (cbPInPhoneCountry.Text != "" && cbPInPhoneCountry.Text[0] != '[')
        Data.Opts.PhoneCountry = (GlobalPersonatorData.eCountryOfOrigin)((MDStringTagItem)(cbPInPhoneCountry.SelectedItem)).Value;

      Data.Opts.PhoneCountryOfOrigin = GlobalPersonatorData.eCountryOfOrigin.None;
      if (cbPInCountryOfOrigin.Text != "" && cbPInCountryOfOrigin.Text[0] != '[')
        Data.Opts.PhoneCountryOfOrigin = (GlobalPersonatorData.eCountryOfOrigin)((MDStringTagItem)(cbPInCountryOfOrigin.SelectedItem)).Value;

      // POption objects
      if (rbPOptRealTime.Checked)
        Data.Opts.PhoneVerificationOption = GlobalPersonatorData.ePhoneVerificationOption.Premium;
      else
        Data.Opts.PhoneVerificationOption = GlobalPersonatorData.ePhoneVerificationOption.Express;

      Data.Opts.DefaultCallingCode = cbPOptCalling.Text;
      // The timeout is saved whether or not phone processing is on.
      Data.Opts.PhoneTimeToWait = (int)nudPOptTimeToWait.Value;
    }

    /// <summary>
    /// Same lookup as SetEmailError, but only the phone number is checked by name; any other
    /// control name, including PInCountry, is searched among the outputs only.
    /// </summary>
    private void SetPhoneError(ErrorInfo error_)
    {
      tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpPhone);
      if (error_.Control.Equals("cbPInPhoneNumber"))
      {
        PhoneInObjects[(int)GlobalPersonatorData.PhoneObject.eInputFields.PInPhoneNumber].Field.Focus();
        PhoneInObjects[(int)GlobalPersonatorData.PhoneObject.eInputFields.PInPhoneNumber].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
      }
      else
      {
        for (int i = 0; i < PhoneOutObjects.Length; ++i)
        {
          if (PhoneOutObjects[i].Control == error_.Control)
          {
            PhoneOutObjects[i].Field.Focus();
            PhoneOutObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
            break;
          }
        }
      }
    }

    private void cbPInPhoneNumber_DropDownClosed(object sender, EventArgs e)
    {
      // Same selection rule as the email input: an item must be selected and must not be "[None]".
      bool bInputChosen = (cbPInPhoneNumber.SelectedIndex != -1 && cbPInPhoneNumber.Text != "[None]");

      gbPhoneOutput.Text = "Output Columns";
      gbPhoneOutput.ForeColor = Color.Blue;

      Data.ProcessPhone = true;

      if (!bInputChosen)
      {
        gbPhoneOutput.Text = GetLocalizedString("NoInputPhoneSpecified");
        gbPhoneOutput.ForeColor = Color.Gray;
        Data.ProcessPhone = false;
      }

      // The phone number combo itself stays enabled so that an input can still be chosen.
      foreach (MDFieldComboBox fcb in PhoneCtrlList)
        if (!fcb.Name.Equals("cbPInPhoneNumber"))
          fcb.Enabled = bInputChosen;

      foreach (Control c in gbPhoneOptions.Controls)
        c.Enabled = bInputChosen;

      // Called with a null sender during SetPhoneControlData, so FlagDupInputs then receives null.
      FlagDupInputs(sender as Control, "Phone");
    }

    private void cbPInCountry_DropDownClosed(object sender, EventArgs e)
    {
      FlagDupInputs(sender as Control, "Phone");
    }

  } // public class GlobalPersonatorForm

  
  /// <summary>
  /// Read-only dialog that shows the component's version, build number and license expiry, plus one
  /// row per tested web service.
  /// </summary>
  public class ConfigurationTestForm : MDSSISForm
  {
    private IContainer components;
    private GroupBox gbWebServiceInfo;
    private GroupBox gbComponent;
    private ListView lvServices;
    private ColumnHeader colConnectivity;
    private ColumnHeader colServiceName;
    private ColumnHeader colVersion;
    private ColumnHeader colComments;
    private ImageList imgList;
    private Button cmdOk;
    private Button cmdHelp;
    private Label stLicenseExpiration;
    private TextBox edLicenseExpiration;
    private TextBox edVersion;
    private Label stVersion;
    private TextBox edBuildNo;
    private Label stBuildNo;

    /// <summary>
    /// Filled by the caller before the dialog is built; the dialog only reads it.
    /// </summary>
    public class ConfigurationTest
    {
      // License Expiration
      public DateTime LicenseExpiration;

      /// <summary>
      /// Uses Dictionary.Add, so a second entry with the same name throws ArgumentException. The
      /// value must have the form "version#comment".
      /// </summary>
      public void SetWebServInfo(string name, string listInfo)
      {
        WebSrvList.Add(name, listInfo);
      }

      public Dictionary<string, string> WebSrvList = new Dictionary<string, string>();
 
    } // public class ConfigurationTest

    private ConfigurationTest ConfigTest;

    /// <summary>
    /// ConfigTest must be assigned before InitializeControls reads it, and InitializeComponent must
    /// create the controls before they are filled.
    /// </summary>
    public ConfigurationTestForm(ConfigurationTest configTest_)
    {
      ConfigTest = configTest_;
      InitializeComponent();
      InitializeControls();
      cmdOk.Focus();
      // Forces the display of the colored Status icons
      lvServices.Refresh();
    }

    private void InitializeControls()
    {
      this.edVersion.Text = ((System.Reflection.AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyFileVersionAttribute))).Version;
      // Takes the first AssemblyBuildNumber attribute, so the executing assembly must carry one or
      // the index throws.
      this.edBuildNo.Text = ((AssemblyBuildNumber)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber;

      // Initialize License Expiration
      if (this.ConfigTest.LicenseExpiration.Year == 1)
        edLicenseExpiration.Text = GetLocalizedString("tstNonExpiring");
      else // License expires
        edLicenseExpiration.Text = string.Format("{0:d}", ConfigTest.LicenseExpiration);

      // Initialize Web services objects
      foreach (KeyValuePair<string, string> k in ConfigTest.WebSrvList)
      {
        int imgIndex = 0;
        string sVersionInfo = "0.0.0.0";
        string sComments = "Not Available";
        string[] s = k.Value.Split('#');
        sVersionInfo = s[0];
        sComments = s[1];

        // The keyword check is case-insensitive, so "Connection Failed" selects the error icon.
        // The exact, case-sensitive "Not Available" test runs after it and wins with the warning
        // icon. Any other comment keeps icon 0.
        string upper = sComments.ToUpper();
        if (upper.Contains("FAIL") || upper.Contains("ERROR") || upper.Contains("MISSING") || upper.Contains("NOT VALID"))
        {
          imgIndex = 2; // Error Icon;
        }
        if (sComments.Equals("Not Available"))
        {
          imgIndex = 1; // Warn Icon;
        }

        // The first column carries only the status icon; the sub-items follow the column order of
        // service name, version and comments.
        ListViewItem li = new ListViewItem("");
        li.ImageIndex = imgIndex;
        li.SubItems.Add(k.Key);
        li.SubItems.Add(sVersionInfo);
        li.SubItems.Add(sComments);

        lvServices.Items.Add(li);
      }
      // Forces the display of the colored Status icons
      lvServices.Refresh();
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
      // Setting DialogResult on a modally shown form closes it.
      DialogResult = DialogResult.OK;
    }

    private void cmdHelp_Click(object sender, EventArgs e)
    {
      try
      {
        // Any failure to open the help page is caught and ignored, so the dialog stays open
        // without an error message.
        System.Diagnostics.Process.Start(MDHelpUrlsLoc.GlobalVerifyAdvancedConfigurationHtm);
      }
      catch { }
    }

    /// <summary>
    /// components owns the ImageList created in InitializeComponent, so disposing it releases the
    /// icons.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The image list keys are set in index order 0, 1 and 2 (success, warning and error), matching
    /// the imgIndex values chosen in InitializeControls.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
      this.gbWebServiceInfo = new System.Windows.Forms.GroupBox();
      this.lvServices = new System.Windows.Forms.ListView();
      this.colConnectivity = new System.Windows.Forms.ColumnHeader();
      this.colServiceName = new System.Windows.Forms.ColumnHeader();
      this.colVersion = new System.Windows.Forms.ColumnHeader();
      this.colComments = new System.Windows.Forms.ColumnHeader();
      this.imgList = new System.Windows.Forms.ImageList(this.components);
      this.cmdHelp = new System.Windows.Forms.Button();
      this.gbComponent = new System.Windows.Forms.GroupBox();
      this.stLicenseExpiration = new System.Windows.Forms.Label();
      this.edLicenseExpiration = new System.Windows.Forms.TextBox();
      this.edVersion = new System.Windows.Forms.TextBox();
      this.stVersion = new System.Windows.Forms.Label();
      this.edBuildNo = new System.Windows.Forms.TextBox();
      this.stBuildNo = new System.Windows.Forms.Label();
      this.cmdOk = new System.Windows.Forms.Button();
      this.gbWebServiceInfo.SuspendLayout();
      this.gbComponent.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbWebServiceInfo
      // 
      this.gbWebServiceInfo.BackColor = System.Drawing.Color.Transparent;
      this.gbWebServiceInfo.Controls.Add(this.lvServices);
      resources.ApplyResources(this.gbWebServiceInfo, "gbWebServiceInfo");
      this.gbWebServiceInfo.ForeColor = System.Drawing.Color.Blue;
      this.gbWebServiceInfo.Name = "gbWebServiceInfo";
      this.gbWebServiceInfo.TabStop = false;
      // 
      // lvServices
      // 
      this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colConnectivity,
            this.colServiceName,
            this.colVersion,
            this.colComments});
      resources.ApplyResources(this.lvServices, "lvServices");
      this.lvServices.FullRowSelect = true;
      this.lvServices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvServices.Name = "lvServices";
      this.lvServices.SmallImageList = this.imgList;
      this.lvServices.UseCompatibleStateImageBehavior = false;
      this.lvServices.View = System.Windows.Forms.View.Details;
      // 
      // colConnectivity
      // 
      resources.ApplyResources(this.colConnectivity, "colConnectivity");
      // 
      // colServiceName
      // 
      resources.ApplyResources(this.colServiceName, "colServiceName");
      // 
      // colVersion
      // 
      resources.ApplyResources(this.colVersion, "colVersion");
      // 
      // colComments
      // 
      resources.ApplyResources(this.colComments, "colComments");
      // 
      // imgList
      // 
      this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
      this.imgList.TransparentColor = System.Drawing.Color.Transparent;
      this.imgList.Images.SetKeyName(0, "Success.ico");
      this.imgList.Images.SetKeyName(1, "Warn.ico");
      this.imgList.Images.SetKeyName(2, "Error.ico");
      // 
      // cmdHelp
      // 
      resources.ApplyResources(this.cmdHelp, "cmdHelp");
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
      // 
      // gbComponent
      // 
      this.gbComponent.BackColor = System.Drawing.Color.Transparent;
      this.gbComponent.Controls.Add(this.stLicenseExpiration);
      this.gbComponent.Controls.Add(this.edLicenseExpiration);
      this.gbComponent.Controls.Add(this.edVersion);
      this.gbComponent.Controls.Add(this.stVersion);
      this.gbComponent.Controls.Add(this.edBuildNo);
      this.gbComponent.Controls.Add(this.stBuildNo);
      resources.ApplyResources(this.gbComponent, "gbComponent");
      this.gbComponent.ForeColor = System.Drawing.Color.Blue;
      this.gbComponent.Name = "gbComponent";
      this.gbComponent.TabStop = false;
      // 
      // stLicenseExpiration
      // 
      this.stLicenseExpiration.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.stLicenseExpiration, "stLicenseExpiration");
      this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stLicenseExpiration.Name = "stLicenseExpiration";
      // 
      // edLicenseExpiration
      // 
      resources.ApplyResources(this.edLicenseExpiration, "edLicenseExpiration");
      this.edLicenseExpiration.Name = "edLicenseExpiration";
      this.edLicenseExpiration.ReadOnly = true;
      // 
      // edVersion
      // 
      resources.ApplyResources(this.edVersion, "edVersion");
      this.edVersion.Name = "edVersion";
      this.edVersion.ReadOnly = true;
      // 
      // stVersion
      // 
      resources.ApplyResources(this.stVersion, "stVersion");
      this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stVersion.Name = "stVersion";
      // 
      // edBuildNo
      // 
      resources.ApplyResources(this.edBuildNo, "edBuildNo");
      this.edBuildNo.Name = "edBuildNo";
      this.edBuildNo.ReadOnly = true;
      // 
      // stBuildNo
      // 
      resources.ApplyResources(this.stBuildNo, "stBuildNo");
      this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stBuildNo.Name = "stBuildNo";
      // 
      // cmdOk
      // 
      resources.ApplyResources(this.cmdOk, "cmdOk");
      this.cmdOk.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // ConfigurationTestForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbWebServiceInfo);
      this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.gbComponent);
      this.Controls.Add(this.cmdOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConfigurationTestForm";
      this.ShowInTaskbar = false;
      this.gbWebServiceInfo.ResumeLayout(false);
      this.gbComponent.ResumeLayout(false);
      this.gbComponent.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
