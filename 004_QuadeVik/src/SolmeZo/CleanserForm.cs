/*
 * Edits an SSIS cleansing component's settings: each upstream input column is a row of
 * dgCleanseFields that takes a stored operation rule, is marked pass-through, or is ignored, and
 * the chosen row's ordered operations appear in dgFieldOperation beside a detail panel swapped
 * into gbRulesDetails. The constructor reads settings, metadata and input columns; Load builds the
 * grids and SetControlData fills them from Data. Panel edits pass through GetControlValue into
 * per-field, per-operation arrays, which GetFieldOperations turns into the FieldOperations held in
 * InputFieldsInfoList. FieldList, InputFieldsInfoList and the grid rows share the index
 * currentFldRow, and selectedOper indexes operation rows. OK runs GetControlData, Data.Validate,
 * then SaveToMetaData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using QuadeVik;
using TalriRex.Forms;

namespace SolmeZo
{
    /// <summary>
    /// Modal editor for one component instance; the base MDSSISForm supplies GetLocalizedString,
    /// the resource-assembly setters and SetControlBalloonTips used below, and the form's
    /// DialogResult is what the host reads when it closes.
    /// </summary>
    public class CleanserForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// Metadata of the component being edited: read in the constructor and Load handler,
        /// rebuilt in Data.SaveToMetaData on OK, and read again by Restore Package Settings.
        /// </summary>
        Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 ComponentMetaData = null;
        /// <summary>
        /// Working copy of the component configuration; filled from metadata, an XML file or a DSN
        /// source, and cleared and rebuilt from the grids by GetControlData before any save.
        /// </summary>
        CleanserData Data = new CleanserData();
        /// <summary>
        /// Progress window shown only while cmdOk_Click saves; it goes from 33 to 66 to 100 percent
        /// and is hidden again on any early return.
        /// </summary>
        QuadeVik.MDStatusForm statusForm = new QuadeVik.MDStatusForm();
        /// <summary>
        /// Static, so one settings object is shared by every instance of this form in the process;
        /// it holds the stored rules (CleanserRules), saved expressions, window positions, recent
        /// file and DSN lists and the license state, and is passed by ref to the advanced
        /// configuration dialog.
        /// </summary>
        static CleanserSettings Settings = new CleanserSettings();
        /// <summary>
        /// Package connections, handed on to the DSN dialogs and the regular expression builder.
        /// </summary>
        Microsoft.SqlServer.Dts.Runtime.Connections Connections;

        /// <summary>
        /// Set in dgFieldOperation_MouseDown to a box of SystemInformation.DragSize centred on the
        /// press point, or Rectangle.Empty when the press missed every row; MouseMove starts a row
        /// drag only once the pointer leaves this box.
        /// </summary>
        System.Drawing.Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Row index under the mouse press, used by DragDrop as the source row of both the grid row
        /// and its FieldOperations entry.
        /// </summary>
        int rowIndexFromMouseDown;
        int rowIndexOfItemUnderMouseToDrop;
        /// <summary>
        /// 0 when the open combo editor belongs to dgCleanseFields and 1 when it belongs to
        /// dgFieldOperation, set by the two EditingControlShowing handlers so the shared
        /// cellComboBox_DropDownClosed knows which grid to update.
        /// </summary>
        int SelectedDGV;
        ComboBox cellComboBox;
        /// <summary>
        /// Input columns except DT_BYTES, DT_IMAGE and DT_GUID; index i here is row i of
        /// dgCleanseFields and entry i of InputFieldsInfoList, and the first dimension of every
        /// per-operation array.
        /// </summary>
        List<QuadeVik.FieldColumns> FieldList = null;
        /// <summary>
        /// Names of fields that carry operations; a field toggled to pass-through is stored as its
        /// name plus "_PT", so it still counts in numSelectedFields but no longer matches the plain
        /// name.
        /// </summary>
        List<string> FieldSelectedList = null;
        /// <summary>
        /// Row of dgCleanseFields whose details are shown; starts at 0 and changes on a cell click
        /// in that grid.
        /// </summary>
        int currentFldRow;
        /// <summary>
        /// Row of dgFieldOperation being edited and the index into the current field's
        /// fieldOperations list; bnAdd sets it to the new row, bnRemove steps it back one with a
        /// floor of 0.
        /// </summary>
        int selectedOper;
        /// <summary>
        /// Cap on operations per field and the second dimension of each per-operation array, so
        /// each field owns 25 slots: 10 input columns give 250 hidden CheckBoxes of every kind.
        /// </summary>
        const int MAX_OPERS = 25;
        /// <summary>
        /// Location of panDefault inside gbRulesDetails, captured in the constructor; every panel
        /// swapped in by SetPanelOperationPanel is moved to this point.
        /// </summary>
        int defaultPanX;
        int defaultPanY;
        /// <summary>
        /// Guard read by dgCleanseFields_CellValueChanged: code that writes grid cells itself
        /// clears it first so the write is not handled as a user picking a rule, and the drop-down
        /// handlers set it again.
        /// </summary>
        bool updateOperDescription;
        /// <summary>
        /// Copy of FieldSelectedList.Count; zero disables the pass-through column and header and
        /// hides the OK button.
        /// </summary>
        int numSelectedFields;

        /// <summary>
        /// These enum-typed fields are only passed to FillComboBoxItems, FillDGVComboBoxItems and
        /// ConvertComboItemToEnum, which use their GetType() to pick the enum; their values are
        /// never read.
        /// </summary>
        eFieldType eFieldType;
        eTrigger eTrigger;
        eOperations eOperations;
        eCasingMode eCasingMode;
        eAbbreviationMode eAbbreviationMode;
        ePunctuationMode ePunctuationMode;
        /// <summary>
        /// Group box caption with a {0} placeholder, taken from the designer text before
        /// DisplayFieldSelectedInfo first formats it with a field name.
        /// </summary>
        string gbFieldOperDetailsMask;
        /// <summary>
        /// Sentinel shown as the first entry of every rule combo, meaning the field has no stored
        /// rule; FlagModifiedRule and the delete path test for it by value.
        /// </summary>
        const string NO_RULE = "[Select Rule]";
        /// <summary>
        /// Per-field settings being edited, parallel to FieldList and the grid rows;
        /// GetFieldOperations, the drag and move handlers, and bnAdd/bnRemove keep its
        /// fieldOperations list in step with dgFieldOperation rows.
        /// </summary>
        List<CleanseFieldInfo> InputFieldsInfoList;
        /// <summary>
        /// Output columns produced by the last GetControlData, mapping each name to itself or to
        /// "PassThrough"; compared with PreOutPutList on OK to set Data.OutputChanged.
        /// </summary>
        Dictionary<string, string> PostOutPutList;
        /// <summary>
        /// Snapshot of the saved Data.InputFields taken in SetControlData, mapping field name to
        /// its input type.
        /// </summary>
        Dictionary<string, string> PreOutPutList;
        /// <summary>
        /// Stored rule name mapped to the first field whose operations differ from that rule; a
        /// non-empty map makes GetControlData open the modified-rules dialog before saving.
        /// </summary>
        Dictionary<string, string> ModifiedRules;

        /// <summary>
        /// Per-field, per-operation value holders indexed [field, operation]; they are never added
        /// to the form. GetControlValue copies the visible panel controls into the slot
        /// [currentFldRow, selectedOper], GetFieldOperations builds a FieldOperations from that
        /// slot, and SetControlData and LoadOperationOptions read some of them as flags.
        /// </summary>
        CheckBox[,] casingOpt;
        CheckBox[,] lookupCasingPunctOpt;
        CheckBox[,] lookupCasingAbbrOpt;
        CheckBox[,] abbreviationOpt;
        CheckBox[,] caseSensitiveOpt;
        CheckBox[,] partialWordOpt;
        CheckBox[,] fuzzySearchOpt;
        CheckBox[,] singleOccurrenceOpt;
        ComboBox[,] casingMode;
        ComboBox[,] punctuationMode;
        ComboBox[,] abbreviationMode;
        RadioButton[,] useTextSNR;
        RadioButton[,] useRegexSNR;
        int[,] abbreviationTargetSz;
        string[,] textSearch;
        string[,] textReplace;
        string[,] textSNRFile;
        string[,] regexSearch;
        string[,] regexReplace;
        string[,] regexFile;
        string[,] expressionStr;

        /// <summary>
        /// Filled by SetBalloonTipsList only when tips are enabled in Settings.
        /// </summary>
        List<QuadeVik.MDForm.ControlBalloonInfo> BalloonTipsList = new List<QuadeVik.MDForm.ControlBalloonInfo>();
        /// <summary>
        /// Panel currently hosted in gbRulesDetails; SetPanelOperationPanel removes it before
        /// adding the next one.
        /// </summary>
        Panel currentOperPanel = new Panel();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.ToolStripMenuItem mmFile;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveCfg;
        private System.Windows.Forms.ToolStripMenuItem cmdOpenCfg;
        private System.Windows.Forms.ToolStripMenuItem mmRecentCfg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveDSN;
        private System.Windows.Forms.ToolStripMenuItem cmdOpenDSN;
        private System.Windows.Forms.ToolStripMenuItem mmRecentDSN;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveAsDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mmAdvancedConfiguration;
        private System.Windows.Forms.ToolStripMenuItem mmHelp;
        private System.Windows.Forms.ToolStripMenuItem mmHelpContents;
        private System.Windows.Forms.ToolStripSeparator mmHelpSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mmHelpWebSite;
        private System.Windows.Forms.ToolStripSeparator mmHelpSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mmHelpAbout;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.ErrorProvider errorProvider;
        /// <summary>
        /// Columns by index: 0 source field, 1 field data type, 2 operation rule, 3 process
        /// description, 4 pass-through check box; the handlers address cells by these numbers.
        /// </summary>
        private System.Windows.Forms.DataGridView dgCleanseFields;
        private System.Windows.Forms.GroupBox gbFieldOperDetails;
        /// <summary>
        /// Columns by index: 0 order number, 1 operation, 2 trigger type, 3 trigger expression
        /// text, 4 "..." builder button; the handlers address cells by these numbers.
        /// </summary>
        private System.Windows.Forms.DataGridView dgFieldOperation;
        private System.Windows.Forms.Panel panExpression;
        private System.Windows.Forms.Panel panDefault;
        private System.Windows.Forms.Panel panPunctuation;
        private System.Windows.Forms.Panel panCase;
        private System.Windows.Forms.Panel panAbbreviation;
        private System.Windows.Forms.Panel panRegExpSNR;
        private System.Windows.Forms.Panel panTextSNR;
        private System.Windows.Forms.CheckBox chkCasingOpt;
        private System.Windows.Forms.Label stCaseMode;
        private System.Windows.Forms.ComboBox cbCasingMode;
        private System.Windows.Forms.Label stPunctMode;
        private System.Windows.Forms.ComboBox cbPunctuationMode;
        private System.Windows.Forms.NumericUpDown numAbbrevTargetSz;
        private System.Windows.Forms.CheckBox chkAbbreviationOpt;
        private System.Windows.Forms.Label stAbbreviation;
        private System.Windows.Forms.ComboBox cbAbbreviationMode;
        private System.Windows.Forms.Label stOperDescription;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Label stStatusError;
        private System.Windows.Forms.CheckBox chkPassThruHeader;
        private System.Windows.Forms.Button bnDown;
        private System.Windows.Forms.Button bnUp;
        private System.Windows.Forms.ErrorProvider warningProvider;
        private System.Windows.Forms.CheckBox chkLookupCasingAbbrOpt;
        private System.Windows.Forms.CheckBox chkLookupCasingPunctOpt;
        private System.Windows.Forms.TextBox edExpressionStr;
        private System.Windows.Forms.Label stExpressionStr;
        private System.Windows.Forms.Button bnExpPreBuilt;
        private System.Windows.Forms.GroupBox gbOperDescription;
        private System.Windows.Forms.Button bnAdd;
        private System.Windows.Forms.Button bnRemove;
        private System.Windows.Forms.Button bnTextBrowse;
        private System.Windows.Forms.TextBox edTextSNRFile;
        private System.Windows.Forms.RadioButton rbUseTextSNR;
        private System.Windows.Forms.RadioButton rbUseTextSNRFile;
        private System.Windows.Forms.CheckBox chkFuzzySearchOpt;
        private System.Windows.Forms.CheckBox chkSingleOccurrenceOpt;
        private System.Windows.Forms.CheckBox chkCaseSensitiveOpt;
        private System.Windows.Forms.CheckBox chkPartialWordOpt;
        private System.Windows.Forms.Label stReplace;
        private System.Windows.Forms.Label stSearch;
        private System.Windows.Forms.TextBox edRegexReplace;
        private System.Windows.Forms.TextBox edRegexSearch;
        private System.Windows.Forms.Label stRegexReplace;
        private System.Windows.Forms.Label stRegexSearch;
        private System.Windows.Forms.Button bnRegexBrowse;
        private System.Windows.Forms.TextBox edRegexSNRFile;
        private System.Windows.Forms.RadioButton rbUseRegexSNR;
        private System.Windows.Forms.RadioButton rbRegexSNRFile;
        private System.Windows.Forms.TextBox edTextReplace;
        private System.Windows.Forms.TextBox edTextSearch;
        private System.Windows.Forms.Button bnRegexPreBuild;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox gbRulesDetails;
        private System.Windows.Forms.TextBox edOutputFieldName;
        private System.Windows.Forms.CheckBox chkOutputFieldName;
        private System.Windows.Forms.TextBox edOutputResultCodes;
        private System.Windows.Forms.CheckBox chkOutputResultCodes;
        private System.Windows.Forms.Label stIntro;
        private System.Windows.Forms.Label stAddOperations;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcOrder;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcOperation;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcTriggerType;
        private QuadeVik.MDDataGridViewWarningTextBoxColumn dcTriggerExpStr;
        private System.Windows.Forms.DataGridViewButtonColumn dcPreBuildExpression;
        private System.Windows.Forms.LinkLabel lkResultCode;
        private System.Windows.Forms.ToolStripMenuItem mmRestorePkgSettings;
        private System.Windows.Forms.Button bnAddRemoveRule;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcFieldDataType;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcOperationEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcProcessDescription;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcPassThrough;
        private System.Windows.Forms.LinkLabel lkCommunityEdition;

        public CleanserForm(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Connections connections_)
        {
            // Both references are kept for the form's lifetime; the metadata is read here and in
            // the Load handler and written back on OK.
            ComponentMetaData = componentMetaData_;
            Connections = connections_;

            // Settings load and both resource assemblies are set before InitializeComponent and
            // before any GetLocalizedString call in this class.
            Settings.Load(null);
            SetQuadeVikResourceAssembly(typeof(TalriRex.Resources.QuadeVikLoc));
            SetResourceAssembly(typeof(TalriRex.Resources.CleanserLoc));

            InitializeComponent();

            // In community mode a choice dialog comes first; OK opens advanced configuration with
            // a null sender, and at this point FieldList is still null so DisplayFieldSelectedInfo
            // there only disables gbFieldOperDetails.
            if (Settings.IsCommunityMode)
            {
                CommunityEditionForm CEdition = new CommunityEditionForm();
                Settings.SetWindowPos(CEdition, CleanserSettings.eForms.CommunityEdition);
                DialogResult chooseEdition = CEdition.ShowDialog(this);
                Settings.SaveWindowPos(CEdition, CleanserSettings.eForms.CommunityEdition);

                if (chooseEdition == DialogResult.OK)
                {
                    //Show the settings form so the License Key can be confirmed.
                    cmdAdvanced_Click(null, null);
                }
                else
                {
                    this.Text = this.Text + " ( Community Edition )";
                }
            }
            
            // Read after the dialogs above, since advanced configuration may have changed the
            // mode.
            lkCommunityEdition.Visible = Settings.IsCommunityMode;
            // Captured before DisplayFieldSelectedInfo overwrites the caption with a formatted
            // field name.
            gbFieldOperDetailsMask = gbFieldOperDetails.Text;

            // Rebuilds both recent-items submenus so they are ready before the form shows.
            UpdateRecentlyUsedMenus();

            Settings.SetWindowPos(this, CleanserSettings.eForms.Cleanser);

            // Loads the saved configuration; an empty Version after this makes the code below fill
            // Data from the default settings file instead.
            Data.LoadFromMetaData(ComponentMetaData);

            // Reads the first AssemblyBuildNumber attribute of this assembly for the version
            // label; the indexing expects the attribute to be present.
            object[] custAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            stVersion.Text = string.Format("Version: {0}", ((AssemblyBuildNumber)custAttributes[0]).BuildNumber);

            // Only input 0 is read; its virtual input lists every upstream column the component
            // can see.
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualInput = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
            FieldList = new List<QuadeVik.FieldColumns>();
            for (int i = 0; i < virtualInput.Count; i++)
            {
                // The columns that InitFieldsDataGrid skips are left out here too, so each grid
                // row sits at the same index as its column in FieldList.
                if (virtualInput[i].DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BYTES ||
                    virtualInput[i].DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_IMAGE ||
                    virtualInput[i].DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_GUID)
                {
                    continue;
                }
                FieldList.Add(new QuadeVik.FieldColumns(virtualInput[i].Name, virtualInput[i].DataType, virtualInput[i].Length));
            }

            // Starts empty; InitFieldsDataGrid adds one entry per row during Load.
            InputFieldsInfoList = new List<CleanseFieldInfo>();
            PreOutPutList = new Dictionary<string, string>();

            // The defaults file is required: without it the constructor throws with a localized
            // message naming the path, and the form never opens.
            string filePath = System.IO.Path.Combine(Settings.ConfigFilePath, "Cleanser.SSIS.DefaultSettings.Config");
            if (!File.Exists(filePath))
            {
                throw new System.Exception(string.Format(GetLocalizedString("missingDefaultFile1"), filePath));
            }

            // The defaults are matched against FieldList, so only columns present upstream receive
            // saved settings.
            if (Data.Version == "")
            {
                Data.LoadFromXml(filePath, FieldList);
            }

            // Filled here and then kept current by FlagModifiedRule and the rule and save dialogs.
            ModifiedRules = new Dictionary<string, string>();
            // Finds, at start-up, the fields whose saved operations differ from the stored rule of
            // the same name. Rules that no longer exist are skipped. As in FlagModifiedRule, the
            // map holds the first such field of each rule.
            for (int i = 0; i < FieldList.Count; i++)
            {
                CleanseFieldInfo mCfile = Data.SelectedCleanserField.Find(delegate(CleanseFieldInfo cfi) { return cfi.source.Equals(FieldList[i].FieldName); });
                if (mCfile != null)
                {
                    CleanseFieldInfo rule = Settings.CleanserRules.Find(delegate(CleanseFieldInfo x) { return x.operGrpName.Equals(mCfile.operGrpName); });
                    if (rule != null)
                    {
                        Rule modifiedRule = new Rule(mCfile);
                        if (modifiedRule.IsRuleModified(modifiedRule, rule) && !ModifiedRules.ContainsKey(modifiedRule.Name))
                        {
                            ModifiedRules.Add(modifiedRule.Name, FieldList[i].FieldName);
                        }
                    }
                }
            }

            currentFldRow = 0;
            selectedOper = 0;
            // Shrinks the window to the field grid plus margins: with the designer grid width 627
            // and X of 11 the width becomes 627 + 33 = 660, so the spare operation panels parked
            // at x 675 and beyond in the 1532-wide design sit outside the visible area.
            this.Width = dgCleanseFields.Width + 3 * dgCleanseFields.Location.X;
            // Recorded before any panel swap moves panDefault.
            defaultPanX = panDefault.Location.X;
            defaultPanY = panDefault.Location.Y;
        }

        /// <summary>
        /// Runs after the constructor, so FieldList, Data and Settings are ready; the order of the
        /// Init calls matters because InitOperationPanels changes numAbbrevTargetSz, whose
        /// ValueChanged handler writes into the arrays InitOperationControls creates, and
        /// SetControlData writes into rows InitFieldsDataGrid adds.
        /// </summary>
        private void CleanserForm_Load(object sender, System.EventArgs e)
        {
            // Without an attached input there are no columns to configure, so the form cancels
            // itself; setting DialogResult on a modal form closes it.
            if (!ComponentMetaData.InputCollection[0].IsAttached)
            {
                QuadeVik.MDMessageBox.Show("No upstream source has been connected to the Input Source pin.\n\n" +
                    "The Generalized BrabeLor cannot be configured until an Input Source \n" +
                    "pin has been connected to the component.", "Input Source Not Connected",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.DialogResult = DialogResult.Cancel;
                return;
            }

            InitFieldsDataGrid();
            InitOperationControls();
            InitOperationPanels();
            SetControlData();

            // Tips are attached only when the user has not disabled them in settings.
            if (!Settings.DisableTips)
            {
                SetBalloonTipsList();
                SetControlBalloonTips(BalloonTipsList.ToArray());
            }
        }

        /// <summary>
        /// Allocates FieldList.Count x MAX_OPERS holders of each kind and sets their defaults:
        /// casing index 2, punctuation and abbreviation index 0, inline search mode checked for
        /// both text and regex, target size 10 and empty strings; these are the values a new
        /// operation starts from.
        /// </summary>
        void InitOperationControls()
        {
            int fld_cnt = FieldList.Count;
            casingOpt = new CheckBox[fld_cnt, MAX_OPERS];
            lookupCasingPunctOpt = new CheckBox[fld_cnt, MAX_OPERS];
            lookupCasingAbbrOpt = new CheckBox[fld_cnt, MAX_OPERS];
            abbreviationOpt = new CheckBox[fld_cnt, MAX_OPERS];
            caseSensitiveOpt = new CheckBox[fld_cnt, MAX_OPERS];
            partialWordOpt = new CheckBox[fld_cnt, MAX_OPERS];
            fuzzySearchOpt = new CheckBox[fld_cnt, MAX_OPERS];
            singleOccurrenceOpt = new CheckBox[fld_cnt, MAX_OPERS];
            casingMode = new ComboBox[fld_cnt, MAX_OPERS];
            punctuationMode = new ComboBox[fld_cnt, MAX_OPERS];
            abbreviationMode = new ComboBox[fld_cnt, MAX_OPERS];
            useTextSNR = new RadioButton[fld_cnt, MAX_OPERS];
            useRegexSNR = new RadioButton[fld_cnt, MAX_OPERS];
            abbreviationTargetSz = new int[fld_cnt, MAX_OPERS];
            textSearch = new string[fld_cnt, MAX_OPERS];
            textReplace = new string[fld_cnt, MAX_OPERS];
            textSNRFile = new string[fld_cnt, MAX_OPERS];
            regexSearch = new string[fld_cnt, MAX_OPERS];
            regexReplace = new string[fld_cnt, MAX_OPERS];
            regexFile = new string[fld_cnt, MAX_OPERS];
            expressionStr = new string[fld_cnt, MAX_OPERS];

            for (int f = 0; f < fld_cnt; f++)
            {
                for (int i = 0; i < MAX_OPERS; i++)
                {
                    casingOpt[f, i] = new CheckBox();
                    lookupCasingPunctOpt[f, i] = new CheckBox();
                    lookupCasingAbbrOpt[f, i] = new CheckBox();
                    abbreviationOpt[f, i] = new CheckBox();
                    caseSensitiveOpt[f, i] = new CheckBox();
                    partialWordOpt[f, i] = new CheckBox();
                    fuzzySearchOpt[f, i] = new CheckBox();
                    singleOccurrenceOpt[f, i] = new CheckBox();
                    
                    casingMode[f, i] = new ComboBox();
                    // Fills the hidden combo with the same items as cbCasingMode, so SelectedIndex
                    // values copy one-to-one between the visible and hidden combos.
                    FillComboBoxItems(casingMode[f, i], eCasingMode, 2);

                    punctuationMode[f, i] = new ComboBox();
                    FillComboBoxItems(punctuationMode[f, i], ePunctuationMode, 0);

                    abbreviationMode[f, i] = new ComboBox();
                    FillComboBoxItems(abbreviationMode[f, i], eAbbreviationMode, 0);

                    useTextSNR[f, i] = new RadioButton();
                    useTextSNR[f, i].Checked = true;

                    useRegexSNR[f, i] = new RadioButton();
                    useRegexSNR[f, i].Checked = true;

                    abbreviationTargetSz[f, i] = 10;
                    textSearch[f, i] = string.Empty;
                    textReplace[f, i] = string.Empty;
                    textSNRFile[f, i] = string.Empty;
                    regexSearch[f, i] = string.Empty;
                    regexReplace[f, i] = string.Empty;
                    regexFile[f, i] = string.Empty;
                    expressionStr[f, i] = string.Empty;
                }
            }
        }

        /// <summary>
        /// Also wired to the Advanced Configuration menu item; the constructor calls it with a null
        /// sender, which is why the link label is only shown here for a menu click and is otherwise
        /// set by the constructor.
        /// </summary>
        private void cmdAdvanced_Click(object sender, System.EventArgs e)
        {
            AdvancedConfigurationForm AcForm = new AdvancedConfigurationForm(ref Settings);

            Settings.SetWindowPos(AcForm, CleanserSettings.eForms.AdvancedConfiguration);
            DialogResult OkSelected = AcForm.ShowDialog(this);
            // On OK the lower panel is refreshed because license and mode values it displays may
            // have changed.
            if (OkSelected == DialogResult.OK)
            {
                //Set all controls details:
                this.DisplayFieldSelectedInfo();
            }

            if (OkSelected == DialogResult.OK && Settings.IsCommunityMode)
            {
                this.Text = this.Text + " ( Community Edition )";
                if (sender != null)
                {
                    lkCommunityEdition.Visible = true;
                }
            }

            // Position is stored whether or not OK was chosen.
            Settings.SaveWindowPos(AcForm, CleanserSettings.eForms.AdvancedConfiguration);
        }

        /// <summary>
        /// Each rebuild binds the menu entries to mmRecentCfg_Click and mmRecentDSN_Click, which
        /// find the chosen entry with GetSelectedMenuPos.
        /// </summary>
        private void UpdateRecentlyUsedMenus()
        {
            Settings.UpdateRecentlyUsedCfgFileMenu(mmRecentCfg, new EventHandler(mmRecentCfg_Click));
            Settings.UpdateRecentlyUsedDSNSourcesMenu(mmRecentDSN, new EventHandler(mmRecentDSN_Click));
        }

        /// <summary>
        /// Any exception from Process.Start is swallowed, so a missing handler for the target
        /// leaves the form unchanged.
        /// </summary>
        private void LaunchLinkClicked(String linkURL)
        {
            try
            {
                System.Diagnostics.Process.Start(linkURL);
            }
            catch { }
        }

        private void mmHelpContents_Click(object sender_, System.EventArgs e_)
        {
            LaunchLinkClicked(QuadeVik.MDHelpUrlsLoc.CleanserHtm);
        }

        private void mmHelpWebSite_Click(object sender_, System.EventArgs e_)
        {
            LaunchLinkClicked(QuadeVik.MDHelpUrlsLoc.NorviraDataHtm);
        }

        private void mmHelpAbout_Click(object sender, System.EventArgs e)
        {
            AboutForm aForm = new AboutForm(Settings);

            Settings.SetWindowPos(aForm, CleanserSettings.eForms.About);
            aForm.ShowDialog();
            Settings.SaveWindowPos(aForm, CleanserSettings.eForms.About);
        }

        /// <summary>
        /// Collects the control data for the save commands. Like cmdOk_Click, a save stops (false)
        /// when the modified-rules dialog was cancelled, or when the error list of GetControlData
        /// is cancelled.
        /// </summary>
        private bool GetControlDataToSave()
        {
            QuadeVik.MDSSISDataStore.ErrorInfo[] errors = GetControlData();
            // A null result means no problems; a result whose first Tab is "GetControlData" is the
            // cancel marker and stops the save; any other errors are listed, and the save
            // continues unless that list is closed with Cancel.
            return errors == null || (!errors[0].Tab.Equals("GetControlData") && new QuadeVik.MDSSISErrorsForm(errors).ShowDialog() != DialogResult.Cancel);
        }

        /// <summary>
        /// The file is chosen first and the grid data collected afterwards, so cancelling the file
        /// dialog leaves Data untouched.
        /// </summary>
        private void cmdSaveCfg_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog theDialog = new SaveFileDialog();
            theDialog.Filter = GetLocalizedString("cmpSaveCfg1");
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                if (!GetControlDataToSave())
                {
                    return;
                }
                // Only a successful write is added to the recent-files list.
                if (Data.SaveToXml(theDialog.FileName))
                {
                    QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpSaveCfg2"), theDialog.FileName),
                        GetLocalizedString("cmpSaveCfg4"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddCfgFile(theDialog.FileName);
                    this.UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpSaveCfg3"), theDialog.FileName),
                        GetLocalizedString("cmpSaveCfg4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// LoadFromXml matches the saved settings to the current FieldList; on success every
        /// control is rebuilt from Data by ResetControlData.
        /// </summary>
        private void cmdOpenCfg_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = GetLocalizedString("cmpOpenCfg1");
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                if (Data.LoadFromXml(theDialog.FileName, FieldList))
                {
                    this.ResetControlData();
                    String msg = String.Format(GetLocalizedString("cmpOpenCfg2"), theDialog.FileName);
                    QuadeVik.MDMessageBox.Show(msg, GetLocalizedString("cmpOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddCfgFile(theDialog.FileName);
                    this.UpdateRecentlyUsedMenus();
                    // Enabled only after data from outside the package has been loaded, so the
                    // user can return to the package's own settings.
                    mmRestorePkgSettings.Enabled = true;
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpOpenCfg3"), theDialog.FileName),
                        GetLocalizedString("cmpOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// GetSelectedMenuPos gives a negative index when the sender is not one of the recent
        /// entries, which is ignored.
        /// </summary>
        private void mmRecentCfg_Click(object sender_, EventArgs e)
        {
            int i = Settings.GetSelectedMenuPos(sender_, mmRecentCfg);

            if (i >= 0)
            {
                if (Data.LoadFromXml(Settings.CfgFiles[i], FieldList))
                {
                    this.ResetControlData();
                    String msg = String.Format(GetLocalizedString("cmpOpenCfg2"), Settings.CfgFiles[i]);
                    QuadeVik.MDMessageBox.Show(msg, GetLocalizedString("cmpOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddCfgFile(Settings.CfgFiles[i]);
                    this.UpdateRecentlyUsedMenus();
                    mmRestorePkgSettings.Enabled = true;
                }
                else
                {
                    // On a failed load the user may drop the entry; declining keeps it in the
                    // list.
                    if (QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpOpenCfg4"), Settings.CfgFiles[i]),
                        GetLocalizedString("cmpOpenCfg5"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Settings.RemoveCfgFile(i);
                        this.UpdateRecentlyUsedMenus();
                    }
                }
            }
        }

        /// <summary>
        /// The DSN dialog is created with true here and false in cmdOpenDSN_Click; its window
        /// position is saved on every path out of the method.
        /// </summary>
        private void cmdSaveDSN_Click(object sender, System.EventArgs e)
        {
            QuadeVik.MDDSNSetupSourceForm dForm = new QuadeVik.MDDSNSetupSourceForm(Connections, "", "", true);

            Settings.SetWindowPos(dForm, CleanserSettings.eForms.DSNSource);
            if (dForm.ShowDialog() == DialogResult.OK)
            {
                if (!GetControlDataToSave())
                {
                    Settings.SaveWindowPos(dForm, CleanserSettings.eForms.DSNSource);
                    return;
                }
                // The connection string, table and setup name from the dialog identify where the
                // configuration is stored and are remembered in the recent list on success.
                if (Data.SaveToDSN(dForm.GetConnectionString(), dForm.GetTable(), dForm.GetSetupName()))
                {
                    QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpSaveDSN1"), dForm.GetSetupName(), dForm.GetTable()),
                        GetLocalizedString("cmpSaveDSN2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddDSNSource(dForm.GetConnectionString(), dForm.GetTable(), dForm.GetSetupName());
                    this.UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpSaveDSN3"), dForm.GetSetupName(), dForm.GetTable()),
                        GetLocalizedString("cmpSaveDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Settings.SaveWindowPos(dForm, CleanserSettings.eForms.DSNSource);
        }

        /// <summary>
        /// Loads the configuration from the chosen DSN setup and, on success, rebuilds the controls
        /// and enables Restore Package Settings.
        /// </summary>
        private void cmdOpenDSN_Click(object sender, System.EventArgs e)
        {
            QuadeVik.MDDSNSetupSourceForm dForm = new QuadeVik.MDDSNSetupSourceForm(Connections, "", "", false);

            Settings.SetWindowPos(dForm, CleanserSettings.eForms.DSNSource);
            if (dForm.ShowDialog() == DialogResult.OK)
            {
                if (Data.LoadFromDSN(dForm.GetConnectionString(), dForm.GetTable(), dForm.GetSetupName(), FieldList))
                {
                    this.ResetControlData();
                    QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpOpenDSN1"), dForm.GetSetupName(), dForm.GetTable()),
                        GetLocalizedString("cmpOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddDSNSource(dForm.GetConnectionString(), dForm.GetTable(), dForm.GetSetupName());
                    this.UpdateRecentlyUsedMenus();
                    mmRestorePkgSettings.Enabled = true;
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpOpenDSN2"), dForm.GetSetupName(), dForm.GetTable()),
                        GetLocalizedString("cmpOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Settings.SaveWindowPos(dForm, CleanserSettings.eForms.DSNSource);
        }

        /// <summary>
        /// Same flow as cmdOpenDSN_Click but with the connection, table and setup of the chosen
        /// recent entry; a failed load offers to remove that entry.
        /// </summary>
        private void mmRecentDSN_Click(object sender_, EventArgs e)
        {
            int i = Settings.GetSelectedMenuPos(sender_, mmRecentDSN);

            if (i >= 0)
            {
                if (Data.LoadFromDSN(Settings.DSNSources[i].ConnectionString, Settings.DSNSources[i].Table,
                    Settings.DSNSources[i].Setup, FieldList))
                {
                    this.ResetControlData();
                    QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpOpenDSN1"), Settings.DSNSources[i].Setup, Settings.DSNSources[i].Table),
                        GetLocalizedString("cmpOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddDSNSource(Settings.DSNSources[i].ConnectionString, Settings.DSNSources[i].Table, Settings.DSNSources[i].Setup);
                    this.UpdateRecentlyUsedMenus();
                    mmRestorePkgSettings.Enabled = true;
                }
                else
                {
                    if (QuadeVik.MDMessageBox.Show(String.Format(GetLocalizedString("cmpOpenDSN3"), Settings.DSNSources[i].Setup, Settings.DSNSources[i].Table),
                        GetLocalizedString("cmpOpenDSN4"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Settings.RemoveDSNSource(i);
                        this.UpdateRecentlyUsedMenus();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the same defaults file the constructor requires, so a later component whose
        /// metadata yields an empty Version starts from these settings; a failed write shows no
        /// message.
        /// </summary>
        private void cmdSaveAsDefault_Click(object sender, System.EventArgs e)
        {
            if (!GetControlDataToSave())
            {
                return;
            }
            string filePath;
            filePath = System.IO.Path.Combine(Settings.ConfigFilePath, "Cleanser.SSIS.DefaultSettings.Config");
            if (Data.SaveToXml(filePath))
            {
                QuadeVik.MDMessageBox.Show(GetLocalizedString("cmpSaveDefault1"),
                    GetLocalizedString("cmpSaveDefault2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reloads the Cleanser part of Data from the component metadata and rebuilds every
        /// control; the item disables itself until another external load enables it again.
        /// </summary>
        private void mmRestorePkgSettings_Click(object sender, EventArgs e)
        {
            mmRestorePkgSettings.Enabled = false;
            Data.Cleanser.LoadFromMetaData(ComponentMetaData);
            ResetControlData();
        }

        /// <summary>
        /// Inserts a space before every upper-case letter and trims: "RegularExpression" becomes
        /// "Regular Expression". NO_RULE is returned as it is, since the same pass would turn
        /// "[Select Rule]" into "[ Select  Rule]".
        /// </summary>
        private string ConvertENameToString(string enumName)
        {
            if (enumName.Equals(NO_RULE))
            {
                return enumName;
            }
            StringBuilder r = new StringBuilder();
            foreach (char c in enumName)
            {
                if (Char.IsUpper(c))
                {
                    r.Append(" ");
                }
                r.Append(c);
            }
            return r.ToString().Trim();
        }

        /// <summary>
        /// Reverses the display text produced by FillDGVComboBoxItems back into an enum value:
        /// spaces are removed, "Regular Expression Search Replace" loses "SearchReplace", "Text
        /// Search Replace" loses "Text", and the rest is parsed ignoring case. A text matching no
        /// enum name makes Enum.Parse throw.
        /// </summary>
        private int ConvertComboItemToEnum(int row, int col, System.Enum enumType_)
        {
            string value = dgFieldOperation[col,row].Value.ToString().Replace(" ", "");
            if (value.StartsWith("Regular"))
            {
                value = value.Replace("SearchReplace", "");
            }
            if (value.StartsWith("Text"))
            {
                value = value.Replace("Text", "");
            }
            
            return (int)Enum.Parse(enumType_.GetType(), value, true);
        }

        /// <summary>
        /// Lists every name of the enum with spaces inserted and selects the item at selectedItem;
        /// the enum argument only supplies its type.
        /// </summary>
        private void FillComboBoxItems(ComboBox cb, Enum e, int selectedItem)
        {
            cb.Items.Clear();
            foreach (string s in Enum.GetNames(e.GetType()))
            {
                cb.Items.Add(ConvertENameToString(s));
            }

            cb.SelectedIndex = selectedItem;
        }

        /// <summary>
        /// Builds an enum combo cell: for enums with more than three names, names starting "None"
        /// are left out and names starting "Regular" get "SearchReplace" appended; names starting
        /// "Search" always get "Text" in front. The selected name is transformed the same way so it
        /// matches an item, e.g. "SearchReplace" shows as "Text Search Replace".
        /// </summary>
        private void FillDGVComboBoxItems(DataGridViewComboBoxCell cell, Enum e, string selectedItem)
        {
            cell.Items.Clear();
            string[] enumNames = Enum.GetNames(e.GetType());
            string newValue = "";
            foreach (string s in enumNames)
            {
                if (s.StartsWith("None") && enumNames.Length > 3)
                {
                    continue;
                }
                newValue = s;
                if (s.StartsWith("Regular") && enumNames.Length > 3)
                {
                    newValue += "SearchReplace";
                } 
                if (s.StartsWith("Search"))
                {
                    newValue = "Text" + s;
                }
                cell.Items.Add(ConvertENameToString(newValue));
            }

            if (selectedItem.StartsWith("Regular") && enumNames.Length > 3)
            {
                selectedItem += "SearchReplace";
            }
            if (selectedItem.StartsWith("Search"))
            {
                selectedItem = "Text" + selectedItem;
            }
            cell.Value = ConvertENameToString(selectedItem);
        }

        /// <summary>
        /// The selected value is expected to be one of Items; callers pass NO_RULE or the cell's
        /// current rule name.
        /// </summary>
        private void FillDGVComboBoxItems(DataGridViewComboBoxCell cell, List<string> Items, string selectedItem)
        {
            cell.Items.Clear();
            foreach(string s in Items)
            {
                cell.Items.Add(s);
            }
            cell.Value = selectedItem;
        }

        /// <summary>
        /// Removes rows from the last to the first; a null grid or an empty grid is left as is.
        /// </summary>
        private void ClearDataGridViewControl(DataGridView dgv)
        {
            if (dgv == null)
                return;

            if (dgv.RowCount > 0)
            {
                for (int i = dgv.RowCount - 1; i >= 0; i--)
                {
                    dgv.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Attaches tips to the two output-name check boxes and the four search options; the title
        /// and text come from localized resources.
        /// </summary>
        private void SetBalloonTipsList()
        {
            //Init for Balloon tip text
            BalloonTipsList.Add(new ControlBalloonInfo(chkOutputFieldName, GetLocalizedString("optOutputName"), GetLocalizedString("optOutputName1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkOutputResultCodes, GetLocalizedString("optResultCodes"), GetLocalizedString("optResultCodes1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkCaseSensitiveOpt, GetLocalizedString("optCaseSensitive"), GetLocalizedString("optCaseSensitive1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkPartialWordOpt, GetLocalizedString("optPartialWord"), GetLocalizedString("optPartialWord1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkSingleOccurrenceOpt, GetLocalizedString("optSingleOccurrence"), GetLocalizedString("optSingleOccurrence1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkFuzzySearchOpt, GetLocalizedString("optFuzzySearch"), GetLocalizedString("optFuzzySearch1")));
        }

        /// <summary>
        /// Suggests a field data type from the column name. Only string types (DT_STR, DT_WSTR,
        /// DT_TEXT, DT_NTEXT) are tested; groups are tried in order, each pattern ignoring case,
        /// and the first match in group i returns the eFieldType name of value i + 1. "First_Name"
        /// misses groups 0 to 2 and matches "^First[_ \-]?Name$" in group 3, giving value 4; no
        /// match or another type gives "General", which callers then Enum.Parse.
        /// </summary>
        private string GuessFieldDataType(string columnName)
        {
            QuadeVik.FieldColumns column = FieldList.Find(delegate(QuadeVik.FieldColumns fc) { return fc.FieldName.Equals(columnName); });
            // If the name is not in FieldList (Find then gives an empty FieldColumns), the data type
            // of the current row's field is used instead.
            Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType fDT = (column.FieldName != null) ? column.DataType : FieldList[this.currentFldRow].DataType;
            // Group order decides ties: "Name" alone is caught by the first group before any later
            // one, and "Name_Prefix" reaches the unanchored "Name[_ \-]?Pre.*$" in group 2.
            string[][] regexArray = new string[][]{
                new string[]{
                    "^Full[_ \\-]?Name$",
                    "^Name[_ \\-]?Full$",
                    "^Full$",
                    "^Name$",
                    "^Name[_ \\-]?1$",
                    "^Contact$",
                    "^Full[_ \\-]?N.*$"
                },
                new string[]{
                    "^Inv[_ \\-]?Name$",
                    "^Name[_ \\-]?Inv$",
                    "^Inv$",
                    "^Inv.*[_ \\-]?N.*$"
                },
                new string[]{
                    "^Prefix$",
                    "^Salutation$",
                    "Name[_ \\-]?Pre.*$"
                },
                new string[]{
                    "^First[_ \\-]?Name$",
                    "^F[_ \\-]?N$",
                    "^F[_ \\-]?Name$",
                    "^F[_ \\-]?N.*$",
                    "^First$"
                },
                new string[]{
                    "^Middle[_ \\-]?Name$",
                    "^M[_ \\-]?N$",
                    "^M[_ \\-]?Name$",
                    "^M[_ \\-]?N.*$",
                    "^Middle$"
                },
                new string[]{
                    "^Last[_ \\-]?Name$",
                    "^L[_ \\-]?N$",
                    "^L[_ \\-]?Name$",
                    "^L[_ \\-]?N.*$",
                    "^Last$"
                },
                new string[]{
                    "^Suffix$",
                    "^Generational$",
                    "Name[_ \\-]?Suf.*$" 
                },
                new string[]{
                    "^Title$",
                    "^Dept$",
                    "Department$" 
                },
                new string[]{
                    "^Company$",
                    "^CO$",
                    "^Organization$",
                    "^Org$",
                    "^Business$",
                    "^Company[_ \\-]?Name$",
                    "^Co[_ \\-]?Name$",
                    "^Organization[_ \\-]?Name$",
                    "^Org[_ \\-]?Name$",
                    "^Business[_ \\-]?Name$",
                    "^Co$",
                    "^Cor.*$",
                    "^Com.*$",
                    "^Org.*$",
                    "^Bus.*$"
                },
                new string[]{
                    "^Address$",
                    "^Street$",
                    "^Add$",
                    "^Addr$",
                    "^Str$",
                    "^Street[_ \\-]?Address$",
                    "^Delivery[_ \\-]?Address$",
                    "^Business[_ \\-]?Address$",
                    "^Mailing[_ \\-]?Address$",
                    "^Add.*1$",
                    "^Str.*1$"
                },
                new string[]{
                    "^City$",
                    "^Town$",
                    "^Municipality$",
                    "^Delivery[_ \\-]?City$",
                    "^Mailing[_ \\-]?City$",
                    "^Muni.*$" 
                },
                new string[]{
                    "^State",
                    "^Province$",
                    "^administrative$"
                },
                new string[]{
                    "^Country$",
                    "^Cntry$",
                    "^Ctry$"
                }
            };

            if (fDT == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR ||
                fDT == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR ||
                fDT == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT ||
                fDT == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT)
            {
                for (int i = 0; i < regexArray.Length; i++)
                {
                    for (int j = 0; j < regexArray[i].Length; j++)
                    {
                        System.Text.RegularExpressions.Regex StateRegex = new System.Text.RegularExpressions.Regex(regexArray[i][j], System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        if (StateRegex.Match(columnName).Success == true)
                        {
                            return Enum.GetName(typeof(eFieldType), (eFieldType)(i + 1));
                        }
                    }
                }
            }

            return "General";
        }

        /// <summary>
        /// Opens the regular expression builder seeded either from the panel's search and replace
        /// boxes or, for a trigger, from column 3 of the given operation row. A saved expression
        /// with the same Search text lends its name to the seed. On OK the result goes back into
        /// the trigger cell (then GetFieldOperations) or into the panel boxes, whose TextChanged
        /// handlers store it through GetControlValue; saved expressions are written in every case.
        /// </summary>
        private void AddPreBuildRegularExpression(int row, bool isTrigger)
        {
            QuadeVik.MDSSISSettings.RegularExpression exp = new QuadeVik.MDSSISSettings.RegularExpression();
            exp.Name = "";
            exp.Type = MDSSISSettings.RegularExpression.eType.Expression;
            exp.Replace = edRegexReplace.Text;
            exp.Search = edRegexSearch.Text;
            if (isTrigger)
            {
                exp.Search = dgFieldOperation[3, row].Value.ToString();
            }
            
            //Make sure there is at least one RegularExpression.
            if (Settings.RegularExpressions == null)
            {
                Settings.AddRegularExpression(exp);
            }
            
            foreach (QuadeVik.MDSSISSettings.RegularExpression r in Settings.RegularExpressions)
            {
                bool match = false;
                if (!isTrigger && r.Search.Equals(edRegexSearch.Text))
                {
                    match = true;
                }
                else if (isTrigger && r.Search.Equals(dgFieldOperation[3, row].Value.ToString()))
                {
                    match = true;
                }

                if (match)
                {
                    exp.Name = r.Name;
                    break;
                }
            }

            QuadeVik.MDRegExBuilderForm exEditor = new QuadeVik.MDRegExBuilderForm(Connections, Settings);
            exEditor.SupressRegExTable();
            exEditor.SetRegularExpression(exp);
            exEditor.SetHelpURL(QuadeVik.MDHelpUrlsLoc.CleanserHtm);

            Settings.SetWindowPos(exEditor, CleanserSettings.eForms.RegExBuilder);
            if (exEditor.ShowDialog() == DialogResult.OK)
            {
                if (isTrigger)
                {
                    dgFieldOperation[3, row].Value = exEditor.GetRegularExpression().Search;
                    this.GetFieldOperations();
                }
                else
                {
                    edRegexSearch.Text = exEditor.GetRegularExpression().Search;
                    edRegexReplace.Text = exEditor.GetRegularExpression().Replace;
                }
            }
            Settings.SaveWindowPos(exEditor, CleanserSettings.eForms.RegExBuilder);
            Settings.SaveExpressions();
        }

        /// <summary>
        /// Opens the expression builder seeded from edExpressionStr or from the trigger cell of the
        /// given row, reusing a saved filter's name and text when its expression matches exactly.
        /// Every input column and an __INPUT__ DT_WSTR variable are declared so the expression can
        /// reference them. Returns the final expression text, which after Cancel is the seed or the
        /// matched saved expression.
        /// </summary>
        private string AddPreBuildExpression(int row, bool isTrigger)
        {
            QuadeVik.MDExpressionEvaluator exp = new QuadeVik.MDExpressionEvaluator();
            exp.Name = "";
            exp.Expression = edExpressionStr.Text;
            if (isTrigger)
            {
                exp.Expression = dgFieldOperation[3, row].Value.ToString();
            }

            foreach (QuadeVik.MDSSISSettings.Filter f in Settings.TriggerExpressions)
            {
                bool match = false;
                if (!isTrigger && f.Expression.Equals(edExpressionStr.Text))
                {
                    match = true;
                }
                else if (isTrigger && f.Expression.Equals(dgFieldOperation[3, row].Value.ToString()))
                {
                    match = true;
                }

                if (match)
                {
                    exp.Name = f.Name;
                    exp.Expression = f.Expression;
                    break;
                }
            }

            foreach (QuadeVik.FieldColumns fc in FieldList)
            {
                exp.AddColumn(fc.FieldName, fc.DataType);
            }
            exp.AddVariable("__INPUT__", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);

            QuadeVik.MDExpressionBuilderForm exEditor = new QuadeVik.MDExpressionBuilderForm(Settings.TriggerExpressions, MDExpressionBuilderForm.eOptions.Default);
            exEditor.SetExpression(exp);
            // Trigger expressions must evaluate to a boolean in the builder's test.
            exEditor.IsTestResultBoolean = isTrigger;
            exEditor.SetHelpURL(QuadeVik.MDHelpUrlsLoc.CleanserHtm);

            Settings.SetWindowPos(exEditor, CleanserSettings.eForms.ExpBuilder);
            if (exEditor.ShowDialog() == DialogResult.OK)
            {
                exp = exEditor.GetExpression();
                if (!String.IsNullOrEmpty(exp.Expression))
                {
                    if (isTrigger)
                    {
                        if (!String.IsNullOrEmpty(exp.Expression))
                        {
                            // A trigger is parsed and evaluated here; a parse error or a
                            // non-boolean result (the cast throws) shows the message and reopens
                            // the builder through a nested call, so each failed attempt adds one
                            // more nested dialog until a valid expression or Cancel.
                            try
                            {
                                exp.ParseExpression(exp.Expression);
                                bool result = (bool)exp.Evaluate();
                            }
                            catch (System.Exception exc)
                            {
                                QuadeVik.MDMessageBox.Show(String.Format("Expression error: {0}", exc.Message), 
                                    "Test Expression", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                exp.Expression = this.AddPreBuildExpression(row, true);
                            }
                            dgFieldOperation[3, row].Value = exp.Expression;
                        }
                        this.GetFieldOperations();
                    }
                    else
                    {
                        // Setting Text fires edExpressionStr_TextChanged, which stores the value
                        // and rebuilds the operation.
                        edExpressionStr.Text = exp.Expression;
                    }
                }
                Settings.SaveExpressions();
            }
            Settings.SaveWindowPos(exEditor, CleanserSettings.eForms.ExpBuilder);

            return exp.Expression;
        }

        /// <summary>
        /// Shared by both grids' combo editors and told apart by SelectedDGV. For the operation
        /// grid the edited operation and trigger texts are committed to Value so GetFieldOperations
        /// and UpdateOperationDetails read the new choice before the cell leaves edit mode.
        /// </summary>
        private void cellComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (SelectedDGV == 1)   // 'dgFieldOperation' DataGridView
            {
                if (this.selectedOper != -1)
                {
                    dgFieldOperation[1, selectedOper].Value = dgFieldOperation[1, selectedOper].EditedFormattedValue;
                    dgFieldOperation[2, selectedOper].Value = dgFieldOperation[2, selectedOper].EditedFormattedValue;
                    this.GetFieldOperations();
                    this.UpdateOperationDetails(false);

                    dgFieldOperation.Rows[selectedOper].Cells[0].Selected = true;
                }
            }
            else
            {
                // In the field grid only column 2, the rule, has extra handling; committing its
                // Value raises dgCleanseFields_CellValueChanged, which copies the chosen rule's
                // operations while updateOperDescription is true.
                if (dgCleanseFields.CurrentCell.ColumnIndex == 2)
                {
                    this.updateOperDescription = true;

                    string outFName = dgCleanseFields[2, currentFldRow].EditedFormattedValue.ToString();
                    dgCleanseFields[2, currentFldRow].Value = dgCleanseFields[2, currentFldRow].EditedFormattedValue;
                    string fieldName = InputFieldsInfoList[currentFldRow].source;

                    //Check to see if [Select Rule] was selected again
                    if (outFName.Equals(NO_RULE))    //[Select Rule]
                    {
                        this.updateOperDescription = false;
                        this.ClearDataGridViewControl(dgFieldOperation);
                        this.FieldSelectedList.Remove(fieldName);
                        this.numSelectedFields = FieldSelectedList.Count;

                        InputFieldsInfoList[currentFldRow].operGrpDescription = "";
                        InputFieldsInfoList[currentFldRow].operGrpName = "";
                        InputFieldsInfoList[currentFldRow].fieldOperations.Clear();
                        this.LoadOperationPanel();
                        this.SetUpDownButtonState();

                        this.DisplayFieldSelectedInfo();
                        return;
                    }
                    else
                    {
                        // When the field held locally changed operations for this rule, choosing
                        // the rule again reloads the stored operations from
                        // Settings.CleanserRules, dropping the local changes, and re-checks
                        // whether the field still differs.
                        if (outFName.Equals(dgCleanseFields[2, currentFldRow].EditedFormattedValue) && InputFieldsInfoList[currentFldRow].hasModifiedRule)
                        {
                            for (int i = 0; i < Settings.CleanserRules.Count; i++)
                            {
                                if (Settings.CleanserRules[i].operGrpName.Equals(outFName))
                                {
                                    InputFieldsInfoList[currentFldRow].CopyOperations(Settings.CleanserRules[i].fieldOperations);
                                    this.InitFieldsOperationGrid();
                                    this.DisplayFieldSelectedInfo();
                                    this.FlagModifiedRule(outFName, currentFldRow);
                                    break;
                                }
                            }
                        }

                        if (!dgCleanseFields[2, currentFldRow].EditedFormattedValue.ToString().Equals(NO_RULE))
                        {
                            // A field that was toggled to pass-through goes back to its plain name
                            // in FieldSelectedList and is painted green as a field with
                            // operations.
                            if (FieldSelectedList.Contains(fieldName) || FieldSelectedList.Contains(fieldName + "_PT"))
                            {
                                if (FieldSelectedList.Contains(fieldName + "_PT"))
                                {
                                    FieldSelectedList.Remove(fieldName + "_PT");
                                    FieldSelectedList.Add(fieldName);
                                }
                                dgCleanseFields.Rows[currentFldRow].Cells[0].Style.BackColor = Color.LimeGreen;
                            }
                            this.SetPassThruChkBoxHeaderState();
                            this.UpdateOperationDetails(true);
                            this.DisplayFieldSelectedInfo();
                            return;
                        }
                    }
                }
                else
                {
                    // Column 1 (data type): only the edited text is committed to Value.
                    this.updateOperDescription = true;
                    dgCleanseFields[1, currentFldRow].Value = dgCleanseFields[1, currentFldRow].EditedFormattedValue;
                }
            }
        }

        /// <summary>
        /// Adds one row per column of FieldList and a matching CleanseFieldInfo with the guessed
        /// type, in the same order; the rule combo lists NO_RULE first and then every stored rule
        /// name. The pass-through cell starts read-only and unchecked, and UpdatePassThroughList
        /// unlocks it once some field has operations.
        /// </summary>
        private void InitFieldsDataGrid()
        {
            int idx = 0;

            DataGridViewRow row = new DataGridViewRow();
            FieldSelectedList = new List<string>();

            int chkBoxLeftOffset, chkBoxTopOffset;
            chkBoxTopOffset = this.dgCleanseFields.Location.Y + 6;  // 6 pix +  taking the arrow

            chkBoxLeftOffset = dgCleanseFields.Width - 107;   // 107 pix passThrough

            // The three-state header box is placed over the pass-through column header, computed
            // from the grid's position and width.
            chkPassThruHeader.Location = new System.Drawing.Point(chkBoxLeftOffset, chkBoxTopOffset);

            List<string> cbRuleList = new List<string>();

            //Add [Select Rule] first and be the default rule
            cbRuleList.Add(NO_RULE);

            foreach (CleanseFieldInfo cfi in Settings.CleanserRules)
            {
                cbRuleList.Add(cfi.operGrpName);
            }

            foreach (QuadeVik.FieldColumns fc in this.FieldList)
            {
                if (fc.DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BYTES ||
                    fc.DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_IMAGE ||
                    fc.DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_GUID)
                {
                    continue;
                }
                row = new DataGridViewRow();

                //Source Field Name
                idx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[idx].Value = fc.FieldName;

                //Data Type
                idx = row.Cells.Add(new DataGridViewComboBoxCell());
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells[idx];
                FillDGVComboBoxItems(cell, eFieldType, GuessFieldDataType(fc.FieldName));

                //Operation group
                idx = row.Cells.Add(new DataGridViewComboBoxCell());
                cell = (DataGridViewComboBoxCell)row.Cells[idx];
                FillDGVComboBoxItems(cell, cbRuleList, NO_RULE);

                //Process Description
                idx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[idx].Value = "";

                //PassThrough Filed
                idx = row.Cells.Add(new QuadeVik.MD_DataGridViewCheckBoxCell());
                row.Cells[idx].ReadOnly = true;
                row.Cells[idx].Value = false;

                dgCleanseFields.Rows.Add(row);
                InputFieldsInfoList.Add(new CleanseFieldInfo(fc.FieldName, 
                    (eFieldType)Enum.Parse(typeof (eFieldType), this.GuessFieldDataType(fc.FieldName), true)));
            }
        }

        /// <summary>
        /// Compares the row's operations with the stored rule of that name through
        /// Rule.IsRuleModified and reflects the result: button text "Update Rule..." or "Delete
        /// Rule...", warning icon, cell error text, hasModifiedRule and the ModifiedRules entry. A
        /// name not among the stored rules counts as unmodified; NO_RULE only sets "Add Rule...".
        /// </summary>
        void FlagModifiedRule(string rule, int row)
        {
            if (!rule.Equals(NO_RULE))
            {
                bool modified = false;
                CleanseFieldInfo cfRule = Settings.CleanserRules.Find(delegate(CleanseFieldInfo x) { return x.operGrpName.Equals(rule); });
                if (cfRule != null)
                {
                    Rule modifiedRule = new Rule(InputFieldsInfoList[row]);
                    modified = modifiedRule.IsRuleModified(modifiedRule, cfRule);
                }

                bnAddRemoveRule.Text = (modified) ? "Update Rule..." : "Delete Rule...";
                warningProvider.SetIconAlignment(bnAddRemoveRule, ErrorIconAlignment.MiddleRight);
                warningProvider.SetError(bnAddRemoveRule, (modified) ? GetLocalizedString("vldUpdateRuleWarning") : "");
                dgCleanseFields[2, row].ErrorText = (modified) ? GetLocalizedString("vldUpdateRuleWarning") : "";
                InputFieldsInfoList[row].hasModifiedRule = modified;
                // ModifiedRules keeps the first field found for a rule; a later check that finds
                // the same rule unmodified removes the entry.
                if (!ModifiedRules.ContainsKey(rule) & modified == true)
                {
                    ModifiedRules.Add(rule, InputFieldsInfoList[row].source);
                }
                else
                {
                    if (ModifiedRules.ContainsKey(rule) && !modified)
                    {
                        ModifiedRules.Remove(rule);
                    }
                }
            }
            else
            {
                bnAddRemoveRule.Text = "Add Rule...";
            }
        }

        /// <summary>
        /// Refreshes the lower group box for currentFldRow and then the status line and OK button.
        /// The pass-through value is read from EditedFormattedValue so a click not yet committed
        /// counts, then committed; rows with no operation rows fall back to NO_RULE and "Ignored"
        /// or the pass-through text, and rows with operations are marked green and selected.
        /// </summary>
        private void DisplayFieldSelectedInfo()
        {
            if (this.FieldList == null || this.FieldList.Count == 0)
            {
                gbFieldOperDetails.Enabled = false;
                return;
            }

            bool isPassThrough = (bool)dgCleanseFields[4, this.currentFldRow].EditedFormattedValue;
            dgCleanseFields[4, currentFldRow].Value = isPassThrough;

            // A pass-through field cannot change its data type or rule.
            dgCleanseFields[1, currentFldRow].ReadOnly = isPassThrough;
            dgCleanseFields[2, currentFldRow].ReadOnly = isPassThrough;

            gbFieldOperDetails.Text = string.Format(gbFieldOperDetailsMask, dgCleanseFields[0, this.currentFldRow].EditedFormattedValue.ToString());
            gbRulesDetails.Text = dgCleanseFields[2, this.currentFldRow].EditedFormattedValue.ToString();

            if (dgFieldOperation.RowCount == 0)
            {
                if (dgCleanseFields.Rows[this.currentFldRow].Cells[0].Selected)
                {
                    dgCleanseFields.Rows[this.currentFldRow].Cells[0].Selected = false;
                }

                dgCleanseFields[2, this.currentFldRow].Value = NO_RULE;
                dgCleanseFields[3, this.currentFldRow].Value = (isPassThrough) ? GetLocalizedString("passThruInfo") : "Ignored";
                dgCleanseFields.Rows[this.currentFldRow].Cells[0].Style.BackColor = dgCleanseFields.RowsDefaultCellStyle.BackColor;
            }
            else
            {
                if (!isPassThrough && gbRulesDetails.Text.Equals(NO_RULE))
                {
                    dgCleanseFields[3, this.currentFldRow].Value = "";
                }
                dgCleanseFields.Rows[this.currentFldRow].Cells[0].Selected = true;
                dgCleanseFields.Rows[this.currentFldRow].Cells[0].Style.BackColor = System.Drawing.Color.LimeGreen;
            }
        
            // true ^ isPassThrough is the negation of isPassThrough; the output-name controls also
            // need at least one operation row.
            gbFieldOperDetails.Enabled = true ^ isPassThrough;
            chkOutputFieldName.Enabled = chkOutputResultCodes.Enabled = (true ^ isPassThrough) && (dgFieldOperation.RowCount > 0);
            edOutputFieldName.Enabled = edOutputResultCodes.Enabled = lkResultCode.Enabled = (true ^ isPassThrough) && (dgFieldOperation.RowCount > 0);
            if (isPassThrough)
            {
                this.ClearDataGridViewControl(dgFieldOperation);
                gbFieldOperDetails.Text = "Details Not Applicable";
                chkOutputFieldName.Checked = chkOutputResultCodes.Checked = false;
            }
            // Button text starts as "Add Rule.." and becomes "Delete Rule..." once a rule is
            // named; a later FlagModifiedRule may turn it into "Update Rule...".
            bnAddRemoveRule.Enabled = dgFieldOperation.RowCount > 0;
            bnAddRemoveRule.Text = "Add Rule..";
            if (!this.gbRulesDetails.Text.Equals(NO_RULE))
            {
                warningProvider.SetError(bnAddRemoveRule, "");
                bnAddRemoveRule.Text = "Delete Rule...";
            }
            // The output boxes show the field's saved names; an empty name unchecks its box and
            // the default "md_" or "mr_" name plus the field name is sent to the box with
            // SendMessage while its Text stays empty.
            edOutputFieldName.Text = InputFieldsInfoList[currentFldRow].output;
            edOutputResultCodes.Text = InputFieldsInfoList[currentFldRow].outputResultCodes;
            chkOutputFieldName.Checked = (String.IsNullOrEmpty(this.edOutputFieldName.Text)) ? false : true;
            chkOutputResultCodes.Checked = (String.IsNullOrEmpty(this.edOutputResultCodes.Text)) ? false : true;
            if (chkOutputFieldName.Checked == false)
            {
                SendMessage(edOutputFieldName.Handle, 0x1501, 1, "md_" + dgCleanseFields[0, this.currentFldRow].Value.ToString());
            }
            if (chkOutputResultCodes.Checked == false)
            {
                SendMessage(edOutputResultCodes.Handle, 0x1501, 1, "mr_" + dgCleanseFields[0, this.currentFldRow].Value.ToString());
            }

            //Error Provider display
            cmdOk.Visible = true;
            gbOperDescription.Visible = true;
            stStatusError.Visible = false;
            errorProvider.SetError(stStatusError, String.Empty);
            // With no field selected for cleansing the operation description is hidden, the error
            // line is shown and OK is hidden.
            if (numSelectedFields == 0)
            {
                stStatusError.Text = "No Source Field as an associated Operation.";
                stStatusError.Visible = true;
                gbOperDescription.Visible = false;
                cmdOk.Visible = false;
                errorProvider.SetIconAlignment(stStatusError, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(stStatusError, stStatusError.Text);
            }
            // Any license state other than NoErrors or NoErrorsDemo hides OK; the text starts as
            // the result of CheckForRequiredDlls and is replaced for the three states named below.
            if (Settings.LicenseInfo != CleanserSettings.eLicenseTest.NoErrors &&
                Settings.LicenseInfo != CleanserSettings.eLicenseTest.NoErrorsDemo)
            {
                stStatusError.Visible = true;
                stStatusError.Text = Settings.CheckForRequiredDlls();
                if (Settings.LicenseInfo == CleanserSettings.eLicenseTest.LicenseMissing)
                {
                    stStatusError.Text = "No License Key is installed.";
                }
                else if (Settings.LicenseInfo == CleanserSettings.eLicenseTest.InvalidLicense)
                {
                    stStatusError.Text = "The current License Key installed is invalid.";
                }
                else if (Settings.LicenseInfo == CleanserSettings.eLicenseTest.LicenseExpired)
                {
                    stStatusError.Text = "The current License Key installed has expired.";
                }
                cmdOk.Visible = false;
                errorProvider.SetIconAlignment(stStatusError, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(stStatusError, stStatusError.Text);
            }
        }

        /// <summary>
        /// Sets the header box from the rows: countTrue becomes 1 if any row is pass-through and
        /// countFalse becomes 1 if any non-pass-through row lacks operations; both together give
        /// Indeterminate at once. Example: A pass-through, B with operations, C plain gives 1 + 1
        /// at C, so Indeterminate; only A pass-through and B with operations gives Checked; no
        /// pass-through gives Unchecked.
        /// </summary>
        private void SetPassThruChkBoxHeaderState()
        {
            if (chkPassThruHeader.Enabled == false)
            {
                chkPassThruHeader.CheckState = CheckState.Unchecked;
                return;
            }

            int countTrue = 0;
            int countFalse = 0;
            for (int i = 0; i < InputFieldsInfoList.Count; i++)
            {
                if ((bool)dgCleanseFields[4, i].EditedFormattedValue) { countTrue = 1; }
                else 
                {
                    string fieldName = InputFieldsInfoList[i].source;
                    if (!FieldSelectedList.Contains(fieldName))
                    {
                        countFalse = 1;  
                    }
                }

                if (countTrue + countFalse > 1) 
                {
                    chkPassThruHeader.CheckState = CheckState.Indeterminate;
                    return;
                }
            }
            if (countTrue == 1 && countFalse == 0) 
            {
                chkPassThruHeader.CheckState = CheckState.Checked;
                return;
            }
            chkPassThruHeader.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Rebuilds the FieldOperations at selectedOper for the current field from the operation
        /// grid's columns 1 to 3 and the hidden value holders, replaces that list entry, and
        /// re-flags the rule. The list must already hold an entry at selectedOper, which is why
        /// bnAdd adds it before calling here.
        /// </summary>
        private void GetFieldOperations()
        {
            if (dgFieldOperation.RowCount == 0)
            {
                return;
            }
            int oper_idx = this.selectedOper;
            eOperations oper = (eOperations)ConvertComboItemToEnum(oper_idx, 1, eOperations);
            eTrigger trigger = (eTrigger)ConvertComboItemToEnum(oper_idx, 2, eTrigger);
            string triggerExpStr = dgFieldOperation[3, oper_idx].Value.ToString();
            // Search, replace and table file start empty and file mode off, so only the fields of
            // the chosen operation carry values.
            FieldOperations rule = new FieldOperations(oper, trigger, triggerExpStr);
            rule.search = "";
            rule.replace = "";
            rule.tableFile = "";
            rule.useSNRFileTable = false;

            switch (oper)
            {
                case eOperations.Case:
                    rule.casingMode = (eCasingMode)casingMode[currentFldRow, oper_idx].SelectedIndex;
                    // Options are stored only when set; LoadOperationOptions reads them back with
                    // ContainsKey, so a missing key means off.
                    if (casingOpt[currentFldRow, oper_idx].Checked)
                    {
                        rule.cleanseOption.Add(eCleanseOption.CasingAcronym, "True");
                    }
                    break;
                case eOperations.Abbreviation:
                    rule.abbreviationMode = (eAbbreviationMode)abbreviationMode[currentFldRow, oper_idx].SelectedIndex;
                    if (abbreviationOpt[currentFldRow, oper_idx].Checked)
                    {
                        // The target size is stored as text, e.g. "10", and read back by
                        // LoadOperationOptions with Convert.ToDecimal.
                        rule.cleanseOption.Add(eCleanseOption.AbbreviateTargetSize, abbreviationTargetSz[currentFldRow, oper_idx].ToString());
                    }
                    if (this.lookupCasingAbbrOpt[currentFldRow, oper_idx].Checked == true)
                    {
                        rule.cleanseOption.Add(eCleanseOption.UseLookupCasing, "True");
                    }
                    break;
                case eOperations.Punctuation:
                    rule.punctuationMode = (ePunctuationMode)punctuationMode[currentFldRow, oper_idx].SelectedIndex;
                    if (lookupCasingPunctOpt[currentFldRow, oper_idx].Checked)
                    {
                        rule.cleanseOption.Add(eCleanseOption.UseLookupCasing, "True");
                    }
                    break;
                case eOperations.Expression:
                    rule.expressionStr = expressionStr[currentFldRow, oper_idx];
                    break;
                case eOperations.SearchReplace:
                    // Inline mode keeps the search and replace texts; otherwise only the table
                    // file path is kept and useSNRFileTable is set.
                    if (useTextSNR[currentFldRow, oper_idx].Checked)
                    {
                        rule.search = textSearch[currentFldRow, oper_idx];
                        rule.replace = textReplace[currentFldRow, oper_idx];
                    }
                    else
                    {
                        rule.tableFile = textSNRFile[currentFldRow, oper_idx];
                        rule.useSNRFileTable = true;
                    }
                    if (caseSensitiveOpt[currentFldRow, oper_idx].Checked)
                    {
                        rule.cleanseOption.Add(eCleanseOption.CaseSensitive, "True");
                    }
                    if (partialWordOpt[currentFldRow, oper_idx].Checked)
                    {
                        rule.cleanseOption.Add(eCleanseOption.PartialWord, "True");
                    }
                    if (singleOccurrenceOpt[currentFldRow, oper_idx].Checked)
                    {
                        rule.cleanseOption.Add(eCleanseOption.SingleOccurrence, "True");
                    }
                    if (fuzzySearchOpt[currentFldRow, oper_idx].Checked)
                    {
                        rule.cleanseOption.Add(eCleanseOption.FuzzySearch, "True");
                    }
                    break;
                case eOperations.RegularExpression:
                    if (useRegexSNR[currentFldRow, oper_idx].Checked)
                    {
                        rule.search = regexSearch[currentFldRow, oper_idx];
                        rule.replace = regexReplace[currentFldRow, oper_idx];
                    }
                    else
                    {
                        rule.tableFile = regexFile[currentFldRow, oper_idx];
                        rule.useSNRFileTable = true;
                    }
                    break;
            }

            InputFieldsInfoList[currentFldRow].fieldOperations[oper_idx] = new FieldOperations(rule);
            this.FlagModifiedRule(gbRulesDetails.Text, currentFldRow);
        }

        /// <summary>
        /// Refills every row's rule combo after rules were added, renamed or removed, keeping each
        /// row's current value; the delete path sets rows of a removed rule to NO_RULE first, so
        /// their value stays in the list.
        /// </summary>
        private void UpdateOperationRulesLists()
        {
            List<string> cbRuleList = new List<string>();

            //Add [Select Rule] first and be the default rule
            cbRuleList.Add(NO_RULE);

            foreach (CleanseFieldInfo cfi in Settings.CleanserRules)
            {
                cbRuleList.Add(cfi.operGrpName);
            }

            for (int row = 0; row < dgCleanseFields.RowCount; row++)
            {
                string outRName = dgCleanseFields[2, row].Value.ToString();
                //Operation Rule
                DataGridViewComboBoxCell rcell = (DataGridViewComboBoxCell)dgCleanseFields[2, row];
                FillDGVComboBoxItems(rcell, cbRuleList, outRName);
            }
        }

        /// <summary>
        /// Handles add, update, rename and delete of the stored rule for the current field. Delete
        /// asks for confirmation and then reuses the No branch; otherwise OperationRulesForm
        /// answers OK (name the field's operations as a rule, adding it to Settings.CleanserRules
        /// if new), Retry (overwrite the stored rule and every field using it), or Cancel.
        /// </summary>
        private void bnAddRemoveRule_Click(object sender, System.EventArgs e)
        {
            if (dgFieldOperation.RowCount == 0)
            {
                return;
            }
            int fldRow = currentFldRow;
            string selRule = dgCleanseFields[2, fldRow].Value.ToString();
            string selRuleDesc = dgCleanseFields[3, fldRow].Value.ToString();

            // this updates 'Update Rule...' button only
            this.FlagModifiedRule(selRule, fldRow);

            OperationRulesForm optRuleForm = new OperationRulesForm(selRule, selRuleDesc, Settings);
            DialogResult DR;
            if (bnAddRemoveRule.Text.StartsWith("Delete"))
            {
                if (MDMessageBox.Show(String.Format("The operation rule \"{0}\" already exist." +
                    "\n\nNote: Deleting this rule will remove it from ALL the other source fields that uses the same rule." +
                    "\n\nDo you want to delete this rule?", selRule), "Operation Rule",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DR = DialogResult.No;
                }
                else
                {
                    return;
                }
            }
            else
            {
                Settings.SetWindowPos(optRuleForm, CleanserSettings.eForms.OperationRules);

                DR = optRuleForm.ShowDialog(this);
                Settings.SaveWindowPos(optRuleForm, CleanserSettings.eForms.OperationRules);
                if (DR == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Grid writes below are made while updateOperDescription is false, so they are not
            // handled as rule picks.
            this.updateOperDescription = false;
            // In the delete path the dialog was never shown, so this value is replaced by selRule
            // further down.
            string selGrpName = optRuleForm.RuleName;

            if (DR == DialogResult.OK)
            {
                if (!selGrpName.Equals(NO_RULE))
                {
                    dgCleanseFields.Rows[fldRow].Cells[0].Selected = true;
                    InputFieldsInfoList[fldRow].operGrpName = selGrpName;
                    InputFieldsInfoList[fldRow].operGrpDescription = optRuleForm.RuleDescription;

                    if (optRuleForm.RenameRule)
                    {
                        InputFieldsInfoList[fldRow].hasModifiedRule = false;
                        ModifiedRules.Remove(selGrpName);
                    }

                    CleanseFieldInfo cs = Settings.CleanserRules.Find(delegate(CleanseFieldInfo x) { return x.operGrpName.Equals(selGrpName); });
                    if (cs == null)
                    {
                        // A new rule is stored as a copy of the field's current settings.
                        Settings.CleanserRules.Add(new CleanseFieldInfo(InputFieldsInfoList[fldRow]));
                    }

                    dgCleanseFields[2, fldRow].Value = selGrpName;
                    dgCleanseFields[3, fldRow].Value = optRuleForm.RuleDescription;
                    chkOutputFieldName.Enabled = chkOutputResultCodes.Enabled = true;
                    edOutputFieldName.Enabled = edOutputResultCodes.Enabled = true;
                }
            }
            else if (DR == DialogResult.Retry)
            {
                // Retry copies this field's operations over the stored rule named selRule and over
                // every other field using it, giving them all the new description.
                CleanseFieldInfo cs = Settings.CleanserRules.Find(delegate(CleanseFieldInfo x) { return x.operGrpName.Equals(selGrpName); });
                if (!selGrpName.Equals(NO_RULE) && cs != null)
                {
                    // instead of replacing the rule, 'overlap it'
                    dgCleanseFields.Rows[fldRow].Cells[0].Selected = true;
                    InputFieldsInfoList[fldRow].hasModifiedRule = false;//Force updating
                    InputFieldsInfoList[fldRow].operGrpDescription = optRuleForm.RuleDescription;

                    for (int i = 0; i < Settings.CleanserRules.Count; i++)
                    {
                        if (Settings.CleanserRules[i].operGrpName.Equals(selRule))
                        {
                            Settings.CleanserRules[i].CopyOperations(InputFieldsInfoList[fldRow].fieldOperations);
                            dgCleanseFields[3, fldRow].Value = optRuleForm.RuleDescription;
                            break;
                        }
                    }

                    for (int i = 0; i < dgCleanseFields.RowCount; i++)
                    {
                        if (i != fldRow && InputFieldsInfoList[i].operGrpName.Equals(selRule))
                            {
                                InputFieldsInfoList[i].CopyOperations(InputFieldsInfoList[fldRow].fieldOperations);
                                dgCleanseFields[3, i].Value = optRuleForm.RuleDescription;
                            }
                    }
                }
            }
            else if (DR == DialogResult.No)
            {
                // Deletion removes the first stored rule with that name, then detaches every field
                // using it: operations, rule name and description are cleared, the field leaves
                // FieldSelectedList, and its row shows NO_RULE and "Ignored".
                for (int i = 0; i < Settings.CleanserRules.Count; i++)
                {
                    if (Settings.CleanserRules[i].operGrpName.Equals(selRule))
                    {
                        Settings.CleanserRules.RemoveAt(i);
                        break;
                    }
                }

                for (int i = 0; i < dgCleanseFields.RowCount; i++)
                {
                    if (InputFieldsInfoList[i].operGrpName.Equals(selRule))
                    {
                        InputFieldsInfoList[i].operGrpName = "";
                        InputFieldsInfoList[i].operGrpDescription = "";
                        InputFieldsInfoList[i].fieldOperations.Clear();

                        string fieldName = InputFieldsInfoList[i].source;
                        if (FieldSelectedList.Contains(fieldName))
                        {
                            FieldSelectedList.Remove(fieldName);
                        }
                        numSelectedFields = FieldSelectedList.Count;
                        dgCleanseFields.Rows[i].Cells[0].Selected = false;
                        dgCleanseFields[2, i].Value = NO_RULE;
                        dgCleanseFields[3, i].Value = "Ignored";
                    }
                }
                selGrpName = selRule;
                this.ClearDataGridViewControl(dgFieldOperation);
                this.LoadOperationPanel();
                gbRulesDetails.Text = NO_RULE;
                chkOutputFieldName.Checked = chkOutputResultCodes.Checked = false;
                chkOutputFieldName.Enabled = chkOutputResultCodes.Enabled = false;
                edOutputFieldName.Text = edOutputResultCodes.Text = "";
                edOutputFieldName.Enabled = edOutputResultCodes.Enabled = lkResultCode.Enabled = false;
            }

            // Combos, pass-through state and the button are refreshed for every outcome.
            this.UpdateOperationRulesLists();

            this.UpdatePassThroughList();
            this.FlagModifiedRule(selGrpName, fldRow);
        }

        /// <summary>
        /// Selects a field row: the operation grid is rebuilt for it and the lower panel refreshed;
        /// a click in column 0 also keeps that cell selected.
        /// </summary>
        private void dgCleanseFields_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgCleanseFields.CurrentCell == null || e.RowIndex < 0)
            { return; }

            currentFldRow = e.RowIndex;
            this.UpdateOperationDetails(true);
            this.DisplayFieldSelectedInfo();

            if (e.ColumnIndex == 0)
            {
                dgCleanseFields.Rows[currentFldRow].Cells[0].Selected = true;
            }
        }

        /// <summary>
        /// Column 4 toggles pass-through for one field. Checking replaces the name in
        /// FieldSelectedList with name + "_PT", which still counts in numSelectedFields, and shows
        /// NO_RULE; unchecking a field found in either form restores the plain name, its rule and
        /// description, and the green mark.
        /// </summary>
        private void dgCleanseFields_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgCleanseFields.CurrentCell == null || e.RowIndex < 0)
            { 
                return;
            }

            currentFldRow = e.RowIndex;
            if (e.ColumnIndex == 4)
            {
                // A disabled header means no field has operations, and then the pass-through cells
                // are read-only.
                if (chkPassThruHeader.Enabled == false)
                {
                    return;
                }
                this.updateOperDescription = false;
                bool bchk = (bool)dgCleanseFields[e.ColumnIndex, e.RowIndex].EditedFormattedValue;
                dgCleanseFields[e.ColumnIndex, e.RowIndex].Value = bchk;
                string fieldName = InputFieldsInfoList[e.RowIndex].source;
                if (bchk)   //value is TRUE
                {
                    FieldSelectedList.Remove(fieldName);
                    FieldSelectedList.Add(fieldName + "_PT");
                    numSelectedFields = FieldSelectedList.Count;
                    
                    dgCleanseFields[2, e.RowIndex].Value = NO_RULE;
                    dgCleanseFields[3, e.RowIndex].Value = GetLocalizedString("passThruInfo");
                    dgCleanseFields.Rows[currentFldRow].Cells[0].Style.BackColor = dgCleanseFields.RowsDefaultCellStyle.BackColor;
                    dgCleanseFields.Rows[currentFldRow].Cells[0].Selected = false;
                }
                else
                {
                    if (FieldSelectedList.Contains(fieldName) || FieldSelectedList.Contains(fieldName + "_PT"))
                    {
                        if (FieldSelectedList.Contains(fieldName + "_PT"))
                        {
                            FieldSelectedList.Remove(fieldName + "_PT");
                            FieldSelectedList.Add(fieldName);
                            numSelectedFields = FieldSelectedList.Count;
                        }
                        dgCleanseFields.Rows[currentFldRow].Cells[0].Style.BackColor = Color.LimeGreen;
                        if (!String.IsNullOrEmpty(InputFieldsInfoList[e.RowIndex].operGrpName))
                        {
                            dgCleanseFields[2, e.RowIndex].Value = InputFieldsInfoList[e.RowIndex].operGrpName;
                        }
                        dgCleanseFields[3, e.RowIndex].Value = InputFieldsInfoList[e.RowIndex].operGrpDescription;
                        dgCleanseFields.Rows[currentFldRow].Cells[0].Selected = true;
                    }
                }
                this.SetPassThruChkBoxHeaderState();
                this.UpdateOperationDetails(true);
                this.DisplayFieldSelectedInfo();
                this.updateOperDescription = true;
                return;
            }

            // For the data type and rule columns a single click opens the drop-down at once, when
            // the grid already shows a combo editor.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {   
                if (this.dgCleanseFields.EditingControl as ComboBox == null)  
                { 
                    return; 
                }
                this.updateOperDescription = true;
                dgCleanseFields.BeginEdit(true);
                ((ComboBox)dgCleanseFields.EditingControl).DroppedDown = true;
            }
        }

        /// <summary>
        /// The combo editor of a grid cell is handed to both grids' handlers here; removing the
        /// handler before adding it keeps one subscription when the same editor is shown again.
        /// </summary>
        private void dgCleanseFields_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            cellComboBox = e.Control as ComboBox;
            SelectedDGV = 0;   // 'dgCleanseFields' DataGridView
            if (cellComboBox != null)
            {
                cellComboBox.DropDownClosed -= new EventHandler(cellComboBox_DropDownClosed);
                cellComboBox.DropDownClosed += new EventHandler(cellComboBox_DropDownClosed);
            }
        }

        /// <summary>
        /// Runs only while updateOperDescription is true, i.e. for user edits. Column 3 saves the
        /// description; column 2 applies the chosen stored rule to the field: it joins
        /// FieldSelectedList, takes the rule's name and description and the type from column 1, and
        /// copies the rule's operations unless it holds local changes.
        /// </summary>
        private void dgCleanseFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgCleanseFields.CurrentCell == null || e.RowIndex < 0 || !updateOperDescription)
            {
                return;
            }

            if (e.ColumnIndex == 3)
            {
                InputFieldsInfoList[e.RowIndex].operGrpDescription = dgCleanseFields[3, e.RowIndex].EditedFormattedValue.ToString();
            }
            else if (e.ColumnIndex == 2)
            {
                string fieldName = FieldList[e.RowIndex].FieldName;
                CleanseFieldInfo cs = Settings.CleanserRules.Find(delegate(CleanseFieldInfo x) { return x.operGrpName.Equals(dgCleanseFields[2, e.RowIndex].Value.ToString()); });

                // Cleared before the writes below, whose own CellValueChanged events must be
                // ignored.
                updateOperDescription = false;
                if (cs != null)
                {
                    if (!FieldSelectedList.Contains(fieldName))
                    {
                        FieldSelectedList.Add(fieldName);
                    }
                    numSelectedFields = FieldSelectedList.Count;

                    InputFieldsInfoList[e.RowIndex].operGrpDescription = cs.operGrpDescription;
                    InputFieldsInfoList[e.RowIndex].operGrpName = cs.operGrpName;
                    InputFieldsInfoList[e.RowIndex].fieldDataType = (eFieldType)Enum.Parse(typeof(eFieldType), dgCleanseFields[1, e.RowIndex].Value.ToString().Replace(" ", ""), true);
                    InputFieldsInfoList[e.RowIndex].source = fieldName;

                    if (!InputFieldsInfoList[e.RowIndex].hasModifiedRule)
                    {
                        InputFieldsInfoList[e.RowIndex].CopyOperations(cs.fieldOperations);
                    }

                    this.UpdatePassThroughList();
                    this.InitFieldsOperationGrid();
                    dgCleanseFields[3, e.RowIndex].Value = cs.operGrpDescription;
                    dgCleanseFields.Rows[currentFldRow].Cells[0].Selected = true;
                    this.DisplayFieldSelectedInfo();
                }
            }
        }

        /// <summary>
        /// Turns the pass-through column on or off depending on whether any field has operations,
        /// then sets the current row. With numSelectedFields at 0 every row is reset to unchecked,
        /// "Ignored" and NO_RULE.
        /// </summary>
        private void UpdatePassThroughList()
        {
            bool passThruValue;
            if (numSelectedFields == 0)
            {
                chkPassThruHeader.Enabled = false;
                chkPassThruHeader.CheckState = CheckState.Unchecked;
                for (int i = 0; i < InputFieldsInfoList.Count; i++)
                {
                    dgCleanseFields[4, i].ReadOnly = true;
                    dgCleanseFields[4, i].Value = false;
                    dgCleanseFields[3, i].Value = "Ignored";
                    dgCleanseFields[2, i].Value = NO_RULE;
                }
            }
            else
            {
                chkPassThruHeader.Enabled = true;
                for (int i = 0; i < InputFieldsInfoList.Count; i++)
                {
                    dgCleanseFields[4, i].ReadOnly = false;
                }

                //This set Selected row values if no other operations has been set
                // to the 'PassThru' parameters or the FieldSelected list is empty.
                passThruValue = (bool)dgCleanseFields[4, currentFldRow].EditedFormattedValue;
                // Cells[0].Selected marks a field with operations throughout this class, set
                // together with the green colour; an unmarked current row keeps its pass-through
                // value and shows NO_RULE.
                if (!dgCleanseFields.Rows[currentFldRow].Cells[0].Selected)
                {
                    dgCleanseFields[4, currentFldRow].Value = passThruValue;
                    dgCleanseFields[3, currentFldRow].Value = (passThruValue) ? GetLocalizedString("passThruInfo") : "Ignored";
                    dgCleanseFields.Rows[currentFldRow].Cells[0].Style.BackColor = dgCleanseFields.RowsDefaultCellStyle.BackColor;
                    dgCleanseFields[2, currentFldRow].Value = NO_RULE;
                }
                else
                {
                    dgCleanseFields.Rows[currentFldRow].Cells[0].Style.BackColor = System.Drawing.Color.LimeGreen;
                    if (dgCleanseFields[2, currentFldRow].Value.ToString().Equals(NO_RULE))
                    {
                        dgCleanseFields[3, currentFldRow].Value = "";
                    }
                }
            }
            this.SetPassThruChkBoxHeaderState();
            dgCleanseFields.Update();
            dgCleanseFields.Refresh();
        }

        /// <summary>
        /// Header click applies one pass-through value to every field not in FieldSelectedList. The
        /// box cycles through three states, and Indeterminate is mapped back to Unchecked, so
        /// clicks alternate between all on and all off; "_PT" entries do not match plain names, so
        /// those fields follow the header too.
        /// </summary>
        private void chkPassThru_Click(object sender, EventArgs e)
        {
            if (FieldSelectedList.Count == 0)
            {
                chkPassThruHeader.Enabled = false;
                chkPassThruHeader.CheckState = CheckState.Unchecked;
                for (int i = 0; i < InputFieldsInfoList.Count; i++)
                {
                    dgCleanseFields[4, i].ReadOnly = true;
                    dgCleanseFields[4, i].Value = false;
                    dgCleanseFields[3, i].Value = "Ignored";
                }
            }
            else
            {
                chkPassThruHeader.Enabled = true;
                bool passThruValue = true;
                if (chkPassThruHeader.CheckState == CheckState.Indeterminate)
                {
                    chkPassThruHeader.CheckState = CheckState.Unchecked;
                    passThruValue = false;
                }
                else if (chkPassThruHeader.CheckState == CheckState.Unchecked)
                {
                    passThruValue = false;
                }
                else
                { 
                    chkPassThruHeader.CheckState = CheckState.Checked;
                }

                for (int i = 0; i < InputFieldsInfoList.Count; i++)
                {
                    string fieldName = InputFieldsInfoList[i].source;
                    dgCleanseFields[4, i].ReadOnly = false;
                    if (!FieldSelectedList.Contains(fieldName))
                    {
                        // A saved field takes its own value; a field with no saved entry takes the
                        // header value.
                        bool fieldPassThru = passThruValue;
                        // SetControlData calls this with a null event, and then each field with a
                        // saved entry takes its saved PassThrough state instead of the header
                        // value.
                        if (Data.InputFields.Count > 0 && e == null)
                        {
                            string inpFieldType = "";
                            if (Data.InputFields.TryGetValue(fieldName, out inpFieldType))
                            {
                                fieldPassThru = (inpFieldType.Equals("PassThrough")) ?
                                    true : false;
                            }
                        }
                        dgCleanseFields[4, i].Value = fieldPassThru;
                        dgCleanseFields[3, i].Value = (fieldPassThru) ? GetLocalizedString("passThruInfo") : "Ignored";
                    }
                }
            }
            this.SetPassThruChkBoxHeaderState();
            dgCleanseFields.Update();
            dgCleanseFields.Refresh();
        }

        /// <summary>
        /// Checking fills the output name with "md_" plus the source field; unchecking empties it
        /// and sends that default name to the box with SendMessage. The stored output is updated
        /// and the rule re-flagged through GetFieldOperations.
        /// </summary>
        private void chkOutputFieldName_Click(object sender, EventArgs e)
        {
            edOutputFieldName.Text = "";
            if (chkOutputFieldName.Checked == true)
            {
                edOutputFieldName.Text = "md_" + InputFieldsInfoList[currentFldRow].source;
            }
            else
            {
                SendMessage(edOutputFieldName.Handle, 0x1501, 1, "md_" + InputFieldsInfoList[currentFldRow].source);
            }
            InputFieldsInfoList[currentFldRow].output = edOutputFieldName.Text;
            this.GetFieldOperations();
        }
        private void chkOutputResultCodes_Click(object sender, EventArgs e)
        {
            edOutputResultCodes.Text = "";
            if (chkOutputResultCodes.Checked == true)
            {
                edOutputResultCodes.Text = "mr_" + InputFieldsInfoList[currentFldRow].source;
            }
            else
            {
                SendMessage(edOutputResultCodes.Handle, 0x1501, 1, "mr_" + InputFieldsInfoList[currentFldRow].source);
            }
            InputFieldsInfoList[currentFldRow].outputResultCodes = edOutputResultCodes.Text;
            this.GetFieldOperations();
        }

        /// <summary>
        /// Clicking the label toggles the result-code box and applies it as if the box itself was
        /// clicked; a click on the link part also fires lkResultCode_LinkClicked.
        /// </summary>
        private void lkResultCode_MouseClick(object sender, MouseEventArgs e)
        {
            chkOutputResultCodes.Checked = !chkOutputResultCodes.Checked;
            chkOutputResultCodes_Click(null, null);
        }

        /// <summary>
        /// Typed names are saved only while the box is checked, so an unchecked box never stores
        /// text.
        /// </summary>
        private void edOutputResultCodes_TextChanged(object sender, EventArgs e)
        {
            if (chkOutputResultCodes.Checked == true)
            {
                InputFieldsInfoList[currentFldRow].outputResultCodes = edOutputResultCodes.Text;
            }
        }

        private void edOutputFieldName_TextChanged(object sender, EventArgs e)
        {
            if (chkOutputFieldName.Checked == true)
            {
                InputFieldsInfoList[currentFldRow].output = edOutputFieldName.Text;
            }
        }

        /// <summary>
        /// Resets every panel control to its default. Setting numAbbrevTargetSz.Value fires
        /// GetControlValue, which writes into the arrays made by InitOperationControls and then
        /// returns from GetFieldOperations while the operation grid is empty.
        /// </summary>
        private void InitOperationPanels()
        {
            bnRemove.Enabled = false;
            FillComboBoxItems(cbCasingMode, eCasingMode, 2);
            chkCasingOpt.Checked = false;
            FillComboBoxItems(cbPunctuationMode, ePunctuationMode, 0);
            chkLookupCasingPunctOpt.Checked = false;
            FillComboBoxItems(cbAbbreviationMode, eAbbreviationMode, 0);
            chkAbbreviationOpt.Checked = false;
            chkLookupCasingAbbrOpt.Checked = false;

            // The target size follows the current field's Size when it lies in the control's 1 to
            // 1024 range: Size 50 gives 50, while Size 0 leaves the designer value 10.
            if (FieldList.Count > 0 && FieldList[currentFldRow].Size >= (int)numAbbrevTargetSz.Minimum && FieldList[currentFldRow].Size <= (int)numAbbrevTargetSz.Maximum)
            {
                numAbbrevTargetSz.Value = (decimal)FieldList[currentFldRow].Size;
            }

            // Each text box gets its prompt text through SendMessage; the boxes' Text stays empty.
            SendMessage(edExpressionStr.Handle, 0x1501, 1, "Enter expression, required");

            rbUseTextSNR.Checked = true;
            SendMessage(edTextSearch.Handle, 0x1501, 1, "Enter search, required");
            SendMessage(edTextReplace.Handle, 0x1501, 1, "Enter replace, optional");

            rbUseRegexSNR.Checked = true;
            SendMessage(edRegexSearch.Handle, 0x1501, 1, "Enter search, required");
            SendMessage(edRegexReplace.Handle, 0x1501, 1, "Enter replace, optional");
        }


        /// <summary>
        /// Rebuilds dgFieldOperation from the current field's entry in InputFieldsInfoList, one row
        /// per FieldOperations numbered from 1, then selects row 0 and shows its panel. A trigger
        /// other than None with no text gets a warning, and the builder button is read-only when
        /// the trigger is None.
        /// </summary>
        private void InitFieldsOperationGrid()
        {
            this.ClearDataGridViewControl(dgFieldOperation);
            this.SetPanelOperationPanel(panDefault, this.currentOperPanel);
            string fieldName = FieldList[this.currentFldRow].FieldName;
            CleanseFieldInfo cfi = InputFieldsInfoList.Find(delegate(CleanseFieldInfo cfiInst) { return cfiInst.source.Equals(fieldName); });
            if (cfi != null)
            {
                int idx = 0;
                int rCount = 1;
                foreach (FieldOperations FI in cfi.fieldOperations)
                {
                    DataGridViewRow row = new DataGridViewRow();

                    idx = row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells[idx].ReadOnly = true;
                    row.Cells[idx].Value = rCount.ToString();

                    idx = row.Cells.Add(new DataGridViewComboBoxCell());
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells[idx];
                    FillDGVComboBoxItems(cell, eOperations, Enum.GetName(typeof(eOperations), FI.operation));

                    idx = row.Cells.Add(new DataGridViewComboBoxCell());
                    cell = (DataGridViewComboBoxCell)row.Cells[idx];
                    FillDGVComboBoxItems(cell, eTrigger, Enum.GetName(typeof(eTrigger), FI.triggerExp));

                    idx = row.Cells.Add(new MDDataGridViewWarningTextBoxCell());
                    row.Cells[idx].Value = FI.triggerExpStr;
                    if (FI.triggerExp != eTrigger.None && String.IsNullOrEmpty(FI.triggerExpStr))
                    {
                        row.Cells[idx].ErrorText = GetLocalizedString("vldRexExpMissingWarning");
                    }

                    idx = row.Cells.Add(new MDDataGridViewButtonCell());
                    if (FI.triggerExp == eTrigger.None)
                    {
                        row.Cells[idx].ReadOnly = true;
                    }
                    row.Cells[idx].Value = "...";

                    dgFieldOperation.Rows.Add(row);
                    rCount += 1;
                }
                selectedOper = 0;
                this.LoadOperationPanel();

                if (dgFieldOperation.RowCount > 0)
                {
                    dgFieldOperation.Rows[selectedOper].Cells[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// With onInit the operation grid is rebuilt; otherwise the panel is reloaded, rows
        /// renumbered from 1 and the selected row's trigger checked: None clears its text, a
        /// missing text gets a warning, and the builder button follows the trigger. Nothing runs
        /// while row 0 is current and no field is selected.
        /// </summary>
        private void UpdateOperationDetails(bool onInit)
        {
            if (currentFldRow == 0 && FieldSelectedList.Count == 0)
            {
                return;
            }
            
            if (onInit)
            {
                this.InitFieldsOperationGrid();
                return;
            }
            string fieldName;

            if (dgFieldOperation.CurrentCell != null)
            {
                this.LoadOperationPanel();
            }

            fieldName = FieldList[this.currentFldRow].FieldName;
            for (int i = 0; i < InputFieldsInfoList.Count; i++)
            {
                if (InputFieldsInfoList[i].source.Equals(fieldName))
                {
                    for (int idx = 0; idx < dgFieldOperation.RowCount; idx++)
                    {
                        dgFieldOperation[0, idx].Value = String.Format("{0}", idx + 1);
                    }

                    eOperations oper = (eOperations)ConvertComboItemToEnum(selectedOper, 1, eOperations);
                    eTrigger trigger = (eTrigger)ConvertComboItemToEnum(selectedOper, 2, eTrigger);
                    string triggerExpStr = dgFieldOperation[3, selectedOper].EditedFormattedValue.ToString();
                    dgFieldOperation[3, selectedOper].ErrorText = "";
                    if (trigger == eTrigger.None)
                    {
                        dgFieldOperation[3, selectedOper].Value = "";
                    }
                    else if (String.IsNullOrEmpty(triggerExpStr) && trigger != eTrigger.None)
                    {
                        dgFieldOperation[3, selectedOper].ErrorText = GetLocalizedString("vldRexExpMissingWarning");
                    }
                    dgFieldOperation[4, selectedOper].ReadOnly = trigger == eTrigger.None;
                    break;
                }
            }
        }

        /// <summary>
        /// Up needs selectedOper &gt; 0 and Down needs selectedOper &lt; RowCount - 1, both only
        /// with at least two rows: with 3 rows and row 0 selected only Down is enabled.
        /// </summary>
        private void SetUpDownButtonState()
        {
            bnUp.Enabled = false;
            bnDown.Enabled = false;
            if (dgFieldOperation.RowCount > 1)
            {
                if (this.selectedOper > 0)
                {
                    bnUp.Enabled = true;
                }
                if (this.selectedOper < dgFieldOperation.RowCount - 1)
                {
                    bnDown.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Swaps the hosted panel in gbRulesDetails, moves the new one to panDefault's position,
        /// records it as current and refreshes the move buttons.
        /// </summary>
        private void SetPanelOperationPanel(Panel addOperationPanel, Panel removeOperationPanel)
        {
            gbRulesDetails.Controls.Remove(removeOperationPanel);
            gbRulesDetails.Controls.Add(addOperationPanel);
            addOperationPanel.Location = new Point(defaultPanX, defaultPanY);
            gbRulesDetails.Refresh();

            this.currentOperPanel = addOperationPanel;
            this.SetUpDownButtonState();
        }

        /// <summary>
        /// Shows the stored FieldOperations at selectedOper in the panel controls. Setting those
        /// controls fires their handlers, which rebuild the same list entry through
        /// GetControlValue, so the method works on a copy and writes that copy back at the end,
        /// leaving the stored operation as it was loaded.
        /// </summary>
        private void LoadOperationOptions(eOperations oper)
        {
            FieldOperations cfi = new FieldOperations(InputFieldsInfoList[currentFldRow].fieldOperations[selectedOper]);
            switch (oper)
            {
                case eOperations.Case:
                    cbCasingMode.SelectedIndex = (int)cfi.casingMode;
                    chkCasingOpt.Checked = cfi.cleanseOption.ContainsKey(eCleanseOption.CasingAcronym);
                    break;
                case eOperations.Punctuation:
                    cbPunctuationMode.SelectedIndex = (int)cfi.punctuationMode;
                    chkLookupCasingPunctOpt.Checked = cfi.cleanseOption.ContainsKey(eCleanseOption.UseLookupCasing);
                    break;
                case eOperations.Abbreviation:
                    cbAbbreviationMode.SelectedIndex = (int)cfi.abbreviationMode;
                    if (cfi.cleanseOption.ContainsKey(eCleanseOption.AbbreviateTargetSize))
                    {
                        chkAbbreviationOpt.Checked = true;
                        numAbbrevTargetSz.Value = Convert.ToDecimal(cfi.cleanseOption[eCleanseOption.AbbreviateTargetSize]);
                    }
                    chkLookupCasingAbbrOpt.Checked = cfi.cleanseOption.ContainsKey(eCleanseOption.UseLookupCasing);
                    break;
                case eOperations.Expression:
                    // The hidden value holders gate the loads: a box is filled only when its slot
                    // is non-empty, which SetControlData or earlier edits ensure; the text itself
                    // comes from the stored operation.
                    if (!String.IsNullOrEmpty(expressionStr[currentFldRow, selectedOper]))
                    {
                        edExpressionStr.Text = cfi.expressionStr;
                    }
                    break;
                case eOperations.SearchReplace:
                    // File mode is shown only when the operation uses a table file and the slot
                    // holds a path; otherwise the inline search and replace boxes are loaded.
                    if (cfi.useSNRFileTable && !String.IsNullOrEmpty(textSNRFile[currentFldRow, selectedOper]))
                    {
                        edTextSNRFile.Text = cfi.tableFile;
                        rbUseTextSNRFile.Checked = true;
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(textSearch[currentFldRow, selectedOper]))
                        {
                            edTextSearch.Text = cfi.search;
                        }
                        if (!String.IsNullOrEmpty(cfi.replace))
                        {
                            edTextReplace.Text = cfi.replace;
                        }
                        rbUseTextSNR.Checked = true;
                    }
                    edTextReplace.Enabled = edTextSearch.Enabled = rbUseTextSNR.Checked;
                    edTextSNRFile.Enabled = bnTextBrowse.Enabled = !rbUseTextSNR.Checked;

                    // In community mode the table-file option is unchecked and disabled after
                    // loading.
                    if (Settings.IsCommunityMode)
                    {
                        rbUseTextSNRFile.Checked = edTextSNRFile.Enabled = bnTextBrowse.Enabled = rbUseTextSNRFile.Enabled = false;
                    }

                    chkCaseSensitiveOpt.Checked = cfi.cleanseOption.ContainsKey(eCleanseOption.CaseSensitive);
                    chkPartialWordOpt.Checked = cfi.cleanseOption.ContainsKey(eCleanseOption.PartialWord);
                    chkSingleOccurrenceOpt.Checked = cfi.cleanseOption.ContainsKey(eCleanseOption.SingleOccurrence);
                    chkFuzzySearchOpt.Checked = cfi.cleanseOption.ContainsKey(eCleanseOption.FuzzySearch);
                    break;
                case eOperations.RegularExpression:
                    if (cfi.useSNRFileTable && !String.IsNullOrEmpty(regexFile[currentFldRow, selectedOper]))
                    {
                        edRegexSNRFile.Text = cfi.tableFile;
                        rbRegexSNRFile.Checked = true;
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(regexSearch[currentFldRow, selectedOper]))
                        {
                            edRegexSearch.Text = cfi.search;
                        }
                        if (!String.IsNullOrEmpty(cfi.replace))
                        {
                            edRegexReplace.Text = cfi.replace;
                        }
                        rbUseRegexSNR.Checked = true;
                    }
                    edRegexReplace.Enabled = edRegexSearch.Enabled = bnRegexPreBuild.Enabled = rbUseRegexSNR.Checked;
                    edRegexSNRFile.Enabled = bnRegexBrowse.Enabled = !rbUseRegexSNR.Checked;

                    if (Settings.IsCommunityMode)
                    {
                        rbRegexSNRFile.Checked = edRegexSNRFile.Enabled = bnRegexBrowse.Enabled = rbRegexSNRFile.Enabled = false;
                    }

                    break;
            }
            InputFieldsInfoList[currentFldRow].fieldOperations[selectedOper] = new FieldOperations(cfi);
        }

        /// <summary>
        /// Chooses the panel and description text from the selected row's operation and loads its
        /// options; with no rows panDefault is shown and Remove disabled. The local panel variable
        /// shadows the field until SetPanelOperationPanel stores it.
        /// </summary>
        private void LoadOperationPanel()
        {
            Panel currentOperPanel = new Panel();
            if (dgFieldOperation.RowCount == 0)
            {
                this.bnRemove.Enabled = false;
                currentOperPanel = this.panDefault;
                this.stOperDescription.Text = GetLocalizedString("descDefault");
            }
            else
            {
                this.bnRemove.Enabled = true;
                eOperations oper = (eOperations)ConvertComboItemToEnum(selectedOper, 1, eOperations);
                switch (oper)
                {
                    case eOperations.Case:
                        currentOperPanel = this.panCase;
                        this.stOperDescription.Text = GetLocalizedString("descCasing");
                        break;
                    case eOperations.Punctuation:
                        this.stOperDescription.Text = GetLocalizedString("descPunctuation");
                        currentOperPanel = this.panPunctuation;
                        break;
                    case eOperations.Abbreviation:
                        this.stOperDescription.Text = GetLocalizedString("descAbbreviation");
                        currentOperPanel = this.panAbbreviation;
                        break;
                    case eOperations.Expression:
                        this.stOperDescription.Text = GetLocalizedString("descExpression");
                        currentOperPanel = this.panExpression;
                        break;
                    case eOperations.SearchReplace:
                        this.stOperDescription.Text = GetLocalizedString("descTextSearchNReplace");
                        currentOperPanel = this.panTextSNR;
                        break;
                    case eOperations.RegularExpression:
                        this.stOperDescription.Text = GetLocalizedString("descRegexSearchNReplace");
                        currentOperPanel = this.panRegExpSNR;
                        break;
                }
                LoadOperationOptions(oper);
            }
            this.SetPanelOperationPanel(currentOperPanel, this.currentOperPanel);
        }

        /// <summary>
        /// Also bound to a double click on the expression box; row 0 is ignored because this is not
        /// a trigger.
        /// </summary>
        private void bnExpPreBuilt_Click(object sender, EventArgs e)
        {
            this.AddPreBuildExpression(0, false);
            if (!String.IsNullOrEmpty(this.edExpressionStr.Text))
            {
                warningProvider.SetError(edExpressionStr, "");
            }
        }

        /// <summary>
        /// On leaving the box the expression is parsed against the input columns and __INPUT__ and
        /// test-evaluated. On error, No keeps the invalid text stored with a warning icon, and Yes
        /// returns focus to the box.
        /// </summary>
        private void edExpressionStr_Leave(object sender, EventArgs e)
        {
            warningProvider.SetError(edExpressionStr, "");
            if (String.IsNullOrEmpty(edExpressionStr.Text))
            {
                return;
            }

            try
            {
                QuadeVik.MDExpressionEvaluator exp = new QuadeVik.MDExpressionEvaluator();
                foreach (QuadeVik.FieldColumns fc in FieldList)
                {
                    exp.AddColumn(fc.FieldName, fc.DataType);
                }
                exp.AddVariable("__INPUT__", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);

                exp.ParseExpression(edExpressionStr.Text);
                exp.TestEvaluate();
            }
            catch (System.Exception exc)
            {
                if (QuadeVik.MDMessageBox.Show(String.Format("Expression error: {0}\n\nDo you want to change the expression?", exc.Message),
                    "Test Expression", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    warningProvider.SetIconAlignment(edExpressionStr, ErrorIconAlignment.MiddleRight);
                    warningProvider.SetError(edExpressionStr, "Invalid Expression");
                    expressionStr[currentFldRow, selectedOper] = edExpressionStr.Text;
                    this.GetFieldOperations();
                }
                else
                {
                    edExpressionStr.Focus();
                }
            }
        }

        /// <summary>
        /// Each change stores the text and rebuilds the operation; clearing the box shows an error
        /// and keeps focus there.
        /// </summary>
        private void edExpressionStr_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(edExpressionStr.Text))
            {
                expressionStr[currentFldRow, selectedOper] = edExpressionStr.Text;
                this.GetFieldOperations();
            }
            else
            {
                edExpressionStr.Focus();
                MDMessageBox.Show("Expression require an argument for this operation.",
                    "Missing Expression", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bnTextBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                edTextSNRFile.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// A non-empty search is stored through GetControlValue; an empty one shows an error and
        /// keeps focus in the box.
        /// </summary>
        private void edTextSearch_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(edTextSearch.Text))
            {
                edTextSearch.Focus();
                MDMessageBox.Show("Require both Search and Replace inputs, for this operation.",
                    "Missing Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.GetControlValue(sender, (EventArgs)e);
            }
        }

        private void edTextSNRFile_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(edTextSNRFile.Text))
            {
                edTextSNRFile.Focus();
                MDMessageBox.Show("Require TableFile path input, for this operation.",
                    "Missing TableFile path", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.GetControlValue(sender, (EventArgs)e);
            }
        }

        /// <summary>
        /// On leaving the box the regex is checked with Prepare; on failure, No keeps it stored
        /// with a warning icon, and Yes returns focus to the box.
        /// </summary>
        private void edRegexSearch_Leave(object sender, EventArgs e)
        {
            warningProvider.SetError(edRegexSearch, "");
            if (String.IsNullOrEmpty(edRegexSearch.Text))
            {
                return;
            }
            QuadeVik.MDRegExEvaluator regex = new MDRegExEvaluator(new QuadeVik.MDSSISSettings.RegularExpression()
                {
                    Type = MDSSISSettings.RegularExpression.eType.Expression,
                    Search = edRegexSearch.Text,
                    Replace = edRegexReplace.Text
                });

            if (regex.Prepare() == false)
            {
                if (QuadeVik.MDMessageBox.Show(String.Format("Regular Expression error: {0}", regex.GetPrepareError()) +
                    "\n\nDo you want to change the expression?", "Search Expression", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    warningProvider.SetIconAlignment(edRegexSearch, ErrorIconAlignment.MiddleRight);
                    warningProvider.SetError(edRegexSearch, "Invalid Regular Expression");
                    this.GetControlValue(sender, e);
                }
                else
                {
                    edRegexSearch.Focus();
                }
            }
        }

        private void edRegexSearch_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(edRegexSearch.Text))
            {
                this.GetControlValue(sender, (EventArgs)e);
            }
            else
            {
                edRegexSearch.Focus();
                MDMessageBox.Show("Require Search input, for this operation.",
                    "Missing Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void edRegexFile_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(edRegexSNRFile.Text))
            {
                edRegexSNRFile.Focus();
                MDMessageBox.Show("Require TableFile path input, for this operation.",
                    "Missing TableFile path", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.GetControlValue(sender, (EventArgs)e);
            }
        }

        private void bnRegexBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                edRegexSNRFile.Text = openFileDialog.FileName;
            }
        }

        private void bnRegexPreBuild_Click(object sender, EventArgs e)
        {
            this.AddPreBuildRegularExpression(0, false);
        }

        /// <summary>
        /// Column 4 opens the builder that matches the trigger text, which is "Regular Expression"
        /// or "Expression" as shown in the combo; columns 1 and 2 open their drop-down; any other
        /// cell selects the operation and reloads its panel.
        /// </summary>
        private void dgFieldOperation_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgFieldOperation.CurrentCell == null || e.RowIndex < 0)
            {
                return;
            }

            this.selectedOper = e.RowIndex;
            if (e.ColumnIndex == 4)
            {
                if (dgFieldOperation[2, e.RowIndex].Value.ToString() == this.ConvertENameToString(Enum.GetName(typeof(eTrigger), eTrigger.RegularExpression)))
                {
                    AddPreBuildRegularExpression(e.RowIndex, true);
                }
                else if (dgFieldOperation[2, e.RowIndex].Value.ToString() == Enum.GetName(typeof(eTrigger), eTrigger.Expression))
                {
                    this.AddPreBuildExpression(e.RowIndex, true);
                }
                dgFieldOperation.Rows[this.selectedOper].Cells[0].Selected = true;
                this.SetUpDownButtonState();
                return;
            }

            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                DataGridViewCellEventArgs ea = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
                dgFieldOperation_CellContentClick(sender, ea);
                return;
            }

            this.UpdateOperationDetails(false);
            dgFieldOperation.Rows[this.selectedOper].Cells[0].Selected = true;
            this.SetUpDownButtonState();
        }

        /// <summary>
        /// Single-click drop-down for the operation and trigger columns, as in
        /// dgCleanseFields_CellContentClick.
        /// </summary>
        private void dgFieldOperation_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgFieldOperation.CurrentCell == null || e.RowIndex < 0)
            {
                return;
            }
            this.selectedOper = e.RowIndex;

            if ((e.ColumnIndex == 1 || e.ColumnIndex == 2))  // 1=Operation && 2=Trigger
            {  
                if (this.dgFieldOperation.EditingControl as ComboBox == null) 
                { 
                    return; 
                }
                dgFieldOperation.BeginEdit(true);
                ((ComboBox)dgFieldOperation.EditingControl).DroppedDown = true;
            }
        }

        /// <summary>
        /// Marks the operation grid as owner of the combo editor so the shared DropDownClosed
        /// handler takes its branch.
        /// </summary>
        private void dgFieldOperation_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            cellComboBox = e.Control as ComboBox;
            SelectedDGV = 1;   // 'dgFieldOperation' DataGridView
            if (cellComboBox != null)
            {
                cellComboBox.DropDownClosed -= new EventHandler(cellComboBox_DropDownClosed);
                cellComboBox.DropDownClosed += new EventHandler(cellComboBox_DropDownClosed);
            }
        }

        /// <summary>
        /// A committed trigger text is validated; any change except in column 0, which only holds
        /// the renumbered order, re-flags the rule.
        /// </summary>
        private void dgFieldOperation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgFieldOperation.CurrentCell == null || e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 3)
            {
                dgFieldOperation[3, e.RowIndex].Value = dgFieldOperation[3, e.RowIndex].EditedFormattedValue;
                this.UpdateOperationDetails(false);
                dgFieldOperation.Rows[this.selectedOper].Cells[0].Selected = true;
                this.SetUpDownButtonState();
            }

            if (e.ColumnIndex != 0)
            {
                FlagModifiedRule(gbRulesDetails.Text, currentFldRow);
            }
        }

        /// <summary>
        /// Moves the selected operation one place up or down in both the FieldOperations list and
        /// the grid, then renumbers: with 3 rows and row 1 selected, Up removes index 1 and inserts
        /// it at 0.
        /// </summary>
        private void MoveRowUpOrDown(object sender, EventArgs e)
        {
            bool moveUp = (((Control)sender) == bnUp);
            
            if (dgFieldOperation.CurrentCell != null && dgFieldOperation.RowCount > 1)
            {
                DataGridViewRow row = dgFieldOperation.CurrentRow;
                int fromIndex = selectedOper;
                FieldOperations tmpFI = new FieldOperations(InputFieldsInfoList[currentFldRow].fieldOperations[selectedOper]);

                if (moveUp && selectedOper > 0)
                {
                    selectedOper--;
                }
                else if (!moveUp && selectedOper < dgFieldOperation.RowCount)
                {
                    selectedOper++;
                }

                //Update the actual FieldOperations list
                InputFieldsInfoList[currentFldRow].fieldOperations.RemoveAt(fromIndex);
                InputFieldsInfoList[currentFldRow].fieldOperations.Insert(selectedOper, tmpFI);

                //Update the DataGrid View
                dgFieldOperation.Rows.RemoveAt(fromIndex);
                dgFieldOperation.Rows.Insert(selectedOper, row);

                for (int idx = 0; idx < dgFieldOperation.RowCount; idx++)
                {
                    dgFieldOperation[0, idx].Value = String.Format("{0}", idx + 1);
                }

                dgFieldOperation.CurrentCell = dgFieldOperation.Rows[selectedOper].Cells[0];
                this.SetUpDownButtonState();
                dgFieldOperation.Update();
                dgFieldOperation.Refresh();
                FlagModifiedRule(gbRulesDetails.Text, currentFldRow);
            }
        }

        /// <summary>
        /// A drag starts once the left button moves outside the box recorded in MouseDown, carrying
        /// the pressed row.
        /// </summary>
        private void dgFieldOperation_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
                dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                dgFieldOperation.DoDragDrop(
                    dgFieldOperation.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
            }
        }

        private void dgFieldOperation_MouseDown(object sender, MouseEventArgs e)
        {
            rowIndexFromMouseDown = dgFieldOperation.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void dgFieldOperation_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves the dragged row and its FieldOperations entry to the drop position. A drop below
        /// the last row or above the first has no row index: a client Y below 5 pixels (Y * 2 &lt;
        /// 10) moves it to the top; otherwise a copy with the same values is appended and the
        /// original removed, so the row ends last.
        /// </summary>
        private void dgFieldOperation_DragDrop(object sender, DragEventArgs e)
        {
            System.Drawing.Point clientPoint = dgFieldOperation.PointToClient(new System.Drawing.Point(e.X, e.Y));
            rowIndexOfItemUnderMouseToDrop = dgFieldOperation.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            //This is for the case when one row (E.g. 4) is selected/clicked and dragged/dropped over the very last row, so nothing else shifts
            if ((rowIndexOfItemUnderMouseToDrop == -1))
            {
                DataGridViewRow oddRow = (e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow);

                if ((clientPoint.Y) * 2 < 10)
                {
                    dgFieldOperation.Rows.RemoveAt(rowIndexFromMouseDown);
                    dgFieldOperation.Rows.Insert(0, oddRow);
                    rowIndexOfItemUnderMouseToDrop = 0;
                }
                else
                {
                    DataGridViewRow insertRow = oddRow.Clone() as DataGridViewRow;
                    for (int i = 0; i < oddRow.Cells.Count; i++)
                    {
                        insertRow.Cells[i].Value = oddRow.Cells[i].Value;
                    }
                    dgFieldOperation.Rows.Add(insertRow);
                    dgFieldOperation.Rows.RemoveAt(rowIndexFromMouseDown);
                    rowIndexOfItemUnderMouseToDrop = dgFieldOperation.RowCount - 1;
                }
                FieldOperations tmpFI = new FieldOperations(InputFieldsInfoList[currentFldRow].fieldOperations[rowIndexFromMouseDown]);
                InputFieldsInfoList[currentFldRow].fieldOperations.RemoveAt(rowIndexFromMouseDown);
                InputFieldsInfoList[currentFldRow].fieldOperations.Insert(rowIndexOfItemUnderMouseToDrop, tmpFI);
                selectedOper = rowIndexOfItemUnderMouseToDrop;
            }
            else
            {
                if (e.Effect == DragDropEffects.Move)
                {
                    FieldOperations tmpFI = new FieldOperations(InputFieldsInfoList[currentFldRow].fieldOperations[rowIndexFromMouseDown]);
                    InputFieldsInfoList[currentFldRow].fieldOperations.RemoveAt(rowIndexFromMouseDown);
                    InputFieldsInfoList[currentFldRow].fieldOperations.Insert(rowIndexOfItemUnderMouseToDrop, tmpFI);

                    DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                    dgFieldOperation.Rows.RemoveAt(rowIndexFromMouseDown);
                    dgFieldOperation.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
                    selectedOper = rowIndexOfItemUnderMouseToDrop;
                }
            }

            for (int idx = 0; idx < dgFieldOperation.RowCount; idx++)
            {
                dgFieldOperation[0, idx].Value = String.Format("{0}", idx + 1);
            }

            dgFieldOperation.CurrentCell = dgFieldOperation.Rows[selectedOper].Cells[0];
            this.SetUpDownButtonState();
            dgFieldOperation.Update();
            dgFieldOperation.Refresh();
            FlagModifiedRule(gbRulesDetails.Text, currentFldRow);
        }

        /// <summary>
        /// Appends an operation of type Case with trigger None, up to MAX_OPERS rows. The first
        /// operation of a field moves it into FieldSelectedList and refreshes the pass-through
        /// state; the FieldOperations entry is added before LoadOperationPanel and
        /// GetFieldOperations, which index the list at selectedOper.
        /// </summary>
        private void bnAdd_Click(object sender, System.EventArgs e)
        {
            if (this.dgFieldOperation.RowCount == CleanserForm.MAX_OPERS)
            {
                QuadeVik.MDMessageBox.Show(String.Format("The maximum number operations ({0}) allowed, has been added.\n"
                    + "No more operation will be added.", MAX_OPERS), "Maximum Operations Added",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string fieldName = FieldList[this.currentFldRow].FieldName;
            // The new row's index equals the old row count, so with 2 existing rows it becomes row
            // 2, shown as "3".
            this.selectedOper = this.dgFieldOperation.RowCount;
            this.SetPanelOperationPanel(panDefault, this.currentOperPanel);

            int idx = 0;
            DataGridViewRow row = new DataGridViewRow();
            //Id
            idx = row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[idx].ReadOnly = true;
            row.Cells[idx].Value = String.Format("{0}", this.selectedOper + 1);

            //Enum Type
            idx = row.Cells.Add(new DataGridViewComboBoxCell());
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells[idx];
            FillDGVComboBoxItems(cell, eOperations, Enum.GetName(typeof(eOperations), eOperations.Case));

            //Trigger Type
            idx = row.Cells.Add(new DataGridViewComboBoxCell());
            cell = (DataGridViewComboBoxCell)row.Cells[idx];
            FillDGVComboBoxItems(cell, eTrigger, Enum.GetName(typeof(eTrigger), eTrigger.None));
            
            //Trigger Expression String
            idx = row.Cells.Add(new MDDataGridViewWarningTextBoxCell());
            row.Cells[idx].Value = "";
            row.Cells[idx].ReadOnly = true;

            //Pre-Build button        
            idx = row.Cells.Add(new MDDataGridViewButtonCell());
            row.Cells[idx].ReadOnly = true;
            row.Cells[idx].Value = "...";

            dgFieldOperation.Rows.Add(row);
            this.bnRemove.Enabled = true;

            //reset
            chkCasingOpt.Checked = false;

            if (!this.FieldSelectedList.Contains(fieldName))
            {
                if (FieldSelectedList.Contains(fieldName + "_PT"))
                {
                    FieldSelectedList.Remove(fieldName + "_PT");
                }
                FieldSelectedList.Add(fieldName);
                numSelectedFields = FieldSelectedList.Count;
                dgCleanseFields.Rows[currentFldRow].Cells[0].Selected = true;

                this.UpdatePassThroughList();
                this.DisplayFieldSelectedInfo();
            }

            InputFieldsInfoList[currentFldRow].fieldOperations.Add(new FieldOperations(eOperations.Case, eTrigger.None, ""));
            this.LoadOperationPanel();
            this.SetUpDownButtonState();
            dgFieldOperation.Rows[this.selectedOper].Cells[0].Selected = true; //aesthetics
            this.GetFieldOperations();
            FlagModifiedRule(gbRulesDetails.Text, currentFldRow);
        }

        /// <summary>
        /// Removes the selected operation from the grid and the list and selects the row before it,
        /// or row 0: removing row 0 of 3 gives -1, raised to 0. Removing the last one takes the
        /// field out of FieldSelectedList and shows panDefault.
        /// </summary>
        private void bnRemove_Click(object sender, System.EventArgs e)
        {
            if (dgFieldOperation.RowCount > 0)
            {
                dgFieldOperation.Rows.RemoveAt(this.selectedOper);
                InputFieldsInfoList[currentFldRow].fieldOperations.RemoveAt(this.selectedOper);

                this.selectedOper -= 1;
                if (this.selectedOper < 0)
                {
                    this.selectedOper = 0;
                }
            }

            if (dgFieldOperation.RowCount == 0)
            {
                FieldSelectedList.Remove(FieldList[this.currentFldRow].FieldName);
                numSelectedFields = FieldSelectedList.Count;
                this.bnRemove.Enabled = false;

                this.UpdatePassThroughList();
                this.LoadOperationPanel();
                this.DisplayFieldSelectedInfo();
            }
            else
            {
                for (int idx = 0; idx < dgFieldOperation.RowCount; idx++)
                {
                    dgFieldOperation[0, idx].Value = String.Format("{0}", idx + 1);
                }
                dgFieldOperation.Rows[this.selectedOper].Cells[0].Selected = true; //aesthetics
            }
            this.SetUpDownButtonState();
            FlagModifiedRule(gbRulesDetails.Text, currentFldRow);
        }

        /// <summary>
        /// Rebuilds the controls after Data was replaced by a file, DSN or package load: lists are
        /// cleared, each field gets a new CleanseFieldInfo with its guessed type, rows are reset to
        /// NO_RULE and "Ignored", fields present in the loaded data are re-flagged, and
        /// SetControlData fills everything in.
        /// </summary>
        private void ResetControlData()
        {
            this.PreOutPutList.Clear();
            this.FieldSelectedList.Clear();
            this.ModifiedRules.Clear();
            this.InputFieldsInfoList.Clear();
            int idx = 0;
            while (idx < this.FieldList.Count)
            {
                InputFieldsInfoList.Add(new CleanseFieldInfo(FieldList[idx].FieldName, (eFieldType)Enum.Parse(typeof(eFieldType), GuessFieldDataType(FieldList[idx].FieldName), true)));
                this.updateOperDescription = false;
                dgCleanseFields[2, idx].Value = NO_RULE;
                dgCleanseFields[3, idx].Value = "Ignored";
                dgCleanseFields.Rows[idx].Cells[0].Selected = false;
                dgCleanseFields.Rows[idx].Cells[0].Style.BackColor = dgCleanseFields.RowsDefaultCellStyle.BackColor;

                CleanseFieldInfo mCfile = Data.SelectedCleanserField.Find(delegate(CleanseFieldInfo cfi) { return cfi.source.Equals(FieldList[idx].FieldName); });
                if (mCfile != null)
                {
                    this.FlagModifiedRule(mCfile.operGrpName, idx);
                }

                idx = idx + 1;
            }

            this.InitFieldsOperationGrid();
            this.SetControlData();
        }

        /// <summary>
        /// Fills the grids from Data: PreOutPutList records each saved field's input type, and each
        /// saved non-pass-through field with a stored CleanseFieldInfo becomes selected with its
        /// type, rule and description. Only the values that LoadOperationOptions tests as flags are
        /// copied into the hidden slots. It then applies saved pass-through states, enables the
        /// column, rebuilds the operation grid and refreshes the panel, which shows OK again when
        /// allowed.
        /// </summary>
        private void SetControlData()
        {
            this.currentOperPanel = this.panDefault;
            this.cmdOk.Visible = false;
            updateOperDescription = false;
            if (Data.InputFields.Count > 0)
            {
                for (int i = 0; i < dgCleanseFields.RowCount; i++)
                {
                    string fieldName = FieldList[i].FieldName;
                    string inpFieldType = "";
                    string fieldDataType = "";

                    if (Data.InputFields.TryGetValue(fieldName, out inpFieldType))
                    {
                        PreOutPutList.Add(fieldName, inpFieldType);

                        if (!inpFieldType.Equals("PassThrough"))
                        {
                            CleanseFieldInfo cleansFld = Data.SelectedCleanserField.Find( delegate(CleanseFieldInfo
                                cfi) { return cfi.source.Equals(fieldName); });
                            if (cleansFld != null)
                            {
                                FieldSelectedList.Add(fieldName);
                                InputFieldsInfoList[i] = new CleanseFieldInfo(cleansFld);

                                fieldDataType = Enum.GetName(typeof(eFieldType), cleansFld.fieldDataType);
                                dgCleanseFields[1, i].Value = ConvertENameToString(fieldDataType);

                                CleanseFieldInfo cs = Settings.CleanserRules.Find(delegate(CleanseFieldInfo x)
                                    { return x.operGrpName.Equals(cleansFld.operGrpName); });
                                if (cs != null)
                                {
                                    dgCleanseFields[2, i].Value = cs.operGrpName;
                                    dgCleanseFields[3, i].Value = cs.operGrpDescription;
                                    this.FlagModifiedRule(cs.operGrpName, i);
                                }
                                dgCleanseFields.Rows[i].Cells[0].Selected = true;
                                dgCleanseFields.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LimeGreen;

                                for (int j = 0; j < InputFieldsInfoList[i].fieldOperations.Count; j++)
                                {
                                    FieldOperations FI = new FieldOperations(InputFieldsInfoList[i].fieldOperations[j]);
                                    switch (FI.operation)
                                    {
                                        case eOperations.Expression:
                                            if (String.IsNullOrEmpty(FI.expressionStr))
                                            {
                                                // continue inside this switch moves on to the next
                                                // operation in the for loop.
                                                continue;
                                            }
                                            expressionStr[i, j] = FI.expressionStr;
                                            break;
                                        case eOperations.SearchReplace:
                                            if (FI.useSNRFileTable && !String.IsNullOrEmpty(FI.tableFile))
                                            {
                                                textSNRFile[i, j] = FI.tableFile;
                                            }
                                            else if (String.IsNullOrEmpty(FI.search))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                textSearch[i, j] = FI.search;
                                            }
                                            break;
                                        case eOperations.RegularExpression:
                                            if (FI.useSNRFileTable && !String.IsNullOrEmpty(FI.tableFile))
                                            {
                                                regexFile[i, j] = FI.tableFile;
                                            }
                                            else if (!String.IsNullOrEmpty(FI.search))
                                            {
                                                regexSearch[i, j] = FI.search;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            numSelectedFields = FieldSelectedList.Count;
            // A null event makes chkPassThru_Click take each field's saved PassThrough state.
            this.chkPassThru_Click(sender: null, e: null);
            this.UpdatePassThroughList();
            this.UpdateOperationDetails(true);
            this.DisplayFieldSelectedInfo();
        }

        /// <summary>
        /// Rebuilds Data from the controls and returns errors, or null when there are none. Each
        /// pass-through row becomes a pass-through field; each other row with operations becomes an
        /// input field with output columns; rows with neither are left out. The first duplicate
        /// output name ends the pass with one error naming the control to focus.
        /// </summary>
        private QuadeVik.MDSSISDataStore.ErrorInfo[] GetControlData()
        {
            QuadeVik.MDSSISDataStore.ErrorInfo[] errs = null;

            PostOutPutList = new Dictionary<string, string>();
            // Fields that changed a stored rule must be resolved first. Cancel returns a single
            // error whose second argument is "GetControlData", which cmdOk_Click and the save
            // commands recognise and use to stop without showing an error list.
            if (this.ModifiedRules.Count > 0)
            {
                FlagModifedRulesForms FMRF = new FlagModifedRulesForms((List<CleanseFieldInfo>)InputFieldsInfoList, (List<CleanseFieldInfo>)Settings.CleanserRules, Settings);
                Settings.SetWindowPos(FMRF, CleanserSettings.eForms.FlagModifedRules);
                if (FMRF.ShowDialog() == DialogResult.Cancel)
                {
                    errs = QuadeVik.MDSSISDataStore.AppendErrorInfo(errs, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "GetControlData", "", "", ""));
                    return errs;
                }
                FMRF.GetInputFieldsInfoList(ref InputFieldsInfoList);
                FMRF.GetModifiedRules(ref Settings.CleanserRules);
                Settings.SaveWindowPos(FMRF, CleanserSettings.eForms.FlagModifedRules);
            }

            // Data is cleared only after the modified-rules step, so a cancel there leaves Data as
            // it was.
            Data.SelectedCleanserField.Clear();
            Data.InputFields.Clear();
            Data.Cleanser.ClearOutputFields();
            for (int i = 0; i < InputFieldsInfoList.Count; i++)
            {
                InputFieldsInfoList[i].fieldDataType = (eFieldType)Enum.Parse(typeof(eFieldType), dgCleanseFields[1, i].Value.ToString().Replace(" ", ""), true);
                CleanseFieldInfo cfi = new CleanseFieldInfo(InputFieldsInfoList[i]);

                if ((bool)dgCleanseFields[4, i].Value)	//PassThrough = true
                {
                    Data.Cleanser.AddPassThroughField(cfi.source);
                    PostOutPutList.Add(cfi.source, "PassThrough");

                    Data.InputFields.Add(cfi.source, "PassThrough");
                }
                else
                {
                    if (cfi.fieldOperations.Count > 0)
                    {
                        Data.InputFields.Add(cfi.source, "InputType");
                        Data.SelectedCleanserField.Add(cfi);

                        // With no custom name the cleansed value keeps the source name. With
                        // source "City", output "md_City" and result codes "mr_City", columns
                        // City, md_City and mr_City are added; with only result codes, City and
                        // mr_City.
                        string outputName = cfi.source;
                        if (!String.IsNullOrEmpty(cfi.output))
                        {
                            //Add Source Field Output Name
                            outputName = cfi.output;
                            // The custom output name may equal neither the result-code name nor
                            // the source, and the source column must still be addable.
                            if (!String.IsNullOrEmpty(cfi.outputResultCodes) && cfi.outputResultCodes.Equals(cfi.output))
                            {
                                errs = QuadeVik.MDSSISDataStore.AppendErrorInfo(errs, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, GetLocalizedString("vldDuplicateOutput"), "edOutputResultCodes", String.Format(GetLocalizedString("vldDuplicateOutput12"), cfi.output), GetLocalizedString("vldDuplicateOutput")));
                                return errs;
                            }
                            if (cfi.output.Equals(cfi.source) || !Data.Cleanser.AddOutputFields(cfi.source, FieldList[i].DataType, FieldList[i].Size))
                            {
                                errs = QuadeVik.MDSSISDataStore.AppendErrorInfo(errs, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, GetLocalizedString("vldDuplicateOutput"), "edOutputFieldName", String.Format(GetLocalizedString("vldDuplicateOutput1"), cfi.source), GetLocalizedString("vldDuplicateOutput")));
                                return errs;
                            }
                            PostOutPutList.Add(cfi.source, cfi.source);
                        }

                        //Add Rules Output Name
                        Data.Cleanser.AddOutputFields(outputName, FieldList[i].DataType, FieldList[i].Size);
                        PostOutPutList.Add(outputName, outputName);

                        //Add Rules Result Code Output Name
                        if (!String.IsNullOrEmpty(cfi.outputResultCodes))
                        {
                            if (cfi.outputResultCodes.Equals(cfi.source) || !Data.Cleanser.AddOutputFields(cfi.outputResultCodes, FieldList[i].DataType, FieldList[i].Size))
                            {
                                errs = QuadeVik.MDSSISDataStore.AppendErrorInfo(errs, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, GetLocalizedString("vldDuplicateOutput"), "edOutputResultCodes", String.Format(GetLocalizedString("vldDuplicateOutput2"), cfi.source), GetLocalizedString("vldDuplicateOutput")));
                                return errs;
                            }
                            PostOutPutList.Add(cfi.outputResultCodes, cfi.outputResultCodes);
                        }
                    }
                }
            }

            return errs;
        }

        /// <summary>
        /// Saves and closes: GetControlData first, then Data.Validate only when it found nothing.
        /// The cancel marker from the modified-rules dialog stops at once; listed errors can focus
        /// an output box, and the save goes on unless that list is closed with Cancel.
        /// </summary>
        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            this.statusForm.SetCaption(GetLocalizedString("cmpOkStatus1"));
            this.statusForm.SetMessage(GetLocalizedString("cmpOkStatus2"));
            this.statusForm.SetProgress(33);
            this.statusForm.Show();
            this.statusForm.Update();

            QuadeVik.MDSSISDataStore.ErrorInfo[] errors = this.GetControlData();
            if (errors != null && errors[0].Tab.Equals("GetControlData"))
            {
                this.statusForm.Hide();
                return;
            }
            else if (errors == null)
            {
                errors = Data.Validate(ComponentMetaData, Settings);
            }

            if (errors != null)
            {
                QuadeVik.MDSSISDataStore.ErrorInfo errClicked;
                QuadeVik.MDSSISErrorsForm theDialog = new QuadeVik.MDSSISErrorsForm(errors);

                Settings.SetWindowPos(theDialog, CleanserSettings.eForms.Errors);
                DialogResult outRes = theDialog.ShowDialog();
                Settings.SaveWindowPos(theDialog, CleanserSettings.eForms.Errors);
                errClicked = theDialog.GetClickedError();
                if (errClicked != null)
                {
                    if (errClicked.Control.Equals("edOutputFieldName"))
                    {
                        edOutputFieldName.Focus();
                    }
                    else if (errClicked.Control.Equals("edOutputResultCodes"))
                    {
                        edOutputResultCodes.Focus();
                    }
                }

                if (outRes == DialogResult.Cancel)
                {
                    this.statusForm.Hide();
                    return;
                }
            }

            // Data.OutputChanged is true when the output list differs from the one recorded at
            // load, or when fields were saved before but the component has no output columns now.
            Data.OutputChanged = MDSSISDataStore.CheckOutputListForChanges(PostOutPutList, PreOutPutList);
            if (PreOutPutList.Count > 0 && ComponentMetaData.OutputCollection[0].OutputColumnCollection.Count == 0)
            {
                Data.OutputChanged = true;   // means that the (add new Out)putColumns
            }

            // Metadata is written before the settings, then DialogResult OK closes the form.
            Data.SaveToMetaData(ComponentMetaData);

            this.statusForm.SetMessage(GetLocalizedString("cmpOkStatus3"));
            this.statusForm.SetProgress(66);
            this.statusForm.Update();

            Settings.SaveWindowPos(this, CleanserSettings.eForms.Cleanser);
            Settings.Save();

            this.statusForm.SetMessage(GetLocalizedString("cmpOkStatus4"));
            this.statusForm.SetProgress(100);
            this.statusForm.Update();

            this.DialogResult = DialogResult.OK;
            this.statusForm.Close();
        }

        /// <summary>
        /// Closes without saving the configuration; only the window position is stored.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Settings.SaveWindowPos(this, CleanserSettings.eForms.Cleanser);
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.CleanserHtm);
            }
            catch { }
        }

        /// <summary>
        /// Copies the visible panel controls of the sender's group into the hidden slots at
        /// [currentFldRow, selectedOper] and rebuilds the operation with GetFieldOperations. The
        /// sender's Name picks the group, so a renamed control falls through every case and only
        /// the rebuild runs. In community mode both table-file radio buttons are cleared first.
        /// </summary>
        private void GetControlValue(object sender, EventArgs e)
        {
            if (Settings.IsCommunityMode)
            {
                rbUseTextSNRFile.Checked = rbRegexSNRFile.Checked = false;
            }
            string senderName = ((Control)sender).Name.ToString();
            switch (senderName)
            {
                case "cbCasingMode":
                case "chkCasingOpt":
                    casingMode[currentFldRow, selectedOper].SelectedIndex = cbCasingMode.SelectedIndex;
                    casingOpt[currentFldRow, selectedOper].Checked = chkCasingOpt.Checked;
                    break;
                case "cbPunctuationMode":
                case "chkLookupCasingPunctOpt":
                    punctuationMode[currentFldRow, selectedOper].SelectedIndex = cbPunctuationMode.SelectedIndex;
                    lookupCasingPunctOpt[currentFldRow, selectedOper].Checked = chkLookupCasingPunctOpt.Checked;
                    break;
                case "numAbbrevTargetSz":
                case "cbAbbreviationMode":
                case "chkAbbreviationOpt":
                case "chkLookupCasingAbbrOpt":
                    abbreviationMode[currentFldRow, selectedOper].SelectedIndex = cbAbbreviationMode.SelectedIndex;
                    abbreviationOpt[currentFldRow, selectedOper].Checked = chkAbbreviationOpt.Checked;
                    abbreviationTargetSz[currentFldRow, selectedOper] = (int)numAbbrevTargetSz.Value;
                    lookupCasingAbbrOpt[currentFldRow, selectedOper].Checked = chkLookupCasingAbbrOpt.Checked;
                    break;
                case "rbUseTextSNR":
                case "edTextSearch":
                case "chkPartialWordOpt":
                case "chkFuzzySearchOpt":
                case "chkSingleOccurrenceOpt":
                case "rbUseTextSNRFile":
                case "edTextSNRFile":
                case "edTextReplace":
                case "chkCaseSensitiveOpt":
                    useTextSNR[currentFldRow, selectedOper].Checked = rbUseTextSNR.Checked;
                    // Values of the mode not chosen are stored as empty strings, so a slot holds
                    // either search and replace texts or a file path.
                    textSearch[currentFldRow, selectedOper] = (rbUseTextSNR.Checked) ? edTextSearch.Text : "";
                    textReplace[currentFldRow, selectedOper] = (rbUseTextSNR.Checked) ? edTextReplace.Text : "";
                    edTextSearch.Enabled = edTextReplace.Enabled = rbUseTextSNR.Checked;
                    textSNRFile[currentFldRow, selectedOper] = (rbUseTextSNRFile.Checked) ? edTextSNRFile.Text : "";
                    edTextSNRFile.Enabled = bnTextBrowse.Enabled = rbUseTextSNRFile.Checked;
                    caseSensitiveOpt[currentFldRow, selectedOper].Checked = chkCaseSensitiveOpt.Checked;
                    partialWordOpt[currentFldRow, selectedOper].Checked = chkPartialWordOpt.Checked;
                    singleOccurrenceOpt[currentFldRow, selectedOper].Checked = chkSingleOccurrenceOpt.Checked;
                    fuzzySearchOpt[currentFldRow, selectedOper].Checked = chkFuzzySearchOpt.Checked;
                    break;
                case "rbUseRegexSNR":
                case "edRegexSearch":
                case "rbRegexSNRFile":
                case "edRegexSNRFile":
                case "edRegexReplace":
                    useRegexSNR[currentFldRow, selectedOper].Checked = rbUseRegexSNR.Checked;
                    regexReplace[currentFldRow, selectedOper] = (rbUseRegexSNR.Checked) ? edRegexReplace.Text : "";
                    regexSearch[currentFldRow, selectedOper] = (rbUseRegexSNR.Checked) ? edRegexSearch.Text : "";
                    edRegexReplace.Enabled = edRegexSearch.Enabled = bnRegexPreBuild.Enabled = rbUseRegexSNR.Checked;
                    regexFile[currentFldRow, selectedOper] = (rbRegexSNRFile.Checked) ? edRegexSNRFile.Text : "";
                    edRegexSNRFile.Enabled = bnRegexBrowse.Enabled = rbRegexSNRFile.Checked;
                    break;
            }
            this.GetFieldOperations();
        }

        /// <summary>
        /// Marks the link as visited and opens its page with Process.Start.
        /// </summary>
        private void lkCommunityEdition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lkCommunityEdition.Links[lkCommunityEdition.Links.IndexOf(e.Link)].Visited = true;
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.CommunityEditionHtm);
        }

        private void lkResultCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lkResultCode.Links[lkResultCode.Links.IndexOf(e.Link)].Visited = true;
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.ResultsCodesHtm);
        }

        /// <summary>
        /// Win32 SendMessage with the string parameter marshalled as UTF-16; this class uses it
        /// only with message 0x1501 to pass a text to a text box window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        /// <summary>
        /// Releases the designer components container, which holds the two error providers.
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
        /// Creates and wires all controls. The option panels are placed at x 675 and 1101, outside
        /// the narrowed window, until SetPanelOperationPanel moves one into gbRulesDetails; their
        /// controls report to GetControlValue or to the validating handlers. Double clicks on both
        /// grids reuse the single-click handlers, and the Advanced Configuration item calls
        /// cmdAdvanced_Click with a non-null sender.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CleanserForm));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSaveCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmRestorePkgSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSaveAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mmAdvancedConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.stVersion = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.dgFieldOperation = new System.Windows.Forms.DataGridView();
            this.dcOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcOperation = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcTriggerType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcTriggerExpStr = new QuadeVik.MDDataGridViewWarningTextBoxColumn();
            this.dcPreBuildExpression = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgCleanseFields = new System.Windows.Forms.DataGridView();
            this.dcSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcFieldDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcOperationEdit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcProcessDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPassThrough = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gbFieldOperDetails = new System.Windows.Forms.GroupBox();
            this.lkResultCode = new System.Windows.Forms.LinkLabel();
            this.edOutputResultCodes = new System.Windows.Forms.TextBox();
            this.gbRulesDetails = new System.Windows.Forms.GroupBox();
            this.bnAddRemoveRule = new System.Windows.Forms.Button();
            this.gbOperDescription = new System.Windows.Forms.GroupBox();
            this.stOperDescription = new System.Windows.Forms.Label();
            this.panDefault = new System.Windows.Forms.Panel();
            this.stAddOperations = new System.Windows.Forms.Label();
            this.bnDown = new System.Windows.Forms.Button();
            this.bnRemove = new System.Windows.Forms.Button();
            this.bnAdd = new System.Windows.Forms.Button();
            this.bnUp = new System.Windows.Forms.Button();
            this.chkOutputFieldName = new System.Windows.Forms.CheckBox();
            this.edOutputFieldName = new System.Windows.Forms.TextBox();
            this.chkOutputResultCodes = new System.Windows.Forms.CheckBox();
            this.panExpression = new System.Windows.Forms.Panel();
            this.bnExpPreBuilt = new System.Windows.Forms.Button();
            this.edExpressionStr = new System.Windows.Forms.TextBox();
            this.stExpressionStr = new System.Windows.Forms.Label();
            this.panCase = new System.Windows.Forms.Panel();
            this.chkCasingOpt = new System.Windows.Forms.CheckBox();
            this.stCaseMode = new System.Windows.Forms.Label();
            this.cbCasingMode = new System.Windows.Forms.ComboBox();
            this.panPunctuation = new System.Windows.Forms.Panel();
            this.chkLookupCasingPunctOpt = new System.Windows.Forms.CheckBox();
            this.stPunctMode = new System.Windows.Forms.Label();
            this.cbPunctuationMode = new System.Windows.Forms.ComboBox();
            this.panRegExpSNR = new System.Windows.Forms.Panel();
            this.bnRegexPreBuild = new System.Windows.Forms.Button();
            this.edRegexReplace = new System.Windows.Forms.TextBox();
            this.edRegexSearch = new System.Windows.Forms.TextBox();
            this.stRegexReplace = new System.Windows.Forms.Label();
            this.stRegexSearch = new System.Windows.Forms.Label();
            this.bnRegexBrowse = new System.Windows.Forms.Button();
            this.rbUseRegexSNR = new System.Windows.Forms.RadioButton();
            this.edRegexSNRFile = new System.Windows.Forms.TextBox();
            this.rbRegexSNRFile = new System.Windows.Forms.RadioButton();
            this.panTextSNR = new System.Windows.Forms.Panel();
            this.edTextReplace = new System.Windows.Forms.TextBox();
            this.edTextSearch = new System.Windows.Forms.TextBox();
            this.stReplace = new System.Windows.Forms.Label();
            this.stSearch = new System.Windows.Forms.Label();
            this.bnTextBrowse = new System.Windows.Forms.Button();
            this.rbUseTextSNR = new System.Windows.Forms.RadioButton();
            this.chkFuzzySearchOpt = new System.Windows.Forms.CheckBox();
            this.edTextSNRFile = new System.Windows.Forms.TextBox();
            this.chkSingleOccurrenceOpt = new System.Windows.Forms.CheckBox();
            this.rbUseTextSNRFile = new System.Windows.Forms.RadioButton();
            this.chkCaseSensitiveOpt = new System.Windows.Forms.CheckBox();
            this.chkPartialWordOpt = new System.Windows.Forms.CheckBox();
            this.panAbbreviation = new System.Windows.Forms.Panel();
            this.chkLookupCasingAbbrOpt = new System.Windows.Forms.CheckBox();
            this.numAbbrevTargetSz = new System.Windows.Forms.NumericUpDown();
            this.chkAbbreviationOpt = new System.Windows.Forms.CheckBox();
            this.stAbbreviation = new System.Windows.Forms.Label();
            this.cbAbbreviationMode = new System.Windows.Forms.ComboBox();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.stStatusError = new System.Windows.Forms.Label();
            this.chkPassThruHeader = new System.Windows.Forms.CheckBox();
            this.warningProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.stIntro = new System.Windows.Forms.Label();
            this.lkCommunityEdition = new System.Windows.Forms.LinkLabel();
            this.msMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFieldOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCleanseFields)).BeginInit();
            this.gbFieldOperDetails.SuspendLayout();
            this.gbRulesDetails.SuspendLayout();
            this.gbOperDescription.SuspendLayout();
            this.panDefault.SuspendLayout();
            this.panExpression.SuspendLayout();
            this.panCase.SuspendLayout();
            this.panPunctuation.SuspendLayout();
            this.panRegExpSNR.SuspendLayout();
            this.panTextSNR.SuspendLayout();
            this.panAbbreviation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAbbrevTargetSz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1532, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "msMain";
            // 
            // mmFile
            // 
            this.mmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSaveCfg,
            this.cmdOpenCfg,
            this.mmRecentCfg,
            this.toolStripSeparator1,
            this.cmdSaveDSN,
            this.cmdOpenDSN,
            this.mmRecentDSN,
            this.toolStripSeparator2,
            this.mmRestorePkgSettings,
            this.cmdSaveAsDefault,
            this.toolStripSeparator3,
            this.mmAdvancedConfiguration});
            this.mmFile.Name = "mmFile";
            this.mmFile.Size = new System.Drawing.Size(37, 20);
            this.mmFile.Text = "&File";
            // 
            // cmdSaveCfg
            // 
            this.cmdSaveCfg.Name = "cmdSaveCfg";
            this.cmdSaveCfg.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveCfg.Text = "Save as .cfg File...";
            this.cmdSaveCfg.Click += new System.EventHandler(this.cmdSaveCfg_Click);
            // 
            // cmdOpenCfg
            // 
            this.cmdOpenCfg.Name = "cmdOpenCfg";
            this.cmdOpenCfg.Size = new System.Drawing.Size(331, 22);
            this.cmdOpenCfg.Text = "Open .cfg File...";
            this.cmdOpenCfg.Click += new System.EventHandler(this.cmdOpenCfg_Click);
            // 
            // mmRecentCfg
            // 
            this.mmRecentCfg.Name = "mmRecentCfg";
            this.mmRecentCfg.Size = new System.Drawing.Size(331, 22);
            this.mmRecentCfg.Text = "Recent .cfg Files";
            this.mmRecentCfg.Click += new System.EventHandler(this.mmRecentCfg_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(328, 6);
            // 
            // cmdSaveDSN
            // 
            this.cmdSaveDSN.Name = "cmdSaveDSN";
            this.cmdSaveDSN.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveDSN.Text = "Save to DSN Source...";
            this.cmdSaveDSN.Click += new System.EventHandler(this.cmdSaveDSN_Click);
            // 
            // cmdOpenDSN
            // 
            this.cmdOpenDSN.Name = "cmdOpenDSN";
            this.cmdOpenDSN.Size = new System.Drawing.Size(331, 22);
            this.cmdOpenDSN.Text = "Open from DSN Source...";
            this.cmdOpenDSN.Click += new System.EventHandler(this.cmdOpenDSN_Click);
            // 
            // mmRecentDSN
            // 
            this.mmRecentDSN.Name = "mmRecentDSN";
            this.mmRecentDSN.Size = new System.Drawing.Size(331, 22);
            this.mmRecentDSN.Text = "Recent DSN Sources";
            this.mmRecentDSN.Click += new System.EventHandler(this.mmRecentDSN_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(328, 6);
            // 
            // mmRestorePkgSettings
            // 
            this.mmRestorePkgSettings.Enabled = false;
            this.mmRestorePkgSettings.Name = "mmRestorePkgSettings";
            this.mmRestorePkgSettings.Size = new System.Drawing.Size(331, 22);
            this.mmRestorePkgSettings.Text = "Restore Package Settings";
            this.mmRestorePkgSettings.Click += new System.EventHandler(this.mmRestorePkgSettings_Click);
            // 
            // cmdSaveAsDefault
            // 
            this.cmdSaveAsDefault.Name = "cmdSaveAsDefault";
            this.cmdSaveAsDefault.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveAsDefault.Text = "Use the Current Settings for all new Components";
            this.cmdSaveAsDefault.Click += new System.EventHandler(this.cmdSaveAsDefault_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(328, 6);
            // 
            // mmAdvancedConfiguration
            // 
            this.mmAdvancedConfiguration.Name = "mmAdvancedConfiguration";
            this.mmAdvancedConfiguration.Size = new System.Drawing.Size(331, 22);
            this.mmAdvancedConfiguration.Text = "Advanced Configuration...";
            this.mmAdvancedConfiguration.Click += new System.EventHandler(this.cmdAdvanced_Click);
            // 
            // mmHelp
            // 
            this.mmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmHelpContents,
            this.mmHelpSeparator2,
            this.mmHelpWebSite,
            this.mmHelpSeparator1,
            this.mmHelpAbout});
            this.mmHelp.Name = "mmHelp";
            this.mmHelp.Size = new System.Drawing.Size(44, 20);
            this.mmHelp.Text = "&Help";
            // 
            // mmHelpContents
            // 
            this.mmHelpContents.Name = "mmHelpContents";
            this.mmHelpContents.Size = new System.Drawing.Size(193, 22);
            this.mmHelpContents.Text = "Contents";
            this.mmHelpContents.Click += new System.EventHandler(this.mmHelpContents_Click);
            // 
            // mmHelpSeparator2
            // 
            this.mmHelpSeparator2.Name = "mmHelpSeparator2";
            this.mmHelpSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpWebSite
            // 
            this.mmHelpWebSite.Name = "mmHelpWebSite";
            this.mmHelpWebSite.Size = new System.Drawing.Size(193, 22);
            this.mmHelpWebSite.Text = "www.calmeren.com";
            this.mmHelpWebSite.Click += new System.EventHandler(this.mmHelpWebSite_Click);
            // 
            // mmHelpSeparator1
            // 
            this.mmHelpSeparator1.Name = "mmHelpSeparator1";
            this.mmHelpSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpAbout
            // 
            this.mmHelpAbout.Name = "mmHelpAbout";
            this.mmHelpAbout.Size = new System.Drawing.Size(193, 22);
            this.mmHelpAbout.Text = "About...";
            this.mmHelpAbout.Click += new System.EventHandler(this.mmHelpAbout_Click);
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(516, 27);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(122, 20);
            this.stVersion.TabIndex = 0;
            this.stVersion.Text = "Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbLogo.Location = new System.Drawing.Point(11, 639);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 10;
            this.pbLogo.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // dgFieldOperation
            // 
            this.dgFieldOperation.AllowDrop = true;
            this.dgFieldOperation.AllowUserToAddRows = false;
            this.dgFieldOperation.AllowUserToResizeRows = false;
            this.dgFieldOperation.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgFieldOperation.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgFieldOperation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgFieldOperation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcOrder,
            this.dcOperation,
            this.dcTriggerType,
            this.dcTriggerExpStr,
            this.dcPreBuildExpression});
            this.errorProvider.SetIconAlignment(this.dgFieldOperation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dgFieldOperation.Location = new System.Drawing.Point(10, 19);
            this.dgFieldOperation.MultiSelect = false;
            this.dgFieldOperation.Name = "dgFieldOperation";
            this.dgFieldOperation.RowHeadersVisible = false;
            this.dgFieldOperation.ShowCellErrors = false;
            this.dgFieldOperation.Size = new System.Drawing.Size(559, 134);
            this.dgFieldOperation.TabIndex = 0;
            this.dgFieldOperation.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFieldOperation_CellContentClick);
            this.dgFieldOperation.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFieldOperation_CellContentClick);
            this.dgFieldOperation.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgFieldOperation_CellMouseClick);
            this.dgFieldOperation.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgFieldOperation_CellMouseClick);
            this.dgFieldOperation.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFieldOperation_CellValueChanged);
            this.dgFieldOperation.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgFieldOperation_EditingControlShowing);
            this.dgFieldOperation.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgFieldOperation_DragDrop);
            this.dgFieldOperation.DragOver += new System.Windows.Forms.DragEventHandler(this.dgFieldOperation_DragOver);
            this.dgFieldOperation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgFieldOperation_MouseDown);
            this.dgFieldOperation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgFieldOperation_MouseMove);
            // 
            // dcOrder
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcOrder.DefaultCellStyle = dataGridViewCellStyle1;
            this.dcOrder.HeaderText = "";
            this.dcOrder.Name = "dcOrder";
            this.dcOrder.ReadOnly = true;
            this.dcOrder.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcOrder.Width = 20;
            // 
            // dcOperation
            // 
            this.dcOperation.HeaderText = "Operation";
            this.dcOperation.Name = "dcOperation";
            this.dcOperation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcOperation.Width = 180;
            // 
            // dcTriggerType
            // 
            this.dcTriggerType.HeaderText = "Trigger ";
            this.dcTriggerType.Name = "dcTriggerType";
            this.dcTriggerType.Width = 120;
            // 
            // dcTriggerExpStr
            // 
            this.dcTriggerExpStr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dcTriggerExpStr.HeaderText = "Trigger Expression";
            this.dcTriggerExpStr.Name = "dcTriggerExpStr";
            this.dcTriggerExpStr.ReadOnly = true;
            this.dcTriggerExpStr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcTriggerExpStr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcPreBuildExpression
            // 
            this.dcPreBuildExpression.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.dcPreBuildExpression.HeaderText = "";
            this.dcPreBuildExpression.Name = "dcPreBuildExpression";
            this.dcPreBuildExpression.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcPreBuildExpression.Width = 5;
            // 
            // dgCleanseFields
            // 
            this.dgCleanseFields.AllowUserToAddRows = false;
            this.dgCleanseFields.AllowUserToDeleteRows = false;
            this.dgCleanseFields.AllowUserToResizeRows = false;
            this.dgCleanseFields.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgCleanseFields.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgCleanseFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgCleanseFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcSource,
            this.dcFieldDataType,
            this.dcOperationEdit,
            this.dcProcessDescription,
            this.dcPassThrough});
            this.dgCleanseFields.Location = new System.Drawing.Point(11, 67);
            this.dgCleanseFields.Name = "dgCleanseFields";
            this.dgCleanseFields.RowHeadersVisible = false;
            this.dgCleanseFields.Size = new System.Drawing.Size(627, 134);
            this.dgCleanseFields.TabIndex = 0;
            this.dgCleanseFields.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCleanseFields_CellContentClick);
            this.dgCleanseFields.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCleanseFields_CellContentClick);
            this.dgCleanseFields.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgCleanseFields_CellMouseClick);
            this.dgCleanseFields.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgCleanseFields_CellMouseClick);
            this.dgCleanseFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCleanseFields_CellValueChanged);
            this.dgCleanseFields.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgCleanseFields_EditingControlShowing);
            // 
            // dcSource
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dcSource.DefaultCellStyle = dataGridViewCellStyle2;
            this.dcSource.HeaderText = "Source Field";
            this.dcSource.Name = "dcSource";
            this.dcSource.ReadOnly = true;
            this.dcSource.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcSource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcSource.Width = 140;
            // 
            // dcFieldDataType
            // 
            this.dcFieldDataType.HeaderText = "Field Data Type";
            this.dcFieldDataType.Name = "dcFieldDataType";
            // 
            // dcOperationEdit
            // 
            this.dcOperationEdit.HeaderText = "Operation Rule";
            this.dcOperationEdit.Name = "dcOperationEdit";
            this.dcOperationEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcOperationEdit.Width = 105;
            // 
            // dcProcessDescription
            // 
            this.dcProcessDescription.HeaderText = "Process Description";
            this.dcProcessDescription.Name = "dcProcessDescription";
            this.dcProcessDescription.ReadOnly = true;
            this.dcProcessDescription.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcProcessDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcProcessDescription.Width = 160;
            // 
            // dcPassThrough
            // 
            this.dcPassThrough.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.NullValue = false;
            this.dcPassThrough.DefaultCellStyle = dataGridViewCellStyle3;
            this.dcPassThrough.HeaderText = "     PassThrough";
            this.dcPassThrough.Name = "dcPassThrough";
            this.dcPassThrough.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // gbFieldOperDetails
            // 
            this.gbFieldOperDetails.BackColor = System.Drawing.Color.Transparent;
            this.gbFieldOperDetails.Controls.Add(this.lkResultCode);
            this.gbFieldOperDetails.Controls.Add(this.edOutputResultCodes);
            this.gbFieldOperDetails.Controls.Add(this.gbRulesDetails);
            this.gbFieldOperDetails.Controls.Add(this.chkOutputFieldName);
            this.gbFieldOperDetails.Controls.Add(this.edOutputFieldName);
            this.gbFieldOperDetails.Controls.Add(this.chkOutputResultCodes);
            this.gbFieldOperDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFieldOperDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbFieldOperDetails.Location = new System.Drawing.Point(11, 209);
            this.gbFieldOperDetails.Name = "gbFieldOperDetails";
            this.gbFieldOperDetails.Size = new System.Drawing.Size(627, 395);
            this.gbFieldOperDetails.TabIndex = 2;
            this.gbFieldOperDetails.TabStop = false;
            this.gbFieldOperDetails.Text = "{0} - Cleansing Details";
            // 
            // lkResultCode
            // 
            this.lkResultCode.AutoSize = true;
            this.lkResultCode.LinkArea = new System.Windows.Forms.LinkArea(7, 12);
            this.lkResultCode.Location = new System.Drawing.Point(356, 349);
            this.lkResultCode.Name = "lkResultCode";
            this.lkResultCode.Size = new System.Drawing.Size(188, 17);
            this.lkResultCode.TabIndex = 33;
            this.lkResultCode.TabStop = true;
            this.lkResultCode.Text = "Output Result Codes Column Name:";
            this.lkResultCode.UseCompatibleTextRendering = true;
            this.lkResultCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkResultCode_LinkClicked);
            this.lkResultCode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lkResultCode_MouseClick);
            // 
            // edOutputResultCodes
            // 
            this.edOutputResultCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edOutputResultCodes.Location = new System.Drawing.Point(358, 368);
            this.edOutputResultCodes.Name = "edOutputResultCodes";
            this.edOutputResultCodes.Size = new System.Drawing.Size(203, 20);
            this.edOutputResultCodes.TabIndex = 32;
            this.edOutputResultCodes.TextChanged += new System.EventHandler(this.edOutputResultCodes_TextChanged);
            // 
            // gbRulesDetails
            // 
            this.gbRulesDetails.Controls.Add(this.bnAddRemoveRule);
            this.gbRulesDetails.Controls.Add(this.gbOperDescription);
            this.gbRulesDetails.Controls.Add(this.panDefault);
            this.gbRulesDetails.Controls.Add(this.dgFieldOperation);
            this.gbRulesDetails.Controls.Add(this.bnDown);
            this.gbRulesDetails.Controls.Add(this.bnRemove);
            this.gbRulesDetails.Controls.Add(this.bnAdd);
            this.gbRulesDetails.Controls.Add(this.bnUp);
            this.gbRulesDetails.Location = new System.Drawing.Point(14, 19);
            this.gbRulesDetails.Name = "gbRulesDetails";
            this.gbRulesDetails.Size = new System.Drawing.Size(601, 323);
            this.gbRulesDetails.TabIndex = 28;
            this.gbRulesDetails.TabStop = false;
            // 
            // bnAddRemoveRule
            // 
            this.bnAddRemoveRule.Location = new System.Drawing.Point(458, 155);
            this.bnAddRemoveRule.Name = "bnAddRemoveRule";
            this.bnAddRemoveRule.Size = new System.Drawing.Size(111, 23);
            this.bnAddRemoveRule.TabIndex = 6;
            this.bnAddRemoveRule.Text = "Add Rule...";
            this.bnAddRemoveRule.UseVisualStyleBackColor = true;
            this.bnAddRemoveRule.Click += new System.EventHandler(this.bnAddRemoveRule_Click);
            // 
            // gbOperDescription
            // 
            this.gbOperDescription.Controls.Add(this.stOperDescription);
            this.gbOperDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOperDescription.ForeColor = System.Drawing.Color.Blue;
            this.gbOperDescription.Location = new System.Drawing.Point(436, 181);
            this.gbOperDescription.Name = "gbOperDescription";
            this.gbOperDescription.Size = new System.Drawing.Size(159, 132);
            this.gbOperDescription.TabIndex = 5;
            this.gbOperDescription.TabStop = false;
            this.gbOperDescription.Text = "Description";
            // 
            // stOperDescription
            // 
            this.stOperDescription.CausesValidation = false;
            this.stOperDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOperDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOperDescription.Location = new System.Drawing.Point(6, 18);
            this.stOperDescription.Name = "stOperDescription";
            this.stOperDescription.Size = new System.Drawing.Size(147, 95);
            this.stOperDescription.TabIndex = 1;
            this.stOperDescription.Text = "Operation Descriptions";
            // 
            // panDefault
            // 
            this.panDefault.Controls.Add(this.stAddOperations);
            this.panDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panDefault.Location = new System.Drawing.Point(10, 183);
            this.panDefault.Name = "panDefault";
            this.panDefault.Size = new System.Drawing.Size(420, 130);
            this.panDefault.TabIndex = 0;
            // 
            // stAddOperations
            // 
            this.stAddOperations.Location = new System.Drawing.Point(4, 5);
            this.stAddOperations.Name = "stAddOperations";
            this.stAddOperations.Size = new System.Drawing.Size(413, 87);
            this.stAddOperations.TabIndex = 0;
            this.stAddOperations.Text = resources.GetString("stAddOperations.Text");
            // 
            // bnDown
            // 
            this.bnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnDown.Image = ((System.Drawing.Image)(resources.GetObject("bnDown.Image")));
            this.bnDown.Location = new System.Drawing.Point(572, 48);
            this.bnDown.Name = "bnDown";
            this.bnDown.Size = new System.Drawing.Size(24, 23);
            this.bnDown.TabIndex = 4;
            this.bnDown.UseVisualStyleBackColor = true;
            this.bnDown.Click += new System.EventHandler(this.MoveRowUpOrDown);
            // 
            // bnRemove
            // 
            this.bnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnRemove.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnRemove.Location = new System.Drawing.Point(33, 147);
            this.bnRemove.Name = "bnRemove";
            this.bnRemove.Size = new System.Drawing.Size(26, 26);
            this.bnRemove.TabIndex = 2;
            this.bnRemove.Text = "-";
            this.bnRemove.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.bnRemove.UseVisualStyleBackColor = true;
            this.bnRemove.Click += new System.EventHandler(this.bnRemove_Click);
            // 
            // bnAdd
            // 
            this.bnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnAdd.Location = new System.Drawing.Point(11, 147);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(26, 26);
            this.bnAdd.TabIndex = 1;
            this.bnAdd.Text = "+";
            this.bnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bnAdd.UseVisualStyleBackColor = true;
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // bnUp
            // 
            this.bnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnUp.Image = ((System.Drawing.Image)(resources.GetObject("bnUp.Image")));
            this.bnUp.Location = new System.Drawing.Point(572, 19);
            this.bnUp.Name = "bnUp";
            this.bnUp.Size = new System.Drawing.Size(24, 23);
            this.bnUp.TabIndex = 3;
            this.bnUp.UseVisualStyleBackColor = true;
            this.bnUp.Click += new System.EventHandler(this.MoveRowUpOrDown);
            // 
            // chkOutputFieldName
            // 
            this.chkOutputFieldName.AutoSize = true;
            this.chkOutputFieldName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOutputFieldName.Location = new System.Drawing.Point(14, 348);
            this.chkOutputFieldName.Name = "chkOutputFieldName";
            this.chkOutputFieldName.Size = new System.Drawing.Size(177, 17);
            this.chkOutputFieldName.TabIndex = 29;
            this.chkOutputFieldName.Text = "Use Output Field Column Name:";
            this.chkOutputFieldName.UseVisualStyleBackColor = true;
            this.chkOutputFieldName.Click += new System.EventHandler(this.chkOutputFieldName_Click);
            // 
            // edOutputFieldName
            // 
            this.edOutputFieldName.Location = new System.Drawing.Point(31, 368);
            this.edOutputFieldName.Name = "edOutputFieldName";
            this.edOutputFieldName.Size = new System.Drawing.Size(203, 20);
            this.edOutputFieldName.TabIndex = 30;
            this.edOutputFieldName.TextChanged += new System.EventHandler(this.edOutputFieldName_TextChanged);
            // 
            // chkOutputResultCodes
            // 
            this.chkOutputResultCodes.AutoSize = true;
            this.chkOutputResultCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkOutputResultCodes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOutputResultCodes.Location = new System.Drawing.Point(339, 348);
            this.chkOutputResultCodes.Name = "chkOutputResultCodes";
            this.chkOutputResultCodes.Size = new System.Drawing.Size(15, 14);
            this.chkOutputResultCodes.TabIndex = 31;
            this.chkOutputResultCodes.UseVisualStyleBackColor = true;
            this.chkOutputResultCodes.Click += new System.EventHandler(this.chkOutputResultCodes_Click);
            // 
            // panExpression
            // 
            this.panExpression.BackColor = System.Drawing.Color.Transparent;
            this.panExpression.Controls.Add(this.bnExpPreBuilt);
            this.panExpression.Controls.Add(this.edExpressionStr);
            this.panExpression.Controls.Add(this.stExpressionStr);
            this.panExpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panExpression.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panExpression.Location = new System.Drawing.Point(1101, 163);
            this.panExpression.Name = "panExpression";
            this.panExpression.Size = new System.Drawing.Size(420, 98);
            this.panExpression.TabIndex = 6;
            // 
            // bnExpPreBuilt
            // 
            this.bnExpPreBuilt.Location = new System.Drawing.Point(23, 59);
            this.bnExpPreBuilt.Name = "bnExpPreBuilt";
            this.bnExpPreBuilt.Size = new System.Drawing.Size(127, 22);
            this.bnExpPreBuilt.TabIndex = 1;
            this.bnExpPreBuilt.Text = "Pre-Built Expression...";
            this.bnExpPreBuilt.UseVisualStyleBackColor = true;
            this.bnExpPreBuilt.Click += new System.EventHandler(this.bnExpPreBuilt_Click);
            // 
            // edExpressionStr
            // 
            this.edExpressionStr.Location = new System.Drawing.Point(23, 33);
            this.edExpressionStr.Name = "edExpressionStr";
            this.edExpressionStr.Size = new System.Drawing.Size(330, 20);
            this.edExpressionStr.TabIndex = 0;
            this.edExpressionStr.TextChanged += new System.EventHandler(this.edExpressionStr_TextChanged);
            this.edExpressionStr.DoubleClick += new System.EventHandler(this.bnExpPreBuilt_Click);
            this.edExpressionStr.Leave += new System.EventHandler(this.edExpressionStr_Leave);
            // 
            // stExpressionStr
            // 
            this.stExpressionStr.AutoSize = true;
            this.stExpressionStr.Location = new System.Drawing.Point(20, 14);
            this.stExpressionStr.Name = "stExpressionStr";
            this.stExpressionStr.Size = new System.Drawing.Size(61, 13);
            this.stExpressionStr.TabIndex = 3;
            this.stExpressionStr.Text = "Expression:";
            // 
            // panCase
            // 
            this.panCase.BackColor = System.Drawing.Color.Transparent;
            this.panCase.Controls.Add(this.chkCasingOpt);
            this.panCase.Controls.Add(this.stCaseMode);
            this.panCase.Controls.Add(this.cbCasingMode);
            this.panCase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panCase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panCase.Location = new System.Drawing.Point(675, 56);
            this.panCase.Name = "panCase";
            this.panCase.Size = new System.Drawing.Size(420, 89);
            this.panCase.TabIndex = 3;
            // 
            // chkCasingOpt
            // 
            this.chkCasingOpt.AutoSize = true;
            this.chkCasingOpt.Location = new System.Drawing.Point(15, 39);
            this.chkCasingOpt.Name = "chkCasingOpt";
            this.chkCasingOpt.Size = new System.Drawing.Size(394, 17);
            this.chkCasingOpt.TabIndex = 1;
            this.chkCasingOpt.Text = "Casing Acronym, (mainly for Company or Department data types) mixed casing.";
            this.chkCasingOpt.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCasingOpt.UseVisualStyleBackColor = true;
            this.chkCasingOpt.Click += new System.EventHandler(this.GetControlValue);
            // 
            // stCaseMode
            // 
            this.stCaseMode.AutoSize = true;
            this.stCaseMode.Location = new System.Drawing.Point(14, 15);
            this.stCaseMode.Name = "stCaseMode";
            this.stCaseMode.Size = new System.Drawing.Size(72, 13);
            this.stCaseMode.TabIndex = 2;
            this.stCaseMode.Text = "Casing Mode:";
            this.stCaseMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCasingMode
            // 
            this.cbCasingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCasingMode.FormattingEnabled = true;
            this.cbCasingMode.Location = new System.Drawing.Point(92, 12);
            this.cbCasingMode.Name = "cbCasingMode";
            this.cbCasingMode.Size = new System.Drawing.Size(115, 21);
            this.cbCasingMode.TabIndex = 0;
            this.cbCasingMode.DropDownClosed += new System.EventHandler(this.GetControlValue);
            // 
            // panPunctuation
            // 
            this.panPunctuation.BackColor = System.Drawing.Color.Transparent;
            this.panPunctuation.Controls.Add(this.chkLookupCasingPunctOpt);
            this.panPunctuation.Controls.Add(this.stPunctMode);
            this.panPunctuation.Controls.Add(this.cbPunctuationMode);
            this.panPunctuation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panPunctuation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panPunctuation.Location = new System.Drawing.Point(1101, 56);
            this.panPunctuation.Name = "panPunctuation";
            this.panPunctuation.Size = new System.Drawing.Size(420, 89);
            this.panPunctuation.TabIndex = 5;
            // 
            // chkLookupCasingPunctOpt
            // 
            this.chkLookupCasingPunctOpt.AutoSize = true;
            this.chkLookupCasingPunctOpt.Location = new System.Drawing.Point(23, 44);
            this.chkLookupCasingPunctOpt.Name = "chkLookupCasingPunctOpt";
            this.chkLookupCasingPunctOpt.Size = new System.Drawing.Size(366, 17);
            this.chkLookupCasingPunctOpt.TabIndex = 1;
            this.chkLookupCasingPunctOpt.Text = "Use Lookup Casing, the result will reflect the casing on the lookup table.";
            this.chkLookupCasingPunctOpt.UseVisualStyleBackColor = true;
            this.chkLookupCasingPunctOpt.Click += new System.EventHandler(this.GetControlValue);
            // 
            // stPunctMode
            // 
            this.stPunctMode.AutoSize = true;
            this.stPunctMode.Location = new System.Drawing.Point(20, 16);
            this.stPunctMode.Name = "stPunctMode";
            this.stPunctMode.Size = new System.Drawing.Size(97, 13);
            this.stPunctMode.TabIndex = 4;
            this.stPunctMode.Text = "Punctuation Mode:";
            this.stPunctMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPunctuationMode
            // 
            this.cbPunctuationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPunctuationMode.FormattingEnabled = true;
            this.cbPunctuationMode.Location = new System.Drawing.Point(120, 13);
            this.cbPunctuationMode.Name = "cbPunctuationMode";
            this.cbPunctuationMode.Size = new System.Drawing.Size(115, 21);
            this.cbPunctuationMode.TabIndex = 0;
            this.cbPunctuationMode.DropDownClosed += new System.EventHandler(this.GetControlValue);
            // 
            // panRegExpSNR
            // 
            this.panRegExpSNR.BackColor = System.Drawing.Color.Transparent;
            this.panRegExpSNR.Controls.Add(this.bnRegexPreBuild);
            this.panRegExpSNR.Controls.Add(this.edRegexReplace);
            this.panRegExpSNR.Controls.Add(this.edRegexSearch);
            this.panRegExpSNR.Controls.Add(this.stRegexReplace);
            this.panRegExpSNR.Controls.Add(this.stRegexSearch);
            this.panRegExpSNR.Controls.Add(this.bnRegexBrowse);
            this.panRegExpSNR.Controls.Add(this.rbUseRegexSNR);
            this.panRegExpSNR.Controls.Add(this.edRegexSNRFile);
            this.panRegExpSNR.Controls.Add(this.rbRegexSNRFile);
            this.panRegExpSNR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panRegExpSNR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panRegExpSNR.Location = new System.Drawing.Point(675, 448);
            this.panRegExpSNR.Name = "panRegExpSNR";
            this.panRegExpSNR.Size = new System.Drawing.Size(420, 130);
            this.panRegExpSNR.TabIndex = 8;
            // 
            // bnRegexPreBuild
            // 
            this.bnRegexPreBuild.Location = new System.Drawing.Point(273, 25);
            this.bnRegexPreBuild.Name = "bnRegexPreBuild";
            this.bnRegexPreBuild.Size = new System.Drawing.Size(127, 22);
            this.bnRegexPreBuild.TabIndex = 29;
            this.bnRegexPreBuild.Text = "Pre-Built Expression...";
            this.bnRegexPreBuild.UseVisualStyleBackColor = true;
            this.bnRegexPreBuild.Click += new System.EventHandler(this.bnRegexPreBuild_Click);
            // 
            // edRegexReplace
            // 
            this.edRegexReplace.Location = new System.Drawing.Point(92, 51);
            this.edRegexReplace.Name = "edRegexReplace";
            this.edRegexReplace.Size = new System.Drawing.Size(124, 20);
            this.edRegexReplace.TabIndex = 4;
            this.edRegexReplace.TextChanged += new System.EventHandler(this.GetControlValue);
            // 
            // edRegexSearch
            // 
            this.edRegexSearch.Location = new System.Drawing.Point(92, 25);
            this.edRegexSearch.Name = "edRegexSearch";
            this.edRegexSearch.Size = new System.Drawing.Size(124, 20);
            this.edRegexSearch.TabIndex = 2;
            this.edRegexSearch.TextChanged += new System.EventHandler(this.edRegexSearch_TextChanged);
            this.edRegexSearch.Leave += new System.EventHandler(this.edRegexSearch_Leave);
            // 
            // stRegexReplace
            // 
            this.stRegexReplace.AutoSize = true;
            this.stRegexReplace.Location = new System.Drawing.Point(36, 54);
            this.stRegexReplace.Name = "stRegexReplace";
            this.stRegexReplace.Size = new System.Drawing.Size(50, 13);
            this.stRegexReplace.TabIndex = 28;
            this.stRegexReplace.Text = "Replace:";
            this.stRegexReplace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stRegexSearch
            // 
            this.stRegexSearch.AutoSize = true;
            this.stRegexSearch.Location = new System.Drawing.Point(42, 30);
            this.stRegexSearch.Name = "stRegexSearch";
            this.stRegexSearch.Size = new System.Drawing.Size(44, 13);
            this.stRegexSearch.TabIndex = 27;
            this.stRegexSearch.Text = "Search:";
            this.stRegexSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnRegexBrowse
            // 
            this.bnRegexBrowse.Image = ((System.Drawing.Image)(resources.GetObject("bnRegexBrowse.Image")));
            this.bnRegexBrowse.Location = new System.Drawing.Point(385, 100);
            this.bnRegexBrowse.Name = "bnRegexBrowse";
            this.bnRegexBrowse.Size = new System.Drawing.Size(29, 23);
            this.bnRegexBrowse.TabIndex = 6;
            this.bnRegexBrowse.UseVisualStyleBackColor = true;
            this.bnRegexBrowse.Click += new System.EventHandler(this.bnRegexBrowse_Click);
            // 
            // rbUseRegexSNR
            // 
            this.rbUseRegexSNR.AutoSize = true;
            this.rbUseRegexSNR.Location = new System.Drawing.Point(9, 6);
            this.rbUseRegexSNR.Name = "rbUseRegexSNR";
            this.rbUseRegexSNR.Size = new System.Drawing.Size(205, 17);
            this.rbUseRegexSNR.TabIndex = 0;
            this.rbUseRegexSNR.TabStop = true;
            this.rbUseRegexSNR.Text = "Regular Expression Search && Replace";
            this.rbUseRegexSNR.UseVisualStyleBackColor = true;
            this.rbUseRegexSNR.Click += new System.EventHandler(this.GetControlValue);
            // 
            // edRegexSNRFile
            // 
            this.edRegexSNRFile.Location = new System.Drawing.Point(32, 102);
            this.edRegexSNRFile.Name = "edRegexSNRFile";
            this.edRegexSNRFile.Size = new System.Drawing.Size(347, 20);
            this.edRegexSNRFile.TabIndex = 5;
            this.edRegexSNRFile.TextChanged += new System.EventHandler(this.edRegexFile_TextChanged);
            // 
            // rbRegexSNRFile
            // 
            this.rbRegexSNRFile.AutoSize = true;
            this.rbRegexSNRFile.Location = new System.Drawing.Point(9, 82);
            this.rbRegexSNRFile.Name = "rbRegexSNRFile";
            this.rbRegexSNRFile.Size = new System.Drawing.Size(190, 17);
            this.rbRegexSNRFile.TabIndex = 1;
            this.rbRegexSNRFile.TabStop = true;
            this.rbRegexSNRFile.Text = "Use Regular Expression Table File:";
            this.rbRegexSNRFile.UseVisualStyleBackColor = true;
            this.rbRegexSNRFile.Click += new System.EventHandler(this.GetControlValue);
            // 
            // panTextSNR
            // 
            this.panTextSNR.BackColor = System.Drawing.Color.Transparent;
            this.panTextSNR.Controls.Add(this.edTextReplace);
            this.panTextSNR.Controls.Add(this.edTextSearch);
            this.panTextSNR.Controls.Add(this.stReplace);
            this.panTextSNR.Controls.Add(this.stSearch);
            this.panTextSNR.Controls.Add(this.bnTextBrowse);
            this.panTextSNR.Controls.Add(this.rbUseTextSNR);
            this.panTextSNR.Controls.Add(this.chkFuzzySearchOpt);
            this.panTextSNR.Controls.Add(this.edTextSNRFile);
            this.panTextSNR.Controls.Add(this.chkSingleOccurrenceOpt);
            this.panTextSNR.Controls.Add(this.rbUseTextSNRFile);
            this.panTextSNR.Controls.Add(this.chkCaseSensitiveOpt);
            this.panTextSNR.Controls.Add(this.chkPartialWordOpt);
            this.panTextSNR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panTextSNR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panTextSNR.Location = new System.Drawing.Point(675, 287);
            this.panTextSNR.Name = "panTextSNR";
            this.panTextSNR.Size = new System.Drawing.Size(420, 130);
            this.panTextSNR.TabIndex = 7;
            // 
            // edTextReplace
            // 
            this.edTextReplace.Location = new System.Drawing.Point(290, 19);
            this.edTextReplace.Name = "edTextReplace";
            this.edTextReplace.Size = new System.Drawing.Size(124, 20);
            this.edTextReplace.TabIndex = 3;
            this.edTextReplace.TextChanged += new System.EventHandler(this.GetControlValue);
            // 
            // edTextSearch
            // 
            this.edTextSearch.Location = new System.Drawing.Point(74, 19);
            this.edTextSearch.Name = "edTextSearch";
            this.edTextSearch.Size = new System.Drawing.Size(124, 20);
            this.edTextSearch.TabIndex = 2;
            this.edTextSearch.TextChanged += new System.EventHandler(this.edTextSearch_TextChanged);
            // 
            // stReplace
            // 
            this.stReplace.AutoSize = true;
            this.stReplace.Location = new System.Drawing.Point(234, 22);
            this.stReplace.Name = "stReplace";
            this.stReplace.Size = new System.Drawing.Size(50, 13);
            this.stReplace.TabIndex = 20;
            this.stReplace.Text = "Replace:";
            // 
            // stSearch
            // 
            this.stSearch.AutoSize = true;
            this.stSearch.Location = new System.Drawing.Point(29, 21);
            this.stSearch.Name = "stSearch";
            this.stSearch.Size = new System.Drawing.Size(44, 13);
            this.stSearch.TabIndex = 19;
            this.stSearch.Text = "Search:";
            // 
            // bnTextBrowse
            // 
            this.bnTextBrowse.Image = ((System.Drawing.Image)(resources.GetObject("bnTextBrowse.Image")));
            this.bnTextBrowse.Location = new System.Drawing.Point(385, 60);
            this.bnTextBrowse.Name = "bnTextBrowse";
            this.bnTextBrowse.Size = new System.Drawing.Size(29, 23);
            this.bnTextBrowse.TabIndex = 5;
            this.bnTextBrowse.UseVisualStyleBackColor = true;
            this.bnTextBrowse.Click += new System.EventHandler(this.bnTextBrowse_Click);
            // 
            // rbUseTextSNR
            // 
            this.rbUseTextSNR.AutoSize = true;
            this.rbUseTextSNR.Location = new System.Drawing.Point(12, 1);
            this.rbUseTextSNR.Name = "rbUseTextSNR";
            this.rbUseTextSNR.Size = new System.Drawing.Size(135, 17);
            this.rbUseTextSNR.TabIndex = 0;
            this.rbUseTextSNR.TabStop = true;
            this.rbUseTextSNR.Text = "Text Search && Replace";
            this.rbUseTextSNR.UseVisualStyleBackColor = true;
            this.rbUseTextSNR.Click += new System.EventHandler(this.GetControlValue);
            // 
            // chkFuzzySearchOpt
            // 
            this.chkFuzzySearchOpt.AutoSize = true;
            this.chkFuzzySearchOpt.Location = new System.Drawing.Point(219, 91);
            this.chkFuzzySearchOpt.Name = "chkFuzzySearchOpt";
            this.chkFuzzySearchOpt.Size = new System.Drawing.Size(90, 17);
            this.chkFuzzySearchOpt.TabIndex = 9;
            this.chkFuzzySearchOpt.Text = "Fuzzy Search";
            this.chkFuzzySearchOpt.UseVisualStyleBackColor = true;
            this.chkFuzzySearchOpt.Click += new System.EventHandler(this.GetControlValue);
            // 
            // edTextSNRFile
            // 
            this.edTextSNRFile.Location = new System.Drawing.Point(32, 62);
            this.edTextSNRFile.Name = "edTextSNRFile";
            this.edTextSNRFile.Size = new System.Drawing.Size(347, 20);
            this.edTextSNRFile.TabIndex = 4;
            this.edTextSNRFile.TextChanged += new System.EventHandler(this.edTextSNRFile_TextChanged);
            // 
            // chkSingleOccurrenceOpt
            // 
            this.chkSingleOccurrenceOpt.AutoSize = true;
            this.chkSingleOccurrenceOpt.Location = new System.Drawing.Point(219, 107);
            this.chkSingleOccurrenceOpt.Name = "chkSingleOccurrenceOpt";
            this.chkSingleOccurrenceOpt.Size = new System.Drawing.Size(114, 17);
            this.chkSingleOccurrenceOpt.TabIndex = 8;
            this.chkSingleOccurrenceOpt.Text = "Single Occurrence";
            this.chkSingleOccurrenceOpt.UseVisualStyleBackColor = true;
            this.chkSingleOccurrenceOpt.Click += new System.EventHandler(this.GetControlValue);
            // 
            // rbUseTextSNRFile
            // 
            this.rbUseTextSNRFile.AutoSize = true;
            this.rbUseTextSNRFile.Location = new System.Drawing.Point(12, 44);
            this.rbUseTextSNRFile.Name = "rbUseTextSNRFile";
            this.rbUseTextSNRFile.Size = new System.Drawing.Size(185, 17);
            this.rbUseTextSNRFile.TabIndex = 1;
            this.rbUseTextSNRFile.TabStop = true;
            this.rbUseTextSNRFile.Text = "Use Search && Replace Table File:";
            this.rbUseTextSNRFile.UseVisualStyleBackColor = true;
            this.rbUseTextSNRFile.Click += new System.EventHandler(this.GetControlValue);
            // 
            // chkCaseSensitiveOpt
            // 
            this.chkCaseSensitiveOpt.AutoSize = true;
            this.chkCaseSensitiveOpt.Location = new System.Drawing.Point(14, 91);
            this.chkCaseSensitiveOpt.Name = "chkCaseSensitiveOpt";
            this.chkCaseSensitiveOpt.Size = new System.Drawing.Size(96, 17);
            this.chkCaseSensitiveOpt.TabIndex = 7;
            this.chkCaseSensitiveOpt.Text = "Case Sensitive";
            this.chkCaseSensitiveOpt.UseVisualStyleBackColor = true;
            this.chkCaseSensitiveOpt.Click += new System.EventHandler(this.GetControlValue);
            // 
            // chkPartialWordOpt
            // 
            this.chkPartialWordOpt.AutoSize = true;
            this.chkPartialWordOpt.Location = new System.Drawing.Point(14, 107);
            this.chkPartialWordOpt.Name = "chkPartialWordOpt";
            this.chkPartialWordOpt.Size = new System.Drawing.Size(84, 17);
            this.chkPartialWordOpt.TabIndex = 6;
            this.chkPartialWordOpt.Text = "Partial Word";
            this.chkPartialWordOpt.UseVisualStyleBackColor = true;
            this.chkPartialWordOpt.Click += new System.EventHandler(this.GetControlValue);
            // 
            // panAbbreviation
            // 
            this.panAbbreviation.BackColor = System.Drawing.Color.Transparent;
            this.panAbbreviation.Controls.Add(this.chkLookupCasingAbbrOpt);
            this.panAbbreviation.Controls.Add(this.numAbbrevTargetSz);
            this.panAbbreviation.Controls.Add(this.chkAbbreviationOpt);
            this.panAbbreviation.Controls.Add(this.stAbbreviation);
            this.panAbbreviation.Controls.Add(this.cbAbbreviationMode);
            this.panAbbreviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panAbbreviation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panAbbreviation.Location = new System.Drawing.Point(675, 163);
            this.panAbbreviation.Name = "panAbbreviation";
            this.panAbbreviation.Size = new System.Drawing.Size(420, 98);
            this.panAbbreviation.TabIndex = 4;
            // 
            // chkLookupCasingAbbrOpt
            // 
            this.chkLookupCasingAbbrOpt.AutoSize = true;
            this.chkLookupCasingAbbrOpt.Location = new System.Drawing.Point(34, 73);
            this.chkLookupCasingAbbrOpt.Name = "chkLookupCasingAbbrOpt";
            this.chkLookupCasingAbbrOpt.Size = new System.Drawing.Size(366, 17);
            this.chkLookupCasingAbbrOpt.TabIndex = 3;
            this.chkLookupCasingAbbrOpt.Text = "Use Lookup Casing, the result will reflect the casing on the lookup table.";
            this.chkLookupCasingAbbrOpt.UseVisualStyleBackColor = true;
            this.chkLookupCasingAbbrOpt.Click += new System.EventHandler(this.GetControlValue);
            // 
            // numAbbrevTargetSz
            // 
            this.numAbbrevTargetSz.Location = new System.Drawing.Point(262, 43);
            this.numAbbrevTargetSz.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numAbbrevTargetSz.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAbbrevTargetSz.Name = "numAbbrevTargetSz";
            this.numAbbrevTargetSz.ReadOnly = true;
            this.numAbbrevTargetSz.Size = new System.Drawing.Size(62, 20);
            this.numAbbrevTargetSz.TabIndex = 2;
            this.numAbbrevTargetSz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAbbrevTargetSz.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numAbbrevTargetSz.ValueChanged += new System.EventHandler(this.GetControlValue);
            // 
            // chkAbbreviationOpt
            // 
            this.chkAbbreviationOpt.AutoSize = true;
            this.chkAbbreviationOpt.Location = new System.Drawing.Point(34, 46);
            this.chkAbbreviationOpt.Name = "chkAbbreviationOpt";
            this.chkAbbreviationOpt.Size = new System.Drawing.Size(229, 17);
            this.chkAbbreviationOpt.TabIndex = 1;
            this.chkAbbreviationOpt.Text = "Set option to  limit Abbreviated Target Size:";
            this.chkAbbreviationOpt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAbbreviationOpt.UseVisualStyleBackColor = true;
            this.chkAbbreviationOpt.Click += new System.EventHandler(this.GetControlValue);
            // 
            // stAbbreviation
            // 
            this.stAbbreviation.AutoSize = true;
            this.stAbbreviation.Location = new System.Drawing.Point(31, 10);
            this.stAbbreviation.Name = "stAbbreviation";
            this.stAbbreviation.Size = new System.Drawing.Size(99, 13);
            this.stAbbreviation.TabIndex = 6;
            this.stAbbreviation.Text = "Abbreviation Mode:";
            this.stAbbreviation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAbbreviationMode
            // 
            this.cbAbbreviationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAbbreviationMode.FormattingEnabled = true;
            this.cbAbbreviationMode.Location = new System.Drawing.Point(131, 7);
            this.cbAbbreviationMode.Name = "cbAbbreviationMode";
            this.cbAbbreviationMode.Size = new System.Drawing.Size(193, 21);
            this.cbAbbreviationMode.TabIndex = 0;
            this.cbAbbreviationMode.DropDownClosed += new System.EventHandler(this.GetControlValue);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdHelp.Location = new System.Drawing.Point(565, 646);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 2;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(484, 646);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(403, 646);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // stStatusError
            // 
            this.stStatusError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stStatusError.AutoSize = true;
            this.stStatusError.BackColor = System.Drawing.Color.Transparent;
            this.stStatusError.Location = new System.Drawing.Point(218, 651);
            this.stStatusError.Name = "stStatusError";
            this.stStatusError.Size = new System.Drawing.Size(218, 13);
            this.stStatusError.TabIndex = 13;
            this.stStatusError.Text = "No Source Field as an associated Operation.";
            // 
            // chkPassThruHeader
            // 
            this.chkPassThruHeader.Location = new System.Drawing.Point(521, 72);
            this.chkPassThruHeader.Margin = new System.Windows.Forms.Padding(0);
            this.chkPassThruHeader.Name = "chkPassThruHeader";
            this.chkPassThruHeader.Size = new System.Drawing.Size(13, 13);
            this.chkPassThruHeader.TabIndex = 1;
            this.chkPassThruHeader.ThreeState = true;
            this.chkPassThruHeader.Click += new System.EventHandler(this.chkPassThru_Click);
            // 
            // warningProvider
            // 
            this.warningProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.warningProvider.ContainerControl = this;
            this.warningProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider.Icon")));
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "txt";
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "\"Text files|*.txt|All files|*.*\"";
            this.openFileDialog.Title = "Select Search & Replace file";
            // 
            // stIntro
            // 
            this.stIntro.AutoSize = true;
            this.stIntro.BackColor = System.Drawing.Color.Transparent;
            this.stIntro.Location = new System.Drawing.Point(9, 46);
            this.stIntro.Name = "stIntro";
            this.stIntro.Size = new System.Drawing.Size(339, 13);
            this.stIntro.TabIndex = 28;
            this.stIntro.Text = "Select a field(s) to Cleanse by selecting or creating an Operation Rule. ";
            // 
            // lkCommunityEdition
            // 
            this.lkCommunityEdition.AutoSize = true;
            this.lkCommunityEdition.BackColor = System.Drawing.Color.Transparent;
            this.lkCommunityEdition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkCommunityEdition.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition.Location = new System.Drawing.Point(149, 609);
            this.lkCommunityEdition.Name = "lkCommunityEdition";
            this.lkCommunityEdition.Size = new System.Drawing.Size(354, 30);
            this.lkCommunityEdition.TabIndex = 29;
            this.lkCommunityEdition.TabStop = true;
            this.lkCommunityEdition.Text = "You are currently using the Community Edition of this component. \r\nClick www.calmeren.com to purchase this component.";
            this.lkCommunityEdition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition.UseCompatibleTextRendering = true;
            this.lkCommunityEdition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // CleanserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1532, 679);
            this.Controls.Add(this.lkCommunityEdition);
            this.Controls.Add(this.stIntro);
            this.Controls.Add(this.chkPassThruHeader);
            this.Controls.Add(this.panAbbreviation);
            this.Controls.Add(this.panRegExpSNR);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.panTextSNR);
            this.Controls.Add(this.panPunctuation);
            this.Controls.Add(this.panCase);
            this.Controls.Add(this.panExpression);
            this.Controls.Add(this.dgCleanseFields);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.stStatusError);
            this.Controls.Add(this.gbFieldOperDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CleanserForm";
            this.ShowInTaskbar = false;
            this.Text = "Generalized Cleanser";
            this.Load += new System.EventHandler(this.CleanserForm_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFieldOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCleanseFields)).EndInit();
            this.gbFieldOperDetails.ResumeLayout(false);
            this.gbFieldOperDetails.PerformLayout();
            this.gbRulesDetails.ResumeLayout(false);
            this.gbOperDescription.ResumeLayout(false);
            this.panDefault.ResumeLayout(false);
            this.panExpression.ResumeLayout(false);
            this.panExpression.PerformLayout();
            this.panCase.ResumeLayout(false);
            this.panCase.PerformLayout();
            this.panPunctuation.ResumeLayout(false);
            this.panPunctuation.PerformLayout();
            this.panRegExpSNR.ResumeLayout(false);
            this.panRegExpSNR.PerformLayout();
            this.panTextSNR.ResumeLayout(false);
            this.panTextSNR.PerformLayout();
            this.panAbbreviation.ResumeLayout(false);
            this.panAbbreviation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAbbrevTargetSz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
