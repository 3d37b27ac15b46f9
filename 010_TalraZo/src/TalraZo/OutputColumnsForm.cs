using System;
using System.Windows.Forms;

using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

using QuadeVik;

namespace TalraZo
{
  /// <summary>
  /// A dialog that maps the parts of a verified international address to output columns. Loading,
  /// saving and error display all go through the shared AddressInfoObjects table.
  /// </summary>
  public class OutputColumnsForm : MDSSISForm
  {
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox gbRegional;
    private System.Windows.Forms.GroupBox gbThoroughfare;
    private System.Windows.Forms.Label stBuilding;
    private MDFieldComboBox cbBuilding;
    private System.Windows.Forms.Label stThoroughfarePostDirection;
    private MDFieldComboBox cbThoroughfarePostDirection;
    private System.Windows.Forms.Label stThoroughfareTrailingType;
    private MDFieldComboBox cbThoroughfareTrailingType;
    private System.Windows.Forms.Label stThoroughfareName;
    private MDFieldComboBox cbThoroughfareName;
    private System.Windows.Forms.Label stThoroughfareLeadingType;
    private MDFieldComboBox cbThoroughfareLeadingType;
    private System.Windows.Forms.Label stThoroughfarePreDirection;
    private MDFieldComboBox cbThoroughfarePreDirection;
    private System.Windows.Forms.Label stThoroughfare;
    private MDFieldComboBox cbThoroughfare;
    private System.Windows.Forms.Label stSubPremisesNumber;
    private MDFieldComboBox cbSubPremisesNumber;
    private System.Windows.Forms.Label stSubPremisesType;
    private MDFieldComboBox cbSubPremisesType;
    private System.Windows.Forms.Label stPremisesNumber;
    private MDFieldComboBox cbPremisesNumber;
    private System.Windows.Forms.Label stPremisesType;
    private MDFieldComboBox cbPremisesType;
    private System.Windows.Forms.Label stDependentThoroughfarePostDirection;
    private MDFieldComboBox cbDependentThoroughfarePostDirection;
    private System.Windows.Forms.Label stDependentThoroughfareTrailingType;
    private MDFieldComboBox cbDependentThoroughfareTrailingType;
    private System.Windows.Forms.Label stDependentThoroughfareName;
    private MDFieldComboBox cbDependentThoroughfareName;
    private System.Windows.Forms.Label stDependentThoroughfareLeadingType;
    private MDFieldComboBox cbDependentThoroughfareLeadingType;
    private System.Windows.Forms.Label stDependentThoroughfarePreDirection;
    private MDFieldComboBox cbDependentThoroughfarePreDirection;
    private System.Windows.Forms.Label stDependentThoroughfare;
    private MDFieldComboBox cbDependentThoroughfare;
    private System.Windows.Forms.Label stPostBox;
    private MDFieldComboBox cbPostBox;
    private System.Windows.Forms.Button cmdHelp;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.Label stSubPremises;
    private MDFieldComboBox cbSubPremises;
    private System.Windows.Forms.Label stDoubleDependentLocality;
    private MDFieldComboBox cbDoubleDependentLocality;
    private System.Windows.Forms.Label stDependentLocality;
    private MDFieldComboBox cbDependentLocality;
    private System.Windows.Forms.Label stLocality;
    private MDFieldComboBox cbLocality;
    private System.Windows.Forms.Label stSubAdministrativeArea;
    private MDFieldComboBox cbSubAdministrativeArea;
    private System.Windows.Forms.Label stAdministrativeArea;
    private MDFieldComboBox cbAdministrativeArea;
    private System.Windows.Forms.Label stPostalCode;
    private MDFieldComboBox cbPostalCode;
    private System.Windows.Forms.Label stSubNationalArea;
    private MDFieldComboBox cbSubNationalArea;
    private System.Windows.Forms.GroupBox gbSubPremises;
    private System.Windows.Forms.GroupBox gbDependentThoroughfare;
    private System.Windows.Forms.GroupBox gbPostalFacility;

