/*
 * Edits the settings of a two-input fuzzy-matching SSIS data-flow component in a modal form. The
 * constructor loads the component metadata into a FuzzyMatchingData object, finds the inputs named
 * "Source" and "Compare" and fills the match grid. SecondaryInitialization runs once the form is
 * shown; it checks both inputs are attached, then fills the options and pass-through tabs and
 * reports the license state. Each tab has a Set…ControlData method that copies Data into the
 * controls and a Get…ControlData method that copies the controls back into Data, and
 * SetControlData and GetControlData run all four in tab order. The match grid and RegExRows stay
 * index-for-index in step, and the grid always ends with an unfilled placeholder row. The static
 * Settings object holds defaults, license, window positions and recent-file lists shared by every
 * instance of the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using System.Reflection;
using System.Resources;

namespace DorriRex
{
	/// <summary>
	/// Hosted by the designer with the component's metadata and connections; it closes through
	/// DialogResult, set to OK by cmdOk_Click after saving or to Cancel by cmdCancel_Click or a
	/// failed pin check.
	/// </summary>
	public class FuzzyMatchingForm : QuadeVik.MDSSISForm
	{
        /// <summary>
        /// Source-column text of the trailing placeholder row in dgMatchFields; GetMatchControlData
        /// and dgMatchFields_CellEnter treat a row with this source as no comparison at all.
        /// </summary>
        const string EMPTY_FIELD = "[Select Field]";
        /// <summary>
        /// First drop-down item of every filled match row; choosing it in the Source column deletes
        /// that row in dgMatchFields_CellValueChanged, and rows still showing it are skipped when
        /// saving.
        /// </summary>
        const string REMOVE_MATCH = "[Remove Match]";

        /// <summary>
        /// Designer container released in Dispose; the shown designer code adds nothing to it, so
        /// it may stay null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private QuadeVik.MDTabControl tcTabControl;
        private QuadeVik.MDTabPage tpMatches;
        private QuadeVik.MDTabPage tpOptions;
        private QuadeVik.MDTabPage tpSourcePassThrough;
        private QuadeVik.MDTabPage tpComparePassThrough;
        /// <summary>
        /// Match grid whose nine columns, in designer order, hold source, compare, match type,
        /// upper, lower, whitespace, search, replace and the edit button; code addresses them by
        /// index 0 to 8.
        /// </summary>
        private System.Windows.Forms.DataGridView dgMatchFields;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem mmFile;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveCfg;
        private System.Windows.Forms.ToolStripMenuItem cmdOpenCfg;
        private System.Windows.Forms.ToolStripMenuItem mmRecentCfg;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveDSN;
        private System.Windows.Forms.ToolStripMenuItem cmdOpenDSN;
        private System.Windows.Forms.ToolStripMenuItem mmRecentDSN;
        private System.Windows.Forms.ToolStripMenuItem cmdSaveAsDefault;
        private System.Windows.Forms.ToolStripMenuItem mmOptions;
        private System.Windows.Forms.ToolStripMenuItem mmDefaultFieldType;
        private System.Windows.Forms.ToolStripMenuItem mmDT_STR;
        private System.Windows.Forms.ToolStripMenuItem mmDT_TEXT;
        private System.Windows.Forms.ToolStripMenuItem mmDT_WSTR;
        private System.Windows.Forms.ToolStripMenuItem mmDT_NTEXT;
        private System.Windows.Forms.Button bnRemove;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.GroupBox gbMatchLogic;
        private System.Windows.Forms.NumericUpDown edAtLeastMatch;
        private System.Windows.Forms.Label stAtLeastMatch;
        private System.Windows.Forms.RadioButton rbAtLeastMatch;
        private System.Windows.Forms.RadioButton rbAnyMatch;
        private System.Windows.Forms.RadioButton rbAllMatch;
        private System.Windows.Forms.GroupBox gbResultCodes;
        private System.Windows.Forms.Label stMatchResultDesc;
        private System.Windows.Forms.Label stMatchResult;
        private System.Windows.Forms.RadioButton rbAverageMatch;
        private System.Windows.Forms.Button bnSourcePTCheckNone;
        private System.Windows.Forms.Button bnSourcePTCheckAll;
        /// <summary>
        /// One row per Source input column: pass-through checkbox at cell 0, column name at cell 1,
        /// usage text at cell 2, then type, length, precision and scale.
        /// </summary>
        private System.Windows.Forms.DataGridView dgSourcePT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcPassThrough;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcCurrentUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPrecision;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcScale;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label stSourcePTPrefix;
        private System.Windows.Forms.TextBox edSourcePTPrefix;
        private System.Windows.Forms.TextBox edComparePTPrefix;
        private System.Windows.Forms.Label stComparePTPrefix;
        private System.Windows.Forms.Button bnComparePTCheckNone;
        private System.Windows.Forms.Button bnComparePTCheckAll;
        /// <summary>
        /// Same seven-cell layout as dgSourcePT, built from the Compare input's columns.
        /// </summary>
        private System.Windows.Forms.DataGridView dgComparePT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Label stMatchFields;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcCompare;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcMatchType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcUpperThreshold;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcLowerThreshold;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcWhitespace;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcReplace;
        private System.Windows.Forms.DataGridViewButtonColumn dcSREdit;
        /// <summary>
        /// Name of the match percentage output column, copied to and from
        /// Data.Match.OutputFields[0].
        /// </summary>
        private System.Windows.Forms.TextBox edMatchResult;
        private System.Windows.Forms.ToolStripMenuItem mmDT_NUMERIC;
        private System.Windows.Forms.ToolStripMenuItem mmDT_DECIMAL;
        private System.Windows.Forms.ToolStripMenuItem mmDT_R4;
        private System.Windows.Forms.ToolStripMenuItem mmDT_R8;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.NumericUpDown edAvgLower;
        private System.Windows.Forms.Label stAvgLower;
        private System.Windows.Forms.NumericUpDown edAvgUpper;
        private System.Windows.Forms.Label stAvgUpper;
        private System.Windows.Forms.GroupBox gbDiagnosticFields;
        private System.Windows.Forms.CheckBox cbDiagnosticComparison;
        private System.Windows.Forms.TextBox edDiagnosticComparison;
        private System.Windows.Forms.Label stDiagnosticFields;
        private System.Windows.Forms.CheckBox cbDiagnosticCompare;
        private System.Windows.Forms.TextBox edDiagnosticCompare;
        private System.Windows.Forms.CheckBox cbDiagnosticSource;
        private System.Windows.Forms.TextBox edDiagnosticSource;
        private System.Windows.Forms.CheckBox cbDiagnosticReplacePattern;
        private System.Windows.Forms.TextBox edDiagnosticReplacePattern;
        private System.Windows.Forms.CheckBox cbDiagnosticSearchPattern;
        private System.Windows.Forms.TextBox edDiagnosticSearchPattern;
        private System.Windows.Forms.CheckBox cbDiagnosticPercentage;
        private System.Windows.Forms.TextBox edDiagnosticPercentage;
        /// <summary>
        /// Explanatory label whose text rbThresholdLogic_CheckedChanged changes with the chosen
        /// threshold logic and the number of comparisons.
        /// </summary>
        private System.Windows.Forms.Label stMatchPercentageCalculation;
        private System.Windows.Forms.Label stNGramDesc;
        /// <summary>
        /// N-gram size; the designer limits it to 2 through 5 with 2 as the start value, so
        /// assigning a stored NGramSize outside that range in SetMatchControlData would throw.
        /// </summary>
        private System.Windows.Forms.NumericUpDown edNGram;
        private System.Windows.Forms.Label stNGram;
        private System.Windows.Forms.CheckBox cbDiagnosticCompareField;
        private System.Windows.Forms.TextBox edDiagnosticCompareField;
        private System.Windows.Forms.CheckBox cbDiagnosticSourceField;
        private System.Windows.Forms.TextBox edDiagnosticSourceField;
        /// <summary>
        /// Community edition notice; SecondaryInitialization hides it when the license test passes
        /// and mmAdvancedConfiguration_Click shows or hides it after a license change.
        /// </summary>
        private System.Windows.Forms.LinkLabel lkCommunityEdition;
        private System.Windows.Forms.ToolStripMenuItem mmAdvancedConfiguration;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mmHelp;
        private System.Windows.Forms.ToolStripMenuItem mmHelpContents;
        private System.Windows.Forms.ToolStripSeparator mmHelpSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mmHelpWebSite;
        private System.Windows.Forms.ToolStripSeparator mmHelpSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mmHelpAbout;

        /// <summary>
        /// Working copy of the component configuration; every load (metadata, .cfg file, DSN,
        /// defaults) fills this object and every save reads from it, so controls must be pushed
        /// back with GetControlData before a save.
        /// </summary>
        private FuzzyMatchingData Data = new FuzzyMatchingData();
        /// <summary>
        /// RegularExpression objects parallel to dgMatchFields rows, including the placeholder;
        /// entry i belongs to grid row i, so rows may only be added or removed through
        /// AddMatchControlRow and RemoveMatchcodeControlRow.
        /// </summary>
        private ArrayList RegExRows = new ArrayList();
        /// <summary>
        /// Metadata of the component being edited; read at construction and written back only by
        /// cmdOk_Click through Data.SaveToMetaData.
        /// </summary>
        private Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 ComponentMetaData;
        /// <summary>
        /// Package connections passed on to the regular-expression builder, the advanced
        /// configuration form and the DSN setup forms.
        /// </summary>
        private Microsoft.SqlServer.Dts.Runtime.Connections Connections;

        /// <summary>
        /// Index in InputCollection of the input named "Source", or -1 when none is found;
        /// AddMatchControlRow tolerates -1, but the pass-through tab setup runs only after
        /// SecondaryInitialization confirmed it is attached.
        /// </summary>
        private int SourcePin;
        /// <summary>
        /// Index in InputCollection of the input named "Compare", or -1 when none is found; checked
        /// the same way as SourcePin before the compare pass-through tab is built.
        /// </summary>
        private int ComparePin;

        /// <summary>
        /// Static, so every instance of the form shares one settings object; it is passed by ref to
        /// AdvancedConfigurationForm, which can therefore replace it for all later users.
        /// </summary>
        private static FuzzyMatchingSettings Settings = new FuzzyMatchingSettings();

        /// <summary>
        /// Pairs the control-name string carried in an ErrorInfo with the control to focus, used as
        /// a lookup table in SetOptionControlError.
        /// </summary>
        private struct ErrorControl
        {
            public string ControlName;
            public System.Windows.Forms.Control Control;
        }

        /// <summary>
        /// Names for the nine dgMatchFields column indexes; the methods below use the matching
        /// literal numbers directly, so any column reorder must update both.
        /// </summary>
        private enum eMatchGridColumns
        {
            Source = 0,
            Compare = 1,
            MatchType = 2,
            Upper = 3,
            Lower = 4,
            Whitespace = 5,
            Search = 6,
            Replace = 7,
            RegExEdit = 8
        }

		/// <summary>
		/// Standard form disposal: managed components are released only when called through
		/// Dispose(), not from a finalizer, before the base form cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: four tabs, the menu bar and OK/Cancel/Help buttons, with each event
		/// wired to a handler in this class; the column order added to each grid fixes the cell
		/// indexes the code uses.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager( typeof(FuzzyMatchingForm) );
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpMatches = new QuadeVik.MDTabPage();
            this.lkCommunityEdition = new System.Windows.Forms.LinkLabel();
            this.stNGramDesc = new System.Windows.Forms.Label();
            this.edNGram = new System.Windows.Forms.NumericUpDown();
            this.stNGram = new System.Windows.Forms.Label();
            this.stMatchFields = new System.Windows.Forms.Label();
            this.bnRemove = new System.Windows.Forms.Button();
            this.dgMatchFields = new System.Windows.Forms.DataGridView();
            this.dcSource = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcCompare = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcMatchType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcUpperThreshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLowerThreshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcWhitespace = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcReplace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcSREdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tpOptions = new QuadeVik.MDTabPage();
            this.gbDiagnosticFields = new System.Windows.Forms.GroupBox();
            this.cbDiagnosticCompareField = new System.Windows.Forms.CheckBox();
            this.edDiagnosticCompareField = new System.Windows.Forms.TextBox();
            this.cbDiagnosticSourceField = new System.Windows.Forms.CheckBox();
            this.edDiagnosticSourceField = new System.Windows.Forms.TextBox();
            this.cbDiagnosticCompare = new System.Windows.Forms.CheckBox();
            this.edDiagnosticCompare = new System.Windows.Forms.TextBox();
            this.cbDiagnosticSource = new System.Windows.Forms.CheckBox();
            this.edDiagnosticSource = new System.Windows.Forms.TextBox();
            this.cbDiagnosticReplacePattern = new System.Windows.Forms.CheckBox();
            this.edDiagnosticReplacePattern = new System.Windows.Forms.TextBox();
            this.cbDiagnosticSearchPattern = new System.Windows.Forms.CheckBox();
            this.edDiagnosticSearchPattern = new System.Windows.Forms.TextBox();
            this.cbDiagnosticPercentage = new System.Windows.Forms.CheckBox();
            this.edDiagnosticPercentage = new System.Windows.Forms.TextBox();
            this.cbDiagnosticComparison = new System.Windows.Forms.CheckBox();
            this.edDiagnosticComparison = new System.Windows.Forms.TextBox();
            this.stDiagnosticFields = new System.Windows.Forms.Label();
            this.gbMatchLogic = new System.Windows.Forms.GroupBox();
            this.edAvgLower = new System.Windows.Forms.NumericUpDown();
            this.stAvgLower = new System.Windows.Forms.Label();
            this.edAvgUpper = new System.Windows.Forms.NumericUpDown();
            this.stAvgUpper = new System.Windows.Forms.Label();
            this.rbAverageMatch = new System.Windows.Forms.RadioButton();
            this.edAtLeastMatch = new System.Windows.Forms.NumericUpDown();
            this.stAtLeastMatch = new System.Windows.Forms.Label();
            this.rbAtLeastMatch = new System.Windows.Forms.RadioButton();
            this.rbAnyMatch = new System.Windows.Forms.RadioButton();
            this.rbAllMatch = new System.Windows.Forms.RadioButton();
            this.gbResultCodes = new System.Windows.Forms.GroupBox();
            this.stMatchPercentageCalculation = new System.Windows.Forms.Label();
            this.edMatchResult = new System.Windows.Forms.TextBox();
            this.stMatchResultDesc = new System.Windows.Forms.Label();
            this.stMatchResult = new System.Windows.Forms.Label();
            this.tpSourcePassThrough = new QuadeVik.MDTabPage();
            this.edSourcePTPrefix = new System.Windows.Forms.TextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.stSourcePTPrefix = new System.Windows.Forms.Label();
            this.bnSourcePTCheckNone = new System.Windows.Forms.Button();
            this.bnSourcePTCheckAll = new System.Windows.Forms.Button();
            this.dgSourcePT = new System.Windows.Forms.DataGridView();
            this.dcPassThrough = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCurrentUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpComparePassThrough = new QuadeVik.MDTabPage();
            this.edComparePTPrefix = new System.Windows.Forms.TextBox();
            this.stComparePTPrefix = new System.Windows.Forms.Label();
            this.bnComparePTCheckNone = new System.Windows.Forms.Button();
            this.bnComparePTCheckAll = new System.Windows.Forms.Button();
            this.dgComparePT = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSaveCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mmAdvancedConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDefaultFieldType = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDT_NUMERIC = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDT_DECIMAL = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDT_R4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDT_R8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDT_STR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDT_TEXT = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDT_WSTR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDT_NTEXT = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.tcTabControl.SuspendLayout();
            this.tpMatches.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edNGram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMatchFields)).BeginInit();
            this.tpOptions.SuspendLayout();
            this.gbDiagnosticFields.SuspendLayout();
            this.gbMatchLogic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edAvgLower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAvgUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAtLeastMatch)).BeginInit();
            this.gbResultCodes.SuspendLayout();
            this.tpSourcePassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSourcePT)).BeginInit();
            this.tpComparePassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgComparePT)).BeginInit();
            this.msMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tpMatches);
            this.tcTabControl.Controls.Add(this.tpOptions);
            this.tcTabControl.Controls.Add(this.tpSourcePassThrough);
            this.tcTabControl.Controls.Add(this.tpComparePassThrough);
            this.tcTabControl.Location = new System.Drawing.Point(7, 36);
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.Size = new System.Drawing.Size(813, 427);
            this.tcTabControl.TabIndex = 0;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler( this.tcTabControl_SelectedIndexChanged );
            // 
            // tpMatches
            // 
            this.tpMatches.Controls.Add(this.lkCommunityEdition);
            this.tpMatches.Controls.Add(this.stNGramDesc);
            this.tpMatches.Controls.Add(this.edNGram);
            this.tpMatches.Controls.Add(this.stNGram);
            this.tpMatches.Controls.Add(this.stMatchFields);
            this.tpMatches.Controls.Add(this.bnRemove);
            this.tpMatches.Controls.Add(this.dgMatchFields);
            this.tpMatches.Location = new System.Drawing.Point(4, 22);
            this.tpMatches.Name = "tpMatches";
            this.tpMatches.Padding = new System.Windows.Forms.Padding(3);
            this.tpMatches.Size = new System.Drawing.Size(805, 401);
            this.tpMatches.TabIndex = 0;
            this.tpMatches.Text = "Matches";
            this.tpMatches.UseVisualStyleBackColor = true;
            // 
            // lkCommunityEdition
            // 
            this.lkCommunityEdition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkCommunityEdition.LinkArea = new System.Windows.Forms.LinkArea(71, 19);
            this.lkCommunityEdition.Location = new System.Drawing.Point(140, 329);
            this.lkCommunityEdition.Name = "lkCommunityEdition";
            this.lkCommunityEdition.Size = new System.Drawing.Size(659, 32);
            this.lkCommunityEdition.TabIndex = 12;
            this.lkCommunityEdition.TabStop = true;
            this.lkCommunityEdition.Text = "You are currently using the Community Edition of this component. Click www.melis" +
    "sadata.com to purchase this component.";
            this.lkCommunityEdition.UseCompatibleTextRendering = true;
            this.lkCommunityEdition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lkCommunityEdition_LinkClicked );
            // 
            // stNGramDesc
            // 
            this.stNGramDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNGramDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNGramDesc.Location = new System.Drawing.Point(146, 369);
            this.stNGramDesc.Name = "stNGramDesc";
            this.stNGramDesc.Size = new System.Drawing.Size(653, 32);
            this.stNGramDesc.TabIndex = 11;
            this.stNGramDesc.Text = "Some comparison algorithms (N-Gram, Dice\'s Coefficient, Jaccard Similarity and Ov" +
    "erlap Coefficient) use N-Grams in their comparison logic. The size of the gram " +
    "(N) is specified here.";
            // 
            // edNGram
            // 
            this.edNGram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edNGram.Location = new System.Drawing.Point(93, 369);
            this.edNGram.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.edNGram.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.edNGram.Name = "edNGram";
            this.edNGram.Size = new System.Drawing.Size(47, 20);
            this.edNGram.TabIndex = 10;
            this.edNGram.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edNGram.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // stNGram
            // 
            this.stNGram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNGram.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNGram.Location = new System.Drawing.Point(6, 367);
            this.stNGram.Name = "stNGram";
            this.stNGram.Size = new System.Drawing.Size(81, 20);
            this.stNGram.TabIndex = 9;
            this.stNGram.Text = "N-Gram Size:";
            this.stNGram.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stMatchFields
            // 
            this.stMatchFields.Location = new System.Drawing.Point(6, 12);
            this.stMatchFields.Name = "stMatchFields";
            this.stMatchFields.Size = new System.Drawing.Size(793, 65);
            this.stMatchFields.TabIndex = 0;
            this.stMatchFields.Text = resources.GetString( "stMatchFields.Text" );
            // 
            // bnRemove
            // 
            this.bnRemove.Location = new System.Drawing.Point(6, 329);
            this.bnRemove.Name = "bnRemove";
            this.bnRemove.Size = new System.Drawing.Size(128, 28);
            this.bnRemove.TabIndex = 2;
            this.bnRemove.Text = "Remove Current Row";
            this.bnRemove.UseVisualStyleBackColor = true;
            this.bnRemove.Click += new System.EventHandler( this.bnRemove_Click );
            // 
            // dgMatchFields
            // 
            this.dgMatchFields.AllowUserToAddRows = false;
            this.dgMatchFields.AllowUserToResizeRows = false;
            this.dgMatchFields.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgMatchFields.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgMatchFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgMatchFields.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dcSource,
            this.dcCompare,
            this.dcMatchType,
            this.dcUpperThreshold,
            this.dcLowerThreshold,
            this.dcWhitespace,
            this.dcSearch,
            this.dcReplace,
            this.dcSREdit} );
            this.dgMatchFields.Location = new System.Drawing.Point(6, 80);
            this.dgMatchFields.MultiSelect = false;
            this.dgMatchFields.Name = "dgMatchFields";
            this.dgMatchFields.RowHeadersVisible = false;
            this.dgMatchFields.Size = new System.Drawing.Size(793, 243);
            this.dgMatchFields.TabIndex = 1;
            this.dgMatchFields.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgMatchFields_CellContentClick );
            this.dgMatchFields.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgMatchFields_CellContentDoubleClick );
            this.dgMatchFields.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgMatchFields_CellEnter );
            this.dgMatchFields.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler( this.dgMatchFields_CellMouseClick );
            this.dgMatchFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgMatchFields_CellValueChanged );
            this.dgMatchFields.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler( this.dgMatchFields_DataError );
            // 
            // dcSource
            // 
            this.dcSource.HeaderText = "Source";
            this.dcSource.Name = "dcSource";
            this.dcSource.Width = 140;
            // 
            // dcCompare
            // 
            this.dcCompare.HeaderText = "Compare";
            this.dcCompare.Name = "dcCompare";
            this.dcCompare.Width = 140;
            // 
            // dcMatchType
            // 
            this.dcMatchType.HeaderText = "Match Type";
            this.dcMatchType.Name = "dcMatchType";
            // 
            // dcUpperThreshold
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dcUpperThreshold.DefaultCellStyle = dataGridViewCellStyle1;
            this.dcUpperThreshold.HeaderText = "Upper";
            this.dcUpperThreshold.Name = "dcUpperThreshold";
            this.dcUpperThreshold.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcUpperThreshold.Width = 50;
            // 
            // dcLowerThreshold
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dcLowerThreshold.DefaultCellStyle = dataGridViewCellStyle2;
            this.dcLowerThreshold.HeaderText = "Lower";
            this.dcLowerThreshold.Name = "dcLowerThreshold";
            this.dcLowerThreshold.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcLowerThreshold.Width = 50;
            // 
            // dcWhitespace
            // 
            this.dcWhitespace.HeaderText = "WS";
            this.dcWhitespace.Name = "dcWhitespace";
            this.dcWhitespace.Width = 50;
            // 
            // dcSearch
            // 
            this.dcSearch.HeaderText = "Search";
            this.dcSearch.Name = "dcSearch";
            this.dcSearch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcReplace
            // 
            this.dcReplace.HeaderText = "Replace";
            this.dcReplace.Name = "dcReplace";
            this.dcReplace.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcSREdit
            // 
            this.dcSREdit.HeaderText = "";
            this.dcSREdit.Name = "dcSREdit";
            this.dcSREdit.Text = "";
            this.dcSREdit.Width = 20;
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.gbDiagnosticFields);
            this.tpOptions.Controls.Add(this.gbMatchLogic);
            this.tpOptions.Controls.Add(this.gbResultCodes);
            this.tpOptions.Location = new System.Drawing.Point(4, 22);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpOptions.Size = new System.Drawing.Size(805, 401);
            this.tpOptions.TabIndex = 1;
            this.tpOptions.Text = "Advanced Options";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // gbDiagnosticFields
            // 
            this.gbDiagnosticFields.BackColor = System.Drawing.Color.Transparent;
            this.gbDiagnosticFields.Controls.Add(this.cbDiagnosticCompareField);
            this.gbDiagnosticFields.Controls.Add(this.edDiagnosticCompareField);
            this.gbDiagnosticFields.Controls.Add(this.cbDiagnosticSourceField);
            this.gbDiagnosticFields.Controls.Add(this.edDiagnosticSourceField);
            this.gbDiagnosticFields.Controls.Add(this.cbDiagnosticCompare);
            this.gbDiagnosticFields.Controls.Add(this.edDiagnosticCompare);
            this.gbDiagnosticFields.Controls.Add(this.cbDiagnosticSource);
            this.gbDiagnosticFields.Controls.Add(this.edDiagnosticSource);
            this.gbDiagnosticFields.Controls.Add(this.cbDiagnosticReplacePattern);
            this.gbDiagnosticFields.Controls.Add(this.edDiagnosticReplacePattern);
            this.gbDiagnosticFields.Controls.Add(this.cbDiagnosticSearchPattern);
            this.gbDiagnosticFields.Controls.Add(this.edDiagnosticSearchPattern);
            this.gbDiagnosticFields.Controls.Add(this.cbDiagnosticPercentage);
            this.gbDiagnosticFields.Controls.Add(this.edDiagnosticPercentage);
            this.gbDiagnosticFields.Controls.Add(this.cbDiagnosticComparison);
            this.gbDiagnosticFields.Controls.Add(this.edDiagnosticComparison);
            this.gbDiagnosticFields.Controls.Add(this.stDiagnosticFields);
            this.gbDiagnosticFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDiagnosticFields.ForeColor = System.Drawing.Color.Blue;
            this.gbDiagnosticFields.Location = new System.Drawing.Point(6, 211);
            this.gbDiagnosticFields.Name = "gbDiagnosticFields";
            this.gbDiagnosticFields.Size = new System.Drawing.Size(792, 151);
            this.gbDiagnosticFields.TabIndex = 2;
            this.gbDiagnosticFields.TabStop = false;
            this.gbDiagnosticFields.Text = "Match Diagnostic Fields";
            // 
            // cbDiagnosticCompareField
            // 
            this.cbDiagnosticCompareField.AutoSize = true;
            this.cbDiagnosticCompareField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticCompareField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDiagnosticCompareField.Location = new System.Drawing.Point(332, 73);
            this.cbDiagnosticCompareField.Name = "cbDiagnosticCompareField";
            this.cbDiagnosticCompareField.Size = new System.Drawing.Size(140, 17);
            this.cbDiagnosticCompareField.TabIndex = 11;
            this.cbDiagnosticCompareField.Text = "Compare Column Name:";
            this.cbDiagnosticCompareField.UseVisualStyleBackColor = true;
            this.cbDiagnosticCompareField.CheckedChanged += new System.EventHandler( this.cbDiagnosticCompareField_CheckedChanged );
            // 
            // edDiagnosticCompareField
            // 
            this.edDiagnosticCompareField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDiagnosticCompareField.Location = new System.Drawing.Point(501, 69);
            this.edDiagnosticCompareField.Name = "edDiagnosticCompareField";
            this.edDiagnosticCompareField.Size = new System.Drawing.Size(140, 20);
            this.edDiagnosticCompareField.TabIndex = 12;
            // 
            // cbDiagnosticSourceField
            // 
            this.cbDiagnosticSourceField.AutoSize = true;
            this.cbDiagnosticSourceField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticSourceField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDiagnosticSourceField.Location = new System.Drawing.Point(332, 48);
            this.cbDiagnosticSourceField.Name = "cbDiagnosticSourceField";
            this.cbDiagnosticSourceField.Size = new System.Drawing.Size(132, 17);
            this.cbDiagnosticSourceField.TabIndex = 9;
            this.cbDiagnosticSourceField.Text = "Source Column Name:";
            this.cbDiagnosticSourceField.UseVisualStyleBackColor = true;
            this.cbDiagnosticSourceField.CheckedChanged += new System.EventHandler( this.cbDiagnosticSourceField_CheckedChanged );
            // 
            // edDiagnosticSourceField
            // 
            this.edDiagnosticSourceField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDiagnosticSourceField.Location = new System.Drawing.Point(501, 44);
            this.edDiagnosticSourceField.Name = "edDiagnosticSourceField";
            this.edDiagnosticSourceField.Size = new System.Drawing.Size(140, 20);
            this.edDiagnosticSourceField.TabIndex = 10;
            // 
            // cbDiagnosticCompare
            // 
            this.cbDiagnosticCompare.AutoSize = true;
            this.cbDiagnosticCompare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticCompare.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDiagnosticCompare.Location = new System.Drawing.Point(332, 125);
            this.cbDiagnosticCompare.Name = "cbDiagnosticCompare";
            this.cbDiagnosticCompare.Size = new System.Drawing.Size(154, 17);
            this.cbDiagnosticCompare.TabIndex = 15;
            this.cbDiagnosticCompare.Text = "Compare Column Contents:";
            this.cbDiagnosticCompare.UseVisualStyleBackColor = true;
            this.cbDiagnosticCompare.CheckedChanged += new System.EventHandler( this.cbDiagnosticCompare_CheckedChanged );
            // 
            // edDiagnosticCompare
            // 
            this.edDiagnosticCompare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDiagnosticCompare.Location = new System.Drawing.Point(501, 121);
            this.edDiagnosticCompare.Name = "edDiagnosticCompare";
            this.edDiagnosticCompare.Size = new System.Drawing.Size(140, 20);
            this.edDiagnosticCompare.TabIndex = 16;
            // 
            // cbDiagnosticSource
            // 
            this.cbDiagnosticSource.AutoSize = true;
            this.cbDiagnosticSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticSource.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDiagnosticSource.Location = new System.Drawing.Point(332, 100);
            this.cbDiagnosticSource.Name = "cbDiagnosticSource";
            this.cbDiagnosticSource.Size = new System.Drawing.Size(146, 17);
            this.cbDiagnosticSource.TabIndex = 13;
            this.cbDiagnosticSource.Text = "Source Column Contents:";
            this.cbDiagnosticSource.UseVisualStyleBackColor = true;
            this.cbDiagnosticSource.CheckedChanged += new System.EventHandler( this.cbDiagnosticSource_CheckedChanged );
            // 
            // edDiagnosticSource
            // 
            this.edDiagnosticSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDiagnosticSource.Location = new System.Drawing.Point(501, 96);
            this.edDiagnosticSource.Name = "edDiagnosticSource";
            this.edDiagnosticSource.Size = new System.Drawing.Size(140, 20);
            this.edDiagnosticSource.TabIndex = 14;
            // 
            // cbDiagnosticReplacePattern
            // 
            this.cbDiagnosticReplacePattern.AutoSize = true;
            this.cbDiagnosticReplacePattern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticReplacePattern.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDiagnosticReplacePattern.Location = new System.Drawing.Point(7, 125);
            this.cbDiagnosticReplacePattern.Name = "cbDiagnosticReplacePattern";
            this.cbDiagnosticReplacePattern.Size = new System.Drawing.Size(106, 17);
            this.cbDiagnosticReplacePattern.TabIndex = 7;
            this.cbDiagnosticReplacePattern.Text = "Replace Pattern:";
            this.cbDiagnosticReplacePattern.UseVisualStyleBackColor = true;
            this.cbDiagnosticReplacePattern.CheckedChanged += new System.EventHandler( this.cbDiagnosticReplacePattern_CheckedChanged );
            // 
            // edDiagnosticReplacePattern
            // 
            this.edDiagnosticReplacePattern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDiagnosticReplacePattern.Location = new System.Drawing.Point(165, 123);
            this.edDiagnosticReplacePattern.Name = "edDiagnosticReplacePattern";
            this.edDiagnosticReplacePattern.Size = new System.Drawing.Size(140, 20);
            this.edDiagnosticReplacePattern.TabIndex = 8;
            // 
            // cbDiagnosticSearchPattern
            // 
            this.cbDiagnosticSearchPattern.AutoSize = true;
            this.cbDiagnosticSearchPattern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticSearchPattern.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDiagnosticSearchPattern.Location = new System.Drawing.Point(7, 99);
            this.cbDiagnosticSearchPattern.Name = "cbDiagnosticSearchPattern";
            this.cbDiagnosticSearchPattern.Size = new System.Drawing.Size(100, 17);
            this.cbDiagnosticSearchPattern.TabIndex = 5;
            this.cbDiagnosticSearchPattern.Text = "Search Pattern:";
            this.cbDiagnosticSearchPattern.UseVisualStyleBackColor = true;
            this.cbDiagnosticSearchPattern.CheckedChanged += new System.EventHandler( this.cbDiagnosticSearchPattern_CheckedChanged );
            // 
            // edDiagnosticSearchPattern
            // 
            this.edDiagnosticSearchPattern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDiagnosticSearchPattern.Location = new System.Drawing.Point(165, 97);
            this.edDiagnosticSearchPattern.Name = "edDiagnosticSearchPattern";
            this.edDiagnosticSearchPattern.Size = new System.Drawing.Size(140, 20);
            this.edDiagnosticSearchPattern.TabIndex = 6;
            // 
            // cbDiagnosticPercentage
            // 
            this.cbDiagnosticPercentage.AutoSize = true;
            this.cbDiagnosticPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticPercentage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDiagnosticPercentage.Location = new System.Drawing.Point(7, 47);
            this.cbDiagnosticPercentage.Name = "cbDiagnosticPercentage";
            this.cbDiagnosticPercentage.Size = new System.Drawing.Size(117, 17);
            this.cbDiagnosticPercentage.TabIndex = 1;
            this.cbDiagnosticPercentage.Text = "Match Percentage:";
            this.cbDiagnosticPercentage.UseVisualStyleBackColor = true;
            this.cbDiagnosticPercentage.CheckedChanged += new System.EventHandler( this.cbDiagnosticPercentage_CheckedChanged );
            // 
            // edDiagnosticPercentage
            // 
            this.edDiagnosticPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDiagnosticPercentage.Location = new System.Drawing.Point(165, 45);
            this.edDiagnosticPercentage.Name = "edDiagnosticPercentage";
            this.edDiagnosticPercentage.Size = new System.Drawing.Size(140, 20);
            this.edDiagnosticPercentage.TabIndex = 2;
            // 
            // cbDiagnosticComparison
            // 
            this.cbDiagnosticComparison.AutoSize = true;
            this.cbDiagnosticComparison.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiagnosticComparison.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDiagnosticComparison.Location = new System.Drawing.Point(7, 73);
            this.cbDiagnosticComparison.Name = "cbDiagnosticComparison";
            this.cbDiagnosticComparison.Size = new System.Drawing.Size(111, 17);
            this.cbDiagnosticComparison.TabIndex = 3;
            this.cbDiagnosticComparison.Text = "Comparison Type:";
            this.cbDiagnosticComparison.UseVisualStyleBackColor = true;
            this.cbDiagnosticComparison.CheckedChanged += new System.EventHandler( this.cbDiagnosticComparison_CheckedChanged );
            // 
            // edDiagnosticComparison
            // 
            this.edDiagnosticComparison.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDiagnosticComparison.Location = new System.Drawing.Point(165, 71);
            this.edDiagnosticComparison.Name = "edDiagnosticComparison";
            this.edDiagnosticComparison.Size = new System.Drawing.Size(140, 20);
            this.edDiagnosticComparison.TabIndex = 4;
            // 
            // stDiagnosticFields
            // 
            this.stDiagnosticFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDiagnosticFields.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDiagnosticFields.Location = new System.Drawing.Point(6, 16);
            this.stDiagnosticFields.Name = "stDiagnosticFields";
            this.stDiagnosticFields.Size = new System.Drawing.Size(780, 28);
            this.stDiagnosticFields.TabIndex = 0;
            this.stDiagnosticFields.Text = "Check to add diagnostic columns for each comparison to the output. \'%\' will be re" +
    "placed with a number indicating the comparison (starting at 1).";
            // 
            // gbMatchLogic
            // 
            this.gbMatchLogic.BackColor = System.Drawing.Color.Transparent;
            this.gbMatchLogic.Controls.Add(this.edAvgLower);
            this.gbMatchLogic.Controls.Add(this.stAvgLower);
            this.gbMatchLogic.Controls.Add(this.edAvgUpper);
            this.gbMatchLogic.Controls.Add(this.stAvgUpper);
            this.gbMatchLogic.Controls.Add(this.rbAverageMatch);
            this.gbMatchLogic.Controls.Add(this.edAtLeastMatch);
            this.gbMatchLogic.Controls.Add(this.stAtLeastMatch);
            this.gbMatchLogic.Controls.Add(this.rbAtLeastMatch);
            this.gbMatchLogic.Controls.Add(this.rbAnyMatch);
            this.gbMatchLogic.Controls.Add(this.rbAllMatch);
            this.gbMatchLogic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMatchLogic.ForeColor = System.Drawing.Color.Blue;
            this.gbMatchLogic.Location = new System.Drawing.Point(7, 88);
            this.gbMatchLogic.Name = "gbMatchLogic";
            this.gbMatchLogic.Size = new System.Drawing.Size(792, 117);
            this.gbMatchLogic.TabIndex = 1;
            this.gbMatchLogic.TabStop = false;
            this.gbMatchLogic.Text = "Threshold Logic";
            // 
            // edAvgLower
            // 
            this.edAvgLower.DecimalPlaces = 1;
            this.edAvgLower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAvgLower.Location = new System.Drawing.Point(488, 66);
            this.edAvgLower.Name = "edAvgLower";
            this.edAvgLower.Size = new System.Drawing.Size(47, 20);
            this.edAvgLower.TabIndex = 7;
            this.edAvgLower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stAvgLower
            // 
            this.stAvgLower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAvgLower.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAvgLower.Location = new System.Drawing.Point(432, 66);
            this.stAvgLower.Name = "stAvgLower";
            this.stAvgLower.Size = new System.Drawing.Size(50, 17);
            this.stAvgLower.TabIndex = 6;
            this.stAvgLower.Text = "Lower:";
            this.stAvgLower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAvgUpper
            // 
            this.edAvgUpper.DecimalPlaces = 1;
            this.edAvgUpper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAvgUpper.Location = new System.Drawing.Point(379, 66);
            this.edAvgUpper.Name = "edAvgUpper";
            this.edAvgUpper.Size = new System.Drawing.Size(47, 20);
            this.edAvgUpper.TabIndex = 5;
            this.edAvgUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stAvgUpper
            // 
            this.stAvgUpper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAvgUpper.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAvgUpper.Location = new System.Drawing.Point(323, 66);
            this.stAvgUpper.Name = "stAvgUpper";
            this.stAvgUpper.Size = new System.Drawing.Size(50, 17);
            this.stAvgUpper.TabIndex = 4;
            this.stAvgUpper.Text = "Upper:";
            this.stAvgUpper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbAverageMatch
            // 
            this.rbAverageMatch.AutoSize = true;
            this.rbAverageMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAverageMatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbAverageMatch.Location = new System.Drawing.Point(9, 66);
            this.rbAverageMatch.Name = "rbAverageMatch";
            this.rbAverageMatch.Size = new System.Drawing.Size(308, 17);
            this.rbAverageMatch.TabIndex = 2;
            this.rbAverageMatch.TabStop = true;
            this.rbAverageMatch.Text = "Match if average match percentage meets these thresholds:";
            this.rbAverageMatch.UseVisualStyleBackColor = true;
            this.rbAverageMatch.CheckedChanged += new System.EventHandler( this.rbThresholdLogic_CheckedChanged );
            // 
            // edAtLeastMatch
            // 
            this.edAtLeastMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAtLeastMatch.Location = new System.Drawing.Point(115, 89);
            this.edAtLeastMatch.Name = "edAtLeastMatch";
            this.edAtLeastMatch.Size = new System.Drawing.Size(51, 20);
            this.edAtLeastMatch.TabIndex = 8;
            this.edAtLeastMatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stAtLeastMatch
            // 
            this.stAtLeastMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAtLeastMatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAtLeastMatch.Location = new System.Drawing.Point(172, 87);
            this.stAtLeastMatch.Name = "stAtLeastMatch";
            this.stAtLeastMatch.Size = new System.Drawing.Size(163, 20);
            this.stAtLeastMatch.TabIndex = 9;
            this.stAtLeastMatch.Text = "comparisons meet their threshold";
            this.stAtLeastMatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbAtLeastMatch
            // 
            this.rbAtLeastMatch.AutoSize = true;
            this.rbAtLeastMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAtLeastMatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbAtLeastMatch.Location = new System.Drawing.Point(9, 89);
            this.rbAtLeastMatch.Name = "rbAtLeastMatch";
            this.rbAtLeastMatch.Size = new System.Drawing.Size(100, 17);
            this.rbAtLeastMatch.TabIndex = 3;
            this.rbAtLeastMatch.TabStop = true;
            this.rbAtLeastMatch.Text = "Match if at least";
            this.rbAtLeastMatch.UseVisualStyleBackColor = true;
            this.rbAtLeastMatch.CheckedChanged += new System.EventHandler( this.rbThresholdLogic_CheckedChanged );
            // 
            // rbAnyMatch
            // 
            this.rbAnyMatch.AutoSize = true;
            this.rbAnyMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAnyMatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbAnyMatch.Location = new System.Drawing.Point(9, 43);
            this.rbAnyMatch.Name = "rbAnyMatch";
            this.rbAnyMatch.Size = new System.Drawing.Size(230, 17);
            this.rbAnyMatch.TabIndex = 1;
            this.rbAnyMatch.TabStop = true;
            this.rbAnyMatch.Text = "Match if any comparison meets its threshold";
            this.rbAnyMatch.UseVisualStyleBackColor = true;
            this.rbAnyMatch.CheckedChanged += new System.EventHandler( this.rbThresholdLogic_CheckedChanged );
            // 
            // rbAllMatch
            // 
            this.rbAllMatch.AutoSize = true;
            this.rbAllMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAllMatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbAllMatch.Location = new System.Drawing.Point(9, 20);
            this.rbAllMatch.Name = "rbAllMatch";
            this.rbAllMatch.Size = new System.Drawing.Size(261, 17);
            this.rbAllMatch.TabIndex = 0;
            this.rbAllMatch.TabStop = true;
            this.rbAllMatch.Text = "Match only if every comparison meets its threshold";
            this.rbAllMatch.UseVisualStyleBackColor = true;
            this.rbAllMatch.CheckedChanged += new System.EventHandler( this.rbThresholdLogic_CheckedChanged );
            // 
            // gbResultCodes
            // 
            this.gbResultCodes.BackColor = System.Drawing.Color.Transparent;
            this.gbResultCodes.Controls.Add(this.stMatchPercentageCalculation);
            this.gbResultCodes.Controls.Add(this.edMatchResult);
            this.gbResultCodes.Controls.Add(this.stMatchResultDesc);
            this.gbResultCodes.Controls.Add(this.stMatchResult);
            this.gbResultCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbResultCodes.ForeColor = System.Drawing.Color.Blue;
            this.gbResultCodes.Location = new System.Drawing.Point(7, 6);
            this.gbResultCodes.Name = "gbResultCodes";
            this.gbResultCodes.Size = new System.Drawing.Size(792, 76);
            this.gbResultCodes.TabIndex = 0;
            this.gbResultCodes.TabStop = false;
            this.gbResultCodes.Text = "Result Codes";
            // 
            // stMatchPercentageCalculation
            // 
            this.stMatchPercentageCalculation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stMatchPercentageCalculation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stMatchPercentageCalculation.Location = new System.Drawing.Point(310, 46);
            this.stMatchPercentageCalculation.Name = "stMatchPercentageCalculation";
            this.stMatchPercentageCalculation.Size = new System.Drawing.Size(475, 21);
            this.stMatchPercentageCalculation.TabIndex = 3;
            this.stMatchPercentageCalculation.Text = "Match Percentage is the average of all comparisons\' Match Percentages.";
            this.stMatchPercentageCalculation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edMatchResult
            // 
            this.edMatchResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edMatchResult.Location = new System.Drawing.Point(164, 47);
            this.edMatchResult.Name = "edMatchResult";
            this.edMatchResult.Size = new System.Drawing.Size(140, 20);
            this.edMatchResult.TabIndex = 2;
            // 
            // stMatchResultDesc
            // 
            this.stMatchResultDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stMatchResultDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stMatchResultDesc.Location = new System.Drawing.Point(6, 16);
            this.stMatchResultDesc.Name = "stMatchResultDesc";
            this.stMatchResultDesc.Size = new System.Drawing.Size(780, 30);
            this.stMatchResultDesc.TabIndex = 0;
            this.stMatchResultDesc.Text = "The Output Match Percentage is a number between 0 and 100 indicating the degree of matching based on the algorithm(s) used. Specify a column\r\n below to receive this percentage.";
            // 
            // stMatchResult
            // 
            this.stMatchResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stMatchResult.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stMatchResult.Location = new System.Drawing.Point(6, 46);
            this.stMatchResult.Name = "stMatchResult";
            this.stMatchResult.Size = new System.Drawing.Size(152, 21);
            this.stMatchResult.TabIndex = 1;
            this.stMatchResult.Text = "Output Match Percentage:";
            this.stMatchResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpSourcePassThrough
            // 
            this.tpSourcePassThrough.Controls.Add(this.edSourcePTPrefix);
            this.tpSourcePassThrough.Controls.Add(this.splitter1);
            this.tpSourcePassThrough.Controls.Add(this.stSourcePTPrefix);
            this.tpSourcePassThrough.Controls.Add(this.bnSourcePTCheckNone);
            this.tpSourcePassThrough.Controls.Add(this.bnSourcePTCheckAll);
            this.tpSourcePassThrough.Controls.Add(this.dgSourcePT);
            this.tpSourcePassThrough.Location = new System.Drawing.Point(4, 22);
            this.tpSourcePassThrough.Name = "tpSourcePassThrough";
            this.tpSourcePassThrough.Size = new System.Drawing.Size(805, 401);
            this.tpSourcePassThrough.TabIndex = 2;
            this.tpSourcePassThrough.Text = "Source Pass-Through Columns";
            this.tpSourcePassThrough.UseVisualStyleBackColor = true;
            // 
            // edSourcePTPrefix
            // 
            this.edSourcePTPrefix.Location = new System.Drawing.Point(398, 10);
            this.edSourcePTPrefix.Name = "edSourcePTPrefix";
            this.edSourcePTPrefix.Size = new System.Drawing.Size(100, 20);
            this.edSourcePTPrefix.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 401);
            this.splitter1.TabIndex = 12;
            this.splitter1.TabStop = false;
            // 
            // stSourcePTPrefix
            // 
            this.stSourcePTPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSourcePTPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSourcePTPrefix.Location = new System.Drawing.Point(10, 9);
            this.stSourcePTPrefix.Name = "stSourcePTPrefix";
            this.stSourcePTPrefix.Size = new System.Drawing.Size(382, 21);
            this.stSourcePTPrefix.TabIndex = 0;
            this.stSourcePTPrefix.Text = "Pass-Through Columns from the Source Table will be prefixed with:";
            this.stSourcePTPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnSourcePTCheckNone
            // 
            this.bnSourcePTCheckNone.Location = new System.Drawing.Point(106, 375);
            this.bnSourcePTCheckNone.Name = "bnSourcePTCheckNone";
            this.bnSourcePTCheckNone.Size = new System.Drawing.Size(90, 23);
            this.bnSourcePTCheckNone.TabIndex = 4;
            this.bnSourcePTCheckNone.Text = "Check None";
            this.bnSourcePTCheckNone.UseVisualStyleBackColor = true;
            this.bnSourcePTCheckNone.Click += new System.EventHandler( this.bnSourcePTCheckNone_Click );
            // 
            // bnSourcePTCheckAll
            // 
            this.bnSourcePTCheckAll.Location = new System.Drawing.Point(10, 375);
            this.bnSourcePTCheckAll.Name = "bnSourcePTCheckAll";
            this.bnSourcePTCheckAll.Size = new System.Drawing.Size(90, 23);
            this.bnSourcePTCheckAll.TabIndex = 3;
            this.bnSourcePTCheckAll.Text = "Check All";
            this.bnSourcePTCheckAll.UseVisualStyleBackColor = true;
            this.bnSourcePTCheckAll.Click += new System.EventHandler( this.bnSourcePTCheckAll_Click );
            // 
            // dgSourcePT
            // 
            this.dgSourcePT.AllowUserToAddRows = false;
            this.dgSourcePT.AllowUserToDeleteRows = false;
            this.dgSourcePT.AllowUserToResizeRows = false;
            this.dgSourcePT.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgSourcePT.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgSourcePT.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dcPassThrough,
            this.dcColumnName,
            this.dcCurrentUsage,
            this.dcDataType,
            this.dcLength,
            this.dcPrecision,
            this.dcScale} );
            this.dgSourcePT.Location = new System.Drawing.Point(10, 36);
            this.dgSourcePT.MultiSelect = false;
            this.dgSourcePT.Name = "dgSourcePT";
            this.dgSourcePT.RowHeadersVisible = false;
            this.dgSourcePT.Size = new System.Drawing.Size(783, 333);
            this.dgSourcePT.TabIndex = 2;
            // 
            // dcPassThrough
            // 
            this.dcPassThrough.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dcPassThrough.HeaderText = "Pass Through";
            this.dcPassThrough.Name = "dcPassThrough";
            this.dcPassThrough.Width = 79;
            // 
            // dcColumnName
            // 
            this.dcColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcColumnName.HeaderText = "Column Name";
            this.dcColumnName.Name = "dcColumnName";
            this.dcColumnName.ReadOnly = true;
            this.dcColumnName.Width = 98;
            // 
            // dcCurrentUsage
            // 
            this.dcCurrentUsage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcCurrentUsage.HeaderText = "Current Usage";
            this.dcCurrentUsage.Name = "dcCurrentUsage";
            this.dcCurrentUsage.ReadOnly = true;
            // 
            // dcDataType
            // 
            this.dcDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcDataType.HeaderText = "Data Type";
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.ReadOnly = true;
            this.dcDataType.Width = 82;
            // 
            // dcLength
            // 
            this.dcLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLength.HeaderText = "Length";
            this.dcLength.Name = "dcLength";
            this.dcLength.ReadOnly = true;
            this.dcLength.Width = 65;
            // 
            // dcPrecision
            // 
            this.dcPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcPrecision.HeaderText = "Precision";
            this.dcPrecision.Name = "dcPrecision";
            this.dcPrecision.ReadOnly = true;
            this.dcPrecision.Width = 75;
            // 
            // dcScale
            // 
            this.dcScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcScale.HeaderText = "Scale";
            this.dcScale.Name = "dcScale";
            this.dcScale.ReadOnly = true;
            this.dcScale.Width = 59;
            // 
            // tpComparePassThrough
            // 
            this.tpComparePassThrough.Controls.Add(this.edComparePTPrefix);
            this.tpComparePassThrough.Controls.Add(this.stComparePTPrefix);
            this.tpComparePassThrough.Controls.Add(this.bnComparePTCheckNone);
            this.tpComparePassThrough.Controls.Add(this.bnComparePTCheckAll);
            this.tpComparePassThrough.Controls.Add(this.dgComparePT);
            this.tpComparePassThrough.Location = new System.Drawing.Point(4, 22);
            this.tpComparePassThrough.Name = "tpComparePassThrough";
            this.tpComparePassThrough.Size = new System.Drawing.Size(805, 401);
            this.tpComparePassThrough.TabIndex = 3;
            this.tpComparePassThrough.Text = "Compare Pass-Through Columns";
            this.tpComparePassThrough.UseVisualStyleBackColor = true;
            // 
            // edComparePTPrefix
            // 
            this.edComparePTPrefix.Location = new System.Drawing.Point(398, 10);
            this.edComparePTPrefix.Name = "edComparePTPrefix";
            this.edComparePTPrefix.Size = new System.Drawing.Size(100, 20);
            this.edComparePTPrefix.TabIndex = 1;
            // 
            // stComparePTPrefix
            // 
            this.stComparePTPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stComparePTPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stComparePTPrefix.Location = new System.Drawing.Point(10, 9);
            this.stComparePTPrefix.Name = "stComparePTPrefix";
            this.stComparePTPrefix.Size = new System.Drawing.Size(382, 21);
            this.stComparePTPrefix.TabIndex = 0;
            this.stComparePTPrefix.Text = "Pass-Through Columns from the Compare Table will be prefixed with:";
            this.stComparePTPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnComparePTCheckNone
            // 
            this.bnComparePTCheckNone.Location = new System.Drawing.Point(106, 375);
            this.bnComparePTCheckNone.Name = "bnComparePTCheckNone";
            this.bnComparePTCheckNone.Size = new System.Drawing.Size(90, 23);
            this.bnComparePTCheckNone.TabIndex = 4;
            this.bnComparePTCheckNone.Text = "Check None";
            this.bnComparePTCheckNone.UseVisualStyleBackColor = true;
            this.bnComparePTCheckNone.Click += new System.EventHandler( this.bnComparePTCheckNone_Click );
            // 
            // bnComparePTCheckAll
            // 
            this.bnComparePTCheckAll.Location = new System.Drawing.Point(10, 375);
            this.bnComparePTCheckAll.Name = "bnComparePTCheckAll";
            this.bnComparePTCheckAll.Size = new System.Drawing.Size(90, 23);
            this.bnComparePTCheckAll.TabIndex = 3;
            this.bnComparePTCheckAll.Text = "Check All";
            this.bnComparePTCheckAll.UseVisualStyleBackColor = true;
            this.bnComparePTCheckAll.Click += new System.EventHandler( this.bnComparePTCheckAll_Click );
            // 
            // dgComparePT
            // 
            this.dgComparePT.AllowUserToAddRows = false;
            this.dgComparePT.AllowUserToDeleteRows = false;
            this.dgComparePT.AllowUserToResizeRows = false;
            this.dgComparePT.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgComparePT.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgComparePT.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6} );
            this.dgComparePT.Location = new System.Drawing.Point(10, 36);
            this.dgComparePT.MultiSelect = false;
            this.dgComparePT.Name = "dgComparePT";
            this.dgComparePT.RowHeadersVisible = false;
            this.dgComparePT.Size = new System.Drawing.Size(783, 333);
            this.dgComparePT.TabIndex = 2;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn1.HeaderText = "Pass Through";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 79;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = "Column Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 98;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.HeaderText = "Current Usage";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.HeaderText = "Data Type";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 82;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn4.HeaderText = "Length";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 65;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn5.HeaderText = "Precision";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 75;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn6.HeaderText = "Scale";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 59;
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmOptions,
            this.mmHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(832, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "msMain";
            // 
            // mmFile
            // 
            this.mmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSaveCfg,
            this.cmdOpenCfg,
            this.mmRecentCfg,
            this.toolStripSeparator2,
            this.cmdSaveDSN,
            this.cmdOpenDSN,
            this.mmRecentDSN,
            this.toolStripSeparator1,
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
            this.cmdSaveCfg.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveCfg.Text = "Save as .cfg file...";
            this.cmdSaveCfg.Click += new System.EventHandler(this.cmdSaveCfg_Click);
            // 
            // cmdOpenCfg
            // 
            this.cmdOpenCfg.Name = "cmdOpenCfg";
            this.cmdOpenCfg.Size = new System.Drawing.Size(326, 22);
            this.cmdOpenCfg.Text = "Open .cfg file...";
            this.cmdOpenCfg.Click += new System.EventHandler(this.cmdOpenCfg_Click);
            // 
            // mmRecentCfg
            // 
            this.mmRecentCfg.Name = "mmRecentCfg";
            this.mmRecentCfg.Size = new System.Drawing.Size(326, 22);
            this.mmRecentCfg.Text = "Recent .cfg files";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(323, 6);
            // 
            // cmdSaveDSN
            // 
            this.cmdSaveDSN.Name = "cmdSaveDSN";
            this.cmdSaveDSN.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveDSN.Text = "Save to DSN Source...";
            this.cmdSaveDSN.Click += new System.EventHandler(this.cmdSaveDSN_Click);
            // 
            // cmdOpenDSN
            // 
            this.cmdOpenDSN.Name = "cmdOpenDSN";
            this.cmdOpenDSN.Size = new System.Drawing.Size(326, 22);
            this.cmdOpenDSN.Text = "Open from DSN Source...";
            this.cmdOpenDSN.Click += new System.EventHandler(this.cmdOpenDSN_Click);
            // 
            // mmRecentDSN
            // 
            this.mmRecentDSN.Name = "mmRecentDSN";
            this.mmRecentDSN.Size = new System.Drawing.Size(326, 22);
            this.mmRecentDSN.Text = "Recent DSN Sources";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(323, 6);
            // 
            // cmdSaveAsDefault
            // 
            this.cmdSaveAsDefault.Name = "cmdSaveAsDefault";
            this.cmdSaveAsDefault.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveAsDefault.Text = "Use the current settings for all new components";
            this.cmdSaveAsDefault.Click += new System.EventHandler(this.cmdSaveAsDefault_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(323, 6);
            // 
            // mmAdvancedConfiguration
            // 
            this.mmAdvancedConfiguration.Name = "mmAdvancedConfiguration";
            this.mmAdvancedConfiguration.Size = new System.Drawing.Size(326, 22);
            this.mmAdvancedConfiguration.Text = "Advanced Configuration...";
            this.mmAdvancedConfiguration.Click += new System.EventHandler(this.mmAdvancedConfiguration_Click);
            // 
            // mmOptions
            // 
            this.mmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDefaultFieldType});
            this.mmOptions.Name = "mmOptions";
            this.mmOptions.Size = new System.Drawing.Size(61, 20);
            this.mmOptions.Text = "&Options";
            // 
            // mmDefaultFieldType
            // 
            this.mmDefaultFieldType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDT_NUMERIC,
            this.mmDT_DECIMAL,
            this.mmDT_R4,
            this.mmDT_R8,
            this.mmDT_STR,
            this.mmDT_TEXT,
            this.mmDT_WSTR,
            this.mmDT_NTEXT});
            this.mmDefaultFieldType.Name = "mmDefaultFieldType";
            this.mmDefaultFieldType.Size = new System.Drawing.Size(285, 22);
            this.mmDefaultFieldType.Text = "Default Match Percentage Column Type";
            // 
            // mmDT_NUMERIC
            // 
            this.mmDT_NUMERIC.Name = "mmDT_NUMERIC";
            this.mmDT_NUMERIC.Size = new System.Drawing.Size(304, 22);
            this.mmDT_NUMERIC.Text = "Numeric (DT_NUMERIC)";
            this.mmDT_NUMERIC.Click += new System.EventHandler(this.mmDT_NUMERIC_Click);
            // 
            // mmDT_DECIMAL
            // 
            this.mmDT_DECIMAL.Name = "mmDT_DECIMAL";
            this.mmDT_DECIMAL.Size = new System.Drawing.Size(304, 22);
            this.mmDT_DECIMAL.Text = "Decimal (DT_DECIMAL)";
            this.mmDT_DECIMAL.Click += new System.EventHandler(this.mmDT_DECIMAL_Click);
            // 
            // mmDT_R4
            // 
            this.mmDT_R4.Name = "mmDT_R4";
            this.mmDT_R4.Size = new System.Drawing.Size(304, 22);
            this.mmDT_R4.Text = "Single-Precision Floating Point (DT_R4)";
            this.mmDT_R4.Click += new System.EventHandler(this.mmDT_R4_Click);
            // 
            // mmDT_R8
            // 
            this.mmDT_R8.Name = "mmDT_R8";
            this.mmDT_R8.Size = new System.Drawing.Size(304, 22);
            this.mmDT_R8.Text = "Double-Precision Floating Point (DT_R8)";
            this.mmDT_R8.Click += new System.EventHandler(this.mmDT_R8_Click);
            // 
            // mmDT_STR
            // 
            this.mmDT_STR.Name = "mmDT_STR";
            this.mmDT_STR.Size = new System.Drawing.Size(304, 22);
            this.mmDT_STR.Text = "Fixed-Length ANSI String (DT_STR)";
            this.mmDT_STR.Visible = false;
            this.mmDT_STR.Click += new System.EventHandler(this.mmDT_STR_Click);
            // 
            // mmDT_TEXT
            // 
            this.mmDT_TEXT.Name = "mmDT_TEXT";
            this.mmDT_TEXT.Size = new System.Drawing.Size(304, 22);
            this.mmDT_TEXT.Text = "Variable-Length ANSI String (DT_TEXT)";
            this.mmDT_TEXT.Visible = false;
            this.mmDT_TEXT.Click += new System.EventHandler(this.mmDT_TEXT_Click);
            // 
            // mmDT_WSTR
            // 
            this.mmDT_WSTR.Name = "mmDT_WSTR";
            this.mmDT_WSTR.Size = new System.Drawing.Size(304, 22);
            this.mmDT_WSTR.Text = "Fixed-Length Unicode String (DT_WSTR)";
            this.mmDT_WSTR.Click += new System.EventHandler(this.mmDT_WSTR_Click);
            // 
            // mmDT_NTEXT
            // 
            this.mmDT_NTEXT.Name = "mmDT_NTEXT";
            this.mmDT_NTEXT.Size = new System.Drawing.Size(304, 22);
            this.mmDT_NTEXT.Text = "Variable-Length Unicode String (DT_NTEXT)";
            this.mmDT_NTEXT.Visible = false;
            this.mmDT_NTEXT.Click += new System.EventHandler(this.mmDT_NTEXT_Click);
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
            this.mmHelpWebSite.Text = "www.norviradata.com";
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
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(583, 469);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(664, 469);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(745, 469);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 4;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::TalriRex.Properties.Resources.NorviraData;
            this.pbLogo.Location = new System.Drawing.Point(7, 466);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 6;
            this.pbLogo.TabStop = false;
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(698, 24);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(122, 20);
            this.stVersion.TabIndex = 6;
            this.stVersion.Text = "Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FuzzyMatchingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 500);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.tcTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FuzzyMatchingForm";
            this.ShowInTaskbar = false;
            this.Text = "Fuzzy Match";
            this.tcTabControl.ResumeLayout(false);
            this.tpMatches.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edNGram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMatchFields)).EndInit();
            this.tpOptions.ResumeLayout(false);
            this.gbDiagnosticFields.ResumeLayout(false);
            this.gbDiagnosticFields.PerformLayout();
            this.gbMatchLogic.ResumeLayout(false);
            this.gbMatchLogic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edAvgLower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAvgUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAtLeastMatch)).EndInit();
            this.gbResultCodes.ResumeLayout(false);
            this.gbResultCodes.PerformLayout();
            this.tpSourcePassThrough.ResumeLayout(false);
            this.tpSourcePassThrough.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSourcePT)).EndInit();
            this.tpComparePassThrough.ResumeLayout(false);
            this.tpComparePassThrough.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgComparePT)).EndInit();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Order matters here: Settings must be loaded before the recent-file menus and window
		/// position use it, and Data must be loaded before the match grid is built from it; checks
		/// needing a visible form are left to SecondaryInitialization.
		/// </summary>
		public FuzzyMatchingForm(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Runtime.Connections connections_)
        { // Constructor

            // Stored before anything else because Data loading, pin lookup and the match grid all
            // read these fields.
            ComponentMetaData = componentMetaData_;
            Connections = connections_;

            SetQuadeVikResourceAssembly( typeof(TalriRex.Resources.QuadeVikLoc) );

            InitializeComponent();

            // Loads the shared settings on every construction, so each new form sees what the
            // previous one saved.
            Settings.Load();
            UpdateRecentlyUsedMenus();
            Settings.SetWindowPos( this, FuzzyMatchingSettings.eForms.FuzzyMatching );

            // Fills Data from the component's stored properties; on a new component the later
            // defaults-file load in SecondaryInitialization may replace this.
            Data.LoadFromMetaData( ComponentMetaData );
            // Identify the Source and Compare Pins
            SourcePin = ComparePin = -1;
            // Finds each input by exact name; if a name appears twice, the later index wins, and a
            // missing name leaves the pin at -1.
            for( int i = 0; i < ComponentMetaData.InputCollection.Count; i++ )
            {
                if( ComponentMetaData.InputCollection[i].Name == "Source" )
                {
                    SourcePin = i;
                }
                else if( ComponentMetaData.InputCollection[i].Name == "Compare" )
                {
                    ComparePin = i;
                }
            }

            // Initialize the main three tabs
            InitializeMatchControls();

            // Set the Menu Bar Controls
            SetMenuControlData();

            // The rest of the setup runs in SecondaryInitialization once the form is shown, on the
            // form's own thread: pin checks, version label, the option and pass-through tabs, the
            // license prompt and the defaults file.
            Shown += delegate { SecondaryInitialization(); };
        } // Constructor

        /// <summary>
        /// Runs from the Shown event so its message boxes appear over the visible form; when either
        /// input is missing or unattached it sets DialogResult to Cancel, which closes the modal
        /// form, and skips the rest.
        /// </summary>
        private void SecondaryInitialization()
        {
            // The short-circuit keeps InputCollection from being indexed with -1 when no "Source"
            // input was found.
            if( (SourcePin == -1) || (!ComponentMetaData.InputCollection[SourcePin].IsAttached) )
            {
                QuadeVik.MDMessageBox.Show( "No upstream source has been connected to the Input Source pin. The GartaBex Component cannot be configured until both the Input Source and Input Compare pins have been connected to upstream components.", "Input Source Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Error );
                // On a form already shown modally, setting DialogResult closes it and returns
                // Cancel to the caller, so nothing is saved.
                DialogResult = DialogResult.Cancel;
                return;
            }
            // Same check for the Compare input, done only after the Source input passed.
            if( (ComparePin == -1) || (!ComponentMetaData.InputCollection[ComparePin].IsAttached) )
            {
                QuadeVik.MDMessageBox.Show( "No upstream source has been connected to the Input Compare pin. The GartaBex Component cannot be configured until both the Input Source and Input Compare pins have been connected to upstream components.", "Input Compare Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Error );
                DialogResult = DialogResult.Cancel;
                return;
            }

            // Set the version number label
            object[] buildNumbers = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            // Reads the first AssemblyBuildNumber attribute on this assembly and shows its
            // BuildNumber in the version label.
            stVersion.Text = string.Format( "Version: {0}", ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber );

            // Initialize the Tab Options Tab
            InitializeOptionControls();

            // Initialize the Source Pass-Through Columns Tab
            InitializeSourcePassThroughControls();

            // Initialize the Compare Pass-Through Columns Tab
            InitializeComparePassThroughControls();

            // Each failing case only offers the advanced configuration form; the notice link stays
            // visible, and any license entered there is retested in mmAdvancedConfiguration_Click.
            switch( Settings.TestLicense( Settings.License ) )
            {
                case FuzzyMatchingSettings.eLicenseTest.DllsMissing:
                    if( QuadeVik.MDMessageBox.Show( "One or more DLLs are missing. Please ensure that the product has been installed correctly.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?", "Invalid or Missing DLLs", MessageBoxButtons.YesNo, MessageBoxIcon.Error ) == DialogResult.Yes )
                    {
                        // Passing null sender and args is harmless because
                        // mmAdvancedConfiguration_Click reads neither.
                        mmAdvancedConfiguration_Click( null, null );
                    }
                    break;
                case FuzzyMatchingSettings.eLicenseTest.LicenseMissing:
                    if( QuadeVik.MDMessageBox.Show( "The License Key is either missing or invalid.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?\n\nIf not, you will be restricted to only features available in the Community Edition.", "Invalid or Missing License Key", MessageBoxButtons.YesNo, MessageBoxIcon.Error ) == DialogResult.Yes )
                    {
                        mmAdvancedConfiguration_Click( null, null );
                    }
                    break;
                case FuzzyMatchingSettings.eLicenseTest.LicenseExpired:
                    if( QuadeVik.MDMessageBox.Show( "Your License Key has expired.\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?\n\nIf not, you will be restricted to only features available in the Community Edition.", "Expired License Key", MessageBoxButtons.YesNo, MessageBoxIcon.Error ) == DialogResult.Yes )
                    {
                        mmAdvancedConfiguration_Click( null, null );
                    }
                    break;
                default:
                {
                    // Every result other than the three failure cases counts as licensed, so the
                    // notice is hidden.
                    lkCommunityEdition.Visible = false;
                    break;
                }
            }

            // If this is a newly created component, attempt to load from defaults.
            if( (Data.Version == "") && File.Exists( Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/FuzzyMatching/FuzzyMatching.SSIS.DefaultSettings.Config" ) )
            {
                // Loads the shared defaults file written by cmdSaveAsDefault; the controls are
                // refreshed only on a successful load, so a failed load leaves the metadata values
                // on screen.
                if( Data.LoadFromXml( Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/FuzzyMatching/FuzzyMatching.SSIS.DefaultSettings.Config" ) )
                {
                    SetControlData();
                }
            }
            return;
        }

        #region Methods for the "Matches" tab
        #region Methods for the "Matches" tab
        /// <summary>
        /// Kept as a separate step so the match tab can be built in the constructor, before the pin
        /// checks, unlike the other tabs.
        /// </summary>
        private void InitializeMatchControls()
        {
            // Transfer data from Data to Controls
            SetMatchControlData();
        }

        /// <summary>
        /// Rebuilds dgMatchFields and RegExRows from Data, appends the placeholder row, then lists
        /// every stored source or compare field that no longer exists in its input in a single
        /// error message.
        /// </summary>
        private void SetMatchControlData()
        { // Set Matchcode Controls with data from Data
            eAddMatchControlRows rc;
            ArrayList badSourceFields = new ArrayList();
            ArrayList badCompareFields = new ArrayList();

            // Sets the N-gram size first; a stored value outside the control's 2–5 range would
            // throw here.
            edNGram.Value = Data.Match.NGramSize;

            // Both lists are cleared together to keep the row-to-expression pairing exact when
            // reloading from a file or DSN.
            RegExRows.Clear();
            dgMatchFields.Rows.Clear();
            if( Data.Match.MatchFields != null )
            {
                for( int i = 0; i < Data.Match.MatchFields.Length; i++ )
                {
                    // The returned flags mark which side named a column missing from its input;
                    // AddMatchControlRow still adds the row, showing the missing name so the user
                    // can correct it.
                    rc = AddMatchControlRow( Data.Match.MatchFields[i].SourceField, Data.Match.MatchFields[i].CompareField, Data.Match.MatchFields[i].CompareFunction, Data.Match.MatchFields[i].UpperThreshold, Data.Match.MatchFields[i].LowerThreshold, Data.Match.MatchFields[i].WhiteSpace, Data.Match.MatchFields[i].RegEx );
                    if( (rc & eAddMatchControlRows.SourceError) != 0 )
                    {
                        // Contains keeps each bad name once even when several comparisons use it,
                        // so the message names it only once.
                        if( !badSourceFields.Contains(Data.Match.MatchFields[i].SourceField) )
                        {
                            badSourceFields.Add( Data.Match.MatchFields[i].SourceField );
                        }
                    }
                    if( (rc & eAddMatchControlRows.CompareError) != 0 )
                    {
                        if( !badCompareFields.Contains(Data.Match.MatchFields[i].CompareField) )
                        {
                            badCompareFields.Add( Data.Match.MatchFields[i].CompareField );
                        }
                    }
                }
            }
            // Appends the placeholder row using the settings defaults; its return value is ignored
            // because its empty compare name is not an input column.
            AddMatchControlRow( EMPTY_FIELD, "", FuzzyMatchingData.MatchObject.eCompareFunction.None, Settings.DefaultUpperThreshold, Settings.DefaultLowerThreshold, Settings.DefaultWhiteSpace, Settings.DefaultRegEx );

            // Called directly so the Remove button state reflects the current cell without waiting
            // for the user to enter one.
            dgMatchFields_CellEnter( null, null );

            // The message is built only when at least one list is non-empty, so a clean load shows
            // nothing.
            if( (badSourceFields.Count != 0) || (badCompareFields.Count != 0) )
            {
                string message = "Errors have been detected:\n\n";

                // One name gets its own sentence; several are joined as a list, e.g. A, B, C
                // becomes "A, B and C." with a blank line after.
                if( badSourceFields.Count == 1 )
                {
                    message += String.Format( "The Source field \"{0}\" does not exist.\n\n", badSourceFields[0] );
                }
                else if( badSourceFields.Count > 1 )
                {
                    message += "The following Source fields do not exist: ";
                    for( int i = 0; i < badSourceFields.Count; i++ )
                    {
                        // The last name ends the sentence, the second-to-last adds " and ", the
                        // rest add a comma; with two names, i=0 hits the Count-2 branch and gives
                        // "A and B.".
                        if( i == badSourceFields.Count-1 )
                        {
                            message += badSourceFields[i] + ".\n\n";
                        }
                        else if( i == badSourceFields.Count-2 )
                        {
                            message += badSourceFields[i] + " and ";
                        }
                        else
                        {
                            message += badSourceFields[i] + ", ";
                        }
                    }
                }

                // Compare names are reported the same way as source names, after them in the same
                // message.
                if( badCompareFields.Count == 1 )
                {
                    message += String.Format( "The Compare field \"{0}\" does not exist.\n\n", badCompareFields[0] );
                }
                else if( badCompareFields.Count > 1 )
                {
                    message += "The following Compare fields do not exist: ";
                    for( int i = 0; i < badCompareFields.Count; i++ )
                    {
                        if( i == badCompareFields.Count-1 )
                        {
                            message += badCompareFields[i] + ".\n\n";
                        }
                        else if( i == badCompareFields.Count-2 )
                        {
                            message += badCompareFields[i] + " and ";
                        }
                        else
                        {
                            message += badCompareFields[i] + ", ";
                        }
                    }
                }

                // Saving is blocked because Data.Validate in cmdOk_Click is expected to reject
                // these names; this sentence only tells the user.
                message += "You must either select new fields from the drop-down lists or remove the comparisons before you can save this setup.";
                // Shown while the form is being built, so the message appears before or just after
                // the window on first load.
                QuadeVik.MDMessageBox.Show( message, "Invalid Field Names", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        } // Set Matchcode Controls with data from Data

        /// <summary>
        /// Replaces Data's match list with one entry per filled grid row, parsing each cell's text
        /// back into the stored types and taking the paired RegExRows entry by the same index.
        /// </summary>
        private void GetMatchControlData()
        { // Set data from Matchcode Controls into Data
            // Clearing first means rows deleted in the grid disappear from Data too.
            Data.Match.ClearMatchFields();
            Data.Match.NGramSize = (int)edNGram.Value;
            for( int i = 0; i < dgMatchFields.Rows.Count; i++ )
            {
                // Skips the placeholder row and any row still showing REMOVE_MATCH as its source.
                if( (dgMatchFields.Rows[i].Cells[0].Value.ToString() != EMPTY_FIELD) && (dgMatchFields.Rows[i].Cells[0].Value.ToString() != REMOVE_MATCH) )
                {
                    // Thresholds are parsed from the numeric cells' text and whitespace from the
                    // checkbox text, e.g. "True"; RegExRows[i] works only because the two lists
                    // share indexes.
                    Data.Match.AddMatchField( dgMatchFields.Rows[i].Cells[0].Value.ToString(), dgMatchFields.Rows[i].Cells[1].Value.ToString(), FuzzyMatchingData.MatchObject.ParseFunctionName(dgMatchFields.Rows[i].Cells[2].Value.ToString()), double.Parse(((QuadeVik.MDDataGridViewNumericUpDownCell)dgMatchFields.Rows[i].Cells[3]).Value.ToString()), double.Parse(((QuadeVik.MDDataGridViewNumericUpDownCell)dgMatchFields.Rows[i].Cells[4]).Value.ToString()), bool.Parse(dgMatchFields.Rows[i].Cells[5].Value.ToString()), (QuadeVik.MDSSISSettings.RegularExpression)RegExRows[i] );
                }
            }
        } // Set data from Matchcode Controls into Data

        /// <summary>
        /// Switches to the Matches tab, focuses the grid and shows the balloon; when the error
        /// names a cell inside the grid, it also selects that cell and moves the balloon to its
        /// lower-right corner.
        /// </summary>
        private void SetMatchControlError( QuadeVik.MDSSISDataStore.ErrorInfo error_ )
        { // Move to the control that has an error and show the balloon tip.
            tcTabControl.SelectedIndex = 0;		// Matches tab.
            // The grid error key has the form "dgMatchFields:row:col".
            if( error_.Control.StartsWith( "dgMatchFields" ) )
            {
                // Splitting "dgMatchFields:2:3" gives three parts: the grid name, row 2 and column
                // 3.
                string[] s = error_.Control.Split( new char[] {':'} );
                dgMatchFields.Focus();
                // The balloon is shown before the cell lookup so it appears even when the key
                // carries no row and column.
                ShowBalloon( dgMatchFields, error_.ShortMessage, error_.LongMessage );
                if( s.Length >= 3 )
                {
                    int row = int.Parse( s[1] );
                    int col = int.Parse( s[2] );
                    // Bounds checks keep a stale row or column number from throwing; the column
                    // count is read from row 0, as all rows have nine cells.
                    if( row < dgMatchFields.RowCount && col < dgMatchFields.Rows[0].Cells.Count )
                    {
                        dgMatchFields.Rows[row].Cells[col].Selected = true;
                        Rectangle r = dgMatchFields.RectangleToScreen( dgMatchFields.GetCellDisplayRectangle( col, row, true ) );
                        // Converts the cell rectangle to screen coordinates so the balloon points
                        // at the cell's lower-right corner.
                        Balloon.SetBalloonPosition( r.X+r.Width, r.Y+r.Height );
                    }
                }
            }
        } // Move to the control that has an error and show the balloon tip.


        /// <summary>
        /// Bit flags so one call can report both sides at once, e.g. SourceError | CompareError =
        /// 3.
        /// </summary>
        [Flags]
        private enum eAddMatchControlRows
        {
            NoError = 0x00,
            SourceError = 0x01,
            CompareError = 0x02
        }
        /// <summary>
        /// Builds one nine-cell grid row from the given values, appends it and its expression in
        /// step, and reports which field names were not found in their inputs.
        /// </summary>
        private eAddMatchControlRows AddMatchControlRow( string source_, string compare_, FuzzyMatchingData.MatchObject.eCompareFunction match_, double upper_, double lower_, bool whiteSpace_, QuadeVik.MDSSISSettings.RegularExpression regEx_ )
        { // When the user enters an match field, add a new match rule and empty row
            int pos;
            // Starts clear and collects flags as each side is checked.
            eAddMatchControlRows rc = eAddMatchControlRows.NoError;
            DataGridViewRow dataGridRow;

            dataGridRow = new DataGridViewRow();

            // *** Field
            pos = dataGridRow.Cells.Add( new DataGridViewComboBoxCell() );
            // The placeholder row offers EMPTY_FIELD as its first item; a filled row offers
            // REMOVE_MATCH instead, which dgMatchFields_CellValueChanged treats as a delete
            // request.
            if( source_ == EMPTY_FIELD )
            {
                ((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Add( EMPTY_FIELD );
            }
            else
            {
                ((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Add( REMOVE_MATCH );
            }
            // Lists every virtual input column of the Source input; when the pin is -1 only the
            // first item is offered.
            if( SourcePin >= 0 )
            {
                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 vic = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
                foreach( Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vicField in vic )
                {
                    ((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Add( vicField.Name );
                }
            }
            // A combo cell's value must be one of its items, so a missing name is inserted at the
            // top to keep it visible and the error flag is set.
            if( !((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Contains(source_) )
            {
                ((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Insert( 0, source_ );
                rc |= eAddMatchControlRows.SourceError;
            }
            // Set after the items are filled so the value is already in the list.
            dataGridRow.Cells[pos].Value = source_;

            // *** Compare
            pos = dataGridRow.Cells.Add( new DataGridViewComboBoxCell() );
            // Same list building for the Compare input; there is no EMPTY_FIELD or REMOVE_MATCH
            // item on this side.
            if( ComparePin >= 0 )
            {
                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 vic = ComponentMetaData.InputCollection[ComparePin].GetVirtualInput().VirtualInputColumnCollection;
                foreach( Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vicField in vic )
                {
                    ((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Add( vicField.Name );
                }
            }
            // For the placeholder, compare_ is "" and is not an input column name, so "" is
            // inserted as an item and CompareError is set; the callers discard that result.
            if( !((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Contains(compare_) )
            {
                ((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Insert( 0, compare_ );
                rc |= eAddMatchControlRows.CompareError;
            }
            dataGridRow.Cells[pos].Value = compare_;

            // *** Match Type
            pos = dataGridRow.Cells.Add( new DataGridViewComboBoxCell() );
            // The cast to int[] works because the runtime lets an int-based enum array be read as
            // int[]; each value's display name becomes an item.
            int[] vals = (int[])Enum.GetValues( typeof(FuzzyMatchingData.MatchObject.eCompareFunction)  );
            for( int i = 0; i < vals.Length; i++ )
            {
                ((DataGridViewComboBoxCell)dataGridRow.Cells[pos]).Items.Add( FuzzyMatchingData.MatchObject.CompareFunctionName((FuzzyMatchingData.MatchObject.eCompareFunction)vals[i]) );
            }
            // Shows the display name, which GetMatchControlData turns back into the enum with
            // ParseFunctionName.
            dataGridRow.Cells[pos].Value = FuzzyMatchingData.MatchObject.CompareFunctionName( match_ );

            // *** Upper Threshold
            pos = dataGridRow.Cells.Add( new QuadeVik.MDDataGridViewNumericUpDownCell() );
            ((QuadeVik.MDDataGridViewNumericUpDownCell)dataGridRow.Cells[pos]).DecimalPlaces = 2;
            ((QuadeVik.MDDataGridViewNumericUpDownCell)dataGridRow.Cells[pos]).Minimum = 0;
            ((QuadeVik.MDDataGridViewNumericUpDownCell)dataGridRow.Cells[pos]).Maximum = 100;
            ((QuadeVik.MDDataGridViewNumericUpDownCell)dataGridRow.Cells[pos]).Value = upper_;

            // *** Lower Threshold
            pos = dataGridRow.Cells.Add( new QuadeVik.MDDataGridViewNumericUpDownCell() );
            ((QuadeVik.MDDataGridViewNumericUpDownCell)dataGridRow.Cells[pos]).DecimalPlaces = 2;
            ((QuadeVik.MDDataGridViewNumericUpDownCell)dataGridRow.Cells[pos]).Minimum = 0;
            ((QuadeVik.MDDataGridViewNumericUpDownCell)dataGridRow.Cells[pos]).Maximum = 100;
            ((QuadeVik.MDDataGridViewNumericUpDownCell)dataGridRow.Cells[pos]).Value = lower_;

            // *** Whitespace
            pos = dataGridRow.Cells.Add( new DataGridViewCheckBoxCell() );
            // Stored as a bool so GetMatchControlData's bool.Parse of its text succeeds.
            dataGridRow.Cells[pos].Value = whiteSpace_;

            // *** Search String
            pos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
            // Shows the expression's search text; Table-type expressions make the cell read-only
            // so only the builder can change them.
            dataGridRow.Cells[pos].Value = regEx_.ShowSearchString();
            // Read-only whenever the pattern comes from a table, so typing cannot disturb a table
            // pattern.
            dataGridRow.Cells[pos].ReadOnly = regEx_.Type == QuadeVik.MDSSISSettings.RegularExpression.eType.Table;

            // *** Replace String
            pos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
            // Replace text follows the same read-only rule as the search text.
            dataGridRow.Cells[pos].Value = regEx_.ShowReplaceString();
            // Matches the search cell so both pattern cells lock together.
            dataGridRow.Cells[pos].ReadOnly = regEx_.Type == QuadeVik.MDSSISSettings.RegularExpression.eType.Table;

            // *** Edit
            pos = dataGridRow.Cells.Add( new DataGridViewButtonCell() );

            // The row and its expression are appended together; reversing or skipping either would
            // shift every later pairing.
            dgMatchFields.Rows.Add( dataGridRow );
            // The same object is stored, not a copy, so edits in dgMatchFields_CellValueChanged
            // change it in place.
            RegExRows.Add( regEx_ );

            // The caller decides whether to report the flags; the placeholder calls ignore them.
            return( rc );
        } // When the user enters an match field, add a new match rule and empty row

        /// <summary>
        /// Refreshes the search and replace cells and their read-only state from RegExRows after
        /// the builder replaces a row's expression.
        /// </summary>
        private void UpdateMatchcodeControlRow( int pos_ )
        { // Update Match Code Row
            // Cells 6 and 7 are the search and replace columns.
            dgMatchFields.Rows[pos_].Cells[6].Value = ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[pos_]).ShowSearchString();
            dgMatchFields.Rows[pos_].Cells[6].ReadOnly = ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[pos_]).Type == QuadeVik.MDSSISSettings.RegularExpression.eType.Table;
            dgMatchFields.Rows[pos_].Cells[7].Value = ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[pos_]).ShowReplaceString();
            dgMatchFields.Rows[pos_].Cells[7].ReadOnly = ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[pos_]).Type == QuadeVik.MDSSISSettings.RegularExpression.eType.Table;
        } // Update Match Code Row

        /// <summary>
        /// Removes the grid row and its expression at the same index so later rows stay paired.
        /// </summary>
        private void RemoveMatchcodeControlRow( int pos_ )
        { // Remove Match Code Row
            dgMatchFields.Rows.RemoveAt( pos_ );
            RegExRows.RemoveAt( pos_ );
        } // Remove Match Code Row

        /// <summary>
        /// Opens the editor on the first click instead of the second and, for the three combo
        /// columns, drops the list open straight away.
        /// </summary>
        private void dgMatchFields_CellMouseClick(object sender_, DataGridViewCellMouseEventArgs e_)
        { // When a new cell is selected, immediately enter its editing control for easy data entry
            if( dgMatchFields.CurrentCell != null )
            {
                // BeginEdit(true) selects all of the cell's text as editing starts.
                dgMatchFields.BeginEdit(true);
                if( dgMatchFields.EditingControl != null )
                {
                    // Columns 0, 1 and 2 are the source, compare and match-type combo columns, so
                    // the editing control is a ComboBox there.
                    if( (dgMatchFields.CurrentCell.ColumnIndex == 0) || (dgMatchFields.CurrentCell.ColumnIndex == 1) || (dgMatchFields.CurrentCell.ColumnIndex == 2) )
                    {
                        ((ComboBox)dgMatchFields.EditingControl).DroppedDown = true;
                    }
                }
            }
        } // When a new cell is selected, immediately enter its editing control for easy data entry

        /// <summary>
        /// Reacts to edits in the current cell: filling the placeholder's source appends a new
        /// placeholder, choosing REMOVE_MATCH deletes the row, and editing the search or replace
        /// text updates the row's expression.
        /// </summary>
        private void dgMatchFields_CellValueChanged(object sender_, DataGridViewCellEventArgs e_)
        { // When any cell is changed, add a new row if needed or remove rows as requested or update rows as appropriate
            // Returns during grid setup, when values change with no current row or cell.
            if( dgMatchFields.CurrentRow == null || dgMatchFields.CurrentCell == null )
            {
                return;
            }
            // Only the last row is the placeholder; once its source becomes a real column, its
            // first item is turned into REMOVE_MATCH and a fresh placeholder is added below.
            if( dgMatchFields.CurrentRow.Index == dgMatchFields.RowCount-1 && dgMatchFields.CurrentCell.ColumnIndex == 0 && dgMatchFields.CurrentRow.Cells[0].Value.ToString() != EMPTY_FIELD )
            {
                ((DataGridViewComboBoxCell)dgMatchFields.CurrentRow.Cells[0]).Items[0] = REMOVE_MATCH;
                // Built from the current settings defaults, the same as the placeholder added in
                // SetMatchControlData.
                AddMatchControlRow( EMPTY_FIELD, "", FuzzyMatchingData.MatchObject.eCompareFunction.None, Settings.DefaultUpperThreshold, Settings.DefaultLowerThreshold, Settings.DefaultWhiteSpace, Settings.DefaultRegEx );
            }
            else if( dgMatchFields.CurrentCell.ColumnIndex == 0 && dgMatchFields.CurrentRow.Cells[0].Value.ToString() == REMOVE_MATCH )
            {
                // Removing here keeps RegExRows in step; the placeholder cannot reach this branch
                // because its first item is EMPTY_FIELD.
                RemoveMatchcodeControlRow( dgMatchFields.CurrentRow.Index );
            }
            else if( dgMatchFields.CurrentRow.Index < dgMatchFields.RowCount && dgMatchFields.CurrentCell.ColumnIndex == 6 )
            {
                ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[dgMatchFields.CurrentRow.Index]).Search = "";
                // The search text is reset first so an emptied cell, whose value is null, leaves
                // "" instead of the old text.
                if( dgMatchFields.CurrentRow.Cells[6].Value != null )
                {
                    ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[dgMatchFields.CurrentRow.Index]).Search = dgMatchFields.CurrentRow.Cells[6].Value.ToString();
                }
            }
            else if( dgMatchFields.CurrentRow.Index < dgMatchFields.RowCount && dgMatchFields.CurrentCell.ColumnIndex == 7 )
            {
                ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[dgMatchFields.CurrentRow.Index]).Replace = "";
                // Same reset-then-copy for the replace text.
                if( dgMatchFields.CurrentRow.Cells[7].Value != null )
                {
                    ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[dgMatchFields.CurrentRow.Index]).Replace = dgMatchFields.CurrentRow.Cells[7].Value.ToString();
                }
            }
        } // When any cell is changed, add a new row if needed or remove rows as requested or update rows as appropriate

        /// <summary>
        /// Remove is enabled only on a filled row; the placeholder, whose source is EMPTY_FIELD,
        /// cannot be removed.
        /// </summary>
        private void dgMatchFields_CellEnter( object sender_, DataGridViewCellEventArgs e_ )
        { // When any cell is entered, make the Remove Match Code Button enabled/disabled as appropriate
            // Also called with null arguments from SetMatchControlData, which is why it reads the
            // grid state instead of the event args.
            bnRemove.Enabled = (dgMatchFields.CurrentRow != null && dgMatchFields.CurrentCell != null && dgMatchFields.CurrentRow.Cells[0].Value.ToString() != EMPTY_FIELD);
        } // When any cell is entered, make the Remove Match Code Button enabled/disabled as appropriate

        /// <summary>
        /// Column 8 is the edit button; the builder works on the row's expression, and only an OK
        /// result replaces the RegExRows entry and refreshes the pattern cells.
        /// </summary>
        private void dgMatchFields_CellContentClick( object sender_, DataGridViewCellEventArgs e_ )
        { // When the Edit button is clicked, launch the Regular Expression Builder form
            // RowIndex is -1 for a header click, which passes this check, but header clicks carry
            // no button content.
            if( e_.RowIndex < dgMatchFields.RowCount )
            {
                if( e_.ColumnIndex == 8 )
                {
                    // A new builder form per click, given the connections and the shared settings.
                    QuadeVik.MDRegExBuilderForm regExBuilder = new QuadeVik.MDRegExBuilderForm( Connections, Settings );
                    regExBuilder.SetRegularExpression( (QuadeVik.MDSSISSettings.RegularExpression)RegExRows[e_.RowIndex] );
                    regExBuilder.SetHelpURL( QuadeVik.MDHelpUrlsLoc.FuzzyMatchHtm );
                    Settings.SetWindowPos( regExBuilder, FuzzyMatchingSettings.eForms.RegExBuilder );
                    // On Cancel the old expression is kept, since nothing is written back.
                    if( regExBuilder.ShowDialog() == DialogResult.OK )
                    {
                        // The builder returns a new object, which replaces the old entry at the
                        // same index.
                        RegExRows[e_.RowIndex] = regExBuilder.GetRegularExpression();
                        UpdateMatchcodeControlRow( e_.RowIndex );
                    }
                    // The window position is saved whatever the result, so the builder reopens
                    // where it was left.
                    Settings.SaveWindowPos( regExBuilder, FuzzyMatchingSettings.eForms.RegExBuilder );
                }
            }
        } // When the Edit button is clicked, launch the Regular Expression Builder form

        /// <summary>
        /// Double-clicking a search or replace cell opens the same builder as the edit button, but
        /// with the help file set by SetHelpFile rather than the help URL.
        /// </summary>
        private void dgMatchFields_CellContentDoubleClick( object sender_, DataGridViewCellEventArgs e_ )
        { // When the editable search/replace fields are double-clicked, edit these fields through the Expression Builder
            if( e_.RowIndex < dgMatchFields.RowCount )
            {
                // Columns 6 and 7 are the search and replace text cells.
                if( e_.ColumnIndex == 6 || e_.ColumnIndex == 7 )
                {
                    // Double-click editing opens only for Expression patterns. Table patterns use the
                    // edit button.
                    if( ((QuadeVik.MDSSISSettings.RegularExpression)RegExRows[e_.RowIndex]).Type == QuadeVik.MDSSISSettings.RegularExpression.eType.Expression )
                    {
                        QuadeVik.MDRegExBuilderForm regExBuilder = new QuadeVik.MDRegExBuilderForm( Connections, Settings );
                        regExBuilder.SetRegularExpression( (QuadeVik.MDSSISSettings.RegularExpression)RegExRows[e_.RowIndex] );
                        regExBuilder.SetHelpFile( Settings.PDFFile );
                        Settings.SetWindowPos( regExBuilder, FuzzyMatchingSettings.eForms.RegExBuilder );
                        if( regExBuilder.ShowDialog() == DialogResult.OK )
                        {
                            RegExRows[e_.RowIndex] = regExBuilder.GetRegularExpression();
                            UpdateMatchcodeControlRow( e_.RowIndex );
                        }
                        Settings.SaveWindowPos( regExBuilder, FuzzyMatchingSettings.eForms.RegExBuilder );
                    }
                }
            }
        } // When the editable search/replace fields are double-clicked, edit these fields through the Expression Builder

        /// <summary>
        /// Handling the event without action stops DataGridView from showing its own error dialog,
        /// e.g. when a combo value is not one of its items.
        /// </summary>
        private void dgMatchFields_DataError(object sender_, DataGridViewDataErrorEventArgs e_)
        { // When a datagrid has an error, ignore it.
            // There's a small problem that occurs if a column must currently have a valid value
            // and you leave the cell.  This should help minimize that.
        } // When a datagrid has an error, ignore it.

        /// <summary>
        /// Removes the current row unless it is the last, which is always the placeholder;
        /// RowCount-1 is the placeholder index.
        /// </summary>
        private void bnRemove_Click( object sender_, EventArgs e_ )
        { // When the Remove button is clicked, remove the matchcode control set.
            if( dgMatchFields.CurrentRow.Index < dgMatchFields.RowCount-1 )	// don't remove when at the end.
            {
                RemoveMatchcodeControlRow( dgMatchFields.CurrentRow.Index );
            }
        } // When the Remove button is clicked, remove the matchcode control set.

        /// <summary>
        /// Loads the Community Edition page in the user's default web browser when the link "You are currently 
        /// using the Community Edition of this component" is clicked.
        /// </summary>
        private void lkCommunityEdition_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e ) 
        {
            // Link was visited by the user, so change its color to indicate a visitation.
            lkCommunityEdition.Links[ lkCommunityEdition.Links.IndexOf( e.Link ) ].Visited = true;

            // Navigate to a URL.
            System.Diagnostics.Process.Start( QuadeVik.MDHelpUrlsLoc.CommunityEditionHtm );
        }
        #endregion
        #endregion

        #region Methods for the "Options" tab
        /// <summary>
        /// Runs from SecondaryInitialization once both inputs are known to be attached.
        /// </summary>
        private void InitializeOptionControls()
        { // Configure Tab Options Tab
            // Transfer data from Data to Controls
            SetOptionControlData();
        } // Configure Tab Options Tab

        /// <summary>
        /// Copies the output column name, threshold logic, average thresholds, minimum count and
        /// eight diagnostic field settings from Data, then runs each enable handler to match the
        /// new state.
        /// </summary>
        private void SetOptionControlData()
        { // Set Tab Options Tab Controls with data from Data
            // OutputFields[0] holds the match percentage column; only that entry is edited on this
            // form.
            edMatchResult.Text = Data.Match.OutputFields[0].FieldName;   

            // Exactly one radio ends up checked when ThresholdLogic is one of the four values;
            // otherwise none is.
            rbAllMatch.Checked = Data.Match.ThresholdLogic == FuzzyMatchingData.MatchObject.eThresholdLogic.AllExceed;     
            rbAnyMatch.Checked = Data.Match.ThresholdLogic == FuzzyMatchingData.MatchObject.eThresholdLogic.AnyExceed;
            rbAverageMatch.Checked = Data.Match.ThresholdLogic == FuzzyMatchingData.MatchObject.eThresholdLogic.AverageExceed;
            rbAtLeastMatch.Checked = Data.Match.ThresholdLogic == FuzzyMatchingData.MatchObject.eThresholdLogic.AtLeastExceed;
            // The thresholds are doubles in Data and decimals in the controls; values outside a
            // control's range would throw on assignment.
            edAvgUpper.Value = (decimal)Data.Match.AvgUpperThreshold;
            edAvgLower.Value = (decimal)Data.Match.AvgLowerThreshold;
            edAtLeastMatch.Value = Data.Match.MinimalComparisons;

            // DiagnosticFields indexes 0–7 map to percentage, comparison type, search pattern,
            // replace pattern, source column name, compare column name, source contents and
            // compare contents, in the same order as GetOptionControlData.
            cbDiagnosticPercentage.Checked = Data.Match.DiagnosticFields[0].Output;
            edDiagnosticPercentage.Text = Data.Match.DiagnosticFields[0].FieldName;
            cbDiagnosticComparison.Checked = Data.Match.DiagnosticFields[1].Output;
            edDiagnosticComparison.Text = Data.Match.DiagnosticFields[1].FieldName;
            cbDiagnosticSearchPattern.Checked = Data.Match.DiagnosticFields[2].Output;
            edDiagnosticSearchPattern.Text = Data.Match.DiagnosticFields[2].FieldName;
            cbDiagnosticReplacePattern.Checked = Data.Match.DiagnosticFields[3].Output;
            edDiagnosticReplacePattern.Text = Data.Match.DiagnosticFields[3].FieldName;
            cbDiagnosticSourceField.Checked = Data.Match.DiagnosticFields[4].Output;
            edDiagnosticSourceField.Text = Data.Match.DiagnosticFields[4].FieldName;
            cbDiagnosticCompareField.Checked = Data.Match.DiagnosticFields[5].Output;
            edDiagnosticCompareField.Text = Data.Match.DiagnosticFields[5].FieldName;
            cbDiagnosticSource.Checked = Data.Match.DiagnosticFields[6].Output;
            edDiagnosticSource.Text = Data.Match.DiagnosticFields[6].FieldName;
            cbDiagnosticCompare.Checked = Data.Match.DiagnosticFields[7].Output;
            edDiagnosticCompare.Text = Data.Match.DiagnosticFields[7].FieldName;

            // Setting Checked to the value it already had raises no CheckedChanged event, so the
            // handlers are called directly to bring the enabled states in line.
            rbThresholdLogic_CheckedChanged( null, null );
            cbDiagnosticPercentage_CheckedChanged( null, null );
            cbDiagnosticComparison_CheckedChanged( null, null );
            cbDiagnosticSearchPattern_CheckedChanged( null, null );
            cbDiagnosticReplacePattern_CheckedChanged( null, null );
            cbDiagnosticSourceField_CheckedChanged( null, null );
            cbDiagnosticCompareField_CheckedChanged( null, null );
            cbDiagnosticSource_CheckedChanged( null, null );
            cbDiagnosticCompare_CheckedChanged( null, null );
        } // Set Tab Options Tab Controls with data from Data

        /// <summary>
        /// Reverse of SetOptionControlData, writing the controls into Data using the same field
        /// indexes.
        /// </summary>
        private void GetOptionControlData()
        { // Get Tab Options Tab Controls and store in Data
            Data.Match.OutputFields[0].FieldName = edMatchResult.Text;

            // Adds 0, 1, 2 or 3 for the checked radio, so eThresholdLogic values must follow this
            // order: e.g. only rbAverageMatch checked gives 2; all-match and no radio both give 0.
            Data.Match.ThresholdLogic = (FuzzyMatchingData.MatchObject.eThresholdLogic)(	(rbAllMatch.Checked ? 0 : 0) +
                                                                            (rbAnyMatch.Checked ? 1 : 0) +
                                                                            (rbAverageMatch.Checked ? 2 : 0) +
                                                                            (rbAtLeastMatch.Checked ? 3 : 0) );
            Data.Match.AvgUpperThreshold = (double)edAvgUpper.Value;
            Data.Match.AvgLowerThreshold = (double)edAvgLower.Value;
            // NumericUpDown values are decimal and are cast to int, dropping any fraction.
            Data.Match.MinimalComparisons = (int)edAtLeastMatch.Value;

            Data.Match.DiagnosticFields[0].Output = cbDiagnosticPercentage.Checked;
            Data.Match.DiagnosticFields[0].FieldName = edDiagnosticPercentage.Text;
            Data.Match.DiagnosticFields[1].Output = cbDiagnosticComparison.Checked;
            Data.Match.DiagnosticFields[1].FieldName = edDiagnosticComparison.Text;
            Data.Match.DiagnosticFields[2].Output = cbDiagnosticSearchPattern.Checked;
            Data.Match.DiagnosticFields[2].FieldName = edDiagnosticSearchPattern.Text;
            Data.Match.DiagnosticFields[3].Output = cbDiagnosticReplacePattern.Checked;
            Data.Match.DiagnosticFields[3].FieldName = edDiagnosticReplacePattern.Text;
            Data.Match.DiagnosticFields[4].Output = cbDiagnosticSourceField.Checked;
            Data.Match.DiagnosticFields[4].FieldName = edDiagnosticSourceField.Text;
            Data.Match.DiagnosticFields[5].Output = cbDiagnosticCompareField.Checked;
            Data.Match.DiagnosticFields[5].FieldName = edDiagnosticCompareField.Text;
            Data.Match.DiagnosticFields[6].Output = cbDiagnosticSource.Checked;
            Data.Match.DiagnosticFields[6].FieldName = edDiagnosticSource.Text;
            Data.Match.DiagnosticFields[7].Output = cbDiagnosticCompare.Checked;
            Data.Match.DiagnosticFields[7].FieldName = edDiagnosticCompare.Text;
        } // Get Tab Options Tab Controls and store in Data

        /// <summary>
        /// Switches to the Advanced Options tab, then focuses and shows the balloon on the control
        /// whose name matches the error; an unmatched name only switches the tab.
        /// </summary>
        private void SetOptionControlError( QuadeVik.MDSSISDataStore.ErrorInfo error_ )
        { // Move to the control that has an error and show the balloon tip.
            // Names match the designer control names, which is what ErrorInfo.Control is compared
            // against.
            ErrorControl[] controls = {
                new ErrorControl { ControlName="edMatchResult", Control=edMatchResult },
                new ErrorControl { ControlName="edAvgUpper", Control=edAvgUpper },
                new ErrorControl { ControlName="edAvgLower", Control=edAvgLower },
                new ErrorControl { ControlName="edAtLeastMatch", Control=edAtLeastMatch },
                new ErrorControl { ControlName="edDiagnosticPercentage", Control=edDiagnosticPercentage },
                new ErrorControl { ControlName="edDiagnosticComparison", Control=edDiagnosticComparison },
                new ErrorControl { ControlName="edDiagnosticSearchPattern", Control=edDiagnosticSearchPattern },
                new ErrorControl { ControlName="edDiagnosticReplacePattern", Control=edDiagnosticReplacePattern },
                new ErrorControl { ControlName="edDiagnosticSourceField", Control=edDiagnosticSourceField },
                new ErrorControl { ControlName="edDiagnosticCompareField", Control=edDiagnosticCompareField },
                new ErrorControl { ControlName="edDiagnosticSource", Control=edDiagnosticSource },
                new ErrorControl { ControlName="edDiagnosticCompare", Control=edDiagnosticCompare }
            };

            // Tab index 1 is the Advanced Options page.
            tcTabControl.SelectedIndex = 1;		// Options tab.
            for( int i = 0; i < controls.Length; i++ )
            {
                // Exact, case-sensitive comparison of names.
                if( controls[i].ControlName == error_.Control )
                {
                    controls[i].Control.Focus();
                    ShowBalloon( controls[i].Control, error_.ShortMessage, error_.LongMessage );
                }
            }
        } // Move to the control that has an error and show the balloon tip.

        /// <summary>
        /// Enables the minimum-count input only for "at least" and the two average thresholds only
        /// for average logic, then sets the explanation label.
        /// </summary>
        private void rbThresholdLogic_CheckedChanged( object sender_, EventArgs e_ )
        { // Threshold radio buttons event handler
            stAtLeastMatch.Enabled = rbAtLeastMatch.Checked;
            edAtLeastMatch.Enabled = rbAtLeastMatch.Checked;
            stAvgUpper.Enabled = rbAverageMatch.Checked;
            edAvgUpper.Enabled = rbAverageMatch.Checked;
            stAvgLower.Enabled = rbAverageMatch.Checked;
            edAvgLower.Enabled = rbAverageMatch.Checked;

            // More than two rows means at least two real comparisons plus the trailing
            // placeholder; with one comparison, two rows, the label is cleared.
            if( rbAllMatch.Checked && dgMatchFields.Rows.Count > 2 )
            {
                stMatchPercentageCalculation.Text = "[Calculated as the average of all Matches]";
            }
            else if( rbAnyMatch.Checked && dgMatchFields.Rows.Count > 2 )
            {
                stMatchPercentageCalculation.Text = "[Calculated as the average of all Matches meeting the threshold]";
            }
            else if( rbAverageMatch.Checked && dgMatchFields.Rows.Count > 2 )
            {
                stMatchPercentageCalculation.Text = "[Calculated as the average of all Matches]";
            }
            else if( rbAtLeastMatch.Checked && dgMatchFields.Rows.Count > 2 )
            {
                stMatchPercentageCalculation.Text = "[Calculated as the average of all Matches meeting the threshold]";
            }
            else
            {
                // Also reached when no radio is checked.
                stMatchPercentageCalculation.Text = "";
            }
        } // Threshold radio buttons event handler

        /// <summary>
        /// Each diagnostic checkbox enables its name box only while checked.
        /// </summary>
        private void cbDiagnosticPercentage_CheckedChanged( object sender_, EventArgs e_ )
        { // Enable/Disable fields depending on checkbox status
            edDiagnosticPercentage.Enabled = cbDiagnosticPercentage.Checked;
        } // Enable/Disable fields depending on checkbox status

        private void cbDiagnosticComparison_CheckedChanged( object sender_, EventArgs e_ )
        { // Enable/Disable fields depending on checkbox status
            edDiagnosticComparison.Enabled = cbDiagnosticComparison.Checked;
        } // Enable/Disable fields depending on checkbox status

        private void cbDiagnosticSearchPattern_CheckedChanged( object sender_, EventArgs e_ )
        { // Enable/Disable fields depending on checkbox status
            edDiagnosticSearchPattern.Enabled = cbDiagnosticSearchPattern.Checked;
        } // Enable/Disable fields depending on checkbox status

        private void cbDiagnosticReplacePattern_CheckedChanged( object sender_, EventArgs e_ )
        { // Enable/Disable fields depending on checkbox status
            edDiagnosticReplacePattern.Enabled = cbDiagnosticReplacePattern.Checked;
        } // Enable/Disable fields depending on checkbox status

        private void cbDiagnosticSourceField_CheckedChanged(object sender, EventArgs e)
        { // Enable/Disable fields depending on checkbox status
            edDiagnosticSourceField.Enabled = cbDiagnosticSourceField.Checked;
        } // Enable/Disable fields depending on checkbox status

        private void cbDiagnosticCompareField_CheckedChanged(object sender, EventArgs e)
        { // Enable/Disable fields depending on checkbox status
            edDiagnosticCompareField.Enabled = cbDiagnosticCompareField.Checked;
        } // Enable/Disable fields depending on checkbox status

        private void cbDiagnosticSource_CheckedChanged( object sender_, EventArgs e_ )
        { // Enable/Disable fields depending on checkbox status
            edDiagnosticSource.Enabled = cbDiagnosticSource.Checked;
        } // Enable/Disable fields depending on checkbox status

        private void cbDiagnosticCompare_CheckedChanged( object sender_, EventArgs e_ )
        { // Enable/Disable fields depending on checkbox status
            edDiagnosticCompare.Enabled = cbDiagnosticCompare.Checked;
        } // Enable/Disable fields depending on checkbox status
        #endregion

        #region Methods for the "Source Pass-Through" tab
        /// <summary>
        /// Builds one seven-cell row per Source input column, matching the designer column order,
        /// then marks the checkboxes from Data; SourcePin is safe to index here because
        /// SecondaryInitialization checked it first.
        /// </summary>
        private void InitializeSourcePassThroughControls()
        {
            int	cellPos;
            DataGridViewRow dataGridRow;

            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 vic = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
            foreach( Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vicField in vic )
            {
                dataGridRow = new DataGridViewRow();

                // Cell 0 is the pass-through checkbox, left unset until
                // SetSourcePassThroughControlData fills it.
                dataGridRow.Cells.Add( new QuadeVik.MDDataGridViewCheckBoxCell() );

                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.Name;

                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                // The usage cell starts blank; SourcePassThroughTabClicked fills it when the tab
                // is opened or on OK.
                dataGridRow.Cells[cellPos].Value = "";

                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                // Type, length, precision and scale are shown as text only; the columns are
                // read-only in the designer.
                dataGridRow.Cells[cellPos].Value = vicField.DataType.ToString();

                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.Length.ToString();
                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.Precision.ToString();
                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.Scale.ToString();

                dgSourcePT.Rows.Add( dataGridRow );
            }

            // Transfer data from Data to Controls
            SetSourcePassThroughControlData();
        }

        /// <summary>
        /// Checks the boxes of the pass-through fields and clears the others, so a reload onto a
        /// filled grid leaves no extra fields checked.
        /// </summary>
        private void SetSourcePassThroughControlData()
        { // Set Pass-Through Controls with data from Data
            // Row order matches the input columns, and each name in cell 1 decides whether its box
            // is ticked.
            edSourcePTPrefix.Text = Data.SourcePassThru.PassThroughPrefix;
            // Setting both true and false means a reload from a file or DSN onto the same rows
            // leaves nothing stale.
            for( int i = 0; i < dgSourcePT.Rows.Count; i++ )
            {
                if( Data.SourcePassThru.IsPassThroughField( dgSourcePT.Rows[i].Cells[1].Value.ToString() ) )
                {
                    dgSourcePT.Rows[i].Cells[0].Value = true;
                }
                else
                {
                    dgSourcePT.Rows[i].Cells[0].Value = false;
                }
            }
        } // Set Pass-Through Controls with data from Data

        /// <summary>
        /// Rebuilds Data's source pass-through list from ticked, editable rows.
        /// </summary>
        private void GetSourcePassThroughControlData()
        { // Get data from Pass-Through controls and store in Data
            Data.SourcePassThru.PassThroughPrefix = edSourcePTPrefix.Text;
            // Cleared first so unticked columns drop out.
            Data.SourcePassThru.ClearPassThroughFields();
            for( int i = 0; i < dgSourcePT.Rows.Count; i++ )
            {
                // The null check covers a cell that was never set; read-only rows are left out
                // even when ticked.
                if( dgSourcePT.Rows[i].Cells[0].Value != null && (bool)dgSourcePT.Rows[i].Cells[0].Value && (!((DataGridViewCheckBoxCell)dgSourcePT.Rows[i].Cells[0]).ReadOnly) )
                {
                    Data.SourcePassThru.AddPassThroughField( dgSourcePT.Rows[i].Cells[1].Value.ToString() );
                }
            }
        } // Get data from Pass-Through controls and store in Data

        /// <summary>
        /// Switches to the source pass-through tab; a prefix error focuses the text box, and a grid
        /// error such as "dgSourcePT:4" selects row 4's checkbox and moves the balloon beside it.
        /// </summary>
        private void SetSourcePassThroughControlError( QuadeVik.MDSSISDataStore.ErrorInfo error_ )
        { // Move to the control that has an error and show the balloon tip.
            // Tab index 2 is the source pass-through page.
            tcTabControl.SelectedIndex = 2;
            if( error_.Control == "edSourcePTPrefix" )
            {
                edSourcePTPrefix.Focus();
                ShowBalloon( edSourcePTPrefix, error_.ShortMessage, error_.LongMessage );
            }
            else if( error_.Control.Substring(0,10) == "dgSourcePT" )
            {
                // The part after the colon is the row number; the column is always the checkbox in
                // cell 0.
                string[] s = error_.Control.Split( new char[] {':'} );
                dgSourcePT.Focus();
                ShowBalloon( dgSourcePT, error_.ShortMessage, error_.LongMessage );
                if( s.Length >= 2 )
                {
                    int row = int.Parse( s[1] );
                    // Guards against a row number from a stale error list.
                    if( row < dgSourcePT.RowCount )
                    {
                        dgSourcePT.Rows[row].Cells[0].Selected = true;
                        Rectangle r = dgSourcePT.RectangleToScreen( dgSourcePT.GetCellDisplayRectangle( 0, row, true ) );
                        Balloon.SetBalloonPosition( r.X+r.Width, r.Y+r.Height );
                    }
                }
            }
        } // Move to the control that has an error and show the balloon tip.

        /// <summary>
        /// Read-only rows keep their value; the others are ticked.
        /// </summary>
        private void bnSourcePTCheckAll_Click(object sender_, EventArgs e_)
        { // Check all source pass-through fields
            for( int i = 0; i < dgSourcePT.Rows.Count; i++ )
            {
                if( !dgSourcePT.Rows[i].Cells[0].ReadOnly )
                {
                    dgSourcePT.Rows[i].Cells[0].Value = true;
                }
            }
        } // Check all source pass-through fields

        /// <summary>
        /// Read-only rows keep their value; the others are cleared.
        /// </summary>
        private void bnSourcePTCheckNone_Click(object sender_, EventArgs e_)
        { // Check none of the source pass-through fields
            for( int i = 0; i < dgSourcePT.Rows.Count; i++ )
            {
                if( !dgSourcePT.Rows[i].Cells[0].ReadOnly )
                {
                    dgSourcePT.Rows[i].Cells[0].Value = false;
                }
            }
        } // Check none of the source pass-through fields

        /// <summary>
        /// Pulls all control values into Data first so the usage column shows the match grid as
        /// currently edited, then labels each source column with the comparison using it or
        /// "Unused".
        /// </summary>
        private void SourcePassThroughTabClicked()
        { // Update the usage
            string	strField;

            // Without this step, comparisons added since the last save would not show up in the
            // usage text.
            GetControlData();
            for( int i = 0; i < dgSourcePT.Rows.Count; i++ )
            {
                // IsSourceField returns the related field text through strField, shown after
                // "Match: ".
                if( Data.Match.IsSourceField(dgSourcePT.Rows[i].Cells[1].Value.ToString(),out strField) )
                {
                    dgSourcePT.Rows[i].Cells[2].Value = "Match: " + strField;
                    ((DataGridViewCheckBoxCell)dgSourcePT.Rows[i].Cells[0]).ReadOnly = false;
                }
                else
                {
                    // Both branches leave the checkbox editable, so any column can be passed
                    // through.
                    dgSourcePT.Rows[i].Cells[2].Value = "Unused";
                    ((DataGridViewCheckBoxCell)dgSourcePT.Rows[i].Cells[0]).ReadOnly = false;
                }
            }
        } // Update the usage
        #endregion

        #region Methods for the "Compare Pass-Through" tab
        /// <summary>
        /// Mirror of InitializeSourcePassThroughControls for the Compare input, indexed by
        /// ComparePin, which SecondaryInitialization has already checked.
        /// </summary>
        private void InitializeComparePassThroughControls()
        {
            int				cellPos;
            DataGridViewRow		dataGridRow;

            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 vic = ComponentMetaData.InputCollection[ComparePin].GetVirtualInput().VirtualInputColumnCollection;
            foreach( Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vicField in vic )
            {
                dataGridRow = new DataGridViewRow();

                // Cell 0 is the pass-through checkbox, filled by SetComparePassThroughControlData.
                dataGridRow.Cells.Add( new QuadeVik.MDDataGridViewCheckBoxCell() );

                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.Name;

                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                // Blank until ComparePassThroughTabClicked writes the usage text.
                dataGridRow.Cells[cellPos].Value = "";

                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.DataType.ToString();

                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.Length.ToString();
                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.Precision.ToString();
                cellPos = dataGridRow.Cells.Add( new DataGridViewTextBoxCell() );
                dataGridRow.Cells[cellPos].Value = vicField.Scale.ToString();

                dgComparePT.Rows.Add( dataGridRow );
            }

            // Transfer data from Data to Controls
            SetComparePassThroughControlData();
        }

        /// <summary>
        /// Ticks exactly the rows whose column name Data lists as a compare pass-through field and
        /// clears the rest.
        /// </summary>
        private void SetComparePassThroughControlData()
        { // Set Pass-Through Controls with data from Data
            // Prefix text and checkboxes are both refreshed so a reload fully replaces the tab.
            edComparePTPrefix.Text = Data.ComparePassThru.PassThroughPrefix;
            for( int i = 0; i < dgComparePT.Rows.Count; i++ )
            {
                if( Data.ComparePassThru.IsPassThroughField( dgComparePT.Rows[i].Cells[1].Value.ToString() ) )
                {
                    dgComparePT.Rows[i].Cells[0].Value = true;
                }
                else
                {
                    dgComparePT.Rows[i].Cells[0].Value = false;
                }
            }
        } // Set Pass-Through Controls with data from Data

        /// <summary>
        /// Rebuilds Data's compare pass-through list from ticked, editable rows, clearing it first.
        /// </summary>
        private void GetComparePassThroughControlData()
        { // Get data from Pass-Through controls and store in Data
            Data.ComparePassThru.PassThroughPrefix = edComparePTPrefix.Text;
            Data.ComparePassThru.ClearPassThroughFields();
            for( int i = 0; i < dgComparePT.Rows.Count; i++ )
            {
                // Skips unset cells and read-only rows, as on the source side.
                if( dgComparePT.Rows[i].Cells[0].Value != null && (bool)dgComparePT.Rows[i].Cells[0].Value && (!((DataGridViewCheckBoxCell)dgComparePT.Rows[i].Cells[0]).ReadOnly) )
                {
                    Data.ComparePassThru.AddPassThroughField( dgComparePT.Rows[i].Cells[1].Value.ToString() );
                }
            }
        } // Get data from Pass-Through controls and store in Data

        /// <summary>
        /// Compare-side version of the source error handler: tab 3, the prefix box or a
        /// "dgComparePT:row" grid key.
        /// </summary>
        private void SetComparePassThroughControlError( QuadeVik.MDSSISDataStore.ErrorInfo error_ )
        { // Move to the control that has an error and show the balloon tip.
            tcTabControl.SelectedIndex = 3;
            if( error_.Control == "edComparePTPrefix" )
            {
                edComparePTPrefix.Focus();
                ShowBalloon( edComparePTPrefix, error_.ShortMessage, error_.LongMessage );
            }
            else if( error_.Control.Substring(0,11) == "dgComparePT" )
            {
                // The row number follows the colon; the checkbox in cell 0 is selected.
                string[] s = error_.Control.Split( new char[] {':'} );
                dgComparePT.Focus();
                ShowBalloon( dgComparePT, error_.ShortMessage, error_.LongMessage );
                if( s.Length >= 2 )
                {
                    int row = int.Parse( s[1] );
                    // Ignores a row number beyond the grid.
                    if( row < dgComparePT.RowCount )
                    {
                        dgComparePT.Rows[row].Cells[0].Selected = true;
                        Rectangle r = dgComparePT.RectangleToScreen( dgComparePT.GetCellDisplayRectangle( 0, row, true ) );
                        Balloon.SetBalloonPosition( r.X+r.Width, r.Y+r.Height );
                    }
                }
            }
        } // Move to the control that has an error and show the balloon tip.

        /// <summary>
        /// Ticks every editable compare row.
        /// </summary>
        private void bnComparePTCheckAll_Click(object sender_, EventArgs e_)
        { // Check all compare pass-through fields
            for( int i = 0; i < dgComparePT.Rows.Count; i++ )
            {
                if( !dgComparePT.Rows[i].Cells[0].ReadOnly )
                {
                    dgComparePT.Rows[i].Cells[0].Value = true;
                }
            }
        } // Check all compare pass-through fields

        /// <summary>
        /// Clears every editable compare row.
        /// </summary>
        private void bnComparePTCheckNone_Click(object sender_, EventArgs e_)
        { // Check none of the compare pass-through fields
            for( int i = 0; i < dgComparePT.Rows.Count; i++ )
            {
                if( !dgComparePT.Rows[i].Cells[0].ReadOnly )
                {
                    dgComparePT.Rows[i].Cells[0].Value = false;
                }
            }
        } // Check none of the compare pass-through fields

        /// <summary>
        /// Copies the controls into Data, then labels each compare column with its use in the match
        /// grid or "Unused".
        /// </summary>
        private void ComparePassThroughTabClicked()
        { // Update the usage
            string	strField;

            // Needed so IsCompareField sees unsaved grid edits.
            GetControlData();
            for( int i = 0; i < dgComparePT.Rows.Count; i++ )
            {
                // strField receives the text shown after "Match: ".
                if( Data.Match.IsCompareField(dgComparePT.Rows[i].Cells[1].Value.ToString(),out strField) )
                {
                    dgComparePT.Rows[i].Cells[2].Value = "Match: " + strField;
                    ((DataGridViewCheckBoxCell)dgComparePT.Rows[i].Cells[0]).ReadOnly = false;
                }
                else
                {
                    // The checkbox stays editable in both branches.
                    dgComparePT.Rows[i].Cells[2].Value = "Unused";
                    ((DataGridViewCheckBoxCell)dgComparePT.Rows[i].Cells[0]).ReadOnly = false;
                }
            }
        } // Update the usage
        #endregion

        #region Methods to handle the menu bar
        /// <summary>
        /// Opens the advanced configuration form on the shared settings; on OK it rebuilds the
        /// placeholder row from the possibly new defaults and, if the license text changed, retests
        /// it to show or hide the notice link.
        /// </summary>
        private void mmAdvancedConfiguration_Click( object sender_, EventArgs e_ )
        { // Display the configuration screen
            // Kept so a change can be detected; the form may replace Settings through the ref
            // argument.
            string origLicense = Settings.License;

            AdvancedConfigurationForm configuration = new AdvancedConfigurationForm( Connections, ref Settings );
            // Restores the saved position of the dialog before showing it.
            Settings.SetWindowPos( configuration, FuzzyMatchingSettings.eForms.AdvancedConfiguration );
            if( configuration.ShowDialog() == DialogResult.OK )
            {
                // The placeholder row is replaced so it picks up any new default thresholds,
                // whitespace or pattern. The last grid row must be the placeholder.
                RemoveMatchcodeControlRow( dgMatchFields.RowCount-1 );
                // The old placeholder, always the last row, has just been removed, so this keeps
                // exactly one trailing placeholder; the grid always has one by then since
                // SetMatchControlData adds it.
                AddMatchControlRow( EMPTY_FIELD, "", FuzzyMatchingData.MatchObject.eCompareFunction.None, Settings.DefaultUpperThreshold, Settings.DefaultLowerThreshold, Settings.DefaultWhiteSpace, Settings.DefaultRegEx );

                // Without a license change the notice is left as it was.
                if( origLicense != Settings.License )
                {
                    FuzzyMatchingSettings.eLicenseTest license = Settings.TestLicense( Settings.License );
                    // Missing or expired shows the notice; any other result, including missing
                    // DLLs, hides it.
                    if( license == FuzzyMatchingSettings.eLicenseTest.LicenseMissing || license == FuzzyMatchingSettings.eLicenseTest.LicenseExpired )
                    {
                        lkCommunityEdition.Visible = true;
                    }
                    else
                    {
                        lkCommunityEdition.Visible = false;
                    }
                }

            }
            // Saved whether the dialog returned OK or not.
            Settings.SaveWindowPos( configuration, FuzzyMatchingSettings.eForms.AdvancedConfiguration );
        } // Display the configuration screen

        /// <summary>
        /// Opens the advanced configuration form with the clicked error set so it can point at the
        /// bad setting; its dialog result is not used.
        /// </summary>
        private void SetAdvancedError( QuadeVik.MDSSISDataStore.ErrorInfo error_ )
        { // Move to the control that has an error and show the balloon tip.
            AdvancedConfigurationForm configuration = new AdvancedConfigurationForm( Connections, ref Settings );
            Settings.SetWindowPos( configuration, FuzzyMatchingSettings.eForms.AdvancedConfiguration );
            configuration.SetError( error_ );
            configuration.ShowDialog();
            Settings.SaveWindowPos( configuration, FuzzyMatchingSettings.eForms.AdvancedConfiguration );
        } // Move to the control that has an error and show the balloon tip.

        /// <summary>
        /// Ticks the menu item matching the stored output type; a type not in the list leaves every
        /// item unticked.
        /// </summary>
        private void SetMenuControlData()
        { // menus
            mmDT_DECIMAL.Checked = (Data.Match.OutputMatchPercentageDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL);
            mmDT_NUMERIC.Checked = (Data.Match.OutputMatchPercentageDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC);
            mmDT_R4.Checked = (Data.Match.OutputMatchPercentageDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
            mmDT_R8.Checked = (Data.Match.OutputMatchPercentageDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
            mmDT_STR.Checked = (Data.Match.OutputMatchPercentageDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR);
            mmDT_TEXT.Checked = (Data.Match.OutputMatchPercentageDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT);
            mmDT_WSTR.Checked = (Data.Match.OutputMatchPercentageDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
            mmDT_NTEXT.Checked = (Data.Match.OutputMatchPercentageDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT);
        } // menus

        /// <summary>
        /// Each type handler follows the same three steps: store the type, let Data change its
        /// numeric output field to match, then retick the menu.
        /// </summary>
        private void mmDT_NUMERIC_Click( object sender_, EventArgs e_ )
        { // Select the output type for the Match Percentage Field
            Data.Match.OutputMatchPercentageDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC;
            // Applies the new type to the match output field in Data; the change reaches the
            // component only when OK saves metadata.
            Data.Match.ChangeNumericFieldType( Data.Match.OutputMatchPercentageDataType );
            // Reticking from Data keeps one tick on the menu.
            SetMenuControlData();
        } // Select the output type for the Match Percentage Field

        private void mmDT_DECIMAL_Click( object sender_, EventArgs e_ )
        { // Select the output type for the Match Percentage Field
            Data.Match.OutputMatchPercentageDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL;
            Data.Match.ChangeNumericFieldType( Data.Match.OutputMatchPercentageDataType );
            SetMenuControlData();
        } // Select the output type for the Match Percentage Field

        private void mmDT_R4_Click( object sender_, EventArgs e_ )
        { // Select the output type for the Match Percentage Field
            Data.Match.OutputMatchPercentageDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4;
            Data.Match.ChangeNumericFieldType( Data.Match.OutputMatchPercentageDataType );
            SetMenuControlData();
        } // Select the output type for the Match Percentage Field

        private void mmDT_R8_Click( object sender_, EventArgs e_ )
        { // Select the output type for the Match Percentage Field
            Data.Match.OutputMatchPercentageDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8;
            Data.Match.ChangeNumericFieldType( Data.Match.OutputMatchPercentageDataType );
            SetMenuControlData();
        } // Select the output type for the Match Percentage Field

        /// <summary>
        /// The STR, TEXT and NTEXT items start hidden in the designer; their handlers follow the
        /// same steps as the visible ones.
        /// </summary>
        private void mmDT_STR_Click( object sender_, EventArgs e_ )
        { // Select the output type for the Match Percentage Field
            Data.Match.OutputMatchPercentageDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR;
            Data.Match.ChangeNumericFieldType( Data.Match.OutputMatchPercentageDataType );
            SetMenuControlData();
        } // Select the output type for the Match Percentage Field

        private void mmDT_TEXT_Click( object sender_, EventArgs e_ )
        { // Select the output type for the Match Percentage Field
            Data.Match.OutputMatchPercentageDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT;
            Data.Match.ChangeNumericFieldType( Data.Match.OutputMatchPercentageDataType );
            SetMenuControlData();
        } // Select the output type for the Match Percentage Field

        private void mmDT_WSTR_Click( object sender_, EventArgs e_ )
        { // Select the output type for the Match Percentage Field
            Data.Match.OutputMatchPercentageDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR;
            Data.Match.ChangeNumericFieldType( Data.Match.OutputMatchPercentageDataType );
            SetMenuControlData();
        } // Select the output type for the Match Percentage Field

        private void mmDT_NTEXT_Click( object sender_, EventArgs e_ )
        { // Select the output type for the Match Percentage Field
            Data.Match.OutputMatchPercentageDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT;
            Data.Match.ChangeNumericFieldType( Data.Match.OutputMatchPercentageDataType );
            SetMenuControlData();
        } // Select the output type for the Match Percentage Field

        /// <summary>
        /// Rebuilds both recent lists from Settings and wires each new item to its click handler;
        /// called after every change to either list.
        /// </summary>
        private void UpdateRecentlyUsedMenus()
        { // Update the Files and DSN Source menus.
            Settings.UpdateRecentlyUsedCfgFileMenu( mmRecentCfg, new EventHandler( mmRecentCfg_Click ) );
            Settings.UpdateRecentlyUsedDSNSourcesMenu( mmRecentDSN, new EventHandler( mmRecentDSN_Click ) );
        } // Update the Files and DSN Source menus.

        /// <summary>
        /// Opens the help page through the shell with the system's default handler.
        /// </summary>
        private void mmHelpContents_Click( object sender_, EventArgs e_ )
        { // Load the help file
            System.Diagnostics.Process.Start( QuadeVik.MDHelpUrlsLoc.FuzzyMatchHtm );
        } // Load the help file

        private void mmHelpWebSite_Click( object sender_, EventArgs e_ )
        { // Navigate to the company web site
            System.Diagnostics.Process.Start( QuadeVik.MDHelpUrlsLoc.NorviraDataHtm );
        } // Navigate to the company web site

        /// <summary>
        /// The About dialog reuses the saved window position like the other dialogs.
        /// </summary>
        private void mmHelpAbout_Click( object sender_, EventArgs e_ )
        { // About the component
            AboutForm about = new AboutForm( Settings );
            Settings.SetWindowPos( about, FuzzyMatchingSettings.eForms.About );
            about.ShowDialog();
            Settings.SaveWindowPos( about, FuzzyMatchingSettings.eForms.About );
        } // About the component

        /// <summary>
        /// Saves the current controls to a chosen .cfg file and adds it to the recent list only
        /// when the save succeeds.
        /// </summary>
        private void cmdSaveCfg_Click( object sender_, EventArgs e_ )
        { // Save the setup as a config file.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            if( saveFileDialog.ShowDialog() == DialogResult.OK )
            {
                // Collected only after the user picks a file, so cancelling the dialog leaves Data
                // untouched.
                GetControlData();
                if( Data.SaveToXml( saveFileDialog.FileName ) )
                {
                    QuadeVik.MDMessageBox.Show( string.Format( "{0} successfully saved.", saveFileDialog.FileName ), "Save as .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    // Recorded only after a successful write.
                    Settings.AddCfgFile( saveFileDialog.FileName );
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show( string.Format( "Unable to save {0}.", saveFileDialog.FileName ), "Save as .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        } // Save the setup as a config file.

        /// <summary>
        /// Loads a chosen .cfg into Data and, on success, refreshes every tab and adds the file to
        /// the recent list.
        /// </summary>
        private void cmdOpenCfg_Click( object sender_, EventArgs e_ )
        { // Open a cfg file setup
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            if( openFileDialog.ShowDialog() == DialogResult.OK )
            {
                // Loaded straight into Data without collecting the controls first; the following
                // SetControlData replaces what the controls showed.
                if( Data.LoadFromXml( openFileDialog.FileName ) )
                {
                    SetControlData();
                    QuadeVik.MDMessageBox.Show( string.Format( "{0} successfully loaded.", openFileDialog.FileName ), "Open .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    Settings.AddCfgFile( openFileDialog.FileName );
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show( string.Format( "{0} could not be loaded.", openFileDialog.FileName ), "Open .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        } // Open a cfg file setup

        /// <summary>
        /// Opens the file behind the clicked recent item; on a failed load it offers to drop that
        /// entry from the list.
        /// </summary>
        private void mmRecentCfg_Click( object sender_, EventArgs e_ )
        { // Open a recent cfg file from the menu
            // Position of the clicked item within the recent menu; a negative value means it was
            // not found and nothing happens.
            int pos = Settings.GetSelectedMenuPos( sender_, mmRecentCfg );
            if( pos >= 0 )
            { // open that file
                if( Data.LoadFromXml( Settings.CfgFiles[pos] ) )
                {
                    SetControlData();
                    QuadeVik.MDMessageBox.Show( string.Format( "{0} successfully loaded.", Settings.CfgFiles[pos] ), "Open .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    // Re-adding a file that loaded successfully keeps it in the recent list.
                    Settings.AddCfgFile( Settings.CfgFiles[pos] );
                    UpdateRecentlyUsedMenus();
                }
                else if( QuadeVik.MDMessageBox.Show( string.Format( "{0} could not be loaded. Remove it from the \"Recent .cfg Files\" list?", Settings.CfgFiles[pos] ), "Open .cfg File", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
                {
                    // Removes by the same position, then rebuilds the menu so item positions match
                    // the list again.
                    Settings.RemoveCfgFile( pos );
                    UpdateRecentlyUsedMenus();
                }
            } // open that file
        } // Open a recent cfg file from the menu

        /// <summary>
        /// Asks for a connection, table and setup name, then saves the current controls there; the
        /// pick is remembered only when the save succeeds.
        /// </summary>
        private void cmdSaveDSN_Click( object sender_, EventArgs e_ )
        { // save this setup to DSN
            // The last constructor argument is true here and false in cmdOpenDSN_Click.
            QuadeVik.MDDSNSetupSourceForm dsnSetup = new QuadeVik.MDDSNSetupSourceForm( Connections, "", "", true );
            Settings.SetWindowPos( dsnSetup, FuzzyMatchingSettings.eForms.DSNSource );
            if( dsnSetup.ShowDialog() == DialogResult.OK )
            {
                GetControlData();
                // All three values come from the dialog after OK, matching what AddDSNSource
                // records.
                if( Data.SaveToDSN( dsnSetup.GetConnectionString(), dsnSetup.GetTable(), dsnSetup.GetSetupName() ) )
                {
                    QuadeVik.MDMessageBox.Show( string.Format( "'{0}' successfully saved in '{1}'.", dsnSetup.GetSetupName(), dsnSetup.GetTable() ), "Save to DSN", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    Settings.AddDSNSource( dsnSetup.GetConnectionString(), dsnSetup.GetTable(), dsnSetup.GetSetupName() );
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show( string.Format( "Unable to save '{0}' in '{1}'.", dsnSetup.GetSetupName(), dsnSetup.GetTable() ), "Save to DSN", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
            // Window position is saved whatever the outcome.
            Settings.SaveWindowPos( dsnSetup, FuzzyMatchingSettings.eForms.DSNSource );
        } // save this setup to DSN

        /// <summary>
        /// Loads a named setup from the chosen connection and table into Data and refreshes all
        /// tabs when the load succeeds.
        /// </summary>
        private void cmdOpenDSN_Click( object sender_, EventArgs e_ )
        { // open a dsn setup
            QuadeVik.MDDSNSetupSourceForm dsnSetup = new QuadeVik.MDDSNSetupSourceForm( Connections, "", "", false );
            Settings.SetWindowPos( dsnSetup, FuzzyMatchingSettings.eForms.DSNSource );
            if( dsnSetup.ShowDialog() == DialogResult.OK )
            {
                if( Data.LoadFromDSN( dsnSetup.GetConnectionString(), dsnSetup.GetTable(), dsnSetup.GetSetupName() ) )
                {
                    SetControlData();
                    QuadeVik.MDMessageBox.Show( string.Format( "'{0}' successfully loaded from '{1}'.", dsnSetup.GetSetupName(), dsnSetup.GetTable() ), "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    Settings.AddDSNSource( dsnSetup.GetConnectionString(), dsnSetup.GetTable(), dsnSetup.GetSetupName() );
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show( string.Format( "'{0}' could not be loaded from '{1}'.", dsnSetup.GetSetupName(), dsnSetup.GetTable() ), "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
            Settings.SaveWindowPos( dsnSetup, FuzzyMatchingSettings.eForms.DSNSource );
        } // open a dsn setup

        /// <summary>
        /// Reloads the recent DSN entry at the clicked position, offering to remove it if loading
        /// fails.
        /// </summary>
        private void mmRecentDSN_Click( object sender_, EventArgs e_ )
        { // Open a Recent DSN
            int pos = Settings.GetSelectedMenuPos( sender_, mmRecentDSN );
            if( pos >= 0 )
            { // open that dsn
                // Each entry carries the connection string, table and setup name needed to reload.
                if( Data.LoadFromDSN( Settings.DSNSources[pos].ConnectionString, Settings.DSNSources[pos].Table, Settings.DSNSources[pos].Setup ) )
                {
                    SetControlData();
                    QuadeVik.MDMessageBox.Show( string.Format( "'{0}' successfully loaded from '{1}'.", Settings.DSNSources[pos].Setup, Settings.DSNSources[pos].Table ), "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    Settings.AddDSNSource( Settings.DSNSources[pos].ConnectionString, Settings.DSNSources[pos].Table, Settings.DSNSources[pos].Setup );
                    UpdateRecentlyUsedMenus();
                }
                else if( QuadeVik.MDMessageBox.Show( string.Format( "'{0}' could not be loaded from '{1}'. Remove it from the \"Recent DSN Files\" list?", Settings.DSNSources[pos].Setup, Settings.DSNSources[pos].Table ), "Load from DSN", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
                {
                    // Removal by position, followed by a menu rebuild so positions stay matched.
                    Settings.RemoveDSNSource( pos );
                    UpdateRecentlyUsedMenus();
                }
            } // open that dsn
        } // Open a Recent DSN

        /// <summary>
        /// Writes the current controls to the shared defaults file that SecondaryInitialization
        /// loads for new components; only success is reported.
        /// </summary>
        private void cmdSaveAsDefault_Click( object sender_, EventArgs e_ )
        { // Use the current settings as the defaults for all new instances				
            GetControlData();
            if( Data.SaveToXml( Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/FuzzyMatching/FuzzyMatching.SSIS.DefaultSettings.Config" ) )
            {
                QuadeVik.MDMessageBox.Show( "Default settings saved.", "Save Default Settings", MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
        } // Use the current settings as the defaults for all new instances				
        #endregion

        #region Methods for the main form
        /// <summary>
        /// Copies every tab back into Data; match rows first, so the pass-through usage lookups
        /// that follow see the current comparisons.
        /// </summary>
        private void GetControlData()
        { // Get Controls and store in Data
            GetMatchControlData();
            GetOptionControlData();
            GetSourcePassThroughControlData();
            GetComparePassThroughControlData();
        } // Get Controls and store in Data

        /// <summary>
        /// Refreshes every tab from Data after a load; the match grid and placeholder are rebuilt
        /// and any missing fields reported.
        /// </summary>
        private void SetControlData()
        { // Set Controls with data from Data
            SetMatchControlData();
            SetOptionControlData();
            SetSourcePassThroughControlData();
            SetComparePassThroughControlData();
        } // Set Controls with data from Data

        /// <summary>
        /// Opening a pass-through tab refreshes its usage column from the current match grid.
        /// </summary>
        private void tcTabControl_SelectedIndexChanged( object sender_, EventArgs e_ )
        { // Tab changed handler
            if( tcTabControl.SelectedTab == tpSourcePassThrough )
            {
                SourcePassThroughTabClicked();
            }
            else if( tcTabControl.SelectedTab == tpComparePassThrough )
            {
                ComparePassThroughTabClicked();
            }
        } // Tab changed handler

        /// <summary>
        /// Collects all controls, validates, and on success writes Data to the component metadata
        /// and saves settings before closing with OK; errors open a list from which a clicked error
        /// leads to its control.
        /// </summary>
        private void cmdOk_Click( object sender_, EventArgs e_ )
        { // Apply info from all controls and store back in meta data.

            // Update pass-through usages first
            SourcePassThroughTabClicked();
            // Each refresh runs GetControlData itself; the usage text is updated before the final
            // collection.
            ComparePassThroughTabClicked();

            // Final collection into Data before validation and saving.
            GetControlData();

            QuadeVik.MDStatusForm status = new QuadeVik.MDStatusForm();
            status.SetCaption( "Saving" );
            status.SetMessage( "Validating Settings..." );
            // A non-modal status window, updated by hand since no message loop runs during the
            // save.
            status.Show();
            status.Update();

            // A null result means no errors; any array, even one with no entries, shows the error
            // form.
            QuadeVik.MDSSISDataStore.ErrorInfo[] errors = Data.Validate( ComponentMetaData, Settings );
            if( errors != null )
            { // show the errors
                // Closed before the modal error list so it does not sit over it.
                status.Close();
                QuadeVik.MDSSISDataStore.ErrorInfo error;
                QuadeVik.MDSSISErrorsForm er = new QuadeVik.MDSSISErrorsForm( errors );
                Settings.SetWindowPos( er, FuzzyMatchingSettings.eForms.Errors );
                DialogResult result = er.ShowDialog();
                Settings.SaveWindowPos( er, FuzzyMatchingSettings.eForms.Errors );
                // The error the user clicked, or null if none was chosen.
                error = er.GetClickedError();
                if( error != null )
                {
                    // Errors name their tab by its caption, so the tab pages' Text values must
                    // match the validator's tab names.
                    if( error.Tab == tcTabControl.TabPages[0].Text )
                    { // Matches
                        SetMatchControlError( error );
                    }
                    else if( error.Tab == tcTabControl.TabPages[1].Text )
                    { // Options
                        SetOptionControlError( error );
                    }
                    else if( error.Tab == tcTabControl.TabPages[2].Text )
                    { // SourcePassThrough
                        SetSourcePassThroughControlError( error );
                    }
                    else if( error.Tab == tcTabControl.TabPages[3].Text )
                    { // ComparePassThrough
                        SetComparePassThroughControlError( error );
                    }
                    else if( error.Tab == "Advanced Configuration" )
                    { // configuration control error
                        SetAdvancedError( error );
                    }
                }
                // Cancel keeps the form open without saving; any other result goes on to save
                // despite the listed errors.
                if( result == DialogResult.Cancel )
                { // cancel pressed, don't save
                    return;
                }
            } // show the errors

            // Progress 33, 66 and 100 mark the metadata save, the settings save and completion.
            status.SetMessage( "Saving SSIS Configuration..." );
            status.SetProgress( 33 );
            status.Update();

            // Save data to meta data
            Data.SaveToMetaData( ComponentMetaData );

            status.SetMessage( "Saving Settings..." );
            status.SetProgress( 66 );
            status.Update();

            // save window position and settings
            Settings.SaveWindowPos( this, FuzzyMatchingSettings.eForms.FuzzyMatching );
            // Writes the shared settings, including window positions and recent lists.
            Settings.Save();

            status.SetMessage( "Complete" );
            status.SetProgress( 100 );
            status.Update();

            // close form
            DialogResult = DialogResult.OK;
            // DialogResult was set to OK just above, which closes this modal form once the handler
            // returns.
            status.Close();
        } // Apply info from all controls and store back in meta data.

        /// <summary>
        /// Closes with Cancel, leaving the component metadata untouched, yet still saves window
        /// position and the shared settings such as recent lists.
        /// </summary>
        private void cmdCancel_Click( object sender_, EventArgs e_ )
        { // Don't keep info (well, keep host form's window position and file information :)
            DialogResult = DialogResult.Cancel;
            Settings.SaveWindowPos( this, FuzzyMatchingSettings.eForms.FuzzyMatching );
            Settings.Save();
        } // Don't keep info (well, keep host form's window position and file information :)

        /// <summary>
        /// Opens the help page for whichever tab is showing; no other tab opens anything.
        /// </summary>
        private void cmdHelp_Click( object sender_, EventArgs e_ )
        { // Tab specific help
            if( tcTabControl.SelectedTab == tpMatches )
            {
                System.Diagnostics.Process.Start( QuadeVik.MDHelpUrlsLoc.FuzzyMatchMatchesTabHtm );
            }
            else if( tcTabControl.SelectedTab == tpOptions )
            {
                System.Diagnostics.Process.Start( QuadeVik.MDHelpUrlsLoc.FuzzyMatchOptionsHtm );
            }
            else if( tcTabControl.SelectedTab == tpSourcePassThrough )
            {
                System.Diagnostics.Process.Start( QuadeVik.MDHelpUrlsLoc.FuzzyMatchSourcePassThroughHtm );
            }
            else if( tcTabControl.SelectedTab == tpComparePassThrough )
            {
                System.Diagnostics.Process.Start( QuadeVik.MDHelpUrlsLoc.FuzzyMatchComparePassThroughHtm );
            }
        } // Tab specific help
        #endregion
    }
}
