/*
 * Edits the settings of an SSIS data flow component that maps one IP address input column to up to
 * fifteen output fields, four filtered output pins and a set of pass-through columns. The
 * constructor loads user settings and the component's saved configuration into Data (falling back
 * to a default settings file when none is stored), then builds FieldInfo arrays that pair each
 * field combo box with a field name and fills every tab from Data. Data is the shared state: the
 * Set*ControlData methods copy it into the controls, and the Get*ControlData methods copy the
 * controls back into it. Any path that saves (OK, save config, save DSN, save as default) must run
 * GetControlData first, and any path that loads must run SetControlData afterwards. OK validates
 * Data, can route a chosen error back to the control that caused it, and then writes Data into the
 * component metadata and saves the settings.
 */
using System;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TalriRex.Properties;
using TalriRex;
using TalriRex.Forms;
using System.Reflection;
using TalriRex.Resources;

namespace SydeZo
{
    /// <summary>
    /// IPLocatorForm class.
    /// </summary>
    public partial class IPLocatorForm : QuadeVik.MDSSISForm
    {
        #region Private Members
        /// <summary>
        /// The component being edited. The constructor reads its saved configuration and its first
        /// input's virtual columns, and OK passes it to Data.Validate and Data.SaveToMetaData.
        /// </summary>
        private IDTSComponentMetaData100 ComponentMetaData;
        /// <summary>
        /// The package's connection managers, handed to the DSN setup dialogs when a configuration
        /// is saved to or loaded from a DSN.
        /// </summary>
        private Microsoft.SqlServer.Dts.Runtime.Connections Connections;
        /// <summary>
        /// Working copy of the component configuration. Every control getter and setter on this
        /// form reads or writes it, and all load and save paths go through it.
        /// </summary>
        private IPLocatorData Data = new IPLocatorData();
        /// <summary>
        /// Per-user settings: window positions, recent config and DSN lists, saved filters, result
        /// codes, processing mode and licence data. Both OK and Cancel persist it with Save.
        /// </summary>
        private IPLocatorSettings Settings = new IPLocatorSettings();

        /// <summary>
        /// Each array pairs a field combo box with the name of its field. Position k must match the
        /// same index in the matching Data array; for example, OutputObjects[3] is written to and
        /// read from Data.IPLocator.OutputFields[3].
        /// </summary>
        private FieldInfo[] InputObjects;
        private FieldInfo[] OutputObjects;
        private FieldInfo[] FilterObjects;

