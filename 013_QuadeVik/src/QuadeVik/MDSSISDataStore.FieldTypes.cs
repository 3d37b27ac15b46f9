/*
 * Shared helpers and small data-holder classes for an SSIS pipeline component. They cover
 * localized string lookup, checks that compare or scan string-to-string field maps, and plain
 * classes describing input, output and property fields and form errors. PassThroughColumn holds
 * one cell value and its pipeline type: its buffer constructor reads a cell according to the
 * column's type, and PassThroughData writes the held value into a buffer at a given position. A
 * value read from one row can therefore be set again in another. Localized lookup needs
 * InitializeLocalizedResources to be called first, because it fills the single resource manager
 * field that GetLocalizedString reads.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Text.RegularExpressions;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Runtime;
using System.Security.Cryptography.X509Certificates;
using System.Web.UI;


namespace QuadeVik
{
    abstract public partial class MDSSISDataStore
    {
        /// <summary>
        /// Stays null until InitializeLocalizedResources runs, and GetLocalizedString checks for
        /// that null before any lookup.
        /// </summary>
        private MDForm.SingleAssemblyComponentResourceManager LocalizedResources;
        /// <summary>
        /// The negated class matches one character at a time that is not a digit, a period or a
        /// minus sign, so Regex.Replace with an empty replacement leaves only those characters,
        /// e.g. "$-1,234.5" becomes "-1234.5".
        /// </summary>
        private static Regex digitsOnly = new Regex(@"[^.\-0-9]");

        /// <summary>
        /// True only when the property's name equals propType exactly (case-sensitive) and its
        /// value reads as true in any letter case. Both a boolean true, whose ToString gives
        /// "True", and the string "true" pass the upper-cased comparison.
        /// </summary>
        static public bool IsPropertyType(IDTSCustomProperty100 prop, string propType)
        {
            return (string.Equals(prop.Name, propType) && string.Equals(prop.Value.ToString().ToUpper(), "TRUE"));
        }

        /// <summary>
        /// Must be called before GetLocalizedString; it replaces any manager set by an earlier
        /// call.
        /// </summary>
        public void InitializeLocalizedResources(Type type_)
        {
            LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(type_);
        }

        /// <summary>
        /// Rather than throwing, returns visible bracketed placeholder text both when the manager
        /// was never initialized and when the lookup throws, so a missing resource shows up in the
        /// UI with its key.
        /// </summary>
        public string GetLocalizedString(string property_)
        {
            if (LocalizedResources == null) return "[LocalizedResources Not Initialized]";

            // Any exception from the lookup is turned into a message that names the requested key,
            // e.g. key "Title" gives [Resource String "Title" Not Found].
            try { return LocalizedResources.GetString(property_); }
            catch { return string.Format("[Resource String \"{0}\" Not Found]", property_); }
        }


        /// <summary>
        /// Returns true when the two maps differ. An empty source always counts as unchanged,
        /// whatever the target holds. Keys are compared exactly, and each value is compared with
        /// the value under the same key, so source {A:x, B:y} against target {A:y, B:x} returns true.
        /// </summary>
        static public bool CheckOutputListForChanges(Dictionary<string, string> sourceList, Dictionary<string, string> targetList)
        {
            if (sourceList.Count == 0) return (false);
            // Dictionary keys are unique, so once the counts match, finding every target key in
            // the source proves both maps have exactly the same key set.
            if (sourceList.Count != targetList.Count) return (true);
            // This key pass has to come before the value pass, because the source indexer used
            // there would throw for a target key the source lacks.
            foreach (KeyValuePair<string, string> pair in targetList) if (!sourceList.ContainsKey(pair.Key)) return (true);
            // Every target key is known to be in the source here, so each value is compared with
            // the source value under the same key.
            foreach (KeyValuePair<string, string> pair in targetList) if (!string.Equals(sourceList[pair.Key], pair.Value)) return (true);
            return (false);
        }

        /// <summary>
        /// Scans the map's values in enumeration order and reports a value held by two keys. The
        /// ref arguments are written only when a duplicate is found, so callers see their own
        /// initial values when the result is false. Scanning continues after a hit, so with several
        /// duplicates the last one found is what the ref arguments hold. For example, {A:x, B:y,
        /// C:x, D:y} ends with dupValue y, field1 B and field2 D.
        /// </summary>
        static public bool HasDuplicateField(Dictionary<string, string> FieldList, ref string dupValue, ref string field1, ref string field2)
        {
            bool retValue = false;
            // Holds each distinct value seen so far; a value already present marks the current
            // pair as a repeat.
            List<string> valueList = new List<string>();

            foreach (KeyValuePair<string, string> pair in FieldList)
            {
                if (!valueList.Contains(pair.Value))
                {
                    valueList.Add(pair.Value);
                }
                else
                {
                    dupValue = pair.Value;
                    // The current key is the later of the two keys sharing the value, since an
                    // earlier key put that value into valueList.
                    field2 = pair.Key;
                    retValue = true;

                    // Search the list for the first matching value so that we can display it in the error message.
                    foreach (KeyValuePair<string, string> pair2 in FieldList)
                    {
                        if (pair.Value.Equals(pair2.Value))
                        {
                            field1 = pair2.Key;
                            // Stops at the first match so that field1 names the earliest key
                            // rather than the current pair, which also matches.
                            break;
                        }
                    }
                }
            }
            return (retValue);
        }

       
        //Input Fields
        public class InputField
        {
            public string FieldName = "";
            public int Position = -1;
            public bool Special;

            public InputField()
            {
            }

            public InputField(string fieldName_)
            {
                this.FieldName = fieldName_;
            }
        }

        //Output Fields
        public class OutputField
        {
            public int Size;
            public int DefaultSize;
            public bool Special;

            public string FieldName = "";
            public DataType DataType = DataType.DT_NULL;
            public int Position = -1;

            /// <summary>
            /// Leaves FieldName empty and Position at -1, for a field whose name and place are set
            /// afterward.
            /// </summary>
            public OutputField(DataType dataType_, int size_)
            {
                this.DataType = dataType_;
                this.Size = size_;
                this.DefaultSize = size_;
            }

            public OutputField(string fieldName_, DataType dataType_, int size_)
            {
                this.FieldName = fieldName_;
                this.DataType = dataType_;
                this.Size = size_;
                this.DefaultSize = size_;
            }
        }

        //Field used to process properties
        public class PropertyField
        {
            public int Size;
            public bool PassThroughPropertyValue;
            public bool InputFile;
            public int Position;
            public bool Used;

            public string FieldName = "";
            public string InPropertyValue = "";
            public string OutPropertyValue = "";
            public DataType DataType = DataType.DT_NULL;

            /// <summary>
            /// This form marks the field as coming from the input file but sets no type or size, so
            /// DataType stays DT_NULL and Size stays 0.
            /// </summary>
            public PropertyField(string fieldName_, int position_)
            {
                this.FieldName = fieldName_;
                this.Position = position_;
                this.InputFile = true;
            }

            /// <summary>
            /// Unlike the name-and-position constructor, this one leaves InputFile false.
            /// </summary>
            public PropertyField(string fieldName_, int position_, DataType dataType_, int size_)
            {
                this.FieldName = fieldName_;
                this.Position = position_;
                this.DataType = dataType_;
                this.Size = size_;
            }


            /// <summary>
            /// propType picks which single property value is recorded; InPropertyValue and
            /// OutPropertyValue default to empty text.
            /// </summary>
            public PropertyField(string fieldName_, int position_, string propType, string propValue, int size_)
            {
                this.FieldName = fieldName_;
                this.Position = position_;
                this.Size = size_;

                // Any propType other than these three sets nothing beyond name, position and size,
                // and PassThrough records only the flag, ignoring propValue.
                switch (propType)
                {
                    case "InputType":
                        // Only the input case sets InputFile, so an OutputType field keeps it
                        // false.
                        this.InputFile = true;
                        this.InPropertyValue = propValue;
                        break;
                    case "OutputType":
                        this.OutPropertyValue = propValue;
                        break;
                    case "PassThrough":
                        this.PassThroughPropertyValue = true;
                        break;
                }
            }
        }

        //Error information used by form
        public class ErrorInfo
        {
            public eErrorType Type;
            public string Tab = "";
            public string Control = "";
            public string LongMessage = "";
            public string ShortMessage = "";

            public ErrorInfo(eErrorType type_, string longMessage_, string shortMessage_)
            {
                this.Type = type_;
                this.LongMessage = longMessage_;
                this.ShortMessage = shortMessage_;
            }

            public ErrorInfo(eErrorType type_, string tab_, string control_, string longMessage_, string shortMessage_)
            {
                this.Type = type_;
                this.Tab = tab_;
                this.Control = control_;
                this.LongMessage = longMessage_;
                this.ShortMessage = shortMessage_;
            }
        }


        //Used to find/populate PassThrough Columns and Values
        public class PassThroughColumn
        {
            public DataType DataType;
            public object Value;

            public PassThroughColumn()
            {
                this.DataType = DataType.DT_NULL;
                this.Value = null;
            }

            //Called by component to read data from Buffer
            public PassThroughColumn(PipelineBuffer buffer_, int position_)
            {
                // A position of -1 means no such column, so the buffer is never touched and the
                // result is a null cell.
                if (position_ == -1)
                {
                    this.DataType = DataType.DT_NULL;
                    this.Value = null;
                    return;
                }

                BufferColumn column = buffer_.GetColumnInfo(position_);
                // The null check comes before any typed getter, so an empty cell always gives
                // DT_NULL and a null Value whatever the column's declared type.
                if (buffer_.IsNull(position_))
                {
                    this.DataType = DataType.DT_NULL;
                    this.Value = null;
                    return;
                }

                // The column's declared type is kept even when the switch below has no case for
                // it, in which case Value stays null.
                this.DataType = column.DataType;

                switch (this.DataType)
                {
                    case DataType.DT_NULL:
                        this.Value = null;
                        break;
                    case DataType.DT_BOOL:
                        this.Value = buffer_.GetBoolean(position_);
                        break;
                    case DataType.DT_BYTES:
                    case DataType.DT_IMAGE:
                        this.Value = buffer_.GetBytes(position_);
                        break;
                    case DataType.DT_CY:
                    case DataType.DT_DECIMAL:
                    case DataType.DT_NUMERIC:
                        this.Value = buffer_.GetDecimal(position_);
                        break;
                    case DataType.DT_DATE:
                    case DataType.DT_FILETIME:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                    case DataType.DT_DBTIME2:
                        // All date and time types go through one shared helper that takes the
                        // exact pipeline type.
                        this.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer_, this.DataType, position_);
                        break;
                    case DataType.DT_GUID:
                        this.Value = buffer_.GetGuid(position_);
                        break;
                    case DataType.DT_I1:
                        this.Value = buffer_.GetSByte(position_);
                        break;
                    case DataType.DT_I2:
                        this.Value = buffer_.GetInt16(position_);
                        break;
                    case DataType.DT_I4:
                        this.Value = buffer_.GetInt32(position_);
                        break;
                    case DataType.DT_I8:
                        this.Value = buffer_.GetInt64(position_);
                        break;
                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:
                        this.Value = buffer_.GetString(position_);
                        break;
                    case DataType.DT_R4:
                        this.Value = buffer_.GetSingle(position_);
                        break;
                    case DataType.DT_R8:
                        this.Value = buffer_.GetDouble(position_);
                        break;
                    case DataType.DT_UI1:
                        this.Value = buffer_.GetByte(position_);
                        break;
                    case DataType.DT_UI2:
                        this.Value = buffer_.GetUInt16(position_);
                        break;
                    case DataType.DT_UI4:
                        this.Value = buffer_.GetUInt32(position_);
                        break;
                    case DataType.DT_UI8:
                        this.Value = buffer_.GetUInt64(position_);
                        break;
                }
            }

            //Called to initialize object with a value
            public PassThroughColumn(object obj)
            {
                this.Value = obj;

                if (obj == null)
                {
                    this.DataType = DataType.DT_NULL;
                    return;
                }

                Type classType = obj.GetType();

                if (classType == typeof(bool)) { this.DataType = DataType.DT_BOOL; return; }
                if (classType == typeof(System.SByte)) { this.DataType = DataType.DT_I1; return; }
                if (classType == typeof(System.Int16)) { this.DataType = DataType.DT_I2; return; }
                if (classType == typeof(System.Int32)) { this.DataType = DataType.DT_I4; return; }
                if (classType == typeof(System.Int64)) { this.DataType = DataType.DT_I8; return; }
                if (classType == typeof(System.Byte)) { this.DataType = DataType.DT_UI1; return; }
                if (classType == typeof(System.UInt16)) { this.DataType = DataType.DT_UI2; return; }
                if (classType == typeof(System.UInt32)) { this.DataType = DataType.DT_UI4; return; }
                if (classType == typeof(System.UInt64)) { this.DataType = DataType.DT_UI8; return; }
                if (classType == typeof(System.Decimal)) { this.DataType = DataType.DT_DECIMAL; return; }
                if (classType == typeof(System.Single)) { this.DataType = DataType.DT_R4; return; }
                if (classType == typeof(System.Double)) { this.DataType = DataType.DT_R8; return; }
                // A DateTime is always tagged DT_DBDATE, and a string always DT_NTEXT, whatever
                // column they end up in.
                if (classType == typeof(DateTime)) { this.DataType = DataType.DT_DBDATE; return; }
                if (classType == typeof(System.String)) { this.DataType = DataType.DT_NTEXT; return; }
            }

            //Called to initialize object with a value and DataType
            public PassThroughColumn(object obj, DataType dataType_)
            {
                this.Value = obj;

                if (obj == null)
                {
                    this.DataType = DataType.DT_NULL;
                    return;
                }

                // When this is used with PassThroughData, obj must already be the exact CLR type
                // the chosen setter unboxes. A boxed int tagged DT_I8 cannot be unboxed as long,
                // so the write does not happen.
                this.DataType = dataType_;
            }


            //Called by component to write data to Buffer
            public void PassThroughData(PipelineBuffer buffer_, int position_)
            {
                // Any failure from an unboxing cast or a buffer call is caught and discarded, so
                // the call returns normally and the target cell is left as it was.
                try
                {
                    if (position_ >= 0)
                    {
                        switch (this.DataType)
                        {
                            case DataType.DT_BOOL:
                                buffer_.SetBoolean(position_, (bool)this.Value);
                                break;
                            case DataType.DT_BYTES:
                            case DataType.DT_IMAGE:
                                buffer_.SetBytes(position_, (byte[])this.Value);
                                break;
                            case DataType.DT_CY:
                            case DataType.DT_DECIMAL:
                            case DataType.DT_NUMERIC:
                                buffer_.SetDecimal(position_, (decimal)this.Value);
                                break;
                            case DataType.DT_DATE:
                            case DataType.DT_FILETIME:
                            case DataType.DT_DBDATE:
                            case DataType.DT_DBTIME:
                            case DataType.DT_DBTIMESTAMP:
                            case DataType.DT_DBTIME2:
                            case DataType.DT_DBTIMESTAMPOFFSET:
                            case DataType.DT_DBTIMESTAMP2:
                                // Dates are written through the shared helper with the stored
                                // type, and Value has to unbox as DateTime, which is the type the
                                // object constructor tags DT_DBDATE.
                                MDSSISDataStore.PutDateTimeIntoBuffer(buffer_, DataType, position_, (DateTime)this.Value);
                                break;
                            case DataType.DT_GUID:
                                buffer_.SetGuid(position_, (Guid)this.Value);
                                break;
                            case DataType.DT_I1:
                                buffer_.SetSByte(position_, (sbyte)this.Value);
                                break;
                            case DataType.DT_I2:
                                buffer_.SetInt16(position_, (short)this.Value);
                                break;
                            case DataType.DT_I4:
                                buffer_.SetInt32(position_, (int)this.Value);
                                break;
                            case DataType.DT_I8:
                                buffer_.SetInt64(position_, (long)this.Value);
                                break;
                            case DataType.DT_STR:
                            case DataType.DT_WSTR:
                            case DataType.DT_TEXT:
                            case DataType.DT_NTEXT:
                                buffer_.SetString(position_, (string)this.Value);
                                break;
                            // A DT_NULL value is written as an explicit null, so the target cell
                            // is cleared rather than left holding an earlier value.
                            case DataType.DT_NULL:
                                buffer_.SetNull(position_);
                                break;
                            case DataType.DT_R4:
                                buffer_.SetSingle(position_, (Single)this.Value);
                                break;
                            case DataType.DT_R8:
                                buffer_.SetDouble(position_, (double)this.Value);
                                break;
                            case DataType.DT_UI1:
                                buffer_.SetByte(position_, (byte)this.Value);
                                break;
                            case DataType.DT_UI2:
                                buffer_.SetUInt16(position_, (ushort)this.Value);
                                break;
                            case DataType.DT_UI4:
                                buffer_.SetUInt32(position_, (uint)this.Value);
                                break;
                            case DataType.DT_UI8:
                                buffer_.SetUInt64(position_, (ulong)this.Value);
                                break;
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
