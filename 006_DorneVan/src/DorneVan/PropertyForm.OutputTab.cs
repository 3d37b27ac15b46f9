using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using DorneVan;
using QuadeVik;
using TalriRex;
using TalriRex.Resources;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace DorneVan
{
    public partial class PropertyForm : MDSSISForm
    {
        /// <summary>
        /// This initialized the controls and boolean hashmap for
        /// the tab control.
        /// </summary>
        private void InitializeOutputControls()
        {
            // The tree must hold its two root nodes before SetOutputControlData indexes them.
            this.PopulateTreeView();
            // Checking the box here raises CheckedChanged, which also sets Data and the combo's
            // enabled state.
            this.chkOutputAssocParcels.Checked = Data.output.hasAssocParcels;
            // Enabled state set directly as well.
            this.cbAssociatedParcels.Enabled = Data.output.hasAssocParcels;
        }

        /// <summary>
        /// Updates the column information labels with the appropriate
        /// description.  This method is automatically
        /// called when the node is checked or selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateColumnInfo(object sender, TreeViewEventArgs e)
        {
            // Programmatic checks report Unknown and are ignored so bulk updates do not rewrite
            // the labels.
            if (e.Action == TreeViewAction.Unknown) return;

            // The labels are reset to their prompts first.
            this.stColumnName.Text = "Column Name:\nExpand the group to view the output columns.\n";
            // Description prompt.
            this.stOutputInfo.Text = "Column Description:\nSelect an output for detailed info.";
            // Category prompt.
            this.stCategoryDesc.Text = "Category Description:\nSelect a group for detailed info.";

            // The two root nodes have no description.
            if (e.Node.Text.Equals("Basic (Default)") == true ||
                e.Node.Text.Equals("Select All") == true)
            {
                // Nothing more for roots.
                return; // do nothing
            }

            // Node text is converted back to the PascalCase keys used in the data maps.
            string fieldName = MDStringUtility.ToPascalCase(e.Node.Text);
            // A node under the roots always has a parent; its Tag holds the group name.
            string colName = MDStringUtility.ToPascalCase(
                (e.Node.Parent.Tag.Equals("SelectAll") ? e.Node : e.Node.Parent).Tag.ToString());

            // Nodes under Basic look up their real group through DefaultsFieldList.
            if (colName.Equals("DefaultFields"))
            {
                // The real group name.
                colName = Data.output.DefaultsFieldList[fieldName];
            }

            // Key format MD_group_field, e.g. group "Owner" and field "Name" give "MD_Owner_Name".
            string node = string.Format("MD_{0}_{1}", colName, fieldName);
            // If the node we selected has a sub-node, we are going to set the category description.
            // Else the node we selected has no sub-node, we are going to set the column decription.
            if (e.Node.Nodes.Count != 0)        // Node that has a sub node
            {
                // Group nodes show the group description when one exists.
                if (Data.output.GroupDescription.ContainsKey(colName))
                {
                    // Group description.
                    this.stCategoryDesc.Text = "Category Description:\n" + Data.output.GroupDescription[colName];
                    // Expanded group.
                    if (e.Node.IsExpanded)
                    {
                        // Prompts for a column.
                        this.stColumnName.Text = "Column Name:\nSelect an output column for detailed info\n";  
                    }
                }
            }
            else                                // Node that has no sub node 
            {
                // Leaf nodes index both maps directly; a missing key throws.
                this.stCategoryDesc.Text = "Category Description:\n" + Data.output.GroupDescription[colName];
                // Field and key text.
                this.stColumnName.Text = string.Format("Field Name: {0}\nColumn Name: {1}", fieldName, node);
                // Column description.
                this.stOutputInfo.Text = string.Format("Column Description:\n{0}",
                    Data.output.FieldDescription[node]);
            }
        }

        /// <summary>
        /// Event is fired whenever a node is clicked.  The node does
        /// not necessarily need to be checked or unchecked to invoke this event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvOutputCol_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
	        // Index 0 is Basic and 1 is Select All, the order PopulateTreeView adds them.
	        TreeNode basicNode = this.tvOutputCol.Nodes[0];
	        // Select All node.
	        TreeNode selectAllNode = this.tvOutputCol.Nodes[1];

            // Basic click.
            if (e.Node.Text.Equals("Basic (Default)"))
            {
                // Keeps the Basic root as clicked.
                basicNode.Checked = e.Node.Checked;

                // Each basic field is mirrored under its group in Select All.
                foreach (KeyValuePair<string, string> value in Data.output.BasicFields)
                {
                    // Field display name.
                    string fieldUC = MDStringUtility.ToProperCase(value.Key);
                    // Group display name.
                    string fieldLC = MDStringUtility.ToProperCase(Data.output.DefaultsFieldList[value.Key]);
                    // Path of the matching node.
                    string path = string.Format(@"Select All\{0}\{1}",
                        fieldLC, fieldUC);

                    // Sets the mirrored node.
                    this.tvOutputCol.SetNodeCheckedStatus(path, e.Node.Checked, selectAllNode.Nodes);
                }
            }
            else if (e.Node.Text.Equals("Select All"))
            {
                // Select All also sets the Basic root.
                basicNode.Checked = e.Node.Checked;
                // Sets every group.
                for (int i = 0; i < selectAllNode.Nodes.Count; i++)
                {
                    // Sets a group.
                    selectAllNode.Nodes[i].Checked = e.Node.Checked;
                }
            }
            else
            {
                // Other nodes are mirrored only when the field is a basic field.
                string fieldName = MDStringUtility.ToPascalCase(e.Node.Text);
                // Basic field check.
                if (Data.output.BasicFields.ContainsKey(fieldName))
                {
                    // Under Basic.
                    if (e.Node.FullPath.StartsWith("Basic"))
                    {
                        // Selected node is under the BASIC node
                        string curnode = MDStringUtility.ToPascalCase(e.Node.Text);
                        // Group display name.
                        string colname = MDStringUtility.ToProperCase(Data.output.DefaultsFieldList[curnode]);

                        // Path under Select All.
                        string path = string.Format(@"Select All\{0}\{1}",
                            colname, e.Node.Text);

                        // Mirrors into Select All.
                        this.tvOutputCol.SetNodeCheckedStatus(path, e.Node.Checked,
                            selectAllNode.Nodes);
                    }
                    else
                    {
                        // Selected node is under the Select All\ Node
                        string path = string.Format(@"Basic (Default)\{0}",
                            e.Node.Text);

                        // Mirrors into Basic.
                        this.tvOutputCol.SetNodeCheckedStatus(path, e.Node.Checked,
                            basicNode.Nodes);
                    }
                }
            }
        }

        /// <summary>
        /// Initialize the output tree view options for data grouped
        /// by catagory.
        /// </summary>
        private void PopulateTreeView()
        {
            // No field nodes means no roots are added, and later Nodes[0] and Nodes[1] lookups
            // would fail.
            if (Data.output.FieldNodes.Count < 1) return;
            // Basic children.
            List<TreeNode> basicArray = new List<TreeNode>();
            // Current nodes.
            TreeNode treeNode, node = null;
            // Display text.
            string UCFieldName;
            // Add the records for basic fields.
            foreach (KeyValuePair<string, string> basicField in Data.output.BasicFields)
            {
                // Basic children use the field key in proper case.
                UCFieldName = MDStringUtility.ToProperCase(basicField.Key);
                // Adds the child.
                basicArray.Add(new TreeNode(UCFieldName));
            }

            // Group nodes for Select All.
            List<TreeNode> selArray = new List<TreeNode>();

            // Add the records for all the other tree nodes.
            foreach (KeyValuePair<string, string> fieldNode in Data.output.FieldNodes)
            {
                // Default display text.
                UCFieldName = fieldNode.Value;
                // Child key.
                if (fieldNode.Key.Contains("_"))
                {
                    // Split the child key.
                    string[] values = fieldNode.Key.Split('_');
                    // Split never returns null.
                    if (values != null)
                    {
                        // List out all child nodes.
                        UCFieldName = MDStringUtility.ToProperCase(values[values.Length - 1]);
                        // New child.
                        node = new TreeNode(UCFieldName);
                        // The Tag holds the group name from the data.
                        node.Tag = fieldNode.Value;	// data name (ZIP)
                        // Adds to the latest group.
                        selArray[selArray.Count - 1].Nodes.Add(node);	// save to selArray
                    }
                }
                else
                {
                    // List only parent nodes.
                    string[] values = fieldNode.Key.Split('_');
                    // Group display text.
                    UCFieldName = MDStringUtility.ToProperCase(values[values.Length - 1]);

                    // New group node.
                    treeNode = new TreeNode(UCFieldName);
                    // The group Tag is its display text, which UpdateColumnInfo turns back into
                    // PascalCase.
                    treeNode.Tag = UCFieldName;
                    // Adds the group.
                    selArray.Add(treeNode);
                }
            }

            // Root nodes.
            TreeNode basicTreeNode, selAllTreeNode;
            // Basic root.
            basicTreeNode = new TreeNode("Basic (Default)", basicArray.ToArray());
            // "DefaultFields" tells UpdateColumnInfo to resolve the group through
            // DefaultsFieldList.
            basicTreeNode.Tag = "DefaultFields";
            // Select All root.
            selAllTreeNode = new TreeNode("Select All", selArray.ToArray());
            // Select All tag.
            selAllTreeNode.Tag = "SelectAll";

            // Basic must be added first.
            this.tvOutputCol.Nodes.Add(basicTreeNode);
            // Select All second.
            this.tvOutputCol.Nodes.Add(selAllTreeNode);
        }

        /// <summary>
        /// This initialized the controls to the default state.
        /// </summary>
        private void SetOutputControlData()
        {
	        // PreOutPutList is recreated here; later Set methods only add to it.
	        PreOutPutList = new Dictionary<string, string>();
	        // Without field nodes the tree has no roots to restore into.
	        if (this.tvOutputCol.Nodes.Count < 2) return;

	        // Check the already selected boxes so they remain checked.
	        TreeNode basicNode = this.tvOutputCol.Nodes[0];
	        // Select All root.
	        TreeNode selectAllNode = this.tvOutputCol.Nodes[1];

	        // Count of selections.
	        int nodeCt = 0;
	        // Keys look like MD_group_field and values are group names.
	        foreach (KeyValuePair<string, string> selField in Data.output.FieldSelected)
	        {
		        // Check the basic group output list and set it checked
		        string nodeText = "Basic (Default)";
		        // Selection key.
		        string selFieldName = selField.Key;
                // The last segment is the field name.
                string[] values = selFieldName.Split('_');

                // Default column text.
                string UCColName = selFieldName;
		        // Split never returns null.
		        if (values != null)
		        {
			        // Display text of the field.
			        UCColName = MDStringUtility.ToProperCase(
                        values[values.Length - 1]);
		        }

		        // Tree path.
		        string path = "";
                // Basic fields are also checked under the Basic root.
                if (Data.output.BasicFields.ContainsKey(values[values.Length - 1]))
		        {
			        // Path under Basic.
			        path = string.Format(@"{0}\{1}",
				        nodeText, UCColName);
			        // Checks under Basic.
			        this.tvOutputCol.SetNodeCheckedStatus(path, true, basicNode.Nodes);
		        }
		
		        // Check the select all group output list and set it checked
		        nodeText = MDStringUtility.ToProperCase(selField.Value);
		        // Every selection is checked under its group in Select All.
		        path = string.Format(@"Select All\{0}\{1}",
			        nodeText, UCColName);
		        // Checks under Select All.
		        this.tvOutputCol.SetNodeCheckedStatus(path, true, selectAllNode.Nodes);

		        // Add throws if pass-through or filter code already added the key; this method
		        // runs before them.
		        PreOutPutList.Add(selField.Key, selField.Value);

		        // Counts it.
		        nodeCt++;
	        }

	        // Select All is expanded so checked columns are visible.
	        this.tvOutputCol.Nodes[1].Expand();
            // The status changes only when something is selected; otherwise the existing status
            // stays.
            if (nodeCt > 0)
                Data.OutputFieldStatus = PropertyData.eOutputFieldStatus.Selected;
        }
        /// <summary>
        /// 3. Output 
        /// This reads the checked output columns into the data.
        /// </summary>
        private void GetOutputControlData()
        {
            // Pass-through and filter entries added before this call are removed here.
            PostOutPutList.Clear();
	        // Get the already selected boxes.
	        Data.output.FieldSelected.Clear();   // for override.

	        // Temp place for the selected nodes
	        Dictionary<string, string> nodes = new Dictionary<string, string>();
	        // Only Select All is scanned, since Basic only mirrors it.
	        if (this.tvOutputCol.Nodes.Count > 1)
	            this.tvOutputCol.FindCheckedNodes(nodes, this.tvOutputCol.Nodes[1].Nodes);

	        // Each checked node.
	        foreach (KeyValuePair<string, string> pair in nodes)
	        {
		        // Keys are tree paths; the last segment is the column text.
		        string[] values = pair.Key.Split('\\');
		        // Split never returns null.
		        if (values != null)
		        {
			        // Column key.
			        string colName = MDStringUtility.ToPascalCase(values[values.Length - 1]);
			        // Group key.
			        string fieldName = MDStringUtility.ToPascalCase(pair.Value);
			        // Builds MD_group_column, the same form PopulateTreeView splits.
			        string node = string.Format("MD_{0}_{1}", fieldName, colName);

			        // Stores the selection.
			        Data.output.FieldSelected.Add(node, fieldName);
			        // Also recorded as a current output.
			        PostOutPutList.Add(node, fieldName);
		        }
	        }

	        // The checkbox state is read here too, in case its event did not fire.
	        Data.output.hasAssocParcels = this.chkOutputAssocParcels.Checked;

            // NoneSelected unless a selection exists.
            Data.OutputFieldStatus = PropertyData.eOutputFieldStatus.NoneSelected;
            // Selected when any field is chosen.
            if (Data.output.FieldSelected.Count > 0)
                Data.OutputFieldStatus = PropertyData.eOutputFieldStatus.Selected;
        }

        /// <summary>
        /// Sets the error for the output
        /// tab and displays the error.
        /// </summary>
        /// <param name="error_">The error to set and display.</param>
        private void SetOutputError(MDSSISDataStore.ErrorInfo error_)
        {
            // Switches to the output tab.
            this.tcTabControl.SelectedIndex =
                this.tcTabControl.TabPages.IndexOf(this.tpOutput);
            // Focuses the tree.
            this.tvOutputCol.Focus();

            // Show the balloon tip beside the tree view.
            this.SetBalloolAlign(MDBalloonTip.eBalloonAlignment.RightMiddle);
            // Output errors point at the tree as a whole.
            this.ShowBalloon(this.tvOutputCol, error_.ShortMessage, error_.LongMessage);
        }
    }
}