        /// <summary>
        /// These four arrays are parallel. Index i is one output pin row across the name box,
        /// pre-built combo, custom expression box and builder button, and it lines up with
        /// Data.OutputPinNames[i] and the Data.Filter arrays at i. They stay null until
        /// InitializeOuputFilterControls runs, so the filter handlers depend on that call.
        /// </summary>
        private System.Windows.Forms.TextBox[] edOFNames;
        private System.Windows.Forms.ComboBox[] cbOFPreBuilts;
        private System.Windows.Forms.TextBox[] edOFCustoms;
        private System.Windows.Forms.Button[] bnOFCustoms;
        /// <summary>
        /// Activated fires whenever the form regains focus. This flag limits the licence and
        /// community-edition check in IPLocatorForm_Activated to the first activation.
        /// </summary>
        private bool firstActivation = true;
        /// <summary>
        /// The control fields that follow are created, laid out and wired to their event handlers
        /// in InitializeComponent; their text and positions come from the form's resources.
        /// </summary>
        private Label stVersion;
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
        private ToolStripMenuItem mmLLFTDT_WSTR;
        private ToolStripMenuItem mmLLFTDT_NTEXT;
        private ToolStripMenuItem mmHelp;
        private ToolStripMenuItem mmHelpContents;
        private ToolStripSeparator mmHelpSeparator2;
        private ToolStripMenuItem mmHelpWebSite;
        private ToolStripSeparator mmHelpSeparator1;
        private ToolStripMenuItem mmHelpAbout;
        private QuadeVik.MDTabControl tcTabControl;
        private QuadeVik.MDTabPage tbIO;
        private QuadeVik.MDTabPage tbPassThrough;
        private Label stPTPassThrough;
        private QuadeVik.MDTabPage tbOutputFilter;
        private DataGridView dgPTPassThrough;
        private LinkLabel lkCommunityEdition3;
        private PictureBox pbLogo;
        private Button cmdHelp;
        private Button cmdCancel;
        private Button cmdOk;
        private GroupBox gbOFResultCode;
        private LinkLabel lkOFResultCode;
        private QuadeVik.MDFieldComboBox cbOFResultCode;
        private Label stOFResultCode;
        private LinkLabel lkCommunityEdition4;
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
        private GroupBox groupBox2;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private QuadeVik.MDFieldComboBox mdFieldcbAbbrev;
        private QuadeVik.MDFieldComboBox mdFieldcbCountry;
        private QuadeVik.MDFieldComboBox mdFieldcbCity;
        private QuadeVik.MDFieldComboBox mdFieldcbDomain;
        private QuadeVik.MDFieldComboBox mdFieldcbName;
        private QuadeVik.MDFieldComboBox mdFieldcbRegion;
        private QuadeVik.MDFieldComboBox mdFieldcbZip;
        private QuadeVik.MDFieldComboBox mdFieldcbLong;
        private QuadeVik.MDFieldComboBox mdFieldcbLat;
        private Label label2;
        private Label label1;
        private Label labelInputOutput;
        private QuadeVik.MDFieldComboBox cbInIPAddress;
        private CheckBox cbCheckAll;
        private DataGridViewCheckBoxColumn dcPassThrough;
        private DataGridViewTextBoxColumn dcColumnName;
        private DataGridViewTextBoxColumn dcCurrentUsage;
        private DataGridViewTextBoxColumn dcDataType;
        private DataGridViewTextBoxColumn dcLength;
        private DataGridViewTextBoxColumn dcPrecision;
        private DataGridViewTextBoxColumn dcScale;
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
        private ToolStripMenuItem mmLLFTDT_NUMERIC;
        private ToolStripMenuItem mmLLFTDT_DECIMAL;
        private ToolStripMenuItem mmLLFTDT_R4;
        private ToolStripMenuItem mmLLFTDT_R8;
        private ToolStripMenuItem mmDefaultFieldType;
        private ToolStripMenuItem mmDFTDT_STR;
        private ToolStripMenuItem mmDFTDT_TEXT;
        private ToolStripMenuItem mmDFTDT_WSTR;
        private ToolStripMenuItem mmDFTDT_NTEXT;
        private ToolStripMenuItem mmLLFTDT_STR;
        private ToolStripMenuItem mmLLFTDT_TEXT;
        private Label label14;
        private QuadeVik.MDFieldComboBox mdFieldcbContinent;
        private Label label13;
        private QuadeVik.MDFieldComboBox mdFieldcbConnType;
        private Label label12;
        private QuadeVik.MDFieldComboBox mdFieldcbConnSpeed;
        private Label label11;
        private QuadeVik.MDFieldComboBox mdFieldcbUTC;
        private Label stOutProxyDesc;
        private QuadeVik.MDFieldComboBox mdFieldcbProxyDescr;
        private Label stProxyType;
        private QuadeVik.MDFieldComboBox mdFieldcbProxyType;
        private ToolStripMenuItem mmCheckCreditInfo;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="componentMetaData_">IDTSComponentMetaData100</param>
        /// <param name="connections_">Connections from the DataFlow object representing the SSIS project's connection managers.</param>
        public IPLocatorForm(IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Runtime.Connections connections_)
        {
            // Both references are stored before anything else, because the initialisation steps
            // below read the component metadata.
            ComponentMetaData = componentMetaData_;
            Connections = connections_;

            // Registers the resource types behind localized text for the base form. It runs before
            // InitializeComponent and before the GetLocalizedString calls further down.
            SetQuadeVikResourceAssembly(typeof(TalriRex.Resources.QuadeVikLoc));
            SetResourceAssembly(typeof(TalriRex.Resources.IPLocatorLoc));
            InitializeComponent();

            // Settings are loaded first because the recent-file menus and the saved window
            // position applied on the next two lines are read from them.
            Settings.Load(null);
            UpdateRecentlyUsedMenus();
            Settings.SetWindowPos(this, IPLocatorSettings.eForms.IPLocator);

            // Fills Data from the component metadata. An empty Data.Version afterwards is the
            // signal for the default settings file to be tried below.
            Data.LoadFromMetaData(ComponentMetaData, null);
            // Reads the build number from the AssemblyBuildNumber attribute on this assembly. The
            // code takes the first entry, so the attribute must be present, and shows the value in
            // the version label.
            object[] assemblyAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            AssemblyBuildNumber build_num_attribute = (AssemblyBuildNumber)assemblyAttributes[0];
            string build_number = build_num_attribute.BuildNumber;
            stVersion.Text = string.Format("Version: {0}", build_number);
            // The default settings file is loaded only when the metadata gave no version string
            // and the file exists under the common application data folder. It is the same path
            // that cmdSaveAsDefault_Click writes to.
            if (Data.Version == "" && System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/IPLocator/IPLocator.SSIS.DefaultSettings.Config") == true)
            {
                if (Data.LoadFromXml(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/IPLocator/IPLocator.SSIS.DefaultSettings.Config") == true)
                {
                    // After a successful default load, the character and latitude/longitude data
                    // types stored in the loaded options are applied to the field definitions, so
                    // the fields agree with the options.
                    Data.ChangeCharacterFieldType(Data.Opts.OutputDataType);
                    Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
                }
            }
            if(!string.IsNullOrEmpty(Data.Version))
            {
                int part_of_number;
                if(int.TryParse(build_number, out part_of_number))//Checks if the build number of this assembly could be parsed
                {
                    int task_build_num;
                    if(int.TryParse(Data.Version.Split('.')[3], out task_build_num))
                    {
                        if(task_build_num < part_of_number)
                        {
                            Settings.WSUrl = Settings.WSIplocatorUrl; // Updates the web service URL if the task is an older version
                        }
                    }
                }
            }
            // Virtual columns of the first input. All four initialisers share this collection, and
            // the pass-through grid gets one row per column.
            IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
            // Input and output controls are initialised before the pass-through grid and the
            // filter rows, and the menu check marks are set last from the options now in Data.
            InitializeInputControls(virtualColumns);
            InitializeOutputControls(virtualColumns);
            InitializePassThroughControls(virtualColumns);
            InitializeOuputFilterControls(virtualColumns);
            SetMenuControlData();

            // Each entry pairs a control with the title and body resource keys of its balloon tip.
            // The pairs are registered with the base form on the following call.
            QuadeVik.MDForm.ControlBalloonInfo[] Balloons = {
                new QuadeVik.MDForm.ControlBalloonInfo(cbInIPAddress, GetLocalizedString("ilcInIPAddressTitle"), GetLocalizedString("ilcInIPAddressText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbLat, GetLocalizedString("ilcOutLatitudeTitle"), GetLocalizedString("ilcOutLatitudeText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbLong, GetLocalizedString("ilcOutLongitudeTitle"), GetLocalizedString("ilcOutLongitudeText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbZip, GetLocalizedString("ilcOutZipTitle"), GetLocalizedString("ilcOutZipText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbRegion, GetLocalizedString("ilcOutRegionTitle"), GetLocalizedString("ilcOutRegionText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbName, GetLocalizedString("ilcOutNameTitle"), GetLocalizedString("ilcOutNameText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbDomain, GetLocalizedString("ilcDomainTitle"), GetLocalizedString("ilcOutDomainText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbCity, GetLocalizedString("ilcOutCityTitle"), GetLocalizedString("ilcOutCityText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbCountry, GetLocalizedString("ilcOutCountryTitle"), GetLocalizedString("ilcOutCountryText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbAbbrev, GetLocalizedString("ilcOutAbbrevTitle"), GetLocalizedString("ilcOutAbbrevText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbProxyType, GetLocalizedString("ilcOutProxyTypeTitle"), GetLocalizedString("ilcOutProxyTypeText")),
                new QuadeVik.MDForm.ControlBalloonInfo(mdFieldcbProxyDescr, GetLocalizedString("ilcOutProxyDescrTitle"), GetLocalizedString("ilcOutProxyDescrText"))

            };
            SetControlBalloonTips(Balloons);
                
        }

        /// <summary>
        /// Initializes the output filter controls.
        /// </summary>
        /// <param name="virtualColumns_">VirtualColumnCollection, the virtual columns from the IDTSInput100.</param>
        private void InitializeOuputFilterControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // The filter tab has a single field combo, for the result code, mapped to
            // Data.Filter.OutputFields[0].
            FilterObjects = new FieldInfo[1];
            FilterObjects[0] = new FieldInfo(cbOFResultCode, IPLocatorData.Filtering.eOutputFields.ResultCode.ToString());

            // Builds the parallel per-pin arrays. Every later filter handler looks up a row by
            // finding the sender's index in one of these arrays.
            edOFNames = new System.Windows.Forms.TextBox[] { edOFName1, edOFName2, edOFName3, edOFName4 };
            cbOFPreBuilts = new ComboBox[] { cbOFPreBuilt1, cbOFPreBuilt2, cbOFPreBuilt3, cbOFPreBuilt4 };
            edOFCustoms = new TextBox[] { edOFCustom1, edOFCustom2, edOFCustom3, edOFCustom4 };
            bnOFCustoms = new Button[] { bnOFCustom1, bnOFCustom2, bnOFCustom3, bnOFCustom4 };

            // PopulatePreBuiltRules runs before SetOutputFilterControlData so that restoring a
            // pre-built filter by name can find it in the list. The final call, with a null
            // sender, brings every row's custom box text and enabled state into line with its
            // selection.
            InitializeFieldObjects(FilterObjects, virtualColumns_);
            PopulatePreBuiltRules();
            SetOutputFilterControlData();
            cbPreBuilt_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Sets the control data.
        /// </summary>
        private void SetOutputFilterControlData()
        {
            // Copies the stored result code field into its combo. The loop then restores each of
            // the four pins.
            SetFieldControlData(FilterObjects[0], Data.Filter.OutputFields[0]);

            for (int i = 0; i < edOFNames.Length; i++)
            {
                edOFNames[i].Text = Data.OutputPinNames[i];
                // The filter type chooses the selection: NoFilter selects item 0, CustomFilter
                // selects the last item, and a pre-built filter is selected by matching its stored
                // name against the item text.
                if (Data.Filter.FilterTypes[i] == IPLocatorData.Filtering.eFilterTypes.NoFilter)
                {
                    cbOFPreBuilts[i].SelectedIndex = 0;
                }
                else if (Data.Filter.FilterTypes[i] == IPLocatorData.Filtering.eFilterTypes.CustomFilter)
                {
                    cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count - 1;
                }
                else
                {
                    cbOFPreBuilts[i].Text = Data.Filter.PreBuiltFilters[i];
                }
                // This assignment comes after the selection change, so the stored custom text
                // replaces whatever the combo's SelectedIndexChanged handler wrote when the
                // selection changed.
                edOFCustoms[i].Text = Data.Filter.CustomFilters[i];
            }
        }

        /// <summary>
        /// Populates the output filter pre-built filter combo boxes according to the setting
        /// filters.
        /// </summary>
        private void PopulatePreBuiltRules()
        {
            // Every pre-built combo gets the same list: item 0 is the "no filter" entry, items
            // 1..N are Settings.Filters[0..N-1] by name, and the last item is the "custom" entry.
            // With 3 saved filters there are 5 items, index 2 means Filters[1], and index 4 means
            // custom.
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                // Clearing the items drops the selection, so the current text is saved first and
                // restored by name once the list is rebuilt.
                string temp_text = cbOFPreBuilts[i].Text;
                cbOFPreBuilts[i].Items.Clear();

                cbOFPreBuilts[i].Items.Add(GetLocalizedString("ilcOFPrebuilts1"));
                if (Settings.Filters != null)
                {
                    for (int j = 0; j < Settings.Filters.Length; j++)
                    {
                        cbOFPreBuilts[i].Items.Add(Settings.Filters[j].Name);
                    }
                }
                cbOFPreBuilts[i].Items.Add(GetLocalizedString("ilcOFPrebuilts2"));

                cbOFPreBuilts[i].Text = temp_text;
                // If the old text no longer matches an item, for example a deleted filter, the row
                // falls back to custom when it still has a custom expression, and otherwise to "no
                // filter".
                if (cbOFPreBuilts[i].SelectedIndex == -1 && edOFCustoms[i].Text != "")
                {
                    cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count - 1;
                }
                else if (cbOFPreBuilts[i].SelectedIndex == -1)
                {
                    cbOFPreBuilts[i].SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Event handler. Called by bnOFCustom[xx] for click events.
        /// </summary>
        /// <param name="sender_">Object that fired the event.</param>
        /// <param name="e">.NET supplied event information.</param>
        private void bnOFCustom_Click(object sender_, System.EventArgs e)
        {
            // Finds the pin row whose builder button was clicked. The filter builder opens with
            // the settings' result codes and the row's current expression.
            for (int i = 0; i < bnOFCustoms.Length; i++)
            {
                if (bnOFCustoms[i] == sender_)
                {
                    QuadeVik.MDFilterBuilderForm filterBuilderForm = new QuadeVik.MDFilterBuilderForm(Settings.ResultCodes);
                    filterBuilderForm.SetExpression(edOFCustoms[i].Text);
                    Settings.SetWindowPos(filterBuilderForm, IPLocatorSettings.eForms.FilterBuilder);
                    // Only OK copies the built expression back into the row. The dialog position
                    // is saved whatever the result.
                    if (filterBuilderForm.ShowDialog() == DialogResult.OK)
                    {
                        edOFCustoms[i].Text = filterBuilderForm.GetExpression();
                    }
                    Settings.SaveWindowPos(filterBuilderForm, IPLocatorSettings.eForms.FilterBuilder);
                    return;
                }
            }
        }

        /// <summary>
        /// Event handler. Called by lkOFResultCode for LinkClicked events.
        /// </summary>
        /// <param name="sender_">Object that fired the event.</param>
        /// <param name="e_">Event information to send to registered event handlers.</param>
        private void lkOFResultCode_LinkClicked(object sender_, System.Windows.Forms.LinkLabelLinkClickedEventArgs e_)
        {
            // Marks the clicked link as visited, then opens the result codes help page.
            this.lkOFResultCode.Links[lkOFResultCode.Links.IndexOf(e_.Link)].Visited = true;
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.ResultsCodesHtm);
        }

        /// <summary>
        /// Initializes the input controls.
        /// </summary>
        /// <param name="virtualColumns_">VirtualColumnCollection, the virtual columns from the IDTSInput100.</param>
        private void InitializeInputControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // The input tab has a single mapped field, the IP address column, tied to
            // Data.IPLocator.InputFields[0].
            InputObjects = new FieldInfo[1];
            InputObjects[0] = new FieldInfo(cbInIPAddress, IPLocatorData.IPLocatorObject.eInputFields.InIPAddress.ToString());

            InitializeFieldObjects(InputObjects, virtualColumns_);
            SetInputControlData();
        }

        /// <summary>
        /// Initializes the output controls.
        /// </summary>
        /// <param name="virtualColumns_">VirtualColumnCollection, the virtual columns from the IDTSInput100.</param>
        private void InitializeOutputControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Fifteen output combos, in a fixed order. Set- and GetOutputControlData use the same
            // indexes against Data.IPLocator.OutputFields, so adding or reordering a field means
            // changing all three places.
            OutputObjects = new FieldInfo[15];
            OutputObjects[0] = new FieldInfo(mdFieldcbLat, IPLocatorData.IPLocatorObject.eOutputFields.OutLatitude.ToString());
            OutputObjects[1] = new FieldInfo(mdFieldcbLong, IPLocatorData.IPLocatorObject.eOutputFields.OutLongitude.ToString());
            OutputObjects[2] = new FieldInfo(mdFieldcbZip, IPLocatorData.IPLocatorObject.eOutputFields.OutZip.ToString());
            OutputObjects[3] = new FieldInfo(mdFieldcbRegion, IPLocatorData.IPLocatorObject.eOutputFields.OutRegion.ToString());
            OutputObjects[4] = new FieldInfo(mdFieldcbName, IPLocatorData.IPLocatorObject.eOutputFields.OutName.ToString());
            OutputObjects[5] = new FieldInfo(mdFieldcbDomain, IPLocatorData.IPLocatorObject.eOutputFields.OutDomain.ToString());
            OutputObjects[6] = new FieldInfo(mdFieldcbCity, IPLocatorData.IPLocatorObject.eOutputFields.OutCity.ToString());
            OutputObjects[7] = new FieldInfo(mdFieldcbCountry, IPLocatorData.IPLocatorObject.eOutputFields.OutCountry.ToString());
            OutputObjects[8] = new FieldInfo(mdFieldcbAbbrev, IPLocatorData.IPLocatorObject.eOutputFields.OutAbbreviation.ToString());
            OutputObjects[9] = new FieldInfo(mdFieldcbUTC, IPLocatorData.IPLocatorObject.eOutputFields.OutUTC.ToString());
            OutputObjects[10] = new FieldInfo(mdFieldcbConnSpeed, IPLocatorData.IPLocatorObject.eOutputFields.OutConnectionSpeed.ToString());
            OutputObjects[11] = new FieldInfo(mdFieldcbConnType, IPLocatorData.IPLocatorObject.eOutputFields.OutConnectionType.ToString());
            OutputObjects[12] = new FieldInfo(mdFieldcbContinent, IPLocatorData.IPLocatorObject.eOutputFields.OutContinent.ToString());
            OutputObjects[13] = new FieldInfo(mdFieldcbProxyType, IPLocatorData.IPLocatorObject.eOutputFields.OutProxyType.ToString());
            OutputObjects[14] = new FieldInfo(mdFieldcbProxyDescr, IPLocatorData.IPLocatorObject.eOutputFields.OutProxyDescription.ToString());
            

            InitializeFieldObjects(OutputObjects, virtualColumns_);
            SetOutputControlData();
        }

        /// <summary>
        /// Sets the control data.
        /// </summary>
        private void SetOutputControlData()
        {
            // Copies each stored output field definition into its combo by matching index.
            SetFieldControlData(OutputObjects[0], Data.IPLocator.OutputFields[0]);
            SetFieldControlData(OutputObjects[1], Data.IPLocator.OutputFields[1]);
            SetFieldControlData(OutputObjects[2], Data.IPLocator.OutputFields[2]);
            SetFieldControlData(OutputObjects[3], Data.IPLocator.OutputFields[3]);
            SetFieldControlData(OutputObjects[4], Data.IPLocator.OutputFields[4]);
            SetFieldControlData(OutputObjects[5], Data.IPLocator.OutputFields[5]);
            SetFieldControlData(OutputObjects[6], Data.IPLocator.OutputFields[6]);
            SetFieldControlData(OutputObjects[7], Data.IPLocator.OutputFields[7]);
            SetFieldControlData(OutputObjects[8], Data.IPLocator.OutputFields[8]);
            SetFieldControlData(OutputObjects[9], Data.IPLocator.OutputFields[9]);
            SetFieldControlData(OutputObjects[10], Data.IPLocator.OutputFields[10]);
            SetFieldControlData(OutputObjects[11], Data.IPLocator.OutputFields[11]);
            SetFieldControlData(OutputObjects[12], Data.IPLocator.OutputFields[12]);
            SetFieldControlData(OutputObjects[13], Data.IPLocator.OutputFields[13]);
            SetFieldControlData(OutputObjects[14], Data.IPLocator.OutputFields[14]);
        }

        /// <summary>
        /// Sets the control data.
        /// </summary>
        private void SetInputControlData()
        {
            SetFieldControlData(InputObjects[0], Data.IPLocator.InputFields[0]);
        }

        /// <summary>
        /// Initializes the pass-through controls.
        /// </summary>
        /// <param name="virtualColumns_">VirtualColumnCollection, the virtual columns from the IDTSInput100.</param>
        private void InitializePassThroughControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Cells are added in the grid's column order: 0 check box, 1 column name, 2 current
            // usage (left blank until PassThroughTabClicked fills it), 3 data type, 4 length, 5
            // precision, 6 scale. Other methods read cells by these positions.
            foreach (IDTSVirtualInputColumn100 virtualColumn in virtualColumns_)
            {
                DataGridViewRow row = new DataGridViewRow();

                row.Cells.Add(new QuadeVik.MDDataGridViewCheckBoxCell());

                int newCell = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[newCell].Value = virtualColumn.Name;

                newCell = row.Cells.Add(new DataGridViewTextBoxCell());
     
                row.Cells[newCell].Value = "";

                newCell = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[newCell].Value = virtualColumn.DataType.ToString().ToUpper();

                newCell = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[newCell].Value = virtualColumn.Length.ToString().ToUpper();

                newCell = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[newCell].Value = virtualColumn.Precision.ToString().ToUpper();

                newCell = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[newCell].Value = virtualColumn.Scale.ToString();

                dgPTPassThrough.Rows.Add(row);
            }

            // The check-all box is placed over the grid header before the rows are checked from
            // Data.
            SetHeaderCheckBoxLocation();
            SetPassThroughControlData();
        }

        /// <summary>
        /// Sets the control data.
        /// </summary>
        private void SetPassThroughControlData()
        {
            // Counts the rows that Data marks as pass-through while setting each row's check box
            // to true or false.
            int newRowCtr = 0;
            dgPTPassThrough.ClearSelection();

            for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {

                if (Data.PassThru.IsPassThroughField(dgPTPassThrough.Rows[i].Cells[1].Value.ToString()) == true)
                {
                    dgPTPassThrough.Rows[i].Cells[0].Value = true;
                    newRowCtr++;
                }
                else
                {
                    dgPTPassThrough.Rows[i].Cells[0].Value = false;
                }
            }

            // Check-all is set only when at least one row exists and every row is checked; for
            // example, 5 of 5 sets it, while 4 of 5 or an empty grid leaves it as it was.
            if (newRowCtr > 0 && newRowCtr == dgPTPassThrough.RowCount)
            {
                cbCheckAll.Checked = true;
            }
        }

        private void IPLocatorForm_Activated(object sender, EventArgs e)
        {
            if (firstActivation == true)
            {
                firstActivation = false;

                // Decides what to prompt by processing mode. In web services mode a customer id of
                // 0 offers the advanced configuration screen. In web appliance mode it does so
                // only when fallback to the web service is enabled. Otherwise, in community mode,
                // the community edition dialog is shown, and OK there also opens advanced
                // configuration.
                int customer_id = Settings.GetCustomerId();
                if (Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.WebServices)
                {
                    if (customer_id == 0)// This if checks for an empty License String
                    {
                        if (QuadeVik.MDMessageBox.Show("The license string is either missing or invalid.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?",
                            "Invalid or Missing License String", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            mmAdvancedConfiguration_Click(null, null);
                        }
                    }
                }
                else if (Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.WebAppliance)
                {
                    if (Settings.WAUseWebServiceOnFailure == true && customer_id == 0)//This IF checks for an empty License String
                    {
                        if (QuadeVik.MDMessageBox.Show("The license string is either missing or invalid.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?",
                            "Invalid or Missing License String", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            mmAdvancedConfiguration_Click(null, null);
                        }
                    }
                }
                else if (Settings.IsCommunityMode() == true)
                {
                    CommunityEditionForm communityEditionForm = new CommunityEditionForm();

                    Settings.SetWindowPos(communityEditionForm, IPLocatorSettings.eForms.CommunityEdition);
                    DialogResult dr = communityEditionForm.ShowDialog(this);
                    Settings.SaveWindowPos(communityEditionForm, IPLocatorSettings.eForms.CommunityEdition);

                    if (dr == DialogResult.OK)
                    {
                        mmAdvancedConfiguration_Click(null, null);
                    }
                }
            }
        }
        #endregion

        #region Event Handlers
        private void stPTPassThrough_Click(object sender, EventArgs e)
        {

        }

        private void bnPTCheckAll_Click(object sender, EventArgs e)
        {
        }

        private void tbInput_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Updates the recently used config files menu and DSN menu.
        /// </summary>
        private void UpdateRecentlyUsedMenus()
        {
            // Rebuilds both recent-item menus from Settings and attaches the click handlers. It is
            // called after every add or remove so the menus match the lists.
            Settings.UpdateRecentlyUsedCfgFileMenu(mmRecentCfg, new EventHandler(mmRecentCfg_Click));
            Settings.UpdateRecentlyUsedDSNSourcesMenu(mmRecentDSN, new EventHandler(mmRecentDSN_Click));
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void mmRecentCfg_Click(object sender_, EventArgs e_)
        {
            // Turns the clicked menu item into an index into Settings.CfgFiles; a negative index
            // means no match and nothing happens.
            int index = Settings.GetSelectedMenuPos(sender_, mmRecentCfg);
            if (index >= 0)
            {
                // On a successful load the controls are refreshed from Data and the file is added
                // to the recent list again. On failure the user can remove the entry from the
                // list.
                if (Data.LoadFromXml(Settings.CfgFiles[index]) == true)
                {
                    SetControlData();
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("ilcOpenCfg2"), Settings.CfgFiles[index]),
                        GetLocalizedString("ilcOpenCfg5"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    Settings.AddCfgFile(Settings.CfgFiles[index]);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    if (QuadeVik.MDMessageBox.Show(
                        string.Format(GetLocalizedString("ilcOpenCfg4"), Settings.CfgFiles[index]),
                        GetLocalizedString("ilcOpenCfg5"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Settings.RemoveCfgFile(index);
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }

        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void cmdSaveCfg_Click(object sender, EventArgs e)
        {
            // GetControlData runs only after a file name is chosen, so cancelling the dialog
            // leaves Data untouched.
            SaveFileDialog filedlg = new SaveFileDialog();
            filedlg.Filter = GetLocalizedString("ilcSaveCfg1");

            if (filedlg.ShowDialog() == DialogResult.OK)
            {
                GetControlData();
                if (Data.SaveToXml(filedlg.FileName))
                {
                    QuadeVik.MDMessageBox.Show(
                    string.Format(GetLocalizedString("ilcSaveCfg2"), filedlg.FileName),
                    GetLocalizedString("ilcSaveCfg4"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                    // Only a successful save adds the file to the recent list.
                    Settings.AddCfgFile(filedlg.FileName);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(
                    string.Format(GetLocalizedString("ilcSaveCfg3"), filedlg.FileName),
                    GetLocalizedString("ilcSaveCfg4"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
            }
        }

        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form without writing Data to the metadata.
            // Window position and settings, including any filters added or deleted, are still
            // saved.
            DialogResult = DialogResult.Cancel;
            Settings.SaveWindowPos(this, IPLocatorSettings.eForms.IPLocator);
            Settings.Save();
        }

        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page for whichever tab is selected.
            if (tcTabControl.SelectedTab == tbIO)
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.IPLocatorInputHtm);
            }
            else if (tcTabControl.SelectedTab == tbOutputFilter)
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.IPLocatorOutputFilterHtm);
            }
            else if (tcTabControl.SelectedTab == tbPassThrough)
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.IPLocatorPassThroughHtm);
            }
        }

        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void mmHelpWebSite_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.NorviraDataHtm);
        }

        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void mmHelpAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm(Settings);

            Settings.SetWindowPos(aboutForm, IPLocatorSettings.eForms.About);
            aboutForm.ShowDialog();
            Settings.SaveWindowPos(aboutForm, IPLocatorSettings.eForms.About);
        }

        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void mmHelpContents_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.IPLocatorHtm);
        }

        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void mmAdvancedConfiguration_Click(object sender, EventArgs e)
        {
            // Settings is passed by reference, so changes made in the dialog apply to this form's
            // Settings. Afterwards the credit info menu and the community labels are updated to
            // match.
            AdvancedConfigurationForm customerIDForm = new AdvancedConfigurationForm(ref this.Settings);

            customerIDForm.ShowDialog(this);

            mmCheckCreditInfo.Visible = this.Settings.OptsUseCredits;
            Settings.SaveWindowPos(customerIDForm, IPLocatorSettings.eForms.AdvancedConfiguration);

            ToggleCommunityLables(false);
        }

        /// <summary>
        ///  Updates visible state of community labels.
        /// </summary>
        /// <param name="visited">Boolean indicating whether label has been visited</param>
        private void ToggleCommunityLables(bool visited)
        {
            // Looks up, across all nested controls, labels named lkCommunityEdition followed by
            // each tab index from 0 to TabCount - 1. Their visibility follows community mode, and
            // they are marked visited when asked. Every match is cast to LinkLabel.
            for (int i = 0; i < tcTabControl.TabCount; i++)
            {
                Control[] controls = this.Controls.Find("lkCommunityEdition" + i.ToString(), true);
                foreach (Control control in controls)
                {
                    LinkLabel communityLable = (LinkLabel)control;
                    communityLable.Visible = Settings.IsCommunityMode();
                    if (visited)
                        communityLable.LinkVisited = true;
                }
            }
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void cbOFPreBuilt_SelectedIndexChanged(object sender_, System.EventArgs e_)
        {
            // Handler the designer wires to each pre-built combo. Item 0 clears the custom text, a
            // saved-filter item copies that filter's expression (combo index minus one), and the
            // last item keeps the text. Only the last item enables the custom box and its builder
            // button; for example, with 2 saved filters only index 3 enables them.
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                if (sender_ == null || cbOFPreBuilts[i] == sender_)
                {
                    if (cbOFPreBuilts[i].SelectedIndex == 0)
                    {
                        edOFCustoms[i].Text = "";
                    }
                    else if (cbOFPreBuilts[i].SelectedIndex > 0 && cbOFPreBuilts[i].SelectedIndex < cbOFPreBuilts[i].Items.Count - 1)
                    {
                        edOFCustoms[i].Text = Settings.Filters[cbOFPreBuilts[i].SelectedIndex - 1].Expression;
                    }

                    edOFCustoms[i].Enabled = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1);
                    bnOFCustoms[i].Enabled = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1);
                    // The loop stops after the first row it handles, so a null sender updates only
                    // the first row here. cbPreBuilt_SelectedIndexChanged is the variant that
                    // walks every row.
                    break;
                }
            }
        }


        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void ptHeaderCheckbox_Click(object sender, EventArgs e)
        {
            // Applies the check-all state to every row whose check box is not read-only. Rows
            // locked by PassThroughTabClicked keep their value. The selection is cleared at the
            // end.
            for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {
                dgPTPassThrough[0, i].Selected = true;
                if (dgPTPassThrough[0, i].ReadOnly == false)
                {
                    dgPTPassThrough[0, i].Value = cbCheckAll.Checked;
                }
            }
            dgPTPassThrough.ClearSelection();
        }

        /// <param name="sender">object that fired the event</param>
        /// <param name="e">.NET supplied event information</param>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // PassThroughTabClicked refreshes which rows are locked, so the following
            // GetControlData leaves fields used as input or output out of the pass-through list.
            PassThroughTabClicked();
            GetControlData();

            string name;
            // A status window shows progress through validation, the metadata write and the
            // settings save.
            QuadeVik.MDStatusForm statusForm = new QuadeVik.MDStatusForm();

            statusForm.SetCaption(GetLocalizedString("ilcOkStatus1"));
            statusForm.SetMessage(GetLocalizedString("ilcOkStatus2"));
            statusForm.Show();
            statusForm.Update();

            // Validate returns null when there are no errors, and the code skips straight to
            // saving.
            QuadeVik.MDSSISDataStore.ErrorInfo[] Errors = Data.Validate(ComponentMetaData, Settings);
            if (Errors != null)
            {
                statusForm.Close();
                QuadeVik.MDSSISDataStore.ErrorInfo errorInfo;

                QuadeVik.MDSSISErrorsForm errorsForm = new QuadeVik.MDSSISErrorsForm(Errors);
                Settings.SetWindowPos(errorsForm, IPLocatorSettings.eForms.Errors);
                DialogResult dr = errorsForm.ShowDialog();
                Settings.SaveWindowPos(errorsForm, IPLocatorSettings.eForms.Errors);

                // If the user picked an error, its Tab text, compared with the localized tab
                // names, chooses the routine that shows the problem. An input error is routed only
                // when its control names an input field.
                errorInfo = errorsForm.GetClickedError();
                if (errorInfo != null)
                {
                    if (errorInfo.Tab == GetLocalizedString("vldInputError") && Data.IsInputField(errorInfo.Control, out name))
                    {
                        SetInputError(errorInfo);
                    }
                    else if (errorInfo.Tab == GetLocalizedString("vldOutputError"))
                    {
                        SetOutputError(errorInfo);
                    }
                    else if (errorInfo.Tab == GetLocalizedString("vldPassThruError"))
                    {
                        SetPassThroughError(errorInfo);
                    }
                    else if (errorInfo.Tab == GetLocalizedString("vldFilterError"))
                    {
                        SetOutputFilterError(errorInfo);
                    }
                    else if (errorInfo.Tab == "Advanced Configuration")
                    {
                        SetAdvancedError(errorInfo);
                    }
                }
                // Cancel on the errors dialog leaves the editor open. Any other result continues
                // and saves even though errors were reported.
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            statusForm.SetMessage(GetLocalizedString("ilcOkStatus3"));
            statusForm.SetProgress(33);
            statusForm.Update();


            // Writes Data into the component metadata. Settings are saved afterwards, and
            // DialogResult OK then closes the editor.
            Data.SaveToMetaData(ComponentMetaData);

            statusForm.SetMessage(GetLocalizedString("ilcOkStatus4"));
            statusForm.SetProgress(66);
            statusForm.Update();

            Settings.SaveWindowPos(this, IPLocatorSettings.eForms.IPLocator);
            Settings.Save();

            statusForm.SetMessage(GetLocalizedString("ilcOkStatus5"));
            statusForm.SetProgress(100);
            statusForm.Update();

            DialogResult = DialogResult.OK;
            statusForm.Close();
        }

        /// <param name="error_">ErrorInfo</param>
        private void SetOutputFilterError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            // Tab index 2 is the output filter page, in tab control order (input/output 0,
            // pass-through 1, output filter 2). The first filter entry whose Control matches the
            // error gets focus and a balloon.
            tcTabControl.SelectedIndex = 2;

            for (int i = 0; i < FilterObjects.Length; i++)
            {
                if (FilterObjects[i].Control == error_.Control)
                {
                    FilterObjects[i].Field.Focus();
                    FilterObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    return;
                }
            }
        }

        /// <param name="error_">ErrorInfo</param>
        private void SetAdvancedError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            // Advanced errors open the advanced configuration dialog with the error preset instead
            // of selecting a tab.
            AdvancedConfigurationForm customerIDForm = new AdvancedConfigurationForm(ref this.Settings);

            Settings.SetWindowPos(customerIDForm, IPLocatorSettings.eForms.AdvancedConfiguration);
            customerIDForm.SetError(error_);
            customerIDForm.ShowDialog();
            Settings.SaveWindowPos(customerIDForm, IPLocatorSettings.eForms.AdvancedConfiguration);
        }

        /// <param name="clickedError">ErrorInfo</param>
        private void SetPassThroughError(QuadeVik.MDSSISDataStore.ErrorInfo clickedError)
        {
            // Pass-through errors only switch to the pass-through tab; no row is highlighted.
            tcTabControl.SelectedIndex = 1;
        }

        /// <param name="error_">ErrorInfo</param>
        private void SetOutputError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            // Every output entry whose Control matches gets focus and a balloon. Unlike the filter
            // case the loop does not stop, so with several matches the last one keeps focus.
            tcTabControl.SelectedIndex = 0;

            for (int i = 0; i < OutputObjects.Length; i++)
            {
                if (OutputObjects[i].Control == error_.Control)
                {
                    OutputObjects[i].Field.Focus();
                    OutputObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                }
            }
        }

        /// <param name="error_">ErrorInfo</param>
        private void SetInputError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = 0;

            for (int i = 0; i < InputObjects.Length; i++)
            {
                if (InputObjects[i].Control == error_.Control)
                {
                    InputObjects[i].Field.Focus();
                    InputObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                }
            }
        }

