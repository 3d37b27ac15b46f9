/*
 * Base form for SSIS component editors that prepares field combo boxes, moves field settings
 * between those controls and MDSSISDataStore input and output fields, and opens a help PDF. Each
 * FieldInfo pairs a field combo box with an optional data type combo box and size spinner, and
 * every InitializeFieldObjects overload loads allowed data types, a default DT_STR type, size
 * settings and a column list into each field. SetFieldControlData writes stored names, types and
 * sizes into the controls, and GetFieldControlData reads them back. The type is written as its
 * enum name, which GetFieldControlData parses back into a DataType.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace QuadeVik
{
    public class MDSSISForm : MDForm
    {
        // =================================================
        // Constructor
        // =================================================
        public MDSSISForm()
        {
        }

        /// <summary>
        /// Uses the caller's allowed types, but the default type is DT_STR whatever
        /// allowedDataTypes holds.
        /// </summary>
        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, DataType[] allowedDataTypes, IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            for(int i = 0; i < fieldInfo_.Length; i++)
            {
                fieldInfo_[i].Field.SetAllowedDataTypes(allowedDataTypes);
                    
                // The data type combo is optional, and the two-argument FieldInfo constructors
                // leave it null; in that case the field gets no data type control.
                if(fieldInfo_[i].DataType != null)
                {
                    fieldInfo_[i].Field.SetDataTypeControl(fieldInfo_[i].DataType);
                }

                fieldInfo_[i].Field.SetDefaultDataType(DataType.DT_STR);
                // Size may be null, since several FieldInfo constructors set it so, and it is
                // passed on unchanged.
                fieldInfo_[i].Field.SetSizeControl(fieldInfo_[i].Size);
                fieldInfo_[i].Field.SetDefaultSize(fieldInfo_[i].DefaultSize);
                fieldInfo_[i].Field.SetFieldList(virtualColumns_);
            }
        }

        /// <summary>
        /// Same steps as the overload above, but the allowed types are fixed to the four string
        /// types DT_STR, DT_TEXT, DT_WSTR and DT_NTEXT.
        /// </summary>
        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            for(int i = 0; i < fieldInfo_.Length; i++)
            {
                fieldInfo_[i].Field.SetAllowedDataTypes(new DataType[] { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT });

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
        /// Sets up each field on the calling thread and waits until all of them have signalled.
        /// </summary>
        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, List<FieldColumns> fieldList)
        {
            // A null fieldInfo_ throws here, before any event is created.
            int            count       = fieldInfo_.Length;
            // One event per field, so the caller can wait for each field on its own.
            AutoResetEvent[] resetEvents = new AutoResetEvent[count];

            for(int i = 0; i < count; i++)
            {
                resetEvents[i] = new AutoResetEvent(false);
                // Every field gets the same fieldList reference, but each field has its own event.
                ThreadArgs t   = new ThreadArgs(fieldInfo_[i], fieldList, resetEvents[i]);
                InitializeFieldControls(t);
            }

            // Blocks until every field has signalled, so all field controls are set up
            // when this method returns. An empty fieldInfo_ array returns at once. If a field
            // throws before its Set, the exception leaves this method before the wait.
            foreach(AutoResetEvent resetEvent in resetEvents)
            {
                resetEvent.WaitOne();
            }
        }
        /// <summary>
        /// Runs on the thread that owns the WinForms controls. It must reach the
        /// final Set, because the caller waits on that event.
        /// </summary>
        private void InitializeFieldControls(object thrdargs)
        {
            // Unboxes the ThreadArgs struct; any other argument type throws InvalidCastException.
            ThreadArgs t  = (ThreadArgs)thrdargs;
            FieldInfo  fi = t.FieldInfo;

            fi.Field.SetAllowedDataTypes(new DataType[] { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT });

            if(fi.DataType != null)
            {
                fi.Field.SetDataTypeControl(fi.DataType);
            }

            fi.Field.SetDefaultDataType(DataType.DT_STR);
            fi.Field.SetSizeControl(fi.Size);
            fi.Field.SetDefaultSize(fi.DefaultSize);
            // Unlike the other overloads, the column list here is a List<FieldColumns>, not an
            // SSIS virtual input column collection.
            fi.Field.SetFieldList(t.FieldList);

            // Each event starts unsignalled and auto-resets, so this Set lets exactly one WaitOne
            // in the caller pass. Because the call is synchronous, the event is already set by the
            // time the caller waits.
            t.EventStatus.Set();
        }

        /// <summary>
        /// A value type, so passing a FieldInfo copies the struct, but the control references
        /// inside it still point at the same controls.
        /// </summary>
        protected struct FieldInfo
        {
            public MDFieldComboBox Field;
            public ComboBox        DataType;
            public NumericUpDown   Size;
            public int             DefaultSize;
            public string          Control;
    
            /// <summary>
            /// Constructors that omit them leave DataType and Size null, DefaultSize 0 and Control
            /// as an empty string.
            /// </summary>
            public FieldInfo(MDFieldComboBox field_)
            {
                Field       = field_;
                DataType    = null;
                Size        = null;
                DefaultSize = 0;
                Control     = "";
            }

            public FieldInfo(MDFieldComboBox field_, string control_)
            {
                Field       = field_;
                DataType    = null;
                Size        = null;
                DefaultSize = 0;
                Control     = control_;
            }

            public FieldInfo(MDFieldComboBox field_, ComboBox dataType_, NumericUpDown size_, int defaultSize_)
            {
                Field       = field_;
                DataType    = dataType_;
                Size        = size_;
                DefaultSize = defaultSize_;
                Control     = "";
            }

            public FieldInfo(MDFieldComboBox field_, ComboBox dataType_, NumericUpDown size_, int defaultSize_, string control_)
            {
                Field       = field_;
                DataType    = dataType_;
                Size        = size_;
                DefaultSize = defaultSize_;
                Control     = control_;
            }
        }

        protected struct ThreadArgs
        {
            public FieldInfo       FieldInfo;
            public List<FieldColumns>  FieldList;
            public AutoResetEvent  EventStatus;

            public ThreadArgs(FieldInfo fieldinfo_, List<FieldColumns> fieldList_, AutoResetEvent eventstatus_)
            {
                FieldInfo   = fieldinfo_;
                FieldList   = fieldList_;
                EventStatus = eventstatus_;
            }
        }

        protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.InputField inputField_)
        {
            // Input fields carry only a name, so no type or size control is touched.
            field_.Field.Text = inputField_.FieldName;
        }

        protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.OutputField outputField_)
        {
            field_.Field.Text = outputField_.FieldName;

            if(field_.DataType != null)
            {
                // Writes the enum name, for example DT_WSTR becomes "DT_WSTR", which
                // GetFieldControlData later turns back into a DataType with Enum.Parse.
                field_.DataType.Text = outputField_.DataType.ToString();
            }

            if(field_.Size != null)
            {
                // NumericUpDown throws ArgumentOutOfRangeException if Size lies outside the
                // control's Minimum to Maximum range.
                field_.Size.Value = outputField_.Size;
            }
        }

        // =================================================
        // GetControl
        //   Copy fields from form's controls into OutputInfo_.
        // =================================================
        protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.InputField inputField_)
        {
            // The name is cleared first, so it stays empty when the text is blank, begins with '['
            // or IsSpecialField returns true. For example, "Col1" is kept but "[x]" gives "".
            inputField_.FieldName = "";

            // The Length test must come before Text[0], or empty text would throw
            // IndexOutOfRangeException.
            if(!field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[')
            {
                inputField_.FieldName = field_.Field.Text;
            }
        }

        protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.OutputField outputField_)
        {
            // Only the name is reset, so when the field is skipped, DataType and Size keep
            // whatever values outputField_ already had.
            outputField_.FieldName = "";

            if(!field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[')
            {
                outputField_.FieldName = field_.Field.Text;

                if (field_.DataType != null)
                {
                    // Enum.Parse is case-sensitive here and throws ArgumentException when the
                    // combo text, such as an empty string, is not a DataType name.
                    outputField_.DataType = (DataType)Enum.Parse(typeof(DataType), field_.DataType.Text);
                }

                if(field_.Size != null)
                {
                    // The decimal value is cast to int, which drops any fractional part, so 12.7
                    // becomes 12.
                    outputField_.Size = (int)field_.Size.Value;
                }
            }
        }

        // =================================================
        // OpenHelpFile
        //   Start a user's machine's .pdf reader to display the help file.
        // =================================================
        public bool OpenHelpFile(ref string helpFile_, string fileName_)
        {
            // helpFile_ is passed by ref, so a path the user picks in the dialog replaces the
            // caller's value.
            if(File.Exists(helpFile_) == false)
            {
                if(MDMessageBox.Show(String.Format("{0} cannot be found. Would you like to try to locate it?", fileName_), "Help File Not Found", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }

                OpenFileDialog fd = new OpenFileDialog();
                // Forward slashes are turned into backslashes so the dialog starts from the stored
                // path in Windows form.
                fd.FileName       = helpFile_.Replace('/', '\\');
                fd.Filter         = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";

                if(fd.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                helpFile_ = fd.FileName;
            }

            Process p = new Process();
            // Shell execution with the "open" verb hands the PDF to whatever application the
            // system associates with the file. If none is associated, Start throws.
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.Verb            = "open";
            p.StartInfo.FileName        = helpFile_;
            p.Start();
            // Returns as soon as the viewer process has started, without waiting for it to exit.
            return true;
        }
    }
}
