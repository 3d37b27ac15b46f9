/*
 * Gives the pass-through column a binary save and load form and supplies the logic behind the
 * validation errors dialog, along with a small field description struct. Write puts the column's
 * data type first as an int tag and then its value in a form chosen by that tag. Read takes the
 * tag back and picks the matching reader, so both methods must keep the same cases and order. The
 * dialog lists each ErrorInfo and shows the selected entry's message. It enables OK only when no
 * entry is an Error, and a double-click records which entry was picked.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Design;


namespace QuadeVik
{
    public abstract partial class MDSSISDataStore
    {
        public partial class PassThroughColumn
        {
            /// <summary>
            /// The int tag goes first so that Read can pick a branch before it reads the value.
            /// Types with no case here, DT_NULL among them, write only the tag.
            /// </summary>
            public void Write(BinaryWriter binaryWriter_)
            {
                binaryWriter_.Write((int)this.DataType);
                switch (this.DataType)
                {
                    case DataType.DT_BOOL:
                        binaryWriter_.Write((bool)this.Value);
                        break;

                    case DataType.DT_BYTES:
                        // Byte arrays carry an int length prefix so Read knows how many bytes to
                        // take, for example a 3-byte array becomes 4 length bytes and then 3 data
                        // bytes.
                        binaryWriter_.Write(((byte[])this.Value).Length);
                        binaryWriter_.Write((byte[])this.Value);
                        break;

                    case DataType.DT_CY:
                    case DataType.DT_DECIMAL:
                    case DataType.DT_NUMERIC:
                        // The currency, decimal and numeric types all share the 16-byte decimal
                        // form.
                        binaryWriter_.Write((decimal)this.Value);
                        break;

                    case DataType.DT_DATE:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                    case DataType.DT_FILETIME:
                        // Every date and time type is stored as DateTime ticks alone, so the
                        // DateTime Kind is not kept and Read rebuilds the value with an
                        // unspecified Kind.
                        binaryWriter_.Write(((DateTime)this.Value).Ticks);
                        break;

                    case DataType.DT_GUID:
                        // Guid.ToByteArray always gives 16 bytes, which matches the fixed
                        // ReadBytes(16) in Read.
                        binaryWriter_.Write(((Guid)this.Value).ToByteArray());
                        break;

                    case DataType.DT_I1:
                        binaryWriter_.Write((sbyte)this.Value);
                        break;

                    case DataType.DT_I2:
                        binaryWriter_.Write((Int16)this.Value);
                        break;

                    case DataType.DT_I4:
                        binaryWriter_.Write((Int32)this.Value);
                        break;

                    case DataType.DT_I8:
                        binaryWriter_.Write((Int64)this.Value);
                        break;

                    case DataType.DT_IMAGE:
                        binaryWriter_.Write(((byte[])this.Value).Length);
                        binaryWriter_.Write((byte[])this.Value);
                        break;

                    case DataType.DT_STR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:
                    case DataType.DT_WSTR:
                        // BinaryWriter writes a length-prefixed string, which ReadString on the
                        // matching reader reads back.
                        binaryWriter_.Write((string)this.Value);
                        break;
                    
                    case DataType.DT_R4:
                        binaryWriter_.Write((float)this.Value);
                        break;

                    case DataType.DT_R8:
                        binaryWriter_.Write((double)this.Value);
                        break;

                    case DataType.DT_UI1:
                        binaryWriter_.Write((byte)this.Value);
                        break;

                    case DataType.DT_UI2:
                        binaryWriter_.Write((UInt16)this.Value);
                        break;

                    case DataType.DT_UI4:
                        binaryWriter_.Write((UInt32)this.Value);
                        break;

                    case DataType.DT_UI8:
                        binaryWriter_.Write((UInt64)this.Value);
                        break;

                }
            }

            /// <summary>
            /// Mirrors Write one case at a time, so a change to either method must be made in both.
            /// If the tag has no case here, Value keeps whatever it held before.
            /// </summary>
            public void Read(BinaryReader binaryReader_)
            {
                this.DataType = (DataType)binaryReader_.ReadInt32();
                switch (this.DataType)
                {
                    case DataType.DT_BOOL:
                        this.Value = binaryReader_.ReadBoolean();
                        break;

                    case DataType.DT_BYTES:
                        // The length is read first and passed straight to ReadBytes, matching the
                        // prefix that Write emits.
                        this.Value = binaryReader_.ReadBytes(binaryReader_.ReadInt32());
                        break;

                    case DataType.DT_CY:
                    case DataType.DT_DECIMAL:
                    case DataType.DT_NUMERIC:
                        this.Value = binaryReader_.ReadDecimal();
                        break;

                    case DataType.DT_DATE:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                    case DataType.DT_FILETIME:
                        this.Value = new DateTime(binaryReader_.ReadInt64());
                        break;

                    case DataType.DT_GUID:
                        this.Value = new Guid(binaryReader_.ReadBytes(16));
                        break;

                    case DataType.DT_I1:
                        this.Value = binaryReader_.ReadSByte();
                        break;

                    case DataType.DT_I2:
                        this.Value = binaryReader_.ReadInt16();
                        break;

                    case DataType.DT_I4:
                        this.Value = binaryReader_.ReadInt32();
                        break;

                    case DataType.DT_I8:
                        this.Value = binaryReader_.ReadInt64();
                        break;

                    case DataType.DT_IMAGE:
                        this.Value = binaryReader_.ReadBytes(binaryReader_.ReadInt32());
                        break;

                    case DataType.DT_STR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:
                    case DataType.DT_WSTR:
                        this.Value = binaryReader_.ReadString();
                        break;

                    case DataType.DT_NULL:
                        // DT_NULL carries no payload after its tag, so nothing more is read.
                        this.Value = null;
                        break;

                    case DataType.DT_R4:
                        this.Value = binaryReader_.ReadSingle();
                        break;

                    case DataType.DT_R8:
                        this.Value = binaryReader_.ReadDouble();
                        break;

                    case DataType.DT_UI1:
                        this.Value = binaryReader_.ReadByte();
                        break;

                    case DataType.DT_UI2:
                        this.Value = binaryReader_.ReadUInt16();
                        break;

                    case DataType.DT_UI4:
                        this.Value = binaryReader_.ReadUInt32();
                        break;

                    case DataType.DT_UI8:
                        this.Value = binaryReader_.ReadUInt64();
                        break;

                }
            }
        }

        /// <summary>
        /// The errors dialog treats only Error as blocking. Warning and NoError both get the second
        /// icon and leave OK enabled.
        /// </summary>
        public enum eErrorType
        {
            NoError,
            Warning,
            Error
        }

        protected delegate double NumericBufferFunction();
        protected delegate string StringBufferFunction();

    }

    public partial class MDSSISErrorsForm : MDSSISForm
    {
        /// <summary>
        /// Holds the entries in the same order as the list view rows, so a row index is also an
        /// index into this array.
        /// </summary>
        private MDSSISDataStore.ErrorInfo[] ErrorInfo;
        /// <summary>
        /// Stays unset until a row is double-clicked.
        /// </summary>
        private MDSSISDataStore.ErrorInfo ClickedError;

        /// <summary>
        /// Expects at least one entry, because the first row is selected and read after the loop.
        /// </summary>
        public MDSSISErrorsForm(MDSSISDataStore.ErrorInfo[] errorInfo_)
        {
            ErrorInfo = errorInfo_;
            // we can just reference QuadeVik resources because the bulk of them are qualified by QuadeVik.
            this.InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
            InitializeComponent();

            bool bErrors = false;
            foreach (MDSSISDataStore.ErrorInfo error in ErrorInfo)
            {
                ListViewItem lvi = new ListViewItem();
                // Index 0 is the error icon and index 1 is the warning icon, following the image
                // list order in InitializeComponent.
                lvi.ImageIndex = error.Type == MDSSISDataStore.eErrorType.Error ? 0 : 1;
                lvi.Text = error.Type.ToString();
                lvi.SubItems.Add(error.Tab);
                // The long message becomes sub-item 2, which both description updates read back.
                lvi.SubItems.Add(error.LongMessage);
                lvErrorStatus.Items.Add(lvi);
                // Set if any entry is an Error, which then keeps OK disabled.
                bErrors |= error.Type == MDSSISDataStore.eErrorType.Error;
            }

            // select first item.
            lvErrorStatus.Items[0].Selected = true;
            stDescription.Text = string.Format("Description: \r\n\r\n{0}", lvErrorStatus.Items[0].SubItems[2].Text);
            cmdOk.Enabled = !bErrors;
        }

        /// <summary>
        /// Callers read this after the dialog closes to find out which entry, if any, the user
        /// double-clicked.
        /// </summary>
        public MDSSISDataStore.ErrorInfo GetClickedError()
        {
            return ClickedError;
        }

        private void cmdOk_Click(object sender_, System.EventArgs e_)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, System.EventArgs e_)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void lvErrorStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvErrorStatus.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = lvErrorStatus.SelectedItems[0];
            // The selected row's index finds the matching ErrorInfo, because rows were added in
            // array order.
            ClickedError = ErrorInfo[item.Index];
            // Closes with Cancel, so a double-click never counts as accepting the validation.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void lvErrorStatus_MouseClick(object sender, MouseEventArgs e)
        {
            if (lvErrorStatus.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = lvErrorStatus.SelectedItems[0];
            // Shows the clicked row's long message with the same format the constructor uses.
            stDescription.Text = string.Format("Description: \r\n\r\n{0}", item.SubItems[2].Text);
        }
    }

    /// <summary>
    /// Bundles a field's name, its pipeline data type and its size.
    /// </summary>
    public struct FieldColumns
    {
        public string FieldName;
        public DataType DataType;
        public int Size;
        public FieldColumns(string fieldName_, DataType dataType_, int size_)
        {
            this.FieldName = fieldName_;
            this.DataType = dataType_;
            this.Size = size_;
        }
    }
}
