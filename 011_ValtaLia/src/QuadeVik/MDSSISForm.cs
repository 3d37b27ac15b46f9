/*
 * Supplies SSIS component editor forms with shared helpers for field-picker controls. FieldInfo
 * bundles a picker with its optional data-type and size controls. The InitializeFieldObjects
 * overloads give each picker its allowed types, a default type of DT_STR, its size control and the
 * list of columns to offer. The Set and Get pairs copy names, types and sizes between those
 * controls and InputField or OutputField records. OpenHelpFile opens a help document through the
 * shell, first asking the user to locate it if the given path does not exist.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.Drawing;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;
using MDSSISDataStore;
using System.IO;
using System.Collections.Generic;
using System.Threading;

namespace QuadeVik
{
	/// <summary>
	/// Plain value record of a column's name, SSIS data type and size, used as the column list fed
	/// to pickers by the List-based InitializeFieldObjects.
	/// </summary>
	public struct FieldColumns
	{
		public string FieldName;
		public DataType DataType;
		public int Size;

		public FieldColumns(string fieldName_, DataType dataType_, int size_)
		{
			FieldName = fieldName_;
			DataType = dataType_;
			Size = size_;
		}
	}

	public class MDSSISForm : MDForm
	{
		/// <summary>
		/// Value type, but its members are control references, so a copy passed to a helper still
		/// changes the same controls. DataType and Size are null when a field has no type or size
		/// control, and every helper checks for that before using them.
		/// </summary>
		protected struct FieldInfo
		{
			public MDFieldComboBox		Field;
			public 	ComboBox			DataType;
			public  NumericUpDown		Size;
			public  int					DefaultSize;
			public	string				Control;

			public FieldInfo(MDFieldComboBox field_)
			{
				Field = field_;
				DataType = null;
				Size = null;
				DefaultSize = 0;
				Control = "";
			}

			public FieldInfo(MDFieldComboBox field_, string control_)
			{
				Field = field_;
				DataType = null;
				Size = null;
				DefaultSize = 0;
				Control = control_;
			}

			public FieldInfo(MDFieldComboBox field_, ComboBox dataType_, NumericUpDown size_, int defaultSize_)
			{
				Field = field_;
				DataType = dataType_;
				Size = size_;
				DefaultSize = defaultSize_;
				Control = "";
			}

			public FieldInfo(MDFieldComboBox field_, ComboBox dataType_, NumericUpDown size_, int defaultSize_, string control_)
			{
				Field = field_;
				DataType = dataType_;
				Size = size_;
				DefaultSize = defaultSize_;
				Control = control_;
			}
		}

		/// <summary>
		/// Carries one picker, the shared column list and that picker's own event into
		/// InitializeFieldControls, which receives it as object.
		/// </summary>
		protected struct ThreadArgs
		{
			public FieldInfo					FieldInfo;
			public List<FieldColumns>		FieldList;
			public AutoResetEvent		EventStatus;

			public ThreadArgs(FieldInfo fieldinfo_, List<FieldColumns> fieldList_, AutoResetEvent eventstatus_)
			{
				this.FieldInfo = fieldinfo_;
				FieldList = fieldList_;
				EventStatus = eventstatus_;
			}
		}

		public MDSSISForm()
		{
		}

		
		protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, DataType[] allowedDataTypes, IDTSVirtualInputColumnCollection100 virtualColumns_)
		{
			for(int i = 0; i < fieldInfo_.Length; ++i)
			{
				// The caller's type list replaces the four fixed string types used by the other
				// overloads; the default type is DT_STR in both cases.
				fieldInfo_[i].Field.SetAllowedDataTypes(allowedDataTypes);

				if(fieldInfo_[i].DataType != null)
				{
					fieldInfo_[i].Field.SetDataTypeControl(fieldInfo_[i].DataType);
				}
				fieldInfo_[i].Field.SetDefaultDataType(DataType.DT_STR);

				fieldInfo_[i].Field.SetSizeControl(fieldInfo_[i].Size);
				fieldInfo_[i].Field.SetDefaultSize(fieldInfo_[i].DefaultSize);
				fieldInfo_[i].Field.SetFieldList(virtualColumns_);
			}
		}

		protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, IDTSVirtualInputColumnCollection100 virtualColumns_)
		{
			for(int i = 0; i < fieldInfo_.Length; ++i)
			{
				// Restricts the picker to the four string types DT_STR, DT_TEXT, DT_WSTR and
				// DT_NTEXT.
				fieldInfo_[i].Field.SetAllowedDataTypes(new DataType[]{DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT});

				if(fieldInfo_[i].DataType != null)
				{
					fieldInfo_[i].Field.SetDataTypeControl(fieldInfo_[i].DataType);
				}
				fieldInfo_[i].Field.SetDefaultDataType(DataType.DT_STR);

				fieldInfo_[i].Field.SetSizeControl(fieldInfo_[i].Size);
				fieldInfo_[i].Field.SetDefaultSize(fieldInfo_[i].DefaultSize);
				fieldInfo_[i].Field.SetFieldList(virtualColumns_);
			}
		}

		/// <summary>
		/// Fills pickers on the UI thread and blocks until every one has signalled its
		/// event.
		/// </summary>
		protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, List<FieldColumns> fieldList)
		{
			int numLoops = fieldInfo_.Length;

			AutoResetEvent[] eventStatus = new AutoResetEvent[numLoops]; 

			// InitializeFieldControls runs synchronously here, one picker after another, and sets
			// its event before returning. By the time the wait loop starts, every event is
			// therefore already signalled.
			for(int i = 0; i < numLoops; ++i)
			{
				eventStatus[i] = new AutoResetEvent(false);
				ThreadArgs thrdargs = new ThreadArgs(fieldInfo_[i], fieldList, eventStatus[i]);

				// The struct is boxed here, so each call gets its own copy of the arguments.
				InitializeFieldControls(thrdargs);
			}

			// An AutoResetEvent resets as WaitOne returns, so each event can be waited on only
			// once per Set.
			foreach( AutoResetEvent ev in eventStatus)
				ev.WaitOne();
		}

		/// <summary>
		/// UI thread body for one picker; it sets the event only after the last call, so an
		/// exception leaves InitializeFieldObjects before its wait.
		/// </summary>
		private void InitializeFieldControls(object thrdargs)
		{
			ThreadArgs args = (ThreadArgs)thrdargs;
			FieldInfo fieldInfo = args.FieldInfo;

			fieldInfo.Field.SetAllowedDataTypes(new DataType[]{DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT});

			if(fieldInfo.DataType != null)
			{
				fieldInfo.Field.SetDataTypeControl(fieldInfo.DataType);
			}
			fieldInfo.Field.SetDefaultDataType(DataType.DT_STR);

			fieldInfo.Field.SetSizeControl(fieldInfo.Size);
			fieldInfo.Field.SetDefaultSize(fieldInfo.DefaultSize);
			fieldInfo.Field.SetFieldList(args.FieldList);
			args.EventStatus.Set();
		}

		protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.InputField inputField_)
		{
			//We are dealing with an existing column.
			field_.Field.Text = inputField_.FieldName; 
		}

		protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.OutputField outputField_)
		{
			//We are dealing with an existing column.
			field_.Field.Text = outputField_.FieldName; 
			if(field_.DataType != null)
			{
				// Writes the enum name, which is the form GetFieldControlData later parses back
				// with Enum.Parse.
				field_.DataType.Text = outputField_.DataType.ToString(); 
			}
			if(field_.Size != null)
			{
				// NumericUpDown.Value throws if Size lies outside the control's Minimum and
				// Maximum.
				field_.Size.Value = outputField_.Size; 
			}
		}

		protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.InputField inputField_)
		{
			// The name is cleared first, so a special field, empty text or text beginning with '['
			// all produce an empty name; for example, '[x]' gives "".
			inputField_.FieldName = ""; 
			if(!field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[')
			{
				inputField_.FieldName = field_.Field.Text; 
			}
		}

		protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.OutputField outputField_)
		{
			// Type and size are written only when a name is taken; otherwise they keep whatever
			// values the record already held.
			outputField_.FieldName = ""; 
			if(!field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[')
			{
				outputField_.FieldName = field_.Field.Text; 
				if(field_.DataType != null)
				{
					// Enum.Parse throws if the combo text is not a DataType member name.
					outputField_.DataType = (DataType)Enum.Parse(typeof(DataType) ,field_.DataType.Text); 
				}
				if(field_.Size != null)
				{
					// The cast truncates the decimal value toward zero; for example, 50.7 becomes
					// 50.
					outputField_.Size = (int)field_.Size.Value; 
				}
			}
		}


		/// <summary>
		/// helpFile_ is passed by ref so that a path picked in the dialog is handed back to the
		/// caller. Returns false if the user declines to search or cancels the dialog.
		/// </summary>
		public bool OpenHelpFile (ref string helpFile_, string fileName_)
		{
			if(System.IO.File.Exists(helpFile_) == false)
			{
				if( MDMessageBox.Show(string.Format("{0} cannot be found. Would you like to try to locate it?", fileName_ ), "Help File Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
	                return false;
				}

				OpenFileDialog ofd = new OpenFileDialog();
				// Seeds the dialog with the missing path, turning forward slashes into
				// backslashes; for example, 'docs/help.pdf' becomes 'docs\help.pdf'.
				ofd.FileName = helpFile_.Replace('/', '\\');
				ofd.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
				if(ofd.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				else
				{
					helpFile_ = ofd.FileName;
				}
			}
    		// UseShellExecute with the open verb hands the file to the program the system
    		// associates with its extension. The method returns without waiting for that program
    		// to finish.
    		Process proc = new System.Diagnostics.Process();
			proc.StartInfo.UseShellExecute = true;
			proc.StartInfo.Verb = "open";
			proc.StartInfo.FileName = helpFile_;
			proc.Start();

			return true;
		}
	}
}
