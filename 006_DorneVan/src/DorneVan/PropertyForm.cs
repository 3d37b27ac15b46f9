namespace DorneVan
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
    using Microsoft.SqlServer.Dts.Runtime;
    using Microsoft.SqlServer.Dts.Runtime.Wrapper;
    using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;
    using Connections = Microsoft.SqlServer.Dts.Runtime.Connections;
    
    using TalriRex;
    using TalriRex.Resources;
    using QuadeVik;

    /// <summary>
    /// This is the main property form for the Property component.
    /// </summary>
    public partial class PropertyForm : MDSSISForm
    {
        #region --- Members ---

        /// <summary>
        /// The usage status of each pass-through field:
        /// BOTH -> field exists in both input and output lists
        /// INPUT -> field exists in the input list only
        /// OUTPUT -> field exists in the output list only
        /// UNUSED -> field is not used
        /// </summary>
        Dictionary<string, string> PassThruListStatus;

        List<Control> CtrlWithFlag = new List<Control>();    //The warning mark is stamped
        PropertySettings settings = new PropertySettings();
        PropertyData Data = new PropertyData();

        /// <summary>
        /// Store the balloon tips for each control on each tab.  
        /// </summary>
        List<MDForm.ControlBalloonInfo> BalloonTipsList = new List<MDForm.ControlBalloonInfo>();

        /// <summary>
        /// Flags for the input fields that are selected
        /// </summary>
        bool InAddress1 = false;
        bool InCity = false;
        bool InState = false;
        bool InPostalCode = false;
        bool InFIPS = false;
        bool InAPN = false;
        bool InAccount = false;

        FieldInfo[] InputObjects;
        FieldInfo[] FilterObjects;
        TextBox[] edOFNames;
        ComboBox[] cbOFPreBuilts;
        TextBox[] edOFCustoms;
        Button[] bnOFCustoms;

        IDTSComponentMetaData100 componentMetaData;
        Connections Connections;
        Dictionary<string, string> PostOutPutList;
        Dictionary<string, string> PreOutPutList;

        #endregion

        #region --- Constructor ---
        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyForm(
            IDTSComponentMetaData100 componentMetaData_,
            Connections connections_)
        {
            // The component metadata and connections are kept for the whole life of the form;
            // validation, the DSN dialogs and the final save all read them.
            this.componentMetaData = componentMetaData_;
            this.Connections = connections_;

            // Both resource assemblies are set before InitializeComponent so every later
            // GetLocalizedString lookup, including those made while building tab controls,
            // resolves against them.
            this.SetQuadeVikResourceAssembly(typeof(TalriRex.Resources.QuadeVikLoc));
            this.SetResourceAssembly(typeof(TalriRex.Resources.PropertyLoc));

            // Designer controls must exist before anything below touches menus, tabs or grids.
            this.InitializeComponent();

            // Load the settings file.
            this.settings.Load(null);

            // Version Number
            this.stVersion.Text = string.Format("Version: {0}",
                ((AssemblyBuildNumber)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber);

            // The recently used menus are rebuilt from the stored settings, which were loaded just
            // above.
            this.UpdateRecentlyUsedMenus();
            // The saved window position is applied before the form is shown so it opens where it
            // was last closed.
            this.settings.SetWindowPos(this, PropertySettings.eForms.Property);

            // Set the data
            this.Data.LoadFromMetaData(this.componentMetaData, null);

            // Get the input columns
            IDTSVirtualInputColumnCollection100 virtualColumns = this.componentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
            // Only name, type and length are captured here; these feed the input and filter combo
            // boxes.
            List<FieldColumns> FieldList = new List<FieldColumns>();

            // The order of the virtual input columns is kept, so the combo boxes list columns in
            // upstream order.
            for (int i = 0; i < virtualColumns.Count; i++)
            {
                FieldList.Add(new FieldColumns(
                    virtualColumns[i].Name,
                    virtualColumns[i].DataType,
                    virtualColumns[i].Length));
            }

            // Input controls are built first because InputObjects is needed by
            // GetInputControlData, which the pass-through tab calls.
            this.InitializeInputControls(FieldList);                    // Initialize the controls for the input only tab
            // The output tree is populated before SetOutputControlData runs, since that method
            // indexes Nodes[0] and Nodes[1].
            this.InitializeOutputControls();                            // Initialize the controls for the output only tab
            // Pass-through rows are added before SetPassThroughControlData walks them and before
            // the header checkbox is placed over the grid.
            this.InitializePassThroughControls(virtualColumns);         // Initialize the controls for the pass-through only tab
            // The filter arrays (edOFNames, cbOFPreBuilts, edOFCustoms, bnOFCustoms) are only
            // created here; any earlier call to cbPreBuilt_SelectedIndexChanged would hit null
            // arrays.
            this.InitializeOutputFilterControls(FieldList);             // Initialize the controls for the output filter only tab

            // XML Config File
            string inputFile = Path.Combine(
                settings.ConfigFilePath, "Property.SSIS.DefaultSettings.Config");

            // A missing default file only produces a message; construction continues and
            // LoadFromXml below is still attempted with the same path.
            if (!File.Exists(inputFile))
            {
                // We just kind of gloss over this because if the
                // default config does not exist, we wouldn't be
                // able to save it back.
                MDMessageBox.Show(string.Format(
                    GetLocalizedString("missingDefaultFile1"),            // msgDefaultFileNotFound
                    inputFile),
                    GetLocalizedString("missingDefaultFile"));             // msgDefaultFileNotFound caption
            }

            // Set the data to the defaults
            if (Data.Version == "")
            {
                // Defaults are applied only when the metadata carried no version, i.e. the
                // component has never been configured; stored metadata always wins over the
                // default file.
                Data.LoadFromXml(inputFile);
            }

            // Balloon tips are registered after every Initialize method has filled
            // BalloonTipsList, so adding a control later means registering its tip before this
            // point.
            if (settings.EnableTips)
            {
                // Set the balloon tooltips
                this.SetControlBalloonTips(this.BalloonTipsList.ToArray());
            }

            // Menus are set before the controls so the lat/long type check marks reflect the
            // loaded data.
            SetMenuControlData();
            // SetControlData must run last: it needs both the loaded data and every control built
            // above.
            SetControlData();
            
        }
        #endregion

        /// <summary>
        /// Set all the control data
        /// </summary>
        private void SetControlData()
        {
            // The order matters: SetOutputControlData recreates PreOutPutList, and the
            // pass-through and filter steps after it add to that fresh list.
            SetInputControlData();
            SetOutputControlData();
            SetPassThroughControlData();
            SetOutputFilterControlData();
        }

        /// <summary>
        /// Set the error for advanced config form.
        /// </summary>
        /// <param name="error_"></param>
        private void SetAdvancedError(MDSSISDataStore.ErrorInfo error_)
        {
            // settings is passed by ref so changes made in the advanced dialog land in this form's
            // settings object.
            AdvancedConfigurationForm af = new AdvancedConfigurationForm(ref settings, Data);

            settings.SetWindowPos(af, PropertySettings.eForms.AdvancedConfiguration);
            // The error is set before ShowDialog so the advanced form opens already pointing at
            // the failing control.
            af.SetError(error_);
            af.ShowDialog();
            settings.SaveWindowPos(af, PropertySettings.eForms.AdvancedConfiguration);
        }

        /// <summary>
        /// Click event is fired when the user clicks on the advanced configuration 
        /// menu item (Advanced Configuration).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmAdvancedConfiguration_Click(object sender, EventArgs e)
        {
            // A new advanced form is built on every click; its state is not kept between openings.
            AdvancedConfigurationForm af = new AdvancedConfigurationForm(ref settings, Data);

            settings.SetWindowPos(af, PropertySettings.eForms.AdvancedConfiguration);
            DialogResult dr = af.ShowDialog(this);

            if (dr == DialogResult.OK)
            {
                // Only an OK result refreshes the credit menu, because that option can change in
                // the advanced dialog.
                mmCheckCreditInfo.Visible = settings.OptsUseCredits;
            }
        }

        /// <summary>
        /// Click event is fired when the user clicks on the output filter
        /// menu item (Save As).
        /// </summary>
        /// <param name="sender">The menu item.</param>
        /// <param name="e"></param>
        private void mmOFCustomSaveAs_Click(object sender_, EventArgs e_)
        {
            // Get the parent tool strip menu and then get the text box.
            TextBox outputContol = (TextBox)
                ((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;

            // The source control of the context menu is matched against the four custom boxes to
            // find which filter slot was used.
            for (int i = 0; i < edOFCustoms.Length; i++)
            {
                if (edOFCustoms[i] == outputContol)
                {
                    MDBinaryEvaluator customFilter;
                    int ind;

                    if (settings.Filters != null)
                    {
                        // The search looks for an existing saved filter with the same expression,
                        // ignoring case, not the same name.
                        for (ind = 0; ind < settings.Filters.Length; ind++)
                        {
                            if (string.Compare(settings.Filters[ind].Expression, edOFCustoms[i].Text.Trim(), true) == 0)
                            {
                                break;
                            }
                        }

                        // ind equal to Length means no match was found, so no overwrite question
                        // is needed.
                        if (ind < settings.Filters.Length)
                        {
                            // The filter name already exists, is it okay to overwrite?
                            if (MDMessageBox.Show(
                                String.Format(
                                GetLocalizedString("proOFCustomSaveAs1"),            // msgCustomOutputFilterDup
                                edOFCustoms[i].Text.Trim(),
                                settings.Filters[ind].Name),
                                GetLocalizedString("proOFCustomSaveAs2"),             // msgCustomOutputFilterDup caption
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering No abandons the save entirely and leaves the saved
                                // filters unchanged.
                                return;
                            }
                            // else fall-thru and overwrite the record.
                        }
                    }

                    // The expression is parsed and evaluated against the result codes before any
                    // name is asked for, so an invalid expression is never stored.
                    try
                    {
                        customFilter = new MDBinaryEvaluator(edOFCustoms[i].Text.Trim(), settings.ResultCodes);
                        customFilter.InitializeLocalizedResources(typeof(TalriRex.Resources.QuadeVikLoc));
                        customFilter.Evaluate(settings.ResultCodes);
                    }
                    catch (Exception ex)
                    {
                        MDMessageBox.Show(string.Format(
                            GetLocalizedString("proOFCustomSaveAs3"),                 // msgCustomOutputFilterInvalid
                            edOFCustoms[i].Text.Trim(),
                            ex.Message),
                            GetLocalizedString("proOFCustomSaveAs4"),                   // msgCustomOutputFilterInvalid caption
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // On an invalid expression the loop is left, which ends the handler
                        // without opening the name dialog.
                        break;
                    }

                    // The name dialog receives the existing filters, which it can use when
                    // handling names already taken.
                    MDFilterNameForm fnf = new MDFilterNameForm(settings.Filters);

                    settings.SetWindowPos(fnf, PropertySettings.eForms.FilterName);
                    if (fnf.ShowDialog() == DialogResult.OK)
                    {
                        settings.AddFilter(fnf.GetFilterName().Trim(), edOFCustoms[i].Text.Trim());
                        // The pre-built lists are rebuilt so every slot shows the new filter, then
                        // this slot selects it by name.
                        PopulatePreBuiltRules();
                        cbOFPreBuilts[i].Text = fnf.GetFilterName().Trim();
                        // Called with a null sender, which updates every slot.
                        cbPreBuilt_SelectedIndexChanged(null, null);
                    }
                    settings.SaveWindowPos(fnf, PropertySettings.eForms.FilterName);

                    // Only one custom box can be the menu's source, so the loop stops after
                    // handling it.
                    break;
                }
            } // for
        }

        /// <summary>
        /// Click event is fired when the user clicks on the output filter
        /// menu item (Undo).
        /// </summary>
        /// <param name="sender">The menu item.</param>
        /// <param name="e"></param>
        private void mmOFCustomUndo_Click(object sender_, EventArgs e_)
        {
            // Get the parent tool strip menu and then get the text box.
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Undo();
        }

        /// <summary>
        /// Click event is fired when the user clicks on the output filter
        /// menu item (Cut).
        /// </summary>
        /// <param name="sender">The menu item.</param>
        /// <param name="e"></param>
        private void mmOFCustomCut_Click(object sender_, EventArgs e_)
        {
            // Get the parent tool strip menu and then get the text box.
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Cut();
        }

        /// <summary>
        /// Click event is fired when the user clicks on the output filter
        /// menu item (Copy).
        /// </summary>
        /// <param name="sender">The menu item.</param>
        /// <param name="e"></param>
        private void mmOFCustomCopy_Click(object sender_, EventArgs e_)
        {
            // Get the parent tool strip menu and then get the text box.
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Copy();
        }

        /// <summary>
        /// Click event is fired when the user clicks on the output filter
        /// menu item (Paste).
        /// </summary>
        /// <param name="sender">The menu item.</param>
        /// <param name="e"></param>
        private void mmOFCustomPaste_Click(object sender_, EventArgs e_)
        {
            // Get the parent tool strip menu and then get the text box.
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Paste();
        }

        /// <summary>
        /// Click event is fired when the user clicks on the output filter
        /// menu item (Delete).
        /// </summary>
        /// <param name="sender">The menu item.</param>
        /// <param name="e"></param>
        private void mmOFCustomDelete_Click(object sender_, EventArgs e_)
        {
            // Get the parent tool strip menu and then get the text box.
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Clear();
        }

        /// <summary>
        /// Click event is fired when the user clicks on the output filter
        /// menu item (SelectAll).
        /// </summary>
        /// <param name="sender">The menu item.</param>
        /// <param name="e"></param>
        private void mmOFCustomSelectAll_Click(object sender_, EventArgs e_)
        {
            // Get the parent tool strip menu and then get the text box.
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).SelectAll();
        }

        /// <summary>
        /// Draw the custom context menu on a combo box.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="e_"></param>
        private void msOFPreBuilt_Opening(object sender_, CancelEventArgs e_)
        {
            // Get the parent tool strip menu and then get the combo box.
            ComboBox cb = (ComboBox)((ContextMenuStrip)sender_).SourceControl;

            // Index 0 is "<no filter>" and the last index is "<custom filter>"; only entries
            // between them are saved filters that can be deleted.
            this.mmOFPreBuiltDelete.Enabled = cb.SelectedIndex > 0 && cb.SelectedIndex < cb.Items.Count - 1;

            return;
        }

        /// <summary>
        /// Click event is fired when the user clicks on the pre-built filter
        /// menu item (Delete).
        /// </summary>
        /// <param name="sender_">The menu item.</param>
        /// <param name="e_"></param>
        private void mmOFPreBuiltDelete_Click(object sender_, EventArgs e_)
        {
            // Get the parent tool strip menu and then get the combo box.
            ComboBox cb = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;

            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                if (cbOFPreBuilts[i] == cb)
                {
                    if (MDMessageBox.Show(string.Format(GetLocalizedString("proOFPreBuiltDelete1"), cbOFPreBuilts[i].Text),
                        GetLocalizedString("proOFPreBuiltDelete2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        break;
                    // The saved filter index is one less than the combo index, "<no filter>" comes first.
                    settings.RemoveFilter(cbOFPreBuilts[i].SelectedIndex - 1);
                    PopulatePreBuiltRules();
                    cbPreBuilt_SelectedIndexChanged(null, null);
                    break;
                }
            }
        }

        #region --- Menu Click Handlers ---

        /// <summary>
        /// Save the current control data to a local config file.
        /// The user selects the filename and location.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSaveCfg_Click(object sender, EventArgs e)
        {
            // The dialog is not disposed here.
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Filter = GetLocalizedString("proSaveCfg1");             // msgXMLFilesSaveFilter
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Control values are pulled into Data before saving so the file holds what is on
                // screen, not what was last loaded.
                GetControlData();

                // SaveToXml reports failure by returning false rather than by throwing, as far as
                // this handler assumes.
                if (Data.SaveToXml(
                    sfd.FileName))
                {
                    // Show a success message and record the file.
                    MDMessageBox.Show(
                        string.Format(
                        // msgFileSaved
                        GetLocalizedString("proSaveCfg2"), 
                        sfd.FileName),
                        GetLocalizedString("proSaveCfg4"),       // msgFileSaved caption
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    // The file is recorded in the recent list only on a successful save.
                    settings.AddCfgFile(sfd.FileName);
                    UpdateRecentlyUsedMenus();

                }
                else
                {
                    // Show a failure message.
                    MDMessageBox.Show(
                        string.Format(
                        // msgFileNotSaved
                        GetLocalizedString("proSaveCfg3"), 
                        sfd.FileName),
                        GetLocalizedString("proSaveCfg4"),      // msgFileNotSaved caption
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Load configuration settings from a local (*.config) file.
        /// The user selects the file to load.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOpenCfg_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = GetLocalizedString("proOpenCfg1");           // msgXMLFilesLoadFilter
            // The short-circuit means a cancelled dialog never reaches LoadFromXml.
            if (ofd.ShowDialog() ==
                DialogResult.OK &&
                Data.LoadFromXml(ofd.FileName))
            {
                // Controls are refreshed before the menus and message so the user sees loaded
                // values behind the message box.
                SetControlData();
                SetMenuControlData();
                MDMessageBox.Show(
                    string.Format(
                        GetLocalizedString("proOpenCfg2"),          // msgFileLoaded
                    ofd.FileName),
                    GetLocalizedString("proOpenCfg5"),     // msgFileLoaded caption
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                // A loaded file is moved to or added in the recent list and the menu is rebuilt.
                settings.AddCfgFile(ofd.FileName);
                UpdateRecentlyUsedMenus();
            }

        }

        /// <summary>
        /// Save the current control data to a database table.
        /// The user selects the DSN, database table name,
        /// and setup name with which to save the configuration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSaveDSN_Click(object sender, EventArgs e)
        {
            // The last argument true opens the DSN dialog in save mode; the open handler passes
            // false.
            MDDSNSetupSourceForm ds = new MDDSNSetupSourceForm(this.Connections, "", "", true);

            this.settings.SetWindowPos(ds, PropertySettings.eForms.DSNSource);
            if (ds.ShowDialog() == DialogResult.OK)
            {
                // As with file saves, control data is collected only after the user confirms the
                // destination.
                GetControlData();

                if (Data.SaveToDSN(
                    ds.GetConnectionString(),
                    ds.GetTable(), 
                    ds.GetSetupName()))
                {
                    // Show a success message and record the source.
                    MDMessageBox.Show(string.Format(
                        GetLocalizedString("proSaveDSN1"),      // msgSetupSaved
                        ds.GetSetupName(), ds.GetTable()),
                        GetLocalizedString("proSaveDSN2"),      // msgSetupSaved caption
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    // The source is recorded with connection string, table and setup name so it
                    // can be reloaded from the recent menu.
                    settings.AddDSNSource(
                        ds.GetConnectionString(),
                        ds.GetTable(),
                        ds.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    // Show a failure message.
                    MDMessageBox.Show(string.Format(
                        GetLocalizedString("proSaveDSN3"),                         // msgSetupNotSaved
                        ds.GetSetupName(), ds.GetTable()),
                        GetLocalizedString("proSaveDSN4"),                    // msgSetupNotSaved caption
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Load configuration settings from a database table.
        /// The user selects the DSN, database table name,
        /// and setup name from which to load the configuration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOpenDSN_Click(object sender, EventArgs e)
        {
            // False selects load mode for the DSN dialog.
            MDDSNSetupSourceForm ds = new MDDSNSetupSourceForm(this.Connections, "", "", false);

            this.settings.SetWindowPos(ds, PropertySettings.eForms.DSNSource);
            if (ds.ShowDialog() == DialogResult.OK)
            {
                // Unlike file loading, a DSN load refreshes the controls but not the menus.
                if (Data.LoadFromDSN(
                    ds.GetConnectionString(),
                    ds.GetTable(),
                    ds.GetSetupName()))
                {
                    // Show a success message.
                    SetControlData();
                    MDMessageBox.Show(string.Format(
                        GetLocalizedString("proOpenDSN1"),                  // msgDSNLoadSuccess
                        ds.GetSetupName(), ds.GetTable()),
                        GetLocalizedString("proOpenDSN4"),                 // msgDSNLoadSuccess caption
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    settings.AddDSNSource(
                        ds.GetConnectionString(),
                        ds.GetTable(),
                        ds.GetSetupName());
                    UpdateRecentlyUsedMenus();

                }
                else
                {
                    // Show a failure message.
                    MDMessageBox.Show(string.Format(
                        GetLocalizedString("proOpenDSN2"),                      // msgDSNLoadFail
                        ds.GetSetupName(), ds.GetTable()),
                        GetLocalizedString("proOpenDSN4"),                   // msgDSNLoadFail caption
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Setup the Recently Used <Configuration> File and
        /// Recntly Used <DSN Connection> menu items.
        /// </summary>
        private void UpdateRecentlyUsedMenus()
        {
            // Both recent menus are rebuilt from scratch and their items wired to the click
            // handlers below.
            settings.UpdateRecentlyUsedCfgFileMenu(mmRecentCfg, new EventHandler(mmRecentCfg_Click));
            settings.UpdateRecentlyUsedDSNSourcesMenu(mmRecentDSN, new EventHandler(mmRecentDSN_Click));
        }

        /// <summary>
        /// Opens up a recently used configuration file.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="e"></param>
        private void mmRecentCfg_Click(object sender_, EventArgs e_)
        {
            // A negative position means the sender was not found among the recent items, and the
            // click is ignored.
            int pos = settings.GetSelectedMenuPos(sender_, mmRecentCfg);

            if (pos >= 0)
            {
                // The path is read from the list at pos before AddCfgFile may reorder it.
                if (Data.LoadFromXml(settings.CfgFiles[pos]))
                {
                    SetControlData();
                    SetMenuControlData();
                    MDMessageBox.Show(
                        string.Format(
                            GetLocalizedString("proOpenCfg2"),      // msgFileLoaded
                        settings.CfgFiles[pos]),
                        GetLocalizedString("proOpenCfg5"),     // msgFileLoaded caption
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    // Re-adding the same path moves it within the recent list; pos is not used
                    // after this call.
                    settings.AddCfgFile(settings.CfgFiles[pos]);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    if (MDMessageBox.Show(
                        string.Format(
                            GetLocalizedString("proOpenCfg4"),                 // msgFileRemove
                        settings.CfgFiles[pos]),
                        GetLocalizedString("proOpenCfg5"),                    // msgFileRemove caption
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Removal happens only when the user agrees; a file that fails to load
                        // otherwise stays in the list.
                        settings.RemoveCfgFile(pos);
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens up a recently used database source.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="e"></param>
        private void mmRecentDSN_Click(object sender_, EventArgs e_)
        {
            // A negative position means the click did not come from a recent DSN item.
            int pos = settings.GetSelectedMenuPos(sender_, mmRecentDSN);

            if (pos >= 0)
            {
                if (Data.LoadFromDSN(
                    settings.DSNSources[pos].ConnectionString,
                    settings.DSNSources[pos].Table,
                    settings.DSNSources[pos].Setup))
                {
                    // A DSN load refreshes controls but not menus, the same as cmdOpenDSN_Click.
                    SetControlData();
                    MDMessageBox.Show(string.Format(
                        "'{0}' successfully loaded from '{1}'.",            // msgDSNLoadSuccess
                        settings.DSNSources[pos].Setup, settings.DSNSources[pos].Table),
                        "Load from DSN",                                    // msgDSNLoadSuccess caption
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    // Re-adding uses the entry's own fields, read before the list can change.
                    settings.AddDSNSource(
                        settings.DSNSources[pos].ConnectionString,
                        settings.DSNSources[pos].Table,
                        settings.DSNSources[pos].Setup);
                    UpdateRecentlyUsedMenus();

                }
                else
                {
                    if (MDMessageBox.Show(string.Format(
                        "'{0}' could not be loaded from '{1}'. Remove it from the \"Recent DSN Files\" list?",        // msgDSNLoadFail
                            settings.DSNSources[pos].Setup, settings.DSNSources[pos].Table),
                        "Load from DSN",                                    // msgDSNLoadFail caption
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The entry is removed only on a Yes answer.
                        settings.RemoveDSNSource(pos);
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }

        /// <summary>
        /// Click event is fired when the user clicks on the 
        /// help menu item (View Help).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmHelpContents_Click(object sender, EventArgs e)
        {
            // The help address comes from the localized resources and is opened by the shell.
            Process.Start(MDHelpUrlsLoc.PropertyHtm);
        }

        /// <summary>
        /// Save the current control data to the default configuration file.
        /// The default configuration file is what the Data Flow Task sees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSaveAsDefault_Click(object sender, EventArgs e)
        {
            // Current control data is gathered first so the default file matches the screen.
            GetControlData();

            // This path is built from CommonApplicationData and does not use
            // settings.ConfigFilePath, which the constructor reads defaults from; changing either
            // place can make them point to different files.
            if (Data.SaveToXml(
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                    + "/Norvira DATA\\Property/Property.SSIS.DefaultSettings.Config"))
            {
                // Only success is reported; a failed save shows nothing.
                MDMessageBox.Show(GetLocalizedString("proSaveDefault1"),    // msgDefaultSaved
                    GetLocalizedString("proSaveDefault2"),          // msgDefaultSaved caption
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Click event is fired when the user clicks on the 
        /// help menu item (web site).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmHelpWebSite_Click(object sender, EventArgs e)
        {
            Process.Start(MDHelpUrlsLoc.NorviraDataHtm);
        }

        /// <summary>
        /// Click event is fired when the user clicks on the 
        /// help menu item (About).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmHelpAbout_Click(object sender, EventArgs e)
        {
            // The About form receives the settings object, which it can read.
            AboutForm af = new AboutForm(settings);
            settings.SetWindowPos(af, PropertySettings.eForms.About);

            // Display About form
            af.ShowDialog();
            settings.SaveWindowPos(af, PropertySettings.eForms.About);
        }

        #endregion

        /// <summary>
        /// Set all the menus.
        /// </summary>
        private void SetMenuControlData()
        {
            // Exactly one of these five items ends up checked, since each compares against the
            // same single value.
            this.mmLLFTDT_WSTR.Checked =
                (Data.OutputLatLongDataType == DataType.DT_WSTR);

            this.mmLLFTDT_NUMERIC.Checked =
                (Data.OutputLatLongDataType == DataType.DT_NUMERIC);

            this.mmLLFTDT_DECIMAL.Checked =
                (Data.OutputLatLongDataType == DataType.DT_DECIMAL);

            this.mmLLFTDT_R4.Checked =
                (Data.OutputLatLongDataType == DataType.DT_R4);

            this.mmLLFTDT_R8.Checked =
                (Data.OutputLatLongDataType == DataType.DT_R8);
            // Got latlong type

            this.mmCheckCreditInfo.Visible = settings.OptsUseCredits;
            return;
        }

        /// <summary>
        /// Click event is fired when the user clicks on the credit information link.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmCheckCreditInfo_Click(object sender, EventArgs e)
        {
            // The credit page is opened by the shell with the address from resources.
            Process.Start(MDHelpUrlsLoc.NorviraCreditInfoHtm);
            return;
        }    

        /// <summary>
        /// These next 5 "menu" event handlers call the same directive.
        /// We don't want to key on the specific menu items
        /// because we wouldn't know which ones are mutually
        /// exclusive without some extra effort. Instead, each
        /// exclusive menu item will carry the same event handler
        /// and just set the appropriate value. The value is then
        /// checked each time the menu is opened to determine
        /// which item should have the checkbox selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmLLFTDT_NUMERIC_Click(object sender, EventArgs e)
        {
            // The stored type is changed first, then existing numeric output fields are converted
            // to it.
            Data.OutputLatLongDataType = DataType.DT_NUMERIC;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);

            // Rebuilding the check marks moves the check to this item and clears the others.
            SetMenuControlData();
            return;
        }

        /// <summary>
        /// These next 5 "menu" event handlers call the same directive.
        /// We don't want to key on the specific menu items
        /// because we wouldn't know which ones are mutually
        /// exclusive without some extra effort. Instead, each
        /// exclusive menu item will carry the same event handler
        /// and just set the appropriate value. The value is then
        /// checked each time the menu is opened to determine
        /// which item should have the checkbox selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmLLFTDT_DECIMAL_Click(object sender, EventArgs e)
        {
            // Type stored first, then fields converted, then check marks refreshed.
            Data.OutputLatLongDataType = DataType.DT_DECIMAL;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);

            SetMenuControlData();
            return;
        }

        /// <summary>
        /// These next 5 "menu" event handlers call the same directive.
        /// We don't want to key on the specific menu items
        /// because we wouldn't know which ones are mutually
        /// exclusive without some extra effort. Instead, each
        /// exclusive menu item will carry the same event handler
        /// and just set the appropriate value. The value is then
        /// checked each time the menu is opened to determine
        /// which item should have the checkbox selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmLLFTDT_R4_Click(object sender, EventArgs e)
        {
            // Type stored first, then fields converted, then check marks refreshed.
            Data.OutputLatLongDataType = DataType.DT_R4;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);

            SetMenuControlData();
            return;
        }

        /// <summary>
        /// These next 5 "menu" event handlers call the same directive.
        /// We don't want to key on the specific menu items
        /// because we wouldn't know which ones are mutually
        /// exclusive without some extra effort. Instead, each
        /// exclusive menu item will carry the same event handler
        /// and just set the appropriate value. The value is then
        /// checked each time the menu is opened to determine
        /// which item should have the checkbox selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmLLFTDT_R8_Click(object sender, EventArgs e)
        {
            // Type stored first, then fields converted, then check marks refreshed.
            Data.OutputLatLongDataType = DataType.DT_R8;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);

            SetMenuControlData();
            return;
        }

        /// <summary>
        /// These next 5 "menu" event handlers call the same directive.
        /// We don't want to key on the specific menu items
        /// because we wouldn't know which ones are mutually
        /// exclusive without some extra effort. Instead, each
        /// exclusive menu item will carry the same event handler
        /// and just set the appropriate value. The value is then
        /// checked each time the menu is opened to determine
        /// which item should have the checkbox selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmLLFTDT_WSTR_Click(object sender, EventArgs e)
        {
            // This handler sets the lat/long type to WSTR.
            Data.OutputLatLongDataType = DataType.DT_WSTR;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);

            SetMenuControlData();
            return;
        }

        /// <summary>
        /// Gets all the control data.
        /// </summary>
        private void GetControlData()
        {
            // PostOutPutList is rebuilt from scratch on every gather; the pass-through and filter
            // steps add to it after the output step.
            PostOutPutList = new Dictionary<string, string>();

            // Input comes first so the input field flags are current before the pass-through step.
            GetInputControlData();
            // GetOutputControlData clears PostOutPutList itself, so anything added before it is
            // dropped.
            GetOutputControlData();
            GetPassThroughControlData();
            GetOutputFilterControlData();
        }

        /// <summary>
        /// Click event is fired when the user clicks on the OK button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // The status form is shown without a modal loop; Update calls are needed for it to
            // repaint between steps.
            MDStatusForm sf = new MDStatusForm();

            sf.SetCaption(GetLocalizedString("proOkStatus1"));
            sf.SetMessage(GetLocalizedString("proOkStatus2"));
            sf.SetProgress(33);
            sf.Show();
            sf.Update();

            // Get the control data
            GetControlData();

            // A null result means no errors were found; the false argument is passed unchanged to
            // Validate.
            MDSSISDataStore.ErrorInfo[] errors = Data.Validate(this.componentMetaData, this.settings, false);

            sf.SetMessage(GetLocalizedString("proOkStatus3"));
            sf.SetProgress(50);
            sf.Update();

            // With errors, the status form is closed before the error list appears so the two
            // windows do not stack.
            if (errors != null)
            {
                sf.Close();

                // We have errors
                MDSSISDataStore.ErrorInfo clickedError = null;

                // The errors form is modal; the user can pick one error to jump to.
                MDSSISErrorsForm f = new MDSSISErrorsForm(errors);
                this.settings.SetWindowPos(f, PropertySettings.eForms.Errors);

                // Display control's errors stored in the ErrorInfo structure
                DialogResult dr = f.ShowDialog();
                this.settings.SaveWindowPos(f, PropertySettings.eForms.Errors);

                // MDErrorsForm's OK button is clicked
                clickedError = f.GetClickedError();
                // The error's tab is matched against localized tab names, so the resource strings
                // must match those Validate produces.
                if (clickedError != null)
                {
                    // Check if the clicked error's tab page is Input

                    if (clickedError.Tab == GetLocalizedString("vldInputError") &&      // "vldInputError"
                        Data.IsInputField(clickedError.Control))
                    {
                        SetInputError(clickedError);
                    }
                    else if (clickedError.Tab == GetLocalizedString("vldOutputError"))                // "vldOutputError"
                    {
                        // Error is in the Output tab
                        SetOutputError(clickedError);
                    }
                    else if (clickedError.Tab == GetLocalizedString("vldPassThruError"))        // "vldPassThruError"
                    {
                        // Error is in the Pass-Through tab
                        SetPassThroughError(clickedError);
                    }
                    else if (clickedError.Tab == GetLocalizedString("vldFilterError"))               // "vldFilterError"
                    {
                        // Error is in the Output filter tab.
                        SetOutputFilterError(clickedError);
                    }
                    else if (clickedError.Tab == "Advanced Configuration")
                    {
                        // Error is in the advanced configuration
                        SetAdvancedError(clickedError);
                    }
                }    // clickedError is not null

                // Cancel keeps the dialog open for corrections; any other result goes on to save
                // despite the errors.
                if (dr == DialogResult.Cancel)
                    return;
                // else fall through to save what we have
            }   // errors was not null

            // Compare the output list in the meta-data
            // and the output list in the component. If one changed
            // then we create a warning later
            Data.OutputChanged = MDSSISDataStore.CheckOutputListForChanges(
                PostOutPutList, PreOutPutList);


            // We want to flag the output changed in the case where
            // the output column collection is empty
            if (
               (PreOutPutList.Count > 0) &&
               (componentMetaData.OutputCollection[0].OutputColumnCollection.Count == 0))
            {
                // An empty output column collection with a non-empty previous list is always
                // treated as a change.
                Data.OutputChanged = true;
            }

            // Progress steps are 33, 50, 66 and 100 percent.
            sf.SetMessage(GetLocalizedString("proOkStatus4"));
            sf.SetProgress(66);
            sf.Update();

            // Save Data to the metadata
            Data.SaveToMetaData(this.componentMetaData);

            // Window position and settings are saved only after the metadata write.
            this.settings.SaveWindowPos(this, PropertySettings.eForms.Property);
            this.settings.Save();
            sf.SetMessage(GetLocalizedString("perOkStatus5"));
            sf.SetProgress(100);
            sf.Update();
            // Setting DialogResult closes the modal form once this handler returns.
            this.DialogResult = DialogResult.OK;
            sf.Close();
        }

        /// <summary>
        /// Send the user to the help page for the appropriate
        /// tab where the cursor currently rests.
        /// </summary>
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Each tab opens its own help page; the tab checks are independent and each returns
            // after opening a page.
            if (tcTabControl.SelectedTab == tpInput)
            {
                System.Diagnostics.Process.Start(
                    MDHelpUrlsLoc.PropertyInputHtm);
                return;
            }

            // Output filter tab help.
            if (tcTabControl.SelectedTab == tpOutputFilter)
            {
                System.Diagnostics.Process.Start(
                    MDHelpUrlsLoc.PropertyOutputFilterHtm);
                return;
            }

            // Output tab help.
            if (tcTabControl.SelectedTab == tpOutput)
            {
                System.Diagnostics.Process.Start(
                    MDHelpUrlsLoc.PropertyOutputHtm);
                return;
            }

            // Pass-through tab help.
            if (tcTabControl.SelectedTab == tpPassThrough)
            {
                System.Diagnostics.Process.Start(
                    MDHelpUrlsLoc.PropertyPassThroughHtm);
                return;
            }
        }

        /// <summary>
        /// Click event is fired when the user clicks on the cancel button. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing to metadata, but still saves the window position.
            this.DialogResult = DialogResult.Cancel;
            this.settings.SaveWindowPos(this, PropertySettings.eForms.Property);
        }

        /// <summary>
        /// Gets all the controls on the specified tab page
        /// and stores a reference to them in the list.
        /// </summary>
        /// <param name="tp">The tab page.</param>
        /// <param name="ctrlList">An empty list. Controls will
        /// be added if they are of a supported control type.</param>
        public static void GetTabPageCtrls(TabPage tp, ref List<Control> ctrlList)
        {
            // Get the control on the tab page.
            foreach (Control theCtrl in tp.Controls)
            {
                // Only controls inside group boxes are collected; controls placed directly on the
                // tab page are skipped.
                if (theCtrl is GroupBox)
                {
                    // Find the supported controls inside of each group box.
                    foreach (Control childCtrl in theCtrl.Controls)
                    {
                        // Labels are excluded; every other child is kept.
                        if (!(childCtrl is Label))
                        {
                            // We're going to use these controls with the error provider
                            // so we need a supported control.
                            ctrlList.Add(childCtrl);
                        }
                    }
                } // Group Box - Do nothing in the else condition
            }    // tab control
        }

        /// <summary>
        /// Event is fired when a tab is selected in the tab control 
        /// or programmatically. If the pass-through tab is accessed,
        /// it will read the inputs again so the pass-through
        /// grid sees the current inputs.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="e_"></param>
        private void tcTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reaching the pass-through tab re-reads inputs so the usage column reflects the input
            // selections made in the meantime.
            if (tcTabControl.SelectedTab == tpPassThrough)
            {
                // This is needed because the user may have come from the
                // output or the input tab so we need the input data
                // again. The post output list is cleared first so its
                // data isn't duplicated.

                PostOutPutList = new Dictionary<string, string>();

                // The input data is read into Data before the pass-through grid is redrawn from
                // it.
                GetInputControlData();
                // This also re-adds checked rows to PreOutPutList, skipping names already present.
                SetPassThroughControlData();

            }

            // With a null sender this refreshes every filter slot.
            if (tcTabControl.SelectedTab == tpOutputFilter)
            {
                cbPreBuilt_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Set the pass-through field data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcTabControl_Deselected(object sender, TabControlEventArgs e)
        {
            // Checked pass-through fields are stored when leaving that tab, so edits survive a tab
            // switch.
            if (e.TabPage == tpPassThrough)
            {
                GetPassThroughControlData();
            }
        }

        /// <summary>
        /// Checkbox is being checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOutputAssocParcels_CheckedChanged(object sender, EventArgs e)
        {
            // The data flag and the enabled state of the parcel combo always change together.
            Data.output.hasAssocParcels = chkOutputAssocParcels.Checked;
            cbAssociatedParcels.Enabled = chkOutputAssocParcels.Checked;
        }
    }
}
