/*
 * Drives the pass-through and output-filter tabs of the EVCForm editor, plus its menu, help and
 * configuration-file handlers, by copying values between WinForms controls and the shared Data and
 * Settings objects. Each tab follows the same cycle: an Initialize method builds the controls from
 * the SSIS virtual input columns, a Set...ControlData method pushes stored values into them, and a
 * Get...ControlData method writes the user's choices back into Data. The four output pins each
 * have a name box, a pre-built filter combobox, a custom expression box and a builder button, held
 * in parallel arrays indexed by pin. Every filter combobox has the same item layout: "(no filter)"
 * first, then the names from Settings.Filters, then "Custom...". Several handlers map positions in
 * that layout to filter types or to Settings.Filters entries. Community mode, as reported by
 * Settings, locks most filter controls and limits the stored filter settings to the first pin.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;

using QuadeVik;

namespace ValtaLia {
	public partial class EVCForm : MDSSISForm {
		/// <summary>
		/// Builds one grid row per virtual input column, with seven cells in a fixed order: the
		/// pass-through checkbox (0), the column name (1), a usage note that starts empty and is
		/// filled by PassThroughTabClicked (2), then data type, length, precision and scale as text
		/// (3 to 6). Other methods in this file read cells by these positions, so reordering the
		/// cells here would break them.
		/// </summary>
		private void InitializePassThroughControls ( IDTSVirtualInputColumnCollection100 virtualColumns_ ) {
			// add a dgPTPassThrough row for each virtual input column
			foreach ( IDTSVirtualInputColumn100 virtualInput in virtualColumns_ ) {
				DataGridViewRow row = new DataGridViewRow();
				row.Cells.Add( new MDDataGridViewCheckBoxCell() );
				int column = row.Cells.Add( new DataGridViewTextBoxCell() );
				row.Cells [ column ].Value = virtualInput.Name;
				column = row.Cells.Add( new DataGridViewTextBoxCell() );
				row.Cells [ column ].Value = "";
				column = row.Cells.Add( new DataGridViewTextBoxCell() );
				row.Cells [ column ].Value = virtualInput.DataType.ToString();
				column = row.Cells.Add( new DataGridViewTextBoxCell() );
				row.Cells[ column ].Value = virtualInput.Length.ToString();
				column = row.Cells.Add( new DataGridViewTextBoxCell() );
				row.Cells[ column ].Value = virtualInput.Precision.ToString();
				column = row.Cells.Add( new DataGridViewTextBoxCell() );
				row.Cells[ column ].Value = virtualInput.Scale.ToString();
				dgPTPassThrough.Rows.Add( row );
			}
			// now that we have built our form, we can fill in the existing values
			SetPassThroughControlData();
		}

		/// <summary>
		/// Ticks each row whose name in cell 1 Data.PassThru reports as a pass-through field and
		/// clears every other row, so stale ticks never survive a reload. The rows must already
		/// exist, which is why InitializePassThroughControls calls this only after adding them.
		/// </summary>
		private void SetPassThroughControlData() {
			for ( int i = 0; i < dgPTPassThrough.Rows.Count; i++ ) {
				if ( Data.PassThru.IsPassThroughField( dgPTPassThrough.Rows[ i ].Cells[ 1 ].Value.ToString() ) ) {
					dgPTPassThrough.Rows[ i ].Cells[ 0 ].Value = true;
				}
				else {
					dgPTPassThrough.Rows[ i ].Cells[ 0 ].Value = false;
				}
			}
		}

		/// <summary>
		/// Rebuilds the pass-through list from scratch. The list is cleared first, then each
		/// ticked, editable row adds its name from cell 1, so unticking a row removes it from the
		/// list.
		/// </summary>
		private void GetPassThroughControlData() {
			Data.PassThru.ClearPassThroughFields();
			// don't add hidden/read-only input fields
			for ( int i = 0; i < dgPTPassThrough.Rows.Count; i++ ) {
				// A read-only checkbox was ticked by PassThroughTabClicked because the column is
				// already an output field, so it is left out here to avoid listing it twice; a
				// cell never set has a null Value, hence the null test before the cast.
				if ( dgPTPassThrough.Rows[ i ].Cells[ 0 ].Value != null && (bool)dgPTPassThrough.Rows[ i ].Cells[ 0 ].Value && ( ( dgPTPassThrough.Rows[ i ].Cells[ 0 ] as DataGridViewCheckBoxCell ).ReadOnly == false ) ) {
					Data.PassThru.AddPassThroughField( dgPTPassThrough.Rows[ i ].Cells[ 1 ].Value.ToString() );
				}
			}
		}

		private void SetPassThroughError ( MDSSISDataStore.ErrorInfo error_ ) {
			tcTabControl.SelectedIndex = ( int )EVCData.eOutputGroupTabs.PassThrough;
		}

		/// <summary>
		/// Ticks every editable checkbox; rows locked by PassThroughTabClicked keep the value that
		/// method gave them.
		/// </summary>
		private void bnPTCheckAll_Click ( System.Object sender_, System.EventArgs e_ ) {
			// set all dgPTPassThrough's checkboxes to checked
			for ( int i = 0; i < dgPTPassThrough.Rows.Count; i++ ) {
				if ( dgPTPassThrough.Rows[ i ].Cells[ 0 ].ReadOnly == false ) {
					dgPTPassThrough.Rows[ i ].Cells[ 0 ].Value = true;
				}
			}
		}

		/// <summary>
		/// Clears only editable checkboxes, so columns locked as output fields stay ticked after
		/// Check None.
		/// </summary>
		private void bnPTCheckNone_Click ( System.Object sender_, System.EventArgs e_ ) {
			// set all dgPTPassThrough's checkboxes to unchecked
			for ( int i = 0; i < dgPTPassThrough.Rows.Count; i++ ) {
				if ( dgPTPassThrough.Rows[ i ].Cells[ 0 ].ReadOnly == false ) {
					dgPTPassThrough.Rows[ i ].Cells[ 0 ].Value = false;
				}
			}
		}

		/// <summary>
		/// Recomputes each row's usage note and lock state from Data; GetControlData is called
		/// first because the lookups below read Data. Columns that are output fields, whether or
		/// not they are also input fields, are forced ticked and locked, which later keeps
		/// GetPassThroughControlData from listing them. Input-only and unused columns are unlocked
		/// but keep whatever tick they had.
		/// </summary>
		private void PassThroughTabClicked () {
			GetControlData ();
			for ( int i = 0 ; i < dgPTPassThrough.Rows.Count ; i++ ) {
				string inputField_ = "" ;
				bool isInputField = Data.IsInputField ( dgPTPassThrough.Rows [ i ].Cells [ 1 ].Value.ToString () , out inputField_ );
				string outputField_ = "" ;
				bool isOutputField = Data.IsOutputField ( dgPTPassThrough.Rows [ i ].Cells [ 1 ].Value.ToString () , out outputField_ );
				if ( isInputField && isOutputField ) {
					// passed through and used as operations field
					dgPTPassThrough.Rows [ i ].Cells [ 0 ].Value = true ;
					// For example, a column found as input field A and output field B shows
					// "Input: A Output: B".
					dgPTPassThrough.Rows [ i ].Cells [ 2 ].Value = "Input: " + inputField_ + " Output: " + outputField_ ;
					( dgPTPassThrough.Rows [ i ].Cells [ 0 ] as DataGridViewCheckBoxCell ).ReadOnly = true ;
				}
				else if ( isInputField ) {
					// used as operations field
					dgPTPassThrough.Rows [ i ].Cells [ 2 ].Value = "Input: " + inputField_ ;
					( dgPTPassThrough.Rows [ i ].Cells [ 0 ] as DataGridViewCheckBoxCell ).ReadOnly = false ;
				}
				else if ( isOutputField ) {
					// passed through
					dgPTPassThrough.Rows [ i ].Cells [ 0 ].Value = true ;
					dgPTPassThrough.Rows [ i ].Cells [ 2 ].Value = "Output: " + outputField_;
					( dgPTPassThrough.Rows [ i ].Cells [ 0 ] as DataGridViewCheckBoxCell ).ReadOnly = true ;
				}
				else {
					// neither
					dgPTPassThrough.Rows [ i ].Cells [ 2 ].Value = "Unused" ;
					( dgPTPassThrough.Rows [ i ].Cells [ 0 ] as DataGridViewCheckBoxCell ).ReadOnly = false ;
				}
			}
		}

		/// <summary>
		/// The arrays must be built before InitializeFieldObjects, PopulatePreBuiltRules and
		/// SetOutputFilterControlData, which index into them or into FilterObjects; index v in each
		/// array belongs to output pin v+1. The closing call with a null sender makes
		/// cbPreBuilt_SelectedIndexChanged refresh all four pins at once.
		/// </summary>
		private void InitializeOutputFilterControls ( IDTSVirtualInputColumnCollection100 virtualColumns_ ) {
			// initialize objects
			FilterObjects = new FieldInfo [] {
				new FieldInfo ( cbOFResultCode, EVCData.Filtering.eOutputFields.ResultCode.ToString () ) ,
			} ;

			// initialize composite controls
			edOFNames = new TextBox [] { edOFName1, edOFName2, edOFName3, edOFName4 };
			cbOFPreBuilts = new ComboBox [] { cbOFPreBuilt1, cbOFPreBuilt2, cbOFPreBuilt3, cbOFPreBuilt4 };
			edOFCustoms = new TextBox [] { edOFCustom1, edOFCustom2, edOFCustom3, edOFCustom4 };
			bnOFCustoms = new Button [] { bnOFCustom1, bnOFCustom2, bnOFCustom3, bnOFCustom4 };

			// initialize our field assignment controls
			InitializeFieldObjects ( FilterObjects , virtualColumns_ );

			// initialize the pre-built filters combobox
			PopulatePreBuiltRules ();

			// now that we have built our form, we can fill in the existing values
			SetOutputFilterControlData ();

			// run event handler to beautify the form
			cbPreBuilt_SelectedIndexChanged ( null, null );
		}

		/// <summary>
		/// Rebuilds each combobox's item list from Settings.Filters while trying to keep its
		/// current choice: the text is saved before the clear and handed back afterwards. With
		/// three stored filters the list is "(no filter)", the three names, then "Custom...", five
		/// items in all, with Custom at index 4. A null Filters array leaves just the two fixed
		/// items.
		/// </summary>
		private void PopulatePreBuiltRules () {
			// save, clear and populate the combobox's
			for ( int i = 0; i < cbOFPreBuilts.Length; i++ ) {
				string savedOFPreBuilt_ = cbOFPreBuilts [ i ].Text;
				cbOFPreBuilts [ i ].Items.Clear ();
				cbOFPreBuilts [ i ].Items.Add ( "(no filter)" );
				if ( Settings.Filters != null ) {
					for ( int j = 0 ; j < Settings.Filters.Length ; j++ ) {
						cbOFPreBuilts[ i ].Items.Add ( Settings.Filters[ j ].Name );
					}
				}
				cbOFPreBuilts[i].Items.Add( "Custom..." );
				SetComboBoxTextSafely( cbOFPreBuilts[ i ], savedOFPreBuilt_ );
                SetPrebuildFilterSelectedIndexSafely(i);
			}
		}

		/// <summary>
		/// Pushes Data into the filter controls. It assumes PopulatePreBuiltRules has already
		/// filled the comboboxes, since the custom case selects the last item and the pre-built
		/// case matches by text against the listed names.
		/// </summary>
		private void SetOutputFilterControlData () {
			SetFieldControlData( FilterObjects[ ( int )EVCData.eOutputFilterFields.ResultCode ] , Data.Filter.OutputFields[ ( int )EVCData.eOutputFilterFields.ResultCode ] );
			bnOFEmptyResults.Checked = Data.Opts.EmptyResults;
			for ( int v = 0; v < edOFNames.Length; v++ ) {
				edOFNames[ v ].Text = Data.OutputPinNames[ v ];
				// NoFilter maps to item 0 and CustomFilter to the last item, the same positions
				// GetOutputFilterControlData reads back.
				if ( Data.Filter.FilterTypes[ v ] == EVCData.Filtering.eFilterTypes.NoFilter ) {
					SetComboBoxIndexSafely( cbOFPreBuilts [ v ], 0 );
				}
				else if ( Data.Filter.FilterTypes[ v ] == EVCData.Filtering.eFilterTypes.CustomFilter ) {
					SetComboBoxIndexSafely( cbOFPreBuilts[ v ], cbOFPreBuilts[ v ].Items.Count - 1 );
				}
				else {
					SetComboBoxTextSafely( cbOFPreBuilts[ v ], Data.Filter.PreBuiltFilters[ v ] );
				}
				// The custom box text is restored for every pin, whatever its filter type.
				edOFCustoms[ v ].Text = Data.Filter.CustomFilters[ v ];
			}
		}

		/// <summary>
		/// Reverses SetOutputFilterControlData. The filter type comes from the combobox position:
		/// index 0 is NoFilter, the last index is CustomFilter, and anything in between is a
		/// pre-built filter whose name is taken from the combobox text. It always returns true.
		/// </summary>
		private bool GetOutputFilterControlData () {
			GetFieldControlData( FilterObjects[ ( int )EVCData.eOutputFilterFields.ResultCode ] , ref Data.Filter.OutputFields[ ( int )EVCData.eOutputFilterFields.ResultCode ] );

			Data.Opts.EmptyResults = bnOFEmptyResults.Checked;
			for ( int v = 0; v < edOFNames.Length; v++ ) {
				Data.OutputPinNames[ v ] = edOFNames[ v ].Text;
				if ( cbOFPreBuilts[ v ].SelectedIndex == 0 ) {
					Data.Filter.FilterTypes[ v ] = EVCData.Filtering.eFilterTypes.NoFilter;
				}
				else if ( cbOFPreBuilts[ v ].SelectedIndex == cbOFPreBuilts[ v ].Items.Count - 1 ) {
					Data.Filter.FilterTypes[ v ] = EVCData.Filtering.eFilterTypes.CustomFilter;
				}
				else {
					// PreBuiltFilters is overwritten only for a pre-built choice; for no-filter or
					// custom pins the earlier name stays in Data.
					Data.Filter.PreBuiltFilters[ v ] = cbOFPreBuilts[ v ].Text;
					Data.Filter.FilterTypes[ v ] = EVCData.Filtering.eFilterTypes.PreBuiltFilter;
				}
				Data.Filter.CustomFilters[ v ] = edOFCustoms[ v ].Text;
				// In community mode the loop stops after pin 0, so the names, filter types and
				// custom text for pins 2 to 4 stay as they were in Data.
				if ( Settings.IsCommunityMode() ) {
					break;
				}
			}

			return true ;
		}

		/// <summary>
		/// Shows the Filtering tab, then looks for the control named by error_.Control. It checks
		/// FilterObjects first, where the field shows the balloon itself, then the per-pin
		/// controls. Their names are rebuilt with a 1-based suffix, so pin index 2 matches
		/// "edOFName3".
		/// </summary>
		private void SetOutputFilterError ( MDSSISDataStore.ErrorInfo error_ ) {
			tcTabControl.SelectedIndex = ( int )EVCData.eOutputGroupTabs.Filtering;

			// generic control hacks
			for ( int i = 0; i < FilterObjects.Length; i++ ) {
				if ( FilterObjects[ i ].Control == error_.Control ) {
					FilterObjects[ i ].Field.Focus();
					FilterObjects[ i ].Field.ShowBalloon( error_.ShortMessage , error_.LongMessage );
					break;
				}
			}

			// special special control hacks
			for ( int v = 0; v < edOFNames.Length; v++ ) {
				if ( error_.Control == string.Format( "edOFName{0}" , v + 1 ) ) {
					edOFNames[ v ].Focus();
					ShowBalloon( edOFNames[ v ], error_.ShortMessage, error_.LongMessage );
					break;
				}
			}
			for ( int v = 0; v < cbOFPreBuilts.Length; v++ ) {
				if ( error_.Control == string.Format( "cbOFPreBuilt{0}" , v + 1 ) ) {
					cbOFPreBuilts[ v ].Focus();
					ShowBalloon( cbOFPreBuilts[ v ], error_.ShortMessage, error_.LongMessage );
					break;
				}
			}
			for ( int v = 0; v < edOFCustoms.Length; v++ ) {
				if ( error_.Control == string.Format( "edOFCustom{0}" , v + 1 ) ) {
					edOFCustoms[ v ].Focus();
					ShowBalloon( edOFCustoms[ v ], error_.ShortMessage, error_.LongMessage );
					return;
				}
			}
		}

		/// <summary>
		/// Marks the link visited and passes the help location to Process.Start.
		/// </summary>
		private void lkOFResultCodeDesc_LinkClicked ( System.Object sender_, System.Windows.Forms.LinkLabelLinkClickedEventArgs e_ ) {
			lkOFResultCodeDesc.LinkVisited = true ;
			System.Diagnostics.Process.Start( MDHelpUrlsLoc.ResultsCodesHtm );
		}

		/// <summary>
		/// With a null sender every pin is refreshed; with a combobox sender only that pin is, and
		/// the loop stops after it. For pre-built index k the custom box shows
		/// Settings.Filters[k-1].Expression, so index 2 shows the second stored filter. "(no
		/// filter)" empties the box. "Custom..." keeps the existing text and is the only choice
		/// that enables editing and the builder button.
		/// </summary>
		private void cbPreBuilt_SelectedIndexChanged ( System.Object sender_, System.EventArgs e_ ) {
			for ( int i = 0; i < cbOFPreBuilts.Length; i++ ) {
				if ( sender_ == null || cbOFPreBuilts[ i ] == sender_ ) {
					if ( cbOFPreBuilts[ i ].SelectedIndex == 0 ) {
						edOFCustoms[ i ].Text = "";
					}
					else if ( cbOFPreBuilts[ i ].SelectedIndex > 0 && cbOFPreBuilts[ i ].SelectedIndex < cbOFPreBuilts[ i ].Items.Count - 1 ) {
						edOFCustoms[ i ].Text = Settings.Filters[ cbOFPreBuilts[ i ].SelectedIndex - 1 ].Expression;
					}
					edOFCustoms[ i ].Enabled = cbOFPreBuilts[ i ].SelectedIndex == cbOFPreBuilts[ i ].Items.Count - 1 ;
					bnOFCustoms[ i ].Enabled = cbOFPreBuilts[ i ].SelectedIndex == cbOFPreBuilts[ i ].Items.Count - 1 ;
					if ( sender_ != null ) {
						break;
					}
				}
			}
			// These community-mode settings run after the per-row step; the custom boxes stay
			// enabled only when their row has the Custom entry selected.
			cbOFResultCode.Enabled = !Settings.IsCommunityMode();
			bnOFEmptyResults.Enabled = !Settings.IsCommunityMode();
			for ( int i = 0; i < edOFNames.Length; i++ ) {
				edOFNames[ i ].Enabled = !Settings.IsCommunityMode();
				cbOFPreBuilts[ i ].Enabled = !Settings.IsCommunityMode();
				edOFCustoms[ i ].Enabled = !Settings.IsCommunityMode() && cbOFPreBuilts[ i ].SelectedIndex == cbOFPreBuilts[ i ].Items.Count - 1;
				bnOFCustoms[ i ].Enabled = !Settings.IsCommunityMode() && cbOFPreBuilts[ i ].SelectedIndex == cbOFPreBuilts[ i ].Items.Count - 1;
			}
			// first output name is always enabled
			edOFNames[ 0 ].Enabled = true ;
		}

		/// <summary>
		/// Deletion is offered only for a stored pre-built filter, meaning an index strictly
		/// between "(no filter)" and "Custom...". The combobox is found through the menu's
		/// SourceControl, so one menu serves all four pins.
		/// </summary>
		private void msOFPreBuilt_Opening ( System.Object sender_, System.ComponentModel.CancelEventArgs e_ ) {
			ComboBox cbPreBuiltScoring_ = ( ( ( ( ContextMenuStrip ) sender_ ).SourceControl ) as ComboBox );

			mmOFPreBuiltDelete.Enabled = ( cbPreBuiltScoring_.SelectedIndex > 0 && cbPreBuiltScoring_.SelectedIndex < cbPreBuiltScoring_.Items.Count - 1 );
		}

		/// <summary>
		/// SelectedIndex-1 maps the combobox position to the Settings.Filters entry, the same
		/// offset cbPreBuilt_SelectedIndexChanged uses. After removal every combobox list is
		/// rebuilt and all pins are refreshed, since the deleted name is gone from each list;
		/// answering No leaves everything unchanged.
		/// </summary>
		private void mmOFPreBuiltDelete_Click ( System.Object sender_, System.EventArgs e_ ) {
			ComboBox cbPreBuiltScoring_ = ( ( ( ( ContextMenuStrip ) ( ( ( ToolStripMenuItem ) sender_ ).Owner ) ).SourceControl ) as ComboBox );

			for ( int i = 0; i < cbOFPreBuilts.Length; i++ ) {
				if ( cbOFPreBuilts[ i ] == cbPreBuiltScoring_ ) {
					if ( MDMessageBox.Show( string.Format( "Remove \"{0}\" filter?\n\nComponents that currently use this filter will still work (the filter will appear as a 'Custom Rule')." , cbOFPreBuilts[ i ].Text ) , "Remove Pre-Built Rule" , MessageBoxButtons.YesNo , MessageBoxIcon.Question ) == DialogResult.Yes ) {
						// get rid of that filter
						Settings.RemoveFilter( cbOFPreBuilts[ i ].SelectedIndex - 1 );
						PopulatePreBuiltRules();
						cbPreBuilt_SelectedIndexChanged( null, null );
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sets each edit command's availability from the box that opened the menu; Save As needs
		/// non-blank text. Select All is disabled only when the whole text is already selected: for
		/// "abc" with start 0 and length 3 it is off, and an empty box (start 0, length 0, text
		/// length 0) also turns it off.
		/// </summary>
		private void msOFCustom_Opening ( System.Object sender_, System.ComponentModel.CancelEventArgs e_ ) {
			TextBox edOFCustom_ = ( ( ( ( ContextMenuStrip ) sender_ ).SourceControl ) as TextBox );

			int start = edOFCustom_.SelectionStart;
			int length = edOFCustom_.SelectionLength;
			mmOFCustomSaveAs.Enabled = ( edOFCustom_.Text.Trim() != "" );
			mmOFCustomUndo.Enabled = ( edOFCustom_.CanUndo );
			mmOFCustomCut.Enabled = ( length != 0 );
			mmOFCustomCopy.Enabled = ( length != 0 );
			mmOFCustomPaste.Enabled = ( Clipboard.ContainsText() );
			mmOFCustomDelete.Enabled = ( length != 0 );
			mmOFCustomSelectAll.Enabled = ( start != 0 || length != edOFCustom_.Text.Length );
		}

		/// <summary>
		/// Saves the pin's trimmed custom expression as a new pre-built filter after three gates.
		/// First comes a case-insensitive duplicate check against the stored expressions, which the
		/// user may accept or cancel. Then a trial parse and evaluation against
		/// Settings.ResultCodes runs; any exception stops the save and shows the error. Finally a
		/// name dialog asks for the filter's name.
		/// </summary>
		private void mmOFCustomSaveAs_Click ( System.Object sender_, System.EventArgs e_ ) {
			TextBox edOFCustom_ = ( ( ( ContextMenuStrip ) ( ( ( ToolStripMenuItem ) sender_ ).Owner ) ).SourceControl as TextBox );

			for ( int outputPin_ = 0; outputPin_ < edOFCustoms.Length; outputPin_++ ) {
				if ( edOFCustoms[ outputPin_ ] == edOFCustom_ ) {
					// check to see if incoming filter already exists
					if ( Settings.Filters != null ) {
						int i;
						for ( i = 0; i < Settings.Filters.Length; i++ ) {
							if ( string.Compare( Settings.Filters[ i ].Expression , edOFCustoms[ outputPin_ ].Text.Trim() , true ) == 0 ) {
								break;
							}
						}
						if ( i < Settings.Filters.Length ) {
							if ( MDMessageBox.Show( string.Format( "Your custom expression \"{0}\" is identical to the one in the \"{1}\" pre-built rule.\n\nDo you still want to save this one?" , edOFCustoms[ outputPin_ ].Text.Trim() , Settings.Filters[ i ].Name ) , "Save as Pre-Built Rule" , MessageBoxButtons.YesNo , MessageBoxIcon.Question ) == DialogResult.No ) {
								return ;
							}
						}
					}

					// check to see if expression is valid before asking for its name to save
					try {
						MDBinaryEvaluator evaluator = new MDBinaryEvaluator( edOFCustoms[ outputPin_ ].Text.Trim() , Settings.ResultCodes );
						evaluator.Evaluate( Settings.ResultCodes );
					}
					catch ( Exception err_ ) {
						MDMessageBox.Show( string.Format( "Your custom expression \"{0}\" has an error: {1}\n\nOnly valid expressions may be Saved." , edOFCustoms[ outputPin_ ].Text.Trim() , err_.Message ) , "Save as Pre-Built Rule" , MessageBoxButtons.OK , MessageBoxIcon.Error );
						break;
					}

					// expression was valid, ask for the name
					MDFilterNameForm dlg_ = new MDFilterNameForm( Settings.Filters );

					// set the position
					Settings.SetWindowPos( dlg_, EVCSettings.eForms.FilterName );
					// On OK the filter is stored, every list is rebuilt and this pin's combobox
					// text is set to the new name. The null-sender refresh then updates every pin
					// from its current selection. The window position is saved after either
					// outcome.
					if ( dlg_.ShowDialog() == DialogResult.OK ) {
						// add new filter to Filters filter list
						Settings.AddFilter( dlg_.GetFilterName().Trim() , edOFCustoms[ outputPin_ ].Text.Trim() );
						PopulatePreBuiltRules();
						cbOFPreBuilts[ outputPin_ ].Text = dlg_.GetFilterName().Trim();
						cbPreBuilt_SelectedIndexChanged ( null, null ) ;
					}
					// save the position
					Settings.SaveWindowPos( dlg_, EVCSettings.eForms.FilterName );
					break;
				}
			}
		}

		/// <summary>
		/// This and the edit handlers below reach the TextBox through the clicked item's Owner menu
		/// and its SourceControl, so one menu serves all four custom boxes.
		/// </summary>
		private void mmOFCustomUndo_Click ( System.Object sender_, System.EventArgs e_ ) {
			TextBox edOFCustom_ = ( ( ( ContextMenuStrip ) ( ( ( ToolStripMenuItem ) sender_ ).Owner ) ).SourceControl as TextBox );

			edOFCustom_.Undo();
		}

		private void mmOFCustomCut_Click ( System.Object sender_, System.EventArgs e_ ) {
			TextBox edOFCustom_ = ( ( ( ContextMenuStrip ) ( ( ( ToolStripMenuItem ) sender_ ).Owner ) ).SourceControl as TextBox );

			edOFCustom_.Cut();
		}

		private void mmOFCustomCopy_Click ( System.Object sender_, System.EventArgs e_ ) {
			TextBox edOFCustom_ = ( ( ( ContextMenuStrip ) ( ( ( ToolStripMenuItem ) sender_ ).Owner ) ).SourceControl as TextBox );

			edOFCustom_.Copy();
		}

		private void mmOFCustomPaste_Click ( System.Object sender_, System.EventArgs e_ ) {
			TextBox edOFCustom_ = ( ( ( ContextMenuStrip ) ( ( ( ToolStripMenuItem ) sender_ ).Owner ) ).SourceControl as TextBox );

			edOFCustom_.Paste();
		}

		private void mmOFCustomDelete_Click ( System.Object sender_, System.EventArgs e_ ) {
			TextBox edOFCustom_ = ( ( ( ContextMenuStrip ) ( ( ( ToolStripMenuItem ) sender_ ).Owner ) ).SourceControl as TextBox );

			edOFCustom_.Clear();
		}

		private void mmOFCustomSelectAll_Click ( System.Object sender_, System.EventArgs e_ ) {
			TextBox edOFCustom_ = ( ( ( ContextMenuStrip ) ( ( ( ToolStripMenuItem ) sender_ ).Owner ) ).SourceControl as TextBox );

			edOFCustom_.SelectAll();
		}

		/// <summary>
		/// Finds the pin whose builder button was clicked and seeds the builder with that pin's
		/// current expression. The result is copied back only on OK, and the window position is
		/// stored after either outcome.
		/// </summary>
		private void bnOFCustom_Click ( System.Object sender_, System.EventArgs e_ ) {
			for ( int outputPin_ = 0; outputPin_ < bnOFCustoms.Length; outputPin_++ ) {
				if ( bnOFCustoms[ outputPin_ ] == sender_ ) {
					MDFilterBuilderForm dlg_ = new MDFilterBuilderForm( Settings.ResultCodes );

					dlg_.SetExpression( edOFCustoms [ outputPin_ ].Text );

					// set the position
					Settings.SetWindowPos( dlg_, EVCSettings.eForms.FilterBuilder );
					if ( dlg_.ShowDialog() == DialogResult.OK ) {
						edOFCustoms[ outputPin_ ].Text = dlg_.GetExpression();
					}
					// save the position
					Settings.SaveWindowPos( dlg_, EVCSettings.eForms.FilterBuilder );
					break;
				}
			}
		}

		/// <summary>
		/// Settings is passed by ref, so the dialog may replace the object, and every later line
		/// reads the possibly new instance. A variable license, when non-empty, takes precedence
		/// over the stored one. If the dialog was not accepted, the effective license is empty and
		/// the user refuses Community Edition mode, the method calls itself to reopen the dialog.
		/// The outer call still runs the steps below once the inner one returns.
		/// </summary>
		private void mmAdvancedConfiguration_Click ( System.Object sender_ , System.EventArgs e_ ) {
			AdvancedConfigurationForm dlg_ = new AdvancedConfigurationForm( ref Settings );

			// set the position
			Settings.SetWindowPos( dlg_, EVCSettings.eForms.AdvancedConfiguration );
			DialogResult dlgResult_ = dlg_.ShowDialog( this );

			string licStr_ = Settings.License;
			if ( !string.IsNullOrEmpty( Settings.VariableLicense ) ) {
				licStr_ = Settings.VariableLicense;
			}

			if ( dlgResult_ != DialogResult.OK && licStr_ == "" && ( MDMessageBox.Show( "Specified license is missing: Do you want to continue in Community Edition Mode?" , "Missing License" , MessageBoxButtons.YesNo , MessageBoxIcon.Error ) == DialogResult.No ) ) {
				mmAdvancedConfiguration_Click( null , null );
			}

			// toggle any special community labels
			ToggleCommunityLables( false );
			// Calling with false first and with true only in community mode means that leaving
			// community mode also resets the labels.
			if ( Settings.IsCommunityMode() ) {
				ToggleCommunityLables( true );
			}

			// test for the event handlers that check license
			cbInName_SelectedIndexChanged ( null, null ) ;
			cbAVInAddress_SelectedIndexChanged ( null, null ) ;
			cbGCInAddress_SelectedIndexChanged ( null, null ) ;
			cbPEInEmail_SelectedIndexChanged ( null, null ) ;
			cbPEInPhone_SelectedIndexChanged ( null, null ) ;
			// With a null sender this refreshes all four filter pins, so the community-mode
			// enabling matches the possibly changed settings.
			cbPreBuilt_SelectedIndexChanged( null, null );

			// save the position
			Settings.SaveWindowPos( dlg_, EVCSettings.eForms.AdvancedConfiguration );
		}

		/// <summary>
		/// Opens the advanced settings dialog modally, handing it the error through SetError before
		/// it is shown. It keeps the same window-position restore and save as
		/// mmAdvancedConfiguration_Click but has no license follow-up.
		/// </summary>
		private void SetAdvancedError ( MDSSISDataStore.ErrorInfo error_ ) {
			AdvancedConfigurationForm dlg_ = new AdvancedConfigurationForm( ref Settings );

			// set the position
			Settings.SetWindowPos( dlg_, EVCSettings.eForms.AdvancedConfiguration );
			dlg_.SetError( error_ );
			dlg_.ShowDialog();
			// save the position
			Settings.SaveWindowPos( dlg_, EVCSettings.eForms.AdvancedConfiguration );
		}

		/// <summary>
		/// Sets each menu item's check from the current option, so exactly one item in each group
		/// is ticked when the option equals one of the listed types, and none otherwise.
		/// </summary>
		private void SetMenuControlData () {
			mmDFTDT_STR.Checked = ( Data.Opts.OutputDataType == DataType.DT_STR ) ;
			mmDFTDT_TEXT.Checked = ( Data.Opts.OutputDataType == DataType.DT_TEXT ) ;
			mmDFTDT_WSTR.Checked = ( Data.Opts.OutputDataType == DataType.DT_WSTR ) ;
			mmDFTDT_NTEXT.Checked = ( Data.Opts.OutputDataType == DataType.DT_NTEXT ) ;

			mmLLFTDT_NUMERIC.Checked = ( Data.Opts.OutputLatLongDataType == DataType.DT_NUMERIC );
			mmLLFTDT_DECIMAL.Checked = ( Data.Opts.OutputLatLongDataType == DataType.DT_DECIMAL );
			mmLLFTDT_R4.Checked = ( Data.Opts.OutputLatLongDataType == DataType.DT_R4 );
			mmLLFTDT_R8.Checked = ( Data.Opts.OutputLatLongDataType == DataType.DT_R8 );
			mmLLFTDT_STR.Checked = ( Data.Opts.OutputLatLongDataType == DataType.DT_STR );
			mmLLFTDT_TEXT.Checked = ( Data.Opts.OutputLatLongDataType == DataType.DT_TEXT );
			mmLLFTDT_WSTR.Checked = ( Data.Opts.OutputLatLongDataType == DataType.DT_WSTR );
			mmLLFTDT_NTEXT.Checked = ( Data.Opts.OutputLatLongDataType == DataType.DT_NTEXT );
		}

		// default text fields
		private void mmDFTDT_STR_Click ( System.Object sender_ , System.EventArgs e_ ) {
			// Each handler stores the chosen type, applies it to Data's fields with
			// ChangeCharacterFieldType, then redraws the checks. The lat/long handlers below
			// follow the same order with ChangeNumericFieldType.
			Data.Opts.OutputDataType = DataType.DT_STR ;
			Data.ChangeCharacterFieldType ( Data.Opts.OutputDataType );
			SetMenuControlData ();
		}
		private void mmDFTDT_TEXT_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputDataType = DataType.DT_TEXT ;
			Data.ChangeCharacterFieldType ( Data.Opts.OutputDataType );
			SetMenuControlData ();
		}
		private void mmDFTDT_WSTR_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputDataType = DataType.DT_WSTR ;
			Data.ChangeCharacterFieldType ( Data.Opts.OutputDataType );
			SetMenuControlData ();
		}
		private void mmDFTDT_NTEXT_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputDataType = DataType.DT_NTEXT ;
			Data.ChangeCharacterFieldType ( Data.Opts.OutputDataType );
			SetMenuControlData ();
		}

        private void mmLLFTDT_NUMERIC_Click( System.Object sender_, System.EventArgs e_ ) {
            Data.Opts.OutputLatLongDataType = DataType.DT_NUMERIC;
            Data.ChangeNumericFieldType( Data.Opts.OutputLatLongDataType );
            SetMenuControlData();
        }
		private void mmLLFTDT_DECIMAL_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputLatLongDataType = DataType.DT_DECIMAL ;
			Data.ChangeNumericFieldType ( Data.Opts.OutputLatLongDataType );
			SetMenuControlData ();
		}
		private void mmLLFTDT_R4_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputLatLongDataType = DataType.DT_R4 ;
			Data.ChangeNumericFieldType ( Data.Opts.OutputLatLongDataType );
			SetMenuControlData ();
		}
		private void mmLLFTDT_R8_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputLatLongDataType = DataType.DT_R8 ;
			Data.ChangeNumericFieldType ( Data.Opts.OutputLatLongDataType );
			SetMenuControlData ();
		}
		private void mmLLFTDT_STR_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputLatLongDataType = DataType.DT_STR ;
			Data.ChangeNumericFieldType ( Data.Opts.OutputLatLongDataType );
			SetMenuControlData ();
		}
		private void mmLLFTDT_TEXT_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputLatLongDataType = DataType.DT_TEXT ;
			Data.ChangeNumericFieldType ( Data.Opts.OutputLatLongDataType );
			SetMenuControlData ();
		}
		private void mmLLFTDT_WSTR_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputLatLongDataType = DataType.DT_WSTR ;
			Data.ChangeNumericFieldType ( Data.Opts.OutputLatLongDataType );
			SetMenuControlData ();
		}
		private void mmLLFTDT_NTEXT_Click ( System.Object sender_ , System.EventArgs e_ ) {
			Data.Opts.OutputLatLongDataType = DataType.DT_NTEXT ;
			Data.ChangeNumericFieldType ( Data.Opts.OutputLatLongDataType );
			SetMenuControlData ();
		}

		/// <summary>
		/// Rebuilds both recently-used menus from Settings and wires each item to its click
		/// handler; the save and open handlers call it after adding a file to the list.
		/// </summary>
		private void UpdateRecentlyUsedMenus () {
			// update recently used cfg files
			Settings.UpdateRecentlyUsedCfgFileMenu( mmRecentCfg , new System.EventHandler( this.mmRecentCfg_Click ) );

			// update recently used dsn sources
			Settings.UpdateRecentlyUsedDSNSourcesMenu( mmRecentDSN , new System.EventHandler( this.mmRecentDSN_Click ) );
		}

		private void mmHelpContents_Click ( System.Object sender_ , System.EventArgs e_ ) {
			System.Diagnostics.Process.Start( MDHelpUrlsLoc.ContactVerifyHtm );
		}
		private void mmHelpWebSite_Click ( System.Object sender_ , System.EventArgs e_ ) {
			System.Diagnostics.Process.Start( MDHelpUrlsLoc.NorviraDataHtm );
		}
		private void mmHelpAbout_Click ( System.Object sender_ , System.EventArgs e_ ) {
			AboutForm dlg_ = new AboutForm( Settings );

			// set window position
			Settings.SetWindowPos( dlg_, EVCSettings.eForms.About );
			dlg_.ShowDialog();
			// save window position
			Settings.SaveWindowPos( dlg_, EVCSettings.eForms.About );
		}

		/// <summary>
		/// GetControlData runs only after a file is chosen, so cancelling leaves Data unchanged.
		/// Only a successful save adds the file to the recent list.
		/// </summary>
		private void cmdSaveCfg_Click ( System.Object sender_ , System.EventArgs e_ ) {
			System.Windows.Forms.SaveFileDialog dlg_ = new System.Windows.Forms.SaveFileDialog();

			dlg_.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*" ;
			if ( dlg_.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
				GetControlData();
				if ( Data.SaveToXml( dlg_.FileName ) ) {
					MDMessageBox.Show( string.Format( "{0} successfully saved." , dlg_.FileName ) , "Save as .cfg File" , MessageBoxButtons.OK , MessageBoxIcon.Information );
					Settings.AddCfgFile( dlg_.FileName );
					UpdateRecentlyUsedMenus();
				}
				else {
					MDMessageBox.Show( string.Format( "Unable to save {0}." , dlg_.FileName ) , "Save as .cfg File" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				}
			}
		}
		/// <summary>
		/// On a successful load, SetControlData pushes the loaded Data into the controls before the
		/// success message appears. A failed load leaves the controls untouched and keeps the file
		/// out of the recent list.
		/// </summary>
		private void cmdOpenCfg_Click ( System.Object sender_ , System.EventArgs e_ ) {
			System.Windows.Forms.OpenFileDialog dlg_ = new System.Windows.Forms.OpenFileDialog();

			dlg_.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*" ;
			if ( dlg_.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
				if ( Data.LoadFromXml( dlg_.FileName ) ) {
					SetControlData();
					MDMessageBox.Show( string.Format( "{0} successfully loaded." , dlg_.FileName ) , "Open .cfg File" , MessageBoxButtons.OK , MessageBoxIcon.Information );
					Settings.AddCfgFile( dlg_.FileName );
					UpdateRecentlyUsedMenus();
				}
				else {
					MDMessageBox.Show( string.Format( "{0} could not be loaded." , dlg_.FileName ) , "Open .cfg File" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				}
			}
		}
	}
}