        /// <summary>
        /// Puts the check-all box 10 pixels right of and 6 pixels below the grid's top-left corner,
        /// over the check box column header. For a grid at (8, 30) the box lands at (18, 36).
        /// </summary>
        private void SetHeaderCheckBoxLocation()
        {
            Rectangle Rect;

            Rect = new Rectangle();
            Rect.X = dgPTPassThrough.Location.X + 10;
            Rect.Y = dgPTPassThrough.Location.Y + 6;

            cbCheckAll.Location = new Point(Rect.X, Rect.Y);
        }

        private void dgPTPassThrough_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int i;
            int newRowCount = 0;

            // Handles only data rows (row index 0 or more) in the check box column whose cell is
            // editable. EditedFormattedValue gives the state as shown, including an uncommitted
            // edit, and the opposite is written to Value.
            if (dgPTPassThrough.CurrentCell != null && e.RowIndex >= 0 && e.ColumnIndex == 0 && dgPTPassThrough[e.ColumnIndex, e.RowIndex].ReadOnly == false)
            {
                bool Value = (bool)dgPTPassThrough[e.ColumnIndex, e.RowIndex].EditedFormattedValue;
                dgPTPassThrough[e.ColumnIndex, e.RowIndex].Value = !Value;
                // Check-all is cleared first and set again only if a recount finds every row
                // checked. Null values, from cells never set, count as unchecked.
                cbCheckAll.Checked = false;

                for (i = 0; i < dgPTPassThrough.RowCount; i++)
                {
                    if (dgPTPassThrough[e.ColumnIndex, i].Value != null && (bool)dgPTPassThrough[e.ColumnIndex, i].Value == true)
                    {
                        newRowCount++;
                    }
                }

                if (newRowCount == dgPTPassThrough.RowCount)
                    cbCheckAll.Checked = true;
            }
        }

