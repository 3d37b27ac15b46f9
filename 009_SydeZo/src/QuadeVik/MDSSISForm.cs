/*
 * Extends the gradient, balloon-tip form with helpers for SSIS editor dialogs that bind
 * MDFieldComboBox controls to an optional data-type combo box and size spinner. A form describes
 * each field with a FieldInfo and passes the array to one of the InitializeFieldObjects overloads,
 * which set the allowed types, the defaults and the list of available columns. SetFieldControlData
 * and GetFieldControlData then move values between those controls and MDSSISDataStore input and
 * output fields. OpenHelpFile opens a help document through the shell, and lets the user browse
 * for it when the given path does not exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Threading;
using System.IO;

namespace QuadeVik
{
    public class MDSSISForm : MDForm
    {
        /// <summary>
        /// Groups a field combo box with its companion controls. DataType and Size may stay null,
        /// and the later setters check for that. Control is an empty string unless a constructor
        /// that takes it is used.
        /// </summary>
        protected struct FieldInfo
        {
            public MDFieldComboBox Field;
            public ComboBox DataType;
            public NumericUpDown Size;
            public int DefaultSize;
            public string Control;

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

            public FieldInfo( MDFieldComboBox field_, ComboBox dataType_, NumericUpDown size_, int defaultSize_, string control_ )
            {
                Field = field_;
                DataType = dataType_;
                Size = size_;
                DefaultSize = defaultSize_;
                Control = control_;
            }
        }

        /// <summary>
        /// Each entry gets the caller's list of allowed data types and the component's virtual
        /// input columns. The default data type is fixed to DT_STR whatever the allowed list holds,
        /// and a null DataType control is not attached.
        /// </summary>
        protected void InitializeFieldObjects( FieldInfo[] fieldInfo_, DataType[] allowedDataTypes, IDTSVirtualInputColumnCollection100 virtualColumns_ )
        {
            for (int i = 0; i < fieldInfo_.Length; i++)
            {
                fieldInfo_[i].Field.SetAllowedDataTypes( allowedDataTypes );
                if ( fieldInfo_[i].DataType != null )
                {
                    fieldInfo_[i].Field.SetDataTypeControl( fieldInfo_[i].DataType );
                }
                fieldInfo_[i].Field.SetDefaultDataType( DataType.DT_STR );
                // Size is passed even when null, so the field combo box receives whatever size
                // control the FieldInfo carries, or none.
                fieldInfo_[i].Field.SetSizeControl( fieldInfo_[i].Size );
                fieldInfo_[i].Field.SetDefaultSize( fieldInfo_[i].DefaultSize );
                fieldInfo_[i].Field.SetFieldList( virtualColumns_ );
            }
        }

        /// <summary>
        /// Does the same steps as the overload above, but the allowed types are fixed to the four
        /// string types DT_STR, DT_TEXT, DT_WSTR and DT_NTEXT.
        /// </summary>
        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            for (int i = 0; i < fieldInfo_.Length; i++)
            {
                fieldInfo_[i].Field.SetAllowedDataTypes(new DataType[] { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT });
                if (fieldInfo_[i].DataType != null)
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
        /// Each field is set up on the calling thread, and the call blocks until every one has
        /// signalled its event, so all fields are ready on return. Empty input returns at once.
        /// </summary>
        protected void InitializeFieldObjects( FieldInfo[] fieldInfo_, List<FieldColumns> fieldList  )
        {
            int i, size = fieldInfo_.Length;
            // Creates one event per field. An empty array creates none, so the wait loop below
            // does nothing.
            AutoResetEvent[] events = new AutoResetEvent[size];
            for ( i = 0; i < size; ++i )
            {
                events[i] = new AutoResetEvent(false);
                ThreadArgs thrdargs = new ThreadArgs(fieldInfo_[i], fieldList, events[i]);
                // The call runs synchronously, so its event is already set by the time the loop
                // reaches WaitOne. An AutoResetEvent stays signalled until one wait consumes it,
                // so each WaitOne returns at once.
                InitializeFieldControls(thrdargs);
            }

            foreach ( AutoResetEvent anEvent in events )
            {
                anEvent.WaitOne();
            }
            
        }

        /// <summary>
        /// Struct to Hold the ThreadArgs
        /// </summary>
        protected struct ThreadArgs
        {
            public FieldInfo FieldInfo;
            public List<FieldColumns> FieldList;
            public AutoResetEvent EventStatus;

            public ThreadArgs(FieldInfo fieldinfo_, List<FieldColumns> fieldList_, AutoResetEvent eventstatus_)
            {
                this.FieldInfo = fieldinfo_;
                this.FieldList = fieldList_;
                this.EventStatus = eventstatus_;
            }
        }
        /// <summary>
        /// Will initialize the Field Control with the information from the thread 
        /// </summary>
        private void InitializeFieldControls( object thrdargs )
        {
            // Unboxes the argument into a copy of the struct. The controls it refers to are still
            // the form's own, so the setters act on them.
            ThreadArgs args = (ThreadArgs)thrdargs;
            FieldInfo fieldInfo = args.FieldInfo;
            
            fieldInfo.Field.SetAllowedDataTypes(new DataType[] { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT });
            if (fieldInfo.DataType != null)
            {
                fieldInfo.Field.SetDataTypeControl(fieldInfo.DataType);
            }
 	        fieldInfo.Field.SetDefaultDataType( DataType.DT_STR );
 	        fieldInfo.Field.SetSizeControl( fieldInfo.Size );
 	        fieldInfo.Field.SetDefaultSize( fieldInfo.DefaultSize );
 	        fieldInfo.Field.SetFieldList( args.FieldList );

            // Must stay the last step; an exception above leaves InitializeFieldObjects before
            // its wait.
            args.EventStatus.Set();
 	        
        }

        /// <summary>
        /// Shows only the name for an input field, because an input field has no type or size
        /// controls to fill.
        /// </summary>
        protected void SetFieldControlData( FieldInfo field_, MDSSISDataStore.InputField inputField_ )
        {
            field_.Field.Text = inputField_.FieldName;
        }

        protected void SetFieldControlData( FieldInfo field_, MDSSISDataStore.OutputField outputField_ )
        {
            field_.Field.Text = outputField_.FieldName;
            if ( field_.DataType != null )
            {
                // Writes the enum member name, which is the same text that GetFieldControlData
                // later parses back into a DataType.
                field_.DataType.Text = outputField_.DataType.ToString();
            }
            if ( field_.Size != null )
            {
                // Converts the stored size to decimal for the spinner. A value outside the
                // spinner's Minimum..Maximum range makes the Value setter throw.
                field_.Size.Value = (decimal)outputField_.Size;
            }
        }

        protected void GetFieldControlData( FieldInfo field_, ref MDSSISDataStore.InputField inputField_ )
        {
            // Clears the name first, so a special field, an empty box or text starting with '['
            // all come back as an empty name.
            inputField_.FieldName = "";
            if ( !field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[' )
            {
                inputField_.FieldName = field_.Field.Text;
            }
        }

        protected void GetFieldControlData( FieldInfo field_, ref MDSSISDataStore.OutputField outputField_ )
        {
            // Clears the name first for the same reasons. When the text is rejected, DataType and
            // Size keep the values the struct already had.
            outputField_.FieldName = "";
            if ( !field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[' )
            {
                outputField_.FieldName = field_.Field.Text;
                if ( field_.DataType != null )
                {
                    // The combo box text must match a DataType member name such as DT_STR exactly,
                    // otherwise Enum.Parse throws ArgumentException.
                    outputField_.DataType = (DataType)Enum.Parse( typeof( DataType ), field_.DataType.Text );
                }
                if ( field_.Size != null )
                {
                    // Casting the decimal spinner value truncates it toward zero, so 12.7 becomes
                    // 12.
                    outputField_.Size = (int)field_.Size.Value;
                }
            }
        }

        /// <summary>
        /// Returns false when the user declines to search or cancels the dialog. When the user
        /// picks a file, helpFile_ is replaced through ref so the caller keeps the new path.
        /// </summary>
        public bool OpenHelpFile(ref string helpFile_, string fileName_)
        {
            if (!File.Exists(helpFile_))
            {
                if (MDMessageBox.Show( String.Format("{0} cannot be found. Would you like to try to locate it?", fileName_),
                    "Help File Not Found",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }

                OpenFileDialog dlg = new OpenFileDialog();
                // Turns forward slashes into backslashes so the dialog starts from a Windows-style
                // path.
                dlg.FileName = helpFile_.Replace('/','\\');
                dlg.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                helpFile_ = dlg.FileName;
            }

            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            // Shell execution with the open verb hands the file to the application registered for
            // its extension, such as a PDF viewer.
            processStartInfo.UseShellExecute = true;
            processStartInfo.Verb = "open";
            processStartInfo.FileName = helpFile_;
            Process process = new Process();
            process.StartInfo = processStartInfo;
            process.Start();
            // True only means the process was started; the method does not wait for it.
            return true;
        }
    }
}
