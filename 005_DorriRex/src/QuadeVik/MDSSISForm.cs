/*
 * Supplies the shared logic for the SSIS component editor forms. It wires each FieldInfo's field
 * combo box, and its optional data-type combo and size spinner, with allowed types, a DT_STR
 * default, a default size and a column list. It then copies names, types and sizes between those
 * controls and MDSSISDataStore input and output field records. A help-file opener asks the user to
 * locate a missing file. MDStatusForm builds on it as a fixed progress dialog with its close
 * button greyed out, a message label and a 0 to 100 progress bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;


namespace QuadeVik
{
    /****************************************************************
     * 
     *  MDSSISForm : MDForm
     * 
     ***************************************************************/
    public class MDSSISForm : MDForm
    {
        /// <summary>
        /// Adds no setup of its own, so the gradient repaint style and resource loading come from
        /// MDForm's constructor.
        /// </summary>
        public MDSSISForm()
        {
        }

        // Populate the input and output columns with the list
        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, DataType[] allowedDataTypes, IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Every field gets the caller's allowed types and the SSIS virtual input columns. The
            // data-type combo is only wired when present, because the one- and two-argument
            // FieldInfo constructors leave it null.
            for (int i = 0; i < fieldInfo_.Length; ++i)
            {
                fieldInfo_[i].Field.SetAllowedDataTypes(allowedDataTypes);
                if (null != fieldInfo_[i].DataType)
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
        /// Does the same wiring as the overload above, but always restricts the allowed types to
        /// the four string types DT_STR, DT_TEXT, DT_WSTR and DT_NTEXT.
        /// </summary>
        protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            for (int i = 0; i < fieldInfo_.Length; ++i)
            {
                DataType[] allowedDataTypes = {DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT};
                fieldInfo_[i].Field.SetAllowedDataTypes(allowedDataTypes);
                if (null != fieldInfo_[i].DataType)
                {
                    fieldInfo_[i].Field.SetDataTypeControl(fieldInfo_[i].DataType);
                }
                fieldInfo_[i].Field.SetDefaultDataType(DataType.DT_STR);
                fieldInfo_[i].Field.SetSizeControl(fieldInfo_[i].Size);
                fieldInfo_[i].Field.SetDefaultSize(fieldInfo_[i].DefaultSize);
                fieldInfo_[i].Field.SetFieldList(virtualColumns_);
            }
        }

        // load for Packages with hundreds of columns (template packages may need this the most); controls are set on the calling UI thread
        protected void InitializeFieldObjects( FieldInfo[] fieldInfo_, List<FieldColumns> fieldList)
        {
            // Each field is set up by a direct call on the calling thread, one after another. Each
            // call signals its own event as its last step.
            int fieldInfoLength = fieldInfo_.Length;

            AutoResetEvent[] threadEvents = new AutoResetEvent[fieldInfoLength];
            for (int i = 0; i < fieldInfoLength; ++i)
            {
                threadEvents[i] = new AutoResetEvent(false);
                ThreadArgs fieldArgs = new ThreadArgs(fieldInfo_[i], fieldList, threadEvents[i]);
                InitializeFieldControls(fieldArgs);
            }

            // Every event is already set by the time this loop runs. An AutoResetEvent stays
            // signalled until one wait releases it, so each WaitOne returns at once and resets its
            // event.
            foreach (AutoResetEvent currEvent in threadEvents)
            {
                currEvent.WaitOne();
            }
        }

        /// <summary>
        /// The parameter is typed as object and must hold a boxed ThreadArgs, otherwise the
        /// unboxing cast throws.
        /// </summary>
        private void InitializeFieldControls(Object thrdargs)
        {
            ThreadArgs fieldArgs = (ThreadArgs)thrdargs;

            FieldInfo currentField = fieldArgs.FieldInfo;

            DataType[] allowedDataTypes = { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT };
            currentField.Field.SetAllowedDataTypes(allowedDataTypes);

            if (null != currentField.DataType)
            {
                currentField.Field.SetDataTypeControl(currentField.DataType);
            }

            currentField.Field.SetDefaultDataType(DataType.DT_STR);
            currentField.Field.SetSizeControl(currentField.Size);
            currentField.Field.SetDefaultSize(currentField.DefaultSize);
            // Unlike the two overloads above, the choices come from the caller's
            // List<FieldColumns> rather than from the SSIS virtual input column collection.
            currentField.Field.SetFieldList(fieldArgs.FieldList);

            // Must be the last step. A field that throws before it leaves InitializeFieldObjects
            // before its wait.
            fieldArgs.EventStatus.Set();
        }



        // Sets the field controls with the string name and data type of the given input field
        protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.InputField inputField_)
        {
            // Only the name is shown for an input field, even when the FieldInfo also has
            // data-type or size controls.
            field_.Field.Text = inputField_.FieldName;
        }

        // Sets the field controls with the string name and data type of the given output field
        protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.OutputField outputField_)
        {
            field_.Field.Text = outputField_.FieldName;

            if (null != field_.DataType)
            {
                // The combo shows the enum member name, such as "DT_STR". GetFieldControlData
                // later parses that text back with Enum.Parse.
                field_.DataType.Text = outputField_.DataType.ToString();
            }

            if (null != field_.Size)
            {
                // The size must lie within the spinner's Minimum and Maximum, or NumericUpDown
                // throws ArgumentOutOfRangeException.
                field_.Size.Value = outputField_.Size;
            }
        }

        // Gets the data from the given controls and places it into the given input field
        protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.InputField inputField_)
        {
            // The name is cleared first, so a special field, empty text or text starting with '['
            // is stored as an empty name.
            inputField_.FieldName = "";

            // The length test comes before reading the first character, so empty text never
            // reaches the index and cannot throw.
            if (!field_.Field.IsSpecialField() && 0 < field_.Field.Text.Length && '[' != field_.Field.Text[0])
            {
                inputField_.FieldName = field_.Field.Text;
            }
        }

        // Gets the data from the given controls and places it into the given output field
        protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.OutputField outputField_)
        {
            // Type and size are read back only when a name is kept. An unnamed field leaves
            // whatever DataType and Size the referenced struct already held.
            outputField_.FieldName = "";

            if (!field_.Field.IsSpecialField() && 0 < field_.Field.Text.Length && '[' != field_.Field.Text[0])
            {
                outputField_.FieldName = field_.Field.Text;

                if (null != field_.DataType)
                {
                    // The text must be a DataType member name, as written by SetFieldControlData;
                    // any other text makes Enum.Parse throw ArgumentException.
                    outputField_.DataType = (DataType)Enum.Parse(typeof(DataType), field_.DataType.Text);
                }

                if (null != field_.Size)
                {
                    // The spinner's decimal value is cast to Int32, which drops any fractional
                    // part.
                    outputField_.Size = (Int32)field_.Size.Value;
                }
            }
        }

        // Opens the given help file. If it cannot be found, the user is offered the chance to locate it,
        // and the chosen path is passed back through helpFile_.
        public bool OpenHelpFile(ref string helpFile_, String fileName_)
        {
            // If the path does not exist, answering No or cancelling the file dialog returns false
            // and leaves helpFile_ unchanged.
            if (false == System.IO.File.Exists(helpFile_))
            {
                // Check to see if the user wants to locate the file.
                if (DialogResult.No == MDMessageBox.Show(String.Format("{0} cannot be found. Would you like to try to locate it?", fileName_), "Help File Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return false;
                }

                // Retrieve the specified PDF doc
                OpenFileDialog dialog = new OpenFileDialog();
                // Forward slashes become backslashes so the dialog opens on a Windows-style path.
                dialog.FileName = helpFile_.Replace('/', '\\');
                dialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";

                if (DialogResult.OK != dialog.ShowDialog())
                {
                    return false;
                }

                // The chosen path goes back through the ref parameter, so the caller can keep it
                // for the next call.
                helpFile_ = dialog.FileName;
            }

            // With UseShellExecute and the "open" verb, the file goes to whichever program the
            // system associates with it. The method returns true as soon as the process starts,
            // without waiting for it to exit.
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.Verb = "open";
            process.StartInfo.FileName = helpFile_;
            process.Start();

            return true;
        }

        /***************************************************************
         * 
         *  MDSSISForm Utility Classes
         *  
         **************************************************************/

        protected struct FieldInfo
        {
            /// <summary>
            /// Field is set by every constructor. DataType and Size stay null unless the four- or
            /// five-argument constructor is used, which is why the methods above test them before
            /// use.
            /// </summary>
            public MDFieldComboBox Field;
            public ComboBox DataType;
            public NumericUpDown Size;
            public Int32 DefaultSize;
            public String Control;

            public FieldInfo(MDFieldComboBox field_)
            {
                Field = field_;
                DataType = null;
                Size = null;
                DefaultSize = 0;
                Control = "";
            }

            public FieldInfo(MDFieldComboBox field_, String control_)
            {
                Field = field_;
                DataType = null;
                Size = null;
                DefaultSize = 0;
                Control = control_;
            }

            public FieldInfo(MDFieldComboBox field_, ComboBox dataType_, NumericUpDown size_, Int32 defaultSize_)
            {
                Field = field_;
                DataType = dataType_;
                Size = size_;
                DefaultSize = defaultSize_;
                Control = "";
            }

            public FieldInfo(MDFieldComboBox field_, ComboBox dataType_, NumericUpDown size_, int defaultSize_, String control_)
            {
                Field = field_;
                DataType = dataType_;
                Size = size_;
                DefaultSize = defaultSize_;
                Control = control_;
            }
        }

        /// <summary>
        /// Bundles one field, the shared column list and that field's own completion event into the
        /// single object InitializeFieldControls accepts.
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
    }

    /**********************************************
     * 
     *  MDStatusForm
     * 
     *********************************************/
    public class MDStatusForm : MDSSISForm
    {
        // WinAPI methods and constants
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, Boolean revert);
        /// <summary>
        /// These calls grey out the Close command in the window's system menu, which also disables
        /// the title-bar close button.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern Int32 EnableMenuItem(IntPtr hMenu, Int32 enableItem, Int32 enable);
        /// <summary>
        /// SC_CLOSE identifies the system-menu Close command and MF_GRAYED is the flag that greys
        /// it out.
        /// </summary>
        private const Int32 SC_CLOSE = 0xF060;
        private const Int32 MF_GRAYED = 1;

        // Designer Form code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label stMessage;
        private System.Windows.Forms.ProgressBar pbProgress;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDStatusForm));
            this.stMessage = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // stMessage
            // 
            this.stMessage.BackColor = System.Drawing.Color.Transparent;
            this.stMessage.Location = new System.Drawing.Point(12, 9);
            this.stMessage.Name = "stMessage";
            this.stMessage.Size = new System.Drawing.Size(372, 40);
            this.stMessage.TabIndex = 0;
            this.stMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(12, 52);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(372, 23);
            this.pbProgress.TabIndex = 1;
            // 
            // MDStatusForm
            // 
            this.ClientSize = new System.Drawing.Size(396, 85);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.stMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDStatusForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
        #endregion

        // Constructor, initializes the components and then removes the Close option from the window
        public MDStatusForm()
        {
            // The controls must exist before the progress bar's range is set. Reading Handle
            // creates the window handle, so the system menu can be changed before the form is
            // shown.
            InitializeComponent();

            // Remove the close button
            EnableMenuItem(GetSystemMenu(Handle, false), SC_CLOSE, MF_GRAYED);

            //Set up the progress bar
            pbProgress.Minimum = 0;
            pbProgress.Maximum = 100;
        }

        // Method to set the window's title
        public void SetCaption(String caption_)
        {
            Text = caption_;
        }

        // Method to set the window's message
        public void SetMessage(String message_)
        {
            stMessage.Text = message_;
        }

        // Method to set the window's progress bar
        public void SetProgress(Int32 progress_)
        {
            // The progress must be a value from 0 to 100, the range set in the constructor.
            // ProgressBar throws ArgumentOutOfRangeException for anything outside it.
            pbProgress.Value = progress_;
        }
    }
}
