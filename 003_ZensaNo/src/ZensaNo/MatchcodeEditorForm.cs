/*
 * Edits matchcodes in a working copy of the matchcode file. On Shown the main file in
 * Settings.DataPath is copied into a TempMC subfolder, and every mdMatchcode and mdMatchcodeList
 * object created here points at that folder. Picking a name in cbMatchcode rebuilds dgMatchcode:
 * one row per component, plus a trailing blank row for adding one. Grid edits pass through
 * dgMatchcode_CellValueChanged into ValidateComponent, which corrects the row and writes it into
 * the component held by Matchcode. Switching, creating, copying or removing a matchcode first
 * saves Matchcode to the temp file. OK copies the temp file back over the main file and compares
 * the edited matchcode with OriginalMatchcode to set EditMatchcodeChanged; Cancel leaves the main
 * file as it was.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using QuadeVik;
 
namespace ZensaNo
{
    public partial class MatchcodeEditorForm : MDForm
    {
        /// <summary>
        /// Fills the "{0}" placeholders of the designer texts in MatchcodeEditorForm_Shown and
        /// appears in message boxes.
        /// </summary>
        public const string MATCHCODE = "Matchcode";
        public const string PRODUCT = "MatchUp";
        /// <summary>
        /// The file copied from Settings.DataPath into the temp folder on Shown, and copied back in
        /// cmdOk_Click.
        /// </summary>
        public const string MCFILE_NAME = "mdMatchUp.mc";
        /// <summary>
        /// Subfolder of Settings.DataPath that holds the working copy. Every library object in this
        /// form reads from it and saves to it, so edits reach the main file only when cmdOk_Click
        /// copies the file back.
        /// </summary>
        public const string TEMP_DIR = "TempMC";
        public const string LOCK_FILE = "MCEditor.lck";
        /// <summary>
        /// Inserted into the read-only title through its "{3}" placeholder and then made the only
        /// clickable area of that link label. The click handler passes this text to Process.Start.
        /// </summary>
        public const string UPGRADE_LINK = "www.upgrade.example";

        /// <summary>
        /// Item 0 of the data-type drop-down in the trailing blank row. Once a type is chosen
        /// there, dgMatchcode_CellValueChanged replaces this item with REMOVE_COMPONENT.
        /// </summary>
        private const string EMPTY_COMPONENT = "[Select Data Type]";
        /// <summary>
        /// Item 0 of the data-type drop-down on each component row. Choosing it makes
        /// dgMatchcode_CellValueChanged remove that row.
        /// </summary>
        private const string REMOVE_COMPONENT = "[Remove Component]";
        /// <summary>
        /// Header text for the one visible "next free" combination column and for hidden columns.
        /// Clicking a check box under a "*" header gives that column its number and reveals the
        /// next column.
        /// </summary>
        private const string EMPTY_COMBINATION = "*";
        /// <summary>
        /// Equals the number of combination columns, Combo1 to Combo16, and of the low bits of the
        /// combination mask: column Combo(i+1) stands for bit i.
        /// </summary>
        private const int MAX_COMBINATIONS = 16;
        /// <summary>
        /// ListMatchcodeRules asks the matchcode for rule numbers 1 to 16 and lists those that have
        /// a description.
        /// </summary>
        private const int MAX_RULES = 16;
        /// <summary>
        /// Applied as MaxInputLength to each Label cell, so the grid stops typing after 19
        /// characters.
        /// </summary>
        private const int LABEL_MAX_LEN = 19;
        /// <summary>
        /// Each value is a column index. It must match the order in which the designer adds columns
        /// and the order in which AddComponentRow adds cells. Combo1 is 8, so combination i
        /// (0-based) lives in column 8 + i.
        /// </summary>
        private enum eComponentGridColumns
        {
            DataType = 0,
            Label,
            Size,
            Start,
            Fuzzy,
            Distance,
            ShortEmpty,
            Swap,
            Combo1,
            Combo2,
            Combo3,
            Combo4,
            Combo5,
            Combo6,
            Combo7,
            Combo8,
            Combo9,
            Combo10,
            Combo11,
            Combo12,
            Combo13,
            Combo14,
            Combo15,
            Combo16
        }

        [System.Security.SuppressUnmanagedCodeSecurity]
        private class UserUnmanaged
        {
            [DllImport("user32")]
            static extern short GetKeyState(int vKey_);
            /// <summary>
            /// GetKeyState returns a short whose high-order bit is set while the key is held.
            /// Promoting it to int sign-extends it, yet the 0x8000 mask still isolates that bit:
            /// -127 (0xFF81) gives 0x8000, so the key counts as down.
            /// </summary>
            public static bool IsKeyDown(Keys vKey_)
            {
                return ((GetKeyState((int)vKey_) & 0x8000) != 0);
            }
        }

        /// <summary>
        /// Names shown for Community and no-license editions. PopulateMatchcodeList uses
        /// Array.IndexOf, so an entry must equal the stored matchcode name exactly or that
        /// matchcode is hidden.
        /// </summary>
        private static readonly string[] AllowedCommunityEditionMCs = new string[]
            {
                "Address",
                "Address, Last Name",
                "Address, Last Name, First Name",
                "Apt Address",
                "Apt Address, Last Name",
                "Apt Address, Last Name, First Name",
                "Address, Fuzzy Last Name",
                "International Address",
                "General (40)",
            };
        /// <summary>
        /// Names shown for the Lite edition; they must match the stored names exactly, as for the
        /// Community list.
        /// </summary>
        private static readonly string[] AllowedLiteEditionMCs = new string[]
            {
                "Address",
                "Address, Last Name",
                "Address, Last Name, First Name",
                "Address, Last Name, Gender",
                "Address, Company",
                "Address, Company AND Last Name",
                "Address, Company AND Last Name, First Name",
                "Address, Company OR Last Name",
                "Address, Company OR Last Name, First Name",
                "Apt Address",
                "Apt Address, Last Name",
                "Apt Address, Last Name, First Name",
                "International Address",
                "United Kingdom Address",
                "Address, Fuzzy Last Name, Init First Name",
                "Address, Fuzzy Last Name, Nickname",
                "Address, Fuzzy Last Name",
                "Name, Address, Proximity Match",
                "General (40)",
            };
 
        /// <summary>
        /// Supplies the edition, which hides or locks editing controls, DataPath for the file
        /// copies, and the saved window position.
        /// </summary>
        private MatchUPSettings Settings;
        /// <summary>
        /// The matchcode shown in the grid. It is disposed and recreated on every rebuild and by
        /// the create, copy and remove buttons. It is null from those buttons until
        /// PopulateMatchcodeList selects a name again, and it is disposed when the form closes.
        /// </summary>
        private mdMatchcode Matchcode = null;
        /// <summary>
        /// A snapshot of the matchcode named by EditMatchcode, loaded from the temp copy before any
        /// edit. cmdOk_Click compares it with the saved result. It stays null when no name was
        /// passed or the name was not found.
        /// </summary>
        private mdMatchcode OriginalMatchcode = null;

        /// <summary>
        /// Name passed in by the caller. It is cleared on Shown if not found, follows a rename of
        /// that matchcode, and is what GetMatchcodeName returns.
        /// </summary>
        private string EditMatchcode = "";
        /// <summary>
        /// Name the grid was last built for, or "" before the first build. Selection changes save
        /// the loaded matchcode only when it differs from the new selection.
        /// </summary>
        private string LastMatchcode = "";
        /// <summary>
        /// Country that filters the data types offered in each row. It is recomputed when a
        /// matchcode with components is loaded and set from the name dialog on create; an empty
        /// matchcode keeps the previous value.
        /// </summary>
        private mdMatchcodeComponent.ComponentCountryType MatchcodeCountry = mdMatchcodeComponent.ComponentCountryType.Domestic;
        private string MCPath = "";
        /// <summary>
        /// When true, data types are filtered by country and the country is worked out from the
        /// components. When false, every type is offered and the country is Domestic.
        /// </summary>
        private bool AllowGlobal = true;

        /// <summary>
        /// Set only in cmdOk_Click, once the saved matchcode differs from OriginalMatchcode or can
        /// no longer be found.
        /// </summary>
        private bool EditMatchcodeChanged = false;
        /// <summary>
        /// Closed in MatchcodeEditorForm_FormClosed when it is not null.
        /// </summary>
        private FileStream MCSemaphore = null;
        /// <summary>
        /// One-shot 5-second timer. DisplayBalloon starts it, and BalloonTimerEvent stops it and
        /// disposes the balloon.
        /// </summary>
        private System.Windows.Forms.Timer BalloonTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// The timer handler is attached before InitializeComponent. No file work happens until the
        /// form is shown.
        /// </summary>
        public MatchcodeEditorForm(MatchUPSettings settings_, string editMatchcode_)
        {
            Settings = settings_;
            EditMatchcode = editMatchcode_;
            BalloonTimer.Tick += new EventHandler(BalloonTimerEvent);
            InitializeComponent();
        }

        /// <summary>
        /// Meaningful only after OK, because cmdOk_Click is the only place that sets the flag.
        /// </summary>
        public bool HasMatchcodeChanged()
        {
            return EditMatchcodeChanged;
        }
        public string GetMatchcodeName()
        {
            return EditMatchcode;
        }

        /// <summary>
        /// Returns null for the Full edition and any edition not listed. PopulateMatchcodeList
        /// takes null to mean "show every matchcode".
        /// </summary>
        public static string[] GetAllowedMatchcodes(MatchUPSettings.eMatchUPVersion version)
        {
            switch (version)
            {
                case MatchUPSettings.eMatchUPVersion.NoLicense:
                case MatchUPSettings.eMatchUPVersion.Community:
                    {
                        return AllowedCommunityEditionMCs;
                    }
                case MatchUPSettings.eMatchUPVersion.Lite:
                    {
                        return AllowedLiteEditionMCs; 
                    }
            }
            return null;
        }

        #region Grid Variables, Constants, and Event Functions
        /// <summary>
        /// Environment.TickCount when the last balloon was shown. OnCloseBalloonTip uses it to keep
        /// a grid balloon up for 5000 ms.
        /// </summary>
        private long BalloonStarted = 0;
        /// <summary>
        /// True while code clears or adds rows, so dgMatchcode_CellValueChanged ignores those
        /// changes. Otherwise each filled-in cell would be validated, or taken as a new component.
        /// </summary>
        private bool BuildingGrid = false;

        /// <summary>
        /// A SystemInformation.DragSize rectangle centred on the mouse-down point, or
        /// Rectangle.Empty when the press hit no row. A drag starts only once the pointer leaves
        /// it.
        /// </summary>
        private Rectangle dragFromRect;
        /// <summary>
        /// Row index under the last mouse-down, or -1 when it hit no row.
        /// </summary>
        private int dragFromIndex;
        #endregion Grid Variables, Constants, and Event Functions 

        #region Form Event Functions
        /// <summary>
        /// Runs after OK, Cancel or closing the window, and releases the native matchcode objects
        /// and the file stream.
        /// </summary>
        private void MatchcodeEditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Matchcode != null)
            {
                Matchcode.Dispose();
            }
            if (OriginalMatchcode != null)
            {
                OriginalMatchcode.Dispose();
            }
            if (MCSemaphore != null)
            {
                MCSemaphore.Close();
            }
        }
 
        /// <summary>
        /// Shown is raised once per form, so the "{0}" formats below fill the designer texts
        /// exactly once. Order matters: the temp copy is made before OriginalMatchcode is read, and
        /// both happen before the list and grid are built.
        /// </summary>
        private void MatchcodeEditorForm_Shown(object sender_, EventArgs e_)
        {
            Settings.SetWindowPos(this, MatchUPSettings.eForms.MatchcodeEditor);

            // Create, remove, copy, rename, swap and the N-gram box are only offered in the Full
            // edition. Other editions also get read-only rows from AddComponentRow.
            bnMCCreate.Visible = (Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            bnMCRemove.Visible = (Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            bnMCCopy.Visible = (Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            bnMCRename.Visible = (Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            bnSwap.Visible = (Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            edNGram.Enabled = (Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);

            Text = String.Format("{0} Editor", MATCHCODE);
            stMatchcode.Text = String.Format("{0} Name:", MATCHCODE);
            bnMCCreate.Text = String.Format("Create {0}", MATCHCODE);
            bnMCRemove.Text = String.Format("Remove {0}", MATCHCODE);
            bnMCCopy.Text = String.Format("Copy {0}", MATCHCODE);
            bnMCRename.Text = String.Format("Rename {0}", MATCHCODE);
            stDescription.Text = String.Format(stDescription.Text, MATCHCODE);
            stDescription.Visible = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full;
            stDescriptionReadOnly.Text = String.Format(stDescriptionReadOnly.Text, MATCHCODE);
            stDescriptionReadOnly.Visible = !(Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            stMCTitle.Text = String.Format(stMCTitle.Text, MATCHCODE);
            stMCTitle.Visible = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full;
            // {0} is the matchcode word, {1} the edition enum name, {2} PRODUCT and {3}
            // UPGRADE_LINK. The link area is found afterwards by searching the formatted text.
            lkMCTitleReadOnly.Text = String.Format(lkMCTitleReadOnly.Text, MATCHCODE, Settings.MatchUPVersion, PRODUCT, UPGRADE_LINK);
            lkMCTitleReadOnly.Links.Add(new LinkLabel.Link(lkMCTitleReadOnly.Text.IndexOf(UPGRADE_LINK), UPGRADE_LINK.Length));
            lkMCTitleReadOnly.Visible = !(Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            stRules.Text = String.Format(stRules.Text, MATCHCODE);
            cmdOk.Visible = (Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full);
            // Outside Full there is nothing to save, so OK is hidden and Cancel becomes Close.
            // cmdCancel_Click then closes without asking.
            if (Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
            {
                cmdCancel.Text = "Close";
            }

            // The folder must exist before the copy below.
            if (!Directory.Exists(String.Format("{0}/{1}", Settings.DataPath, TEMP_DIR)))
            {
                Directory.CreateDirectory(String.Format("{0}/{1}", Settings.DataPath, TEMP_DIR));
            }
            MCPath = String.Format("{0}/{1}", Settings.DataPath, TEMP_DIR);
            string mainFilename = String.Format("{0}/{1}", Settings.DataPath, MCFILE_NAME);
            string tempFilename = String.Format("{0}/{1}", MCPath, MCFILE_NAME);
            // Overwrites any working copy left from an earlier session. A failed copy is ignored,
            // and the editor then opens whatever file is already in the temp folder.
            try
            {
                System.IO.File.Copy(mainFilename, tempFilename, true);
            }
            catch
            { }

            // InitializeDataFiles returns 0 on success, and FindMatchcode returns 0 when the name
            // is missing. Either failure drops the snapshot and clears EditMatchcode, so the list
            // selects its first entry instead.
            if (EditMatchcode != "")
            {
                OriginalMatchcode = new mdMatchcode();
                OriginalMatchcode.SetPathToMatchUpFiles(MCPath);
                if (0 != OriginalMatchcode.InitializeDataFiles() || 0 == OriginalMatchcode.FindMatchcode(EditMatchcode))
                {
                    OriginalMatchcode.Dispose();
                    OriginalMatchcode = null;
                    EditMatchcode = "";
                }
            }

            mdHybrid hiddenObj = new mdHybrid();
            hiddenObj.GetBuildNumber();
            hiddenObj.Dispose();

            // Filling the list also builds the grid through the selection handler.
            PopulateMatchcodeList(EditMatchcode);        

            stVersion.Visible = false;
        }

        /// <summary>
        /// Clears and refills the drop-down from the temp file, filtered by edition, then selects
        /// the given name or the first entry. The selection handler is also called directly, so the
        /// grid is rebuilt even when the assignment raises no event. When the assignment does raise
        /// one, the second build finds LastMatchcode equal to the selection and does not save
        /// again.
        /// </summary>
        private void PopulateMatchcodeList(string matchcode_)
        {
            cbMatchcode.Items.Clear();

            mdMatchcodeList matchcodeList = new mdMatchcodeList();
            matchcodeList.SetPathToMatchUpFiles(MCPath);
            if (0 == matchcodeList.InitializeDataFiles())
            {
                string[] allowedMatchcodes = MatchcodeEditorForm.GetAllowedMatchcodes(Settings.MatchUPVersion);
                for (int i = 0, count = matchcodeList.GetMatchcodeCount(); i < count; ++i)
                {
                    // A null list from GetAllowedMatchcodes shows every name.
                    if (null == allowedMatchcodes || Array.IndexOf(allowedMatchcodes, matchcodeList.GetMatchcodeName(i)) >= 0)
                    {
                        cbMatchcode.Items.Add(matchcodeList.GetMatchcodeName(i));
                    }
                }
            }
            matchcodeList.Dispose();

            if (matchcode_ != "")
            {
                cbMatchcode.Text = matchcode_;
            }
            else
            {
                cbMatchcode.SelectedIndex = 0;
            }

            cbMatchcode_SelectedIndexChanged(null, null);     
        }

        /// <summary>
        /// Saves the previously loaded matchcode when the selection moves to another name, then
        /// reloads the selected one from the temp file and rebuilds the rows.
        /// IsMatchcodeValidWarning only warns; the save happens either way.
        /// </summary>
        private void cbMatchcode_SelectedIndexChanged(object sender_, EventArgs e_)
        { 
            BuildingGrid = true;
            dgMatchcode.Rows.Clear();
            // Only a change of name saves. Rebuilding for the same name disposes Matchcode and
            // reloads it from the temp file, so unsaved in-memory edits are not kept.
            if (LastMatchcode != "" && LastMatchcode != cbMatchcode.Text)
            {
                if (Matchcode != null)
                {
                    IsMatchcodeValidWarning(Matchcode);
                    Matchcode.Save();
                }
            }
            if (Matchcode != null)
            {
                Matchcode.Dispose();
            }
            Matchcode = new mdMatchcode();
            Matchcode.SetPathToMatchUpFiles(MCPath);
            // Either a failed initialization or a missing name shows the error and throws, which
            // ends the rebuild with the rows already cleared.
            if (0 != Matchcode.InitializeDataFiles() || 0 == Matchcode.FindMatchcode(cbMatchcode.Text))
            {
                MDMessageBox.Show(String.Format("Unexpected error in cbMatchcode_SelectedIndexChanged(): {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", Matchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new Exception();
            }

            mdMatchcodeComponent component;

            // Passed to every component row, and it sets how many combination columns are shown
            // and numbered.
            int maxCombinations = Matchcode.GetMaximumCombinations();
            int compCount = Matchcode.GetMatchcodeItemCount();
            // An empty matchcode keeps the previous MatchcodeCountry; bnMCCreate_Click sets it
            // from the name dialog before repopulating.
            if (compCount > 0)
            {
                MatchcodeCountry = GetMatchcodeCountryType(Matchcode);
            }

            edMCDesc.Text = Matchcode.GetDescription();
            edNGram.Value = Matchcode.GetNGram();

            // mdMatchcode items are numbered from 1 and grid rows from 0, so row r always shows
            // item r + 1. Each fetched component is disposed once AddComponentRow has copied its
            // values into cells.
            for (int i = 1; i <= compCount; ++i)
            {
                component = Matchcode.GetMatchcodeItem(i);
                AddComponentRow(component, maxCombinations, MatchcodeCountry);
                component.Dispose();                
            }
            // The blank row passes -1 so it leaves the combination columns as the component rows
            // set them.
            AddComponentRow(null, -1, MatchcodeCountry);
            dgMatchcode_CellEnter(null, null);
            // There is always at least the blank row, so row 0 exists here.
            dgMatchcode.CurrentCell = dgMatchcode.Rows[0].Cells[(int)eComponentGridColumns.DataType];

            LastMatchcode = cbMatchcode.Text;
            ListMatchcodeRules();
            BuildingGrid = false;
        }
        /// <summary>
        /// Description and N-gram edits only change the in-memory Matchcode. They reach the temp
        /// file on the next Save, and the main file on OK.
        /// </summary>
        private void edMCDesc_Leave(object sender_, EventArgs e_)
        {
            Matchcode.SetDescription(edMCDesc.Text);
        }
        private void edNGram_Leave(object sender_, EventArgs e_)
        {
            Matchcode.SetNGram((int)edNGram.Value);
        }
        #endregion Functional Functions

        #region Grid Functions
        /// <summary>
        /// Builds one grid row in eComponentGridColumns order. component_ is null for the trailing
        /// blank row, which gets default texts and stays editable. The local component serves only
        /// to list the data types and fuzzy types and their descriptions.
        /// </summary>
        private void AddComponentRow(mdMatchcodeComponent component_, int maxCombinations_, mdMatchcodeComponent.ComponentCountryType country)
        {
            mdMatchcodeComponent component = new mdMatchcodeComponent();

            DataGridViewRow row = new DataGridViewRow();
            int colNum;
            // Item 0 is the add placeholder or the remove action, followed by every allowed
            // data-type description.
            colNum = row.Cells.Add(new DataGridViewComboBoxCell());
            if (component_ == null)
            {
                ((DataGridViewComboBoxCell)row.Cells[colNum]).Items.Add(EMPTY_COMPONENT);
            }
            else
            {
                ((DataGridViewComboBoxCell)row.Cells[colNum]).Items.Add(REMOVE_COMPONENT);
            }
            // GetComponentTypeEnum returns comma-separated integers, each parsed and cast to the
            // enum. A type is offered when its country flags overlap the matchcode's country: a
            // Domestic|Global type appears in both kinds, and a Domestic-only type is left out of
            // a Global matchcode.
            foreach (string str in component.GetComponentTypeEnum().Split(','))
            {
                mdMatchcodeComponent.MatchcodeComponentType enumType = (mdMatchcodeComponent.MatchcodeComponentType)int.Parse(str);
                if (!AllowGlobal || (component.GetComponentCountryTypeFromEnum(enumType) & country) != 0)
                {
                    ((DataGridViewComboBoxCell)row.Cells[colNum]).Items.Add(component.GetComponentDescriptionFromEnum(enumType));
                }
            }
            row.Cells[colNum].Value = component_ == null ? "*" : component_.GetComponentDescription(0);
            // Locked when the component reports that its type cannot change; the blank row is
            // always editable.
            row.Cells[colNum].ReadOnly = component_ == null ? false : component_.CanChangeComponentType() == 0;

            colNum = row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[colNum].Value = component_ == null ? "" : component_.GetLabel();
            row.Cells[colNum].ReadOnly = component_ == null ? false : component_.CanChangeLabel() == 0;
            ((DataGridViewTextBoxCell)row.Cells[colNum]).MaxInputLength = LABEL_MAX_LEN;

            colNum = row.Cells.Add(new DataGridViewTextBoxCell());
            // The blank row shows defaults of size "10", "Left", "Exact", distance 0 and "None".
            // ValidateComponent parses these texts back when the row becomes a component.
            row.Cells[colNum].Value = component_ == null ? "10" : component_.GetSizeDescription();

            colNum = row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[colNum].Value = component_ == null ? "Left" : component_.GetStartDescription();
            // The Start cell is locked only when both size and word count are fixed for the
            // component.
            row.Cells[colNum].ReadOnly = component_ == null ? false : component_.CanChangeSize() == 0 && component_.CanChangeWordCount() == 0;

            colNum = row.Cells.Add(new DataGridViewComboBoxCell());
            // The blank row lists every fuzzy type; a component row lists only those the component
            // allows.
            foreach (string str in component.GetFuzzyEnum().Split(','))
            {
                mdMatchcodeComponent.MatchcodeFuzzy enumType = (mdMatchcodeComponent.MatchcodeFuzzy)int.Parse(str);
                if (component_ == null || component_.IsAllowedFuzzy(enumType) != 0)
                {
                    ((DataGridViewComboBoxCell)row.Cells[colNum]).Items.Add(component.GetFuzzyDescriptionFromEnum(enumType));
                }
            }
            row.Cells[colNum].Value = component_ == null ? "Exact" : component_.GetFuzzyDescription(0);
            row.Cells[colNum].ReadOnly = component_ == null ? false : component_.CanChangeFuzzy() == 0;

            // Custom numeric cell with two decimal places only for NearFloat types. Its bounds
            // come from the component and are cut to whole numbers by the int cast, and are 0 to 0
            // for the blank row. It is read-only and holds 0 when the fuzzy type has no distance.
            colNum = row.Cells.Add(new MDDataGridViewNumericUpDownCell());
            ((MDDataGridViewNumericUpDownCell)row.Cells[colNum]).DecimalPlaces = (component_ == null || component_.GetFuzzyNearType() != mdMatchcodeComponent.MatchcodeNearType.NearFloat ? 0 : 2);
            ((MDDataGridViewNumericUpDownCell)row.Cells[colNum]).Minimum = (int)(component_ == null ? 0 : component_.GetNearMinimum());
            ((MDDataGridViewNumericUpDownCell)row.Cells[colNum]).Maximum = (int)(component_ == null ? 0 : component_.GetNearMaximum());
            ((MDDataGridViewNumericUpDownCell)row.Cells[colNum]).ReadOnly = (component_ == null ? false : component_.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearNone);
            if (component_ == null || component_.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearNone)
            {
                ((MDDataGridViewNumericUpDownCell)row.Cells[colNum]).Value = 0;
            }
            else
            {
                ((MDDataGridViewNumericUpDownCell)row.Cells[colNum]).Value = component_.GetNearDbl();
            }

            // Size, Start, Short/Empty and Swap are read-only columns in the designer. Their
            // values change through the double-click dialogs and the swap button.
            colNum = row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[colNum].Value = component_ == null ? "None" : component_.GetFieldMatchDescription();
            row.Cells[colNum].ReadOnly = component_ == null ? false : component_.GetAllowedFieldMatches() == mdMatchcodeComponent.MatchcodeFieldMatch.NoFieldMatch;

            colNum = row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[colNum].Value = component_ == null ? "None" : component_.GetSwapDescription();

            // Bit i of the component's combination mask checks column Combo(i+1). A mask of 5
            // (binary 101) checks columns 1 and 3.
            for (int i = 0; i < MAX_COMBINATIONS; ++i)
            {
                colNum = row.Cells.Add(new DataGridViewCheckBoxCell());
                row.Cells[colNum].Value = component_ == null ? false : ((1 << i) & (int)component_.GetCombination()) != 0;

                // Column layout is shared by every row. With maxCombinations_ 3, columns 1 to 3
                // are shown with their numbers, column 4 is shown as "*", and 5 to 16 are hidden.
                if (maxCombinations_ >= 0)
                {
                    if (i < maxCombinations_)
                    {
                        dgMatchcode.Columns[colNum].Visible = true;
                        dgMatchcode.Columns[colNum].HeaderText = (i + 1).ToString();
                    }
                    else if (i == maxCombinations_)
                    {
                        dgMatchcode.Columns[colNum].Visible = true;
                        dgMatchcode.Columns[colNum].HeaderText = EMPTY_COMBINATION;
                    }
                    else
                    {
                        dgMatchcode.Columns[colNum].Visible = false;
                        dgMatchcode.Columns[colNum].HeaderText = EMPTY_COMBINATION;
                    }
                }
            }

            // Outside the Full edition every row, the blank row included, is read-only.
            row.ReadOnly = Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full;

            dgMatchcode.Rows.Add(row);
        }

        /// <summary>
        /// Removes only the grid row; the caller updates Matchcode separately.
        /// </summary>
        private void RemoveComponentRow(int pos_)
        {
            dgMatchcode.Rows.RemoveAt(pos_);
        }

        /// <summary>
        /// Reads row pos_ back into a component: item pos_ + 1, or a new one when the row has no
        /// item yet. It then applies corrections in a fixed order, writing each corrected value
        /// back into its cell. Finally it refreshes the fuzzy list, may show a balloon, stores the
        /// component in Matchcode and rebuilds the rule list. Returns true only when nothing had to
        /// be corrected.
        /// </summary>
        private bool ValidateComponent(int pos_)
        {            
            mdMatchcodeComponent component;
            if (Matchcode.GetMatchcodeItemCount() > pos_)
            {
                component = Matchcode.GetMatchcodeItem(pos_ + 1);
            }
            else
            {
                component = new mdMatchcodeComponent();
            }
            // The Size cell text carries both size and word count and is parsed twice. Likewise
            // the Start cell carries start and start position.
            component.SetComponentType(component.ParseComponentDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.DataType].Value.ToString()));
            // A cleared Label cell holds null and becomes ""; any other label is trimmed.
            if (dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Label].Value == null)
                component.SetLabel("");
            else
                component.SetLabel(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Label].Value.ToString().Trim());
            // Parses the Size cell text as the component's size.
            component.SetSize(component.ParseSizeDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value.ToString()));
            component.SetWordCount(component.ParseWordCountDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value.ToString()));
            component.SetStart(component.ParseStartDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Start].Value.ToString()));
            component.SetStartPos(component.ParseStartPosDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Start].Value.ToString()));
            component.SetFuzzy(component.ParseFuzzyDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy].Value.ToString()));
            component.SetNearDbl(component.ParseNearDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance].Value.ToString()));
            component.SetFieldMatch(component.ParseFieldMatchDescription(dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.ShortEmpty].Value.ToString()));
            // Builds the combination mask from the check boxes. Checked columns 2 and 5 set bits 1
            // and 4, giving 18. The (bool) casts rely on AddComponentRow putting a bool in every
            // combination cell.
            mdMatchcodeComponent.MatchcodeCombination combination = 0;
            for (int i = 0; i < MAX_COMBINATIONS; ++i)
            {
                if ((bool)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Combo1 + i].Value)
                {
                    combination |= (mdMatchcodeComponent.MatchcodeCombination)(1 << i);
                }
            }
            component.SetCombination(combination);
            
            // A new data type can change which properties are editable, so the lock flags and the
            // distance bounds are recomputed from the component.
            dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.DataType].ReadOnly = component.CanChangeComponentType() == 0;
            dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Label].ReadOnly = component.CanChangeLabel() == 0;
            dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy].ReadOnly = component.CanChangeFuzzy() == 0;
            dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance].ReadOnly = component.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearNone;
            ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).DecimalPlaces = (component.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearFloat ? 2 : 0);
            ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).Minimum = (int)component.GetNearMinimum();
            ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).Maximum = (int)component.GetNearMaximum();
            if (component.GetFuzzyNearType() == mdMatchcodeComponent.MatchcodeNearType.NearNone)
            {
                ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).Value = 0;
            }
            else
            {
                ((MDDataGridViewNumericUpDownCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance]).Value = component.GetNearDbl();
            }

            // changedCol ends as the last column that was corrected, and the balloon points at
            // that cell. numChanges counts the corrections.
            int numChanges = 0;
            string strChanges = "";
            eComponentGridColumns changedCol = eComponentGridColumns.DataType;
            // Is Size Valid?
            if (component.CanChangeSize() == 0)
            {
                // Size is not okay, because of some fixed sized components                
                if (component.GetSizeMinimum() > component.GetSize() || component.GetSizeMaximum() < component.GetSize())
                {
                    // A fixed-size component outside its range is set to its minimum: with minimum
                    // and maximum both 5, a size of 10 becomes 5, and the two range checks below
                    // then pass.
                    ++numChanges;
                    changedCol = eComponentGridColumns.Size;
                    strChanges += String.Format("{0} must be size {1}, it has been changed.\n\n", component.GetComponentDescription(0), component.GetSizeMinimum());
                    component.SetSize(component.GetSizeMinimum());
                    dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value = component.GetSizeDescription();
                }   
            }
            // Is Minimum Size Okay?
            if (component.GetSizeMinimum() > component.GetSize())
            {
                // A size below the minimum is raised to it: size 2 with minimum 3 becomes 3.
                ++numChanges;
                changedCol = eComponentGridColumns.Size;
                strChanges += String.Format("{0} must be at least size {1}, it has been changed.\n\n", component.GetComponentDescription(0), component.GetSizeMinimum());
                component.SetSize(component.GetSizeMinimum());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value = component.GetSizeDescription();
            }
            // Is Max Size Okay?
            if (component.GetSizeMaximum() < component.GetSize())
            {
                // A size above the maximum is lowered to it.
                ++numChanges;
                changedCol = eComponentGridColumns.Size;
                strChanges += String.Format("{0} must be at most size {1}, it has been changed to {1}.\n\n", component.GetComponentDescription(0), component.GetSizeMaximum());
                component.SetSize(component.GetSizeMaximum());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value = component.GetSizeDescription();
            }
            // Is Word Count Okay?
            if (component.CanChangeWordCount() == 0 && component.GetWordCount() > 0)
            {
                // Word Count is not okay, because of some components that can't use word count
                ++numChanges;
                // Components that cannot use a word count have it reset to 0, which changes the
                // Size text.
                changedCol = eComponentGridColumns.Size;
                strChanges += String.Format("{0} cannot use 'Maximum Word Count', the setting has been removed.\n\n", component.GetComponentDescription(0));
                component.SetWordCount(0);
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Size].Value = component.GetSizeDescription();
            }
            // Is Start Okay?
            if (component.CanChangeStart() == 0 && component.GetStart() != mdMatchcodeComponent.MatchcodeStart.Left)
            {
                // Start is not okay, because of some components that don't allow other start positions                
                ++numChanges;
                // Components that only allow a Left start are reset to Left.
                changedCol = eComponentGridColumns.Start;
                strChanges += String.Format("{0} must start at 'Left', it has been changed.\n\n", component.GetComponentDescription(0));
                component.SetStart(mdMatchcodeComponent.MatchcodeStart.Left);
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Start].Value = component.GetStartDescription();
            }
            // Fuzzy Okay?
            if (component.IsAllowedFuzzy(component.GetFuzzy()) == 0)
            {
                // Fuzzy is not okay, because of some components that don't allow certain fuzzy settings
                ++numChanges;
                // A fuzzy type the component does not allow becomes Exact. The distance checks
                // below then use the corrected fuzzy type.
                changedCol = eComponentGridColumns.Fuzzy;
                strChanges += String.Format("{0} can not be used with {1}, it has been changed to {2}.\n\n", component.GetComponentDescription(0), component.GetFuzzyDescription(0), component.GetFuzzyDescriptionFromEnum(mdMatchcodeComponent.MatchcodeFuzzy.Exact));
                component.SetFuzzy(mdMatchcodeComponent.MatchcodeFuzzy.Exact);
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy].Value = component.GetFuzzyDescription(0);
            }
            // Is Dist okay for near type?
            if (component.GetFuzzyNearType() != mdMatchcodeComponent.MatchcodeNearType.NearNone && component.GetNearDbl() < component.GetNearMinimum())
            {
                // Dist is too low for near type
                ++numChanges;
                // Distance is raised to the minimum, or in the next block lowered to the maximum,
                // only for fuzzy types that use a distance. The new value is written into the cell
                // as text.
                changedCol = eComponentGridColumns.Distance;
                strChanges += String.Format("{0} must be at least distance {1}, it has been changed to {1}.\n\n", component.GetFuzzyDescription(0), component.GetNearMinimum());
                component.SetNearDbl((int)component.GetNearMinimum());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance].Value = component.GetNearDbl().ToString();
            }
            if (component.GetFuzzyNearType() != mdMatchcodeComponent.MatchcodeNearType.NearNone && component.GetNearDbl() > component.GetNearMaximum())
            {
                // Dist is too high for near type
                ++numChanges;
                changedCol = eComponentGridColumns.Distance;
                strChanges += String.Format("{0} must be at most distance {1}, it has been changed to {1}.\n\n", component.GetFuzzyDescription(0), component.GetNearMaximum());
                component.SetNearDbl((int)component.GetNearMaximum());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Distance].Value = component.GetNearDbl().ToString();
            }
            // Is Field Match Okay?
            if ((component.GetFieldMatch() & ~component.GetAllowedFieldMatches()) != 0)
            {
                // Field Match is not okay, because of some components that don't allow certain field match settings
                ++numChanges;
                // Clears only the field-match bits the component does not allow: 0b0110 with
                // allowed 0b0011 keeps 0b0010.
                changedCol = eComponentGridColumns.ShortEmpty;
                strChanges += String.Format("{0} cannot use certain Short/Empty settings, the settings have been removed.\n\n", component.GetComponentDescription(0));
                component.SetFieldMatch(component.GetFieldMatch() & component.GetAllowedFieldMatches());
                dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.ShortEmpty].Value = component.GetFieldMatchDescription();
            }

            // Fix the Fuzzy possibilities on the grid
            ((DataGridViewComboBoxCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy]).Items.Clear();
            // The fuzzy drop-down is refilled with only the types allowed for the current data
            // type. Its value is reset to the component's fuzzy description, so the value is
            // always one of its items.
            foreach (string str in component.GetFuzzyEnum().Split(','))
            {
                mdMatchcodeComponent.MatchcodeFuzzy enumType = (mdMatchcodeComponent.MatchcodeFuzzy)int.Parse(str);
                if (component.IsAllowedFuzzy(enumType) != 0)
                {
                    ((DataGridViewComboBoxCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy]).Items.Add(component.GetFuzzyDescriptionFromEnum(enumType));
                }
            }
            ((DataGridViewComboBoxCell)dgMatchcode.Rows[pos_].Cells[(int)eComponentGridColumns.Fuzzy]).Value = component.GetFuzzyDescription(0);

            // Show Changes Helper
            if (numChanges > 0 && Matchcode.GetMatchcodeItemCount() > pos_ + 1)
            {
                // Remove the last two characters in the change string, wich will be a "\n" + "\n" 
                strChanges = strChanges.Substring(0, strChanges.Length - 2);
                // A balloon appears only when Matchcode holds more than pos_ + 1 items. For the
                // last component, corrections are made without a message. The trailing "\n\n" of
                // the last message is cut off first.
                DisplayBalloon(pos_, changedCol, "Warning: Invalid Component Setting", strChanges);
            }

            // Save The changes to the Matchcode
            if (Matchcode.GetMatchcodeItemCount() > pos_ )
            {
                // Stored only when an item exists at this position; for a row with no item the
                // component is just discarded.
                Matchcode.ChangeMatchcodeItem(pos_ + 1, component);
            }
            // The rule list reads from Matchcode, so it reflects the stored change.
            ListMatchcodeRules();
            component.Dispose();

            return numChanges == 0;
        }

        /// <summary>
        /// The timer is one-shot: it stops and disposes the balloon on its first tick.
        /// </summary>
        private void BalloonTimerEvent(object sender_, EventArgs args_)
        {
            BalloonTimer.Stop();
            if (Balloon != null)
            {
                Balloon.Dispose();
                Balloon = null;
            }
        }

        /// <summary>
        /// Lists rules 1 to MAX_RULES that have a description and keeps their numbers: if only
        /// rules 1 and 3 exist, the lines read "1: …" and "3: …".
        /// </summary>
        private void ListMatchcodeRules()
        {
            lbRules.Items.Clear();

            string ruleDesc;
            for (int i = 1; i <= MAX_RULES; ++i)
            {
                ruleDesc = Matchcode.GetRuleDescription(i, 0);
                if (ruleDesc != "")
                {
                    lbRules.Items.Add(String.Format("{0}: {1}", i, ruleDesc));
                }
            }
        }

        /// <summary>
        /// ORs every component's combination mask. A result of 0 means no rule column is used
        /// anywhere, and the user is warned. The callers save regardless of the result; a null
        /// matchcode counts as valid.
        /// </summary>
        private bool IsMatchcodeValidWarning(mdMatchcode matchcode_)
        {
            if (matchcode_ == null)
            {
                return true;
            }

            int combinationUsed = 0;
            for (int i = 1; i <= matchcode_.GetMatchcodeItemCount(); ++i)
            {
                mdMatchcodeComponent component = matchcode_.GetMatchcodeItem(i);
                combinationUsed |= (int)component.GetCombination();
            }

            if (combinationUsed == 0)
            {
                MDMessageBox.Show(String.Format("You haven't specified any rules (columns of X's). You must specify at least one rule in order to create a useful {0}.", MATCHCODE), "Invalid Matchcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }
        #endregion Grid Functions

        #region Grid Interface Functions
        private void dgMatchcode_CellEnter(object sender_, DataGridViewCellEventArgs e_)
        {
        }

        /// <summary>
        /// Opens the editor on a single click, and for the data-type and fuzzy columns also drops
        /// the list down, so one click is enough to choose.
        /// </summary>
        private void dgMatchcode_CellMouseClick(object sender_, DataGridViewCellMouseEventArgs e_)
        {
            if (dgMatchcode.CurrentCell != null)
            {
                dgMatchcode.BeginEdit(true);
                if (dgMatchcode.EditingControl != null)
                {
                    if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.DataType ||
                        dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.Fuzzy)
                    {
                        ((ComboBox)dgMatchcode.EditingControl).DroppedDown = true;
                    }
                }
            }
        }

        /// <summary>
        /// Ignored during programmatic rebuilds. Otherwise an edit either adds a component from the
        /// blank row, removes a row, or revalidates the edited row.
        /// </summary>
        private void dgMatchcode_CellValueChanged(object sender_, DataGridViewCellEventArgs e_)
        {
            if (BuildingGrid || dgMatchcode.CurrentRow == null || dgMatchcode.CurrentCell == null)
            {
                return;
            }

            //Add a component!
            if (dgMatchcode.CurrentRow.Index == dgMatchcode.RowCount - 1 &&
                dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.DataType &&
                dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.DataType].Value.ToString() != EMPTY_COMPONENT)
            {
                ((DataGridViewComboBoxCell)dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.DataType]).Items[0] = REMOVE_COMPONENT;
                // Choosing a type in the blank row makes it a component row. A new blank row is
                // appended, a component of that type is appended to Matchcode, and
                // ValidateComponent fills it from the row's default texts. Because the item count
                // now exceeds the row index, the result is stored.
                AddComponentRow(null, -1, MatchcodeCountry);

                mdMatchcodeComponent component = new mdMatchcodeComponent();
                component.SetComponentType(component.ParseComponentDescription(dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.DataType].Value.ToString()));
                Matchcode.AddMatchcodeItem(component);
                component.Dispose();
                ValidateComponent(dgMatchcode.CurrentRow.Index);
            }
            //Remove a component!
            else if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.DataType &&
                dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.DataType].Value.ToString() == REMOVE_COMPONENT)
            {
                RemoveComponentRow(dgMatchcode.CurrentRow.Index);
                Matchcode.DeleteMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
            }
            else
            {
                // Any other cell edit revalidates the whole row from its cells.
                ValidateComponent(dgMatchcode.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Having a handler at all stops DataGridView from showing its default error dialog for bad
        /// cell values.
        /// </summary>
        private void dgMatchcode_DataError(object sender_, DataGridViewDataErrorEventArgs e_)
        {
        }

        /// <summary>
        /// Checking a box under the "*" column numbers that column and shows the next one as "*".
        /// For Combo4, index 11, the header becomes 11 - 8 + 1 = "4" and Combo5 appears. Combo16
        /// has no next column.
        /// </summary>
        private void dgMatchcode_CellContentClick(object sender_, DataGridViewCellEventArgs e_)
        {
            if (dgMatchcode.CurrentCell.ColumnIndex >= (int)eComponentGridColumns.Combo1 &&
                dgMatchcode.Columns[dgMatchcode.CurrentCell.ColumnIndex].HeaderText == EMPTY_COMBINATION)
            {
                int currentColumnIndex = dgMatchcode.CurrentCell.ColumnIndex;
                dgMatchcode.Columns[currentColumnIndex].HeaderText = (currentColumnIndex - (int)eComponentGridColumns.Combo1 + 1).ToString();
                if (currentColumnIndex < (int)eComponentGridColumns.Combo16)
                {
                    dgMatchcode.Columns[currentColumnIndex + 1].HeaderText = EMPTY_COMBINATION;
                    dgMatchcode.Columns[currentColumnIndex + 1].Visible = true;
                }
            }
        }

        /// <summary>
        /// Full edition only. Size, Start and Short/Empty open a dialog at the cell's screen
        /// position; on OK the new description is written into the cell and ValidateComponent reads
        /// it back. Distance is edited in the cell itself, and Swap has its own button.
        /// </summary>
        private void dgMatchcode_CellDoubleClick(object sender_, DataGridViewCellEventArgs e_)
        {            
            if (Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
            {
                return;
            }
            // Size Editor
            if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.Size)
            {
                // Fixed-size components get a balloon instead of the dialog.
                mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
                if (component.CanChangeSize() == 0)
                {
                    DisplayBalloon(dgMatchcode.CurrentRow.Index, eComponentGridColumns.Size, "Cannot Change Size", String.Format("You cannot change the size of a {0}.", component.GetComponentDescription(0)));
                    component.Dispose();
                    return;
                }
                
                MatchcodeSizeForm matchcodeSizeForm = new MatchcodeSizeForm(component.GetSize(), component.GetWordCount());
                Rectangle cellRect = dgMatchcode.RectangleToScreen(dgMatchcode.GetCellDisplayRectangle(dgMatchcode.CurrentCell.ColumnIndex, dgMatchcode.CurrentRow.Index, true));
                matchcodeSizeForm.Location = new Point(cellRect.Left, cellRect.Top);
                matchcodeSizeForm.StartPosition = FormStartPosition.Manual;
                if (matchcodeSizeForm.ShowDialog() == DialogResult.OK)
                {
                    component.SetSize(matchcodeSizeForm.GetSize());
                    component.SetWordCount(matchcodeSizeForm.GetMaxWords());
                    // ValidateComponent reads this cell text, not the fetched component, and
                    // stores what it parses.
                    dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.Size].Value = component.GetSizeDescription();
                    ValidateComponent(dgMatchcode.CurrentRow.Index);
                }
                component.Dispose();
            }
            // Start Editor
            else if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.Start)
            {
                mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
                MatchcodeStartForm matchcodeStartForm = new MatchcodeStartForm(component.GetStart(), component.GetStartPos(), component.GetAllowedStarts());
                Rectangle cellRect = dgMatchcode.RectangleToScreen(dgMatchcode.GetCellDisplayRectangle(dgMatchcode.CurrentCell.ColumnIndex, dgMatchcode.CurrentRow.Index, true));
                matchcodeStartForm.Location = new Point(cellRect.Left, cellRect.Top);
                matchcodeStartForm.StartPosition = FormStartPosition.Manual;
                if (matchcodeStartForm.ShowDialog() == DialogResult.OK)
                {
                    component.SetStart(matchcodeStartForm.GetStart());
                    component.SetStartPos(matchcodeStartForm.GetStartPos());
                    dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.Start].Value = component.GetStartDescription();
                    ValidateComponent(dgMatchcode.CurrentRow.Index);
                }
                component.Dispose();
            }
            // Max Dist Editor
            else if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.Distance)
            {
                mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
                // Only a fuzzy type with no distance is handled here, with a balloon; otherwise
                // the numeric cell editor does the work.
                mdMatchcodeComponent.MatchcodeNearType nearType = component.GetFuzzyNearType();
                component.Dispose();
                if (nearType == mdMatchcodeComponent.MatchcodeNearType.NearNone)
                {
                    DisplayBalloon(dgMatchcode.CurrentRow.Index, eComponentGridColumns.Distance, "Cannot Change Distance", "Distance can only be altered for certain Fuzzy Match algorithms, such as \"Accurate Near\", \"Jaro-Winkler\", etc.");
                    return;
                }
            }
            // Field Match Editor
            else if (dgMatchcode.CurrentCell.ColumnIndex == (int)eComponentGridColumns.ShortEmpty)
            {
                mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(dgMatchcode.CurrentRow.Index + 1);
                // The dialog receives the allowed mask so it can offer only permitted settings.
                MatchcodeFieldMatchForm matchcodeFieldMatchForm = new MatchcodeFieldMatchForm(component.GetFieldMatch(), component.GetAllowedFieldMatches());
                Rectangle cellRect = dgMatchcode.RectangleToScreen(dgMatchcode.GetCellDisplayRectangle(dgMatchcode.CurrentCell.ColumnIndex, dgMatchcode.CurrentRow.Index, true));
                matchcodeFieldMatchForm.Location = new Point(cellRect.Left, cellRect.Top);
                matchcodeFieldMatchForm.StartPosition = FormStartPosition.Manual;
                if (matchcodeFieldMatchForm.ShowDialog() == DialogResult.OK)
                {
                    component.SetFieldMatch(matchcodeFieldMatchForm.GetFieldMatch());
                    dgMatchcode.CurrentRow.Cells[(int)eComponentGridColumns.ShortEmpty].Value = component.GetFieldMatchDescription();
                    ValidateComponent(dgMatchcode.CurrentRow.Index);
                }
                component.Dispose();
            }
            // Swap Column, don't care
        }

        /// <summary>
        /// Records the pressed row and a drag-threshold rectangle, so a simple click does not start
        /// a drag.
        /// </summary>
        private void dgMatchcode_MouseDown(object sender_, MouseEventArgs e_)
        {
            dragFromIndex = dgMatchcode.HitTest(e_.X, e_.Y).RowIndex;
            if (dragFromIndex != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                dragFromRect = new Rectangle(new Point(e_.X - (dragSize.Width / 2), e_.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragFromRect = Rectangle.Empty;
        }

        /// <summary>
        /// Starts a move drag with the pressed row as data, but only while the left button is held
        /// and the pointer has left the threshold rectangle.
        /// </summary>
        private void dgMatchcode_MouseMove(object sender_, MouseEventArgs e_)
        {
            if ((e_.Button & MouseButtons.Left) == MouseButtons.Left &&
                dragFromRect != Rectangle.Empty && !dragFromRect.Contains(e_.X, e_.Y))
            {
                dgMatchcode.DoDragDrop(dgMatchcode.Rows[dragFromIndex], DragDropEffects.Move);
            }
        }

        private void dgMatchcode_DragOver(object sender_, DragEventArgs e_)
        {
            e_.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves one component to the row it is dropped on, then rebuilds the grid. Screen
        /// coordinates are converted to client coordinates for the hit test. A drag from or onto
        /// the blank row, or outside any row, is ignored because those indexes are not below
        /// compCount.
        /// </summary>
        private void dgMatchcode_DragDrop(object sender_, DragEventArgs e_)
        {              
            if (e_.Effect == DragDropEffects.Move)
            {
                mdMatchcodeComponent component;

                Point pos = dgMatchcode.PointToClient(new Point(e_.X, e_.Y));
                int currentIndex = (dgMatchcode.HitTest(pos.X, pos.Y)).RowIndex;

                int compCount = Matchcode.GetMatchcodeItemCount();
                
                if (dragFromIndex < 0 || dragFromIndex >= compCount || currentIndex < 0 || currentIndex >= compCount)
                {
                    return;
                }
                // Check to see if we're dropping it onto the last component
                if (currentIndex == compCount - 1)
                {
                    // Dropping downward onto the last component: after the delete only compCount -
                    // 1 items remain, so the component is appended instead. With four items,
                    // dragging row 1 onto row 3 gives the order 1, 3, 4, 2.
                    if (dragFromIndex < currentIndex)
                    {
                        component = Matchcode.GetMatchcodeItem(dragFromIndex + 1);
                        Matchcode.DeleteMatchcodeItem(dragFromIndex + 1);
                        Matchcode.AddMatchcodeItem(component);
                    }
                    else
                    {
                        component = Matchcode.GetMatchcodeItem(dragFromIndex + 1);
                        Matchcode.DeleteMatchcodeItem(dragFromIndex + 1);
                        // Upward onto the last row, and in the general case, the component is
                        // deleted and then inserted at position currentIndex + 1. Dragging row 0
                        // onto row 2 of four items gives 2, 3, 1, 4; dragging row 3 onto row 0
                        // gives 4, 1, 2, 3.
                        Matchcode.InsertMatchcodeItem(currentIndex + 1, component);
                    }    
                }
                else
                {
                    component = Matchcode.GetMatchcodeItem(dragFromIndex + 1);
                    Matchcode.DeleteMatchcodeItem(dragFromIndex + 1);
                    Matchcode.InsertMatchcodeItem(currentIndex + 1, component);
                } 

                // A move keeps the item count, so compCount still drives the rebuild. BuildingGrid
                // stops the refilled cells from being validated.
                BuildingGrid = true;
                int maxCombinations = Matchcode.GetMaximumCombinations();
                dgMatchcode.Rows.Clear();
                for (int i = 1; i <= compCount; ++i)
                {
                    component = Matchcode.GetMatchcodeItem(i);
                    AddComponentRow(component, maxCombinations, MatchcodeCountry);
                    component.Dispose();
                }
                AddComponentRow(null, -1, MatchcodeCountry);
                dgMatchcode_CellEnter(null, null);
                ListMatchcodeRules();
                BuildingGrid = false;
            }
        }
       
        /// <summary>
        /// Close requests from the grid are ignored for 5000 ms after DisplayBalloon, so a click in
        /// the grid does not dismiss a warning at once. A request 2 s in is dropped; one at 6 s
        /// closes the balloon.
        /// </summary>
        protected override void OnCloseBalloonTip(object sender_, EventArgs e_)
        {
            if (sender_.GetType() != typeof(System.Windows.Forms.DataGridView) || Environment.TickCount - BalloonStarted > 5000)
            {
                base.OnCloseBalloonTip(sender_, e_);
            }
        }     
        #endregion Form Functions
 
        #region Button Functions
        /// <summary>
        /// Offers every stored name, unfiltered, for duplicate checking. On OK it saves the current
        /// matchcode, creates and saves an empty matchcode under the new name, and reselects it.
        /// Matchcode is null before repopulating, so the selection handler does not save again.
        /// </summary>
        private void bnMCCreate_Click(object sender, EventArgs e)
        {
            List<string> existingMatchcodes = new List<string>();

            mdMatchcodeList matchcodeList = new mdMatchcodeList();
            matchcodeList.SetPathToMatchUpFiles(MCPath);
            if (0 == matchcodeList.InitializeDataFiles())
            {
                for (int i = 0; i < matchcodeList.GetMatchcodeCount(); ++i)
                {
                    existingMatchcodes.Add(matchcodeList.GetMatchcodeName(i));
                }
                
                MatchcodeNameForm matchcodeNameForm = new MatchcodeNameForm(MatchcodeNameForm.eNameMode.NewMatchcode, "", existingMatchcodes, AllowGlobal);
                if (matchcodeNameForm.ShowDialog() == DialogResult.OK)
                {
                    if (LastMatchcode != "" && Matchcode != null)
                    {
                        IsMatchcodeValidWarning(Matchcode);
                        Matchcode.Save();
                    }
                    if (Matchcode != null)
                    {
                        Matchcode.Dispose();
                    }
                    Matchcode = new mdMatchcode();
                    Matchcode.SetPathToMatchUpFiles(MCPath);
                    if (0 != Matchcode.InitializeDataFiles())
                    {
                        MDMessageBox.Show(String.Format("Unexpected error in bnMCCreate_Click(): {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", Matchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw new Exception();
                    }

                    string newMatchcodeName = matchcodeNameForm.GetMatchcodeName();
                    Matchcode.CreateNewMatchcode(newMatchcodeName);
                    // Saved to the temp file before repopulating, so mdMatchcodeList finds the new
                    // name.
                    Matchcode.Save();
                    Matchcode.Dispose();
                    Matchcode = null;
                    MatchcodeCountry = matchcodeNameForm.GetCountryType();
                    PopulateMatchcodeList(newMatchcodeName);

                    // An empty matchcode has no component rows, and the blank row leaves the
                    // columns alone. So the layout is reset here to a single visible "*" column
                    // instead of keeping the previous matchcode's columns.
                    BuildingGrid = true;
                    for (int i = 0; i < MAX_COMBINATIONS; ++i)
                    {
                        dgMatchcode.Columns[(int)eComponentGridColumns.Combo1 + i].Visible = (i == 0);
                        dgMatchcode.Columns[(int)eComponentGridColumns.Combo1 + i].HeaderText = EMPTY_COMBINATION;
                    }
                    BuildingGrid = false;
                }
            }
        }

        /// <summary>
        /// After confirmation it saves the current matchcode, reloads the selected one by name,
        /// deletes it and saves. It then selects the first remaining entry.
        /// </summary>
        private void bnMCRemove_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MDMessageBox.Show(String.Format("Remove \"{0}\" from {1} List?", cbMatchcode.Text, MATCHCODE), String.Format("Remove {0}", MATCHCODE), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (LastMatchcode != "" && Matchcode != null)
                {
                    IsMatchcodeValidWarning(Matchcode);
                    Matchcode.Save();
                }
                if (Matchcode != null)
                {
                    Matchcode.Dispose();
                }
                Matchcode = new mdMatchcode();
                Matchcode.SetPathToMatchUpFiles(MCPath);
                if (0 != Matchcode.InitializeDataFiles() || 0 == Matchcode.FindMatchcode(cbMatchcode.Text))
                {
                    MDMessageBox.Show(String.Format("Unexpected error in bnMCRemove_Click(): {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", Matchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw new Exception();
                }

                Matchcode.DeleteMatchcode();
                Matchcode.Save();
                Matchcode.Dispose();
                Matchcode = null;
                PopulateMatchcodeList("");
            }
        }

        /// <summary>
        /// The current matchcode is saved first, so the copy reads its latest edits from the temp
        /// file. Only the description and the components are transferred to the new matchcode,
        /// which is saved and then selected.
        /// </summary>
        private void bnMCCopy_Click(object sender, EventArgs e)
        {
            List<string> existingMatchcodes = new List<string>();

            mdMatchcodeList matchcodeList = new mdMatchcodeList();
            matchcodeList.SetPathToMatchUpFiles(MCPath);
            if (0 == matchcodeList.InitializeDataFiles())
            {
                for (int i = 0; i < matchcodeList.GetMatchcodeCount(); ++i)
                {
                    existingMatchcodes.Add(matchcodeList.GetMatchcodeName(i));
                }

                MatchcodeNameForm matchcodeNameForm = new MatchcodeNameForm(MatchcodeNameForm.eNameMode.CopyMatchcode, String.Format("Copy of {0}", cbMatchcode.Text), existingMatchcodes, AllowGlobal);
                if (matchcodeNameForm.ShowDialog() == DialogResult.OK)
                {
                    if (LastMatchcode != "" && Matchcode != null)
                    {
                        IsMatchcodeValidWarning(Matchcode);
                        Matchcode.Save();
                    }
                    if (Matchcode != null)
                    {
                        Matchcode.Dispose();
                    }

                    string newMatchcodeName = matchcodeNameForm.GetMatchcodeName();
                
                    mdMatchcode initMatchcode = new mdMatchcode();
                    initMatchcode.SetPathToMatchUpFiles(MCPath);
                    if (0 != initMatchcode.InitializeDataFiles() || 0 == initMatchcode.FindMatchcode(cbMatchcode.Text))
                    {
                        MDMessageBox.Show(String.Format("Unexpected error in bnMCCopy_Click().copyMatchcode: {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", initMatchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw new Exception();
                    }
                
                    Matchcode = new mdMatchcode();
                    Matchcode.SetPathToMatchUpFiles(MCPath);
                    if (0 != Matchcode.InitializeDataFiles())
                    {
                        MDMessageBox.Show(String.Format("Unexpected error in bnMCCopy_Click().Matchcode: {0}\nPlease retry whatever you were doing, if the error persists, contact technical support.", Matchcode.GetInitializeErrorString()), "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw new Exception();
                    }

                    Matchcode.CreateNewMatchcode(newMatchcodeName);
                    Matchcode.SetDescription(initMatchcode.GetDescription());
                    for (int i = 1; i <= initMatchcode.GetMatchcodeItemCount(); ++i)
                    {
                        mdMatchcodeComponent component = initMatchcode.GetMatchcodeItem(i);
                        Matchcode.AddMatchcodeItem(component);
                    }
                    initMatchcode.Dispose();

                    Matchcode.Save();
                    Matchcode.Dispose();
                    Matchcode = null;
                    PopulateMatchcodeList(newMatchcodeName);
                }
            }
        }

        /// <summary>
        /// Uses the copy-mode name dialog with the current name filled in, then renames the loaded
        /// Matchcode and saves it. When the renamed matchcode is the one the caller asked for,
        /// EditMatchcode follows it, so cmdOk_Click and the caller find it under the new name.
        /// </summary>
        private void bnMCRename_Click(object sender, EventArgs e)
        {
            List<string> existingMatchcodes = new List<string>();

            mdMatchcodeList matchcodeList = new mdMatchcodeList();
            matchcodeList.SetPathToMatchUpFiles(MCPath);
            if (0 == matchcodeList.InitializeDataFiles())
            {
                for (int i = 0; i < matchcodeList.GetMatchcodeCount(); ++i)
                {
                    existingMatchcodes.Add(matchcodeList.GetMatchcodeName(i));
                }
                MatchcodeNameForm matchcodeNameForm = new MatchcodeNameForm(MatchcodeNameForm.eNameMode.CopyMatchcode, cbMatchcode.Text, existingMatchcodes, AllowGlobal);
                if (matchcodeNameForm.ShowDialog() == DialogResult.OK)
                {
                    // Need to check if the EditMatchcode will still work
                    if (cbMatchcode.Text == EditMatchcode)
                    {
                        EditMatchcode = matchcodeNameForm.GetMatchcodeName();
                    }
                    Matchcode.RenameMatchcode(matchcodeNameForm.GetMatchcodeName()); 
                    Matchcode.Save();
                    PopulateMatchcodeList(matchcodeNameForm.GetMatchcodeName());
                }
            }
        }

        /// <summary>
        /// The dialog works on Matchcode itself. Afterwards the Swap text of every component row is
        /// refreshed, whatever the dialog returned.
        /// </summary>
        private void bnSwap_Click(object sender_, EventArgs e_)
        {
            MatchcodeSwapForm matchcodeSwapForm = new MatchcodeSwapForm(Matchcode);
            matchcodeSwapForm.ShowDialog();
            for (int i = 0; i < Matchcode.GetMatchcodeItemCount(); ++i)
            {
                mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(i + 1);
                dgMatchcode.Rows[i].Cells[(int)eComponentGridColumns.Swap].Value = component.GetSwapDescription();
                component.Dispose();
            }
        }
        #endregion Button Functions

        /// <summary>
        /// Marks the link visited and passes the linked text to Process.Start, which hands it to
        /// the shell.
        /// </summary>
        private void lkMCTitleReadOnly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lkMCTitleReadOnly.Links[lkMCTitleReadOnly.Links.IndexOf(e.Link)].Visited = true;
            System.Diagnostics.Process.Start(lkMCTitleReadOnly.Text.Substring(e.Link.Start, e.Link.Length));
        }

        /// <summary>
        /// Saves the current matchcode and copies the temp file over the main one, asking after
        /// each failure. Yes retries, No returns with the form still open, and Cancel goes through
        /// cmdCancel_Click, which in Full asks again. After a successful copy it compares the
        /// result with OriginalMatchcode, then closes with OK.
        /// </summary>
        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            if (Matchcode != null)
            {
                IsMatchcodeValidWarning(Matchcode);
                Matchcode.Save();
            }
            
            string mainTempFilename = String.Format("{0}/{1}", MCPath, MCFILE_NAME);
            string mainFilename = String.Format("{0}/{1}", Settings.DataPath, MCFILE_NAME);
            while (true)
            {            
                try
                {
                    System.IO.File.Copy(mainTempFilename, mainFilename, true);
                }
                catch(Exception e)
                {
                    DialogResult result = MDMessageBox.Show(String.Format("Unable to save changes. Would you like to try again?\n\n{0}", e.Message), "Error Saving Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    if (result == DialogResult.Cancel)
                    {
                        cmdCancel_Click(null, null);
                        return;
                    }
                    continue;
                }
                break;
            }

            // The edited matchcode counts as changed when it is no longer found, when its item
            // count differs, or when any listed property differs at the same position. Reordering
            // two components of different types therefore counts as a change. Description and
            // N-gram size are not compared.
            if (OriginalMatchcode != null)
            {
                mdMatchcode newMatchcode = new mdMatchcode();
                newMatchcode.SetPathToMatchUpFiles(MCPath);
                if (0 != newMatchcode.InitializeDataFiles() || 0 == newMatchcode.FindMatchcode(EditMatchcode))
                {
                    EditMatchcodeChanged = true;
                }
                if (!EditMatchcodeChanged && newMatchcode.GetMatchcodeItemCount() != OriginalMatchcode.GetMatchcodeItemCount())
                {
                    EditMatchcodeChanged = true;
                }
                for (int i = 1; !EditMatchcodeChanged && i <= newMatchcode.GetMatchcodeItemCount(); ++i)
                {
                    mdMatchcodeComponent newComp = newMatchcode.GetMatchcodeItem(i);
                    mdMatchcodeComponent origComp = OriginalMatchcode.GetMatchcodeItem(i);
                    if (newComp.GetComponentType() != origComp.GetComponentType() ||
                        newComp.GetLabel() != origComp.GetLabel() ||
                        newComp.GetSize() != origComp.GetSize() ||
                        newComp.GetWordCount() != origComp.GetWordCount() ||
                        newComp.GetStart() != origComp.GetStart() ||
                        newComp.GetStartPos() != origComp.GetStartPos() ||
                        newComp.GetFuzzy() != origComp.GetFuzzy() ||
                        newComp.GetNearDbl() != origComp.GetNearDbl() ||
                        newComp.GetFieldMatch() != origComp.GetFieldMatch() ||
                        newComp.GetSwap() != origComp.GetSwap() ||
                        newComp.GetCombination() != origComp.GetCombination())
                    {
                        EditMatchcodeChanged = true;
                    }
                    newComp.Dispose();
                    origComp.Dispose();
                }
                newMatchcode.Dispose();
            }
  
            Settings.SaveWindowPos(this, MatchUPSettings.eForms.MatchcodeEditor);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            // Outside Full there are no edits to lose, so the form closes without asking. The main
            // file keeps its contents; only the temp copy holds any changes.
            if (Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full || DialogResult.Yes == MDMessageBox.Show("Any changes that you have made will be lost.\n\nAre you sure you want to Cancel?", String.Format("Exit {0} Editor", MATCHCODE), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                Settings.SaveWindowPos(this, MatchUPSettings.eForms.MatchcodeEditor);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void cmdHelp_Click(object sender_, EventArgs e_)
        {
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.MatchUpMatchcodeEditorHtm);
        }

        /// <summary>
        /// A matchcode is Domestic when any component's type has the Domestic flag without the
        /// Global flag; otherwise it is Global. Types flagged Domestic|Global and Global alone give
        /// Global, while one Domestic-only type makes the whole matchcode Domestic.
        /// </summary>
        private mdMatchcodeComponent.ComponentCountryType GetMatchcodeCountryType(mdMatchcode matchcode)
        {
            if (AllowGlobal)
            {
                bool domesticFound = false;
                for (int i = 1; i <= matchcode.GetMatchcodeItemCount(); ++i)
                {
                    mdMatchcodeComponent component = matchcode.GetMatchcodeItem(i);
                    mdMatchcodeComponent.ComponentCountryType countryType = component.GetComponentCountryTypeFromEnum(component.GetComponentType());
                    if ((countryType & mdMatchcodeComponent.ComponentCountryType.Domestic) != 0 && (countryType & mdMatchcodeComponent.ComponentCountryType.Global) == 0)
                    {
                        domesticFound = true;
                    }
                    component.Dispose();
                }
                return domesticFound ? mdMatchcodeComponent.ComponentCountryType.Domestic : mdMatchcodeComponent.ComponentCountryType.Global;
            }
            else
            {
                return mdMatchcodeComponent.ComponentCountryType.Domestic;
            }
        }

        /// <summary>
        /// Disposes any shown balloon and lets the base form show a new one for the grid. The
        /// balloon is placed at the bottom-right screen corner of the given cell. The start time is
        /// recorded for OnCloseBalloonTip, and the 5-second timer is restarted.
        /// </summary>
        private void DisplayBalloon(int row_, eComponentGridColumns col_, string caption_, string msg_)
        {
            if (Balloon != null)
            {
                Balloon.Dispose();
            }

            ShowBalloon(dgMatchcode, caption_, msg_);
            Rectangle cellRect = dgMatchcode.RectangleToScreen(dgMatchcode.GetCellDisplayRectangle((int)col_, row_, true));
            Balloon.SetBalloonPosition(cellRect.X + cellRect.Width, cellRect.Y + cellRect.Height);
            
            BalloonStarted = Environment.TickCount;
            BalloonTimer.Interval = 5000;
            BalloonTimer.Start();
        }

        /// <summary>
        /// Builds five flags for component compNum, each "T" or "F", joined by dots: combinations,
        /// fuzzy, swap, short/empty, data type. An Exact component with no swap, "None" short/empty
        /// and a Text type gives "T.T.T.T.T" once its combination flag is T.
        /// </summary>
        private string GetComponentStatus(int compNum)
        {
            string retval;
            mdMatchcodeComponent component = Matchcode.GetMatchcodeItem(compNum);

            // Utilize all combinations?
            int maxComb = Matchcode.GetMaximumCombinations();
            int combinationUsed = 0;
            // Checked combination cells are counted only for component 1, across its first maxComb
            // columns; for other components the count stays 0. With maxComb 3 and all three boxes
            // checked in row 0, the flag is T. When maxComb is 0, an unchecked Combo1 counts as 1,
            // so the flag is F.
            if (compNum == 1)
            {
                if (maxComb == 0 && (bool)dgMatchcode.Rows[0].Cells[(int)eComponentGridColumns.Combo1].Value == false)
                {
                    ++combinationUsed;
                }
                else
                {
                    for (int column = 0; column < maxComb; column++)
                    {                    
                        if((bool)dgMatchcode.Rows[0].Cells[(int)eComponentGridColumns.Combo1 + column].Value == true)
                            combinationUsed++;
                    }
                }
            }

            String compDataTypeVal = dgMatchcode.Rows[compNum - 1].Cells[(int)eComponentGridColumns.DataType].Value.ToString();
            String shortEmptyCellStr = dgMatchcode.Rows[compNum - 1].Cells[(int)eComponentGridColumns.ShortEmpty].Value.ToString();

            // Status returned in order: Combinations, Fuzzy, Swap, Short/Empty, Data Type
            retval = (combinationUsed != maxComb ? "F." : "T.");
            retval += (!component.GetFuzzyDescription(compNum).Equals("Exact") ? "F." : "T.");
            retval += (!component.GetSwapDescription().Equals("None") ? "F." : "T.");
            retval += ((shortEmptyCellStr.Equals("None") || (shortEmptyCellStr.Equals("Both Fields"))) ? "T." : "F.");
            // The last flag is F for the Proximity, Numeric and Date data types and T for any
            // other.
            retval += ((!compDataTypeVal.Equals("Proximity") && !compDataTypeVal.Equals("Numeric") && !compDataTypeVal.Equals("Date")) ? "T" : "F");
        
            component.Dispose();
            return retval;
        }

        /// <summary>
        /// Collects one status string per component, in order, and shows them in a modal
        /// EvaluateOptForm centred on this form.
        /// </summary>
        private void btnEvaluateMatchcode_Click(object sender, EventArgs e)
        {
            List<String> optStatus = new List<String>();
            optStatus.Add(GetComponentStatus(1));

            for (int i = 2; i <= Matchcode.GetMatchcodeItemCount(); ++i)
            {
                optStatus.Add(GetComponentStatus(i));
            }

            EvaluateOptForm optForm = new EvaluateOptForm(optStatus)
            {
                Owner = this,
                StartPosition = FormStartPosition.CenterParent,
            };

            optForm.ShowDialog();
        }
    }
}
