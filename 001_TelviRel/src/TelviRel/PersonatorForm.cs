/*
 * Manages the output-column tree, the output filter rows and the geocode warning for a form that
 * edits a PersonatorData configuration. PopulateTreeView builds two roots from Data.Output: "Basic
 * (Default)" and "Select All", which holds group nodes and their column nodes.
 * SetOutputControlData checks tree nodes from Data.Output.FieldSelected, and GetOutputControlData
 * reads the checked nodes back into FieldSelected and the comma-separated Data.RequestColumns
 * string. Node clicks keep the two roots in step. PreOutPutList and PostOutPutList record the
 * selections made by the load and read paths. The filter section keeps four rows of name,
 * prebuilt-rule and custom-text controls, addressed by a shared index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;
using TalriRex;

namespace TelviRel
{
    public partial class PersonatorForm : MDSSISForm
    {
        #region 'Private Variables'

        /// <summary>
        /// Parallel arrays for the four output filter rows; the same index in edOFNames,
        /// cbOFPreBuilts, edOFCustoms and bnOFCustoms always refers to the same row. They stay null
        /// until InitializeOutputFilterControls runs.
        /// </summary>
        private TextBox[] edOFNames = null;
        private ComboBox[] cbOFPreBuilts = null;
        private TextBox[] edOFCustoms = null;
        private Button[] bnOFCustoms = null;

        private bool InFirstName = false;
        private bool InLastName = false;
        private bool InCompanyName = false;
        private bool InFullName = false;
        private bool InAddress1 = false;
        private bool InAddress2 = false;
        private bool InCity = false;
        private bool InState = false;
        private bool InZipCode = false;
        private bool InCountry = false;
        
        
        private MDSSISForm.FieldInfo[] InputObjects;
        /// <summary>
        /// Holds a single entry, the result-code combo box, and is filled by
        /// InitializeOutputFilterControls.
        /// </summary>
        private MDSSISForm.FieldInfo[] FilterObjects;

        private Label stVersion;
        private MDTabControl tcTabControl;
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
        private ToolStripMenuItem mmDefaultFieldType;
        private ToolStripMenuItem mmDFTDT_STR;
        private ToolStripMenuItem mmDFTDT_TEXT;
        private ToolStripMenuItem mmDFTDT_WSTR;
        private ToolStripMenuItem mmDFTDT_NTEXT;
        private ToolStripMenuItem mmHelp;
        private ToolStripMenuItem mmHelpContents;
        private ToolStripSeparator mmHelpSeparator2;
        private ToolStripMenuItem mmHelpWebSite;
        private ToolStripSeparator mmHelpSeparator1;
        private ToolStripMenuItem mmHelpAbout;
        private Button cmdHelp;
        private Button cmdCancel;
        private Button cmdOk;
        private PictureBox pbLogo;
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
        private ContextMenuStrip msOFPreBuilt;
        private ToolStripMenuItem mmOFPreBuiltDelete;
        private ToolStripMenuItem mmDefaultLatLongFieldType;
        private ToolStripMenuItem mmLLFTDT_NUMERIC;
        private ToolStripMenuItem mmLLFTDT_DECIMAL;
        private ToolStripMenuItem mmLLFTDT_R4;
        private ToolStripMenuItem mmLLFTDT_R8;
        private ToolStripMenuItem mmLLFTDT_STR;
        private ToolStripMenuItem mmLLFTDT_TEXT;
        private ToolStripMenuItem mmLLFTDT_WSTR;
        private ToolStripMenuItem mmLLFTDT_NTEXT;
        private MDTabPage tpOutputFilter;
        private LinkLabel lkCommunityEdition5;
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
        private MDTabPage tpPassThrough;
        private LinkLabel lkCommunityEdition4;
        private Label stPTPassThrough;
        private DataGridView dgPTPassThrough;
        private MDTabPage tpActions;
        private LinkLabel lkCommunityEdition1;
        private Label stOpOptions;
        private MDTabPage tpInput;
        private GroupBox gbInPhoneEmail;
        private MDFieldComboBox cbInPhoneNumber;
        private Label stInPhone;
        private Label stInEmail;
        private MDFieldComboBox cbInEmailAddress;
        private GroupBox gbInAddressFields;
        private MDFieldComboBox cbInCountry;
        private Label stInZip;
        private MDFieldComboBox cbInAddressLine2;
        private MDFieldComboBox cbInPostalCode;
        private Label stInAddress2;
        private MDFieldComboBox cbInState;
        private Label stInCountry;
        private Label stInAddress1;
        private MDFieldComboBox cbInAddressLine1;
        private Label stInState;
        private Label stInCity;
        private MDFieldComboBox cbInCity;
        private LinkLabel lkCommunityEdition0;
        private Label stInDesc;
        private GroupBox gbInNameFields;
        private MDFieldComboBox cbInFirstName;
        private Label stInLastName;
        private MDFieldComboBox cbInLastName;
        private Label stInFirstName;
        private Label stInFullName;
        private MDFieldComboBox cbInFullName;
        private MDFieldComboBox cbInCompanyName;
        private Label stInCompany;
        private MDTabPage tpOutput;
        private LinkLabel lkCommunityEdition3;
        private GroupBox gbPersonatorActions;
        private GroupBox gbOutput;
        private Label stOutput;
        private GroupBox gbDetails;
        private TriStateTreeView tvOutputCol;
        private Label stActions;
        private LinkLabel lkCommunityEdition2;
        private Label stPersonatorOpt;
        private MDTabPage tpOptions;
        private CheckBox chkActMove;
        private CheckBox chkActVerify;
        private RadioButton rbOptCheckError;
        private RadioButton rbOptAlways;
        private Label stPersonatorAct;
        private RadioButton rbOptBlank;
        private GroupBox gbOptions;
        private Label stActOpt;
        private GroupBox gbNameOption;
        private CheckBox chkOptStandardizeCompanyName;
        private CheckBox chkOptCorrectFirstName;
        private Label stGenderAggression;
        private MDFieldComboBox cbOptMiddleNameLogic;
        private MDFieldComboBox cbOptGenderAggression;
        private Label stMiddleNameLogic;
        private MDFieldComboBox cbOptGenderPopulation;
        private Label stNameHint;
        private MDFieldComboBox cbOptNameHint;
        private Label stGenderPopulation;
        private Label stSalutationFormat;
        private MDFieldComboBox cbOptSalutationFormat;
        private Label stPhoneFormat;
        private MDFieldComboBox cbOptPhoneFormat;
        private CheckBox chkOptPreferredCity;
        private Label stDiacritics;
        private MDFieldComboBox cbOptDiacritics;
        private CheckBox chkOptStandardizeCasing;
        private CheckBox chkOptDatabaseLookUp;
        private CheckBox chkOptUpdateDomain;
        private CheckBox chkOptCorrectSyntax;
        private CheckBox chkOptAdvAddressCorrection;
        private CheckBox ptHeaderCheckbox;
        private GroupBox gbAddressOpt;
        private GroupBox gbPhoneOpt;
        private GroupBox gbEmailOpt;
        private Panel panWarning;
        private PictureBox pbWarning;
        private Label stGeoWarning;
        private Label stWarningTitle;
        private ErrorProvider inputWarning;
        private CheckBox chkInFreeForm;
        private GroupBox gbInFreeForm;
        private Label stInFreeForm;
        private MDFieldComboBox cbInFreeForm;
        private DataGridViewCheckBoxColumn dcCheckboxColumn;
        private DataGridViewTextBoxColumn dcColumnName;
        private DataGridViewTextBoxColumn dcCurrentUsage;
        private DataGridViewTextBoxColumn dcDataType;
        private DataGridViewTextBoxColumn dcLength;
        private DataGridViewTextBoxColumn dcPrecision;
        private DataGridViewTextBoxColumn dcScale;
        private CheckBox chkActCheck;
        private CheckBox chkActAppend;
        private Label stCentricHint;
        private MDFieldComboBox cbOptCentricHint;
        private Label stSocialSecurity;
        private MDFieldComboBox cbInSocialSecurity;
        private CheckBox chkOptSSNCascade;
        private Label stInIPAddress;
        private MDFieldComboBox cbInIPAddress;
        private ToolStripMenuItem mmCheckCreditInfo;
        private Label label1;
        private MDFieldComboBox cbInBirthYear;
        private MDFieldComboBox cbInBirthDay;
        private Label BirthDay;
        private Label label3;
        private MDFieldComboBox cbInBirthMonth;
        private Label stOutputInfo;
        private Label stColumnName;
        private Label stCategoryDesc;

        private IDTSComponentMetaData100 ComponentMetaData;
        private Connections Connections;
        
        /// <summary>
        /// PostOutPutList is filled by GetOutputControlData with each checked column and its group.
        /// PreOutPutList is rebuilt by SetOutputControlData with the columns it checked, and
        /// SetOutputFilterControlData adds the result-code field to it. UpdateOutputControl does
        /// nothing while PreOutPutList is still null.
        /// </summary>
        private Dictionary<string, string> PostOutPutList = null;
        private Dictionary<string, string> PreOutPutList = null;

        #endregion

        #region "Output Options"

        /// <summary>
        /// Hides the warning panel before the tree is filled, so the geocode warning only shows
        /// after the user checks a node.
        /// </summary>
        private void InitializeOutputControls()
        {
            panWarning.Visible = false;
            PopulateTreeView();
        }

        private void PopulateTreeView()
        {
            // With no field nodes, the tree stays empty, which leaves no Nodes[0] or Nodes[1] for
            // the other tree methods to index.
            if (Data.Output.FieldNodes.Count < 1)
                return;
            List<TreeNode> nodes = new List<TreeNode>();
            string nodeName;
            // Each basic field becomes a plain child of the "Basic (Default)" root. Its text is
            // the proper-cased key, and NodeMouseClick later turns that text back into the key
            // with ToPascalCase.
            foreach (KeyValuePair<string, string> item in Data.Output.BasicFields)
            {
                nodeName = MDStringUtility.ToProperCase(item.Key);
               
                nodes.Add(new TreeNode(nodeName));
            }

            List<TreeNode> selectNodes = new List<TreeNode>();
            TreeNode tmpParentNode;
            TreeNode tmpChildNode;
            string selectName;
            // FieldNodes is read in enumeration order: a group entry must come before its column
            // entries, because each column is attached to the last parent added to selectNodes.
            foreach (KeyValuePair<string, string> item in Data.Output.FieldNodes)
            {
                selectName = item.Value;
                // A key with an underscore is a column unless its value is "a nonGroup". Its node
                // shows the last underscore segment, so "MD_City" displays as City, and its Tag
                // holds the group name that UpdateColumnInfo reads through Parent.Tag.
                if (item.Key.Contains("_") && !selectName.Equals("a nonGroup"))
                {
                    string[] columns = item.Key.Split(new char[] { '_' });
                    if (columns != null)
                    {
                        selectName = MDStringUtility.ToProperCase(columns[columns.Length - 1]);
                        tmpChildNode = new TreeNode(selectName);
                        tmpChildNode.Tag = item.Value;
                        selectNodes[selectNodes.Count - 1].Nodes.Add(tmpChildNode);
                    }

                }
                else if (!item.Key.Equals("nonGroup"))
                {
                    if (!selectName.Equals("a nonGroup"))
                    {
                        tmpParentNode = new TreeNode(selectName);
                        tmpParentNode.Tag = selectName;
                    }
                    else
                    {
                        string[] columns = item.Key.Split(new char[] { '_' });
                        selectName = MDStringUtility.ToProperCase(columns[columns.Length - 1]);
                        tmpParentNode = new TreeNode(selectName);
                        tmpParentNode.Tag = selectName;
                    }
                    selectNodes.Add(tmpParentNode);
                }
            }
            // Root order is fixed: the other methods reach Basic as Nodes[0] and Select All as
            // Nodes[1].
            TreeNode basicNode = new TreeNode("Basic (Default)", nodes.ToArray());
            TreeNode selectAllNode = new TreeNode("Select All", selectNodes.ToArray());

            basicNode.Tag = "DefaultFields";
            selectAllNode.Tag = "SelectAll";

            tvOutputCol.Nodes.Add(basicNode);
            tvOutputCol.Nodes.Add(selectAllNode);
        }


        /// <summary>
        /// Mirrors a check change between the Basic root and the matching node under Select All. A
        /// basic field's path is Select All\Group\Field, or Select All\Field when its group
        /// proper-cases to "Non Group".
        /// </summary>
        private void tvOutputCol_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode basicParent = tvOutputCol.Nodes[0];
            TreeNode selectAllParent = tvOutputCol.Nodes[1];
            if (e.Node.Text.Equals("Basic (Default)"))
            {
                basicParent.Checked = e.Node.Checked;
                foreach (KeyValuePair<string, string> item in Data.Output.BasicFields)
                {
                    string field = MDStringUtility.ToProperCase(item.Key);
                    string outGroup = MDStringUtility.ToProperCase(Data.Output.AllOutputFields["MD_" + item.Key]);
                    string path = string.Format("Select All\\{0}\\{1}", outGroup, field);
                    if (outGroup.Equals("Non Group"))
                        path = string.Format("Select All\\{0}", field);
                    tvOutputCol.SetNodeCheckedStatus(path, e.Node.Checked, selectAllParent.Nodes);
                }
            }
            else if (e.Node.Text.Equals("Select All"))
            {
                // Checking "Select All" also sets the Basic root and every group or top-level
                // column node, but it does not set Basic's children through SetNodeCheckedStatus.
                basicParent.Checked = e.Node.Checked;
                for (int i = 0; i < selectAllParent.Nodes.Count; i++)
                {
                    selectAllParent.Nodes[i].Checked = e.Node.Checked;
                }
            }
            else
            {
                // Node text is converted back to the BasicFields key, for example "Zip Code" to
                // ZipCode. Only basic fields have a twin node to update in the other root.
                string text = MDStringUtility.ToPascalCase(e.Node.Text);
                if (Data.Output.BasicFields.ContainsKey(text))
                {
                    if (e.Node.FullPath.StartsWith("Basic"))
                    {
                        string outGroup = MDStringUtility.ToProperCase(Data.Output.AllOutputFields["MD_" + text]);
                        string parentPath = string.Format("Select All\\{0}\\{1}", outGroup, e.Node.Text);
                        if (outGroup.Equals("Non Group"))
                            parentPath = "Select All\\" + e.Node.Text;
                        tvOutputCol.SetNodeCheckedStatus(parentPath, e.Node.Checked, selectAllParent.Nodes);
                    }
                    else
                    {
                        // A basic field clicked under Select All maps to Basic (Default)\Field,
                        // because Basic has no group level.
                        string parentPath = "Basic (Default)\\" + e.Node.Text;
                        tvOutputCol.SetNodeCheckedStatus(parentPath, e.Node.Checked, basicParent.Nodes);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a node is selected. TreeViewAction.Unknown marks a programmatic change, so
        /// labels only update for user actions. All three labels are reset first, so any branch
        /// that returns early leaves the default prompts.
        /// </summary>
        private void UpdateColumnInfo(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
                return;

            stColumnName.Text = string.Format("Column Name:\nExpand the group to view the output columns.\n");
            stOutputInfo.Text = string.Format("Column Description:\nSelect an output for detailed info.");
            stCategoryDesc.Text = string.Format("Category Description:\nSelect a group for detailed info.");

            if (e.Node.Text.Equals("Basic (Default)") ||
                e.Node.Text.Equals("Select All"))
                return;

            // Starts with the parent's Tag: PopulateTreeView sets it to the group name for a
            // column node. It is replaced by the AllOutputFields group when an "MD_" entry exists
            // for this node.
            string outGroupCol = e.Node.Parent.Tag.ToString();
            string fieldName = MDStringUtility.ToPascalCase(e.Node.Text);
            string outCol = "MD_" + fieldName;

            if (Data.Output.AllOutputFields.ContainsKey(outCol))
            {
                outGroupCol = Data.Output.AllOutputFields[outCol];

            }

            // A node with children is a group. Its description shows only when GroupDescription
            // has the key, and the column label changes only if the group is expanded.
            if (e.Node.Nodes.Count != 0)
            {
                if (Data.Output.GroupDescription.ContainsKey(outGroupCol))
                {
                    stCategoryDesc.Text = "Category Description:\n" + Data.Output.GroupDescription[outGroupCol];
                    if (e.Node.IsExpanded)
                        stColumnName.Text = string.Format("Column Name:\nSelect an output column for detailed info\n");

                }
            }
            else
            {
                // Leaf path: the "MD_" column must exist in FieldDescription, and its group in
                // GroupDescription, or the dictionary indexers throw KeyNotFoundException. For
                // example, a "City" leaf reports Field Name City and Column Name MD_City.
                stCategoryDesc.Text = "Category Description:\n" + Data.Output.GroupDescription[outGroupCol];
                stColumnName.Text = string.Format("Field Name: {0}\nColumn Name: {1}", fieldName, outCol);
                stOutputInfo.Text = string.Format("Column Description:\n{0}", Data.Output.FieldDescription[outCol]);
                // The geocode warning follows the mouse check state of the "Geocode Details" node.
                // HidePanel then closes the panel only if no geocode warning is left showing.
                if (e.Node.Text == "Geocode Details" && e.Action == TreeViewAction.ByMouse)
                {
                    ShowGeoLocateWarning(e.Node);
                }
                else if (e.Node.Text.Equals("Select All") && e.Action== TreeViewAction.ByMouse)
                {
                        ShowGeoLocateWarning(e.Node);
                }
                HidePanel();
            }
        }


        /// <summary>
        /// Rebuilds the tree from Data.Output and re-applies the saved selection. BeginUpdate and
        /// EndUpdate stop the control from repainting once for each node added.
        /// </summary>
        private void UpdateOutputControl()
        {
            if (PreOutPutList == null)
                return;
            PreOutPutList.Clear();

            tvOutputCol.BeginUpdate();
            tvOutputCol.Nodes.Clear();
            PopulateTreeView();
            tvOutputCol.EndUpdate();
            tvOutputCol.Refresh();

            SetOutputControlData();
        }


        /// <summary>
        /// When credits are in use, removes listed columns, and every column of a listed group,
        /// from the Select All root and from FieldSelected. The Basic root is left unchanged.
        /// </summary>
        private void DisabledCreditOutputs()
        {
            TreeNode selectAllParent = tvOutputCol.Nodes[1];
            List<string> nodes = new List<string>() { "Move Date",
                                                      "Occupation",
                                                      "Delivery Indicator",
                                                      "Own Rent",
                                                      "IP Address Details", 
                                                      "Demographics Basic",
                                                      "Address Details"};
            if (Settings.OptsUseCredits)
            {
                foreach (KeyValuePair<string, string> item in Data.Output.AllOutputFields)
                {
                    // Builds the node path the same way PopulateTreeView named it: Select
                    // All\Group\Column, or Select All\Column for "a nonGroup". When the group
                    // itself is in the list, the path stops at the group node so the whole group
                    // is removed.
                    string parentPath = item.Key;
                    string[] keys = parentPath.Split(new char[] { '_' });
                    string col = parentPath;
                    if (keys != null)
                    {
                        col = MDStringUtility.ToProperCase(keys[keys.Length - 1]);
                    }
                    // The indexer requires every AllOutputFields key to also exist in FieldNodes.
                    string group = Data.Output.FieldNodes[parentPath];
                    string path = string.Format("Select All\\{0}\\{1}", group, col);
                    if (group.Equals("a nonGroup"))
                        path = string.Format("Select All\\{0}", col);

                    if (nodes.Contains(group))
                        path = string.Format("Select All\\{0}", group);

                    if (nodes.Contains(col) || nodes.Contains(group))
                    {
                        tvOutputCol.RemoveNode(path, false, selectAllParent.Nodes);
                        if (Data.Output.FieldSelected.ContainsKey(item.Key))
                            Data.Output.FieldSelected.Remove(item.Key);
                    }

                }
            }
        }


        /// <summary>
        /// Turns Data.Output.FieldSelected into checked nodes. For a key such as "MD_City", the
        /// last segment "City" is checked under Basic if it is a basic field, and always under its
        /// group path in Select All.
        /// </summary>
        private void SetOutputControlData()
        {
            PreOutPutList = new Dictionary<string, string>();

            TreeNode basicParent = tvOutputCol.Nodes[0];
            TreeNode selectAllParent = tvOutputCol.Nodes[1];
            int count = 0;

            // Removing credit-only outputs first drops them from FieldSelected, so the loop below
            // never looks for nodes that no longer exist.
            if(Settings.OptsUseCredits)
                DisabledCreditOutputs();

            foreach (KeyValuePair<string, string> item in Data.Output.FieldSelected)
            {
                string parentPath = "Basic (Default)";

                string fieldName = item.Key;
                string[] keys = fieldName.Split(new char[] { '_' });
                string col = fieldName;
                if (keys != null)
                {
                    col = MDStringUtility.ToProperCase(keys[keys.Length - 1]);
                }
                string path = "";
               
                // The BasicFields lookup uses the raw last segment, while the node path uses its
                // proper-cased form. This matches how PopulateTreeView named the basic nodes.
                if (Data.Output.BasicFields.ContainsKey(keys[keys.Length - 1]))
                {
                    path = string.Format("{0}\\{1}", parentPath, col);
                    tvOutputCol.SetNodeCheckedStatus(path, true, basicParent.Nodes);
                }
                    
                string group = Data.Output.FieldNodes[fieldName];
                path = string.Format("Select All\\{0}\\{1}", group, col);
                if (group.Equals("a nonGroup"))
                    path = string.Format("Select All\\{0}", col);
                tvOutputCol.SetNodeCheckedStatus(path, true, selectAllParent.Nodes);

                PreOutPutList.Add(item.Key, item.Key);
                count++;
            }
            selectAllParent.Expand();
            // The status only moves to Selected here; when nothing was selected, the current
            // status is kept.
            if (count > 0)
                Data.OutputFieldStatus = PersonatorData.eOutputFieldStatus.Selected;
        }

        /// <summary>
        /// Appends the grouped columns to Data.RequestColumns, which already holds the columns that
        /// have no group. A group whose selected count equals Data.Output.FieldCount is sent as one
        /// "Grp" token; otherwise its columns are listed one by one. For example, City and State in
        /// an Address group with FieldCount 2, then Email in a group of 3, adds
        /// "GrpAddress,Email,", and the trailing comma is trimmed.
        /// </summary>
        private string SelectedFieldsGrouped(Dictionary<string, string> requestColumns)
        {
            // With no grouped columns, only the non-group list is returned, minus its trailing
            // comma.
            if (requestColumns.Count == 0)
                return Data.RequestColumns.TrimEnd(new char[] { ',' });

            List<string> finalRequest = new List<string>();
            string tmp = "";
            string tmpSelect = "";
            int iTmp = 0;
            int iTotalCount = 0;
            foreach (KeyValuePair<string, string> item in requestColumns)
            {
                bool endOfGroup = false;
                bool groupFound = false;
                // A group change closes the previous run: a complete run becomes a Grp token, and
                // endOfGroup stops its columns from also being added one by one. Runs are counted
                // only while entries of one group are consecutive in the dictionary's enumeration
                // order.
                if (!tmp.Equals(item.Value))
                {
                    if ((iTmp > 0) && (iTotalCount == iTmp))
                    {
                        finalRequest.Add(string.Format("Grp{0},", tmp));
                        endOfGroup = true;
                    }
                    tmp = item.Value;
                    iTotalCount = Data.Output.FieldCount[tmp];
                    groupFound = true;
                }

                if (groupFound && iTmp > 0)
                {
                    if (!endOfGroup)
                        finalRequest.Add(tmpSelect);
                    iTmp = 0;
                    tmpSelect = "";
                }
                tmpSelect += item.Key + ",";
                iTmp++;
            }

            // Closes the last run after the loop with the same full-or-partial rule.
            if (iTotalCount == iTmp)
            {
                finalRequest.Add(string.Format("Grp{0},", tmp));
            }
            else
            {
                finalRequest.Add(tmpSelect);
            }

            foreach (string row in finalRequest)
            {
                Data.RequestColumns = Data.RequestColumns + row;
            }
            return Data.RequestColumns.TrimEnd(new char[] {','});
        }

        /// <summary>
        /// Reads the checked nodes under Select All back into Data.Output.FieldSelected,
        /// PostOutPutList and Data.RequestColumns. Every previous selection is cleared first, so
        /// the result reflects only the current tree. PostOutPutList must already exist.
        /// </summary>
        private void GetOutputControlData()
        {
            PostOutPutList.Clear();
            Data.Output.FieldSelected.Clear();
            Data.OutputFieldStatus = PersonatorData.eOutputFieldStatus.NoneSelected;
            Data.RequestColumns = "";
            Dictionary<string, string> requestColumns = new Dictionary<string, string>();
            Dictionary<string, string> tmpSelected = new Dictionary<string, string>();

            tvOutputCol.FindCheckedNodes(tmpSelected, tvOutputCol.Nodes[1].Nodes);
            foreach (KeyValuePair<string, string> item in tmpSelected) 
            {
                // FindCheckedNodes keys are backslash paths; the last segment is the column text,
                // for example Select All\Address\Zip Code gives ZipCode and MD_ZipCode.
                string[] keys = item.Key.Split(new char[]{'\\'});
                if (keys != null)
                {
                    string colName = MDStringUtility.ToPascalCase(keys[keys.Length - 1]);
                    string newCol = string.Format("MD_{0}", colName);
                    // A column's group decides its request form: "nonGroup" columns go straight
                    // into RequestColumns, and the rest are collected for grouping. Two checked
                    // paths that end in the same column name make Add throw ArgumentException.
                    string outCol = Data.Output.AllOutputFields[newCol];
                    
                    if (outCol.Equals("nonGroup"))
                    {
                        Data.RequestColumns += colName + ",";
                    }
                    else
                    {
                        requestColumns.Add(colName, outCol);
                    }
                    Data.Output.FieldSelected.Add(newCol, outCol);
                    PostOutPutList.Add(newCol, outCol);
                }
            }

            Data.RequestColumns = SelectedFieldsGrouped(requestColumns);

            ApplyOutputFieldRules();
        }

        /// <summary>
        /// Selected means at least one entry in Data.Output.FieldSelected.
        /// </summary>
        private void ApplyOutputFieldRules()
        {
            Data.OutputFieldStatus = PersonatorData.eOutputFieldStatus.NoneSelected;
            if (Data.Output.FieldSelected.Count > 0)
                Data.OutputFieldStatus = PersonatorData.eOutputFieldStatus.Selected;
        }
        #endregion

        #region "Basic Output Fields"
        /// <summary>
        /// An unchecked node hides the warning label and icon but leaves the panel itself to
        /// HidePanel.
        /// </summary>
        private void ShowGeoLocateWarning(TreeNode node)
        {
            if (!node.Checked)
            {
                HideGeoWarning();
                return;
            }
            ShowGeoWarning();
        }

        /// <summary>
        /// Closes the warning panel only when no geocode message is visible on it.
        /// </summary>
        private void HidePanel()
        {
            if (panWarning.Visible && !stGeoWarning.Visible)
                panWarning.Visible = false;
        }

        private void ShowGeoWarning()
        {
            // Tests each package bit in the licensed-package flags; a non-zero result converts to
            // true. The warning appears if either GeoCode or GeoPoint is not licensed.
            bool allowGeoCode = Convert.ToBoolean(Settings.LicensedPackages & PersonatorData.ActionOpts.eAction.GeoCode);
            bool allowGeoPoint = Convert.ToBoolean(Settings.LicensedPackages & PersonatorData.ActionOpts.eAction.GeoPoint);
            if (!allowGeoCode || !allowGeoPoint)
            {
                stGeoWarning.Text = (GetLocalizedString("stGeocodeLevel"));
                stGeoWarning.Visible = true;
                panWarning.Visible = true;
                pbWarning.Visible = true;
            }
        }

        private void HideGeoWarning()
        {
            stGeoWarning.Visible = false;
            pbWarning.Visible = false;
        }
        #endregion

        #region "Output Error"

        /// <summary>
        /// Moves to the Output tab and focuses the tree before showing the balloon, so the balloon
        /// points at a visible control.
        /// </summary>
        private void SetOutputError(MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpOutput);
            tvOutputCol.Focus();
            SetBalloolAlign(MDBalloonTip.eBalloonAlignment.RightMiddle);
            ShowBalloon(tvOutputCol, error_.ShortMessage, error_.LongMessage);
        }
        #endregion

        #region "Output Filter"

        /// <summary>
        /// Sets up the four filter rows and binds the result-code combo box through
        /// InitializeFieldObjects. The rule lists are filled before the prebuilt selection handler
        /// runs, so that handler sees filled lists.
        /// </summary>
        private void InitializeOutputFilterControls(List<QuadeVik.FieldColumns> FieldList)
        {
            FilterObjects = new MDSSISForm.FieldInfo[1];
            FilterObjects[0] = new MDSSISForm.FieldInfo(cbOFResultCode, PersonatorData.Filtering.eOutputFields.ResultCode.ToString());

            edOFNames = new TextBox[] { edOFName1, edOFName2, edOFName3, edOFName4 };
            cbOFPreBuilts = new ComboBox[] { cbOFPreBuilt1, cbOFPreBuilt2, cbOFPreBuilt3, cbOFPreBuilt4 };
            edOFCustoms = new TextBox[] { edOFCustom1, edOFCustom2, edOFCustom3, edOFCustom4 };
            bnOFCustoms = new Button[] { bnOFCustom1, bnOFCustom2, bnOFCustom3, bnOFCustom4 };

            InitializeFieldObjects(FilterObjects, FieldList);
            PopulatePreBuiltRules();

            cbPreBuilt_SelectedIndexChanged(null, null);

            OutputFilterTipsList();
        }

        /// <summary>
        /// Refills each prebuilt list as: a localized first entry, the configured filter names,
        /// then a localized last entry. With 3 filters, that is 5 items, with the last at index 4.
        /// The row's current text is restored after the refill.
        /// </summary>
        private void PopulatePreBuiltRules()
        {
            for (int index = 0; index < cbOFPreBuilts.Length; index++)
            {
                string outputFieldText = cbOFPreBuilts[index].Text;
                cbOFPreBuilts[index].Items.Clear();

                cbOFPreBuilts[index].Items.Add(GetLocalizedString("perOFPreBuilts1"));
                if (Settings.Filters != null)
                {
                    for (int i = 0; i < Settings.Filters.Length; i++)
                    {
                        cbOFPreBuilts[index].Items.Add(Settings.Filters[i].Name);
                    }
                }
                cbOFPreBuilts[index].Items.Add(GetLocalizedString("perOFPreBuilts2"));
                cbOFPreBuilts[index].Text = outputFieldText;
                // When the old text matches no item, a row that has custom text selects the last
                // entry and any other row selects index 0.
                if (cbOFPreBuilts[index].SelectedIndex == -1 && edOFCustoms[index].Text != "")
                {
                    cbOFPreBuilts[index].SelectedIndex = cbOFPreBuilts[index].Items.Count - 1;
                }
                else if (cbOFPreBuilts[index].SelectedIndex == -1)
                {
                    cbOFPreBuilts[index].SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Loads the saved filter settings into the four rows. Data.OutputPinNames and the Filter
        /// arrays need at least four entries. PreOutPutList must already be created by
        /// SetOutputControlData.
        /// </summary>
        private void SetOutputFilterControlData()
        {
            SetFieldControlData(FilterObjects[0], Data.Filter.OutputFields[0]);
            if (Data.Filter.OutputFields[0].FieldName != "")
                PreOutPutList.Add(FilterObjects[0].Control, Data.Filter.OutputFields[0].FieldName);

            for (int index = 0; index < edOFNames.Length; index++)
            {
                edOFNames[index].Text = Data.OutputPinNames[index];
                // The indexes follow PopulatePreBuiltRules: NoFilter is item 0 and CustomFilter is
                // the last item. A prebuilt filter is selected by its name, so a name that is no
                // longer in Settings.Filters matches no item.
                if (Data.Filter.FilterTypes[index] == PersonatorData.Filtering.eFilterTypes.NoFilter)
                {
                    cbOFPreBuilts[index].SelectedIndex = 0;
                }
                else if (Data.Filter.FilterTypes[index] == PersonatorData.Filtering.eFilterTypes.CustomFilter)
                {
                    cbOFPreBuilts[index].SelectedIndex = cbOFPreBuilts[index].Items.Count - 1;
                }
                else
                {
                    cbOFPreBuilts[index].Text = Data.Filter.PreBuiltFilters[index];
                }
                // Custom text is restored for every row whatever its filter type, so switching the
                // row to custom later shows the earlier text.
                edOFCustoms[index].Text = Data.Filter.CustomFilters[index];
            }
        }

        #endregion
    }
}
