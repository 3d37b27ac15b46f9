/*
 * Adds helpers for editor forms that bind MDFieldComboBox controls to columns. Each FieldInfo
 * groups a field combo box with optional data type and size controls and a default size. The
 * InitializeFieldObjects overloads set allowed types, the DT_STR default, the size and the column
 * list on each field. SetFieldControlData and GetFieldControlData copy names, types and sizes
 * between those controls and MDSSISDataStore input and output fields. OpenHelpFile opens a help
 * document, letting the user locate it first when the stored path is missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace QuadeVik
{
  public class MDSSISForm : MDForm
  {
    #region Public Class Methods

    public MDSSISForm()
    {
    }

    #endregion

    #region Protected Class Methods

    /// <summary>
    /// The caller chooses the allowed types, while the default type is always DT_STR. DataType and
    /// Size may be null in a FieldInfo, and that step is then skipped or left to the field.
    /// </summary>
    protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, DataType[] allowedDataTypes, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns_)
    {
      for (int indx = 0; indx < fieldInfo_.Length; ++indx)
      {
        fieldInfo_[indx].Field.SetAllowedDataTypes(allowedDataTypes);
        if (fieldInfo_[indx].DataType != null)
          fieldInfo_[indx].Field.SetDataTypeControl(fieldInfo_[indx].DataType);
        fieldInfo_[indx].Field.SetDefaultDataType(DataType.DT_STR);
        fieldInfo_[indx].Field.SetSizeControl(fieldInfo_[indx].Size);
        fieldInfo_[indx].Field.SetDefaultSize(fieldInfo_[indx].DefaultSize);
        fieldInfo_[indx].Field.SetFieldList(virtualColumns_);
      }
    }



    /// <summary>
    /// Same as the first overload, with the allowed types fixed to the four string types.
    /// </summary>
    protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns_)
    {

      for (int indx = 0; indx < fieldInfo_.Length; ++indx)
      {
        fieldInfo_[indx].Field.SetAllowedDataTypes(new DataType[] { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT });
        if (fieldInfo_[indx].DataType != null)
          fieldInfo_[indx].Field.SetDataTypeControl(fieldInfo_[indx].DataType);
        fieldInfo_[indx].Field.SetDefaultDataType(DataType.DT_STR);
        fieldInfo_[indx].Field.SetSizeControl(fieldInfo_[indx].Size);
        fieldInfo_[indx].Field.SetDefaultSize(fieldInfo_[indx].DefaultSize);
        fieldInfo_[indx].Field.SetFieldList(virtualColumns_);
      }
    }




    /// <summary>
    /// Each field is filled on the calling thread, which owns the controls, and this call returns once every field has signalled.
    /// An empty array returns at once.
    /// </summary>
    protected void InitializeFieldObjects(FieldInfo[] fieldInfo_, List<FieldColumns> fieldList)
    {

      int numFields = fieldInfo_.Length;

      // Holds one event per field; each starts unsignalled and is set once its field is filled.
      AutoResetEvent[] threadEvents = new AutoResetEvent[numFields];

       for (int indx = 0; indx < numFields; ++indx)
       {

          threadEvents[indx] = new AutoResetEvent(false);

          ThreadArgs ThrdArgs = new ThreadArgs(fieldInfo_[indx], fieldList, threadEvents[indx]);

          // The call runs directly on this thread, so every event is already set before the wait
          // loop begins.
          InitializeFieldControls(ThrdArgs);
        }


       //lets wait for every field to signal
       foreach (AutoResetEvent signal in threadEvents)
       {
           // An AutoResetEvent that is already set lets WaitOne return at once and resets it.
           signal.WaitOne();
       }


    }

   /// <summary>
   /// Takes an object so the ThreadArgs bundle fits a single-argument signature. It applies the
   /// same settings as the string-type overload, with the column list taken from FieldList, then
   /// sets the field's event.
   /// </summary>
   private void InitializeFieldControls(Object thrdargs)
    {

       ThreadArgs tArgs = (ThreadArgs)thrdargs;

       FieldInfo fieldInfo = tArgs.FieldInfo;

       fieldInfo.Field.SetAllowedDataTypes(new DataType[] { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_WSTR, DataType.DT_NTEXT });

        if (fieldInfo.DataType != null)
          fieldInfo.Field.SetDataTypeControl(fieldInfo.DataType);

        fieldInfo.Field.SetDefaultDataType(DataType.DT_STR);
        fieldInfo.Field.SetSizeControl(fieldInfo.Size);
        fieldInfo.Field.SetDefaultSize(fieldInfo.DefaultSize);
        fieldInfo.Field.SetFieldList(tArgs.FieldList);

       tArgs.EventStatus.Set();

   }


    protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.InputField inputField_)
    {
      field_.Field.Text = inputField_.FieldName;
    }

    /// <summary>
    /// The data type is written as its enum name, the form GetFieldControlData parses back.
    /// Assigning a Size outside the NumericUpDown's Minimum to Maximum range throws.
    /// </summary>
    protected void SetFieldControlData(FieldInfo field_, MDSSISDataStore.OutputField outputField_)
    {
      field_.Field.Text = outputField_.FieldName;
      if (field_.DataType != null)
        field_.DataType.Text = outputField_.DataType.ToString();
      if (field_.Size != null)
        field_.Size.Value = outputField_.Size;
    }

    /// <summary>
    /// An empty name means no column. A special field, empty text and any text starting with '['
    /// all leave FieldName as "".
    /// </summary>
    protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.InputField inputField_)
    {
      inputField_.FieldName = "";
      if (!field_.Field.IsSpecialField() && field_.Field.Text.Length > 0 && field_.Field.Text[0] != '[')
        inputField_.FieldName = field_.Field.Text;
    }

    /// <summary>
    /// Type and size are copied only when a real column name is set; otherwise the output field
    /// keeps its previous type and size.
    /// </summary>
    protected void GetFieldControlData(FieldInfo field_, ref MDSSISDataStore.OutputField outputField_)
    {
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

    #endregion

    #region Public Class Methods

    /// <summary>
    /// When the file is missing, the user is asked to locate it; answering No or cancelling the
    /// dialog returns false. A chosen path is written back through the ref parameter so the caller
    /// can keep it. The file opens with the shell "open" verb, so the default viewer for its type
    /// handles it.
    /// </summary>
    public bool OpenHelpFile(ref string helpFile_, string fileName_)
    {
      if (!File.Exists(helpFile_))
      {
        if (MDMessageBox.Show(string.Format("{0} cannot be found. Would you like to try to locate it?", fileName_), "Help File Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          return false;

        OpenFileDialog fileDialog = new OpenFileDialog();
        // Forward slashes are turned into backslashes before the path is used as the dialog's
        // starting file name.
        fileDialog.FileName = helpFile_.Replace('/', '\\');
        fileDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
        if (fileDialog.ShowDialog() != DialogResult.OK)
          return false;

        helpFile_ = fileDialog.FileName;
      }

      Process proc = new Process();
      proc.StartInfo.UseShellExecute = true;
      proc.StartInfo.Verb = "open";
      proc.StartInfo.FileName = helpFile_;
      proc.Start();

      return true;
    }

    #endregion

    #region Protected Types

    /// <summary>
    /// Constructors without data type and size controls set them to null and DefaultSize to 0, so
    /// the initializers skip the data type control step.
    /// </summary>
    protected struct FieldInfo
    {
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

      public MDFieldComboBox Field;
      public ComboBox DataType;
      public NumericUpDown Size;
      public int DefaultSize;
      public string Control;
    }
    #endregion

    /// <summary>
    /// Bundles the arguments for InitializeFieldControls, because it takes a single object.
    /// </summary>
    protected struct ThreadArgs
    {
        public ThreadArgs(FieldInfo fieldinfo_, List<FieldColumns> fieldList_, AutoResetEvent eventstatus_)
        {
            this.FieldInfo = fieldinfo_;
            this.FieldList = fieldList_;
            this.EventStatus = eventstatus_;
        }
         
        public FieldInfo FieldInfo;
        public List<FieldColumns> FieldList;
        /// <summary>
        /// InitializeFieldControls sets this event as its last step.
        /// </summary>
        public AutoResetEvent EventStatus;
    }
  }
}