    /// <summary>
    /// Releases the designer components container, if one was created, along with the form's own
    /// resources.
    /// </summary>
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
      MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
      this.gbRegional = new System.Windows.Forms.GroupBox();
      this.stDependentLocality = new System.Windows.Forms.Label();
      this.cbDoubleDependentLocality = new MDFieldComboBox();
      this.cbDependentLocality = new MDFieldComboBox();
      this.stDoubleDependentLocality = new System.Windows.Forms.Label();
      this.stLocality = new System.Windows.Forms.Label();
      this.cbLocality = new MDFieldComboBox();
      this.cbSubAdministrativeArea = new MDFieldComboBox();
      this.stSubAdministrativeArea = new System.Windows.Forms.Label();
      this.cbSubNationalArea = new MDFieldComboBox();
      this.stSubNationalArea = new System.Windows.Forms.Label();
      this.stAdministrativeArea = new System.Windows.Forms.Label();
      this.stPostalCode = new System.Windows.Forms.Label();
      this.cbPostalCode = new MDFieldComboBox();
      this.cbAdministrativeArea = new MDFieldComboBox();
      this.gbThoroughfare = new System.Windows.Forms.GroupBox();
      this.stThoroughfarePostDirection = new System.Windows.Forms.Label();
      this.cbThoroughfarePostDirection = new MDFieldComboBox();
      this.stThoroughfareTrailingType = new System.Windows.Forms.Label();
      this.cbThoroughfareTrailingType = new MDFieldComboBox();
      this.stThoroughfareName = new System.Windows.Forms.Label();
      this.cbThoroughfareName = new MDFieldComboBox();
      this.stThoroughfareLeadingType = new System.Windows.Forms.Label();
      this.cbThoroughfareLeadingType = new MDFieldComboBox();
      this.stThoroughfarePreDirection = new System.Windows.Forms.Label();
      this.cbThoroughfarePreDirection = new MDFieldComboBox();
      this.stThoroughfare = new System.Windows.Forms.Label();
      this.cbThoroughfare = new MDFieldComboBox();
      this.stPremisesNumber = new System.Windows.Forms.Label();
      this.cbPremisesNumber = new MDFieldComboBox();
      this.stPremisesType = new System.Windows.Forms.Label();
      this.cbPremisesType = new MDFieldComboBox();
      this.stPostBox = new System.Windows.Forms.Label();
      this.cbPostBox = new MDFieldComboBox();
      this.stDependentThoroughfarePostDirection = new System.Windows.Forms.Label();
      this.cbDependentThoroughfarePostDirection = new MDFieldComboBox();
      this.stDependentThoroughfareTrailingType = new System.Windows.Forms.Label();
      this.cbDependentThoroughfareTrailingType = new MDFieldComboBox();
      this.stDependentThoroughfareName = new System.Windows.Forms.Label();
      this.cbDependentThoroughfareName = new MDFieldComboBox();
      this.stDependentThoroughfareLeadingType = new System.Windows.Forms.Label();
      this.cbDependentThoroughfareLeadingType = new MDFieldComboBox();
      this.stDependentThoroughfarePreDirection = new System.Windows.Forms.Label();
      this.cbDependentThoroughfarePreDirection = new MDFieldComboBox();
      this.stDependentThoroughfare = new System.Windows.Forms.Label();
      this.cbDependentThoroughfare = new MDFieldComboBox();
      this.stSubPremisesNumber = new System.Windows.Forms.Label();
      this.cbSubPremisesNumber = new MDFieldComboBox();
      this.stSubPremisesType = new System.Windows.Forms.Label();
      this.cbSubPremisesType = new MDFieldComboBox();
      this.stBuilding = new System.Windows.Forms.Label();
      this.cbBuilding = new MDFieldComboBox();
      this.cmdHelp = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.cmdOk = new System.Windows.Forms.Button();
      this.stSubPremises = new System.Windows.Forms.Label();
      this.cbSubPremises = new MDFieldComboBox();
      this.gbSubPremises = new System.Windows.Forms.GroupBox();
      this.gbDependentThoroughfare = new System.Windows.Forms.GroupBox();
      this.gbPostalFacility = new System.Windows.Forms.GroupBox();
      this.gbRegional.SuspendLayout();
      this.gbThoroughfare.SuspendLayout();
      this.gbSubPremises.SuspendLayout();
      this.gbDependentThoroughfare.SuspendLayout();
      this.gbPostalFacility.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbRegional
      // 
      this.gbRegional.AccessibleDescription = null;
      this.gbRegional.AccessibleName = null;
      resources.ApplyResources(this.gbRegional, "gbRegional");
      this.gbRegional.BackColor = System.Drawing.Color.Transparent;
      this.gbRegional.BackgroundImage = null;
      this.gbRegional.Controls.Add(this.stDependentLocality);
      this.gbRegional.Controls.Add(this.cbDoubleDependentLocality);
      this.gbRegional.Controls.Add(this.cbDependentLocality);
      this.gbRegional.Controls.Add(this.stDoubleDependentLocality);
      this.gbRegional.Controls.Add(this.stLocality);
      this.gbRegional.Controls.Add(this.cbLocality);
      this.gbRegional.Controls.Add(this.cbSubAdministrativeArea);
      this.gbRegional.Controls.Add(this.stSubAdministrativeArea);
      this.gbRegional.Controls.Add(this.cbSubNationalArea);
      this.gbRegional.Controls.Add(this.stSubNationalArea);
      this.gbRegional.Controls.Add(this.stAdministrativeArea);
      this.gbRegional.Controls.Add(this.stPostalCode);
      this.gbRegional.Controls.Add(this.cbPostalCode);
      this.gbRegional.Controls.Add(this.cbAdministrativeArea);
      this.gbRegional.ForeColor = System.Drawing.Color.Blue;
      this.gbRegional.Name = "gbRegional";
      this.gbRegional.TabStop = false;
      // 
      // stDependentLocality
      // 
      this.stDependentLocality.AccessibleDescription = null;
      this.stDependentLocality.AccessibleName = null;
      resources.ApplyResources(this.stDependentLocality, "stDependentLocality");
      this.stDependentLocality.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDependentLocality.Name = "stDependentLocality";
      // 
      // cbDoubleDependentLocality
      // 
      this.cbDoubleDependentLocality.AccessibleDescription = null;
      this.cbDoubleDependentLocality.AccessibleName = null;
      resources.ApplyResources(this.cbDoubleDependentLocality, "cbDoubleDependentLocality");
      this.cbDoubleDependentLocality.BackgroundImage = null;
      this.cbDoubleDependentLocality.FormattingEnabled = true;
      this.cbDoubleDependentLocality.Name = "cbDoubleDependentLocality";
      // 
      // cbDependentLocality
      // 
      this.cbDependentLocality.AccessibleDescription = null;
      this.cbDependentLocality.AccessibleName = null;
      resources.ApplyResources(this.cbDependentLocality, "cbDependentLocality");
      this.cbDependentLocality.BackgroundImage = null;
      this.cbDependentLocality.FormattingEnabled = true;
      this.cbDependentLocality.Name = "cbDependentLocality";
      // 
      // stDoubleDependentLocality
      // 
      this.stDoubleDependentLocality.AccessibleDescription = null;
      this.stDoubleDependentLocality.AccessibleName = null;
      resources.ApplyResources(this.stDoubleDependentLocality, "stDoubleDependentLocality");
      this.stDoubleDependentLocality.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDoubleDependentLocality.Name = "stDoubleDependentLocality";
      // 
      // stLocality
      // 
      this.stLocality.AccessibleDescription = null;
      this.stLocality.AccessibleName = null;
      resources.ApplyResources(this.stLocality, "stLocality");
      this.stLocality.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stLocality.Name = "stLocality";
      // 
      // cbLocality
      // 
      this.cbLocality.AccessibleDescription = null;
      this.cbLocality.AccessibleName = null;
      resources.ApplyResources(this.cbLocality, "cbLocality");
      this.cbLocality.BackgroundImage = null;
      this.cbLocality.FormattingEnabled = true;
      this.cbLocality.Name = "cbLocality";
      // 
      // cbSubAdministrativeArea
      // 
      this.cbSubAdministrativeArea.AccessibleDescription = null;
      this.cbSubAdministrativeArea.AccessibleName = null;
      resources.ApplyResources(this.cbSubAdministrativeArea, "cbSubAdministrativeArea");
      this.cbSubAdministrativeArea.BackgroundImage = null;
      this.cbSubAdministrativeArea.FormattingEnabled = true;
      this.cbSubAdministrativeArea.Name = "cbSubAdministrativeArea";
      // 
      // stSubAdministrativeArea
      // 
      this.stSubAdministrativeArea.AccessibleDescription = null;
      this.stSubAdministrativeArea.AccessibleName = null;
      resources.ApplyResources(this.stSubAdministrativeArea, "stSubAdministrativeArea");
      this.stSubAdministrativeArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stSubAdministrativeArea.Name = "stSubAdministrativeArea";
      // 
      // cbSubNationalArea
      // 
      this.cbSubNationalArea.AccessibleDescription = null;
      this.cbSubNationalArea.AccessibleName = null;
      resources.ApplyResources(this.cbSubNationalArea, "cbSubNationalArea");
      this.cbSubNationalArea.BackgroundImage = null;
      this.cbSubNationalArea.FormattingEnabled = true;
      this.cbSubNationalArea.Name = "cbSubNationalArea";
      // 
      // stSubNationalArea
      // 
      this.stSubNationalArea.AccessibleDescription = null;
      this.stSubNationalArea.AccessibleName = null;
      resources.ApplyResources(this.stSubNationalArea, "stSubNationalArea");
      this.stSubNationalArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stSubNationalArea.Name = "stSubNationalArea";
      // 
      // stAdministrativeArea
      // 
      this.stAdministrativeArea.AccessibleDescription = null;
      this.stAdministrativeArea.AccessibleName = null;
      resources.ApplyResources(this.stAdministrativeArea, "stAdministrativeArea");
      this.stAdministrativeArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stAdministrativeArea.Name = "stAdministrativeArea";
      // 
      // stPostalCode
      // 
      this.stPostalCode.AccessibleDescription = null;
      this.stPostalCode.AccessibleName = null;
      resources.ApplyResources(this.stPostalCode, "stPostalCode");
      this.stPostalCode.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stPostalCode.Name = "stPostalCode";
      // 
      // cbPostalCode
      // 
      this.cbPostalCode.AccessibleDescription = null;
      this.cbPostalCode.AccessibleName = null;
      resources.ApplyResources(this.cbPostalCode, "cbPostalCode");
      this.cbPostalCode.BackgroundImage = null;
      this.cbPostalCode.FormattingEnabled = true;
      this.cbPostalCode.Name = "cbPostalCode";
      // 
      // cbAdministrativeArea
      // 
      this.cbAdministrativeArea.AccessibleDescription = null;
      this.cbAdministrativeArea.AccessibleName = null;
      resources.ApplyResources(this.cbAdministrativeArea, "cbAdministrativeArea");
      this.cbAdministrativeArea.BackgroundImage = null;
      this.cbAdministrativeArea.FormattingEnabled = true;
      this.cbAdministrativeArea.Name = "cbAdministrativeArea";
      // 
      // gbThoroughfare
      // 
      this.gbThoroughfare.AccessibleDescription = null;
      this.gbThoroughfare.AccessibleName = null;
      resources.ApplyResources(this.gbThoroughfare, "gbThoroughfare");
      this.gbThoroughfare.BackColor = System.Drawing.Color.Transparent;
      this.gbThoroughfare.BackgroundImage = null;
      this.gbThoroughfare.Controls.Add(this.stThoroughfarePostDirection);
      this.gbThoroughfare.Controls.Add(this.cbThoroughfarePostDirection);
      this.gbThoroughfare.Controls.Add(this.stThoroughfareTrailingType);
      this.gbThoroughfare.Controls.Add(this.cbThoroughfareTrailingType);
      this.gbThoroughfare.Controls.Add(this.stThoroughfareName);
      this.gbThoroughfare.Controls.Add(this.cbThoroughfareName);
      this.gbThoroughfare.Controls.Add(this.stThoroughfareLeadingType);
      this.gbThoroughfare.Controls.Add(this.cbThoroughfareLeadingType);
      this.gbThoroughfare.Controls.Add(this.stThoroughfarePreDirection);
      this.gbThoroughfare.Controls.Add(this.cbThoroughfarePreDirection);
      this.gbThoroughfare.Controls.Add(this.stThoroughfare);
      this.gbThoroughfare.Controls.Add(this.cbThoroughfare);
      this.gbThoroughfare.Controls.Add(this.stPremisesNumber);
      this.gbThoroughfare.Controls.Add(this.cbPremisesNumber);
      this.gbThoroughfare.Controls.Add(this.stPremisesType);
      this.gbThoroughfare.Controls.Add(this.cbPremisesType);
      this.gbThoroughfare.ForeColor = System.Drawing.Color.Blue;
      this.gbThoroughfare.Name = "gbThoroughfare";
      this.gbThoroughfare.TabStop = false;
      // 
      // stThoroughfarePostDirection
      // 
      this.stThoroughfarePostDirection.AccessibleDescription = null;
      this.stThoroughfarePostDirection.AccessibleName = null;
      resources.ApplyResources(this.stThoroughfarePostDirection, "stThoroughfarePostDirection");
      this.stThoroughfarePostDirection.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stThoroughfarePostDirection.Name = "stThoroughfarePostDirection";
      // 
      // cbThoroughfarePostDirection
      // 
      this.cbThoroughfarePostDirection.AccessibleDescription = null;
      this.cbThoroughfarePostDirection.AccessibleName = null;
      resources.ApplyResources(this.cbThoroughfarePostDirection, "cbThoroughfarePostDirection");
      this.cbThoroughfarePostDirection.BackgroundImage = null;
      this.cbThoroughfarePostDirection.FormattingEnabled = true;
      this.cbThoroughfarePostDirection.Name = "cbThoroughfarePostDirection";
      // 
      // stThoroughfareTrailingType
      // 
      this.stThoroughfareTrailingType.AccessibleDescription = null;
      this.stThoroughfareTrailingType.AccessibleName = null;
      resources.ApplyResources(this.stThoroughfareTrailingType, "stThoroughfareTrailingType");
      this.stThoroughfareTrailingType.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stThoroughfareTrailingType.Name = "stThoroughfareTrailingType";
      // 
      // cbThoroughfareTrailingType
      // 
      this.cbThoroughfareTrailingType.AccessibleDescription = null;
      this.cbThoroughfareTrailingType.AccessibleName = null;
      resources.ApplyResources(this.cbThoroughfareTrailingType, "cbThoroughfareTrailingType");
      this.cbThoroughfareTrailingType.BackgroundImage = null;
      this.cbThoroughfareTrailingType.FormattingEnabled = true;
      this.cbThoroughfareTrailingType.Name = "cbThoroughfareTrailingType";
      // 
      // stThoroughfareName
      // 
      this.stThoroughfareName.AccessibleDescription = null;
      this.stThoroughfareName.AccessibleName = null;
      resources.ApplyResources(this.stThoroughfareName, "stThoroughfareName");
      this.stThoroughfareName.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stThoroughfareName.Name = "stThoroughfareName";
      // 
      // cbThoroughfareName
      // 
      this.cbThoroughfareName.AccessibleDescription = null;
      this.cbThoroughfareName.AccessibleName = null;
      resources.ApplyResources(this.cbThoroughfareName, "cbThoroughfareName");
      this.cbThoroughfareName.BackgroundImage = null;
      this.cbThoroughfareName.FormattingEnabled = true;
      this.cbThoroughfareName.Name = "cbThoroughfareName";
      // 
      // stThoroughfareLeadingType
      // 
      this.stThoroughfareLeadingType.AccessibleDescription = null;
      this.stThoroughfareLeadingType.AccessibleName = null;
      resources.ApplyResources(this.stThoroughfareLeadingType, "stThoroughfareLeadingType");
      this.stThoroughfareLeadingType.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stThoroughfareLeadingType.Name = "stThoroughfareLeadingType";
      // 
      // cbThoroughfareLeadingType
      // 
      this.cbThoroughfareLeadingType.AccessibleDescription = null;
      this.cbThoroughfareLeadingType.AccessibleName = null;
      resources.ApplyResources(this.cbThoroughfareLeadingType, "cbThoroughfareLeadingType");
      this.cbThoroughfareLeadingType.BackgroundImage = null;
      this.cbThoroughfareLeadingType.FormattingEnabled = true;
      this.cbThoroughfareLeadingType.Name = "cbThoroughfareLeadingType";
      // 
      // stThoroughfarePreDirection
      // 
      this.stThoroughfarePreDirection.AccessibleDescription = null;
      this.stThoroughfarePreDirection.AccessibleName = null;
      resources.ApplyResources(this.stThoroughfarePreDirection, "stThoroughfarePreDirection");
      this.stThoroughfarePreDirection.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stThoroughfarePreDirection.Name = "stThoroughfarePreDirection";
      // 
      // cbThoroughfarePreDirection
      // 
      this.cbThoroughfarePreDirection.AccessibleDescription = null;
      this.cbThoroughfarePreDirection.AccessibleName = null;
      resources.ApplyResources(this.cbThoroughfarePreDirection, "cbThoroughfarePreDirection");
      this.cbThoroughfarePreDirection.BackgroundImage = null;
      this.cbThoroughfarePreDirection.FormattingEnabled = true;
      this.cbThoroughfarePreDirection.Name = "cbThoroughfarePreDirection";
      // 
      // stThoroughfare
      // 
      this.stThoroughfare.AccessibleDescription = null;
      this.stThoroughfare.AccessibleName = null;
      resources.ApplyResources(this.stThoroughfare, "stThoroughfare");
      this.stThoroughfare.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stThoroughfare.Name = "stThoroughfare";
      // 
      // cbThoroughfare
      // 
      this.cbThoroughfare.AccessibleDescription = null;
      this.cbThoroughfare.AccessibleName = null;
      resources.ApplyResources(this.cbThoroughfare, "cbThoroughfare");
      this.cbThoroughfare.BackgroundImage = null;
      this.cbThoroughfare.FormattingEnabled = true;
      this.cbThoroughfare.Name = "cbThoroughfare";
      // 
      // stPremisesNumber
      // 
      this.stPremisesNumber.AccessibleDescription = null;
      this.stPremisesNumber.AccessibleName = null;
      resources.ApplyResources(this.stPremisesNumber, "stPremisesNumber");
      this.stPremisesNumber.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stPremisesNumber.Name = "stPremisesNumber";
      // 
      // cbPremisesNumber
      // 
      this.cbPremisesNumber.AccessibleDescription = null;
      this.cbPremisesNumber.AccessibleName = null;
      resources.ApplyResources(this.cbPremisesNumber, "cbPremisesNumber");
      this.cbPremisesNumber.BackgroundImage = null;
      this.cbPremisesNumber.FormattingEnabled = true;
      this.cbPremisesNumber.Name = "cbPremisesNumber";
      // 
      // stPremisesType
      // 
      this.stPremisesType.AccessibleDescription = null;
      this.stPremisesType.AccessibleName = null;
      resources.ApplyResources(this.stPremisesType, "stPremisesType");
      this.stPremisesType.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stPremisesType.Name = "stPremisesType";
      // 
      // cbPremisesType
      // 
      this.cbPremisesType.AccessibleDescription = null;
      this.cbPremisesType.AccessibleName = null;
      resources.ApplyResources(this.cbPremisesType, "cbPremisesType");
      this.cbPremisesType.BackgroundImage = null;
      this.cbPremisesType.FormattingEnabled = true;
      this.cbPremisesType.Name = "cbPremisesType";
      // 
      // stPostBox
      // 
      this.stPostBox.AccessibleDescription = null;
      this.stPostBox.AccessibleName = null;
      resources.ApplyResources(this.stPostBox, "stPostBox");
      this.stPostBox.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stPostBox.Name = "stPostBox";
      // 
      // cbPostBox
      // 
      this.cbPostBox.AccessibleDescription = null;
      this.cbPostBox.AccessibleName = null;
      resources.ApplyResources(this.cbPostBox, "cbPostBox");
      this.cbPostBox.BackgroundImage = null;
      this.cbPostBox.FormattingEnabled = true;
      this.cbPostBox.Name = "cbPostBox";
      // 
      // stDependentThoroughfarePostDirection
      // 
      this.stDependentThoroughfarePostDirection.AccessibleDescription = null;
      this.stDependentThoroughfarePostDirection.AccessibleName = null;
      resources.ApplyResources(this.stDependentThoroughfarePostDirection, "stDependentThoroughfarePostDirection");
      this.stDependentThoroughfarePostDirection.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDependentThoroughfarePostDirection.Name = "stDependentThoroughfarePostDirection";
      // 
      // cbDependentThoroughfarePostDirection
      // 
      this.cbDependentThoroughfarePostDirection.AccessibleDescription = null;
      this.cbDependentThoroughfarePostDirection.AccessibleName = null;
      resources.ApplyResources(this.cbDependentThoroughfarePostDirection, "cbDependentThoroughfarePostDirection");
      this.cbDependentThoroughfarePostDirection.BackgroundImage = null;
      this.cbDependentThoroughfarePostDirection.FormattingEnabled = true;
      this.cbDependentThoroughfarePostDirection.Name = "cbDependentThoroughfarePostDirection";
      // 
      // stDependentThoroughfareTrailingType
      // 
      this.stDependentThoroughfareTrailingType.AccessibleDescription = null;
      this.stDependentThoroughfareTrailingType.AccessibleName = null;
      resources.ApplyResources(this.stDependentThoroughfareTrailingType, "stDependentThoroughfareTrailingType");
      this.stDependentThoroughfareTrailingType.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDependentThoroughfareTrailingType.Name = "stDependentThoroughfareTrailingType";
      // 
      // cbDependentThoroughfareTrailingType
      // 
      this.cbDependentThoroughfareTrailingType.AccessibleDescription = null;
      this.cbDependentThoroughfareTrailingType.AccessibleName = null;
      resources.ApplyResources(this.cbDependentThoroughfareTrailingType, "cbDependentThoroughfareTrailingType");
      this.cbDependentThoroughfareTrailingType.BackgroundImage = null;
      this.cbDependentThoroughfareTrailingType.FormattingEnabled = true;
      this.cbDependentThoroughfareTrailingType.Name = "cbDependentThoroughfareTrailingType";
      // 
      // stDependentThoroughfareName
      // 
      this.stDependentThoroughfareName.AccessibleDescription = null;
      this.stDependentThoroughfareName.AccessibleName = null;
      resources.ApplyResources(this.stDependentThoroughfareName, "stDependentThoroughfareName");
      this.stDependentThoroughfareName.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDependentThoroughfareName.Name = "stDependentThoroughfareName";
      // 
      // cbDependentThoroughfareName
      // 
      this.cbDependentThoroughfareName.AccessibleDescription = null;
      this.cbDependentThoroughfareName.AccessibleName = null;
      resources.ApplyResources(this.cbDependentThoroughfareName, "cbDependentThoroughfareName");
      this.cbDependentThoroughfareName.BackgroundImage = null;
      this.cbDependentThoroughfareName.FormattingEnabled = true;
      this.cbDependentThoroughfareName.Name = "cbDependentThoroughfareName";
      // 
      // stDependentThoroughfareLeadingType
      // 
      this.stDependentThoroughfareLeadingType.AccessibleDescription = null;
      this.stDependentThoroughfareLeadingType.AccessibleName = null;
      resources.ApplyResources(this.stDependentThoroughfareLeadingType, "stDependentThoroughfareLeadingType");
      this.stDependentThoroughfareLeadingType.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDependentThoroughfareLeadingType.Name = "stDependentThoroughfareLeadingType";
      // 
      // cbDependentThoroughfareLeadingType
      // 
      this.cbDependentThoroughfareLeadingType.AccessibleDescription = null;
      this.cbDependentThoroughfareLeadingType.AccessibleName = null;
      resources.ApplyResources(this.cbDependentThoroughfareLeadingType, "cbDependentThoroughfareLeadingType");
      this.cbDependentThoroughfareLeadingType.BackgroundImage = null;
      this.cbDependentThoroughfareLeadingType.FormattingEnabled = true;
      this.cbDependentThoroughfareLeadingType.Name = "cbDependentThoroughfareLeadingType";
      // 
      // stDependentThoroughfarePreDirection
      // 
      this.stDependentThoroughfarePreDirection.AccessibleDescription = null;
      this.stDependentThoroughfarePreDirection.AccessibleName = null;
      resources.ApplyResources(this.stDependentThoroughfarePreDirection, "stDependentThoroughfarePreDirection");
      this.stDependentThoroughfarePreDirection.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDependentThoroughfarePreDirection.Name = "stDependentThoroughfarePreDirection";
      // 
      // cbDependentThoroughfarePreDirection
      // 
      this.cbDependentThoroughfarePreDirection.AccessibleDescription = null;
      this.cbDependentThoroughfarePreDirection.AccessibleName = null;
      resources.ApplyResources(this.cbDependentThoroughfarePreDirection, "cbDependentThoroughfarePreDirection");
      this.cbDependentThoroughfarePreDirection.BackgroundImage = null;
      this.cbDependentThoroughfarePreDirection.FormattingEnabled = true;
      this.cbDependentThoroughfarePreDirection.Name = "cbDependentThoroughfarePreDirection";
      // 
      // stDependentThoroughfare
      // 
      this.stDependentThoroughfare.AccessibleDescription = null;
      this.stDependentThoroughfare.AccessibleName = null;
      resources.ApplyResources(this.stDependentThoroughfare, "stDependentThoroughfare");
      this.stDependentThoroughfare.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDependentThoroughfare.Name = "stDependentThoroughfare";
      // 
      // cbDependentThoroughfare
      // 
      this.cbDependentThoroughfare.AccessibleDescription = null;
      this.cbDependentThoroughfare.AccessibleName = null;
      resources.ApplyResources(this.cbDependentThoroughfare, "cbDependentThoroughfare");
      this.cbDependentThoroughfare.BackgroundImage = null;
      this.cbDependentThoroughfare.FormattingEnabled = true;
      this.cbDependentThoroughfare.Name = "cbDependentThoroughfare";
      // 
      // stSubPremisesNumber
      // 
      this.stSubPremisesNumber.AccessibleDescription = null;
      this.stSubPremisesNumber.AccessibleName = null;
      resources.ApplyResources(this.stSubPremisesNumber, "stSubPremisesNumber");
      this.stSubPremisesNumber.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stSubPremisesNumber.Name = "stSubPremisesNumber";
      // 
      // cbSubPremisesNumber
      // 
      this.cbSubPremisesNumber.AccessibleDescription = null;
      this.cbSubPremisesNumber.AccessibleName = null;
      resources.ApplyResources(this.cbSubPremisesNumber, "cbSubPremisesNumber");
      this.cbSubPremisesNumber.BackgroundImage = null;
      this.cbSubPremisesNumber.FormattingEnabled = true;
      this.cbSubPremisesNumber.Name = "cbSubPremisesNumber";
      // 
      // stSubPremisesType
      // 
      this.stSubPremisesType.AccessibleDescription = null;
      this.stSubPremisesType.AccessibleName = null;
      resources.ApplyResources(this.stSubPremisesType, "stSubPremisesType");
      this.stSubPremisesType.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stSubPremisesType.Name = "stSubPremisesType";
      // 
      // cbSubPremisesType
      // 
      this.cbSubPremisesType.AccessibleDescription = null;
      this.cbSubPremisesType.AccessibleName = null;
      resources.ApplyResources(this.cbSubPremisesType, "cbSubPremisesType");
      this.cbSubPremisesType.BackgroundImage = null;
      this.cbSubPremisesType.FormattingEnabled = true;
      this.cbSubPremisesType.Name = "cbSubPremisesType";
      // 
      // stBuilding
      // 
      this.stBuilding.AccessibleDescription = null;
      this.stBuilding.AccessibleName = null;
      resources.ApplyResources(this.stBuilding, "stBuilding");
      this.stBuilding.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stBuilding.Name = "stBuilding";
      // 
      // cbBuilding
      // 
      this.cbBuilding.AccessibleDescription = null;
      this.cbBuilding.AccessibleName = null;
      resources.ApplyResources(this.cbBuilding, "cbBuilding");
      this.cbBuilding.BackgroundImage = null;
      this.cbBuilding.FormattingEnabled = true;
      this.cbBuilding.Name = "cbBuilding";
      // 
      // cmdHelp
      // 
      this.cmdHelp.AccessibleDescription = null;
      this.cmdHelp.AccessibleName = null;
      resources.ApplyResources(this.cmdHelp, "cmdHelp");
      this.cmdHelp.BackgroundImage = null;
      this.cmdHelp.Font = null;
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.UseVisualStyleBackColor = true;
      this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
      // 
      // cmdCancel
      // 
      this.cmdCancel.AccessibleDescription = null;
      this.cmdCancel.AccessibleName = null;
      resources.ApplyResources(this.cmdCancel, "cmdCancel");
      this.cmdCancel.BackgroundImage = null;
      this.cmdCancel.Font = null;
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      // 
      // cmdOk
      // 
      this.cmdOk.AccessibleDescription = null;
      this.cmdOk.AccessibleName = null;
      resources.ApplyResources(this.cmdOk, "cmdOk");
      this.cmdOk.BackgroundImage = null;
      this.cmdOk.Font = null;
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // stSubPremises
      // 
      this.stSubPremises.AccessibleDescription = null;
      this.stSubPremises.AccessibleName = null;
      resources.ApplyResources(this.stSubPremises, "stSubPremises");
      this.stSubPremises.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stSubPremises.Name = "stSubPremises";
      // 
      // cbSubPremises
      // 
      this.cbSubPremises.AccessibleDescription = null;
      this.cbSubPremises.AccessibleName = null;
      resources.ApplyResources(this.cbSubPremises, "cbSubPremises");
      this.cbSubPremises.BackgroundImage = null;
      this.cbSubPremises.FormattingEnabled = true;
      this.cbSubPremises.Name = "cbSubPremises";
      // 
      // gbSubPremises
      // 
      this.gbSubPremises.AccessibleDescription = null;
      this.gbSubPremises.AccessibleName = null;
      resources.ApplyResources(this.gbSubPremises, "gbSubPremises");
      this.gbSubPremises.BackColor = System.Drawing.Color.Transparent;
      this.gbSubPremises.BackgroundImage = null;
      this.gbSubPremises.Controls.Add(this.cbSubPremises);
      this.gbSubPremises.Controls.Add(this.cbBuilding);
      this.gbSubPremises.Controls.Add(this.stBuilding);
      this.gbSubPremises.Controls.Add(this.cbSubPremisesType);
      this.gbSubPremises.Controls.Add(this.stSubPremisesType);
      this.gbSubPremises.Controls.Add(this.cbSubPremisesNumber);
      this.gbSubPremises.Controls.Add(this.stSubPremisesNumber);
      this.gbSubPremises.Controls.Add(this.stSubPremises);
      this.gbSubPremises.ForeColor = System.Drawing.Color.Blue;
      this.gbSubPremises.Name = "gbSubPremises";
      this.gbSubPremises.TabStop = false;
      // 
      // gbDependentThoroughfare
      // 
      this.gbDependentThoroughfare.AccessibleDescription = null;
      this.gbDependentThoroughfare.AccessibleName = null;
      resources.ApplyResources(this.gbDependentThoroughfare, "gbDependentThoroughfare");
      this.gbDependentThoroughfare.BackColor = System.Drawing.Color.Transparent;
      this.gbDependentThoroughfare.BackgroundImage = null;
      this.gbDependentThoroughfare.Controls.Add(this.cbDependentThoroughfarePostDirection);
      this.gbDependentThoroughfare.Controls.Add(this.cbDependentThoroughfare);
      this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfarePostDirection);
      this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfare);
      this.gbDependentThoroughfare.Controls.Add(this.cbDependentThoroughfarePreDirection);
      this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfareTrailingType);
      this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfarePreDirection);
      this.gbDependentThoroughfare.Controls.Add(this.cbDependentThoroughfareTrailingType);
      this.gbDependentThoroughfare.Controls.Add(this.cbDependentThoroughfareLeadingType);
      this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfareName);
      this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfareLeadingType);
      this.gbDependentThoroughfare.Controls.Add(this.cbDependentThoroughfareName);
      this.gbDependentThoroughfare.ForeColor = System.Drawing.Color.Blue;
      this.gbDependentThoroughfare.Name = "gbDependentThoroughfare";
      this.gbDependentThoroughfare.TabStop = false;
      // 
      // gbPostalFacility
      // 
      this.gbPostalFacility.AccessibleDescription = null;
      this.gbPostalFacility.AccessibleName = null;
      resources.ApplyResources(this.gbPostalFacility, "gbPostalFacility");
      this.gbPostalFacility.BackColor = System.Drawing.Color.Transparent;
      this.gbPostalFacility.BackgroundImage = null;
      this.gbPostalFacility.Controls.Add(this.cbPostBox);
      this.gbPostalFacility.Controls.Add(this.stPostBox);
      this.gbPostalFacility.ForeColor = System.Drawing.Color.Blue;
      this.gbPostalFacility.Name = "gbPostalFacility";
      this.gbPostalFacility.TabStop = false;
      // 
      // OutputColumnsForm
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.gbPostalFacility);
      this.Controls.Add(this.gbDependentThoroughfare);
      this.Controls.Add(this.gbSubPremises);
      this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.gbThoroughfare);
      this.Controls.Add(this.gbRegional);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;

      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OutputColumnsForm";
      this.ShowInTaskbar = false;
      this.Activated += new System.EventHandler(this.OutputColumnsForm_Activated);
      this.gbRegional.ResumeLayout(false);
      this.gbThoroughfare.ResumeLayout(false);
      this.gbSubPremises.ResumeLayout(false);
      this.gbDependentThoroughfare.ResumeLayout(false);
      this.gbPostalFacility.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    /***************************************************************/

    private IDTSComponentMetaData100 ComponentMetaData;
    private GlobalVerifyData Data;
    private GlobalVerifySettings Settings;
    private MDSSISDataStore.ErrorInfo Error;

    /***************************************************************/
    
    public OutputColumnsForm(IDTSComponentMetaData100 componentMetaData_, ref GlobalVerifyData data_, GlobalVerifySettings settings_)
    {
      // The metadata and data are stored before InitializeComponent and InitializeControls run,
      // because InitializeControls reads Data.Address.OutputFields through these fields.
      ComponentMetaData = componentMetaData_;
      Data = data_;
      Settings = settings_;

      InitializeComponent();

      // Only the first input of the component is read. The dialog assumes the component has at
      // least one input, and InitializeComponent must already have run so the combo boxes exist
      // when InitializeControls fills them.
      IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
      InitializeControls(virtualColumns);
    }

    /***************************************************************/

    private FieldInfo[] AddressInfoObjects;

    /***************************************************************/

    private void InitializeControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
    {

      // The array size 26 must match the number of entries assigned below, the SetFieldControlData
      // and GetFieldControlData pairs, and the id list in HasControlId. Adding an output field
      // means growing all four together.
      AddressInfoObjects = new FieldInfo[26];
      // Each FieldInfo ties a combo box to the enum name of its output field.
      // OutputColumnsForm_Activated compares Error.Control against that name to find the box to
      // highlight, so the string must match what the error source reports.
      AddressInfoObjects[0] = new FieldInfo(cbBuilding, GlobalVerifyData.AddressObject.eOutputFields.OutBuilding.ToString());
      AddressInfoObjects[1] = new FieldInfo(cbSubPremises, GlobalVerifyData.AddressObject.eOutputFields.OutSubPremises.ToString());
      AddressInfoObjects[2] = new FieldInfo(cbSubPremisesType, GlobalVerifyData.AddressObject.eOutputFields.OutSubPremisesType.ToString());
      AddressInfoObjects[3] = new FieldInfo(cbSubPremisesNumber, GlobalVerifyData.AddressObject.eOutputFields.OutSubPremisesNumber.ToString());
      AddressInfoObjects[4] = new FieldInfo(cbPremisesType, GlobalVerifyData.AddressObject.eOutputFields.OutPremisesType.ToString());
      AddressInfoObjects[5] = new FieldInfo(cbPremisesNumber, GlobalVerifyData.AddressObject.eOutputFields.OutPremisesNumber.ToString());
      AddressInfoObjects[6] = new FieldInfo(cbThoroughfare, GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfare.ToString());
      AddressInfoObjects[7] = new FieldInfo(cbThoroughfarePreDirection, GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfarePreDirection.ToString());
      AddressInfoObjects[8] = new FieldInfo(cbThoroughfareLeadingType, GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfareLeadingType.ToString());
      AddressInfoObjects[9] = new FieldInfo(cbThoroughfareName, GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfareName.ToString());
      AddressInfoObjects[10] = new FieldInfo(cbThoroughfareTrailingType, GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfareTrailingType.ToString());
      AddressInfoObjects[11] = new FieldInfo(cbThoroughfarePostDirection, GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfarePostDirection.ToString());
      AddressInfoObjects[12] = new FieldInfo(cbDependentThoroughfare, GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfare.ToString());
      AddressInfoObjects[13] = new FieldInfo(cbDependentThoroughfarePreDirection, GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfarePreDirection.ToString());
      AddressInfoObjects[14] = new FieldInfo(cbDependentThoroughfareLeadingType, GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfareLeadingType.ToString());
      AddressInfoObjects[15] = new FieldInfo(cbDependentThoroughfareName, GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfareName.ToString());
      AddressInfoObjects[16] = new FieldInfo(cbDependentThoroughfareTrailingType, GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfareTrailingType.ToString());
      AddressInfoObjects[17] = new FieldInfo(cbDependentThoroughfarePostDirection, GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfarePostDirection.ToString());
      AddressInfoObjects[18] = new FieldInfo(cbPostBox, GlobalVerifyData.AddressObject.eOutputFields.OutPostBox.ToString());
      AddressInfoObjects[19] = new FieldInfo(cbDoubleDependentLocality, GlobalVerifyData.AddressObject.eOutputFields.OutDoubleDependentLocality.ToString());
      AddressInfoObjects[20] = new FieldInfo(cbDependentLocality, GlobalVerifyData.AddressObject.eOutputFields.OutDependentLocality.ToString());
      AddressInfoObjects[21] = new FieldInfo(cbLocality, GlobalVerifyData.AddressObject.eOutputFields.OutLocality.ToString());
      AddressInfoObjects[22] = new FieldInfo(cbSubAdministrativeArea, GlobalVerifyData.AddressObject.eOutputFields.OutSubAdministrativeArea.ToString());
      AddressInfoObjects[23] = new FieldInfo(cbAdministrativeArea, GlobalVerifyData.AddressObject.eOutputFields.OutAdministrativeArea.ToString());
      AddressInfoObjects[24] = new FieldInfo(cbPostalCode, GlobalVerifyData.AddressObject.eOutputFields.OutPostalCode.ToString());
      AddressInfoObjects[25] = new FieldInfo(cbSubNationalArea, GlobalVerifyData.AddressObject.eOutputFields.OutSubNationalArea.ToString());

      // The combo boxes are filled from the virtual input columns before any saved choice is
      // applied. Setting the saved values first would leave nothing in the list to select.
      InitializeFieldObjects(AddressInfoObjects, virtualColumns_);

      // Each combo box is paired with a fixed slot in Data.Address.OutputFields, and the
      // slots are not in order: Building reads slot 25, SubPremises slot 10, SubPremisesType 28,
      // SubPremisesNumber 29, PremisesType 26, PremisesNumber 27, then 30 to 42 for the
      // thoroughfare, dependent thoroughfare and post box fields, and 11 to 17 for the locality,
      // area and postal code fields. The same pairs must appear in cmdOk_Click, or a column chosen
      // in one box would be saved into another field.
      SetFieldControlData(AddressInfoObjects[0], Data.Address.OutputFields[25]);
      SetFieldControlData(AddressInfoObjects[1], Data.Address.OutputFields[10]);
      SetFieldControlData(AddressInfoObjects[2], Data.Address.OutputFields[28]);
      SetFieldControlData(AddressInfoObjects[3], Data.Address.OutputFields[29]);
      SetFieldControlData(AddressInfoObjects[4], Data.Address.OutputFields[26]);
      SetFieldControlData(AddressInfoObjects[5], Data.Address.OutputFields[27]);
      SetFieldControlData(AddressInfoObjects[6], Data.Address.OutputFields[30]);
      SetFieldControlData(AddressInfoObjects[7], Data.Address.OutputFields[31]);
      SetFieldControlData(AddressInfoObjects[8], Data.Address.OutputFields[32]);
      SetFieldControlData(AddressInfoObjects[9], Data.Address.OutputFields[33]);
      SetFieldControlData(AddressInfoObjects[10], Data.Address.OutputFields[34]);
      SetFieldControlData(AddressInfoObjects[11], Data.Address.OutputFields[35]);
      SetFieldControlData(AddressInfoObjects[12], Data.Address.OutputFields[36]);
      SetFieldControlData(AddressInfoObjects[13], Data.Address.OutputFields[37]);
      SetFieldControlData(AddressInfoObjects[14], Data.Address.OutputFields[38]);
      SetFieldControlData(AddressInfoObjects[15], Data.Address.OutputFields[39]);
      SetFieldControlData(AddressInfoObjects[16], Data.Address.OutputFields[40]);
      SetFieldControlData(AddressInfoObjects[17], Data.Address.OutputFields[41]);
      SetFieldControlData(AddressInfoObjects[18], Data.Address.OutputFields[42]);
      SetFieldControlData(AddressInfoObjects[19], Data.Address.OutputFields[11]);
      SetFieldControlData(AddressInfoObjects[20], Data.Address.OutputFields[12]);
      SetFieldControlData(AddressInfoObjects[21], Data.Address.OutputFields[13]);
      SetFieldControlData(AddressInfoObjects[22], Data.Address.OutputFields[14]);
      SetFieldControlData(AddressInfoObjects[23], Data.Address.OutputFields[15]);
      SetFieldControlData(AddressInfoObjects[24], Data.Address.OutputFields[16]);
      SetFieldControlData(AddressInfoObjects[25], Data.Address.OutputFields[17]);

      // The balloon tip entries follow the same order as AddressInfoObjects. Each one takes a
      // short title and a longer text from the localized strings with suffixes 1 and 2.
      MDForm.ControlBalloonInfo[] contols = {
        new MDForm.ControlBalloonInfo(cbBuilding, GetLocalizedString("colBuilding1"), GetLocalizedString("colBuilding2")),
        new MDForm.ControlBalloonInfo(cbSubPremises, GetLocalizedString("colSubPremises1"), GetLocalizedString("colSubPremises2")),
        new MDForm.ControlBalloonInfo(cbSubPremisesType, GetLocalizedString("colSubPremisesType1"), GetLocalizedString("colSubPremisesType2")),
        new MDForm.ControlBalloonInfo(cbSubPremisesNumber, GetLocalizedString("colSubPremisesNumber1"), GetLocalizedString("colSubPremisesNumber2")),
        new MDForm.ControlBalloonInfo(cbPremisesType, GetLocalizedString("colPremisesType1"), GetLocalizedString("colPremisesType2")),
        new MDForm.ControlBalloonInfo(cbPremisesNumber, GetLocalizedString("colPremisesNumber1"), GetLocalizedString("colPremisesNumber2")),
        new MDForm.ControlBalloonInfo(cbThoroughfare, GetLocalizedString("colThoroughfare1"), GetLocalizedString("colThoroughfare2")),
        new MDForm.ControlBalloonInfo(cbThoroughfarePreDirection, GetLocalizedString("colThoroughfarePreDirection1"), GetLocalizedString("colThoroughfarePreDirection2")),
        new MDForm.ControlBalloonInfo(cbThoroughfareLeadingType, GetLocalizedString("colThoroughfareLeadingType1"), GetLocalizedString("colThoroughfareLeadingType2")),
        new MDForm.ControlBalloonInfo(cbThoroughfareName, GetLocalizedString("colThoroughfareName1"), GetLocalizedString("colThoroughfareName2")),
        new MDForm.ControlBalloonInfo(cbThoroughfareTrailingType, GetLocalizedString("colThoroughfareTrailingType1"), GetLocalizedString("colThoroughfareTrailingType2")),
        new MDForm.ControlBalloonInfo(cbThoroughfarePostDirection, GetLocalizedString("colThoroughfarePostDirection1"), GetLocalizedString("colThoroughfarePostDirection2")),
        new MDForm.ControlBalloonInfo(cbDependentThoroughfare, GetLocalizedString("colDependentThoroughfare1"), GetLocalizedString("colDependentThoroughfare2")),
        new MDForm.ControlBalloonInfo(cbDependentThoroughfarePreDirection, GetLocalizedString("colDependentThoroughfarePreDirection1"), GetLocalizedString("colDependentThoroughfarePreDirection2")),
        new MDForm.ControlBalloonInfo(cbDependentThoroughfareLeadingType, GetLocalizedString("colDependentThoroughfareLeadingType1"), GetLocalizedString("colDependentThoroughfareLeadingType2")),
        new MDForm.ControlBalloonInfo(cbDependentThoroughfareName, GetLocalizedString("colDependentThoroughfareName1"), GetLocalizedString("colDependentThoroughfareName2")),
        new MDForm.ControlBalloonInfo(cbDependentThoroughfareTrailingType, GetLocalizedString("colDependentThoroughfareTrailingType1"), GetLocalizedString("colDependentThoroughfareTrailingType2")),
        new MDForm.ControlBalloonInfo(cbDependentThoroughfarePostDirection, GetLocalizedString("colDependentThoroughfarePostDirection1"), GetLocalizedString("colDependentThoroughfarePostDirection2")),
        new MDForm.ControlBalloonInfo(cbPostBox, GetLocalizedString("colPostBox1"), GetLocalizedString("colPostBox2")),
        new MDForm.ControlBalloonInfo(cbDoubleDependentLocality, GetLocalizedString("colDoubleDependentLocality1"), GetLocalizedString("colDoubleDependentLocality2")),
        new MDForm.ControlBalloonInfo(cbDependentLocality, GetLocalizedString("colDependentLocality1"), GetLocalizedString("colDependentLocality2")),
        new MDForm.ControlBalloonInfo(cbLocality, GetLocalizedString("colLocality1"), GetLocalizedString("colLocality2")),
        new MDForm.ControlBalloonInfo(cbSubAdministrativeArea, GetLocalizedString("colSubAdministrativeArea1"), GetLocalizedString("colSubAdministrativeArea2")),
        new MDForm.ControlBalloonInfo(cbAdministrativeArea, GetLocalizedString("colAdministrativeArea1"), GetLocalizedString("colAdministrativeArea2")),
        new MDForm.ControlBalloonInfo(cbPostalCode, GetLocalizedString("colPostalCode1"), GetLocalizedString("colPostalCode2")),
        new MDForm.ControlBalloonInfo(cbSubNationalArea, GetLocalizedString("colSubNationalArea1"), GetLocalizedString("colSubNationalArea2")),
      };

      SetControlBalloonTips(contols);
    }

    /***************************************************************/

    private void cmdOk_Click(object sender_, EventArgs e_)
    {
      // These writes mirror the reads in InitializeControls one for one, using the same
      // AddressInfoObjects index and the same OutputFields slot. The fields are passed by ref so
      // the chosen column names land in the shared Data object, which the constructor received by
      // ref from the caller.
      GetFieldControlData(AddressInfoObjects[0], ref Data.Address.OutputFields[25]);
      GetFieldControlData(AddressInfoObjects[1], ref Data.Address.OutputFields[10]);
      GetFieldControlData(AddressInfoObjects[2], ref Data.Address.OutputFields[28]);
      GetFieldControlData(AddressInfoObjects[3], ref Data.Address.OutputFields[29]);
      GetFieldControlData(AddressInfoObjects[4], ref Data.Address.OutputFields[26]);
      GetFieldControlData(AddressInfoObjects[5], ref Data.Address.OutputFields[27]);
      GetFieldControlData(AddressInfoObjects[6], ref Data.Address.OutputFields[30]);
      GetFieldControlData(AddressInfoObjects[7], ref Data.Address.OutputFields[31]);
      GetFieldControlData(AddressInfoObjects[8], ref Data.Address.OutputFields[32]);
      GetFieldControlData(AddressInfoObjects[9], ref Data.Address.OutputFields[33]);
      GetFieldControlData(AddressInfoObjects[10], ref Data.Address.OutputFields[34]);
      GetFieldControlData(AddressInfoObjects[11], ref Data.Address.OutputFields[35]);
      GetFieldControlData(AddressInfoObjects[12], ref Data.Address.OutputFields[36]);
      GetFieldControlData(AddressInfoObjects[13], ref Data.Address.OutputFields[37]);
      GetFieldControlData(AddressInfoObjects[14], ref Data.Address.OutputFields[38]);
      GetFieldControlData(AddressInfoObjects[15], ref Data.Address.OutputFields[39]);
      GetFieldControlData(AddressInfoObjects[16], ref Data.Address.OutputFields[40]);
      GetFieldControlData(AddressInfoObjects[17], ref Data.Address.OutputFields[41]);
      GetFieldControlData(AddressInfoObjects[18], ref Data.Address.OutputFields[42]);
      GetFieldControlData(AddressInfoObjects[19], ref Data.Address.OutputFields[11]);
      GetFieldControlData(AddressInfoObjects[20], ref Data.Address.OutputFields[12]);
      GetFieldControlData(AddressInfoObjects[21], ref Data.Address.OutputFields[13]);
      GetFieldControlData(AddressInfoObjects[22], ref Data.Address.OutputFields[14]);
      GetFieldControlData(AddressInfoObjects[23], ref Data.Address.OutputFields[15]);
      GetFieldControlData(AddressInfoObjects[24], ref Data.Address.OutputFields[16]);
      GetFieldControlData(AddressInfoObjects[25], ref Data.Address.OutputFields[17]);
      // Setting DialogResult closes a modal dialog. OK is set only after every field has been
      // written back, so a caller that checks for OK sees the updated data.
      DialogResult = DialogResult.OK;
    }

    /***************************************************************/

    private void cmdCancel_Click(object sender_, EventArgs e_)
    {
      // Cancel writes nothing back, so the choices held in Data stay as they were before the
      // dialog opened.
      DialogResult = DialogResult.Cancel;
    }
    /***************************************************************/

    private void cmdHelp_Click(object sender_, EventArgs e_)
    {
      // The help target comes from a localized string, so each language can point to its own page.
      // Process.Start opens it with the program the shell associates with that target.
      System.Diagnostics.Process.Start(GetLocalizedString("hlpOutputAdditionalURL"));
    }
    /***************************************************************/

    private void OutputColumnsForm_Activated(object sender_, EventArgs e_)
    {
      // An error set through SetError is shown once, the first time the form is activated. It is
      // then cleared so later activations, such as returning from another window, do not move
      // focus or show the balloon again.
      if (Error != null)
      {
        for (int i = 0; i < AddressInfoObjects.Length; i++)
        {
          // The match is on the output field id string, not on the control object. If no entry
          // matches, no balloon is shown, but the error is still cleared.
          if (AddressInfoObjects[i].Control == Error.Control)
          {
            AddressInfoObjects[i].Field.Focus();
            AddressInfoObjects[i].Field.ShowBalloon(Error.ShortMessage, Error.LongMessage);
            break;
          }
        }
        Error = null;
      }
    }
    /***************************************************************/

    public void SetError(MDSSISDataStore.ErrorInfo error_)
    {
      Error = error_;
    }

    /// <summary>
    /// Reports whether an output field id belongs to this dialog, so a caller can decide which
    /// dialog should show a given error. The list has to stay in step with the ids given to
    /// AddressInfoObjects in InitializeControls. A null or unknown id returns false.
    /// </summary>
    public static bool HasControlId(string control_)
    {
      // The list is rebuilt on every call. It holds 26 ids, one for each entry in
      // AddressInfoObjects.
      string[] controlIds = {
                          GlobalVerifyData.AddressObject.eOutputFields.OutBuilding.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutSubPremises.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutSubPremisesType.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutSubPremisesNumber.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutPremisesType.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutPremisesNumber.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfare.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfarePreDirection.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfareLeadingType.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfareName.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfareTrailingType.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutThoroughfarePostDirection.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfare.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfarePreDirection.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfareLeadingType.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfareName.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfareTrailingType.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutDependentThoroughfarePostDirection.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutPostBox.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutDoubleDependentLocality.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutDependentLocality.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutLocality.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutSubAdministrativeArea.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutAdministrativeArea.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutPostalCode.ToString(),
                          GlobalVerifyData.AddressObject.eOutputFields.OutSubNationalArea.ToString(),
                        };
      foreach (string cid in controlIds)
      {
        if (cid == control_)
        {
          return true;
        }
      }
      return false;
    }
  }
}
