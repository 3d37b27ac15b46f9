/*
 * Lets a user set up a data-flow component through tabbed pages: name parsing, address
 * verification, geocoding, phone and email, pass-through columns and output filtering. The
 * constructor loads settings and package variables, builds the controls, reads the component
 * metadata into Data and fills the name tab from the first input's virtual columns.
 * SecondaryInitialization then fills the remaining tabs, may load a default settings file, and
 * replays selection handlers so dependent controls match. On the first activation, the license or
 * customer id is checked for the current processing mode. Name combos move to and from Data
 * through NameObjects.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using TalriRex.Forms;
using TalriRex.Resources;
using QuadeVik;
using Microsoft.Win32;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;


namespace ValtaLia
{
    public partial class EVCForm : MDSSISForm
    {
        /// <summary>
        /// Metadata of the component being edited. Both the virtual input columns (always from
        /// InputCollection[0]) and the initial contents of Data are read from it.
        /// </summary>
        private IDTSComponentMetaData100 ComponentMetaData;
        /// <summary>
        /// Connection collection handed to the constructor and kept for the life of the form.
        /// </summary>
        private Connections Connections;

        /// <summary>
        /// In-memory copy of the component configuration. It is filled from the metadata in the
        /// constructor and can be replaced by the default settings file in SecondaryInitialization.
        /// GetNameControlData writes the combo selections back into it.
        /// </summary>
        private EVCData Data = new EVCData();

        /// <summary>
        /// Built in InitializeNameControls with 16 entries that are matched to Data.Name by
        /// position: entries 0 and 1 are the two input fields, and entries 2 to 15 are output
        /// fields 0 to 13. It is null until that method runs, so SetNameControlData and
        /// GetNameControlData must not be called earlier.
        /// </summary>
        private FieldInfo[] NameObjects;
        /// <summary>
        /// Field mappings for the address, geocode, phone/email and filter tabs, presumably built
        /// by their Initialize methods during SecondaryInitialization.
        /// </summary>
        private FieldInfo[] AddressObjects;
        private FieldInfo[] GeoCodeObjects;
        private FieldInfo[] PhoneEmailObjects;
        private FieldInfo[] FilterObjects;

        private TextBox[] edOFNames;
        private ComboBox[] cbOFPreBuilts;
        private TextBox[] edOFCustoms;
        private Button[] bnOFCustoms;

        private IContainer components;
        private MDTabControl tcTabControl;
        private MDTabPage tpNameSplit;
        private MDTabPage tpAddressVerify;
        private MDTabPage tpPhoneEmail;
        private MDTabPage tpPassThrough;
        private Button cmdOk;
        private Button cmdCancel;
        private PictureBox pbLogo;
        private Label stNSDesc;
        private Label stNSFullName;
        private MDFieldComboBox cbNSFullName;
        private Label stNSOutput1;
        private Label stNSOutput2;
        private Label stNSPrefix;
        private MDFieldComboBox cbNSPrefix1;
        private Label stNSFirst;
        private MDFieldComboBox cbNSFirst1;
        private Label stNSMiddle;
        private MDFieldComboBox cbNSMiddle1;
        private Label stNSLast;
        private MDFieldComboBox cbNSLast1;
        private Label stNSSuffix;
        private MDFieldComboBox cbNSSuffix1;
        private Label stNSGender;
        private MDFieldComboBox cbNSGender1;
        private MDFieldComboBox cbNSPrefix2;
        private MDFieldComboBox cbNSFirst2;
        private MDFieldComboBox cbNSMiddle2;
        private MDFieldComboBox cbNSLast2;
        private MDFieldComboBox cbNSSuffix2;
        private MDFieldComboBox cbNSGender2;
        private Label stAVDesc;
        private Label stAVOutAddress;
        private MDFieldComboBox cbAVOutAddress;
        private Label stAVOutAddress2;
        private MDFieldComboBox cbAVOutAddress2;
        private Label stAVOutCity;
        private MDFieldComboBox cbAVOutCity;
        private Label stAVOutState;
        private MDFieldComboBox cbAVOutState;
        private Label stAVOutzip;
        private MDFieldComboBox cbAVOutZip;
        private Button bnAVOptions;
        private Button bnAVAdditionalInfo;
        private Label stPEDesc;
        private Label stPEInPhone;
        private MDFieldComboBox cbPEInPhone;
        private Label stPEAreaCode;
        private MDFieldComboBox cbPEAreaCode;
        private Label stPEPrefix;
        private MDFieldComboBox cbPEPrefix;
        private Label stPESuffix;
        private MDFieldComboBox cbPESuffix;
        private Label stPEExtension;
        private MDFieldComboBox cbPEExtension;
        private Label stPTDesc;
        private DataGridView dgPTPassThrough;
        private Button bnPTCheckAll;
        private Button bnPTCheckNone;
        private MenuStrip msMain;
        private ToolStripMenuItem mmFile;
        private ToolStripMenuItem cmdSaveCfg;
        private ToolStripMenuItem cmdOpenCfg;
        private ToolStripSeparator mmFileSeparator1;
        private ToolStripMenuItem cmdSaveDSN;
        private ToolStripMenuItem cmdOpenDSN;
        private Label stNSSalutation;
        private MDFieldComboBox cbNSSalutation;
        private MDTabPage tpOutputFilter;
        private Label stOFResultCode;
        private MDFieldComboBox cbOFResultCode;
        private Button bnOFCustom1;
        private TextBox edOFCustom1;
        private ComboBox cbOFPreBuilt1;
        private Label stPEEmail;
        private MDFieldComboBox cbPEEmail;
        private MDFieldComboBox cbPEInEmail;
        private Label stPEInEmail;
        private Label stOFCustomDesc;
        private Button bnNSOptions;
        private Button bnPEOptions;
        private GroupBox gbNSInput;
        private Button button9;
        private TextBox textBox10;
        private Label label9;
        private GroupBox gbNSOutput;
        private GroupBox gbAVOutput;
        private GroupBox gbAVInput;
        private Label stAVInLast;
        private MDFieldComboBox cbAVInLast;
        private Label stAVInCompany;
        private MDFieldComboBox cbAVInCompany;
        private Label stAVInAddress;
        private MDFieldComboBox cbAVInAddress;
        private Label stAVInAddress2;
        private MDFieldComboBox cbAVInAddress2;
        private Label stAVInCity;
        private MDFieldComboBox cbAVInCity;
        private Label stAVInState;
        private MDFieldComboBox cbAVInState;
        private Label stAVInZip;
        private MDFieldComboBox cbAVInZip;
        private Button button3;
        private TextBox textBox1;
        private Label label4;
        private GroupBox gbPEOutputPhone;
        private GroupBox gbPEOutputEmail;
        private GroupBox gbPEInputPhone;
        private GroupBox gbOFResultCode;
        private GroupBox gbOutputFilter;
        private DataGridViewCheckBoxColumn dcPassThrough;
        private DataGridViewTextBoxColumn dcColumnName;
        private DataGridViewTextBoxColumn dcCurrentUsage;
        private DataGridViewTextBoxColumn dcDataType;
        private DataGridViewTextBoxColumn dcLength;
        private DataGridViewTextBoxColumn dcPrecision;
        private DataGridViewTextBoxColumn dcScale;
        private ToolStripMenuItem mmOptions;
        private ToolStripMenuItem mmDefaultFieldType;
        private ToolStripMenuItem mmDFTDT_STR;
        private ToolStripMenuItem mmDFTDT_TEXT;
        private ToolStripMenuItem mmDFTDT_WSTR;
        private ToolStripMenuItem mmDefaultLatLongFieldType;
        private ToolStripMenuItem mmDFTDT_NTEXT;
        private ToolStripMenuItem mmLLFTDT_NUMERIC;
        private ToolStripMenuItem mmLLFTDT_R4;
        private ToolStripMenuItem mmLLFTDT_R8;
        private ToolStripMenuItem mmLLFTDT_STR;
        private ToolStripMenuItem mmLLFTDT_TEXT;
        private ToolStripMenuItem mmLLFTDT_WSTR;
        private ToolStripMenuItem mmLLFTDT_NTEXT;
        private MDFieldComboBox cbAVOutCountry;
        private Label stAVOutCountry;
        private ToolStripMenuItem mmRecentCfg;
        private ToolStripMenuItem mmRecentDSN;
        private Button cmdHelp;
        private ToolStripSeparator mmFileSeparator2;
        private ToolStripMenuItem cmdSaveAsDefault;
        private GroupBox gbPEInputEmail;
        private ToolStripMenuItem mmLLFTDT_DECIMAL;
        private Label stAVInCountry;
        private MDFieldComboBox cbAVInCountry;
        private Label stVersion;
        private MDTabPage tpGeoCode;
        private ToolStripMenuItem mmAdvancedConfiguration;
        private ToolStripSeparator mmFileSeparator3;
        private Button bnAVInputColumns;
        private MDFieldComboBox cbAVOutAddressKey;
        private Label stAVOutAddressKey;
        private Label stPEFormat;
        private ComboBox cbPEFormat;
        private MDFieldComboBox cbPEOutPhone;
        private Label stPEOutPhone;
        private Button bnPEOutputColumns;
        private GroupBox gbGCOutput;
        private MDFieldComboBox cbGCOutLongitude;
        private Label stGCOutLongitude;
        private MDFieldComboBox cbGCOutLatitude;
        private Label stGCOutLatitude;
        private GroupBox gbGCInput;
        private Label stGCDesc;
        private MDFieldComboBox cbGCInAddressKey;
        private RadioButton rbGCInputAddress;
        private RadioButton rbGCAddressKey;
        private Label stGCInputAddress;
        private RadioButton rbGCAddressObject;
        private Label stGCInAddress;
        private MDFieldComboBox cbGCInAddress;
        private Label stGCInAddress2;
        private MDFieldComboBox cbGCInAddress2;
        private Label stGCInCity;
        private MDFieldComboBox cbGCInCity;
        private Label stGCInState;
        private MDFieldComboBox cbGCInState;
        private Label stGCInZip;
        private MDFieldComboBox cbGCInZip;
        private Button bnGCOutputColumns;
        private LinkLabel lkOFResultCodeDesc;
        private RadioButton rbGCNotGeoCode;
        private GroupBox gbGCResolution;
        private Label stGCResolution;
        private Label stGCLow;
        private Label stGCMedium;
        private Label stGCHigh;
        private PictureBox pbGCNone;
        private PictureBox pbGCMedium;
        private PictureBox pbGCLow;
        private PictureBox pbGCHigh;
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
        private ToolStripMenuItem mmHelp;
        private ToolStripMenuItem mmHelpContents;
        private ToolStripSeparator mmHelpSeparator2;
        private ToolStripMenuItem mmHelpWebSite;
        private ToolStripSeparator mmHelpSeparator1;
        private ToolStripMenuItem mmHelpAbout;
        private PictureBox pbGCHighCan;
        private PictureBox pbGCMediumCan;
        private PictureBox pbGCLowCan;
        private PictureBox pbGCNoneCan;
        private Label stGCLowCan;
        private Label stGCMediumCan;
        private Label stGCHighCan;
        private Label stGCResolutionCan;
        private CheckBox bnOFEmptyResults;
        private LinkLabel lkCommunityEdition0;
        private LinkLabel lkCommunityEdition1;
        private LinkLabel lkCommunityEdition2;
        private LinkLabel lkCommunityEdition3;
        private LinkLabel lkCommunityEdition4;
        private LinkLabel lkCommunityEdition5;
        private Label stSelectOutput;
        private Label stNSStdCompanyName;
        private MDFieldComboBox cbNSStdCompanyName;
        private Label stNSCompanyName;
        private MDFieldComboBox cbNSCompanyName;
        private GroupBox gbGCReprocessInput;
        private MDFieldComboBox cbGCInLongitude;
        private Label stGInlLongitude;
        private MDFieldComboBox cbGCInLatitude;
        private Label stGInLatitude;
        private Label stGCInputInfo;
        private MDFieldComboBox cbAVOutNorviraDataAddressKeyBase;
        private Label stAVOutNorviraDataAddressKeyBase;
        private MDFieldComboBox cbAVOutNorviraDataAddressKey;
        private Label stAVOutNorviraDataAddressKey;

        /// <summary>
        /// Activated fires every time the form regains focus, so this flag limits the license check
        /// in EVCForm_Activated to the first activation.
        /// </summary>
        private bool firstActivation = true;

        /// <summary>
        /// The order of steps matters. Settings must be loaded before the controls are built and
        /// positioned, because the link visibility and the window position read from them. Data
        /// must be loaded before the name tab is set up, because SetNameControlData copies from
        /// Data.Name.
        /// </summary>
        public EVCForm(IDTSComponentMetaData100 componentMetaData_, Connections connections_, Variables variables_)
        {
            ComponentMetaData = componentMetaData_;
            Connections = connections_;

            // Registered before any control is created, so text pulled from the QuadeVik
            // resources is localized from the start.
            SetQuadeVikResourceAssembly(typeof(QuadeVikLoc));

            // Load settings

            Settings.Load(null);
            // Package variables are passed to the settings. The activation check later prefers
            // Settings.VariableLicense over Settings.License when it is not null or empty.
            Settings.LoadVariables(variables_);


            // Setup Form

            InitializeComponent();
            // This runs after InitializeComponent because it searches the created controls by
            // name. Passing false sets visibility only and leaves the links' visited state alone.
            ToggleCommunityLables(false);
            UpdateRecentlyUsedMenus();
            // Restores the saved position of this window. A matching save for this form is not
            // made in the code here, unlike the CommunityEdition dialog.
            Settings.SetWindowPos(this, EVCSettings.eForms.EVC);

            // Data is filled from the component metadata before any tab reads from it. The second
            // argument is passed as null.
            Data.LoadFromMetaData(ComponentMetaData, null);

            // Setup Name Tab

            IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
            // The name tab is set up only here, in the constructor. SecondaryInitialization, which
            // also runs when a saved configuration is opened, does not rebuild it.
            InitializeNameControls(virtualColumns);

            // Set Menu Data

            SetMenuControlData();

            // secondary initialization, also called when user opens a saved configuration

            SecondaryInitialization();
        }

        /// <summary>
        /// Walks tab indexes 0 to TabCount-1 and searches the whole control tree for a control
        /// named lkCommunityEdition plus the index. For example, with six tabs it looks for
        /// lkCommunityEdition0 through lkCommunityEdition5. Each match is shown only in community
        /// mode. When visited is true, it is also marked as visited; when false, the visited state
        /// is left as it was.
        /// </summary>
        private void ToggleCommunityLables(bool visited)
        {
            for(int i = 0; i < tcTabControl.TabCount; ++i)
            {
                Control[] aControls = Controls.Find("lkCommunityEdition"+i.ToString(), true);
                foreach (LinkLabel aControl in aControls)
                {
                    aControl.Visible = Settings.IsCommunityMode();
                    if (visited) { aControl.LinkVisited = true; }
                }
            }
        }

        /// <summary>
        /// Sets up every tab except the name tab. When Data carries no version, it may overlay the
        /// shared default configuration. It then replays four selection handlers so that dependent
        /// controls reflect the current choices.
        /// </summary>
        private void SecondaryInitialization()
        {

            // Reads the custom build-number attribute of the running assembly. Indexing [0]
            // requires the assembly to carry exactly that attribute; otherwise this line throws.
            object[] fileVersionAttrribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            stVersion.Text = string.Format("Version: {0}", ((AssemblyBuildNumber)fileVersionAttrribs[0]).BuildNumber);

            // The virtual columns are fetched again so the tabs are populated from the current
            // upstream column list of the first input.
            IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;

            // setup address panel

            InitializeAddressControls(virtualColumns);

            // setup geocode panel

            InitializeGeoCodeControls(virtualColumns);

            // Setup Phone Email Tab

            InitializePhoneEmailControls(virtualColumns);

            // setup pass-through tab

            InitializePassThroughControls(virtualColumns);

            // setup output/filter tab
            InitializeOutputFilterControls(virtualColumns);

            // The default settings file is considered only when Data.Version is an empty string
            // and the file exists under the common application data folder. The path is built by
            // string concatenation, so the same text must be used here and in the LoadFromXml call
            // below.
            if ((Data.Version == "") && File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/EVC/EVC.SSIS.DefaultSettings.Config"))
            {
                // If LoadFromXml returns false, nothing else in this block runs, and the controls
                // keep the values they got from the metadata.
                if (Data.LoadFromXml(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/EVC/EVC.SSIS.DefaultSettings.Config"))
                {
                    // After loading, the character field types are converted to
                    // Opts.OutputDataType, and the numeric (latitude/longitude) field types to
                    // Opts.OutputLatLongDataType.
                    Data.ChangeCharacterFieldType(Data.Opts.OutputDataType);
                    Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
                    // Data changed after the tabs were populated, so the controls and the menu
                    // state are refreshed from it. In community mode, the community display
                    // controls are set up in between.
                    SetControlData();
                    if (Settings.IsCommunityMode())
                    {
                        InitializeCommunityDisplayControls();
                    }
                    SetMenuControlData();
                }
            }

            // Each handler is called directly with null sender and arguments, so the controls that
            // depend on these inputs are updated without a user selection. The handlers must
            // therefore not use their arguments.
            cbAVInAddress_SelectedIndexChanged(null, null);
            cbGCInAddress_SelectedIndexChanged(null, null);            
            cbPEInEmail_SelectedIndexChanged(null, null);
            cbPEInPhone_SelectedIndexChanged(null, null);

        }

        /// <summary>
        /// On the first activation only, checks whether the product can run in the configured
        /// processing mode. When something is wrong, it offers to open the Advanced Configuration
        /// screen, which is reached through its menu click handler with null arguments.
        /// </summary>
        private void EVCForm_Activated(object sender, EventArgs e)
        {
            if (firstActivation)
            {
                firstActivation = false;
                // The license string from a package variable overrides the one stored in settings.
                // The customer id is used only by the two web modes.
                int customerId = Settings.GetCustomerId();
                string license = Settings.License;
                if (!string.IsNullOrEmpty(Settings.VariableLicense)) { license = Settings.VariableLicense; }

                // Dlls mode tests the license string itself. Each failure result shows its own
                // Yes/No message, and Yes opens the advanced configuration; any other result,
                // including a passing test, shows nothing.
                if (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls)
                {
                    switch (Settings.TestLicense(license))
                    {
                        case EVCSettings.eLicenseTest.DllsMissing:
                            if (MDMessageBox.Show("One or more DLLs are missing. Please ensure that the product has been installed correctly.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?", "Invalid or Missing DLLs", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                            {
                                mmAdvancedConfiguration_Click(null, null);
                            }
                            break;
                        case EVCSettings.eLicenseTest.LicenseMissing:
                            if (MDMessageBox.Show("The license string is either missing or invalid.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?", "Invalid or Missing License String", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                            {
                                mmAdvancedConfiguration_Click(null, null);
                            }
                            break;
                        case EVCSettings.eLicenseTest.LicenseExpired:
                            if (MDMessageBox.Show("Your license string has expired.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?", "Expired License String", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                            {
                                mmAdvancedConfiguration_Click(null, null);
                            }
                            break;
                        case EVCSettings.eLicenseTest.NotEnterprise:
                            if (MDMessageBox.Show("Your license string does not contain an activation for SSIS components. Please contact Norvira DATA at 800-555-0199 for a new license.\n\nWould you like to go to the Advanced Configuration screen to enter a new license?", "Invalid License String", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                            {
                                mmAdvancedConfiguration_Click(null, null);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (Settings.ProcessingMode == EVCSettings.eProcessingMode.WebServices)
                {
                    if ((customerId == 0)&&(MDMessageBox.Show("The license string is either missing or invalid.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?", "Invalid or Missing License String", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes))
                    {
                        mmAdvancedConfiguration_Click(null, null);
                    }
                }
                else if (Settings.ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                {
                    if ((Settings.WAUseWebServiceOnFailure)&&(customerId == 0) && (MDMessageBox.Show("The license string is either missing or invalid.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?", "Invalid or Missing License String", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes))
                    {
                        mmAdvancedConfiguration_Click(null, null);
                    }
                }
                else if (license == "")
                {
                    CommunityEditionForm form = new CommunityEditionForm();
                    Settings.SetWindowPos(form, EVCSettings.eForms.CommunityEdition);
                    // OK in the dialog opens the advanced configuration. The dialog's window
                    // position is saved whatever result it returns.
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        mmAdvancedConfiguration_Click(null, null);
                    }
                    Settings.SaveWindowPos(form, EVCSettings.eForms.CommunityEdition);
                }
            }
        }

        /// <summary>
        /// Marks every community link label as visited, so all tabs show the same state, and then
        /// opens the help URL through the shell.
        /// </summary>
        private void lkCommunityEdition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToggleCommunityLables(true);
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.CommunityEditionHtm);
        }

        /// <summary>
        /// Builds the mapping between name-tab combos and Data.Name field names, fills the combos
        /// from the virtual input columns, adds a "[None]" entry to the two input combos, and
        /// finally loads the current Data values into them.
        /// </summary>
        private void InitializeNameControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // create object array
            NameObjects = new FieldInfo[16];
            // Each FieldInfo pairs a combo with the enum member name of its field as a string. For
            // example, cbNSLast1 is paired with "NOutLast1".
            NameObjects[0] = new FieldInfo(cbNSFullName, EVCData.NameObject.eInputFields.NInFullName.ToString());
            NameObjects[1] = new FieldInfo(cbNSCompanyName, EVCData.NameObject.eInputFields.NInCompanyName.ToString());
            NameObjects[2] = new FieldInfo(cbNSPrefix1, EVCData.NameObject.eOutputFields.NOutPrefix1.ToString());
            NameObjects[3] = new FieldInfo(cbNSFirst1, EVCData.NameObject.eOutputFields.NOutFirst1.ToString());
            NameObjects[4] = new FieldInfo(cbNSMiddle1, EVCData.NameObject.eOutputFields.NOutMiddle1.ToString());
            NameObjects[5] = new FieldInfo(cbNSLast1, EVCData.NameObject.eOutputFields.NOutLast1.ToString());
            NameObjects[6] = new FieldInfo(cbNSSuffix1, EVCData.NameObject.eOutputFields.NOutSuffix1.ToString());
            NameObjects[7] = new FieldInfo(cbNSGender1, EVCData.NameObject.eOutputFields.NOutGender1.ToString());
            NameObjects[8] = new FieldInfo(cbNSPrefix2, EVCData.NameObject.eOutputFields.NOutPrefix2.ToString());
            NameObjects[9] = new FieldInfo(cbNSFirst2, EVCData.NameObject.eOutputFields.NOutFirst2.ToString());
            NameObjects[10] = new FieldInfo(cbNSMiddle2, EVCData.NameObject.eOutputFields.NOutMiddle2.ToString());
            NameObjects[11] = new FieldInfo(cbNSLast2, EVCData.NameObject.eOutputFields.NOutLast2.ToString());
            NameObjects[12] = new FieldInfo(cbNSSuffix2, EVCData.NameObject.eOutputFields.NOutSuffix2.ToString());
            NameObjects[13] = new FieldInfo(cbNSGender2, EVCData.NameObject.eOutputFields.NOutGender2.ToString());
            NameObjects[14] = new FieldInfo(cbNSSalutation, EVCData.NameObject.eOutputFields.NOutSalutation.ToString());
            NameObjects[15] = new FieldInfo(cbNSStdCompanyName, EVCData.NameObject.eOutputFields.NOutStdCompanyName.ToString());

            // populate controls
            InitializeFieldObjects(NameObjects, virtualColumns_);
            // The special "[None]" entry is added only to the two input combos, after the column
            // list has been filled.
            cbNSFullName.AddSpecialField("[None]", false);
            cbNSCompanyName.AddSpecialField("[None]", false);

            // set fields
            SetNameControlData();
        }

        /// <summary>
        /// Copies Data.Name into the combos by position. Input fields 0 and 1 go to NameObjects[0]
        /// and [1], and output field k goes to NameObjects[k+2]. For example, output field 3 lands
        /// in NameObjects[5], which is cbNSLast1. It then disables the company combos outside Dlls
        /// mode and refreshes the controls that depend on the input name choice.
        /// </summary>
        private void SetNameControlData()
        {
            // set fields
            SetFieldControlData(NameObjects[0], Data.Name.InputFields[0]);
            SetFieldControlData(NameObjects[1], Data.Name.InputFields[1]);
            SetFieldControlData(NameObjects[2], Data.Name.OutputFields[0]);
            SetFieldControlData(NameObjects[3], Data.Name.OutputFields[1]);
            SetFieldControlData(NameObjects[4], Data.Name.OutputFields[2]);
            SetFieldControlData(NameObjects[5], Data.Name.OutputFields[3]);
            SetFieldControlData(NameObjects[6], Data.Name.OutputFields[4]);
            SetFieldControlData(NameObjects[7], Data.Name.OutputFields[5]);
            SetFieldControlData(NameObjects[8], Data.Name.OutputFields[6]);
            SetFieldControlData(NameObjects[9], Data.Name.OutputFields[7]);
            SetFieldControlData(NameObjects[10], Data.Name.OutputFields[8]);
            SetFieldControlData(NameObjects[11], Data.Name.OutputFields[9]);
            SetFieldControlData(NameObjects[12], Data.Name.OutputFields[10]);
            SetFieldControlData(NameObjects[13], Data.Name.OutputFields[11]);
            SetFieldControlData(NameObjects[14], Data.Name.OutputFields[12]);
            SetFieldControlData(NameObjects[15], Data.Name.OutputFields[13]);

            // In any mode other than Dlls, both company name combos are disabled. In Dlls mode,
            // their Enabled state is left untouched here.
            if (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls)
            {
                cbNSCompanyName.Enabled = false;
                cbNSStdCompanyName.Enabled = false;
            }
            // Called with null arguments so that the controls depending on the selected input name
            // are updated right after the values are set.
            cbInName_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// The reverse of SetNameControlData, using the same position mapping. Each ref argument
        /// lets GetFieldControlData replace the array element inside Data.Name directly. The two
        /// methods must be changed together, or fields will be read from and written to different
        /// combos.
        /// </summary>
        private void GetNameControlData()
        {
            // set fields
            GetFieldControlData(NameObjects[0], ref Data.Name.InputFields[0]);
            GetFieldControlData(NameObjects[1], ref Data.Name.InputFields[1]);
            GetFieldControlData(NameObjects[2], ref Data.Name.OutputFields[0]);
            GetFieldControlData(NameObjects[3], ref Data.Name.OutputFields[1]);
            GetFieldControlData(NameObjects[4], ref Data.Name.OutputFields[2]);
            GetFieldControlData(NameObjects[5], ref Data.Name.OutputFields[3]);
            GetFieldControlData(NameObjects[6], ref Data.Name.OutputFields[4]);
            GetFieldControlData(NameObjects[7], ref Data.Name.OutputFields[5]);
            GetFieldControlData(NameObjects[8], ref Data.Name.OutputFields[6]);
            GetFieldControlData(NameObjects[9], ref Data.Name.OutputFields[7]);
            GetFieldControlData(NameObjects[10], ref Data.Name.OutputFields[8]);
            GetFieldControlData(NameObjects[11], ref Data.Name.OutputFields[9]);
            GetFieldControlData(NameObjects[12], ref Data.Name.OutputFields[10]);
            GetFieldControlData(NameObjects[13], ref Data.Name.OutputFields[11]);
            GetFieldControlData(NameObjects[14], ref Data.Name.OutputFields[12]);
            GetFieldControlData(NameObjects[15], ref Data.Name.OutputFields[13]);
        }
    }
}
