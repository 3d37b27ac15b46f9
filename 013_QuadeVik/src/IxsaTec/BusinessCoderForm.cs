/*
 * Edits the configuration of an SSIS data flow component, held in a shared BusinessCoderData
 * object. The constructor loads the stored metadata and, when no version was stored, falls back to
 * a default XML file. The Load handler then builds the input combo boxes, output tree,
 * pass-through grid and four output-filter rows from the upstream virtual input columns, and
 * SetControlData copies the data into them. GetControlData reads the controls back in a fixed
 * order: the input step sets the input status, the output step creates PostOutPutList, the
 * pass-through step adds to it, and the filter step checks the result-code name against it and
 * runs only when both statuses are Selected. OK validates the data, lets the user jump from an
 * error to the tab or control at fault, then writes the data to the component metadata and saves
 * the settings. Configuration files, DSN sources and the recent-use menus load into and save from
 * the same data object, reusing SetControlData and GetControlData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;

using static IxsaTec.BusinessCoderData;
using static IxsaTec.BusinessCoderSettings;

namespace IxsaTec
{
    public partial class BusinessCoderForm : MDSSISForm
    {
        /// <summary>
        /// Metadata of the component being edited; the Load handler reads its first input, and
        /// cmdOk_Click writes the configuration back to it through data.SaveToMetaData.
        /// </summary>
        IDTSComponentMetaData100 componentMetaData;
        /// <summary>
        /// Connection collection passed unchanged to the DSN setup dialogs when a configuration is
        /// saved to or loaded from a data source.
        /// </summary>
        Connections Connections;

        /// <summary>
        /// Holds window positions, saved prebuilt filters, result codes and the recent
        /// configuration and DSN lists; among the handlers here only cmdOk_Click calls
        /// settings.Save.
        /// </summary>
        private BusinessCoderSettings settings = new BusinessCoderSettings();
        /// <summary>
        /// The configuration being edited: each tab is filled from it by the Set* methods and
        /// written back into it by the Get* methods, and this object is what gets validated, saved
        /// to metadata, or written to XML or a DSN.
        /// </summary>
        private BusinessCoderData data = new BusinessCoderData();

        Dictionary<string, string> PreOutPutList;

        /// <summary>
        /// Flags for which of seven input roles have a column mapped. GetInputControlData clears
        /// them all and SetInputSelected raises them one at a time, so they describe only the most
        /// recent read of the input tab.
        /// </summary>
        bool InCompanyName;
        bool InAddress1;
        bool InAddress2;
        bool InPhone;
        bool InUrl;
        bool InStockTicker;
        bool InMak;

        // Input Fields.
        FieldInfo[] inputObjects;

        // OutPut Filters.
        TextBox[] edOFNames;
        ComboBox[] cbOFPreBuilts;
        TextBox[] edOFCustoms;
        Button[] bnOFCustoms;

        // Control Balloon Tips.
        List<ControlBalloonInfo> BalloonTipsList = new List<ControlBalloonInfo>();

        /// <summary>
        /// Called with the component's metadata and connections. Nothing is shown to the user here;
        /// the data reaches the controls later, in the Load handler, once the input columns are
        /// known.
        /// </summary>
        public BusinessCoderForm(IDTSComponentMetaData100 componentMetaData_, Connections connections_)
        {
            // Initialize the localized resources.
            SetQuadeVikResourceAssembly(typeof(TalriRex.Resources.QuadeVikLoc));
            SetResourceAssembly(typeof(TalriRex.Resources.BusinessCoderLoc));

            componentMetaData = componentMetaData_;
            Connections = connections_;

            // The controls must exist before UpdateRecentlyUsedMenus and SetWindowPos below, which
            // fill menu items and position this form.
            InitializeComponent();
            settings.Load(null);  // Load the settings.

            // Set the version number.
            stVersion.Text = String.Format("Version: {0}", ((AssemblyBuildNumber)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber);

            UpdateRecentlyUsedMenus();
            settings.SetWindowPos(this, BusinessCoderSettings.eForms.BusinessCoder);

            // The metadata load has to come before the default-file check, because data.Version is
            // only known after it.
            data.LoadFromMetaData(componentMetaData, null);  // Load from the meta data.

            // Load the default configuration if present.
            string defaultConfigurationFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/Norvira DATA\BusinessCoder/BusinessCoder.SSIS.DefaultSettings.Config";

            // An empty version is taken as a component that has never been configured. Only then,
            // and only if the file exists and loads, is the default configuration used; after that
            // the lat/long output columns are converted to the data type stored in its options.
            if (data.Version == "" && System.IO.File.Exists(defaultConfigurationFile))
                if (data.LoadFromXml(defaultConfigurationFile))   // Load from a config file.
                    data.ChangeNumericFieldType(data.Opts.OutputLatLongDataType);
        }

        /// <summary>
        /// Runs after the constructor, when the component's input columns can be read. It aborts
        /// the dialog if no input is attached; otherwise it builds every tab and fills it from
        /// data.
        /// </summary>
        private void BusinessCoderForm_Load(object sender, EventArgs e)
        {
            if (componentMetaData.InputCollection[0].IsAttached == false)
            {
                // Display a warning message.
                MDMessageBox.Show("No upstream source has been connected to the Input Source pin.\n\nThe DrameBex Component cannot be configured until an Input Source \npin has been connected to the component.", "Input Source Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Close the SSIS data flow component UI editor form.
                DialogResult = DialogResult.Cancel;
                // Setting DialogResult on a modal form closes it; returning here leaves every tab
                // unpopulated.
                return;
            }

            #region Get Input Columns

            // The virtual input lists every column the upstream component offers, whether or not
            // it is already used.
            IDTSVirtualInputColumnCollection100 virtualInputColumns = componentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;

            // Get the names of the input columns.
            List<FieldColumns> FieldList = new List<FieldColumns>();
            for (int I = 0; I < virtualInputColumns.Count; I++)
                FieldList.Add(new FieldColumns(virtualInputColumns[I].Name, virtualInputColumns[I].DataType, virtualInputColumns[I].Length));

            #endregion

            InitializeInputControls(FieldList);  // Populate the input controls.
            InitializeOutputControls();  // Populate the output controls.
            InitializePassThroughControls(virtualInputColumns);  // Populate the pass through controls.
            // The filter row arrays are created inside this call and SetControlData below indexes
            // them, so this call has to come first. Likewise CreateInputObjects, reached through
            // InitializeInputControls, fills BalloonTipsList, so it must run before the balloon
            // tips are registered.
            InitializeOuputFilterControls(virtualInputColumns);  // Populate the ouput filter controls.

            // Setup the control balloon tips.
            SetControlBalloonTips(BalloonTipsList.ToArray());

            // SetPassThroughControlData and SetOutputFilterControlData already ran during
            // initialization. This call repeats them together with the input and output tabs; it
            // is the same routine used after a configuration file or DSN is loaded.
            SetControlData();  // Put the formatted meta data into the inputs, outputs and pass through fields.
            SetMenuControlData();  // Update the checked state on the menu controls.
        }

        #region Output Tab

        /// <summary>
        /// The output tree is built from the static OutputObject catalog, not from data;
        /// SetOutputData checks the saved selections later.
        /// </summary>
        private void InitializeOutputControls()
        {
            // Returns the ouput names in the dictionary.
            data.output.GetRegularOutputColumnsNames();

            //Populate the treeview nodes.
            PopulateTreeView();

            // Set the business dominant check box.
            cbBusinessDominant.Checked = data.output.BusinessDominantInfoWanted;

            // Set the contact records if the user's token assigned to them is able to use the contacts module.
            if (Convert.ToBoolean(BusinessCoderTokenService.GetCustomerPackages(settings) & BusinessCoderData.eAction.Contacts))
            {
                // The bitwise AND is nonzero only when the customer's packages include the
                // Contacts flag. Otherwise the contact controls keep the state the designer gave
                // them, and the saved contact options are not shown.
                chkOutputContacts.Enabled = true;
                chkOutputContacts.Checked = data.output.OutputContacts;
                cbOutputContacts.Enabled = data.output.OutputContacts;

                // Set the contacts count.
                upDwnMaxContactCount.Enabled = data.output.OutputContacts;
                // NumericUpDown throws if the stored count lies outside its Minimum..Maximum
                // range.
                upDwnMaxContactCount.Value = data.output.MaxContactCount;
            }

            // Set default outputs.
            if (chkOutputContacts.Checked == false)
            {
                // Default columns are ticked only when contacts are off. SetOutputData later ticks
                // the saved outputs but never clears any tick, so the defaults stay ticked beside
                // them.
                CheckDefaultOutputColumns();
            }
        }

        /// <summary>
        /// Each slot pairs a combo box with its role name. After the upstream columns are handed to
        /// the slots, a "[None]" entry is added to each; because it starts with '[',
        /// GetInputControlData and HasDupInputs treat it as no mapping.
        /// </summary>
        private void InitializeInputControls(List<FieldColumns> FieldList)
        {
            CreateInputObjects();

            InitializeFieldObjects(inputObjects, FieldList);

            for (int I = 0; I < inputObjects.Length; I++)
                inputObjects[I].Field.AddSpecialField("[None]", false);
        }

        /// <summary>
        /// Collects the input combo boxes from the group boxes on the Input tab, in the order they
        /// were added to their group boxes, and puts the contacts combo in the extra last slot.
        /// </summary>
        private void CreateInputObjects()
        {
            List<Control> ctrlList = new List<Control>();
            GetTabPageCtrls(tpInput, ref ctrlList);

            // One slot more than the collected controls, reserved for cbOutputContacts below.
            inputObjects = new MDSSISForm.FieldInfo[ctrlList.Count + 1];

            int counter = 0;
            string fieldName = null;
            // Every collected control is cast to MDFieldComboBox. Any non-label control placed in
            // one of these group boxes must be of that type, or the loop throws an
            // InvalidCastException.
            foreach (MDFieldComboBox field in ctrlList)
            {
                // Removes every "cb" in the name, so cbCompanyName becomes CompanyName. That role
                // name is the key stored in data.input.InputFields and matched in
                // SetInputSelected.
                fieldName = field.Name.Replace("cb", "");
                inputObjects[counter++] = new MDSSISForm.FieldInfo(field, fieldName);
                // The balloon text comes from the localized keys "In" + role and "In" + role +
                // "1", for example InCity and InCity1.
                BalloonTipsList.Add(new ControlBalloonInfo(field, GetLocalizedString("In" + fieldName), GetLocalizedString("In" + fieldName + "1")));
            }

            // The contacts combo sits on the Output tab but is treated as an input whose role is
            // ContactRecordID; HasDupInputs leaves it out of the duplicate check.
            inputObjects[counter] = new FieldInfo(cbOutputContacts, "ContactRecordID");
            BalloonTipsList.Add(new ControlBalloonInfo(cbOutputContacts, GetLocalizedString("InContactRecordID"), GetLocalizedString("InContactRecordID1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkOutputContacts, GetLocalizedString("chkOutputContacts"), GetLocalizedString("chkOutputContacts1")));
            BalloonTipsList.Add(new ControlBalloonInfo(upDwnMaxContactCount, GetLocalizedString("upDwnMaxContactCount"), GetLocalizedString("upDwnMaxContactCount1")));
        }

        /// <summary>
        /// For each slot, finds the stored column whose key equals the slot's role and shows it.
        /// Slots with no stored entry keep whatever they showed before, so loading a configuration
        /// does not clear a mapping that the new configuration lacks.
        /// </summary>
        private void SetInputControlData()
        {
            for (int I = 0; I < inputObjects.Length; I++)
                foreach (var item in data.input.InputFields)
                    if (item.Key.Equals(inputObjects[I].Control))
                    {
                        inputObjects[I].Field.Text = item.Value;
                        break;
                    }
        }

        #endregion

        #region Load Control Data

        // Set the control data after the configuration has been loaded.
        private void SetControlData()
        {
            SetInputControlData();

            // PreOutPutList is a snapshot of the columns already in the metadata.
            PreOutPutList = new Dictionary<string, string>();

            // Get the list of filtered values.
            List<MDSSISDataStore.PropertyField> propertyVals = new List<MDSSISDataStore.PropertyField>();
            propertyVals = new List<MDSSISDataStore.PropertyField>(data.propertyFields);

            // Get the previous filtered out put list.
            if (propertyVals.Count > 0)
            {
                foreach (MDSSISDataStore.PropertyField item in propertyVals)
                {
                    // Values are compared exactly against the lowercase string "true", and each
                    // name is recorded under the kind it was marked with.
                    if (item.OutPropertyValue.Equals("true"))
                        PreOutPutList.Add(item.FieldName, "OutputType");

                    if (item.PassThroughPropertyValue.Equals("true"))
                        PreOutPutList.Add(item.FieldName, "PassThrough");
                }
            }

            SetOutputData();
            SetPassThroughControlData();
            SetOutputFilterControlData();
        }

        /// <summary>
        /// Ticks the tree nodes of the saved output columns. No node is unticked here, so earlier
        /// ticks such as the defaults remain.
        /// </summary>
        private void SetOutputData()
        {
            if (data.output.outputFields != null)
            {
                foreach (MDSSISDataStore.OutputField item in data.output.outputFields)
                {
                    // Substring(3) drops the three-character MD_ prefix that GetOutputControlData
                    // adds, so MD_City is looked up as City. Find searches every level by node
                    // key, which PopulateTreeView sets to the column name. A stored name shorter
                    // than three characters makes Substring throw.
                    TreeNode[] nodes = tvOutputCol.Nodes.Find(item.FieldName.Substring(3), true);

                    // Only the first matching node is ticked; names with no node are skipped.
                    if (nodes.Length != 0)
                        nodes[0].Checked = true;
                }
            }
        }

        /// <summary>
        /// This is the only place that stores false, because GetOutputControlData writes
        /// OutputContacts only when the box is checked; unchecking therefore reaches data through
        /// this handler. The count box and the contacts column combo follow the check box's state.
        /// </summary>
        private void chkOutputContacts_Click(object sender, EventArgs e) 
        {
            data.output.OutputContacts = chkOutputContacts.Checked;

            cbOutputContacts.Enabled = chkOutputContacts.Checked;
            upDwnMaxContactCount.Enabled = chkOutputContacts.Checked;
        }

        #endregion

        #region Save Control Data

        /// <summary>
        /// Order matters: the input step sets InputFieldStatus, the output step creates
        /// PostOutPutList and sets OutputFieldStatus, the pass-through step adds to that list, and
        /// the filter step checks the result-code name against it and runs only when both statuses
        /// are Selected.
        /// </summary>
        private void GetControlData()
        {
            GetInputControlData();
            GetOutputControlData();  
            GetPassThroughControlData();
            GetOutputFilterControlData();
        }

        // Add the selected fields to the meta data.
        private void GetInputControlData()
        {
            // Reset so that roles mapped in an earlier read do not count now.
            InCompanyName = InPhone = InAddress1 = InAddress2 = false;
            InUrl = InStockTicker = InMak = false;
            bool selectedField = false;

            // Only add the input columns that the user has selected.
            data.input.InputFields.Clear();

            for (int I = 0; I < inputObjects.Length; I++)
            {
                string outputColumnName = inputObjects[I].Control;
                string inputName = inputObjects[I].Field.Text;

                // An empty text, or one starting with '[' such as [None], means no column. The
                // empty test runs first, so inputName[0] is never read on an empty string.
                if (inputName != "" && inputName[0] != '[')
                {
                    data.input.InputFields.Add(outputColumnName, inputName);
                    // selectedField is overwritten for each mapped slot, but the flags only
                    // accumulate, so it ends true once any of the seven roles is mapped. Mapping
                    // only City, State, Country, PostalCode or the contacts column leaves it
                    // false: City alone gives NoneSelected, while City plus CompanyName gives
                    // Selected.
                    selectedField = SetInputSelected(outputColumnName);
                }
            }

            MinimalInputFieldsSelected(selectedField);
        }

        /// <summary>
        /// Turns the result of the input read into data.InputFieldStatus: NoneSelected, Selected,
        /// or Dupfound when HasDupInputs reports a duplicate.
        /// </summary>
        private void MinimalInputFieldsSelected(bool selectedField)
        {
            if (selectedField == false)
                data.InputFieldStatus = eInputFieldStatus.NoneSelected;
            else
            {
                data.InputFieldStatus = eInputFieldStatus.Selected;

                string dupVal, input1, input2;
                if (HasDupInputs(out dupVal, out input1, out input2))
                    data.InputFieldStatus = eInputFieldStatus.Dupfound;
            }
        }

        /// <summary>
        /// Sets the flag for the given role and returns whether any flag is now set. Roles with no
        /// case here, such as City, leave the flags unchanged.
        /// </summary>
        private bool SetInputSelected(string name)
        {
            switch (name)
            {
                case "AddressLine1":
                    InAddress1 = true;
                    break;
                case "AddressLine2":
                    InAddress2 = true;
                    break;
                case "CompanyName":
                    InCompanyName = true;
                    break;
                case "CompanyPhone":
                    InPhone = true;
                    break;
                case "StockTicker":
                    InStockTicker = true;
                    break;
                case "NorviraAddressKey":
                    InMak = true;
                    break;
                case "WebAddress":
                    InUrl = true;
                    break;
            }

            if (InCompanyName || InAddress1 || InAddress2 || InPhone || InUrl || InStockTicker || InMak)
                return true;

            return false;
        }

        /// <summary>
        /// Rebuilds the output list from the tree. Each checked ungrouped root node, and each
        /// checked child of a group node, becomes a column named MD_ plus the node text, added to
        /// both OutputColumnNames and PostOutPutList. A group node's own check state is not read,
        /// and nodes deeper than two levels are not visited.
        /// </summary>
        private void GetOutputControlData()
        {
            // A fresh PostOutPutList on every read. It gathers every name that will become an
            // output column, so the pass-through and result-code steps can refuse names already
            // taken.
            data.output.PostOutPutList = new Dictionary<string, string>();
            data.output.ClearAllOutputFields();

            foreach (TreeNode parentnode in tvOutputCol.Nodes)
            {
                string outputColumnName = string.Empty;

                //Check if the root node itself is the output.
                if (parentnode.Nodes.Count == 0 && parentnode.Checked)
                {
                    outputColumnName = string.Format("MD_{0}", parentnode.Text);

                    if (!string.IsNullOrEmpty(outputColumnName))
                    {
                        data.output.OutputColumnNames.Add(outputColumnName);
                        data.output.PostOutPutList.Add(outputColumnName, outputColumnName);
                    }
                    continue;
                }

                //Go through the output group nodes gathering the selected output columns.
                foreach (TreeNode node in parentnode.Nodes)
                {
                    if (node.Checked)
                    {
                        outputColumnName = string.Format("MD_{0}", node.Text);

                        if (!string.IsNullOrEmpty(outputColumnName))
                        {
                            data.output.OutputColumnNames.Add(outputColumnName);
                            data.output.PostOutPutList.Add(outputColumnName, outputColumnName);
                        }
                    }
                }
            }

            // The regular and contacts output fields are rebuilt after the names are gathered; the
            // status is Selected unless the checks below change it.
            data.output.InitRegularOutputColumnsFields();
            data.output.InitContactsOutputs();
            data.OutputFieldStatus = eOutputFieldStatus.Selected;

            data.output.BusinessDominantInfoWanted = cbBusinessDominant.Checked;

            // Contact columns count only when the box is checked; their names come from
            // ContactsFields as filled by InitContactsOutputs just above.
            if (chkOutputContacts.Checked)
            {
                data.output.OutputContacts = chkOutputContacts.Checked;
                data.output.MaxContactCount = (int)upDwnMaxContactCount.Value;

                foreach (var item in data.output.ContactsFields)
                    data.output.PostOutPutList.Add(item.Key, item.Key);
            }

            // With no output names at all the status is NoneSelected; otherwise HasDupOutputs may
            // turn it into Dupfound.
            if (data.output.PostOutPutList.Count == 0)
                data.OutputFieldStatus = eOutputFieldStatus.NoneSelected;
            else
            {
                string dupVal, input1, input2;
                if (HasDupOutputs(out dupVal, out input1, out input2))
                    data.OutputFieldStatus = eOutputFieldStatus.Dupfound;
            }
        }

        /// <summary>
        /// Cell 0 holds the check state and cell 1 the upstream column name. A row is passed
        /// through only when it is ticked, not locked read-only, and its name is not already an
        /// output name, so an upstream column named like a selected MD_ column is left out. Each
        /// added name joins PostOutPutList.
        /// </summary>
        private void GetPassThroughControlData()
        {
            data.passThru.ClearPassThroughFields();
            for (int I = 0; I < dgPTPassThrough.Rows.Count; I++)
            {
                // A check box cell that was never assigned has a null value and is skipped rather
                // than cast.
                if (dgPTPassThrough.Rows[I].Cells[0].Value != null)
                {
                    string type = dgPTPassThrough.Rows[I].Cells[1].Value.ToString();

                    if (data.output.PostOutPutList.ContainsKey(type) == false &&
                        (bool)dgPTPassThrough.Rows[I].Cells[0].Value &&
                        ((DataGridViewCheckBoxCell)dgPTPassThrough.Rows[I].Cells[0]).ReadOnly == false)
                    {
                        data.passThru.AddPassThroughField(type);
                        data.output.PostOutPutList.Add(type, type);
                    }
                }
            }
        }

        #endregion

        #region Pass Through Tab Events

        // Populate the pass through tab grid view.
        private void InitializePassThroughControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Adds one row per upstream column, with cells in the same order as the designer's
            // columns: check box, name, current usage, data type, length, precision and scale.
            foreach (IDTSVirtualInputColumn100 virtualColumn in virtualColumns_)
            {
                DataGridViewRow row = new DataGridViewRow();

                // Checkbox Indicator.
                row.Cells.Add(new MDDataGridViewCheckBoxCell());

                // Type.
                int idx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[idx].Value = virtualColumn.Name;

                // Current usage.
                idx = row.Cells.Add(new DataGridViewTextBoxCell());
                // Usage stays blank until PassThroughTabClicked describes how the column is used.
                row.Cells[idx].Value = "";

                // Data Type.
                idx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[idx].Value = virtualColumn.DataType.ToString();

                // Length.
                idx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[idx].Value = virtualColumn.Length.ToString();

                // Precision.
                idx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[idx].Value = virtualColumn.Precision.ToString();

                // Scale.
                idx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[idx].Value = virtualColumn.Scale.ToString();

                dgPTPassThrough.Rows.Add(row);
            }

            SetHeaderCheckBoxLocation();

            SetPassThroughControlData();
        }

        // Set the check boxes in the pass through tab grid view.
        private void SetPassThroughControlData()
        {
            // Ticks each row whose name data lists as pass-through, unticks the rest, and counts
            // the ticks. The header box is checked only when every row is ticked and there is at
            // least one row: three rows with three ticks check it, and an empty grid leaves it
            // clear.
            int read = 0;
            cbCheckAll.Checked = false;
            dgPTPassThrough.ClearSelection();

            for (int I = 0; I < dgPTPassThrough.Rows.Count; I++)
            {
                string inputName = dgPTPassThrough.Rows[I].Cells[1].Value.ToString();

                if (data.passThru.IsPassThroughField(inputName))
                {
                    dgPTPassThrough.Rows[I].Cells[0].Value = true;
                    read++;
                }
                else
                    dgPTPassThrough.Rows[I].Cells[0].Value = false;
            }

            if (read > 0 && read == dgPTPassThrough.RowCount)
                cbCheckAll.Checked = true;
        }

        /// <summary>
        /// Places the header check box 10 pixels right of and 6 pixels below the grid's top-left
        /// corner in the parent's coordinates. A grid at (8, 40) puts the box at (18, 46), over the
        /// check box column header.
        /// </summary>
        private void SetHeaderCheckBoxLocation()
        {
            Rectangle rect = new Rectangle();
            rect.X = dgPTPassThrough.Location.X + 10;
            rect.Y = dgPTPassThrough.Location.Y + 6;

            // Position the check box on the header.
            cbCheckAll.Location = new Point(rect.X, rect.Y);
        }

        /// <summary>
        /// Selecting the Pass Through tab refreshes its usage column from the current input and
        /// output choices.
        /// </summary>
        private void tcTabControl_IndexChanged(object sender, EventArgs e)
        {
            if ((MDTabPage)tcTabControl.SelectedTab == tpPassThrough)
                PassThroughTabClicked();
        }

        // Change the status of the pass through grid view fields when the user enters the pass through tab.
        private void PassThroughTabClicked()
        {
            // Reads the input combo boxes into data first so IsInputField sees the current
            // mapping; as a side effect this also resets the role flags and InputFieldStatus.
            GetInputControlData();  // Grab the input field information.

            string inputVal, outputVal;
            for (int I = 0; I < dgPTPassThrough.Rows.Count; I++)
            {
                bool type1, type2;

                // type1 means the column is mapped to an input role and type2 that it is an
                // output; the role or output name comes back through the out arguments.
                type1 = data.IsInputField(dgPTPassThrough.Rows[I].Cells[1].Value.ToString(), out inputVal);
                type2 = data.IsOutputField(dgPTPassThrough.Rows[I].Cells[1].Value.ToString(), out outputVal);

                if (type2)
                {
                    // Rows whose output name starts with MD_ are locked read-only. The click
                    // handler, the header box and GetPassThroughControlData all ignore locked
                    // rows.
                    if(outputVal.StartsWith("MD_"))
                        ((DataGridViewCheckBoxCell)dgPTPassThrough.Rows[I].Cells[0]).ReadOnly = true;
                }

                // A column with both roles is ticked and shows both names. Input only shows the
                // input role and leaves the tick alone. Output only ticks the row. Neither uses
                // the fourth text. Each text comes from a localized format string.
                if (type1 && type2)
                { 
                    dgPTPassThrough.Rows[I].Cells[0].Value = true;
                    dgPTPassThrough.Rows[I].Cells[2].Value = String.Format(GetLocalizedString("pcPTPassThrough1"), inputVal, outputVal);
                }
                else if (type1)
                    dgPTPassThrough.Rows[I].Cells[2].Value = String.Format(GetLocalizedString("pcPTPassThrough2"), inputVal);
                else if (type2)
                {
                    dgPTPassThrough.Rows[I].Cells[0].Value = true;
                    dgPTPassThrough.Rows[I].Cells[2].Value = String.Format(GetLocalizedString("pcPTPassThrough3"), outputVal);
                }
                else
                    dgPTPassThrough.Rows[I].Cells[2].Value = GetLocalizedString("pcPTPassThrough4");
            }
        }

        /// <summary>
        /// Toggles a check box cell by hand, counting only clicks in column 0 on a data row whose
        /// cell is not read-only. The new value is the opposite of EditedFormattedValue, which
        /// includes any edit not yet committed. The header box is then checked only if every row is
        /// ticked.
        /// </summary>
        private void dgPTPassThrough_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int read = 0;

            if (dgPTPassThrough.CurrentCell != null && e.RowIndex >= 0 && e.ColumnIndex == 0 && 
                dgPTPassThrough[e.ColumnIndex, e.RowIndex].ReadOnly == false)
            {
                // Manually process the cell value changed by the mouse click.
                bool value = (bool)dgPTPassThrough[e.ColumnIndex, e.RowIndex].EditedFormattedValue;
                dgPTPassThrough[e.ColumnIndex, e.RowIndex].Value = !value;

                // Set the state of the check all control in the grid view.
                cbCheckAll.Checked = false;
                for (int I = 0; I < dgPTPassThrough.RowCount; I++)
                    if (dgPTPassThrough[e.ColumnIndex, I].Value != null && (bool)dgPTPassThrough[e.ColumnIndex, I].Value == true)
                        read++;

                // No zero-row guard is needed here, because a click on a data row means the grid
                // has at least one row.
                if (read == dgPTPassThrough.RowCount)
                    cbCheckAll.Checked = true;
            }
        }

        /// <summary>
        /// Copies the header box state to every row that is not read-only. Locked rows keep their
        /// value, so the header can be checked while some rows stay clear. Cells are selected
        /// inside the loop and the selection is cleared afterwards.
        /// </summary>
        private void ptHeaderCheckbox_Click(object sender, EventArgs e)
        {
            for (int I = 0; I < dgPTPassThrough.Rows.Count; I++)
            {
                dgPTPassThrough[0, I].Selected = true;

                if(dgPTPassThrough[0, I].ReadOnly == false)
                    dgPTPassThrough[0, I].Value = cbCheckAll.Checked;
            }

            dgPTPassThrough.ClearSelection();
        }

        #endregion

        #region Output Tab Events

        /// <summary>
        /// Adds all the outputs to treeview.
        /// </summary>
        public void PopulateTreeView()
        {
            // Ungrouped fields from the catalog become root nodes first; then every other group
            // becomes a root node holding its fields as children. Each node's key and text are
            // both the column name, which SetOutputData, CheckDefaultOutputColumns and the info
            // handlers look up.
            if (OutputObject.GroupNamesToDescriptionDict.Count > 0 && OutputObject.GroupNamesToFieldsDict["noGroupFields"] != null)
            {
                // Inside these loops data is an OutputData catalog entry, not the form's
                // BusinessCoderData field, which it hides.
                foreach (OutputData data in OutputObject.GroupNamesToFieldsDict["noGroupFields"])
                {
                    tvOutputCol.Nodes.Add(data.OutputColName, data.OutputColName);
                }
            }

            if (OutputObject.GroupNamesToFieldsDict.Count > 0 && OutputObject.GroupNamesToDescriptionDict.Count > 0)
            {
                foreach (KeyValuePair<String, List<OutputData>> groupNameList in OutputObject.GroupNamesToFieldsDict)
                {
                    if (!(groupNameList.Key == "noGroupFields"))
                    {
                        // Any key other than noGroupFields gets its own root node, including
                        // DefaultFields if the catalog holds it.
                        TreeNode node2 = tvOutputCol.Nodes.Add(groupNameList.Key,groupNameList.Key);
                        foreach (OutputData data in groupNameList.Value)
                        {
                            node2.Nodes.Add(data.OutputColName,data.OutputColName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ticks the catalog's DefaultFields columns when that group exists and the tree is not
        /// empty. Each name is searched anywhere in the tree, and only its first node is ticked.
        /// </summary>
        private void CheckDefaultOutputColumns()
        {
            //Check the default output columns we want in the treeview.
            if (tvOutputCol.Nodes.Count > 0 && OutputObject.GroupNamesToFieldsDict.ContainsKey("DefaultFields"))
            {
                foreach (OutputData data in OutputObject.GroupNamesToFieldsDict["DefaultFields"])
                {
                    TreeNode[] nodes = tvOutputCol.Nodes.Find(data.OutputColName, true);
                    if(nodes.Length!=0)
                        nodes[0].Checked = true;
                }
            }
        }

        /// <summary>
        /// Resets the info labels, then fills them. A leaf shows its column name and description
        /// and, when it has a parent, the parent group's description; a group node shows only its
        /// own description. An ungrouped root leaf therefore leaves the group text empty.
        /// </summary>
        private void tvOutputCol_AfterSelect(object sender, TreeViewEventArgs e)
        {
            stOutputInfo.Text = "Select an output under a group for detailed info.";
            lbColName.Text = "";
            stCategoryDesc.Text = "Category Description: ";
            lbDescText.Text = "";

            if (e.Node.Nodes.Count == 0)
            {
                lbColName.Text = GetColumnName(e.Node.Text);
                stOutputInfo.Text = GetColumnDescription(e.Node.Text);

                if (e.Node.Parent != null)
                {
                    lbDescText.Text = String.IsNullOrEmpty(GetGroupDescription(e.Node.Parent.Text)) ?
                                              "No Description" : GetGroupDescription(e.Node.Parent.Text);
                }
            }
            else
            {
                lbDescText.Text = String.IsNullOrEmpty(GetGroupDescription(e.Node.Text)) ?
                                              "No Description" : GetGroupDescription(e.Node.Text);
            }
        }

        /// <summary>
        ///Return the name of the column that the accessor returns. i.e AddressExtras returns AddressExtras.
        /// </summary>
        private string GetColumnName(string columnName)
        {
            // Searches each group's list in the catalog for an entry with this column name and
            // returns its MDColumnName from the first group that has one; an empty input or no
            // match gives an empty string.
            if (String.IsNullOrEmpty(columnName))
                return String.Empty;

            //Go through the outputlist from the static object OutputObject.
            foreach (List<OutputData> CategoryList in OutputObject.GroupNamesToFieldsDict.Values)
            {
                //Find the accessor in the list for the accessor.
                OutputData outputData = CategoryList.Find(delegate(OutputData x)
                                                            { return x.OutputColName == columnName; });
                // The null check relies on Find returning a default entry whose OutputColName is
                // null when nothing matches.
                if (outputData.OutputColName != null)
                    return outputData.MDColumnName;                                        
            }

            return String.Empty;
        }

        /// <summary>
        ///Get column description from the current category selected in the treeview.
        /// </summary>
        private string GetColumnDescription(string columnName)
        {
            if (String.IsNullOrEmpty(columnName))
                return String.Empty;

            // Looks the name up in the catalog's field-description table; an unknown name gives an
            // empty string, which the caller shows as is.
            if (OutputObject.FieldNamestoDescriptionDic.ContainsKey(columnName))
                return OutputObject.FieldNamestoDescriptionDic[columnName];
            return String.Empty;
        }

        /// <summary>
        ///Get the Description of the selected category from the treeview or the ouput.
        /// </summary>
        private string GetGroupDescription(string groupName)
        {
            if (String.IsNullOrEmpty(groupName))
                return String.Empty;

            // An unknown or empty group gives an empty string, which the caller replaces with "No
            // Description".
            if (OutputObject.GroupNamesToDescriptionDict.ContainsKey(groupName))
                return OutputObject.GroupNamesToDescriptionDict[groupName];

            return string.Empty;
        }

        /// <summary>
        /// bnCheckAll is a check box used as a toggle: its caption follows its state, and the state
        /// is copied to the root nodes. Child nodes change only if the tree view itself passes a
        /// parent's check down.
        /// </summary>
        private void bnCheckAll_Click(object sender, EventArgs e)
        {
            bnCheckAll.Text = "Select All";

            if (bnCheckAll.Checked)
                bnCheckAll.Text = "De-select All";

            foreach (object n in tvOutputCol.Nodes)
            {
                ((TreeNode)n).Checked = bnCheckAll.Checked;
            }

        }

        #endregion

        #region Output Filter Tab

        /// <summary>
        /// The four rows are gathered into arrays first, because every filter method indexes them.
        /// The rows are then filled from settings and data, and the final call with no sender
        /// refreshes every row's custom text and enabled state.
        /// </summary>
        private void InitializeOuputFilterControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            edOFNames = new TextBox[] { edOFName1, edOFName2, edOFName3, edOFName4 };
            cbOFPreBuilts = new ComboBox[] { cbOFPreBuilt1, cbOFPreBuilt2, cbOFPreBuilt3, cbOFPreBuilt4 };
            edOFCustoms = new TextBox[] { edOFCustom1, edOFCustom2, edOFCustom3, edOFCustom4 };
            bnOFCustoms = new Button[] { bnOFCustom1, bnOFCustom2, bnOFCustom3, bnOFCustom4 };

            // Populate the custom prebuilt filters.
            PopulatePreBuiltRules();

            SetOutputFilterControlData();
            cbPreBuilt_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Rebuilds each combo: item 0 is the first localized entry, then one item per saved filter
        /// in settings order, then the second localized entry last. With two saved filters a combo
        /// has four items: 0 means no filter, 1 and 2 map to settings.Filters[0] and [1], and 3
        /// means a custom expression.
        /// </summary>
        private void PopulatePreBuiltRules()
        {
            // Cycle through the pre-built filters and add them to the combo boxes.
            for (int I = 0; I < cbOFPreBuilts.Length; I++)
            {
                // The shown text is kept and restored after the list is rebuilt, so a row stays on
                // its saved filter by name. When the restored text selects nothing, the row falls
                // back to the custom entry if its custom box has text, and to item 0 otherwise.
                string text = cbOFPreBuilts[I].Text;
                cbOFPreBuilts[I].Items.Clear();

                cbOFPreBuilts[I].Items.Add(GetLocalizedString("pcOFPrebuilts1"));
                if (settings.Filters != null)
                {
                    for (int J = 0; J < settings.Filters.Length; J++)
                        cbOFPreBuilts[I].Items.Add(settings.Filters[J].Name);
                }

                cbOFPreBuilts[I].Items.Add(GetLocalizedString("pcOFPrebuilts2"));

                cbOFPreBuilts[I].Text = text;
                if (cbOFPreBuilts[I].SelectedIndex == -1 && edOFCustoms[I].Text != "")
                    cbOFPreBuilts[I].SelectedIndex = cbOFPreBuilts[I].Items.Count - 1;
                else if (cbOFPreBuilts[I].SelectedIndex == -1)
                    cbOFPreBuilts[I].SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the saved pin names, filter types and custom expressions into the four rows, and
        /// the result-code column name into its box.
        /// </summary>
        private void SetOutputFilterControlData()
        {
            // Only the first filter output field is shown, as the result-code column name.
            if(data.filter.outputFields != null)
                edResultsCode.Text = data.filter.outputFields[0].FieldName;

            for (int I = 0; I < edOFNames.Length; I++)
            {
                edOFNames[I].Text = data.outputPinNames[I];

                // Setting SelectedIndex fires cbPreBuilt_SelectedIndexChanged, which may clear the
                // custom box or copy a saved expression into it. The stored custom text is
                // assigned further down, afterwards, so it wins. A prebuilt filter is chosen by
                // its name.
                if ((data.filter.filterTypes[I]) == Filtering.eFilterTypes.NoFilter)
                    cbOFPreBuilts[I].SelectedIndex = 0;
                else if ((data.filter.filterTypes[I]) == Filtering.eFilterTypes.CustomFilter)
                    cbOFPreBuilts[I].SelectedIndex = cbOFPreBuilts[I].Items.Count - 1;
                else
                    cbOFPreBuilts[I].Text = data.filter.preBuiltFilters[I];

                edOFCustoms[I].Text = data.filter.customFilters[I];
            }
        }

        /// <summary>
        /// A null sender refreshes every row; a combo as sender refreshes only its row, and the
        /// loop stops there. Item 0 clears the custom box, a saved filter copies its expression in
        /// (item 2 uses settings.Filters[1]), and the last item keeps the text. The box and its
        /// builder button are enabled only for that last, custom item.
        /// </summary>
        private void cbPreBuilt_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            for (int I = 0; I < cbOFPreBuilts.Length; I++)
            {
                if (sender_ == null || cbOFPreBuilts[I] == sender_)
                {
                    if (cbOFPreBuilts[I].SelectedIndex == 0)
                        edOFCustoms[I].Text = "";
                    else if (cbOFPreBuilts[I].SelectedIndex > 0 && cbOFPreBuilts[I].SelectedIndex < cbOFPreBuilts[I].Items.Count - 1)
                        edOFCustoms[I].Text = settings.Filters[cbOFPreBuilts[I].SelectedIndex - 1].Expression;

                    edOFCustoms[I].Enabled = (cbOFPreBuilts[I].SelectedIndex == cbOFPreBuilts[I].Items.Count - 1);
                    bnOFCustoms[I].Enabled = (cbOFPreBuilts[I].SelectedIndex == cbOFPreBuilts[I].Items.Count - 1);
                    if (sender_ != null)
                        break;
                }
            }
        }

        /// <summary>
        /// Runs only when both the input and output steps ended with Selected; otherwise the filter
        /// settings in data keep their previous values.
        /// </summary>
        private void GetOutputFilterControlData()
        {
            if (data.InputFieldStatus == eInputFieldStatus.Selected && data.OutputFieldStatus == eOutputFieldStatus.Selected)
            {
                if (!String.IsNullOrEmpty(edResultsCode.Text))
                {
                    // A result-code name equal to an output or pass-through column name sets
                    // ResultCodeDupfound and returns before the four rows are stored.
                    if (!data.output.PostOutPutList.ContainsKey(edResultsCode.Text))
                    {
                        data.filter.SetOutputResultCodeField(edResultsCode.Text);
                        data.output.PostOutPutList.Add(edResultsCode.Text, edResultsCode.Text);
                    }
                    else
                    {
                        data.OutputFieldStatus = eOutputFieldStatus.ResultCodeDupfound;
                        return;
                    }
                }

                for (int I = 0; I < edOFNames.Length; I++)
                {
                    data.outputPinNames[I] = edOFNames[I].Text;

                    // The item position decides the filter type. The prebuilt name is stored only
                    // for saved filters, while the custom text is stored in every case, so a
                    // prebuilt row also keeps the expression copied into its box.
                    if (cbOFPreBuilts[I].SelectedIndex == 0)
                        data.filter.filterTypes[I] = Filtering.eFilterTypes.NoFilter;
                    else if (cbOFPreBuilts[I].SelectedIndex == cbOFPreBuilts[I].Items.Count - 1)
                        data.filter.filterTypes[I] = Filtering.eFilterTypes.CustomFilter;
                    else
                    {
                        data.filter.preBuiltFilters[I] = cbOFPreBuilts[I].Text;
                        data.filter.filterTypes[I] = Filtering.eFilterTypes.PreBuiltFilter;
                    }

                    data.filter.customFilters[I] = edOFCustoms[I].Text;
                }
            }
        }

        /// <summary>
        /// Reads the controls into data, validates it against the component metadata and settings,
        /// and shows any errors in a dialog from which the user can jump to the control at fault.
        /// Saving writes data to the metadata, stores the window position, saves the settings and
        /// closes with OK, while a status form shows progress.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            GetControlData();  // Store the controls from the GUI into the data object.

            string control;

            MDStatusForm statusForm = new MDStatusForm();

            statusForm.SetCaption(GetLocalizedString("ilcOkStatus1"));
            statusForm.SetMessage(GetLocalizedString("ilcOkStatus2"));
            statusForm.Show();
            statusForm.Update();

            // Submit off the the data object to be validated.
            MDSSISDataStore.ErrorInfo[] errors = data.Validate(componentMetaData, settings);

            // A non-null array, even an empty one, sends the user through the errors dialog.
            if (errors != null)
            {
                statusForm.Close();

                // Display the error message if a problem occurred trying to validate
                MDSSISDataStore.ErrorInfo clickedError;

                MDSSISErrorsForm frmErrors = new MDSSISErrorsForm(errors);
                settings.SetWindowPos(frmErrors, BusinessCoderSettings.eForms.Errors);
                DialogResult dr = frmErrors.ShowDialog();
                settings.SaveWindowPos(frmErrors, BusinessCoderSettings.eForms.Errors);
                clickedError = frmErrors.GetClickedError();

                // Set the errors on the corresponding control when requested.
                if (clickedError != null)
                {
                    // The error's Tab text is compared with the localized tab names to route it;
                    // an input error is routed only when its control name is a known input field.
                    if (clickedError.Tab == GetLocalizedString("vldInputError") && data.IsInputField(clickedError.Control, out control))
                        SetInputError(clickedError);
                    else if (clickedError.Tab == GetLocalizedString("vldOutputError"))
                       SetOutputError(clickedError);
                    else if (clickedError.Tab == GetLocalizedString("vldPassThruError"))
                        SetPassThroughError(clickedError);
                    else if (clickedError.Tab == GetLocalizedString("vldFilterError"))
                        SetOutputFilterError(clickedError);
                    else if (clickedError.Tab == GetLocalizedString("vldAdvancedError"))
                        SetAdvancedError(clickedError);
                }

                // Cancel the close operation by returning from this function.
                if (dr == DialogResult.Cancel)
                    return;
            }

            // Reached when there are no errors, or after the errors dialog closed with any result
            // other than Cancel.
            statusForm.SetMessage(GetLocalizedString("ilcOkStatus3"));
            statusForm.SetProgress(33);
            statusForm.Update();

            data.SaveToMetaData(componentMetaData);

            statusForm.SetMessage(GetLocalizedString("ilcOkStatus4"));
            statusForm.SetProgress(66);
            statusForm.Update();

            settings.SaveWindowPos(this, BusinessCoderSettings.eForms.BusinessCoder);
            settings.Save();

            statusForm.SetMessage(GetLocalizedString("ilcOkStatus5"));
            statusForm.SetProgress(100);
            statusForm.Update();

            // Setting DialogResult closes this modal form with OK once all saving is done.
            DialogResult = DialogResult.OK;
            statusForm.Close();
        }

        // Focuses on and selects the erroneous input column in the Input Tab.
        private void SetInputError(MDSSISDataStore.ErrorInfo error_)
        {
            // Switches to the Input tab and shows the balloon on the slot whose role matches the
            // error's control name; if no slot matches, only the tab changes.
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpInput);

            for (int I = 0; I < inputObjects.Length; I++)
            {
                if (inputObjects[I].Control == error_.Control)
                {
                    inputObjects[I].Field.Focus();
                    inputObjects[I].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    return;
                }
            }
        }

          //Focuses on and selects the erroneous output column in the Output Tab.
        private void SetOutputError(MDSSISDataStore.ErrorInfo error_)
        {
            // An output error is not tied to one node, so the balloon is shown on the tree as a
            // whole, aligned to its right middle.
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpOutput);
            tvOutputCol.Focus();
            SetBalloolAlign(MDBalloonTip.eBalloonAlignment.RightMiddle);

            // Focuses and show the balloon.
            ShowBalloon(tvOutputCol, error_.ShortMessage, error_.LongMessage);
        }

        // Focus on the pass thru tab.
        private void SetPassThroughError(MDSSISDataStore.ErrorInfo clickedError)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpPassThrough);
        }

        // Focus on and select the erroneous output filter in the output filter tab.
        private void SetOutputFilterError(MDSSISDataStore.ErrorInfo error_)
        {
            // Selects the Output Filter tab, then matches the error's control name by prefix and
            // row number: edOFCustom3, for example, focuses edOFCustoms[2] and shows the balloon
            // there. A name that matches no row leaves just the tab selected.
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpOutputFilter);

            if (error_.Control.StartsWith("edResultsCode"))
            {
                edResultsCode.Focus();
                ShowBalloon(edResultsCode, error_.ShortMessage, error_.LongMessage);
                return;
            }
            else if (error_.Control.StartsWith("edOFName"))
            {
                for (int I = 0; I < edOFNames.Length; I++)
                {
                    if (error_.Control == String.Format("edOFName{0}", I + 1))
                    {
                        edOFNames[I].Focus();
                        ShowBalloon(edOFNames[I], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
            else if (error_.Control.StartsWith("cbOFPreBuilt"))
            {
                for (int I = 0; I < cbOFPreBuilts.Length; I++)
                {
                    if (error_.Control == String.Format("cbOFPreBuilt{0}", I + 1))
                    {
                        cbOFPreBuilts[I].Focus();
                        ShowBalloon(cbOFPreBuilts[I], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
            else if (error_.Control.StartsWith("edOFCustom"))
            {
                for (int I = 0; I < edOFCustoms.Length; I++)
                {
                    if (error_.Control == String.Format("edOFCustom{0}", I + 1))
                    {
                        edOFCustoms[I].Focus();
                        ShowBalloon(edOFCustoms[I], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
        }

        // Launches the advanced configuration form and shows the error on it.
        private void SetAdvancedError(MDSSISDataStore.ErrorInfo error_)
        {
            // The advanced form opens on the same settings and data with the error preset, and its
            // window position is stored after it closes.
            AdvancedConfigurationForm frmAC = new AdvancedConfigurationForm(ref settings, data);
            settings.SetWindowPos(frmAC, BusinessCoderSettings.eForms.AdvancedConfiguration);
            frmAC.SetError(error_);
            frmAC.ShowDialog();
            settings.SaveWindowPos(frmAC, BusinessCoderSettings.eForms.AdvancedConfiguration);
        }
        
        // Cancel the reset of the data to the gui and exit.
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the metadata and settings.Save is not called here; only the
            // window position is recorded in settings.
            DialogResult = DialogResult.Cancel;
            settings.SaveWindowPos(this, BusinessCoderSettings.eForms.BusinessCoder);
        }

        // Show the advanced configuration settings.
        private void mmAdvancedConfiguration_Click(object sender, EventArgs e)
        {
            AdvancedConfigurationForm frmAC = new AdvancedConfigurationForm(ref settings, data);
            settings.SetWindowPos(frmAC, BusinessCoderSettings.eForms.AdvancedConfiguration);
            frmAC.ShowDialog(this);
            // The advanced form receives settings by reference, so the credit item's visibility is
            // read from settings again after the form closes.
            mmCheckCreditInfo.Visible = settings.OptsUseCredits;
        }

        /// <summary>
        /// Finds the row of the clicked builder button and opens the filter builder on the
        /// settings' result codes with that row's expression. The built expression is written back
        /// only when the builder returns OK.
        /// </summary>
        private void bnOFCustom_Click(object sender_, EventArgs e)
        {
            for (int I = 0; I < bnOFCustoms.Length; I++)
            {
                if (bnOFCustoms[I] == sender_)
                {
                    MDFilterBuilderForm frmFB = new MDFilterBuilderForm(settings.ResultCodes);
                    frmFB.SetExpression(edOFCustoms[I].Text);
                    settings.SetWindowPos(frmFB, BusinessCoderSettings.eForms.FilterBuilder);
                    if (frmFB.ShowDialog() == DialogResult.OK)
                        edOFCustoms[I].Text = frmFB.GetExpression();
                    settings.SaveWindowPos(frmFB, BusinessCoderSettings.eForms.FilterBuilder);
                    break;
                }
            }
        }

        /// <summary>
        /// Deletes the saved filter selected in the combo that opened the context menu, after a Yes
        /// to the confirmation. The list index minus one is the filter's position in settings,
        /// because item 0 is not a saved filter. After the rebuild, a row still showing the deleted
        /// name selects nothing and, since its custom box still holds the copied expression, falls
        /// to the custom entry.
        /// </summary>
        private void mmOFPreBuiltDelete_Click(object sender_, EventArgs e_)
        {
            // The owner of the clicked item is the shared context menu, whose SourceControl is the
            // combo it was opened on.
            ComboBox comboBox = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;

            for (int I = 0; I < cbOFPreBuilts.Length; I++)
            {
                if (cbOFPreBuilts[I] == comboBox)
                {
                    if (MDMessageBox.Show(String.Format(GetLocalizedString("ilcOFPreBuiltDelete1"), cbOFPreBuilts[I].Text),
                        GetLocalizedString("ilcOFPreBuiltDelete2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        settings.RemoveFilter(cbOFPreBuilts[I].SelectedIndex - 1);
                        PopulatePreBuiltRules();
                        cbPreBuilt_SelectedIndexChanged(null, null);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Saves a row's custom expression as a named prebuilt filter. First it looks for a saved
        /// filter with the same trimmed expression, ignoring case, and asks whether to go on if one
        /// exists. Then it parses and evaluates the expression, and on failure shows the error and
        /// stops. Finally it asks for a name, adds the filter, rebuilds the lists and selects the
        /// new name in this row.
        /// </summary>
        private void mmOFCustomSaveAs_Click(object sender_, EventArgs e_)
        {
            TextBox textBox = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;

            for (int I = 0; I < edOFCustoms.Length; I++)
            {
                if (edOFCustoms[I] == textBox)
                {
                    // Check to see if the filter exists, and if so, get its name.
                    if (settings.Filters != null)
                    {
                        int J;
                        // J reaching Filters.Length means no saved filter has this expression, so
                        // no question is asked.
                        for (J = 0; J < settings.Filters.Length; J++)
                        {
                            if (String.Compare(settings.Filters[J].Expression, edOFCustoms[I].Text.Trim(), true) == 0)
                                break;
                        }

                        if (J < settings.Filters.Length && MDMessageBox.Show(String.Format(GetLocalizedString("ilcOFCustomSaveAs1"),
                            edOFCustoms[I].Text.Trim(), settings.Filters[J].Name), GetLocalizedString("ilcOFCustomSaveAs2"), 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                    }

                    // Check to see if the filter compiles.
                    try
                    {
                        MDBinaryEvaluator binaryEvaluator = new MDBinaryEvaluator(edOFCustoms[I].Text.Trim(), settings.ResultCodes);
                        binaryEvaluator.InitializeLocalizedResources(typeof(TalriRex.Resources.QuadeVikLoc));
                        // Evaluating against the result codes is the check that the expression
                        // compiles; any exception is shown with its message, and nothing is saved.
                        binaryEvaluator.Evaluate(settings.ResultCodes);
                    }
                    catch (Exception exception)
                    {
                        MDMessageBox.Show(String.Format(GetLocalizedString("ilcOFCustomSaveAs3"), edOFCustoms[I].Text.Trim(),
                            exception.Message), GetLocalizedString("ilcOFCustomSaveAs4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    // Get the name of the filter to save the expression as and save it.
                    MDFilterNameForm frmFN = new MDFilterNameForm(settings.Filters);
                    settings.SetWindowPos(frmFN, BusinessCoderSettings.eForms.FilterName);
                    if (frmFN.ShowDialog() == DialogResult.OK)
                    {
                        settings.AddFilter(frmFN.GetFilterName().Trim(), edOFCustoms[I].Text.Trim());
                        PopulatePreBuiltRules();
                        // Setting the text selects the newly added item, and the refresh below
                        // copies its expression into the row's custom box.
                        cbOFPreBuilts[I].Text = frmFN.GetFilterName().Trim();
                        cbPreBuilt_SelectedIndexChanged(null, null);
                    }
                    settings.SaveWindowPos(frmFN, BusinessCoderSettings.eForms.FilterName);

                    break;
                }
            }
        }

        private void mmOFCustomUndo_Click(object sender_, EventArgs e_)
        {
            // Each of these context menu commands acts on whichever custom filter box opened the
            // shared menu, found through the menu's SourceControl.
            TextBox textBox = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            textBox.Undo();
        }

        private void mmOFCustomCut_Click(object sender_, EventArgs e_)
        {
            TextBox textBox = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            textBox.Cut();
        }

        private void mmOFCustomCopy_Click(object sender_, EventArgs e_)
        {
            TextBox textBox = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            textBox.Copy();
        }

        private void mmOFCustomPaste_Click(object sender_, EventArgs e_)
        {
            TextBox textBox = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            textBox.Paste();
        }

        private void mmOFCustomDelete_Click(object sender_, EventArgs e_)
        {
            TextBox textBox = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            // Clear empties the whole box, not just the selected text.
            textBox.Clear();
        }

        private void mmOFCustomSelectAll_Click(object sender_, EventArgs e_)
        {
            TextBox textBox = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            textBox.SelectAll();
        }

        private void lkOFResultCode_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // Marks the clicked link as visited and opens the result-code help page through the
            // shell.
            lkOFResultCode.Links[lkOFResultCode.Links.IndexOf(e_.Link)].Visited = true;
            Process.Start(MDHelpUrlsLoc.BusinessCoderResultsCodeHtm);
        }

        private void msOFPreBuilt_Opening(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            ComboBox comboBox = (ComboBox)((ContextMenuStrip)sender_).SourceControl;
            // Delete is enabled only for saved filters, that is, neither item 0 nor the last item;
            // with four items only indices 1 and 2 qualify.
            mmOFPreBuiltDelete.Enabled = (comboBox.SelectedIndex > 0 && comboBox.SelectedIndex < comboBox.Items.Count - 1);
        }

        /// <summary>
        /// Every listed tab opens the same tutorial page; with the Options tab selected, no page is
        /// opened.
        /// </summary>
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            if (tcTabControl.SelectedTab == tpInput)
                Process.Start(MDHelpUrlsLoc.BusinessCoderTutorialHtm);
            else if (tcTabControl.SelectedTab == tpOutputFilter)
                Process.Start(MDHelpUrlsLoc.BusinessCoderTutorialHtm);
            else if (tcTabControl.SelectedTab == tpOutput)
                Process.Start(MDHelpUrlsLoc.BusinessCoderTutorialHtm);
            else if (tcTabControl.SelectedTab == tpPassThrough)
                Process.Start(MDHelpUrlsLoc.BusinessCoderTutorialHtm);
        }

        /// <summary>
        /// Each of the five lat/long menu handlers follows this pattern: store the chosen type in
        /// the options, convert the numeric output fields to it, then refresh the menu so only the
        /// matching item is checked.
        /// </summary>
        private void mmLLFTDT_NUMERIC_Click(object sender, EventArgs e)
        {
            data.Opts.OutputLatLongDataType = DataType.DT_NUMERIC;
            data.ChangeNumericFieldType(data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_DECIMAL_Click(object sender, EventArgs e)
        {
            data.Opts.OutputLatLongDataType = DataType.DT_DECIMAL;
            data.ChangeNumericFieldType(data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_R4_Click(object sender, EventArgs e)
        {
            data.Opts.OutputLatLongDataType = DataType.DT_R4;
            data.ChangeNumericFieldType(data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_R8_Click(object sender, EventArgs e)
        {
            data.Opts.OutputLatLongDataType = DataType.DT_R8;
            data.ChangeNumericFieldType(data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_WSTR_Click(object sender, EventArgs e)
        {
            data.Opts.OutputLatLongDataType = DataType.DT_WSTR;
            data.ChangeNumericFieldType(data.Opts.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmHelpContents_Click(object sender, EventArgs e)
        {
            Process.Start(MDHelpUrlsLoc.BusinessCoderHtm);
        }

        private void mmHelpWebSite_Click(object sender, EventArgs e)
        {
            Process.Start(MDHelpUrlsLoc.NorviraDataHtm);
        }

        /// <summary>
        /// Opens the About form with the settings and keeps its window position between openings.
        /// </summary>
        private void mmHelpAbout_Click(object sender, EventArgs e)
        {
            AboutForm frmAboutForm = new AboutForm(settings);

            settings.SetWindowPos(frmAboutForm, BusinessCoderSettings.eForms.About);
            frmAboutForm.ShowDialog();
            settings.SaveWindowPos(frmAboutForm, BusinessCoderSettings.eForms.About);
        }

        /// <summary>
        /// Adds the non-label children of each group box that sits directly on the tab page, in the
        /// order of their Controls collections. Controls placed directly on the page, such as its
        /// description label, and anything nested deeper are skipped.
        /// </summary>
        public static void GetTabPageCtrls(TabPage tp, ref List<Control> ctrlList)
        {
	        // Cycle through the tabpage controls pulling out any controls that the control array contain.
            foreach (Control ctrl in tp.Controls)
	        {
                if (ctrl is GroupBox)
		        {
			        // Cycle through the rest of the controls in the tab page that aren't the array control.
                    foreach (Control ctrl2 in ctrl.Controls)
                        if (!(ctrl2 is Label))
                            ctrlList.Add(ctrl2);
		        }
	        }
        }

        #endregion

        #region Error Functions

        /// <summary>
        /// Builds SelectedInputFields from every mapped slot except the contacts slot, keyed by the
        /// combo's control name (for example cbCity) with the chosen column as value. With fewer
        /// than two entries no duplicate is possible, so false is returned without calling
        /// HasDuplicateField. Otherwise that shared helper decides and fills the out values.
        /// </summary>
        private bool HasDupInputs(out string dupVal, out string input1, out string input2)
        {
            bool dupFound = false;
            dupVal = null;
            input1 = null;
            input2 = null;

            data.input.SelectedInputFields = new Dictionary<string, string>();
            for (int I = 0; I < inputObjects.Length; I++)
            {
                if (inputObjects[I].Control.Equals("ContactRecordID") == false &&
                    inputObjects[I].Field.Text != "" && inputObjects[I].Field.Text[0] != '[')
                {
                    data.input.SelectedInputFields.Add(inputObjects[I].Field.Name, inputObjects[I].Field.Text);
                }
            }

            if (data.input.SelectedInputFields.Count <= 1)
                return dupFound;

            dupFound = MDSSISDataStore.HasDuplicateField(data.input.SelectedInputFields, ref dupVal, ref input1, ref input2);
            return dupFound;
        }

        /// <summary>
        /// Same shape as HasDupInputs, applied to PostOutPutList as it stands when called; with
        /// fewer than two names it returns false without checking.
        /// </summary>
        private bool HasDupOutputs(out string dupVal, out string input1, out string input2)
        {
            bool dupFound = false;
            dupVal = null;
            input1 = null;
            input2 = null;

            if (data.output.PostOutPutList.Count <= 1)
                return dupFound;

            dupFound = MDSSISDataStore.HasDuplicateField(data.output.PostOutPutList, ref dupVal, ref input1, ref input2);
            return dupFound;
        }

        #endregion

        #region ToolStrip Menu Control Events

        /// <summary>
        /// Checks the lat/long menu item that matches the stored type, unchecks the other four, and
        /// shows the credit item only when the settings use credits.
        /// </summary>
        private void SetMenuControlData()
        {
            mmLLFTDT_WSTR.Checked = (data.Opts.OutputLatLongDataType == DataType.DT_WSTR);
            mmLLFTDT_NUMERIC.Checked = (data.Opts.OutputLatLongDataType == DataType.DT_NUMERIC);
            mmLLFTDT_DECIMAL.Checked = (data.Opts.OutputLatLongDataType == DataType.DT_DECIMAL);
            mmLLFTDT_R4.Checked = (data.Opts.OutputLatLongDataType == DataType.DT_R4);
            mmLLFTDT_R8.Checked = (data.Opts.OutputLatLongDataType == DataType.DT_R8);

            mmCheckCreditInfo.Visible = settings.OptsUseCredits;
        }

        #region File SubMenu Control Events

        #region Configurations

        // Save the configurations settings to a file.
        private void cmdSaveCfg_Click(object sender, EventArgs e)
        {
            // The controls are read into data only after a file is chosen, and the data is not
            // validated before it is written. A successful save also puts the file on the recent
            // list and rebuilds the recent menus.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = GetLocalizedString("pcSaveCfg1");

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                GetControlData();  // Load the forms controls into the BusinessCoderData form.

                if (data.SaveToXml(saveFileDialog.FileName))
                {
                    MDMessageBox.Show(String.Format(GetLocalizedString("pcSaveCfg2"), saveFileDialog.FileName), GetLocalizedString("pcSaveCfg4"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    settings.AddCfgFile(saveFileDialog.FileName);
                    UpdateRecentlyUsedMenus();
                }
                else
                    MDMessageBox.Show(String.Format(GetLocalizedString("pcSaveCfg3"), saveFileDialog.FileName), GetLocalizedString("pcSaveCfg4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Load the configuration settings from a file.
        private void cmdOpenCfg_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = GetLocalizedString("pcOpenCfg1");

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A failed load shows nothing here. A successful one refreshes every tab and the
                // menu checks, then reports the load and records the file.
                if (data.LoadFromXml(openFileDialog.FileName))  // Load and populate the BusinessCoderData data store with the configuration.
                {
                    SetControlData();  // Populate the ui controls with the settings from the BusinessCoderData object.
                    SetMenuControlData();  // Update the checked state on the menu controls.
                    MDMessageBox.Show(String.Format(GetLocalizedString("pcOpenCfg2"), openFileDialog.FileName), GetLocalizedString("pcOpenCfg5"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    settings.AddCfgFile(openFileDialog.FileName);
                    UpdateRecentlyUsedMenus();
                }
            }
        }

        #endregion

        #region Data Source Names

        // Save the configuration settings to a DSN source.
        private void cmdSaveDSN_Click(object sender, EventArgs e)
        {
            // The same setup form serves saving and loading, with the last argument true here and
            // false in cmdOpenDSN_Click. The chosen connection string, table and setup name are
            // used both for the save and for the recent list.
            MDDSNSetupSourceForm frmDSNSetupSource = new MDDSNSetupSourceForm(Connections, "", "", true);
            settings.SetWindowPos(frmDSNSetupSource, BusinessCoderSettings.eForms.DSNSource);

            if (frmDSNSetupSource.ShowDialog() == DialogResult.OK)
            {
                GetControlData(); // Load the forms controls into the BusinessCoderData object to.

                if (data.SaveToDSN(frmDSNSetupSource.GetConnectionString(), frmDSNSetupSource.GetTable(), frmDSNSetupSource.GetSetupName()))
                {
                    MDMessageBox.Show(String.Format(GetLocalizedString("pcSaveDSN1"), frmDSNSetupSource.GetSetupName(), frmDSNSetupSource.GetTable()),
                        GetLocalizedString("pcSaveDSN2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    settings.AddDSNSource(frmDSNSetupSource.GetConnectionString(), frmDSNSetupSource.GetTable(), frmDSNSetupSource.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                    MDMessageBox.Show(String.Format(GetLocalizedString("pcSaveDSN3"), frmDSNSetupSource.GetSetupName(), frmDSNSetupSource.GetTable()), 
                        GetLocalizedString("pcSaveDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Load the configuration settings in a DSN source.
        private void cmdOpenDSN_Click(object sender, EventArgs e)
        {
            MDDSNSetupSourceForm frmDSNSetupSource = new MDDSNSetupSourceForm(Connections, "", "", false);
            settings.SetWindowPos(frmDSNSetupSource, BusinessCoderSettings.eForms.DSNSource);

            if (frmDSNSetupSource.ShowDialog() == DialogResult.OK)
            {
                // On success the tabs are refreshed with SetControlData and the source is
                // recorded; on failure a message names the setup and table.
                if (data.LoadFromDSN(frmDSNSetupSource.GetConnectionString(), frmDSNSetupSource.GetTable(), frmDSNSetupSource.GetSetupName()))
                {
                    SetControlData();  // Populate the ui controls with the settings from the BusinessCoderData object.
                    MDMessageBox.Show(String.Format(GetLocalizedString("ilcOpenDSN1"), frmDSNSetupSource.GetSetupName(), frmDSNSetupSource.GetTable()),
                        GetLocalizedString("ilcOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    settings.AddDSNSource(frmDSNSetupSource.GetConnectionString(), frmDSNSetupSource.GetTable(), frmDSNSetupSource.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                    MDMessageBox.Show(String.Format(GetLocalizedString("ilcOpenDSN2"), frmDSNSetupSource.GetSetupName(), frmDSNSetupSource.GetTable()),
                        GetLocalizedString("ilcOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        // Update the recently used menu controls in the main form.
        private void UpdateRecentlyUsedMenus()
        {
            // The settings rebuild both recent menus; the handlers are passed in so each rebuilt
            // item routes to mmRecentCfg_Click or mmRecentDSN_Click.
            settings.UpdateRecentlyUsedCfgFileMenu(mmRecentCfg, new EventHandler(mmRecentCfg_Click));  // Update the recently used config files.
            settings.UpdateRecentlyUsedDSNSourcesMenu(mmRecentDSN, new EventHandler(mmRecentDSN_Click));  // Update the recently used data source names.
        }

        #region Recently used configurations

        private void mmRecentCfg_Click(object sender_, EventArgs e_)
        {
            // Position of the clicked item in the recent list; a negative value means it was not
            // found, and nothing happens.
            int pos = settings.GetSelectedMenuPos(sender_, mmRecentCfg);

            if (pos >= 0)
            {
                if (data.LoadFromXml(settings.CfgFiles[pos]))
                {
                    SetControlData();  // Populate the ui controls with the settings from the BusinessCoderData object.
                    SetMenuControlData();  // Update the checked state on the menu controls.
                    MDMessageBox.Show(String.Format(GetLocalizedString("pcOpenCfg2"), settings.CfgFiles[pos]), GetLocalizedString("pcOpenCfg5"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    settings.AddCfgFile(settings.CfgFiles[pos]);  // Put the selected file back on the top of the list.
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    // A failed load offers to drop the entry from the recent list; answering No
                    // keeps it.
                    if (MDMessageBox.Show(String.Format(GetLocalizedString("pcOpenCfg4"), settings.CfgFiles[pos]), GetLocalizedString("pcOpenCfg5"), 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        settings.RemoveCfgFile(pos);  // The file doesn't exist to open, remove it from the recent file list.
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }

        #endregion

        #region Recently used Data Source Names 

        private void mmRecentDSN_Click(object sender_, EventArgs e_)
        {
            // Same flow as mmRecentCfg_Click, using the connection string, table and setup name
            // stored for the entry.
            int pos = settings.GetSelectedMenuPos(sender_, mmRecentDSN);

            if (pos >= 0)
            {
                if (data.LoadFromDSN(settings.DSNSources[pos].ConnectionString, settings.DSNSources[pos].Table, settings.DSNSources[pos].Setup))
                {
                    SetControlData();  // Populate the ui controls with the settings from the BusinessCoderData object.
                    MDMessageBox.Show(String.Format("'{0}' successfully loaded from '{1}'.", settings.DSNSources[pos].Setup, settings.DSNSources[pos].Table),
                        "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    settings.AddDSNSource(settings.DSNSources[pos].ConnectionString, settings.DSNSources[pos].Table, settings.DSNSources[pos].Setup);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    if (MDMessageBox.Show(String.Format("'{0}' could not be loaded from '{1}'. Remove it from the \"Recent DSN Files\" list?", 
                        settings.DSNSources[pos].Setup, settings.DSNSources[pos].Table), "Load from DSN", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        settings.RemoveDSNSource(pos);  // The file configuration wasn't found, remove it from the recent file list.
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }

        #endregion

        // Convert the current gui configuration into the default configuration settings on save.
        private void cmdSaveAsDefault_Click(object sender, EventArgs e)
        {
            // Reads the controls into data and writes it as the default settings file under the
            // settings' configuration path; a failed write shows nothing.
            GetControlData();

            // The file written here is the default the constructor reads.
            if (data.SaveToXml(System.IO.Path.Combine(settings.ConfigFilePath, BusinessCoderConstants.DEFAULT_SETTINGS_FILE)))
            {
                MDMessageBox.Show(GetLocalizedString("ilcSaveDefault1"), GetLocalizedString("ilcSaveDefault2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Direct the user to the credit info page.
        private void mmCheckCreditInfo_Click(object sender, EventArgs e)
        {
            // Opens the credit information page through the shell; the menu item is visible only
            // when the settings use credits.
            Process.Start(MDHelpUrlsLoc.NorviraCreditInfoHtm);
        }


        #endregion

        #endregion

    }
}