        private void PassThroughTabClicked()
        {
            int i;
            string inputName;
            string outputName;

            // Loads Data from the controls first, so the usage text reflects the current field
            // mappings rather than the last saved ones.
            GetControlData();

            for (i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {
                bool InputField = Data.IsInputField(dgPTPassThrough.Rows[i].Cells[1].Value.ToString(), out inputName);
                bool OutputField = Data.IsOutputField(dgPTPassThrough.Rows[i].Cells[1].Value.ToString(), out outputName);

                // A column used as both input and output, or as output only, is forced on and
                // locked. A column used only as input, or not used, stays editable. Column 2 shows
                // the usage text.
                if (InputField == true && OutputField == true)
                {
                    dgPTPassThrough.Rows[i].Cells[0].Value = true;
                    dgPTPassThrough.Rows[i].Cells[2].Value = string.Format(GetLocalizedString("ilcPTPassThrough1"), inputName, outputName);
                    ((DataGridViewCheckBoxCell)dgPTPassThrough.Rows[i].Cells[0]).ReadOnly = true;
                }
                else if (InputField == true)
                {
                    dgPTPassThrough.Rows[i].Cells[2].Value = string.Format(GetLocalizedString("ilcPTPassThrough2"), inputName);
                    ((DataGridViewCheckBoxCell)dgPTPassThrough.Rows[i].Cells[0]).ReadOnly = false;
                }
                else if (OutputField == true)
                {
                    dgPTPassThrough.Rows[i].Cells[0].Value = true;
                    dgPTPassThrough.Rows[i].Cells[2].Value = string.Format(GetLocalizedString("ilcPTPassThrough3"), outputName);
                    ((DataGridViewCheckBoxCell)dgPTPassThrough.Rows[i].Cells[0]).ReadOnly = true;
                }
                else
                {
                    dgPTPassThrough.Rows[i].Cells[2].Value = GetLocalizedString("ilcPTPassThrough4");
                    ((DataGridViewCheckBoxCell)dgPTPassThrough.Rows[i].Cells[0]).ReadOnly = false;
                }
            }
        }

        private void GetControlData()
        {
            // Copies every tab back into Data. Callers run this before anything that validates or
            // saves Data.
            GetInputControlData();
            GetOutputControlData();
            GetPassThroughControlData();
            GetOutputFilterControlData();
        }

        private bool GetOutputFilterControlData()
        {
            // For each pin the filter type follows the combo position: 0 is NoFilter, the last
            // item is CustomFilter, and anything between is PreBuiltFilter with its name stored.
            // The custom text is stored for every type.
            GetFieldControlData(FilterObjects[0], ref Data.Filter.OutputFields[0]);

            for (int i = 0; i < edOFNames.Length; i++)
            {
                Data.OutputPinNames[i] = edOFNames[i].Text;
                if (cbOFPreBuilts[i].SelectedIndex == 0)
                {
                    Data.Filter.FilterTypes[i] = IPLocatorData.Filtering.eFilterTypes.NoFilter;
                }
                else if (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1)
                {
                    Data.Filter.FilterTypes[i] = IPLocatorData.Filtering.eFilterTypes.CustomFilter;
                }
                else
                {
                    Data.Filter.PreBuiltFilters[i] = cbOFPreBuilts[i].Text;
                    Data.Filter.FilterTypes[i] = IPLocatorData.Filtering.eFilterTypes.PreBuiltFilter;
                }
                Data.Filter.CustomFilters[i] = edOFCustoms[i].Text;
            }
            return true;
        }

        private void GetPassThroughControlData()
        {
            // Rebuilds the pass-through list from scratch. Only rows that are checked and editable
            // are added, so locked input/output rows are never listed.
            Data.PassThru.ClearPassThroughFields();
            for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {
                if (dgPTPassThrough.Rows[i].Cells[0].Value != null && (bool)dgPTPassThrough.Rows[i].Cells[0].Value == true && ((DataGridViewCheckBoxCell)dgPTPassThrough.Rows[i].Cells[0]).ReadOnly == false)
                {
                    Data.PassThru.AddPassThroughField(dgPTPassThrough.Rows[i].Cells[1].Value.ToString());
                }
            }
        }

        private void GetOutputControlData()
        {

            GetFieldControlData(OutputObjects[0], ref Data.IPLocator.OutputFields[0]);
            GetFieldControlData(OutputObjects[1], ref Data.IPLocator.OutputFields[1]);
            GetFieldControlData(OutputObjects[2], ref Data.IPLocator.OutputFields[2]);
            GetFieldControlData(OutputObjects[3], ref Data.IPLocator.OutputFields[3]);
            GetFieldControlData(OutputObjects[4], ref Data.IPLocator.OutputFields[4]);
            GetFieldControlData(OutputObjects[5], ref Data.IPLocator.OutputFields[5]);
            GetFieldControlData(OutputObjects[6], ref Data.IPLocator.OutputFields[6]);
            GetFieldControlData(OutputObjects[7], ref Data.IPLocator.OutputFields[7]);
            GetFieldControlData(OutputObjects[8], ref Data.IPLocator.OutputFields[8]);
            GetFieldControlData(OutputObjects[9], ref Data.IPLocator.OutputFields[9]);
            GetFieldControlData(OutputObjects[10], ref Data.IPLocator.OutputFields[10]);
            GetFieldControlData(OutputObjects[11], ref Data.IPLocator.OutputFields[11]);
            GetFieldControlData(OutputObjects[12], ref Data.IPLocator.OutputFields[12]);
            GetFieldControlData(OutputObjects[13], ref Data.IPLocator.OutputFields[13]);
            GetFieldControlData(OutputObjects[14], ref Data.IPLocator.OutputFields[14]);
        }

        private void GetInputControlData()
        {
            GetFieldControlData(InputObjects[0], ref Data.IPLocator.InputFields[0]);
        }

        private void tcTabControl_IndexChanged(object sender, EventArgs e)
        {
            // Entering the pass-through tab refreshes the usage column and the locking.
            if (tcTabControl.SelectedTab == tbPassThrough)
            {
                PassThroughTabClicked();
            }
        }

        private void edOFCustom1_TextChanged(object sender, EventArgs e)
        {

        }

        private void mmOFPreBuiltDelete_Click(object sender_, EventArgs e_)
        {
            // The context menu is shared by all four pre-built combos. SourceControl tells which
            // one it was opened on, and the loop turns that into a row index.
            ComboBox cbOFPreBuilt = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                if (cbOFPreBuilts[i] == cbOFPreBuilt)
                {
                    if (QuadeVik.MDMessageBox.Show(
                        string.Format(GetLocalizedString("ilcOFPreBuiltDelete1"), cbOFPreBuilts[i].Text),
                        GetLocalizedString("ilcOFPreBuiltDelete2"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The combo index is one past the Settings.Filters index, because item 0
                        // is "no filter"; index 2 deletes Filters[1]. All combos are rebuilt
                        // because they share the list, and then every row is brought back into
                        // sync.
                        Settings.RemoveFilter(cbOFPreBuilts[i].SelectedIndex - 1);
                        PopulatePreBuiltRules();
                        cbPreBuilt_SelectedIndexChanged(null, null);
                    }
                    break;
                }
            }
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void cbPreBuilt_SelectedIndexChanged(object sender_, System.EventArgs e_)
        {
            // Same rules as cbOFPreBuilt_SelectedIndexChanged, but a null sender processes all
            // four rows instead of stopping after the first. It is called after the list is
            // rebuilt or restored.
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                if (sender_ == null || cbOFPreBuilts[i] == sender_)
                {
                    if (cbOFPreBuilts[i].SelectedIndex == 0)
                    {
                        edOFCustoms[i].Text = "";
                    }
                    else if (cbOFPreBuilts[i].SelectedIndex > 0 && cbOFPreBuilts[i].SelectedIndex < cbOFPreBuilts[i].Items.Count - 1)
                    {
                        edOFCustoms[i].Text = Settings.Filters[cbOFPreBuilts[i].SelectedIndex - 1].Expression;
                    }

                    edOFCustoms[i].Enabled = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1);
                    bnOFCustoms[i].Enabled = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1);
                    if (sender_ != null)
                    {
                        break;
                    }
                }
            }
        }

