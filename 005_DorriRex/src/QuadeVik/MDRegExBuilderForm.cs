/*
 * A modal dialog that lets a user choose how a regular expression rule is sourced: a saved
 * pre-built rule from the settings, an external table reached through a DSN connection, or a
 * literal search/replace pair. The caller builds it with connections and settings, may restrict it
 * with the Set/Supress methods, loads the current rule with SetRegularExpression, shows it, and
 * reads the result back with GetRegularExpression after OK. The three radio buttons share
 * rbRegExRule_CheckedChanged, which recomputes every control's enabled state and is also called
 * directly after programmatic changes. GetControlData turns the current control state into a rule
 * object for OK, Test and Save. Static element tables fill eight list boxes; double-clicking an
 * entry inserts its token into the search box, and hovering shows its help text in a balloon.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.ComponentModel.Design;

namespace QuadeVik
{
    /// <summary>
    /// This is the Regular Expression dialog-box UI.
    /// </summary>
    public class MDRegExBuilderForm : MDForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbRegExRule;
        private System.Windows.Forms.RadioButton rbPreBuilt;
        private System.Windows.Forms.RadioButton rbRegExTable;
        private System.Windows.Forms.Button bnRemovePreBuilt;
        private System.Windows.Forms.ComboBox cbPreBuilt;
        private System.Windows.Forms.Button bnRegExTable;
        private System.Windows.Forms.TextBox edRegExTable;
        private System.Windows.Forms.TextBox edReplace;
        private System.Windows.Forms.Label stReplace;
        private System.Windows.Forms.TextBox edSearch;
        private System.Windows.Forms.Label stSearch;
        private System.Windows.Forms.RadioButton rbRegExPair;
        private System.Windows.Forms.Button bnRegExSave;
        private System.Windows.Forms.GroupBox gbRegExElements;
        private System.Windows.Forms.Label stCharacterEscapes;
        private System.Windows.Forms.ListBox lbCharacterEscapes;
        private System.Windows.Forms.ListBox lbCharacterClasses;
        private System.Windows.Forms.Label stCharacterClasses;
        private System.Windows.Forms.Label stMsg;
        private System.Windows.Forms.ListBox lbQuantifiers;
        private System.Windows.Forms.Label stQuantifiers;
        private System.Windows.Forms.ListBox lbBoundaryConditions;
        private System.Windows.Forms.Label stBoundaryConditions;
        private System.Windows.Forms.ListBox lbOptions;
        private System.Windows.Forms.Label stOptions;
        private System.Windows.Forms.ListBox lbConditionals;
        private System.Windows.Forms.Label stConditionals;
        private System.Windows.Forms.ListBox lbSubstitutions;
        private System.Windows.Forms.Label stSubstitutions;
        private System.Windows.Forms.ListBox lbGrouping;
        private System.Windows.Forms.Label stGrouping;
        private System.Windows.Forms.GroupBox gbRegExTest;
        private System.Windows.Forms.TextBox edOutput;
        private System.Windows.Forms.Label stOutput;
        private System.Windows.Forms.TextBox edInput;
        private System.Windows.Forms.Label stInput;
        private System.Windows.Forms.Button bnRegExTest;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;

        /// <summary>
        /// Passed through to the DSN source dialog when the user picks a rule table.
        /// </summary>
        private Connections Connections;
        /// <summary>
        /// Holds the pre-built rule list; combo box index i always corresponds to
        /// Settings.RegularExpressions[i], and several handlers index the array with SelectedIndex
        /// on that basis.
        /// </summary>
        private MDSSISSettings Settings;
        /// <summary>
        /// The rule handed back by GetRegularExpression; it is replaced only by
        /// SetRegularExpression or by pressing OK, so Cancel leaves the caller's rule unchanged.
        /// </summary>
        private MDSSISSettings.RegularExpression RegExInfo = new MDSSISSettings.RegularExpression();
        /// <summary>
        /// Both flags are read only inside rbRegExRule_CheckedChanged, so they affect enabled state
        /// from the next time that handler runs, such as on a radio change or in
        /// SetRegularExpression.
        /// </summary>
        private bool AllowInputTable = true;
        private bool AllowReplaceString = true;

        private string HelpFile;
        private string HelpURL;

        /// <summary>
        /// The table rule's connection string has no control of its own; it is kept here and copied
        /// into rules by GetControlData.
        /// </summary>
        private string Connection;	// DSN Connection

        /// <summary>
        /// Hover state for the element balloon: HoverItem -1 means no item. Together the three
        /// fields let MouseMove skip rebuilding the balloon while the pointer stays on the same
        /// item of the same list.
        /// </summary>
        private MDBalloonTip HoverBalloon;
        private ListBox HoverControl;
        private int HoverItem = -1;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All eight element list boxes share the same four mouse handlers, the
        /// three radio buttons share one CheckedChanged handler, and the read-only table text box
        /// routes Click and DoubleClick to the same handler as the "..." button, so clicking the
        /// field opens the source picker.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDRegExBuilderForm));
            this.gbRegExRule = new System.Windows.Forms.GroupBox();
            this.bnRegExSave = new System.Windows.Forms.Button();
            this.edReplace = new System.Windows.Forms.TextBox();
            this.stReplace = new System.Windows.Forms.Label();
            this.edSearch = new System.Windows.Forms.TextBox();
            this.stSearch = new System.Windows.Forms.Label();
            this.rbRegExPair = new System.Windows.Forms.RadioButton();
            this.bnRegExTable = new System.Windows.Forms.Button();
            this.edRegExTable = new System.Windows.Forms.TextBox();
            this.rbRegExTable = new System.Windows.Forms.RadioButton();
            this.bnRemovePreBuilt = new System.Windows.Forms.Button();
            this.cbPreBuilt = new System.Windows.Forms.ComboBox();
            this.rbPreBuilt = new System.Windows.Forms.RadioButton();
            this.gbRegExElements = new System.Windows.Forms.GroupBox();
            this.lbOptions = new System.Windows.Forms.ListBox();
            this.stOptions = new System.Windows.Forms.Label();
            this.lbConditionals = new System.Windows.Forms.ListBox();
            this.stConditionals = new System.Windows.Forms.Label();
            this.lbSubstitutions = new System.Windows.Forms.ListBox();
            this.stSubstitutions = new System.Windows.Forms.Label();
            this.lbGrouping = new System.Windows.Forms.ListBox();
            this.stGrouping = new System.Windows.Forms.Label();
            this.lbQuantifiers = new System.Windows.Forms.ListBox();
            this.stQuantifiers = new System.Windows.Forms.Label();
            this.lbBoundaryConditions = new System.Windows.Forms.ListBox();
            this.stBoundaryConditions = new System.Windows.Forms.Label();
            this.lbCharacterClasses = new System.Windows.Forms.ListBox();
            this.stCharacterClasses = new System.Windows.Forms.Label();
            this.stMsg = new System.Windows.Forms.Label();
            this.lbCharacterEscapes = new System.Windows.Forms.ListBox();
            this.stCharacterEscapes = new System.Windows.Forms.Label();
            this.gbRegExTest = new System.Windows.Forms.GroupBox();
            this.bnRegExTest = new System.Windows.Forms.Button();
            this.edOutput = new System.Windows.Forms.TextBox();
            this.stOutput = new System.Windows.Forms.Label();
            this.edInput = new System.Windows.Forms.TextBox();
            this.stInput = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.gbRegExRule.SuspendLayout();
            this.gbRegExElements.SuspendLayout();
            this.gbRegExTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRegExRule
            // 
            this.gbRegExRule.BackColor = System.Drawing.Color.Transparent;
            this.gbRegExRule.Controls.Add(this.bnRegExSave);
            this.gbRegExRule.Controls.Add(this.edReplace);
            this.gbRegExRule.Controls.Add(this.stReplace);
            this.gbRegExRule.Controls.Add(this.edSearch);
            this.gbRegExRule.Controls.Add(this.stSearch);
            this.gbRegExRule.Controls.Add(this.rbRegExPair);
            this.gbRegExRule.Controls.Add(this.bnRegExTable);
            this.gbRegExRule.Controls.Add(this.edRegExTable);
            this.gbRegExRule.Controls.Add(this.rbRegExTable);
            this.gbRegExRule.Controls.Add(this.bnRemovePreBuilt);
            this.gbRegExRule.Controls.Add(this.cbPreBuilt);
            this.gbRegExRule.Controls.Add(this.rbPreBuilt);
            this.gbRegExRule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRegExRule.ForeColor = System.Drawing.Color.Blue;
            this.gbRegExRule.Location = new System.Drawing.Point(5, 4);
            this.gbRegExRule.Name = "gbRegExRule";
            this.gbRegExRule.Size = new System.Drawing.Size(841, 181);
            this.gbRegExRule.TabIndex = 0;
            this.gbRegExRule.TabStop = false;
            this.gbRegExRule.Text = "Regular Expression";
            // 
            // bnRegExSave
            // 
            this.bnRegExSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnRegExSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnRegExSave.Location = new System.Drawing.Point(522, 150);
            this.bnRegExSave.Name = "bnRegExSave";
            this.bnRegExSave.Size = new System.Drawing.Size(311, 23);
            this.bnRegExSave.TabIndex = 11;
            this.bnRegExSave.Text = "Save the above settings as a new pre-built expression...";
            this.bnRegExSave.UseVisualStyleBackColor = true;
            this.bnRegExSave.Click += new System.EventHandler(this.bnRegExSave_Click);
            // 
            // edReplace
            // 
            this.edReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edReplace.Location = new System.Drawing.Point(105, 124);
            this.edReplace.Name = "edReplace";
            this.edReplace.Size = new System.Drawing.Size(728, 20);
            this.edReplace.TabIndex = 8;
            // 
            // stReplace
            // 
            this.stReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stReplace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stReplace.Location = new System.Drawing.Point(37, 124);
            this.stReplace.Name = "stReplace";
            this.stReplace.Size = new System.Drawing.Size(62, 20);
            this.stReplace.TabIndex = 7;
            this.stReplace.Text = "Replace:";
            this.stReplace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edSearch
            // 
            this.edSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSearch.Location = new System.Drawing.Point(105, 98);
            this.edSearch.Name = "edSearch";
            this.edSearch.Size = new System.Drawing.Size(728, 20);
            this.edSearch.TabIndex = 6;
            // 
            // stSearch
            // 
            this.stSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSearch.Location = new System.Drawing.Point(37, 98);
            this.stSearch.Name = "stSearch";
            this.stSearch.Size = new System.Drawing.Size(62, 20);
            this.stSearch.TabIndex = 5;
            this.stSearch.Text = "Search:";
            this.stSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbRegExPair
            // 
            this.rbRegExPair.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRegExPair.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRegExPair.Location = new System.Drawing.Point(19, 75);
            this.rbRegExPair.Name = "rbRegExPair";
            this.rbRegExPair.Size = new System.Drawing.Size(245, 20);
            this.rbRegExPair.TabIndex = 2;
            this.rbRegExPair.TabStop = true;
            this.rbRegExPair.Text = "Use the specified search/replace expression:";
            this.rbRegExPair.UseVisualStyleBackColor = true;
            this.rbRegExPair.CheckedChanged += new System.EventHandler(this.rbRegExRule_CheckedChanged);
            // 
            // bnRegExTable
            // 
            this.bnRegExTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnRegExTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnRegExTable.Location = new System.Drawing.Point(807, 49);
            this.bnRegExTable.Name = "bnRegExTable";
            this.bnRegExTable.Size = new System.Drawing.Size(25, 22);
            this.bnRegExTable.TabIndex = 10;
            this.bnRegExTable.TabStop = false;
            this.bnRegExTable.Text = "...";
            this.bnRegExTable.UseVisualStyleBackColor = true;
            this.bnRegExTable.Click += new System.EventHandler(this.bRegExTable_Click);
            // 
            // edRegExTable
            // 
            this.edRegExTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edRegExTable.Location = new System.Drawing.Point(270, 49);
            this.edRegExTable.Name = "edRegExTable";
            this.edRegExTable.ReadOnly = true;
            this.edRegExTable.Size = new System.Drawing.Size(531, 20);
            this.edRegExTable.TabIndex = 4;
            this.edRegExTable.DoubleClick += new System.EventHandler(this.bRegExTable_Click);
            this.edRegExTable.Click += new System.EventHandler(this.bRegExTable_Click);
            // 
            // rbRegExTable
            // 
            this.rbRegExTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRegExTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbRegExTable.Location = new System.Drawing.Point(19, 49);
            this.rbRegExTable.Name = "rbRegExTable";
            this.rbRegExTable.Size = new System.Drawing.Size(245, 20);
            this.rbRegExTable.TabIndex = 1;
            this.rbRegExTable.TabStop = true;
            this.rbRegExTable.Text = "Use the expressions listed in an external table:";
            this.rbRegExTable.UseVisualStyleBackColor = true;
            this.rbRegExTable.CheckedChanged += new System.EventHandler(this.rbRegExRule_CheckedChanged);
            // 
            // bnRemovePreBuilt
            // 
            this.bnRemovePreBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnRemovePreBuilt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnRemovePreBuilt.Location = new System.Drawing.Point(605, 20);
            this.bnRemovePreBuilt.Name = "bnRemovePreBuilt";
            this.bnRemovePreBuilt.Size = new System.Drawing.Size(227, 23);
            this.bnRemovePreBuilt.TabIndex = 9;
            this.bnRemovePreBuilt.Text = "Remove Selected Pre-Built Expression...";
            this.bnRemovePreBuilt.UseVisualStyleBackColor = true;
            this.bnRemovePreBuilt.Click += new System.EventHandler(this.bnRemovePreBuilt_Click);
            // 
            // cbPreBuilt
            // 
            this.cbPreBuilt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPreBuilt.FormattingEnabled = true;
            this.cbPreBuilt.Location = new System.Drawing.Point(209, 20);
            this.cbPreBuilt.Name = "cbPreBuilt";
            this.cbPreBuilt.Size = new System.Drawing.Size(389, 21);
            this.cbPreBuilt.TabIndex = 3;
            this.cbPreBuilt.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // rbPreBuilt
            // 
            this.rbPreBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPreBuilt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPreBuilt.Location = new System.Drawing.Point(19, 20);
            this.rbPreBuilt.Name = "rbPreBuilt";
            this.rbPreBuilt.Size = new System.Drawing.Size(184, 21);
            this.rbPreBuilt.TabIndex = 0;
            this.rbPreBuilt.TabStop = true;
            this.rbPreBuilt.Text = "Use a pre-built regular expression:";
            this.rbPreBuilt.UseVisualStyleBackColor = true;
            this.rbPreBuilt.CheckedChanged += new System.EventHandler(this.rbRegExRule_CheckedChanged);
            // 
            // gbRegExElements
            // 
            this.gbRegExElements.BackColor = System.Drawing.Color.Transparent;
            this.gbRegExElements.Controls.Add(this.lbOptions);
            this.gbRegExElements.Controls.Add(this.stOptions);
            this.gbRegExElements.Controls.Add(this.lbConditionals);
            this.gbRegExElements.Controls.Add(this.stConditionals);
            this.gbRegExElements.Controls.Add(this.lbSubstitutions);
            this.gbRegExElements.Controls.Add(this.stSubstitutions);
            this.gbRegExElements.Controls.Add(this.lbGrouping);
            this.gbRegExElements.Controls.Add(this.stGrouping);
            this.gbRegExElements.Controls.Add(this.lbQuantifiers);
            this.gbRegExElements.Controls.Add(this.stQuantifiers);
            this.gbRegExElements.Controls.Add(this.lbBoundaryConditions);
            this.gbRegExElements.Controls.Add(this.stBoundaryConditions);
            this.gbRegExElements.Controls.Add(this.lbCharacterClasses);
            this.gbRegExElements.Controls.Add(this.stCharacterClasses);
            this.gbRegExElements.Controls.Add(this.stMsg);
            this.gbRegExElements.Controls.Add(this.lbCharacterEscapes);
            this.gbRegExElements.Controls.Add(this.stCharacterEscapes);
            this.gbRegExElements.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRegExElements.ForeColor = System.Drawing.Color.Blue;
            this.gbRegExElements.Location = new System.Drawing.Point(5, 191);
            this.gbRegExElements.Name = "gbRegExElements";
            this.gbRegExElements.Size = new System.Drawing.Size(841, 210);
            this.gbRegExElements.TabIndex = 1;
            this.gbRegExElements.TabStop = false;
            this.gbRegExElements.Text = "Regular Expression Elements";
            // 
            // lbOptions
            // 
            this.lbOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOptions.FormattingEnabled = true;
            this.lbOptions.Location = new System.Drawing.Point(631, 143);
            this.lbOptions.Name = "lbOptions";
            this.lbOptions.Size = new System.Drawing.Size(201, 56);
            this.lbOptions.TabIndex = 16;
            this.lbOptions.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseWheel);
            this.lbOptions.DoubleClick += new System.EventHandler(this.lbRegExElements_DoubleClick);
            this.lbOptions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseMove);
            this.lbOptions.MouseLeave += new System.EventHandler(this.lbRegExElements_MouseLeave);
            // 
            // stOptions
            // 
            this.stOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOptions.Location = new System.Drawing.Point(628, 119);
            this.stOptions.Name = "stOptions";
            this.stOptions.Size = new System.Drawing.Size(204, 20);
            this.stOptions.TabIndex = 15;
            this.stOptions.Text = "Options:";
            this.stOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbConditionals
            // 
            this.lbConditionals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConditionals.FormattingEnabled = true;
            this.lbConditionals.Location = new System.Drawing.Point(424, 143);
            this.lbConditionals.Name = "lbConditionals";
            this.lbConditionals.Size = new System.Drawing.Size(201, 56);
            this.lbConditionals.TabIndex = 14;
            this.lbConditionals.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseWheel);
            this.lbConditionals.DoubleClick += new System.EventHandler(this.lbRegExElements_DoubleClick);
            this.lbConditionals.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseMove);
            this.lbConditionals.MouseLeave += new System.EventHandler(this.lbRegExElements_MouseLeave);
            // 
            // stConditionals
            // 
            this.stConditionals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stConditionals.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stConditionals.Location = new System.Drawing.Point(421, 119);
            this.stConditionals.Name = "stConditionals";
            this.stConditionals.Size = new System.Drawing.Size(204, 20);
            this.stConditionals.TabIndex = 13;
            this.stConditionals.Text = "Conditionals:";
            this.stConditionals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSubstitutions
            // 
            this.lbSubstitutions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSubstitutions.FormattingEnabled = true;
            this.lbSubstitutions.Location = new System.Drawing.Point(217, 143);
            this.lbSubstitutions.Name = "lbSubstitutions";
            this.lbSubstitutions.Size = new System.Drawing.Size(201, 56);
            this.lbSubstitutions.TabIndex = 12;
            this.lbSubstitutions.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseWheel);
            this.lbSubstitutions.DoubleClick += new System.EventHandler(this.lbRegExElements_DoubleClick);
            this.lbSubstitutions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseMove);
            this.lbSubstitutions.MouseLeave += new System.EventHandler(this.lbRegExElements_MouseLeave);
            // 
            // stSubstitutions
            // 
            this.stSubstitutions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSubstitutions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSubstitutions.Location = new System.Drawing.Point(214, 119);
            this.stSubstitutions.Name = "stSubstitutions";
            this.stSubstitutions.Size = new System.Drawing.Size(204, 20);
            this.stSubstitutions.TabIndex = 11;
            this.stSubstitutions.Text = "Substitutions:";
            this.stSubstitutions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbGrouping
            // 
            this.lbGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGrouping.FormattingEnabled = true;
            this.lbGrouping.Location = new System.Drawing.Point(10, 143);
            this.lbGrouping.Name = "lbGrouping";
            this.lbGrouping.Size = new System.Drawing.Size(201, 56);
            this.lbGrouping.TabIndex = 10;
            this.lbGrouping.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseWheel);
            this.lbGrouping.DoubleClick += new System.EventHandler(this.lbRegExElements_DoubleClick);
            this.lbGrouping.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseMove);
            this.lbGrouping.MouseLeave += new System.EventHandler(this.lbRegExElements_MouseLeave);
            // 
            // stGrouping
            // 
            this.stGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stGrouping.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGrouping.Location = new System.Drawing.Point(7, 119);
            this.stGrouping.Name = "stGrouping";
            this.stGrouping.Size = new System.Drawing.Size(204, 20);
            this.stGrouping.TabIndex = 9;
            this.stGrouping.Text = "Grouping:";
            this.stGrouping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbQuantifiers
            // 
            this.lbQuantifiers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQuantifiers.FormattingEnabled = true;
            this.lbQuantifiers.Location = new System.Drawing.Point(631, 60);
            this.lbQuantifiers.Name = "lbQuantifiers";
            this.lbQuantifiers.Size = new System.Drawing.Size(201, 56);
            this.lbQuantifiers.TabIndex = 8;
            this.lbQuantifiers.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseWheel);
            this.lbQuantifiers.DoubleClick += new System.EventHandler(this.lbRegExElements_DoubleClick);
            this.lbQuantifiers.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseMove);
            this.lbQuantifiers.MouseLeave += new System.EventHandler(this.lbRegExElements_MouseLeave);
            // 
            // stQuantifiers
            // 
            this.stQuantifiers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stQuantifiers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stQuantifiers.Location = new System.Drawing.Point(628, 36);
            this.stQuantifiers.Name = "stQuantifiers";
            this.stQuantifiers.Size = new System.Drawing.Size(204, 20);
            this.stQuantifiers.TabIndex = 7;
            this.stQuantifiers.Text = "Quantifiers:";
            this.stQuantifiers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBoundaryConditions
            // 
            this.lbBoundaryConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBoundaryConditions.FormattingEnabled = true;
            this.lbBoundaryConditions.Location = new System.Drawing.Point(424, 60);
            this.lbBoundaryConditions.Name = "lbBoundaryConditions";
            this.lbBoundaryConditions.Size = new System.Drawing.Size(201, 56);
            this.lbBoundaryConditions.TabIndex = 6;
            this.lbBoundaryConditions.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseWheel);
            this.lbBoundaryConditions.DoubleClick += new System.EventHandler(this.lbRegExElements_DoubleClick);
            this.lbBoundaryConditions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseMove);
            this.lbBoundaryConditions.MouseLeave += new System.EventHandler(this.lbRegExElements_MouseLeave);
            // 
            // stBoundaryConditions
            // 
            this.stBoundaryConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stBoundaryConditions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBoundaryConditions.Location = new System.Drawing.Point(421, 36);
            this.stBoundaryConditions.Name = "stBoundaryConditions";
            this.stBoundaryConditions.Size = new System.Drawing.Size(204, 20);
            this.stBoundaryConditions.TabIndex = 5;
            this.stBoundaryConditions.Text = "Boundary Conditions:";
            this.stBoundaryConditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCharacterClasses
            // 
            this.lbCharacterClasses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCharacterClasses.FormattingEnabled = true;
            this.lbCharacterClasses.Location = new System.Drawing.Point(217, 60);
            this.lbCharacterClasses.Name = "lbCharacterClasses";
            this.lbCharacterClasses.Size = new System.Drawing.Size(201, 56);
            this.lbCharacterClasses.TabIndex = 4;
            this.lbCharacterClasses.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseWheel);
            this.lbCharacterClasses.DoubleClick += new System.EventHandler(this.lbRegExElements_DoubleClick);
            this.lbCharacterClasses.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseMove);
            this.lbCharacterClasses.MouseLeave += new System.EventHandler(this.lbRegExElements_MouseLeave);
            // 
            // stCharacterClasses
            // 
            this.stCharacterClasses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCharacterClasses.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCharacterClasses.Location = new System.Drawing.Point(214, 36);
            this.stCharacterClasses.Name = "stCharacterClasses";
            this.stCharacterClasses.Size = new System.Drawing.Size(204, 20);
            this.stCharacterClasses.TabIndex = 3;
            this.stCharacterClasses.Text = "Character Classes:";
            this.stCharacterClasses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stMsg
            // 
            this.stMsg.BackColor = System.Drawing.Color.Transparent;
            this.stMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stMsg.Location = new System.Drawing.Point(7, 16);
            this.stMsg.Name = "stMsg";
            this.stMsg.Size = new System.Drawing.Size(825, 20);
            this.stMsg.TabIndex = 0;
            this.stMsg.Text = "Double-click any element below to insert it into the Search Expression above. Hov" +
    "er the mouse over an item to get additional information.";
            // 
            // lbCharacterEscapes
            // 
            this.lbCharacterEscapes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCharacterEscapes.FormattingEnabled = true;
            this.lbCharacterEscapes.Location = new System.Drawing.Point(10, 60);
            this.lbCharacterEscapes.Name = "lbCharacterEscapes";
            this.lbCharacterEscapes.Size = new System.Drawing.Size(201, 56);
            this.lbCharacterEscapes.TabIndex = 2;
            this.lbCharacterEscapes.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseWheel);
            this.lbCharacterEscapes.DoubleClick += new System.EventHandler(this.lbRegExElements_DoubleClick);
            this.lbCharacterEscapes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRegExElements_MouseMove);
            this.lbCharacterEscapes.MouseLeave += new System.EventHandler(this.lbRegExElements_MouseLeave);
            // 
            // stCharacterEscapes
            // 
            this.stCharacterEscapes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCharacterEscapes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCharacterEscapes.Location = new System.Drawing.Point(7, 36);
            this.stCharacterEscapes.Name = "stCharacterEscapes";
            this.stCharacterEscapes.Size = new System.Drawing.Size(204, 20);
            this.stCharacterEscapes.TabIndex = 1;
            this.stCharacterEscapes.Text = "Character Escapes:";
            this.stCharacterEscapes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbRegExTest
            // 
            this.gbRegExTest.BackColor = System.Drawing.Color.Transparent;
            this.gbRegExTest.Controls.Add(this.bnRegExTest);
            this.gbRegExTest.Controls.Add(this.edOutput);
            this.gbRegExTest.Controls.Add(this.stOutput);
            this.gbRegExTest.Controls.Add(this.edInput);
            this.gbRegExTest.Controls.Add(this.stInput);
            this.gbRegExTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRegExTest.ForeColor = System.Drawing.Color.Blue;
            this.gbRegExTest.Location = new System.Drawing.Point(5, 408);
            this.gbRegExTest.Name = "gbRegExTest";
            this.gbRegExTest.Size = new System.Drawing.Size(841, 77);
            this.gbRegExTest.TabIndex = 2;
            this.gbRegExTest.TabStop = false;
            this.gbRegExTest.Text = "Regular Expression Test";
            // 
            // bnRegExTest
            // 
            this.bnRegExTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnRegExTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnRegExTest.Location = new System.Drawing.Point(772, 19);
            this.bnRegExTest.Name = "bnRegExTest";
            this.bnRegExTest.Size = new System.Drawing.Size(60, 22);
            this.bnRegExTest.TabIndex = 4;
            this.bnRegExTest.Text = "Test";
            this.bnRegExTest.UseVisualStyleBackColor = true;
            this.bnRegExTest.Click += new System.EventHandler(this.bnRegExTest_Click);
            // 
            // edOutput
            // 
            this.edOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOutput.Location = new System.Drawing.Point(104, 45);
            this.edOutput.Name = "edOutput";
            this.edOutput.ReadOnly = true;
            this.edOutput.Size = new System.Drawing.Size(662, 20);
            this.edOutput.TabIndex = 3;
            // 
            // stOutput
            // 
            this.stOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutput.Location = new System.Drawing.Point(10, 45);
            this.stOutput.Name = "stOutput";
            this.stOutput.Size = new System.Drawing.Size(88, 20);
            this.stOutput.TabIndex = 2;
            this.stOutput.Text = "Sample Output:";
            this.stOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edInput
            // 
            this.edInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edInput.Location = new System.Drawing.Point(104, 19);
            this.edInput.Name = "edInput";
            this.edInput.Size = new System.Drawing.Size(662, 20);
            this.edInput.TabIndex = 1;
            // 
            // stInput
            // 
            this.stInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInput.Location = new System.Drawing.Point(10, 19);
            this.stInput.Name = "stInput";
            this.stInput.Size = new System.Drawing.Size(88, 20);
            this.stInput.TabIndex = 0;
            this.stInput.Text = "Sample Input:";
            this.stInput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(771, 491);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 5;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(690, 491);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(609, 491);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // MDRegExBuilderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 523);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.gbRegExTest);
            this.Controls.Add(this.gbRegExElements);
            this.Controls.Add(this.gbRegExRule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDRegExBuilderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Regular Expression Builder";
            this.gbRegExRule.ResumeLayout(false);
            this.gbRegExRule.PerformLayout();
            this.gbRegExElements.ResumeLayout(false);
            this.gbRegExTest.ResumeLayout(false);
            this.gbRegExTest.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls must exist before the element lists are filled and enabled states set. With no
        /// radio button checked yet, the initial handler call disables every rule control and greys
        /// the element group. The pre-built combo stays empty until SetRegularExpression fills it.
        /// </summary>
        public MDRegExBuilderForm(Connections connections_, MDSSISSettings settings_)
        {
            Connections = connections_;
            Settings = settings_;

            InitializeComponent();
            PopulateRegExElements();
            // The handler ignores its sender and arguments, so null is passed for both.
            rbRegExRule_CheckedChanged(null, null);
        }

        /// <summary>
        /// Call before SetRegularExpression so the flag is applied when that method refreshes the
        /// enabled state.
        /// </summary>
        public void SetAllowInputTable(bool allow_)
        {
            AllowInputTable = allow_;
        }

        /// <summary>
        /// When false, edReplace is disabled but its text is still copied into rules by
        /// GetControlData.
        /// </summary>
        public void SetAllowReplaceString(bool allow_)
        {
            AllowReplaceString = allow_;
        }

        /// <summary>
        /// Checking a radio button unchecks its siblings in the same group box, so when Type is
        /// Table or Expression the later assignment decides which button stays checked. rbPreBuilt
        /// remains checked only if Name is non-empty and neither type test succeeds. Each change
        /// also fires the shared CheckedChanged handler.
        /// </summary>
        public void SetRegularExpression(MDSSISSettings.RegularExpression regExInfo_)
        {
            RegExInfo = regExInfo_;
            rbPreBuilt.Checked = (RegExInfo.Name != "" ? true : false);
            rbRegExTable.Checked = (RegExInfo.Type == MDSSISSettings.RegularExpression.eType.Table ? true : false);
            rbRegExPair.Checked = (RegExInfo.Type == MDSSISSettings.RegularExpression.eType.Expression ? true : false);

            // The combo must be filled before its Text is set, or no item could be matched by
            // name.
            PopulatePreBuiltRules();
            // When the name matches an item in the drop-down list, this selects it and raises
            // SelectedIndexChanged, which loads that entry's fields. The assignments below run
            // afterwards, so the values in RegExInfo win over the stored entry.
            cbPreBuilt.Text = RegExInfo.Name;
            Connection = RegExInfo.Connection;
            edRegExTable.Text = RegExInfo.Table;
            edSearch.Text = RegExInfo.Search;
            edReplace.Text = RegExInfo.Replace;

            // Covers the case where no radio button changed state, so the handler did not fire on
            // its own.
            rbRegExRule_CheckedChanged(null, null);
        }

        /// <summary>
        /// Returns the rule given to SetRegularExpression, the one captured on OK, or a freshly
        /// constructed default if neither happened.
        /// </summary>
        public MDSSISSettings.RegularExpression GetRegularExpression()
        {
            return RegExInfo;
        }

        /// <summary>
        /// Only hides the table controls. The table radio button can still be checked by
        /// SetRegularExpression, and GetControlData still honours it.
        /// </summary>
        public void SupressRegExTable()
        {
            rbRegExTable.Visible = false;
            edRegExTable.Visible = false;
            bnRegExTable.Visible = false;
        }

        /// <summary>
        /// Used by cmdHelp_Click only when no help URL has been set.
        /// </summary>
        public void SetHelpFile(string helpFile_)
        {
            HelpFile = helpFile_;
        }

        /// <summary>
        /// A non-empty URL takes precedence over the help file.
        /// </summary>
        public void SetHelpURL(string helpUrl_)
        {
            HelpURL = helpUrl_;
        }

        /// <summary>
        /// Rebuilds the combo from scratch in array order so item indices match
        /// Settings.RegularExpressions. Clearing resets the selection to -1, and a null array
        /// leaves the combo empty.
        /// </summary>
        private void PopulatePreBuiltRules()
        {
            cbPreBuilt.Items.Clear();
            if (Settings.RegularExpressions != null)
            {
                for (int i = 0; i < Settings.RegularExpressions.Length; ++i)
                {
                    cbPreBuilt.Items.Add(Settings.RegularExpressions[i].Name);
                }
            }
        }

        /// <summary>
        /// Appends to the lists rather than replacing them, so it is called once, from the
        /// constructor. Each list stores the RegExElement itself and shows it through ToString,
        /// which lets the handlers cast SelectedItem back to read Element and HelpText.
        /// </summary>
        private void PopulateRegExElements()
        {
            for (int i = 0; i < CharacterEscapes.Length; ++i)
            {
                lbCharacterEscapes.Items.Add(CharacterEscapes[i]);
            }

            for (int i = 0; i < CharacterClasses.Length; ++i)
            {
                lbCharacterClasses.Items.Add(CharacterClasses[i]);
            }

            for (int i = 0; i < BoundaryConditions.Length; ++i)
            {
                lbBoundaryConditions.Items.Add(BoundaryConditions[i]);
            }

            for (int i = 0; i < Quantifiers.Length; ++i)
            {
                lbQuantifiers.Items.Add(Quantifiers[i]);
            }

            for (int i = 0; i < Grouping.Length; ++i)
            {
                lbGrouping.Items.Add(Grouping[i]);
            }

            for (int i = 0; i < Substitutions.Length; ++i)
            {
                lbSubstitutions.Items.Add(Substitutions[i]);
            }

            for (int i = 0; i < Conditionals.Length; ++i)
            {
                lbConditionals.Items.Add(Conditionals[i]);
            }

            for (int i = 0; i < Options.Length; ++i)
            {
                lbOptions.Items.Add(Options[i]);
            }
        }

        /// <summary>
        /// The checks are made in radio order. If rbPreBuilt is checked with nothing selected, or
        /// no button is checked, the result is a default-constructed rule. The table branch leaves
        /// Search and Replace at their defaults, the pair branch leaves Connection and Table at
        /// theirs, and neither sets Name.
        /// </summary>
        private MDSSISSettings.RegularExpression GetControlData()
        {
            MDSSISSettings.RegularExpression re = new MDSSISSettings.RegularExpression();

            if (rbPreBuilt.Checked && cbPreBuilt.SelectedIndex >= 0)
            {
                // Returns the settings entry at the selected index, with all its stored fields
                // including Name, rather than the values currently shown in the text boxes.
                re = Settings.RegularExpressions[cbPreBuilt.SelectedIndex];
            }
            else if (rbRegExTable.Checked)
            {
                re.Type = MDSSISSettings.RegularExpression.eType.Table;
                re.Connection = Connection;
                re.Table = edRegExTable.Text;
            }
            else if (rbRegExPair.Checked)
            {
                re.Type = MDSSISSettings.RegularExpression.eType.Expression;
                re.Search = edSearch.Text;
                re.Replace = edReplace.Text;
            }

            return re;
        }

        /// <summary>
        /// Fires for both the button being unchecked and the one being checked, so it recomputes
        /// everything from the current state instead of using the sender. Saving is allowed only
        /// for table or pair rules. The element lists are enabled only for the pair rule because
        /// they edit edSearch.
        /// </summary>
        private void rbRegExRule_CheckedChanged(object sender_, EventArgs e_)
        {
            cbPreBuilt.Enabled = rbPreBuilt.Checked;
            bnRemovePreBuilt.Enabled = (rbPreBuilt.Checked && cbPreBuilt.SelectedIndex >= 0 ? true : false);
            edRegExTable.Enabled = (AllowInputTable && rbRegExTable.Checked ? true : false);
            bnRegExTable.Enabled = (AllowInputTable && rbRegExTable.Checked ? true : false);
            edSearch.Enabled = rbRegExPair.Checked;
            edReplace.Enabled = (AllowReplaceString && rbRegExPair.Checked ? true : false);
            bnRegExSave.Enabled = (rbRegExTable.Checked || rbRegExPair.Checked ? true : false);

            gbRegExElements.ForeColor = (rbRegExPair.Checked ? System.Drawing.Color.Blue : System.Drawing.Color.Gray);
            lbCharacterEscapes.Enabled = rbRegExPair.Checked;
            lbCharacterClasses.Enabled = rbRegExPair.Checked;
            lbBoundaryConditions.Enabled = rbRegExPair.Checked;
            lbQuantifiers.Enabled = rbRegExPair.Checked;
            lbGrouping.Enabled = rbRegExPair.Checked;
            lbSubstitutions.Enabled = rbRegExPair.Checked;
            lbConditionals.Enabled = rbRegExPair.Checked;
            lbOptions.Enabled = rbRegExPair.Checked;
        }

        /// <summary>
        /// Copies the selected entry into the table and search/replace controls, so switching to
        /// another radio button starts from that rule. At index -1, as after the combo is cleared,
        /// the controls keep their old values.
        /// </summary>
        private void cbPreBuilt_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            if (cbPreBuilt.SelectedIndex >= 0)
            {
                Connection = Settings.RegularExpressions[cbPreBuilt.SelectedIndex].Connection;
                edRegExTable.Text = Settings.RegularExpressions[cbPreBuilt.SelectedIndex].Table;
                edSearch.Text = Settings.RegularExpressions[cbPreBuilt.SelectedIndex].Search;
                edReplace.Text = Settings.RegularExpressions[cbPreBuilt.SelectedIndex].Replace;
            }

            // A selection change does not trigger the radio handler, so the Remove button is
            // refreshed here.
            bnRemovePreBuilt.Enabled = (rbPreBuilt.Checked && cbPreBuilt.SelectedIndex >= 0 ? true : false);
        }

        /// <summary>
        /// The button is enabled only while an entry is selected, so SelectedIndex is valid when
        /// the user confirms.
        /// </summary>
        private void bnRemovePreBuilt_Click(object sender_, EventArgs e_)
        {
            if (MDMessageBox.Show(String.Format("Remove \"{0}\" expression?\n\nComponents that currently use this expression will still work (the expression will appear as a 'Custom Rule').", cbPreBuilt.Text), "Remove Pre-Built Rule", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Settings.RemoveRegularExpression(cbPreBuilt.SelectedIndex);
                // Repopulating clears the selection, so the following handler call only disables
                // the Remove button. The text boxes keep the removed rule's values.
                PopulatePreBuiltRules();
                cbPreBuilt_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Reached from the "..." button and from clicking or double-clicking the read-only table
        /// box. The picker is seeded with the current connection and table.
        /// </summary>
        private void bRegExTable_Click(object sender_, EventArgs e_)
        {
            MDDSNSourceForm f = new MDDSNSourceForm(Connections, Connection, edRegExTable.Text, false);

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The table is checked before being accepted. Each failure result shows an error
                // and returns, leaving the previous connection and table in place.
                MDRegExEvaluator.eTableStructure ts = MDRegExEvaluator.TableStructureValid(f.GetConnectionString(), f.GetTable());

                if (ts == MDRegExEvaluator.eTableStructure.CannotOpenConnection)
                {
                    MDMessageBox.Show(String.Format("Could not open DSN connection: \"{0}\".", f.GetConnectionString()), "Open Regular Expression Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ts == MDRegExEvaluator.eTableStructure.CannotOpenTable)
                {
                    MDMessageBox.Show(String.Format("Could not open table: \"{0}\".", f.GetTable()), "Open Regular Expression Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (ts == MDRegExEvaluator.eTableStructure.StructureInvalid)
                {
                    MDMessageBox.Show(String.Format("No Search/Replace fields found in \"{0}\"\n\nThe table's structure must either contain: A column named \"Search\" and one named \"Replace\" --OR-- at least two character-type columns.", f.GetTable()), "Open Regular Expression Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (ts == MDRegExEvaluator.eTableStructure.OkayUsingFirstFields)
                {
                    // Informational only: execution falls through and the table is accepted. Any
                    // other result is accepted without a message.
                    MDMessageBox.Show(String.Format("\"{0}\" can be used to source Regular Expression expressions. The first character column will be used as the Search expression and the second character column will be used as the Replace.", f.GetTable()), "Open Regular Expression Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The connection string goes into the field, not a control, and is picked up later
                // by GetControlData.
                Connection = f.GetConnectionString();
                edRegExTable.Text = f.GetTable();
            }
        }

        // Save current settings
        private void bnRegExSave_Click(object sender_, EventArgs e_)
        {
            // The button is enabled only for table or pair rules, so GetControlData takes one of
            // those two branches here and never the pre-built one.
            MDSSISSettings.RegularExpression re = GetControlData();

            if (Settings.RegularExpressions != null)
            {
                int i;
                // Finds the first stored rule that duplicates the current one. Table rules match
                // when connection and table are equal ignoring case; pair rules match only when
                // search and replace are exactly equal. For example, a stored rule "Digits" with
                // search \d+ and replace # matches a current pair \d+ and #.
                for (i = 0; i < Settings.RegularExpressions.Length; ++i)
                {
                    if ((Settings.RegularExpressions[i].Type == MDSSISSettings.RegularExpression.eType.Table && re.Type == MDSSISSettings.RegularExpression.eType.Table &&
                        String.Compare(Settings.RegularExpressions[i].Connection, re.Connection, true) == 0 && String.Compare(Settings.RegularExpressions[i].Table, re.Table, true) == 0) ||
                        (Settings.RegularExpressions[i].Type == MDSSISSettings.RegularExpression.eType.Expression && re.Type == MDSSISSettings.RegularExpression.eType.Expression &&
                        Settings.RegularExpressions[i].Search == re.Search && Settings.RegularExpressions[i].Replace == re.Replace))
                        break;
                }

                // After the loop, i equals the array length when no duplicate was found. Only the
                // first match is named in the prompt, and answering Yes continues to the save.
                if (i < Settings.RegularExpressions.Length && MDMessageBox.Show(String.Format("Your specified expression is identical to the one in the \"{0}\" pre-built rule.\n\nDo you still want to save this one?", Settings.RegularExpressions[i].Name), "Save as Pre-Built Expression", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // The name dialog is given the existing rules, which may be null when none have been
            // saved yet.
            MDRegExNameForm f = new MDRegExNameForm(Settings.RegularExpressions);

            if (f.ShowDialog() == DialogResult.OK)
            {
                re.Name = f.GetExpressionName();
                Settings.AddRegularExpression(re);

                PopulatePreBuiltRules();

                // Checking rbPreBuilt runs the enable handler. Setting the combo text then selects
                // the new entry by name, and the explicit handler call reloads its fields and
                // refreshes the Remove button.
                rbPreBuilt.Checked = true;
                cbPreBuilt.Text = re.Name;
                cbPreBuilt_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Replaces the current selection in edSearch with the element's token, or inserts it at
        /// the caret when nothing is selected. For example, with search text "ab" and the caret
        /// after "a", double-clicking Digit gives "a\db".
        /// </summary>
        private void lbRegExElements_DoubleClick(object sender_, EventArgs e_)
        {
            if (((ListBox)sender_).SelectedIndex >= 0)
            {
                // Captured before Text is reassigned, so both the removal and the insertion use
                // the original caret position.
                int selectionStart = edSearch.SelectionStart;
                edSearch.Text = edSearch.Text.Remove(selectionStart, edSearch.SelectionLength);
                edSearch.Text = edSearch.Text.Insert(selectionStart, ((RegExElement)((ListBox)sender_).SelectedItem).Element);
            }
        }

        private void lbRegExElements_MouseMove(object sender_, MouseEventArgs e_)
        {
            // Reads the live cursor position instead of the event coordinates, so the same code
            // works when it is called from the mouse-wheel handler. IndexFromPoint returns -1 when
            // no item is under the pointer.
            int itemIndex = ((ListBox)sender_).IndexFromPoint(((ListBox)sender_).PointToClient(Cursor.Position));

            // The balloon already shows this item, so nothing is rebuilt.
            if (HoverBalloon != null && HoverControl == (ListBox)sender_ && HoverItem == itemIndex)
            {
                return;
            }
            else if (HoverBalloon != null)
            {
                HoverBalloon.Dispose();
            }

            if (itemIndex >= 0)
            {
                HoverControl = (ListBox)sender_;
                HoverItem = itemIndex;

                HoverBalloon = new MDBalloonTip();
                HoverBalloon.Parent = HoverControl;
                HoverBalloon.Align = MDBalloonTip.eBalloonAlignment.BottomRight;
                HoverBalloon.TitleIcon = ToolTipIcon.Info;
                HoverBalloon.Title = ((RegExElement)HoverControl.Items[HoverItem]).DisplayName;
                HoverBalloon.Text = ((RegExElement)HoverControl.Items[HoverItem]).HelpText;
                HoverBalloon.Show();

                // The item rectangle is converted to screen coordinates, and the balloon is
                // anchored at its bottom-right corner after it has been shown.
                Rectangle r = HoverControl.RectangleToScreen(HoverControl.GetItemRectangle(itemIndex));
                HoverBalloon.SetBalloonPosition(r.Right, r.Bottom);
            }
        }

        /// <summary>
        /// The field is cleared so the next MouseMove builds a fresh balloon instead of comparing
        /// against a disposed one.
        /// </summary>
        private void lbRegExElements_MouseLeave(object sender, EventArgs e)
        {
            if (HoverBalloon != null)
            {
                HoverBalloon.Dispose();
                HoverBalloon = null;
            }
        }

        /// <summary>
        /// Scrolling changes which item sits under a stationary pointer, so the hover balloon is
        /// recomputed as if the mouse had moved.
        /// </summary>
        private void lbRegExElements_MouseWheel(object sender_, MouseEventArgs e_)
        {
            lbRegExElements_MouseMove(sender_, e_);
        }

        /// <summary>
        /// Validation runs in order: an empty search for a pair rule, then blank sample input, then
        /// the evaluator's own preparation. Input made only of spaces counts as blank, but the
        /// untrimmed text is what gets evaluated. Table and pre-built rules skip the search check.
        /// </summary>
        private void bnRegExTest_Click(object sender_, EventArgs e_)
        {
            MDSSISSettings.RegularExpression re = GetControlData();

            if (re.Type == MDSSISSettings.RegularExpression.eType.Expression && re.Search == "")
            {
                MDMessageBox.Show("No Search expression has been specified.", "Regular Expression Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (edInput.Text.Trim() == "")
            {
                MDMessageBox.Show("No Sample Input has been specified.", "Regular Expression Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MDRegExEvaluator re1 = new MDRegExEvaluator(re);

            // Preparation failures are reported through GetPrepareError rather than as exceptions.
            // Errors raised while evaluating are caught below, and the output box is updated only
            // on success.
            if (!re1.Prepare())
            {
                MDMessageBox.Show(String.Format("Regular Expression error: {0}", re1.GetPrepareError()), "Regular Expression Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                edOutput.Text = re1.Evaluate(edInput.Text);
                MDMessageBox.Show("Expression is okay, check the results in Sample Output.", "Regular Expression Test", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                MDMessageBox.Show(String.Format("Regular Expression error: {0}", e.Message), "Regular Expression Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            // Captures the control state before closing. Setting DialogResult on a modal form
            // closes it, and the caller then reads the rule through GetRegularExpression.
            RegExInfo = GetControlData();
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            // Leaves RegExInfo untouched, so the caller gets back the rule it passed in.
            DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender_, EventArgs e_)
        {
            // A non-empty URL is opened through the shell, and the help file is not consulted.
            if (HelpURL != null && HelpURL != "")
            {
                Process.Start(HelpURL);
            }
            else
            {
                // If the file is missing the user may browse for it. The chosen path replaces
                // HelpFile for the rest of this form's lifetime, so later clicks open it directly.
                if (!File.Exists(HelpFile))
                {
                    if (MDMessageBox.Show(String.Format("{0} cannot be found. Would you like to try to locate it?", Path.GetFileName(HelpFile)), "Help File Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    OpenFileDialog f = new OpenFileDialog();

                    // Forward slashes are converted to backslashes so the dialog's initial file
                    // name is a Windows path.
                    f.FileName = HelpFile.Replace('/', '\\');
                    f.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";

                    if (f.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    HelpFile = f.FileName;
                }

                Process p = new Process();

                // Opened with the shell's "open" verb, so the file is shown by whatever
                // application is associated with its type.
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.Verb = "open";
                p.StartInfo.FileName = HelpFile;

                p.Start();
            }
        }

        /// <summary>
        /// One entry in the element palette: DisplayName is the list text and balloon title,
        /// Element is the token inserted into edSearch, and HelpText is the balloon body.
        /// </summary>
        public struct RegExElement
        {
            public string DisplayName;
            public string Element;
            public string HelpText;

            public RegExElement(string displayName_, string element_, string helpText_)
            {
                DisplayName = displayName_;
                Element = element_;
                HelpText = helpText_;
            }

            /// <summary>
            /// For entries without help, HelpText is set to an empty string rather than left null.
            /// </summary>
            public RegExElement(string displayName_, string element_)
            {
                DisplayName = displayName_;
                Element = element_;
                HelpText = "";
            }

            /// <summary>
            /// ListBox displays items through ToString, so this controls the text each list shows.
            /// </summary>
            public override string ToString()
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Each table fills one list box in the order written. Element holds the literal token to
        /// insert, which for many entries is a skeleton such as "[]" or "(?&lt;&gt;)" that the user
        /// completes by hand.
        /// </summary>
        private static RegExElement[] CharacterEscapes = {
			new RegExElement("Bell=\\a", "\\a", "Matches a bell, ASCII character 7."),
			new RegExElement("Backspace=\\b", "\\b", "Matches a backspace, ASCII character 8."),
			new RegExElement("Tab=\\t", "\\t", "Matches a tab, ASCII character 9."),
			new RegExElement("Carriage Return=\\r", "\\r", "Matches a carriage return, ASCII character 13. Note that new lines are usually made up of \\r\\n (CRLF)."),
			new RegExElement("Vertical Tab=\\v", "\\v", "Matches a vertical tab, ASCII character 8."),
			new RegExElement("Form Feed=\\f", "\\f", "Matches a form feed, ASCII character 12."),
			new RegExElement("New Line=\\n", "\\n", "Matches a new line, ASCII character 10. Note that new lines are usually made up of \\r\\n (CRLF)."),
			new RegExElement("End of File=\\e", "\\e", "Matches an end-of-file, ASCII character 26."),
			new RegExElement("ASCII character (octal)=\\0", "\\0", "Matches the specified octal character. For example, '\\040' represents a space."),
			new RegExElement("ASCII character (hex)=\\x", "\\x", "Matches the specified hexadecimal character. For example, '\\x20' represents a space."),
			new RegExElement("Control character=\\c", "\\c", "Matches the specified control character. For example, '\\cC' represents CTRL+C."),
			new RegExElement("Unicode character=\\u", "\\u", "Matches the specified Unicode character. For example, '\\u0020' represents a space."),
		};
        /// <summary>
        /// Feeds lbCharacterClasses through PopulateRegExElements.
        /// </summary>
        private static RegExElement[] CharacterClasses = {
			new RegExElement("Any character=.", ".", "Matches any single character."),
			new RegExElement("Character in set=[]", "[]", "Matches any single character in the specified set. For example, '[aeiou]\' would match any vowel."),
			new RegExElement("Character not in set=[^]", "[^]", "Matches any single character not in the specified set. For example, '[^aeiou]\' would match any non-vowel."),
			new RegExElement("Character range=[-]", "[-]", "Matches any single character in the specified range(s). For example, '[0-9a-fA-F]\' would match numbers and the letters A-F (upper or lower)."),
            new RegExElement("Word character=\\w", "\\w", "Matches any word character. This is equivalent to '[a-zA-Z_0-9]'."),
            new RegExElement("Nonword character=\\W", "\\W", "Matches any nonword character. This is equivalent to '[a-zA-Z_0-9]'."),
			new RegExElement("White-space character=\\s", "\\s", "Matches any white-space character. This is equivalent to '[ \f\n\r\t\v]'."),
			new RegExElement("Non-white-space character=\\S", "\\S", "Matches any non-white-space character. This is equivalent to '[^ \f\n\r\t\v]'."),
			new RegExElement("Digit=\\d", "\\d", "Matches any decimal digit. This is equivalent to '[0-9]'."),
			new RegExElement("Non-digit=\\D", "\\D", "Matches any non-decimal digit. This is equivalent to '[^0-9]'."),
		};
        /// <summary>
        /// Feeds lbBoundaryConditions.
        /// </summary>
        private static RegExElement[] BoundaryConditions = {
			new RegExElement("Start of string=^", "^", "Specifies that the match must occur at the beginning of the string."),
			new RegExElement("End of string=$", "$", "Specifies that the match must occur at the end of the string."),
			new RegExElement("Boundary=\\b", "\\b", "Specifies that the match must occur between \\w (alphanumeric) and \\W (non-alphanumeric) characters. That is, the match must occur on a word boundary."),
			new RegExElement("Non-boundary=\\B", "\\B", "Specifies that the match must not occur between \\w (alphanumeric) and \\W (non-alphanumeric) characters. That is, the match must not occur on a word boundary."),
		};
        /// <summary>
        /// Feeds lbQuantifiers. The Element strings here are fragments such as "{}" or ",", not
        /// complete quantifiers.
        /// </summary>
        private static RegExElement[] Quantifiers = {
			new RegExElement("Zero or more=*", "*", "Specifies zero or more matches. For example, '\\w*' or '(abc)*'."),
			new RegExElement("One or more=+", "+", "Specifies one or more matches. For example, '\\w+' or '(abc)+'."),
			new RegExElement("Zero or one=?", "?", "Specifies zero or one matches. For example, '\\w?' or '(abc)?'."),
			new RegExElement("Exactly n=n", "{}", "Specifies exactly n matches. For example, '(abc){2}'."),
			new RegExElement("At least n=n,", "{,}", "Specifies at least n matches. For example, '(abc){2,}'."),
			new RegExElement("Between n and m=n,m", ",", "Specifies at least n and no more than m matches. For example, '(abc){2,4}'."),
			new RegExElement("First match, minimal repeats=*?", "*?", "Specifies the first match that consumes as few repeats as possible. For example, '(abc)*?'."),
			new RegExElement("At least one repeats=+?", "+?", "Specifies the match that consumes as few repeats as possible, but at least one. For example, '(abc)+?'."),
			new RegExElement("Zero repeats if possible=??", "??", "Specifies the match that consumes zero repeats if possible. For example, '(abc)??'."),
		};
        /// <summary>
        /// Feeds lbGrouping. Each token is an empty group skeleton, and the subexpression is typed
        /// between the brackets after insertion.
        /// </summary>
        private static RegExElement[] Grouping = {
			new RegExElement("Group=()", "()", "Captures the matched substring. Captures using () are numbered automatically from left to right, starting at 1."),
			new RegExElement("Named group=(?<>)", "(?<>)", "Captures the matched substring and assigns a name. The name cannot contain punctuation or start with a number. For example, '(?<group1>abc)'."),
			new RegExElement("Balancing group=(?<->)", "(?<->)", "Balancing group definition. For example, in '(?<group1-group2>)', the previously defined group2 is removed and stores in group1 the interval between the group2 and this group."),
			new RegExElement("Noncapturing group=(?:)", "(?:)", "Non-capturing group. In some cases a group is needed but there is no need to capture the text. For example, '(?:^|\\t)'"),
			new RegExElement("Positive lookahead=(?=)", "(?=)", "Positive lookahead assertion. Continues the match only if the subexpression matches at the position on the right. For example, '\\w+(?=\\d)' matches a word followed by a digit, without matching the digit."),
			new RegExElement("Negative lookahead=(?!)", "(?!)", "Negative lookahead assertion. Continues the match only if the subexpression does not match at the position on the right. For example '\\b(?!un)\\w+\\b' matches words that do not begin with 'un'."),
			new RegExElement("Positive lookbehind=(?<=)", "(?<=)", "Positive lookbehind assertion. Continues the match only if the subexpression matches at the position on the left. For example, '(?<=19)99' matches instances of '99' that follow '19'."),
			new RegExElement("Negative lookbehind=(?<!)", "(?<!)", "Negative lookbehind assertion. Continues the match only if the subexpression does not match at the position on the left. For example, '(?<=99)99' only matches instances of '99' that do not follow '19'."),
			new RegExElement("Non-backtracking subexpression=(?>)", "(?>)", "This is matched only once and then does not participate in backtracking (aka 'Greedy subexpression')."),
		};
        /// <summary>
        /// Feeds lbSubstitutions. These tokens are inserted into edSearch like every other element,
        /// not into edReplace.
        /// </summary>
        private static RegExElement[] Substitutions = {
			new RegExElement("Contents of group number=$", "$", "Substitutes the last substring matched by the specified group number. For example, '$1'. This element can also be used in the Replace string."),
			new RegExElement("Contents of group name=${}", "${}", "Substitues the last substring matched by the specified group name. For example, '${group1}'. This element can also be used in the Replace string."),
			new RegExElement("Dollar sign=$$", "$$", "Substitutes a '$'."),
			new RegExElement("Entire match=$&", "$&", "Substitutes a copy of the entire match. This element can also be used in the Replace string."),
			new RegExElement("Text preceeding match=$`", "$`", "Substitutes all text preceeding the match. This element can also be used in the Replace string."),
			new RegExElement("Text following match=$'", "$'", "Substitutes all the text following the match. This element can also be used in the Replace string."),
			new RegExElement("Last group captured=$+", "$+", "Substitutes the last group captured. This element can also be used in the Replace string."),
			new RegExElement("Entire input", "$_", "Substitutest the entire Input string. This element can also be used in the Replace string."),
		};
        /// <summary>
        /// Feeds lbConditionals.
        /// </summary>
        private static RegExElement[] Conditionals = {
			new RegExElement("Or=|", "|", "Matches any one of the terms separated by '|'. For example, 'cat|dog|tiger' finds 'cat', 'dog' or 'tiger'."),
			new RegExElement("Conditional=(?|)", "(?|)", "Matches the first expression if the specified match is found, else the second expression. For example, '(?(expression)yes|no)' matches 'yes' if 'expression' matches, else 'no' is matched."),
			new RegExElement("Capture=(?|)", "(?|)", "Matches the first expression if the named capture group was found, else the second expression. For example, '(?(group1)yes|no)' matches 'yes' if group1 was found, else 'no' is matches."),
		};
        /// <summary>
        /// Feeds lbOptions. Each token is an empty inline-option group that wraps the subexpression
        /// typed inside it.
        /// </summary>
        private static RegExElement[] Options = {
			new RegExElement("Ignore Case on=(?i:)", "(?i:)", "Enables case-insensitive matching."),
			new RegExElement("Ignore Case off=(?-i:)", "(?-i:)", "Disables case-insensitive matching."),
			new RegExElement("Explicit Capture on=(?n:)", "(?n:)", "Specifies that the only valid captures are explicitly named (ie, (?<group1>)."),
			new RegExElement("Explicit Capture off=(?-:)", "(?-:)", "Specifies that captures are valid for all groups (ie, any parenthesis-delimited group)."),
		};
    }
}
