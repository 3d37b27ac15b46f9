/*
 * Configures the address-input part of a WinForms editor for an SSIS pipeline component, and
 * declares the form's state and designer controls. Setup gathers the input combo boxes from their
 * group box, puts each one in the AddrsInObjects slot whose eInputFields value matches its name,
 * and registers its balloon tip. SetAddressControlData then copies saved values from Data into the
 * controls, and GetAddressControlData reads them back into Data.Address and Data.Opts. The address
 * inputs control the output section: after settings load, and on each call to
 * InputField_DropDownClosed, the output combos are enabled only if some address input names a real
 * column. Combo text that is empty or starts with '[', such as the added "[None]" entry, counts as
 * no selection everywhere.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Design;
using QuadeVik;
using System.Linq;

namespace DorbeTec
{
	public partial class GlobalPersonatorForm : MDSSISForm
    {
        #region Local Declarations

        /// <summary>
        /// Design-time metadata of the pipeline component; null until something assigns it.
        /// </summary>
        private IDTSComponentMetaData100 ComponentMetaData = null;
        private Connections Connections = null;
        /// <summary>
        /// InitializeAVInputControls fills this array, and each combo's slot is the integer value
        /// of its eInputFields member. Slots that no combo maps to stay null.
        /// </summary>
        private FieldInfo[] AddrsInObjects;
        private FieldInfo[] AddrsOutObjects;
        private FieldInfo[] NameInObjects;
        private FieldInfo[] NameOutObjects;
        private FieldInfo[] FilterObjects;
        private FieldInfo[] EmailInObjects;
        private FieldInfo[] EmailOutObjects;
        private FieldInfo[] PhoneInObjects;
        private FieldInfo[] PhoneOutObjects;
        /// <summary>
        /// readonly fixes only the reference; the dictionary's entries can still be added and
        /// removed.
        /// </summary>
        private readonly Dictionary<string, string> SeletedInputFields = new Dictionary<string, string>();
        private Dictionary<string, string> PostOutPutList = new Dictionary<string, string>();
        private Dictionary<string, string> PreOutPutList = new Dictionary<string, string>();

        /// <summary>
        /// Sized Max + 1, so every index from 0 through eFilter.Max is valid. The next three arrays
        /// use the same size, so one such index is in range for all four.
        /// </summary>
        private TextBox[] edOFNames = new TextBox[GlobalPersonatorData.NameObject.eFilter.Max + 1];
        private ComboBox[] cbOFPreBuilts = new ComboBox[GlobalPersonatorData.NameObject.eFilter.Max + 1];
        private TextBox[] edOFCustoms = new TextBox[GlobalPersonatorData.NameObject.eFilter.Max + 1];
        private Button[] bnOFCustoms = new Button[GlobalPersonatorData.NameObject.eFilter.Max + 1];
        #endregion

        #region Form Controls

        /// <summary>
        /// Designer-created controls follow; the address methods below find several of them by
        /// their Name strings, so renaming one changes behaviour, not just appearance.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip msMain;
        private ToolStripMenuItem mmFile;
        private ToolStripMenuItem cmdSaveCfg;
        private ToolStripMenuItem cmdOpenCfg;
        private ToolStripMenuItem mmRecentCfg;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem cmdSaveDSN;
        private ToolStripMenuItem cmdOpenDSN;
        private ToolStripMenuItem mmRecentDSN;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem cmdSaveAsDefault;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mmAdvancedConfiguration;
        private ToolStripMenuItem mmOptions;
        private ToolStripMenuItem mmDefaultLatLongFieldType;
        private ToolStripMenuItem mmLLFTDT_NUMERIC;
        private ToolStripMenuItem mmLLFTDT_DECIMAL;
        private ToolStripMenuItem mmLLFTDT_R4;
        private ToolStripMenuItem mmLLFTDT_R8;
        private ToolStripMenuItem mmLLFTDT_WSTR;
        private ToolStripMenuItem mmHelp;
        private ToolStripMenuItem mmHelpContents;
        private ToolStripSeparator mmHelpSeparator2;
        private ToolStripMenuItem mmHelpWebSite;
        private ToolStripSeparator mmHelpSeparator1;
        private ToolStripMenuItem mmHelpAbout;
        private MDTabControl tcTabControl;
        private MDTabPage tpName;
        private MDTabPage tpPassThrough;
        private CheckBox ptHeaderCheckbox;
        private Label stPTPassThrough;
        private DataGridView dgPTPassThrough;
        private DataGridViewCheckBoxColumn dcCheckboxColumn;
        private DataGridViewTextBoxColumn dcColumnName;
        private DataGridViewTextBoxColumn dcCurrentUsage;
        private DataGridViewTextBoxColumn dcDataType;
        private DataGridViewTextBoxColumn dcLength;
        private DataGridViewTextBoxColumn dcPrecision;
        private DataGridViewTextBoxColumn dcScale;
        private MDTabPage tpAddress;
        private MDTabPage tpOutputFilter;
        private GroupBox gbOutputFilter;
        private Label stOFFilter4;
        private TextBox edOFName4;
        private ComboBox cbOFPreBuilt4;
        private TextBox edOFCustom4;
        private Button bnOFCustom4;
        private Label stOFFilter3;
        private TextBox edOFName3;
        private ComboBox cbOFPreBuilt3;
        private TextBox edOFCustom3;
        private Button bnOFCustom3;
        private Label stOFFilter2;
        private TextBox edOFName2;
        private ComboBox cbOFPreBuilt2;
        private TextBox edOFCustom2;
        private Button bnOFCustom2;
        private Label stOFCustom;
        private Label stOFPreBuilt;
        private Label stOFName;
        private Label stOFFilter1;
        private TextBox edOFName1;
        private Label stOFCustomDesc;
        private Button bnOFCustom1;
        private TextBox edOFCustom1;
        private ComboBox cbOFPreBuilt1;
        private GroupBox gbOFResultCode;
        private LinkLabel lkOFResultCode;
        private MDFieldComboBox cbOFResultCode;
        private Label stOFResultCode;
        private GroupBox gbNSCompanyOutput;
        private MDFieldComboBox cbNOutCompany;
        private Label stNSOutCompany;
        private GroupBox gbNameOptions;
        private ComboBox cbGenderAggression;
        private Label label1;
        private ComboBox cbGenderPopulation;
        private Label label2;
        private ComboBox cbMiddleNameLogic;
        private Label stNOptDesc;
        private CheckBox bnCorrection;
        private Label stNameHint;
        private ComboBox cbNameHint;
        private Label stMiddleNameLogic;
        private GroupBox gbNSOutput;
        private Label stNSPrefix2;
        private Label stNSFirstName2;
        private Label stNSGender2;
        private Label stNSMiddle2;
        private Label stNSLast2;
        private Label stNSSuffix2;
        private Label stNSOutput1;
        private MDFieldComboBox cbNOutNamePrefix;
        private Label stNSPrefix;
        private MDFieldComboBox cbNOutGender2;
        private MDFieldComboBox cbNOutNameFirst;
        private MDFieldComboBox cbNOutNameSuffix2;
        private Label stNSFirst;
        private MDFieldComboBox cbNOutNameMiddle;
        private Label stNSOutput2;
        private Label stNSGender;
        private MDFieldComboBox cbNOutNameLast2;
        private Label stNSMiddle;
        private MDFieldComboBox cbNOutNamePrefix2;
        private MDFieldComboBox cbNOutNameFirst2;
        private MDFieldComboBox cbNOutGender;
        private MDFieldComboBox cbNOutNameMiddle2;
        private MDFieldComboBox cbNOutNameLast;
        private Label stNSLast;
        private Label stNSSuffix;
        private MDFieldComboBox cbNOutNameSuffix;
        private GroupBox gbNSInput;
        private Label stNSCompany;
        private MDFieldComboBox cbNInCompany;
        private Label stNSFullName;
        private MDFieldComboBox cbNInFullName;
        private Label stNSDesc;
        private MDTabPage tpPhone;
        private MDTabPage tpEmail;
        private MDTabControl tcAdditionalPanels;
        private MDTabPage mdTabPage2;
        private Panel panelAVFields2;
        private Label stPageBack1;
        private Label stPageNumber2;
        private Label stAdditionalAVDesc;
        private Button bnAVAddlOutColumns;
        private Button bnAVAddlBack;
        /// <summary>
        /// ToggleOutputFields rewrites this group box's Text and ForeColor to show whether any
        /// address input is selected.
        /// </summary>
        private GroupBox gbAVOutput;
        private Label stAdministrativeArea;
        private Label stDependentLocality;
        private Label stPostalCode;
        private Label stLocality;
        private MDFieldComboBox cbAVOutDependentLocality;
        private MDFieldComboBox cbAVOutPostalCode;
        private MDFieldComboBox cbAVOutLocality;
        private MDFieldComboBox cbAVOutAdministrativeArea;
        private Label stAVOutLongitude;
        private MDFieldComboBox cbAVOutLatitude;
        private Label stAVOutLatitude;
        private MDFieldComboBox cbAVOutCountryName;
        private Label stAVOutCountry;
        private MDFieldComboBox cbAVOutLongitude;
        private MDFieldComboBox cbAVOutAddressLine5;
        private Label stAVOutAddress6;
        private Label stAVOutAddress7;
        private Label stAVOutAddress5;
        private Label stAVOutAddress8;
        private MDFieldComboBox cbAVOutAddressLine6;
        private MDFieldComboBox cbAVOutAddressLine7;
        private MDFieldComboBox cbAVOutAddressLine8;
        private MDFieldComboBox cbAVOutOrganization;
        private Label stAVOutOrganization;
        private MDFieldComboBox cbAVOutAddressLine1;
        private Label stAVOutAddress1;
        private Label stAVOutAddress2;
        private MDFieldComboBox cbAVOutAddressLine2;
        private Label stAVOutAddress3;
        private MDFieldComboBox cbAVOutAddressLine3;
        private Label stAVOutAddress4;
        private MDFieldComboBox cbAVOutAddressLine4;
        private Label stOutISO3166_N;
        private Label stOutISO3166_3;
        private Label stOutISO3166_2;
        private MDFieldComboBox cbAVOutCountryNumber;
        private MDFieldComboBox cbAVOutCountryISO3;
        private MDFieldComboBox cbAVOutCountryCode;
        private Label stOutISO3166Country;
        private Label stOutAddressKey;
        private Label stOutAddressType;
        private Label stOutFormattedAddress;
        private MDFieldComboBox cbAVOutAddressKey;
        private MDFieldComboBox cbAVOutAddressType;
        private MDFieldComboBox cbAVOutFormattedAddress;
        private MDTabPage mdTabPage3;
        private Panel panelAVOutColumns;
        private Label stMoreOutputColumns;
        private Label label3;
        private Label stPageBack2;
        private Label stPageNumber3;
        private GroupBox gbRegional;
        private MDFieldComboBox cbAVOutPostBox;
        private Label stPostBox;
        private MDFieldComboBox cbAVOutDoubleDependentLocality;
        private Label stParsedPostalFacilityColumns;
        private MDFieldComboBox cbAVOutSubNationalArea;
        private Label stSubNationalArea;
        private MDFieldComboBox cbAVOutSubAdministrativeArea;
        private Label stSubAdministrativeArea;
        private Label stDoubleDependentLocality;
        private GroupBox gbDependentThoroughfare;
        private MDFieldComboBox cbAVOutDependentThoroughfarePostDirection;
        private MDFieldComboBox cbAVOutDependentThoroughfare;
        private Label stDependentThoroughfarePostDirection;
        private Label stDependentThoroughfare;
        private MDFieldComboBox cbAVOutDependentThoroughfarePreDirection;
        private Label stDependentThoroughfareTrailingType;
        private Label stDependentThoroughfarePreDirection;
        private MDFieldComboBox cbAVOutDependentThoroughfareTrailingType;
        private MDFieldComboBox cbAVOutDependentThoroughfareLeadingType;
        private Label stDependentThoroughfareName;
        private Label stDependentThoroughfareLeadingType;
        private MDFieldComboBox cbAVOutDependentThoroughfareName;
        private GroupBox gbSubPremises;
        private MDFieldComboBox cbAVOutSubPremises;
        private MDFieldComboBox cbAVOutBuilding;
        private Label stBuilding;
        private MDFieldComboBox cbAVOutSubPremisesType;
        private Label stSubPremisesType;
        private MDFieldComboBox cbAVOutSubPremisesNumber;
        private Label stSubPremisesNumber;
        private Label stSubPremises;
        private GroupBox gbThoroughfare;
        private Label stThoroughfarePostDirection;
        private MDFieldComboBox cbAVOutThoroughfarePostDirection;
        private Label stThoroughfareTrailingType;
        private MDFieldComboBox cbAVOutThoroughfareTrailingType;
        private Label stThoroughfareName;
        private MDFieldComboBox cbAVOutThoroughfareName;
        private Label stThoroughfareLeadingType;
        private MDFieldComboBox cbAVOutThoroughfareLeadingType;
        private Label stThoroughfarePreDirection;
        private MDFieldComboBox cbAVOutThoroughfarePreDirection;
        private Label stThoroughfare;
        private MDFieldComboBox cbAVOutThoroughfare;
        private Label stPremisesNumber;
        private MDFieldComboBox cbAVOutPremisesNumber;
        private Label stPremisesType;
        private MDFieldComboBox cbAVOutPremisesType;
        private Button bnAVOutColumnsBack;
        private GroupBox gbPhoneOptions;
        private RadioButton rbPOptFast;
        private RadioButton rbPOptRealTime;
        private Label label4;
        private MDFieldComboBox cbPOptCalling;
        private GroupBox gbPhoneOutput;
        private Label lbCallerID;
        private MDFieldComboBox cbPOutCallerID;
        private Label stPEOutPostalCode;
        private MDFieldComboBox cbPOutPostalCode;
        private Label stPEOutInternationalPhoneNumber;
        private MDFieldComboBox cbPOutInternationalPhoneNumber;
        private Label stPEOutCountryAbbreviation;
        private MDFieldComboBox cbPOutCountryAbbreviation;
        private Label stPEOutCarrier;
        private MDFieldComboBox cbPOutCarrier;
        private Label stPOutPhoneCountryDialingCode;
        private MDFieldComboBox cbPOutPhoneCountryDialingCode;
        private Label stPhoneSubscriberNumber;
        private MDFieldComboBox cbPOutPhoneSubscriberNumber;
        private Label stPEOutLongitude;
        private MDFieldComboBox cbPOutLatitude;
        private Label stPEOutLatitude;
        private MDFieldComboBox cbPOutLongitude;
        private Label stPELocality;
        private MDFieldComboBox cbPOutLocality;
        private MDFieldComboBox cbPOutAdministrativeArea;
        private Label stPEAdministrativeArea;
        private MDFieldComboBox cbPOutPhoneNumber;
        private MDFieldComboBox cbPOutCountryName;
        private Label stPEOutPhone;
        private Label stCountry;
        private MDFieldComboBox cbPOutLanguage;
        private Label stPELanguage;
        private MDFieldComboBox cbPOutPhoneInternationalPrefix;
        private MDFieldComboBox cbPOutUTC;
        private Label stPEInternationalPrefix;
        private Label stPEUTC;
        private MDFieldComboBox cbPOutPhoneNationPrefix;
        private Label stPENationalDestinationCode;
        private Label stPENationalSuffix;
        private Label stPEDST;
        private MDFieldComboBox cbPOutPhoneNationalDestinationCode;
        private MDFieldComboBox cbPOutDST;
        private Label stPhoneDesc;
        private GroupBox gbPhoneInput;
        private Label stPInCountryOfOrigin;
        private MDFieldComboBox cbPInCountryOfOrigin;
        private MDFieldComboBox cbPInPhoneCountry;
        private Label stPhoneDefaultCounrty;
        private Label stPEInCountry;
        private MDFieldComboBox cbPInCountry;
        private Label stPEInPhone;
        private MDFieldComboBox cbPInPhoneNumber;
        private GroupBox gbAdvancedEmail;
        private CheckBox bnEOptDomainCorrection;
        private GroupBox gbEmailInput;
        private MDFieldComboBox cbEInEmail;
        private Label stEInEmail;
        private GroupBox gbEmailOutput;
        private MDFieldComboBox cbEOutDateChecked;
        private Label stDateChecked;
        private Label stEOutMailBox;
        private Label stEOutEmail;
        private MDFieldComboBox cbEOutTopLevelDomainName;
        private MDFieldComboBox cbEOutEmailAddress;
        private MDFieldComboBox cbEOutMailboxName;
        private Label stEOutTopLevelDomainDesc;
        private Label stEOutDomain;
        private Label stEOutTopLevelDomain;
        private MDFieldComboBox cbEOutTopLevelDomain;
        private MDFieldComboBox cbEOutDomainName;
        private Label stOpOptions;
        private GroupBox gbEmailOptions;
        private Label lbETimeToWait;
        private NumericUpDown nudEOptTimeToWait;
        private RadioButton rbEOptRealTime;
        private RadioButton rbEOptFast;
        private Label label5;
        private MDFieldComboBox cbAVOutCountrySubdivisionCode;
        private PictureBox pbLogo;
        private Button cmdHelp;
        private Button cmdCancel;
        private LinkLabel lkNoLicense;
        private Button cmdOk;
        private Label stVersion;
        private Panel panelAVFields1;
        private GroupBox gbAddressOptions;
        private Label stAVOpDeliveryLines;
        private Label stAVOpDelimiter;
        private MDFieldComboBox cbAVOpDeliveryLines;
        private MDFieldComboBox cbAVOpDelimiter;
        private Label stAVOpScript;
        private MDFieldComboBox cbAVOpScript;
        /// <summary>
        /// ToggleOutputFields enables this button only while at least one address input column is
        /// chosen.
        /// </summary>
        private Button bnAVAdditionalColumns;
        private Label stAVInDesc;
        /// <summary>
        /// The address methods iterate the controls gathered from this group box as
        /// MDFieldComboBox. For every combo here except cbAVInDefaultCountry, the Name minus the
        /// cbAV prefix must be an eInputFields member name.
        /// </summary>
        private GroupBox gbAVInput;
        /// <summary>
        /// This combo's name is compared literally in several methods to keep it out of the field
        /// mapping, the InputFields dictionary and the output toggle.
        /// </summary>
        private MDFieldComboBox cbAVInDefaultCountry;
        private Label stAVInDefaultCountry;
        private Label stAVInCountry;
        private MDFieldComboBox cbAVInAdministrativeArea;
        private MDFieldComboBox cbAVInCountry;
        private Label stAVInAdministrativeArea;
        private Label stAVInAddress8;
        private Label stAVInOrganization;
        private MDFieldComboBox cbAVInPostalCode;
        private MDFieldComboBox cbAVInAddressLine8;
        private Label stAVInPostalCode;
        private MDFieldComboBox cbAVInOrganization;
        private Label stAVInAddress1;
        private MDFieldComboBox cbAVInAddressLine1;
        private Label stAVInLocality;
        private Label stAVInAddress7;
        private Label stAVInAddress2;
        private MDFieldComboBox cbAVInLocality;
        private MDFieldComboBox cbAVInAddressLine2;
        private MDFieldComboBox cbAVInAddressLine7;
        private Label stAVInAddress3;
        private Label stAVInAddress6;
        private MDFieldComboBox cbAVInAddressLine3;
        private Label stAVInAddress4;
        private MDFieldComboBox cbAVInAddressLine6;
        private MDFieldComboBox cbAVInAddressLine4;
        private Label stAVInAddress5;
        private MDFieldComboBox cbAVInAddressLine5;
        private Label label8;
        private CheckBox bnPOptCallerID;
        private Label stAVOpOrigin;
        private MDFieldComboBox cbAVOpOrigin;
        private ErrorProvider inputWarning;
        private ContextMenuStrip msOFPreBuilt;
        private ToolStripMenuItem mmOFPreBuiltDelete;
        private ContextMenuStrip msOFCustom;
        private ToolStripMenuItem mmOFCustomSaveAs;
        private ToolStripSeparator mmOFCustomSeparator1;
        private ToolStripMenuItem mmOFCustomUndo;
        private ToolStripSeparator mmOFCustomSeparator2;
        private ToolStripMenuItem mmOFCustomCut;
        private ToolStripMenuItem mmOFCustomCopy;
        private ToolStripMenuItem mmOFCustomPaste;
        private ToolStripMenuItem mmOFCustomDelete;
        private ToolStripSeparator mmOFCustomSeparator3;
        private ToolStripMenuItem mmOFCustomSelectAll;
        private Label label7;
        private GroupBox gbPersonatorActions;
        private CheckBox chkActCheck;
        private CheckBox chkActVerify;
        private Label stActions;
        private MDTabPage tpActions;
        private Label lbTimeToWait;
        private NumericUpDown nudPOptTimeToWait;
        #endregion

        /// <summary>
        /// The input step fills AVInputCtrlList and AddrsInObjects, which SetAVInputControlData,
        /// GetAVInputControlData and ToggleOutputFields read later. This setup must therefore run
        /// before any of them.
        /// </summary>
        private void InitializeAddressControls(List<FieldColumns> fieldList)
        {
            InitializeAVInputControls(fieldList);
            InitializeAVOutputControls(fieldList);
            InitializeAVOptionControls();
        }

        /// <summary>
        /// The input step finishes by refreshing the output section, so output combos end up
        /// enabled or disabled to match the loaded inputs.
        /// </summary>
        private void SetAddressControlData()
        {
            SetAVInputControlData();
            SetAVOutputControlData();
            SetAVOptionControlData();
        }

        private void GetAddressControlData()
        {
            // This must come first, because GetAVInputControlData recomputes Data.ProcessAddr,
            // which the check below reads.
            GetAVInputControlData();
            // Output selections are cleared on every save. When no address input is chosen, none
            // are read back, so an unused address section stores no outputs or options.
            Data.Address.SelectedOutputList.Clear();
            if (Data.ProcessAddr)
            {
                GetAVOutputControlData();
                GetAVOptionControlData();
            }
        }

        private void InitializeAVInputControls(List<FieldColumns> fieldList)
        {
            // GetCtrlsFromGrpBox receives AVInputCtrlList by reference and fills it with the group
            // box's controls.
            GetCtrlsFromGrpBox(this.gbAVInput, ref AVInputCtrlList);

            // One slot fewer than the combo count, because the default-country combo has no
            // eInputFields entry. For example, 14 combos would give 13 slots, indices 0 to 12. A
            // parsed enum value of 13 or more would throw IndexOutOfRangeException on the
            // assignment below.
            AddrsInObjects = new FieldInfo[((AVInputCtrlList.Count) - 1)];
            foreach (MDFieldComboBox fieldCombo in AVInputCtrlList)
            {
                // Stripping the prefix turns, for example, cbAVInLocality into InLocality. That
                // string is both the enum member name and the key later stored in
                // Data.Address.InputFields.
                string ctrlName = fieldCombo.Name.Replace("cbAV", "");

                // We aren't doing anything with the country right now.
                if (!ctrlName.Equals("InDefaultCountry"))
                {
                    // Enum.Parse matches case-sensitively and throws ArgumentException when the
                    // stripped name is not an eInputFields member. The index check skips only
                    // members with negative values.
                    int index = (int)Enum.Parse(typeof(GlobalPersonatorData.AddressObject.eInputFields), ctrlName);
                    if (index >= 0)
                    {
                        AddrsInObjects[index] = new FieldInfo(fieldCombo, ctrlName);
                    }
                }
                // Resource keys come from replacing cbAV with A and appending the characters 1 and
                // 2, so cbAVInLocality looks up AInLocality1 and AInLocality2. Unlike the field
                // mapping, this step also runs for the default-country combo.
                string bName = fieldCombo.Name.Replace("cbAV", "A");

                BalloonTipsList.Add(new ControlBalloonInfo(fieldCombo, (GetLocalizedString(bName+'1')), GetLocalizedString(bName+'2')));

            }
            // Runs only after every combo has been placed, so the array is complete when it is
            // passed on with the available column list.
            this.InitializeFieldObjects(AddrsInObjects, fieldList);

            // Populate the default country dropdown list
            PopulateEnumComboBoxFromResource(cbAVInDefaultCountry, typeof(GlobalPersonatorData.eCountryOfOrigin), "gvcCty");
        }

        /// <summary>
        /// Restores saved input column names into the combos, then restores the default country,
        /// then brings the output section in line with the result.
        /// </summary>
        private void SetAVInputControlData()
        {
            foreach (MDFieldComboBox fieldCombo in AVInputCtrlList)
            {
                string ctrlName = fieldCombo.Name.Replace("cbAV", "");
                if (!ctrlName.Equals("InDefaultCountry"))
                {
                    // Gives each field combo a "[None]" choice. Text starting with '[' is read
                    // back as no selection, so choosing it clears the field.
                    fieldCombo.AddSpecialField("[None]", false);
                    int index = (int)Enum.Parse(typeof(GlobalPersonatorData.AddressObject.eInputFields), ctrlName);
                    // Only names present in InputFields receive text. A combo with no saved column
                    // keeps the text it already had.
                    if (index >= 0)
                        if (Data.Address.InputFields.ContainsKey(ctrlName))
                            AddrsInObjects[index].Field.Text = Data.Address.InputFields[ctrlName];
                }
            }
            // None means no default is stored. Otherwise FindItem locates the item whose tag value
            // equals the enum's integer, and that item is selected.
            if (Data.Opts.AddrDefaultCountry != GlobalPersonatorData.eCountryOfOrigin.None)
                cbAVInDefaultCountry.SelectedIndex = MDStringTagItem.FindItem(cbAVInDefaultCountry.Items, (int)Data.Opts.AddrDefaultCountry);

            // Called directly with a null sender. The cast in the handler yields null, the
            // default-country guard is passed over, and ToggleOutputFields runs against the
            // restored inputs.
            this.InputField_DropDownClosed(null, null);
        }

        /// <summary>
        /// Rebuilds the saved input map from scratch. ProcessAddr ends true only if at least one
        /// combo holds a real column name, and GetAddressControlData uses it to decide whether to
        /// read outputs.
        /// </summary>
        private void GetAVInputControlData()
        {
            Data.ProcessAddr = false;
            Data.Address.InputFields.Clear();
            foreach (MDFieldComboBox fieldCombo in AVInputCtrlList)
            {
                string ctrlName = fieldCombo.Name.Replace("cbAV", "");
                string ctrlText = fieldCombo.Text;
                if (!ctrlName.Equals("InDefaultCountry"))
                {
                    // Empty text and bracketed entries such as [None] count as unset. Testing for
                    // empty text first keeps ctrlText[0] from throwing on an empty string.
                    if (ctrlText != "" && ctrlText[0] != '[')
                    {
                        // Keys are control names after prefix removal, and Dictionary.Add throws
                        // on a duplicate key, so no two combos may reduce to the same name.
                        Data.Address.InputFields.Add(ctrlName, ctrlText);
                        Data.ProcessAddr = true;
                    }
                }
            }

            // Reset before reading, so a cleared or bracketed combo stores None rather than the
            // country saved earlier.
            Data.Opts.AddrDefaultCountry = GlobalPersonatorData.eCountryOfOrigin.None;
            if (cbAVInDefaultCountry.Text != "" && cbAVInDefaultCountry.Text[0] != '[')
                Data.Opts.AddrDefaultCountry = (GlobalPersonatorData.eCountryOfOrigin)((MDStringTagItem)cbAVInDefaultCountry.SelectedItem).Value;
        }

        /// <summary>
        /// Ignores the default-country combo, because that setting does not decide whether address
        /// output columns are available; any other caller causes a refresh of the output section.
        /// </summary>
        private void InputField_DropDownClosed(object sender, EventArgs e)
        {
            // A direct cast: a null sender gives null, while a sender of any other control type
            // would throw InvalidCastException.
            MDFieldComboBox input = (MDFieldComboBox)sender;
            if (input != null && input.Name.Equals("cbAVInDefaultCountry")) return;
            ToggleOutputFields();
        }

        /// <summary>
        /// Applies one flag to the whole output section. The flag is true when any address input
        /// other than the default country holds a real column name.
        /// </summary>
        private void ToggleOutputFields()
        {
            bool bSet = false;

            // Check if there are any input fields set
            foreach (MDFieldComboBox ctl in AVInputCtrlList)
            {
                if (!ctl.Name.Equals("cbAVInDefaultCountry") && ctl.Text != "" && ctl.Text[0] != '[')
                {
                    bSet = true;
                    // One valid input is enough to enable output, so the scan stops at the first
                    // one found.
                    break;
                }
            }

            // Based on input, toggle the output settings...
            gbAVOutput.Text = GetLocalizedString("OutputColumns");
            // The title and colour for the enabled state are set first, and the block below
            // replaces them with the grey "no input" state when no input was found.
            gbAVOutput.ForeColor = Color.Blue;
            bnAVAdditionalColumns.Enabled = bSet;
            if (!bSet)
            {
                gbAVOutput.Text = GetLocalizedString("NoInputAddressSpecified");
                gbAVOutput.ForeColor = Color.Gray;
            }
            // Every output combo follows the same flag, so output columns can be chosen only while
            // there is address input to process.
            foreach (MDFieldComboBox ctl in this.AVOutputCtrlList)
            {
                ctl.Enabled = bSet;
            }
        }
    }
}