        private void msOFPreBuilt_Opening(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            // Delete is enabled only when a saved filter is selected, not the "no filter" entry at
            // 0 or the custom entry at the end. This keeps RemoveFilter's index at 0 or above.
            ComboBox cbOFPreBuilt = (ComboBox)((ContextMenuStrip)sender_).SourceControl;
            mmOFPreBuiltDelete.Enabled = (cbOFPreBuilt.SelectedIndex > 0 && cbOFPreBuilt.SelectedIndex < cbOFPreBuilt.Items.Count - 1);
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void mmOFCustomSaveAs_Click(object sender_, System.EventArgs e_)
        {
            // Finds which custom expression box the shared context menu was opened on.
            TextBox edOFCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            for (int i = 0; i < edOFCustoms.Length; i++)
            {
                if (edOFCustoms[i] == edOFCustom)
                {
                    int j;
                    if (Settings.Filters != null)
                    {
                        // Looks for a saved filter with the same trimmed expression, ignoring
                        // case. If one is found the user is told its name, and No cancels the
                        // save.
                        for (j = 0; j < Settings.Filters.Length; j++)
                        {
                            if (string.Compare(Settings.Filters[j].Expression, edOFCustoms[i].Text.Trim(), true) == 0)
                            {
                                break;
                            }
                        }
                        if (j < Settings.Filters.Length)
                        {
                            if (QuadeVik.MDMessageBox.Show(
                                string.Format(GetLocalizedString("ilcOFCustomSaveAs1"), edOFCustoms[i].Text.Trim(), Settings.Filters[j].Name),
                                GetLocalizedString("ilcOFCustomSaveAs2"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }

                    // Parses and evaluates the expression against the result codes. Any exception
                    // shows its message and ends the save before a name is asked for.
                    QuadeVik.MDBinaryEvaluator be;
                    try
                    {
                        be = new QuadeVik.MDBinaryEvaluator(edOFCustoms[i].Text.Trim(), Settings.ResultCodes);
                        be.InitializeLocalizedResources(typeof(TalriRex.Resources.QuadeVikLoc));
                        be.Evaluate(Settings.ResultCodes);
                    }
                    catch (Exception exc)
                    {
                        QuadeVik.MDMessageBox.Show(
                            String.Format(GetLocalizedString("ilcOFCustomSaveAs3"), edOFCustoms[i].Text.Trim(), exc.Message),
                            GetLocalizedString("ilcOFCustomSaveAs4"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                    }

                    QuadeVik.MDFilterNameForm filterNameForm = new QuadeVik.MDFilterNameForm(Settings.Filters);

                    Settings.SetWindowPos(filterNameForm, IPLocatorSettings.eForms.FilterName);
                    if (filterNameForm.ShowDialog() == DialogResult.OK)
                    {
                        // Stores the filter under its trimmed name, rebuilds every combo, selects
                        // the new name in this row, then resyncs all rows.
                        Settings.AddFilter(filterNameForm.GetFilterName().Trim(), edOFCustoms[i].Text.Trim());
                        PopulatePreBuiltRules();
                        cbOFPreBuilts[i].Text = filterNameForm.GetFilterName().Trim();
                        cbPreBuilt_SelectedIndexChanged(null, null);
                    }
                    Settings.SaveWindowPos(filterNameForm, IPLocatorSettings.eForms.FilterName);
                    break;
                }
            }
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void mmOFCustomUndo_Click(object sender_, System.EventArgs e_)
        {
            // The cut, copy, paste, delete, undo and select-all handlers all resolve their text
            // box through the owning context menu's SourceControl, because one menu serves all
            // four boxes.
            TextBox edOFCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            edOFCustom.Undo();
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void mmOFCustomCut_Click(object sender_, System.EventArgs e_)
        {
            TextBox edOFCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            edOFCustom.Cut();
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void mmOFCustomCopy_Click(object sender_, System.EventArgs e_)
        {
            TextBox edOFCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            edOFCustom.Copy();
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void mmOFCustomPaste_Click(object sender_, System.EventArgs e_)
        {
            TextBox edOFCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            edOFCustom.Paste();
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void mmOFCustomDelete_Click(object sender_, System.EventArgs e_)
        {
            TextBox edOFCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            edOFCustom.Clear();
        }

        /// <param name="sender_">object that fired the event</param>
        /// <param name="e_">.NET supplied event information</param>
        private void mmOFCustomSelectAll_Click(object sender_, System.EventArgs e_)
        {
            TextBox edOFCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            edOFCustom.SelectAll();
        }

        #endregion

        private void cmdOpenCfg_Click(object sender, EventArgs e)
        {
            // A successful load refreshes every tab from Data and records the file in the recent
            // list. A failed load only reports the error.
            OpenFileDialog filedlg = new OpenFileDialog();
            filedlg.Filter = GetLocalizedString("ilcOpenCfg1");

            if (filedlg.ShowDialog() == DialogResult.OK)
            {
                if (Data.LoadFromXml(filedlg.FileName) == true)
                {
                    SetControlData();
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("ilcOpenCfg2"), filedlg.FileName),
                        GetLocalizedString("ilcOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddCfgFile(filedlg.FileName);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(
                        string.Format(GetLocalizedString("ilcOpenCfg3"), filedlg.FileName),
                        GetLocalizedString("ilcOpenCfg5"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies Data into every tab. It is used after each load from a file or DSN; the matching
        /// GetControlData does the reverse.
        /// </summary>
        private void SetControlData()
        {
            SetInputControlData();
            SetOutputControlData();
            SetPassThroughControlData();
            SetOutputFilterControlData();
        }

        private void cmdSaveDSN_Click(object sender, EventArgs e)
        {
            // The final argument opens the DSN dialog for saving. The controls are copied into
            // Data only after the user confirms, and the source is recorded in the recent DSN list
            // only when the save succeeds.
            QuadeVik.MDDSNSetupSourceForm dsnSourceForm = new QuadeVik.MDDSNSetupSourceForm(Connections, "", "", true);
            Settings.SetWindowPos(dsnSourceForm, IPLocatorSettings.eForms.DSNSource);
            if (dsnSourceForm.ShowDialog() == DialogResult.OK)
            {
                GetControlData();

                if (Data.SaveToDSN(dsnSourceForm.GetConnectionString(), dsnSourceForm.GetTable(), dsnSourceForm.GetSetupName()))
                {
                    QuadeVik.MDMessageBox.Show(
                    string.Format(GetLocalizedString("ilcSaveDSN1"), dsnSourceForm.GetSetupName(), dsnSourceForm.GetTable()),
                    GetLocalizedString("ilcSaveDSN2"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                    Settings.AddDSNSource(dsnSourceForm.GetConnectionString(), dsnSourceForm.GetTable(), dsnSourceForm.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(
                    string.Format(GetLocalizedString("ilcSaveDSN3"), dsnSourceForm.GetSetupName(), dsnSourceForm.GetTable()),
                    GetLocalizedString("ilcSaveDSN4"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
            }
        }

        private void cmdOpenDSN_Click(object sender, EventArgs e)
        {
            // Opened for loading, with false as the last argument. A successful load refreshes the
            // controls and adds the source to the recent DSN list.
            QuadeVik.MDDSNSetupSourceForm dsnSourceForm = new QuadeVik.MDDSNSetupSourceForm(Connections, "", "", false);
            Settings.SetWindowPos(dsnSourceForm, IPLocatorSettings.eForms.DSNSource);
            if (dsnSourceForm.ShowDialog() == DialogResult.OK)
            {
                if (Data.LoadFromDSN(dsnSourceForm.GetConnectionString(), dsnSourceForm.GetTable(), dsnSourceForm.GetSetupName()))
                {
                    SetControlData();
                    QuadeVik.MDMessageBox.Show(
                    string.Format(GetLocalizedString("ilcOpenDSN1"), dsnSourceForm.GetSetupName(), dsnSourceForm.GetTable()),
                    GetLocalizedString("ilcOpenDSN4"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                    Settings.AddDSNSource(dsnSourceForm.GetConnectionString(), dsnSourceForm.GetTable(), dsnSourceForm.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(
                    string.Format(GetLocalizedString("ilcOpenDSN2"), dsnSourceForm.GetSetupName(), dsnSourceForm.GetTable()),
                    GetLocalizedString("ilcOpenDSN4"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
            }
        }

        private void cmdSaveAsDefault_Click(object sender, EventArgs e)
        {
            GetControlData();

            // Writes the current settings to the same default file the constructor loads when the
            // metadata has no version. A message is shown only on success.
            if (Data.SaveToXml(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/IPLocator/IPLocator.SSIS.DefaultSettings.Config") == true)
            {
                QuadeVik.MDMessageBox.Show(GetLocalizedString("ilcSaveDefault1"), GetLocalizedString("ilcSaveDefault2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SetMenuControlData()
        {
            // Each option menu item is checked when it matches the stored data type, so each group
            // shows the current choice like a set of radio buttons.
            mmDFTDT_STR.Checked = (Data.Opts.OutputDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR);
            mmDFTDT_TEXT.Checked = (Data.Opts.OutputDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT);
            mmDFTDT_WSTR.Checked = (Data.Opts.OutputDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
            mmDFTDT_NTEXT.Checked = (Data.Opts.OutputDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT);
            mmLLFTDT_WSTR.Checked = (Data.Opts.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
            mmLLFTDT_NTEXT.Checked = (Data.Opts.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT);
            mmLLFTDT_NUMERIC.Checked = (Data.Opts.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC);
            mmLLFTDT_DECIMAL.Checked = (Data.Opts.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL);
            mmLLFTDT_R4.Checked = (Data.Opts.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
            mmLLFTDT_R8.Checked = (Data.Opts.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
            mmLLFTDT_STR.Checked = (Data.Opts.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR);
            mmLLFTDT_TEXT.Checked = (Data.Opts.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT);
            // The credit info menu item is shown only when the settings use credits.
            mmCheckCreditInfo.Visible = Settings.OptsUseCredits;
        }

        private void mmDFTDT_STR_Click(object sender_, System.EventArgs e_)
        {
            // Each character-type menu item stores its type in the options, applies it to the
            // character output fields through ChangeCharacterFieldType, and refreshes the check
            // marks.
            Data.Opts.OutputDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR;
            Data.ChangeCharacterFieldType(Data.Opts.OutputDataType);
            SetMenuControlData();
        }

        private void mmDFTDT_TEXT_Click(object sender_, System.EventArgs e_)
        {
            Data.Opts.OutputDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT;
            Data.ChangeCharacterFieldType(Data.Opts.OutputDataType);
            SetMenuControlData();
        }

        private void mmDFTDT_WSTR_Click(object sender_, System.EventArgs e_)
        {
            Data.Opts.OutputDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR;
            Data.ChangeCharacterFieldType(Data.Opts.OutputDataType);
            SetMenuControlData();
        }

        private void mmDFTDT_NTEXT_Click(object sender_, System.EventArgs e_)
        {
            Data.Opts.OutputDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT;
            Data.ChangeCharacterFieldType(Data.Opts.OutputDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_NUMERIC_Click(object sender, EventArgs e)
        {
            // Each latitude/longitude menu item stores its type, applies it through
            // ChangeNumericFieldType, and refreshes the check marks. These handlers do the same
            // for their own type.
            Data.Opts.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC;
            Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_DECIMAL_Click(object sender, EventArgs e)
        {
            Data.Opts.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL;
            Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_R4_Click(object sender, EventArgs e)
        {
            Data.Opts.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4;
            Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_R8_Click(object sender, EventArgs e)
        {
            Data.Opts.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8;
            Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_NTEXT_Click(object sender, EventArgs e)
        {
            Data.Opts.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT;
            Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_WSTR_Click(object sender, EventArgs e)
        {
            Data.Opts.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR;
            Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_STR_Click(object sender_, System.EventArgs e_)
        {
            Data.Opts.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR;
            Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmCheckCreditInfo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.NorviraCreditInfoHtm);
        }

        private void mmLLFTDT_TEXT_Click(object sender_, System.EventArgs e_)
        {
            Data.Opts.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT;
            Data.ChangeNumericFieldType(Data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmRecentDSN_Click(object sender_, EventArgs e_)
        {
            // Maps the clicked item to an index into Settings.DSNSources; a negative index means
            // no match. On success the source is added again and the menus are rebuilt. On failure
            // the user can remove it from the list.
            int dsnSource = Settings.GetSelectedMenuPos(sender_, mmRecentDSN);
            if (dsnSource >= 0)
            {
                if (Data.LoadFromDSN(Settings.DSNSources[dsnSource].ConnectionString, Settings.DSNSources[dsnSource].Table, Settings.DSNSources[dsnSource].Setup))
                {
                    SetControlData();
                    QuadeVik.MDMessageBox.Show(string.Format("'{0}' successfully loaded from '{1}'.", Settings.DSNSources[dsnSource].Setup, Settings.DSNSources[dsnSource].Table), "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddDSNSource(Settings.DSNSources[dsnSource].ConnectionString, Settings.DSNSources[dsnSource].Table, Settings.DSNSources[dsnSource].Setup);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    if (QuadeVik.MDMessageBox.Show(
                        string.Format("'{0}' could not be loaded from '{1}'. Remove it from the \"Recent DSN Files\" list?", Settings.DSNSources[dsnSource].Setup, Settings.DSNSources[dsnSource].Table),
                        "Load from DSN",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Settings.RemoveDSNSource(dsnSource);
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }
    }
}
