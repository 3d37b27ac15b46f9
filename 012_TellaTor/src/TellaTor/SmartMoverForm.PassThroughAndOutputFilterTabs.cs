/*
 * Editor dialog for an SSIS data-flow component, covering the constructor, the pass-through tab,
 * the output-filter tab and the advanced configuration dialog. The constructor reads the
 * component's metadata into Data and builds each tab's controls from the first input's columns. If
 * Data has no version it loads a defaults file, and then SetControlData copies Data into the
 * controls. Tab events move values both ways: entering the pass-through tab pulls input and output
 * mappings into Data and refreshes the grid, and leaving it stores the checked rows. Output-filter
 * state lives in four parallel arrays that share one row index, and each combo lists no-filter
 * first, the saved Settings.Filters next and custom last.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using QuadeVik;
using TalriRex.Forms;
using System.IO;
using System.Reflection;
using System.Web;
using System.Xml.Serialization;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Runtime.Design;

namespace TellaTor
{
	public partial class SmartMoverForm : MDSSISForm
	{
        /// <summary>
        /// Read from the package variable "License" in the constructor. It stays empty when that
        /// read fails, and it is passed to every advanced configuration dialog.
        /// </summary>
        private string SessionLicense = "";
		/// <summary>
		/// Holds the component's configuration while the dialog is open. It is filled from metadata
		/// or the defaults file, and the Get methods write control values back into it.
		/// </summary>
		private SmartMoverData Data = new SmartMoverData();
		/// <summary>
		/// Tips collected by the Initialize methods. They are applied once at the end of the
		/// constructor, and only when tips are not disabled.
		/// </summary>
		private List<MDForm.ControlBalloonInfo> BalloonTipsList = new List<MDForm.ControlBalloonInfo>();
		private List<Control> InputCtrlList = new List<Control>();
		private List<Control> CtrlWithFlag = new List<Control>();
		private List<Control> OutputCtrlList = new List<Control>();
        
		/// <summary>
		/// The order matters here: metadata, connections and Settings must be in place before the
		/// controls are built, Data must be loaded before the Initialize methods run, and
		/// SetControlData needs every list and combo those methods fill.
		/// </summary>
		public SmartMoverForm(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Connections connections_, System.IServiceProvider serviceProvider_) : base()
		{
			ComponentMetaData = componentMetaData_;
			Connections = connections_;

			Settings.Load(null);
            SetQuadeVikResourceAssembly(typeof(TalriRex.Resources.QuadeVikLoc));
            SetResourceAssembly(typeof(TalriRex.Resources.SmartMoverLoc));
			//to satisfy windows form designer

			InitializeComponent();

            stVersion.Text = String.Format("Version: {0}", MDSSISDataStore.GetVersion());

            // The only variable locked is "License", so vars[0] is that variable. Any failure,
            // such as a missing service or variable, is swallowed and leaves SessionLicense empty.
            try
            {
                Variables vars = null;
                IDtsPipelineEnvironmentService ser = (IDtsPipelineEnvironmentService)serviceProvider_.GetService(typeof(IDtsPipelineEnvironmentService));

                ser.PipelineTaskHost.VariableDispenser.LockForRead("License");
                ser.PipelineTaskHost.VariableDispenser.GetVariables(ref vars);
                SessionLicense = vars[0].Value.ToString();
                vars.Unlock();
            }
            catch
            {
            }

			// In community mode a notice dialog comes first, and answering OK opens the advanced
			// configuration dialog before the main form is filled.
			if (Settings.IsCommunityMode)
			{
                CommunityEditionForm frmCommunityEdition = new CommunityEditionForm();
                Settings.SetWindowPos(frmCommunityEdition, SmartMoverSettings.eForms.CommunityEditionForm);
				DialogResult dr = frmCommunityEdition.ShowDialog(this);
                Settings.SaveWindowPos(frmCommunityEdition, SmartMoverSettings.eForms.CommunityEditionForm);

				if (dr == DialogResult.OK)
				{
					mmAdvancedConfiguration_Click(null, null);
				}
			}
			UpdateRecentlyUsedMenus();

			Settings.SetWindowPos(this, SmartMoverSettings.eForms.SmartMover);

            Data.LoadFromMetaData(ComponentMetaData, null);

			// Only the first input is used. Its virtual columns list every upstream column the
			// component can see.
			IDTSVirtualInputColumnCollection100 virtualInputColumns = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;

			// Name, type and length of each column, shared by the input, output and filter
			// initializers. The pass-through grid gets the raw collection because it also shows
			// precision and scale.
			List<FieldColumns> fieldColumns = new List<FieldColumns>();
			for (int i = 0; i < virtualInputColumns.Count; i++)
            {
                fieldColumns.Add(new FieldColumns(virtualInputColumns[i].Name, virtualInputColumns[i].DataType, virtualInputColumns[i].Length));
            }
			InitializeInputControls(fieldColumns);
            InitializeOutputControls(fieldColumns);
			InitializeOptionControls();
			InitializePassThroughControls(virtualInputColumns);
			InitializeOutputFilterControls(fieldColumns);
		
			// An empty Version means the component was never configured, so defaults are read from
			// the config file instead. If that file is missing, only a message is shown and Data
			// stays as loaded from metadata.
			if (Data.Version == "")
			{
				string sDefaultConfigFile = Path.Combine(Settings.ConfigFilePath, "SmartMover.SSIS.DefaultSettings.Config");
				if (File.Exists(sDefaultConfigFile) == false)
				{
					MDMessageBox.Show(String.Format(GetLocalizedString("missingDefaultFile1"), sDefaultConfigFile), GetLocalizedString("missingDefaultFile"));
				}
				else
				{
					Data.LoadFromXml(sDefaultConfigFile);
					// The output data type just read from the defaults is passed back to Data's
					// character-field conversion.
					Data.ChangeCharacterFieldType(Data.OutputDataType);
				}
			}

			SetControlData();
			// Passing false sets only visibility, so the community links are hidden outside
			// community mode.
			ToggleCommunityLables(false);

			if (Settings.DisableTips == false)
            { 
                SetControlBalloonTips(BalloonTipsList.ToArray());
            }

			// The form width is the tab control's width plus three times its left offset. For
			// example, a tab control at X = 10 that is 600 wide gives a form 630 wide.
			this.Width = tcTabControl.Width + (3 * tcTabControl.Location.X);

        }

		/// <summary>
		/// Marks every community link as visited, not just the one clicked, and then opens the help
		/// page.
		/// </summary>
		private void lkCommunityEdition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ToggleCommunityLables(true);			
			System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.CommunityEditionHtm);
		}

		/// <summary>
		/// Looks up links named lkCommunityEdition0 through lkCommunityEdition(N-1), where N is the
		/// tab count, searching child controls recursively. Each match is cast to LinkLabel and
		/// shown only in community mode. The visited flag can be set here but is never cleared.
		/// </summary>
		private void ToggleCommunityLables(bool visited)
		{
			for (int i=0; i< tcTabControl.TabCount;i++)
			{
				Control[] ctrl = this.Controls.Find("lkCommunityEdition" + i.ToString(), true);
				foreach (Control cnt in ctrl)
				{
					LinkLabel lbl = (LinkLabel)cnt;
					lbl.Visible = Settings.IsCommunityMode;
					if (visited)
					{
						lbl.LinkVisited = true;
					}
				}
			}
		}
		/// <summary>
		/// Collects only the ComboBoxes that are direct children of the panel. Controls nested
		/// deeper are not searched.
		/// </summary>
		private static void GetCtrlsFromPanel(Panel pan, ref List<Control> ctrlList)
		{
			foreach (Control c in pan.Controls)
			{
				if (c is ComboBox)
				{
					ctrlList.Add(c);
				}
			}
		}

		/// <summary>
		/// ComboBoxes directly in the group box are added, and panels are searched one level in for
		/// ComboBoxes. All other controls are ignored, and the list follows the Controls collection
		/// order.
		/// </summary>
		public static void GetCtrlsFromGrpBox(GroupBox grpBox, ref List<Control> ctrlList)
		{
			foreach (Control c in grpBox.Controls)
			{
				if (c is ComboBox || c is Panel)
				{
					if (c is Panel)
					{
						GetCtrlsFromPanel((Panel)c, ref ctrlList);
					}
					else
					{
						ctrlList.Add(c);
					}
				}
			}
		}
		/// <summary>
		/// Builds one grid row per upstream column. The cells are: 0 the checkbox, 1 the column
		/// name, 2 the usage text filled later by SetFieldsSelectedInfo, 3 the data type, 4 the
		/// length, 5 the precision and 6 the scale. Other methods read cells 0 to 2 by index, so
		/// this order must match the grid's columns.
		/// </summary>
		private void InitializePassThroughControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
		{
			 int col;
			 
			 foreach (IDTSVirtualInputColumn100 virtualColumn in virtualColumns_)
			 {
				 DataGridViewRow row = new DataGridViewRow();
				
                 row.Cells.Add(new MD_DataGridViewCheckBoxCell());
				
				 col = row.Cells.Add(new DataGridViewTextBoxCell());
				 row.Cells[col].Value = virtualColumn.Name;
				
				 col = row.Cells.Add(new DataGridViewTextBoxCell());
				 row.Cells[col].Value = "";
				
				 col = row.Cells.Add(new DataGridViewTextBoxCell());
				 row.Cells[col].Value = virtualColumn.DataType.ToString();
				
				 col = row.Cells.Add(new DataGridViewTextBoxCell());
				 row.Cells[col].Value = virtualColumn.Length.ToString();
				
				 col = row.Cells.Add(new DataGridViewTextBoxCell());
				 row.Cells[col].Value = virtualColumn.Precision.ToString();
				
				 col = row.Cells.Add(new DataGridViewTextBoxCell());
				 row.Cells[col].Value = virtualColumn.Scale.ToString();

				 dgPTPassThrough.Rows.Add(row);
			 }

			// Places the header checkbox over the grid's top-left corner, offset 5 and 6 pixels,
			// so it sits on the checkbox column's header.
			ptHeaderCheckbox.Location = new Point(dgPTPassThrough.Location.X + 5, dgPTPassThrough.Location.Y + 6);

			 BalloonTipsList.Add(new MDForm.ControlBalloonInfo(ptHeaderCheckbox, GetLocalizedString("smPassThruCheck"), GetLocalizedString("smPassThruCheck1")));

		}

		/// <summary>
		/// Checks each row whose name Data.PassThru lists and adds checked names to PreOutPutList
		/// only once. SetFieldsSelectedInfo then runs on each row and may lock and uncheck rows
		/// that are already used as output fields.
		/// </summary>
		private void SetPassThroughControlData()
		{
			dgPTPassThrough.ClearSelection();
			for (int index = 0; index < dgPTPassThrough.Rows.Count; index++)
			{
				string sInputCol = dgPTPassThrough.Rows[index].Cells[1].Value.ToString();
				if (Data.PassThru.IsPassThroughField(sInputCol) == true)
				{
					dgPTPassThrough.Rows[index].Cells[0].Value = true;
					if (PreOutPutList.ContainsKey(sInputCol) == false)
					{
						PreOutPutList.Add(sInputCol, sInputCol);
					}
				}
				else
				{
					dgPTPassThrough.Rows[index].Cells[0].Value = false;
				}
				SetFieldsSelectedInfo(index);
			}
			// The header's state is worked out from column 0 only after every row has been set.
			ptHeaderCheckbox.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(dgPTPassThrough, 0);
			dgPTPassThrough.ClearSelection();
		}

		/// <summary>
		/// Rebuilds the pass-through list from scratch, so rows that are now unchecked drop out.
		/// </summary>
		private void GetPassThroughControlData()
		{
			Data.PassThru.ClearPassThroughFields();
			for (int index = 0; index < dgPTPassThrough.Rows.Count; index++)
			{
				// A checkbox cell never set may still hold null, which counts as unchecked.
				if (dgPTPassThrough.Rows[index].Cells[0].Value != null && (bool)(dgPTPassThrough.Rows[index].Cells[0].Value) == true)
				{
					string sInputCol = dgPTPassThrough.Rows[index].Cells[1].Value.ToString();
					Data.PassThru.AddPassThroughField(sInputCol);
					// PostOutPutList is replaced with a new dictionary each time the pass-through
					// tab is entered, before this runs on leaving the tab.
					PostOutPutList.Add(sInputCol, sInputCol);
				}
			}

		}

		/// <summary>
		/// Input and output tab values are pulled into Data first, so that SetFieldsSelectedInfo
		/// locks rows against the current mappings rather than stale ones.
		/// </summary>
		private void tcTabControl_IndexChanged(object sender, EventArgs e)
		{
			if (tcTabControl.SelectedTab == tpPassThrough)
			{
				PostOutPutList = new Dictionary<string, string>();
				GetInputControlData();
				GetOutputControlData();
				
				SetPassThroughControlData();
			}
		}

		/// <summary>
		/// Leaving the pass-through tab stores its checkboxes in Data.PassThru.
		/// </summary>
		private void tcTabControl_Deselected(object sender, TabControlEventArgs e)
		{
			if (e.TabPage == tpPassThrough)
			{
				GetPassThroughControlData();
			}
		}

		/// <summary>
		/// Copies the header checkbox's state into every row of column 0.
		/// </summary>
		private void ptHeaderCheckbox_Click(object sender, EventArgs e)
		{
			MD_DataGridViewCheckBoxCell.FillCheckBoxState(dgPTPassThrough, 0, ptHeaderCheckbox);
		}

		/// <summary>
		/// Toggles only editable checkbox cells in data rows, because a header click has RowIndex
		/// -1. EditedFormattedValue is the value currently shown, including an uncommitted edit, so
		/// the toggle follows what the user sees. The header state is recomputed afterwards.
		/// </summary>
		private void dgPTPassThrough_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (dgPTPassThrough.CurrentCell != null && e.RowIndex >=0 && e.ColumnIndex == 0 && dgPTPassThrough[e.ColumnIndex, e.RowIndex].ReadOnly == false)
			{
				dgPTPassThrough[e.ColumnIndex, e.RowIndex].Value = !(bool)(dgPTPassThrough[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
				ptHeaderCheckbox.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(dgPTPassThrough, e.ColumnIndex);
			}
			dgPTPassThrough.ClearSelection();
		}

		/// <summary>
		/// ReadOnly is reset to false first, so a row locked earlier unlocks once its column is no
		/// longer mapped as an output.
		/// </summary>
		private void SetFieldsSelectedInfo(int index)
		{
			//tells whether or not the column is an input field and/or an output field
			string sFieldName;
			string sOutputName;
			
			bool bIsInputField = Data.IsInputField(dgPTPassThrough.Rows[index].Cells[1].Value.ToString(), out sFieldName);
			bool bIsOutputField = Data.IsOutputField(dgPTPassThrough.Rows[index].Cells[1].Value.ToString(), out sOutputName);

			((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = false;

			// A column used as both input and output gets a message naming both fields. Its
			// checkbox is locked and unchecked, because it is already an output. Rows whose
			// checkbox is still null are left null, which GetPassThroughControlData treats as
			// unchecked.
			if (bIsInputField == true && bIsOutputField == true)
			{
				dgPTPassThrough.Rows[index].Cells[2].Value = String.Format(GetLocalizedString("smPassThrough1"), sFieldName, sOutputName);
				((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = true;
				if (dgPTPassThrough.Rows[index].Cells[0].Value != null)
				{
					dgPTPassThrough[0, index].Value = false;
				}
			}
			else if (bIsInputField == true)
			{
				// A column used only as an input stays editable, so it can also pass through.
				dgPTPassThrough.Rows[index].Cells[2].Value = String.Format(GetLocalizedString("smPassThrough2"), sFieldName);
			}
			else if (bIsOutputField == true)
			{
				// A column used only as an output is locked and unchecked, the same as the
				// input-and-output case.
				dgPTPassThrough.Rows[index].Cells[2].Value = String.Format(GetLocalizedString("smPassThrough3"), sOutputName);
				((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = true;
				if (dgPTPassThrough.Rows[index].Cells[0].Value != null)
				{
					dgPTPassThrough[0, index].Value = false;
				}
			}
			else
			{
				dgPTPassThrough.Rows[index].Cells[2].Value = GetLocalizedString("smPassThrough4");
			}
		}

		/// <summary>
		/// Switches to the pass-through tab and points a balloon at the whole grid, since the error
		/// does not name a row.
		/// </summary>
		private void SetPassThroughError(MDSSISDataStore.ErrorInfo error_)
		{
			tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpPassThrough);

			dgPTPassThrough.Focus();

			SetBalloolAlign(MDBalloonTip.eBalloonAlignment.TopMiddle);
			ShowBalloon(dgPTPassThrough, error_.ShortMessage, error_.LongMessage);
		}
		/// <summary>
		/// FilterObjects has a single entry, the result-code field, named by the enum's string
		/// form. The four arrays are listed in suffix order 1 to 4, so index i matches the control
		/// suffix i+1 that SetOutputFilterError relies on.
		/// </summary>
		private void InitializeOutputFilterControls(List<FieldColumns> FieldList)
		{
			FilterObjects = new FieldInfo[1];
			FilterObjects[0] = new FieldInfo(cbOFResultCode, ((SmartMoverData.Filtering.eOutputFields)(SmartMoverData.Filtering.eOutputFields.ResultCode)).ToString());

			edOFNames = new TextBox[] {edOFName1, edOFName2, edOFName3, edOFName4};
			cbOFPreBuilts = new ComboBox[] {cbOFPreBuilt1, cbOFPreBuilt2, cbOFPreBuilt3, cbOFPreBuilt4};
			edOFCustoms = new TextBox[] {edOFCustom1, edOFCustom2, edOFCustom3, edOFCustom4};
			bnOFCustoms = new Button[] {bnOFCustom1, bnOFCustom2, bnOFCustom3, bnOFCustom4};

			
			InitializeFieldObjects(FilterObjects, FieldList);

			PopulatePreBuiltRules();
			// A null sender makes the handler refresh all four rows.
			cbPreBuilt_SelectedIndexChanged(null, null);	

			OutputFilterTipsList();
		}

		/// <summary>
		/// Each combo becomes: index 0 the no-filter text, indexes 1 to n the saved filter names,
		/// and the last index the custom text, so Settings.Filters[k] sits at index k+1. With three
		/// saved filters there are 5 items and custom is index 4. The previous text is restored so
		/// that a still-existing choice survives a refill.
		/// </summary>
		private void PopulatePreBuiltRules()
		{
			for (int i = 0 ; i < cbOFPreBuilts.Length; i++)
			{
				string prebuilt = cbOFPreBuilts[i].Text;
				cbOFPreBuilts[i].Items.Clear();
				cbOFPreBuilts[i].Items.Add(GetLocalizedString("smOFPreBuilts1"));
				if (Settings.Filters != null)
				{
					for (int s = 0; s < Settings.Filters.Length; s++)
					{
						cbOFPreBuilts[i].Items.Add(Settings.Filters[s].Name);
					}
				}
				cbOFPreBuilts[i].Items.Add(GetLocalizedString("smOFPreBuilts2"));
				cbOFPreBuilts[i].Text = prebuilt;
				// When the restored text matches no item, for example a deleted filter, the row
				// falls back to custom if it still has an expression, and to no filter otherwise.
				if (cbOFPreBuilts[i].SelectedIndex == -1 && edOFCustoms[i].Text != "")
				{
					cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count-1;
				}
				else if (cbOFPreBuilts[i].SelectedIndex == -1)
				{
					cbOFPreBuilts[i].SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// The reverse of GetOutputFilterControlData. PreOutPutList is keyed by the result-code
		/// control's name and gets an entry only when a field name is set.
		/// </summary>
		private void SetOutputFilterControlData()
		{
			SetFieldControlData(FilterObjects[0], Data.Filter.OutputFields[0]);
			if (Data.Filter.OutputFields[0].FieldName != "")
			{
				PreOutPutList.Add(FilterObjects[0].Control, Data.Filter.OutputFields[0].FieldName);
			}
			for (int i = 0; i < edOFNames.Length; i++)
			{
				edOFNames[i].Text = Data.OutputPinNames[i];
				// No filter selects index 0, custom selects the last item, and a pre-built filter
				// is chosen by name through Text.
				if (Data.Filter.FilterTypes[i] == SmartMoverData.Filtering.eFilterTypes.NoFilter)
				{
					cbOFPreBuilts[i].SelectedIndex = 0;
				}
				else if (Data.Filter.FilterTypes[i] == SmartMoverData.Filtering.eFilterTypes.CustomFilter)
				{
					cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count-1;
				}
				else
				{
					cbOFPreBuilts[i].Text = Data.Filter.PreBuiltFilters[i];
				}
				// The stored expression is written after the selection, so it is the value left in
				// the box.
				edOFCustoms[i].Text = Data.Filter.CustomFilters[i];
			}
		}
		/// <summary>
		/// Pin names and filter types are stored per row by combo index. A pre-built name is stored
		/// only for a middle index, while the custom expression is stored for every row, including
		/// text copied in from a pre-built rule. It always returns true.
		/// </summary>
		private bool GetOutputFilterControlData()
		{
			GetFieldControlData(FilterObjects[0], ref Data.Filter.OutputFields[0]);
			if (Data.Filter.OutputFields[0].FieldName != "")
			{
				PostOutPutList.Add(FilterObjects[0].Control, Data.Filter.OutputFields[0].FieldName);
			}
			for (int i = 0; i < edOFNames.Length; i++)
			{
				Data.OutputPinNames[i] = edOFNames[i].Text;
				if (cbOFPreBuilts[i].SelectedIndex == 0)
				{
					Data.Filter.FilterTypes[i] = SmartMoverData.Filtering.eFilterTypes.NoFilter;
				}
				else if (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count-1)
				{
					Data.Filter.FilterTypes[i] = SmartMoverData.Filtering.eFilterTypes.CustomFilter;
				}
				else
				{
					Data.Filter.PreBuiltFilters[i] = cbOFPreBuilts[i].Text;
					Data.Filter.FilterTypes[i] = SmartMoverData.Filtering.eFilterTypes.PreBuiltFilter;
				}
				Data.Filter.CustomFilters[i] = edOFCustoms[i].Text;
			}
			return true;
		}

		/// <summary>
		/// error_.Control names the failing control. The field objects are checked first, then
		/// names with suffixes 1 to 4. For example, "cbOFPreBuilt3" maps to cbOFPreBuilts[2]. If
		/// nothing matches, only the tab switch happens.
		/// </summary>
		private void SetOutputFilterError(MDSSISDataStore.ErrorInfo error_)
		{
			tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpOutputFilter);

			for (int i = 0; i < FilterObjects.Length; i++)
			{					
				if (FilterObjects[i].Control == error_.Control)
				{
					FilterObjects[i].Field.Focus();						
					FilterObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
					return;
				}
			}

			if (error_.Control.StartsWith("edOFName"))
			{
				for (int i = 0; i < edOFNames.Length; i++)
				{
					if (error_.Control == String.Format("edOFName{0}", "" + (i+1)))
					{
						edOFNames[i].Focus();
						ShowBalloon(edOFNames[i], error_.ShortMessage, error_.LongMessage);
						return;
					}
				}
			}
            if (error_.Control.StartsWith("cbOFPreBuilt"))
			{
				for (int i = 0; i < cbOFPreBuilts.Length; i++)
				{
					if (error_.Control == String.Format("cbOFPreBuilt{0}", "" + (i+1)))
					{
						cbOFPreBuilts[i].Focus();
						ShowBalloon(cbOFPreBuilts[i], error_.ShortMessage, error_.LongMessage);
						return;
					}
				}
			}
            if (error_.Control.StartsWith("edOFCustom"))
			{
				for (int i = 0; i < edOFCustoms.Length; i++)
				{
					if (error_.Control == String.Format("edOFCustom{0}", "" + (i+1)))
					{
						edOFCustoms[i].Focus();
						ShowBalloon(edOFCustoms[i], error_.ShortMessage, error_.LongMessage);
						return;
					}
				}
			}
		}
		/// <summary>
		/// A null sender refreshes every row, and otherwise only the sender's row is refreshed.
		/// Index 0 clears the expression, and a middle index copies
		/// Settings.Filters[index-1].Expression, so index 2 copies Filters[1]. The custom index
		/// keeps the text, and only then are the box and builder button enabled.
		/// </summary>
		private void cbPreBuilt_SelectedIndexChanged(object sender_, EventArgs e_)
		{
			for (int i = 0; i < cbOFPreBuilts.Length; i++)
			{
				if (sender_ == null || cbOFPreBuilts[i] == sender_)
				{
					if (cbOFPreBuilts[i].SelectedIndex == 0) // no filter
					{
						edOFCustoms[i].Text = "";
					}
					else if (cbOFPreBuilts[i].SelectedIndex > 0 && cbOFPreBuilts[i].SelectedIndex < cbOFPreBuilts[i].Items.Count-1) // prebuilt rules
					{
						edOFCustoms[i].Text = Settings.Filters[cbOFPreBuilts[i].SelectedIndex-1].Expression;
					}
					edOFCustoms[i].Enabled = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count-1); // custom rule
					bnOFCustoms[i].Enabled = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count-1); 
					if (sender_ != null)
						break;
				}
			}

			// Runs after every change, so community mode always overrides the enabling done above.
			AdjustOutputFilterForCommunityMode();
		}

		/// <summary>
		/// Inside this branch IsCommunityMode is true, so every filter control is disabled. Only
		/// the first output pin's name is then re-enabled.
		/// </summary>
		private void AdjustOutputFilterForCommunityMode()
		{
			if (Settings.IsCommunityMode)
			{				
				cbOFResultCode.Enabled = !Settings.IsCommunityMode;
				for (int i=0;i<edOFNames.Length;i++)
				{
					edOFNames[i].Enabled = !Settings.IsCommunityMode;
					cbOFPreBuilts[i].Enabled = !Settings.IsCommunityMode;
					edOFCustoms[i].Enabled = !Settings.IsCommunityMode;
					bnOFCustoms[i].Enabled = !Settings.IsCommunityMode;
				}
				edOFNames[0].Enabled = true;
			}

		}

		/// <summary>
		/// Finds the row of the clicked button and opens the builder with that row's expression,
		/// writing it back only on OK. The window position is saved whether or not the dialog is
		/// accepted.
		/// </summary>
		private void bnOFCustom_Click(object sender_, EventArgs e)
		{
			for (int i = 0; i < bnOFCustoms.Length; i++)
			{
				if (bnOFCustoms[i] == sender_)
				{
					MDFilterBuilderForm frmFilterBuilder = new MDFilterBuilderForm(Settings.ResultCodes);
					frmFilterBuilder.SetExpression(edOFCustoms[i].Text);
					Settings.SetWindowPos(frmFilterBuilder, SmartMoverSettings.eForms.FilterBuilder);
					if (frmFilterBuilder.ShowDialog() == DialogResult.OK)
					{
						edOFCustoms[i].Text = frmFilterBuilder.GetExpression();
					}
					Settings.SaveWindowPos(frmFilterBuilder, SmartMoverSettings.eForms.FilterBuilder);
					break;
				}
			}
		}

		private void lkOFResultCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			lkOFResultCode.Links[lkOFResultCode.Links.IndexOf(e.Link)].Visited = true;
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.ResultsCodesHtm);
		}

		/// <summary>
		/// Adds one tip for the result-code field and four per filter row.
		/// </summary>
		private void OutputFilterTipsList()
		{
			BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbOFResultCode, GetLocalizedString("cbOFResultCode"), GetLocalizedString("cbOFResultCode1")));
			for (int i = 0; i < edOFNames.Length; i++)
			{
				BalloonTipsList.Add(new MDForm.ControlBalloonInfo(edOFNames[i], GetLocalizedString("edOFNames"), GetLocalizedString("edOFNames1")));
				BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbOFPreBuilts[i], GetLocalizedString("cbOFPreBuilts"), GetLocalizedString("cbOFPreBuilts1")));
				BalloonTipsList.Add(new MDForm.ControlBalloonInfo(edOFCustoms[i], GetLocalizedString("edOFCustoms"), GetLocalizedString("edOFCustoms1")));
				BalloonTipsList.Add(new MDForm.ControlBalloonInfo(bnOFCustoms[i], GetLocalizedString("bnOFCustom"), GetLocalizedString("bnOFCustom1")));
			}
		}
		/// <summary>
		/// Delete is offered only for saved filters, meaning any item except the first and the
		/// last.
		/// </summary>
		private void msOFPreBuilt_Opening(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			ComboBox ctl = (ComboBox)((ContextMenuStrip)sender_).SourceControl;

			mmOFPreBuiltDelete.Enabled = (ctl.SelectedIndex > 0 && ctl.SelectedIndex < ctl.Items.Count-1);
		}

		/// <summary>
		/// SelectedIndex-1 converts the combo index to the Settings.Filters index. After the
		/// refill, the deleted name matches no item, so PopulatePreBuiltRules moves a row with an
		/// expression to custom. All rows are then refreshed.
		/// </summary>
		private void mmOFPreBuiltDelete_Click(object sender_, EventArgs e_)
		{
			ComboBox cbo = (ComboBox)((ContextMenuStrip)(((ToolStripMenuItem)sender_).Owner)).SourceControl;

			for (int i = 0; i < cbOFPreBuilts.Length; i++)
			{
				if (cbOFPreBuilts[i] == cbo)
				{
					if (MDMessageBox.Show(String.Format("Remove \"{0}\" filter?\n\nComponents that currently use this filter will still work (the filter will appear as a 'Custom Rule').", cbOFPreBuilts[i].Text), "Remove Pre-Built Rule", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Settings.RemoveFilter(cbOFPreBuilts[i].SelectedIndex-1);
						PopulatePreBuiltRules();
						cbPreBuilt_SelectedIndexChanged(null, null);	
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// Menu items are enabled from the state of the text box that opened the menu. Select All
		/// is disabled when the whole text is already selected, which includes an empty box, where
		/// start and length are both 0.
		/// </summary>
		private void msOFCustom_Opening(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			TextBox txt = (TextBox)((ContextMenuStrip)sender_).SourceControl;

			int nSelectionStart = txt.SelectionStart;
			int nSelectionLength = txt.SelectionLength;

			mmOFCustomSaveAs.Enabled = (txt.Text.Trim() != "");
			mmOFCustomUndo.Enabled = txt.CanUndo;
			mmOFCustomCut.Enabled = (nSelectionLength != 0);
			mmOFCustomCopy.Enabled = (nSelectionLength != 0);
			mmOFCustomPaste.Enabled = Clipboard.ContainsText();
			mmOFCustomDelete.Enabled = (nSelectionLength != 0);
			mmOFCustomSelectAll.Enabled = (nSelectionStart == 0 && nSelectionLength == txt.Text.Length) ? false : true;
		}

		/// <summary>
		/// If a saved filter already has the same expression (trimmed, case-insensitive) and the
		/// user declines, the save stops. The loop leaves s equal to Filters.Length when there is
		/// no match. The break inside the if leaves the outer row loop.
		/// </summary>
		private void mmOFCustomSaveAs_Click(object sender_, EventArgs e_)
		{
			TextBox txt = (TextBox)((ContextMenuStrip)(((ToolStripMenuItem)sender_).Owner)).SourceControl;

			for (int i = 0; i < edOFCustoms.Length; i++)
			{
				if (edOFCustoms[i] == txt)
				{
					int s;
					if (Settings.Filters != null)
					{
						for (s = 0; s < Settings.Filters.Length; s++)
						{
							if (string.Compare(Settings.Filters[s].Expression, edOFCustoms[i].Text.Trim(), true) == 0)
							{
								break;
							}
						}
						if (s < Settings.Filters.Length && (MDMessageBox.Show(String.Format("Your custom expression \"{0}\" is identical to the one in the \"{1}\" pre-built rule.\n\nDo you still want to save this one?", edOFCustoms[i].Text.Trim(), Settings.Filters[s].Name), "Save as Pre-Built Rule", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
						{
							break;
						}
					}

					// The expression is compiled and evaluated against the result codes. Any
					// exception shows the error and abandons the save.
					try
					{
						MDBinaryEvaluator Eval = new MDBinaryEvaluator(edOFCustoms[i].Text.Trim(), Settings.ResultCodes);
						Eval.Evaluate(Settings.ResultCodes);
					}
					catch (Exception e)
					{
						MDMessageBox.Show(String.Format("Your custom expression \"{0}\" has an error: {1}\n\nOnly valid expressions may be Saved.", edOFCustoms[i].Text.Trim(), e.Message), "Save as Pre-Built Rule", MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					}					

					MDFilterNameForm frmFilterName = new MDFilterNameForm(Settings.Filters);
                    Settings.SetWindowPos(frmFilterName, SmartMoverSettings.eForms.FilterName);
					// On OK the filter is added and the combos are refilled. The new name is
					// selected in the row it came from, and then all rows are refreshed.
					if (frmFilterName.ShowDialog() == DialogResult.OK)
					{
						Settings.AddFilter(frmFilterName.GetFilterName().Trim(), edOFCustoms[i].Text.Trim());
						PopulatePreBuiltRules();
						cbOFPreBuilts[i].Text = frmFilterName.GetFilterName().Trim();
						cbPreBuilt_SelectedIndexChanged(null, null);	
					}
					Settings.SaveWindowPos(frmFilterName, SmartMoverSettings.eForms.FilterName);
					break;
				}
			}
		}

		/// <summary>
		/// These handlers act on the text box that opened the menu, reached through the menu item's
		/// owning ContextMenuStrip and its SourceControl.
		/// </summary>
		private void mmOFCustomUndo_Click(object sender_, EventArgs e_)
		{
			TextBox txt = (TextBox)((ContextMenuStrip)(((ToolStripMenuItem)sender_).Owner)).SourceControl;
			txt.Undo();
		}

		private void mmOFCustomCut_Click(object sender_, EventArgs e_)
		{
			TextBox txt = (TextBox)((ContextMenuStrip)(((ToolStripMenuItem)sender_).Owner)).SourceControl;
			txt.Cut();
		}

		private void mmOFCustomCopy_Click(object sender_, EventArgs e_)
		{
			TextBox txt = (TextBox)((ContextMenuStrip)(((ToolStripMenuItem)sender_).Owner)).SourceControl;
			txt.Copy();
		}

		private void mmOFCustomPaste_Click(object sender_, EventArgs e_)
		{
			TextBox txt = (TextBox)((ContextMenuStrip)(((ToolStripMenuItem)sender_).Owner)).SourceControl;
			txt.Paste();
		}

		private void mmOFCustomDelete_Click(object sender_, EventArgs e_)
		{
			// Clear empties the whole text box.
			TextBox txt = (TextBox)((ContextMenuStrip)(((ToolStripMenuItem)sender_).Owner)).SourceControl;
			txt.Clear();
		}

		private void mmOFCustomSelectAll_Click(object sender_, EventArgs e_)
		{
			TextBox txt = (TextBox)((ContextMenuStrip)(((ToolStripMenuItem)sender_).Owner)).SourceControl;
			txt.SelectAll();
		}

		/// <summary>
		/// Settings is passed by ref, so the dialog may replace it. On OK, SmartMoverData's static
		/// ReturnVal is reset to null, InitState is set to true, and the community links are
		/// refreshed in case the mode changed.
		/// </summary>
		private void mmAdvancedConfiguration_Click(object sender_, EventArgs e_)
		{
			AdvancedConfigurationForm frmAdvancedConfiguration = new AdvancedConfigurationForm(ref Settings, SessionLicense);
            Settings.SetWindowPos(frmAdvancedConfiguration, SmartMoverSettings.eForms.AdvancedConfiguration);
			DialogResult dr = frmAdvancedConfiguration.ShowDialog(this);
            Settings.SaveWindowPos(frmAdvancedConfiguration, SmartMoverSettings.eForms.AdvancedConfiguration);
			if (dr == DialogResult.OK)
			{
				SmartMoverData.ReturnVal = null;
				SmartMoverData.InitState = true;	
				ToggleCommunityLables(false);
			}
		}

		/// <summary>
		/// Opens the advanced dialog with the error preset so the user lands on the failing
		/// setting. The dialog result is ignored.
		/// </summary>
		private void SetAdvancedError(MDSSISDataStore.ErrorInfo error_)
		{
			AdvancedConfigurationForm frmAdvancedConfiguration = new AdvancedConfigurationForm(ref Settings, SessionLicense);
            Settings.SetWindowPos(frmAdvancedConfiguration, SmartMoverSettings.eForms.AdvancedConfiguration);
			frmAdvancedConfiguration.SetError(error_);
			frmAdvancedConfiguration.ShowDialog();
            Settings.SaveWindowPos(frmAdvancedConfiguration, SmartMoverSettings.eForms.AdvancedConfiguration);
		}
	
    }
}
