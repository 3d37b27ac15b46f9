/*
 * Handles the editor form's menus and its pass-through and output-filter tabs, moving
 * configuration between the on-screen controls and the shared Data object. GetControlData copies
 * control values into Data before every save, and SetControlData copies Data back into the
 * controls only after a load succeeds. Each successful file or DSN load or save is recorded in
 * Settings, and the recent-item menus are then rebuilt from it. The output-filter tab keeps four
 * parallel slot arrays (name box, rule combo, expression box, builder button), which
 * InitializeOutputFilterControls must fill before any other filter method runs. Validation errors
 * are sent back to the tab and control that raised them and shown as a balloon tip.
 */
using QuadeVik;
using Microsoft.SqlServer.Dts.Runtime;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DorbeTec
{
	/// <summary>
	/// Displays DaldaVel component configuration options
	/// </summary>
	public partial class GlobalPersonatorForm : MDSSISForm
	{
		#region Private Functions

		/// <summary>
		/// Set recently used Menu DropDown list.
		/// </summary>
		private void UpdateRecentlyUsedMenus()
		{
			// Both recent-item menus are rebuilt from the lists stored in Settings and wired to
			// the click handlers below, so call this after any change to those lists.
			Settings.UpdateRecentlyUsedCfgFileMenu(mmRecentCfg, mmRecentCfg_Click);
			Settings.UpdateRecentlyUsedDSNSourcesMenu(mmRecentDSN, mmRecentDSN_Click);
		}

		#endregion

		private void mmHelpContents_Click(object sender_, EventArgs e_)
		{
			// Process.Start passes the help location to the shell, which opens it with the default
			// handler.
			Process.Start(MDHelpUrlsLoc.GlobalVerifyHtm);
		}

		private void mmHelpWebSite_Click(object sender_, EventArgs e_)
		{
			Process.Start(MDHelpUrlsLoc.NorviraDataHtm);
		}

		/// <summary>
		/// Display About Box
		/// </summary>
		private void mmHelpAbout_Click(object sender, EventArgs e)
		{
			// The stored window position is applied before showing and saved after closing, the
			// same pattern every settings-tracked child form in this file follows.
			AboutForm AboutForm = new AboutForm(Settings);
			Settings.SetWindowPos(AboutForm, GlobalPersonatorSettings.eForms.About);
			AboutForm.ShowDialog();
			Settings.SaveWindowPos(AboutForm, GlobalPersonatorSettings.eForms.About);
		}

		private void cmdSaveCfg_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = GetLocalizedString("gvcSaveCfg1");

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Controls are copied into Data only after the user confirms a file name, so
				// cancelling the dialog leaves Data untouched.
				GetControlData();

				if (Data.SaveToXml(dlg.FileName))
				{
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcSaveCfg2"), dlg.FileName), GetLocalizedString("gvcSaveCfg4"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Only a successful save adds the path to the recent list.
					Settings.AddCfgFile(dlg.FileName);
					UpdateRecentlyUsedMenus();
				}
				else
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcSaveCfg3"), dlg.FileName), GetLocalizedString("gvcSaveCfg4"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void cmdOpenCfg_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = GetLocalizedString("gvcOpenCfg1");

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Controls are refreshed from Data only when the load succeeds; on failure the
				// controls keep their current values.
				if (Data.LoadFromXml(dlg.FileName))
				{
					SetControlData();
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcOpenCfg2"), dlg.FileName), GetLocalizedString("gvcOpenCfg5"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddCfgFile(dlg.FileName);
					UpdateRecentlyUsedMenus();
				}
				else
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcOpenCfg3"), dlg.FileName), GetLocalizedString("gvcOpenCfg5"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mmRecentCfg_Click(object sender_, EventArgs e_)
		{
			// GetSelectedMenuPos turns the clicked menu item into an index into Settings.CfgFiles;
			// a negative result is ignored.
			int iPos = Settings.GetSelectedMenuPos(sender_, mmRecentCfg);
			if (iPos >= 0)
			{
				if (Data.LoadFromXml(Settings.CfgFiles[iPos]))
				{
					SetControlData();
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcOpenCfg2"), Settings.CfgFiles[iPos]), GetLocalizedString("gvcOpenCfg5"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
					// A successful reopen records the path again, the same as opening it through
					// the file dialog.
					Settings.AddCfgFile(Settings.CfgFiles[iPos]);
					UpdateRecentlyUsedMenus();
				}
				else if (MDMessageBox.Show(string.Format(GetLocalizedString("gvcOpenCfg4"), Settings.CfgFiles[iPos]), GetLocalizedString("gvcOpenCfg5"),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The user chose to drop the entry; iPos still points at it because the list
					// has not changed since the lookup.
					Settings.RemoveCfgFile(iPos);
					UpdateRecentlyUsedMenus();
				}
			}
		}

		private void cmdSaveDSN_Click(object sender, EventArgs e)
		{
			// The last argument is true here and false in cmdOpenDSN_Click; that flag is the only
			// difference between the save and open uses of this setup form.
			MDDSNSetupSourceForm saveForm = new MDDSNSetupSourceForm(Connections, "", "", true);
			Settings.SetWindowPos(saveForm, GlobalPersonatorSettings.eForms.DSNSource);
			if (saveForm.ShowDialog() == DialogResult.OK)
			{
				GetControlData();
				if (Data.SaveToDSN(saveForm.GetConnectionString(), saveForm.GetTable(), saveForm.GetSetupName()))
				{
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcSaveDSN1"), saveForm.GetSetupName(), saveForm.GetTable()), GetLocalizedString("gvcSaveDSN2"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddDSNSource(saveForm.GetConnectionString(), saveForm.GetTable(), saveForm.GetSetupName());
					UpdateRecentlyUsedMenus();
				}
				else
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcSaveDSN3"), saveForm.GetSetupName(), saveForm.GetTable()), GetLocalizedString("gvcSaveDSN4"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// The position is saved whether the dialog was confirmed or cancelled.
			Settings.SaveWindowPos(saveForm, GlobalPersonatorSettings.eForms.DSNSource);
		}

		/// <summary>
		/// Rebuilds SeletedInputFields from the page's field combos, keyed by control name with
		/// "cb" removed and valued by the combo text, and appends those combos to FieldCtrlList.
		/// Only the "Phone" page has a field array; any other page clears the dictionary and
		/// returns with FieldCtrlList unchanged. When ctrl is null, each duplicate reported by
		/// HasDuplicateField is removed under its second key: if combos cbX and cbY both read "A"
		/// and Y is reported second, only key X remains.
		/// </summary>
		private void SetSelectedFieldsList(ref List<Control> FieldCtrlList, 
			Control ctrl, string page)
		{
			if (SeletedInputFields.Count > 0) { SeletedInputFields.Clear(); }

			FieldInfo[] Controls = null;

			if (page == "Phone")
				Controls = PhoneInObjects;

			if (Controls == null)
				return;

			for (int i = 0; i < Controls.Length; i++)
			{
				// Empty combo text means no field is chosen, so that combo goes into neither
				// collection.
				if (Controls[i].Field.Text != "")
				{
					SeletedInputFields.Add(Controls[i].Field.Name.Replace("cb", ""), Controls[i].Field.Text);
					FieldCtrlList.Add(Controls[i].Field);
				}
			}

			if (ctrl == null)
			{
				string dupVal = "";
				string dupK1 = "";
				string dupK2 = "";

				if (SeletedInputFields.Count > 0)
				{
					// tempDic refers to the same dictionary object, so removals below change
					// SeletedInputFields itself.
					Dictionary<string, string> tempDic = SeletedInputFields;

					while (MDSSISDataStore.HasDuplicateField(tempDic,
						ref dupVal, ref dupK1, ref dupK2))
					{
						Control ctrlE = FieldCtrlList.Find(x1 => x1.Name.Replace("cb", "") == dupK2);

						if (ctrlE != null)
							tempDic.Remove(dupK2);
					}
				}
			}
		}


		/// <summary>
		/// Compares the chosen input fields against the combo the user just edited; it stops early
		/// when ctrl is null or fewer than two fields are chosen. For a duplicate value other than
		/// "[None]", the first combo holding that value is looked up, and when that is ctrl itself
		/// the next match is used instead, so a key other than ctrl's is removed. Example: ctrl and
		/// cbY both read "A" and ctrl comes first in the list; ctrl is skipped and key Y is
		/// removed.
		/// </summary>
		private void FlagDupInputs(Control ctrl, string page)
		{
			List<Control> FieldCtrlList = new List<Control>();

			//Set FieldCtrlList and SeletedInputFields
			SetSelectedFieldsList(ref FieldCtrlList, ctrl, page);

			if ((ctrl == null) || (SeletedInputFields.Count <= 1))
				return;

			string dupVal = "";
			string dupK1 = "";
			string dupK2 = "";
			bool stopFlag = false;

			while (MDSSISDataStore.HasDuplicateField(SeletedInputFields, ref dupVal, ref dupK1, ref dupK2))
			{
				// Two fields set to "[None]" are both dropped, since that value means no column
				// was chosen.
				if (dupVal.Equals("[None]"))
				{
					SeletedInputFields.Remove(dupK1);
					SeletedInputFields.Remove(dupK2);
				}
				else
				{
					Control ctrlE = FieldCtrlList.Find(x1 => x1.Text.Equals(dupVal));

					if (ctrlE == ctrl)
					{
						// ctrl is removed from the local list only, so the next search finds the
						// other combo holding the same value.
						FieldCtrlList.Remove(ctrlE);

						ctrlE = FieldCtrlList.Find(x1 => x1.Text.Equals(dupVal));
					}

					if (FieldCtrlList.Contains(ctrlE))
						FieldCtrlList.Remove(ctrlE);

					SeletedInputFields.Remove(ctrlE.Name.Replace("cb", ""));
				}
			}

			if (!stopFlag)
			{
				// For each remaining selection, ctrl is taken out of FieldCtrlList when it is the
				// first combo holding that value.
				foreach (var fld in SeletedInputFields)
				{
					Control ctrlE = FieldCtrlList.Find(x1 => x1.Text.Equals(fld.Value));

					if (ctrlE == ctrl)
					{
						FieldCtrlList.Remove(ctrlE);

						ctrlE = FieldCtrlList.Find(x1 => x1.Text.Equals(fld.Value));
					}
				}
			}
		}
		
		private void cmdOpenDSN_Click(object sender, EventArgs e)
		{
			MDDSNSetupSourceForm openForm = new MDDSNSetupSourceForm(Connections, "", "", false);
			Settings.SetWindowPos(openForm, GlobalPersonatorSettings.eForms.DSNSource);
			if (openForm.ShowDialog() == DialogResult.OK)
			{
				// As with the file version, the controls are refreshed only after a successful
				// load.
				if (Data.LoadFromDSN(openForm.GetConnectionString(), openForm.GetTable(), openForm.GetSetupName()))
				{
					SetControlData();
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcOpenDSN1"), openForm.GetSetupName(), openForm.GetTable()), GetLocalizedString("gvcOpenDSN4"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddDSNSource(openForm.GetConnectionString(), openForm.GetTable(), openForm.GetSetupName());
					UpdateRecentlyUsedMenus();
				}
				else
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcOpenDSN2"), openForm.GetSetupName(), openForm.GetTable()), GetLocalizedString("gvcOpenDSN4"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Settings.SaveWindowPos(openForm, GlobalPersonatorSettings.eForms.DSNSource);
		}

		private void mmRecentDSN_Click(object sender_, EventArgs e_)
		{
			int iPos = Settings.GetSelectedMenuPos(sender_, mmRecentDSN);
			if (iPos >= 0)
			{
				// The source is copied into a local before the list can change, so its values stay
				// valid for the messages and the re-add below.
				MDSSISSettings.DSNSource source = Settings.DSNSources[iPos];
				if (Data.LoadFromDSN(source.ConnectionString, source.Table, source.Setup))
				{
					SetControlData();
					MDMessageBox.Show(string.Format(GetLocalizedString("gvcOpenDSN1"), source.Setup, source.Table), GetLocalizedString("gvcOpenDSN4"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddDSNSource(source.ConnectionString, source.Table, source.Setup);
					UpdateRecentlyUsedMenus();
				}
				else if (MDMessageBox.Show(string.Format(GetLocalizedString("gvcOpenDSN3"), source.Setup, source.Table), GetLocalizedString("gvcOpenDSN4"),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Removal by iPos is valid because nothing has changed the list since the
					// lookup.
					Settings.RemoveDSNSource(iPos);
					UpdateRecentlyUsedMenus();
				}
			}
		}

		private void cmdSaveAsDefault_Click(object sender, EventArgs e)
		{
			// The defaults file sits beside the settings file; nothing is shown when the save fails.
			GetControlData();
			// The save reads whatever GetControlData has just copied from the screen, so the
			// defaults match the current controls.
			if (Data.SaveToXml(System.IO.Path.Combine(Settings.ConfigFilePath, GlobalPersonatorConstants.DEFAULT_SETTINGS_FILE)))
				MDMessageBox.Show(GetLocalizedString("gvcSaveDefault1"), GetLocalizedString("gvcSaveDefault2"),
							MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Get control information of GroupBox.
		/// </summary>
		private static void GetCtrlsFromGrpBox(GroupBox grpBox, ref List<Control> ctrlList)
		{
			// Only direct ComboBox children and the ComboBoxes sitting directly inside direct
			// Panel children are collected; other control types and more deeply nested panels are
			// skipped.
			foreach (Control ctrl in grpBox.Controls)
			{
				if (ctrl is ComboBox || ctrl is Panel)
				{
					if (ctrl is Panel)
						GetCtrlsFromPanel((Panel)ctrl, ref ctrlList);
					else
						ctrlList.Add(ctrl);
				}
			}
		}

		/// <summary>
		/// Writes a localized usage note into column 2 of the row, based on whether the column name
		/// in column 1 is also an input field, an output field, both, or neither. When it is an
		/// output field (alone or with input), the check box is cleared and locked so the column
		/// cannot be passed through; input-only and unused columns stay selectable.
		/// </summary>
		private void SetFieldsSelectedInfo(int index)
		{
			string strIField;
			bool bInVal = Data.IsInputField(dgPTPassThrough.Rows[index].Cells[1].Value.ToString(), out strIField);

			string strOField;
			bool bOutVal = Data.IsOutputField(dgPTPassThrough.Rows[index].Cells[1].Value.ToString(), out strOField);

			// Set ReadOnly to false, so it can be checked below.
			((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = false;

			if (bInVal && bOutVal)
			{
				dgPTPassThrough.Rows[index].Cells[2].Value =
					string.Format(GetLocalizedString("gvcPassThrough1"), strIField, strOField);

				((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = true;
				// The value is reset only when the cell already holds one; a cell that was never
				// set stays null, which GetPassThroughControlData treats as unchecked.
				if (dgPTPassThrough.Rows[index].Cells[0].Value != null)
					dgPTPassThrough[0, index].Value = false;
				
			}
			else if (bInVal)
				dgPTPassThrough.Rows[index].Cells[2].Value =
					string.Format(GetLocalizedString("gvcPassThrough2"), strIField);
			else if (bOutVal)
			{
				dgPTPassThrough.Rows[index].Cells[2].Value =
					string.Format(GetLocalizedString("gvcPassThrough3"), strOField);

				((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = true;
				if (dgPTPassThrough.Rows[index].Cells[0].Value != null)
					dgPTPassThrough[0, index].Value = false;
			}
			else
				dgPTPassThrough.Rows[index].Cells[2].Value = GetLocalizedString("gvcPassThrough4");
		}

		/// <summary>
		/// The tab is switched and the grid focused before the balloon is shown, so the tip appears
		/// over a visible control.
		/// </summary>
		private void SetPassThroughError(MDSSISDataStore.ErrorInfo error_)
		{
			tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpPassThrough);
			dgPTPassThrough.Focus();

			base.SetBalloolAlign(MDBalloonTip.eBalloonAlignment.TopMiddle);
			ShowBalloon(dgPTPassThrough, error_.ShortMessage, error_.LongMessage);
		}

		/// <summary>
		/// Sets each row's check box from Data.PassThru and records checked names in PreOutPutList,
		/// keyed and valued by the column name; the ContainsKey test keeps a name from being added
		/// twice on repeated calls. SetFieldsSelectedInfo runs afterwards, so a stored pass-through
		/// column that is also an output field ends up unchecked and locked.
		/// </summary>
		private void SetPassThroughControlData()
		{
			dgPTPassThrough.ClearSelection();

			for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
			{
				// If Pass Through Field is an Input Field, set Checkbox appropriately
				string strName = dgPTPassThrough.Rows[i].Cells[1].Value.ToString();
				if (Data.PassThru.IsPassThroughField(strName))
				{
					dgPTPassThrough.Rows[i].Cells[0].Value = true;

					if (!PreOutPutList.ContainsKey(strName))
						PreOutPutList.Add(strName, strName);
				}
				else
					dgPTPassThrough.Rows[i].Cells[0].Value = false;

				SetFieldsSelectedInfo(i);
			}

			// The header check box is recomputed only after every row has been set, so it reflects
			// the whole of column 0.
			ptHeaderCheckbox.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(dgPTPassThrough, 0);
			dgPTPassThrough.ClearSelection();
		}

		/// <summary>
		/// Populate the Pass Through DataGridView
		/// </summary>
		private void InitializePassThroughControls(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns_)
		{
			DataGridViewRow dgvr;
			int cellIndex;
			foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vCol in virtualColumns_)
			{
				// Each upstream column becomes one row with cells in a fixed order: check box (0),
				// name (1), usage note (2), then data type, length, precision and scale. The other
				// pass-through methods index cells 0 to 2 by these positions.
				dgvr = new DataGridViewRow();
				dgvr.Cells.Add(new MD_DataGridViewCheckBoxCell());

				cellIndex = dgvr.Cells.Add(new DataGridViewTextBoxCell());
				dgvr.Cells[cellIndex].Value = vCol.Name;

				cellIndex = dgvr.Cells.Add(new DataGridViewTextBoxCell());
				dgvr.Cells[cellIndex].Value = "";

				cellIndex = dgvr.Cells.Add(new DataGridViewTextBoxCell());
				dgvr.Cells[cellIndex].Value = vCol.DataType.ToString();

				cellIndex = dgvr.Cells.Add(new DataGridViewTextBoxCell());
				dgvr.Cells[cellIndex].Value = vCol.Length.ToString();

				cellIndex = dgvr.Cells.Add(new DataGridViewTextBoxCell());
				dgvr.Cells[cellIndex].Value = vCol.Precision.ToString();

				cellIndex = dgvr.Cells.Add(new DataGridViewTextBoxCell());
				dgvr.Cells[cellIndex].Value = vCol.Scale.ToString();

				dgPTPassThrough.Rows.Add(dgvr);
			}

			// The header check box is placed 5 and 6 pixels inside the grid's top-left corner,
			// over the header of check column 0.
			ptHeaderCheckbox.Location = new Point(dgPTPassThrough.Location.X + 5, dgPTPassThrough.Location.Y + 6);
			BalloonTipsList.Add(new ControlBalloonInfo(ptHeaderCheckbox,
				GetLocalizedString("gvcPassThruCheck"), GetLocalizedString("gvcPassThruCheck1")));
		}

		/// <summary>
		/// Rebuilds Data.PassThru from the grid; a null check-box value counts as unchecked. Each
		/// checked name is also added to PostOutPutList.
		/// </summary>
		private void GetPassThroughControlData()
		{
			Data.PassThru.ClearPassThroughFields();

			for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
			{
				if ((dgPTPassThrough.Rows[i].Cells[0].Value != null) &&
					((bool)dgPTPassThrough.Rows[i].Cells[0].Value))
				{
					Data.PassThru.AddPassThroughField(dgPTPassThrough.Rows[i].Cells[1].Value.ToString());

					PostOutPutList.Add(dgPTPassThrough.Rows[i].Cells[1].Value.ToString(),
						dgPTPassThrough.Rows[i].Cells[1].Value.ToString());
				}
			}
		}

		private void ptHeaderCheckbox_Click(object sender, EventArgs e)
		{
			MD_DataGridViewCheckBoxCell.FillCheckBoxState(dgPTPassThrough, 0, ptHeaderCheckbox);
		}

		private void dgPTPassThrough_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		private void InitializeOutputFilterControls(List<FieldColumns> FieldList)
		{
			// FilterObjects holds only the result-code combo; the four slot arrays below are built
			// in order 1 to 4, which SetOutputFilterError relies on when it maps a name suffix N
			// to index N-1.
			FilterObjects = new FieldInfo[1];
			FilterObjects[0] = new FieldInfo(cbOFResultCode, GlobalPersonatorData.Filtering.eOutputFields.ResultCode.ToString());

			edOFNames = new TextBox[4] { edOFName1, edOFName2, edOFName3, edOFName4 };
			cbOFPreBuilts = new ComboBox[4] { cbOFPreBuilt1, cbOFPreBuilt2, cbOFPreBuilt3, cbOFPreBuilt4 };
			edOFCustoms = new TextBox[4] { edOFCustom1, edOFCustom2, edOFCustom3, edOFCustom4 };
			bnOFCustoms = new Button[4] { bnOFCustom1, bnOFCustom2, bnOFCustom3, bnOFCustom4 };

			InitializeFieldObjects(FilterObjects, FieldList);
			PopulatePreBuiltRules();
			// Passing a null sender synchronises every slot's expression box and button state with
			// its combo before the tips are registered.
			cbPreBuilt_SelectedIndexChanged(null, null);
			OutputFilterTipsList();
		}

		/// <summary>
		/// Rebuilds each combo as [no-filter entry, saved filter names, custom entry], so index 0
		/// means no filter, the last index means custom, and an index k in between maps to
		/// Settings.Filters[k-1]. Example: with two saved filters there are 4 items, custom is
		/// index 3, and index 2 is Filters[1].
		/// </summary>
		private void PopulatePreBuiltRules()
		{
			for (int i = 0; i < cbOFPreBuilts.Length; i++)
			{
				string strPreText = cbOFPreBuilts[i].Text;

				cbOFPreBuilts[i].Items.Clear();
				cbOFPreBuilts[i].Items.Add(GetLocalizedString("gvcOFPreBuilts1"));
				if (Settings.Filters != null)
					for (int j = 0; j < Settings.Filters.Length; j++)
						cbOFPreBuilts[i].Items.Add(Settings.Filters[j].Name);
				cbOFPreBuilts[i].Items.Add(GetLocalizedString("gvcOFPreBuilts2"));

				// Restoring the earlier text reselects a matching item; when nothing matches, the
				// slot falls to custom if its expression box has text, and otherwise to no filter.
				cbOFPreBuilts[i].Text = strPreText;
				if ((cbOFPreBuilts[i].SelectedIndex == -1) && (edOFCustoms[i].Text != ""))
					cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count - 1;
				else
					if (cbOFPreBuilts[i].SelectedIndex == -1)
					cbOFPreBuilts[i].SelectedIndex = 0;
			}
		}

		/// <summary>
		/// No-filter and custom types select the first and last entries, while a prebuilt type is
		/// selected by its stored name through Text. The stored custom expression is then written
		/// into the box for every slot.
		/// </summary>
		private void SetOutputFilterControlData()
		{
			// Set our Result Code Checkbox
			SetFieldControlData(FilterObjects[0], Data.Filter.OutputFields[0]);

			// The result-code field is recorded in PreOutPutList, keyed by the control name, only
			// when a field name is set.
			if (Data.Filter.OutputFields[0].FieldName != "")
				PreOutPutList.Add(FilterObjects[0].Control, Data.Filter.OutputFields[0].FieldName);

			for (int i = 0; i < edOFNames.Length; i++)
			{
				edOFNames[i].Text = Data.OutputPinNames[i];

				if (Data.Filter.FilterTypes[i] == GlobalPersonatorData.Filtering.eFilterTypes.NoFilter)
					cbOFPreBuilts[i].SelectedIndex = 0;
				else if (Data.Filter.FilterTypes[i] == GlobalPersonatorData.Filtering.eFilterTypes.CustomFilter)
					cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count - 1;
				else
					cbOFPreBuilts[i].Text = Data.Filter.PreBuiltFilters[i];

				edOFCustoms[i].Text = Data.Filter.CustomFilters[i];
			}
		}

		/// <summary>
		/// Mirrors SetOutputFilterControlData, using the item layout from PopulatePreBuiltRules to
		/// derive each filter type. PreBuiltFilters[i] changes only for a prebuilt selection, and
		/// the expression box is stored for every slot. The method always returns true.
		/// </summary>
		private bool GetOutputFilterControlData()
		{
			// Get our Result Code Checkbox
			GetFieldControlData(FilterObjects[0], ref Data.Filter.OutputFields[0]);
			if (Data.Filter.OutputFields[0].FieldName != "")
				PostOutPutList.Add(FilterObjects[0].Control, Data.Filter.OutputFields[0].FieldName);

			for (int i = 0; i < edOFNames.Length; i++)
			{
				Data.OutputPinNames[i] = edOFNames[i].Text;

				// Store the Filter Type
				if (cbOFPreBuilts[i].SelectedIndex == 0)
					Data.Filter.FilterTypes[i] = GlobalPersonatorData.Filtering.eFilterTypes.NoFilter;
				else if (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1)
					Data.Filter.FilterTypes[i] = GlobalPersonatorData.Filtering.eFilterTypes.CustomFilter;
				else
				{
					Data.Filter.PreBuiltFilters[i] = cbOFPreBuilts[i].Text;
					Data.Filter.FilterTypes[i] = GlobalPersonatorData.Filtering.eFilterTypes.PreBuiltFilter;
				}

				Data.Filter.CustomFilters[i] = edOFCustoms[i].Text;
			}

			return true;
		}

		/// <summary>
		/// The failing control is matched first against FilterObjects and then by name prefix plus
		/// a 1-based slot number, so "edOFName3" maps to edOFNames[2]. If nothing matches, the tab
		/// is still selected but no balloon appears.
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
					if (error_.Control == string.Format("edOFName{0}", (i + 1)))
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
					if (error_.Control == string.Format("cbOFPreBuilt{0}", (i + 1)))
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
					if (error_.Control == string.Format("edOFCustom{0}", (i + 1)))
					{
						edOFCustoms[i].Focus();
						ShowBalloon(edOFCustoms[i], error_.ShortMessage, error_.LongMessage);
						return;
					}
				}
			}
		}

		/// <summary>
		/// A null sender refreshes every slot; a combo sender refreshes only that combo's slot and
		/// then returns. Index 0 clears the expression, a saved-filter index k copies
		/// Settings.Filters[k-1].Expression, and the custom index keeps the current text. The box
		/// and builder button are enabled only for the custom entry, so a SelectedIndex of -1
		/// disables both. Example: with two saved filters, index 2 copies Filters[1].Expression and
		/// locks the box.
		/// </summary>
		private void cbPreBuilt_SelectedIndexChanged(object sender_, EventArgs e_)
		{
			for (int i = 0; i < cbOFPreBuilts.Length; i++)
			{
				if ((sender_ == null) || (cbOFPreBuilts[i] == sender_))
				{
					if (cbOFPreBuilts[i].SelectedIndex == 0)
						edOFCustoms[i].Text = "";
					else if ((cbOFPreBuilts[i].SelectedIndex > 0) && (cbOFPreBuilts[i].SelectedIndex < (cbOFPreBuilts[i].Items.Count - 1)))
						edOFCustoms[i].Text = Settings.Filters[cbOFPreBuilts[i].SelectedIndex - 1].Expression;

					edOFCustoms[i].Enabled = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1);
					bnOFCustoms[i].Enabled = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1);
					if (sender_ != null)
						return;
				}
			}
		}

		private void bnOFCustom_Click(object sender_, EventArgs e)
		{
			for (int i = 0; i < bnOFCustoms.Length; i++)
			{
				// The clicked button is matched to its slot; the builder starts from that slot's
				// expression and replaces it only on OK.
				if (bnOFCustoms[i] == sender_)
				{
					MDFilterBuilderForm FilterBuilderForm = new MDFilterBuilderForm(Settings.ResultCodes);
					FilterBuilderForm.SetExpression(edOFCustoms[i].Text);
					Settings.SetWindowPos(FilterBuilderForm, GlobalPersonatorSettings.eForms.FilterBuilder);
					if (FilterBuilderForm.ShowDialog() == DialogResult.OK)
						edOFCustoms[i].Text = FilterBuilderForm.GetExpression();
					Settings.SaveWindowPos(FilterBuilderForm, GlobalPersonatorSettings.eForms.FilterBuilder);

					return;
				}
			}
		}

		private void lkOFResultCode_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
		{
			// The clicked link is marked as visited before the results page is opened.
			lkOFResultCode.Links[lkOFResultCode.Links.IndexOf(e_.Link)].Visited = true;

			// Navigate to a URL.
			Process.Start(MDHelpUrlsLoc.ResultsCodesHtm);
		}
		
		private void mmOFPreBuiltDelete_Click(object sender_, EventArgs e_)
		{
			// The menu is shared by the four combos; only a saved filter (neither the first nor the
			// last entry) can be deleted.
			ComboBox cbOFPreBuilt = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
			int i = Array.IndexOf(cbOFPreBuilts, cbOFPreBuilt);
			if (i < 0 || cbOFPreBuilt.SelectedIndex <= 0 || cbOFPreBuilt.SelectedIndex >= cbOFPreBuilt.Items.Count - 1)
				return;
			if (MDMessageBox.Show(string.Format(GetLocalizedString("gvcOFPreBuiltDelete1"), cbOFPreBuilt.Text), GetLocalizedString("gvcOFPreBuiltDelete2"),
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Combo index k maps to Settings.Filters[k-1]; after removal the combos are
				// rebuilt and every slot is resynchronised, so any slot that showed the deleted
				// name falls back as described in PopulatePreBuiltRules.
				Settings.RemoveFilter(cbOFPreBuilt.SelectedIndex - 1);
				PopulatePreBuiltRules();
				cbPreBuilt_SelectedIndexChanged(null, null);
			}
		}

		private void mmOFCustomSaveAs_Click(object sender_, EventArgs e_)
		{
			// The menu is shared by the four expression boxes; the slot is found through SourceControl.
			TextBox edOFCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
			int i = Array.IndexOf(edOFCustoms, edOFCustom);
			if (i < 0)
				return;
			// The trimmed text is compared case-insensitively with every saved expression; for
			// each match the user is asked to continue, and answering No cancels the save.
			string expression = edOFCustom.Text.Trim();
			if (Settings.Filters != null)
				foreach (MDSSISSettings.Filter filter in Settings.Filters)
					if (string.Compare(filter.Expression, expression, true) == 0
						&& MDMessageBox.Show(string.Format(GetLocalizedString("gvcOFCustomSaveAs1"), expression, filter.Name), GetLocalizedString("gvcOFCustomSaveAs2"),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return;
			// Any exception raised while building or evaluating the expression is shown to the
			// user and stops the save before the name dialog opens.
			try
			{
				// The expression is checked against the result codes before it is saved.
				MDBinaryEvaluator be = new MDBinaryEvaluator(expression, Settings.ResultCodes);
				be.InitializeLocalizedResources(typeof(TalriRex.Resources.QuadeVikLoc));
				be.Evaluate(Settings.ResultCodes);
			}
			catch (Exception exc)
			{
				MDMessageBox.Show(string.Format(GetLocalizedString("gvcOFCustomSaveAs3"), expression, exc.Message), GetLocalizedString("gvcOFCustomSaveAs4"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MDFilterNameForm filterNameForm = new MDFilterNameForm(Settings.Filters);
			Settings.SetWindowPos(filterNameForm, GlobalPersonatorSettings.eForms.FilterName);
			if (filterNameForm.ShowDialog() == DialogResult.OK)
			{
				// After the rebuild, the slot is set to the new name so that it selects the saved
				// filter, and its box is refreshed from Settings.
				Settings.AddFilter(filterNameForm.GetFilterName().Trim(), expression);
				PopulatePreBuiltRules();
				cbOFPreBuilts[i].Text = filterNameForm.GetFilterName().Trim();
				cbPreBuilt_SelectedIndexChanged(null, null);
			}
			Settings.SaveWindowPos(filterNameForm, GlobalPersonatorSettings.eForms.FilterName);
		}

		/// <summary>
		/// These edit commands act on whichever expression box opened the shared context menu,
		/// found through SourceControl.
		/// </summary>
		private void mmOFCustomUndo_Click(object sender_, EventArgs e_)
		{
			((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Undo();
		}

		private void mmOFCustomCut_Click(object sender_, EventArgs e_)
		{
			((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Cut();
		}

		private void mmOFCustomCopy_Click(object sender_, EventArgs e_)
		{
			((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Copy();
		}

		private void mmOFCustomPaste_Click(object sender_, EventArgs e_)
		{
			((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Paste();
		}

		private void mmOFCustomDelete_Click(object sender_, EventArgs e_)
		{
			((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Clear();
		}

		private void mmOFCustomSelectAll_Click(object sender_, EventArgs e_)
		{
			((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).SelectAll();
		}

		/// <summary>
		/// Registers one balloon tip for the result-code combo and four tips for each of the filter
		/// slots.
		/// </summary>
		private void OutputFilterTipsList()
		{
			BalloonTipsList.Add(new ControlBalloonInfo(cbOFResultCode,
				GetLocalizedString("cbOFResultCode"), GetLocalizedString("cbOFResultCode1")));

			for (int i = 0; i < edOFNames.Length; i++)
			{
				BalloonTipsList.Add(new ControlBalloonInfo(edOFNames[i],
					GetLocalizedString("edOFNames"), GetLocalizedString("edOFNames1")));
				BalloonTipsList.Add(new ControlBalloonInfo(cbOFPreBuilts[i],
					GetLocalizedString("cbOFPreBuilts"), GetLocalizedString("cbOFPreBuilts1")));
				BalloonTipsList.Add(new ControlBalloonInfo(edOFCustoms[i],
					GetLocalizedString("edOFCustoms"), GetLocalizedString("edOFCustoms1")));
				BalloonTipsList.Add(new ControlBalloonInfo(bnOFCustoms[i],
					GetLocalizedString("bnOFCustom"), GetLocalizedString("bnOFCustom1")));
			}
		}
		
		private static void GetCtrlsFromPanel(Panel pan, ref List<Control> ctrlList)
		{
			foreach (Control ctrl in pan.Controls)
			{
				if (ctrl is ComboBox)
					ctrlList.Add(ctrl);
			}
		}

		private void mmAdvancedConfiguration_Click(object sender_, EventArgs e_)
		{
			// Settings is passed by reference, so the advanced form can work on the same settings
			// object as this form.
			AdvancedConfigurationForm AdvancedConfigForm = new AdvancedConfigurationForm(ref Settings);
			Settings.SetWindowPos(AdvancedConfigForm, GlobalPersonatorSettings.eForms.AdvancedConfiguration);

			DialogResult dlgResult = AdvancedConfigForm.ShowDialog(this);
			Settings.SaveWindowPos(AdvancedConfigForm, GlobalPersonatorSettings.eForms.AdvancedConfiguration);

			if (dlgResult == DialogResult.OK)
			{
				// Reset Global InitState which forces the component to re-validate the license when editing
				GlobalPersonatorData.InitState = false;
				// The cached return value is cleared together with InitState, so nothing from the
				// earlier check is reused.
				GlobalPersonatorData.ReturnVal = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose call, not from a
			// finalizer; the base form is disposed in both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
