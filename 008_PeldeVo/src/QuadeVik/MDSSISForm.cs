/*
 * Adds helpers for dialogs that map component columns to form controls. A FieldInfo bundles a
 * field combo box with an optional data-type combo box and size spinner. The
 * InitializeFieldObjects overloads give each field its allowed data types, a DT_WSTR default type,
 * a default size and the columns it can choose from. The Set and Get field methods copy names,
 * plus type and size for output fields, between those controls and MDSSISDataStore field records.
 * OpenHelpFile opens a help document through the shell and asks the user to locate it first if the
 * path does not exist.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Threading;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace QuadeVik
{
    public class MDSSISForm : MDForm
    {
        /// <summary>
        /// DataType and Size may be null for fields without type or size controls, and every use of
        /// DataType below checks for null first. The constructors that take neither control leave
        /// DefaultSize at 0.
        /// </summary>
        protected struct FieldInfo
        {
            public MDFieldComboBox Field;
            public ComboBox DataType;
            public NumericUpDown Size;
            public int DefaultSize;
            public string Control;   // Which form this field gets added to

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

        public MDSSISForm() : base()
        {
        }

        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, DataType[] allowedDataTypes, IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            for (int i = 0; i < fieldInfo_.Length; i++)
            {
                fieldInfo_[i].Field.SetAllowedDataTypes(allowedDataTypes);
                if (fieldInfo_[i].DataType != null)
                    fieldInfo_[i].Field.SetDataTypeControl(fieldInfo_[i].DataType);
                fieldInfo_[i].Field.SetDefaultDataType(DataType.DT_WSTR);
                fieldInfo_[i].Field.SetSizeControl(fieldInfo_[i].Size);
                fieldInfo_[i].Field.SetDefaultSize(fieldInfo_[i].DefaultSize);
                fieldInfo_[i].Field.SetFieldList(virtualColumns_);
            }
        }

        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            for (int i = 0; i < fieldInfo_.Length; i++)
            {
                // This overload accepts only the four string and text types, Unicode and
                // non-Unicode.
                fieldInfo_[i].Field.SetAllowedDataTypes(new DataType[] {DataType.DT_WSTR, DataType.DT_NTEXT, DataType.DT_STR, DataType.DT_TEXT});
                if (fieldInfo_[i].DataType != null)
                    fieldInfo_[i].Field.SetDataTypeControl(fieldInfo_[i].DataType);
                fieldInfo_[i].Field.SetDefaultDataType(DataType.DT_WSTR);
                fieldInfo_[i].Field.SetSizeControl(fieldInfo_[i].Size);
                fieldInfo_[i].Field.SetDefaultSize(fieldInfo_[i].DefaultSize);
                fieldInfo_[i].Field.SetFieldList(virtualColumns_);
            }
        }

        /// <summary>
        /// Each field is set up on the calling thread, and the method blocks until every one has
        /// signalled its event. An empty array returns at once.
        /// </summary>
        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, List<FieldColumns> fieldList)
        {
            // Each event starts unsignalled and is set at the end of InitializeFieldControls.
            // Because that call runs synchronously here, every event is already signalled when the
            // wait loop starts, and an AutoResetEvent stays signalled until a WaitOne consumes it.
            // An exception during setup propagates before the wait loop is reached.
            int count = fieldInfo_.Length;
            AutoResetEvent[] eventArray = new AutoResetEvent[count];
            for (int i = 0; i < count; i++)
            {
                eventArray[i] = new AutoResetEvent(false);
                ThreadArgs threadArgs = new ThreadArgs(fieldInfo_[i], fieldList, eventArray[i]);
                InitializeFieldControls(threadArgs);
            }

            // Wait for initializations
            foreach (AutoResetEvent myEvent in eventArray)
                myEvent.WaitOne();
        }

        /// <summary>
        /// FieldInfo is a struct and is copied into these arguments, but its control members are
        /// references, so configuring the copy configures the form's own controls.
        /// </summary>
        protected struct ThreadArgs
        {
            public FieldInfo FieldInfo;
            public List<FieldColumns> FieldList;
            public AutoResetEvent EventStatus;

            public ThreadArgs(FieldInfo fieldinfo_, List<FieldColumns> fieldList_, AutoResetEvent eventstatus_)
            {
                FieldInfo = fieldinfo_;
                FieldList = fieldList_;
                EventStatus = eventstatus_;
            }
        }

        /// <summary>
        /// Takes object and unboxes ThreadArgs, which matches the ParameterizedThreadStart
        /// signature. It configures a field as the string-type overload does, except that the
        /// column list is a FieldColumns list.
        /// </summary>
        private void InitializeFieldControls(object thrdargs)
        {
            ThreadArgs myargs = (ThreadArgs)thrdargs;
            FieldInfo fieldinfo = myargs.FieldInfo;

            fieldinfo.Field.SetAllowedDataTypes(new DataType[] { DataType.DT_WSTR, DataType.DT_NTEXT, DataType.DT_STR, DataType.DT_TEXT });
            if (fieldinfo.DataType != null)
                fieldinfo.Field.SetDataTypeControl(fieldinfo.DataType);
            fieldinfo.Field.SetDefaultDataType(DataType.DT_WSTR);
            fieldinfo.Field.SetSizeControl(fieldinfo.Size);
            fieldinfo.Field.SetDefaultSize(fieldinfo.DefaultSize);
            fieldinfo.Field.SetFieldList(myargs.FieldList);

            // Signalling must come last and must always happen, because InitializeFieldObjects
            // waits on this event and would block indefinitely if it were never set.
            myargs.EventStatus.Set();

        }

        // SSIS Data Functions
        //----------------------------------------------------------------------
        protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.InputField inputField_)
        {
            field_.Field.Text = inputField_.FieldName;
        }

        /// <summary>
        /// The type is written as its enum name, such as DT_WSTR, which is the text
        /// GetFieldControlData parses back. A size outside the spinner's Minimum to Maximum range
        /// makes NumericUpDown throw ArgumentOutOfRangeException.
        /// </summary>
        protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.OutputField outputField_)
        {
            field_.Field.Text = outputField_.FieldName;
            if (field_.DataType != null)
                field_.DataType.Text = outputField_.DataType.ToString();
            if (field_.Size != null)
                field_.Size.Value = (decimal)outputField_.Size;
        }

        protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.InputField inputField_)
        {
            // The name is cleared first, so an empty, special or bracketed selection leaves no
            // field: text "[x]" gives an empty name, while "CustomerName" is kept.
            inputField_.FieldName = "";
            if (!field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[')
                inputField_.FieldName = field_.Field.Text;
        }

        protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.OutputField outputField_)
        {
            // Type and size are read only when a real column is chosen; otherwise they keep their
            // earlier values. Enum.Parse throws ArgumentException for text that is not a DataType
            // name, and the size cast drops any fraction.
            outputField_.FieldName = "";
            if (!field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[')
            {
                outputField_.FieldName = field_.Field.Text;
                if (field_.DataType != null)
                    outputField_.DataType = (DataType)Enum.Parse(typeof(DataType), field_.DataType.Text);
                if (field_.Size != null)
                    outputField_.Size = (int)field_.Size.Value;
            }
        }

        // Open Help File
        // Tries to open a help file, if it doesn't exist the user is asked
        // to locate the file
        public bool OpenHelpFile(ref string helpFile_, string fileName_)
        {
            // When the path does not exist, the user may decline, cancel the file dialog or pick a
            // file. Only a picked file replaces helpFile_ through the ref, so the caller can keep
            // the corrected path.
            if (!File.Exists(helpFile_))
            {
                if (MDMessageBox.Show(string.Format("{0} cannot be found. Would you like to try to locate it?", fileName_), "Help File Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // Forward slashes are converted so the dialog opens with a Windows-style path
                // filled in.
                openFileDialog.FileName = helpFile_.Replace('/', '\\');
                openFileDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return false;
                helpFile_ = openFileDialog.FileName;
            }

            Process reader = new Process();
            // Shell execution with the open verb launches whatever application is associated with
            // the file type. True is returned once Start is called, without waiting for that
            // application.
            reader.StartInfo.UseShellExecute = true;
            reader.StartInfo.Verb = "open";
            reader.StartInfo.FileName = helpFile_;
            reader.Start();
            return true;
        }
    }
}
