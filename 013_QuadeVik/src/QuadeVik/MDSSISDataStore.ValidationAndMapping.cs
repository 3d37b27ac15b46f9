/*
 * Helpers for SSIS pipeline components built on the data-store base class: version strings read
 * from assembly attributes, growing error arrays, field lookup and retyping, and mapping named
 * fields to pipeline buffer column indexes. The Map methods walk the component metadata and use
 * the buffer manager to turn each matched column's lineage ID into a buffer index. They store that
 * index in a field's Position or in an output-by-field int matrix, where -1 means unmapped. Those
 * indexes then go to the buffer readers and writers. These convert a cell to a string, or write a
 * string or double according to the column type, and do nothing at a negative position.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using MDForm;

using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Design.AsyncUI;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Text;

namespace QuadeVik
{
    public abstract partial class MDSSISDataStore
    {
        private MDForm.SingleAssemblyComponentResourceManager LocalizedResources;

        /// <summary>
        /// Reads the file version from the executing assembly, so that assembly must carry an
        /// AssemblyFileVersionAttribute.
        /// </summary>
        public static string GetVersion()
        {
            return ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version;
        }

        /// <summary>
        /// Takes the first run of four word characters followed by four digits in the assembly
        /// title. A title containing "ABCD1234" gives "ABCD1234". A title with no such run gives an
        /// empty string, because a failed match's group value is empty.
        /// </summary>
        public static string GetSQLVersion()
        {
            return Regex.Match(((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title, @"(\w{4}\d{4})").Groups[1].Value;
        }

        /// <summary>
        /// The base returns null, which means no errors. AppendErrorInfo treats null as an empty
        /// list, so overrides can start from this result and append to it.
        /// </summary>
        public virtual MDSSISDataStore.ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_)
        {
            return null;
        }

        /// <summary>
        /// Finds the first input column whose name matches, ignoring case, and returns its type. If
        /// no column matches, it returns false with DT_NULL, so callers must check the return value
        /// before using dataType_.
        /// </summary>
        protected bool FieldDataType(string fieldName_, IDTSInputColumnCollection100 columns_, out DataType dataType_)
        {
            foreach (IDTSInputColumn100 c in columns_)
            {
                if (String.Compare(c.Name, fieldName_, true) == 0)
                {
                    dataType_ = c.DataType;
                    return true;
                }
            }

            dataType_ = DataType.DT_NULL;
            return false;
        }

        /// <summary>
        /// This is the output-column twin of the overload above and follows the same rules: first
        /// match, case-insensitive, and DT_NULL with false when nothing matches.
        /// </summary>
        protected bool FieldDataType(string fieldName_, IDTSOutputColumnCollection100 columns_, out DataType dataType_)
        {
            foreach (IDTSOutputColumn100 c in columns_)
            {
                if (String.Compare(c.Name, fieldName_, true) == 0)
                {
                    dataType_ = c.DataType;
                    return true;
                }
            }

            dataType_ = DataType.DT_NULL;
            return false;
        }

        /// <summary>
        /// When existingErrors_ is null, newErrors_ itself is returned rather than a copy.
        /// Otherwise a new array holds both parts in order: 2 existing plus 3 new gives length 5,
        /// with the new errors at indexes 2 to 4.
        /// </summary>
        public static MDSSISDataStore.ErrorInfo[] AppendErrorInfo(MDSSISDataStore.ErrorInfo[] existingErrors_, MDSSISDataStore.ErrorInfo[] newErrors_)
        {
            if (existingErrors_ == null)
                return newErrors_;

            MDSSISDataStore.ErrorInfo[] existingErrors = new MDSSISDataStore.ErrorInfo[existingErrors_.Length + newErrors_.Length];
            Array.Copy(existingErrors_, existingErrors, existingErrors_.Length);
            Array.Copy(newErrors_, 0, existingErrors, existingErrors_.Length, newErrors_.Length);

            return existingErrors;
        }

        /// <summary>
        /// A null existing array starts a new one-element array. Otherwise the errors are copied
        /// into an array one longer, with newError_ last. Callers must keep the returned array,
        /// because the input array is never resized.
        /// </summary>
        public static MDSSISDataStore.ErrorInfo[] AppendErrorInfo(MDSSISDataStore.ErrorInfo[] existingErrors_, MDSSISDataStore.ErrorInfo newError_)
        {
            MDSSISDataStore.ErrorInfo[] errors;

            if (existingErrors_ == null)
            {
                errors = new MDSSISDataStore.ErrorInfo[1];
                errors[0] = newError_;
            }
            else
            {
                errors = new MDSSISDataStore.ErrorInfo[existingErrors_.Length + 1];
                Array.Copy(existingErrors_, errors, existingErrors_.Length);
                errors[existingErrors_.Length] = newError_;
            }

            return errors;
        }
 
        /// <summary>
        /// Picks the English ordinal suffix from value_ % 100, so 21 gives "21st" and 102 gives
        /// "102nd". 11, 12 and 13 give remainders 11 to 13 and fall to "th", which yields "11th",
        /// "12th" and "13th".
        /// </summary>
        public static string Cardinal(int value_)
        {
            if ((value_ % 100) == 1)
                return string.Format("{0}st", value_);
            else if ((value_ % 100) == 2)
                return string.Format("{0}nd", value_);
            else if ((value_ % 100) == 3)
                return string.Format("{0}rd", value_);
            else
                return string.Format("{0}th", value_);
        }

        /// <summary>
        /// The match index i is used to index the enum's names. This assumes inputFields_ lists its
        /// fields in the same order as Enum.GetNames(enumerator_), which sorts by underlying value,
        /// and has no more entries than the enum has names. On a match at index 2, usage_ is the
        /// third enum name.
        /// </summary>
        protected bool IsInputField(string field, MDSSISDataStore.InputField[] inputFields_, Type enumerator_, out string usage_)
        {
            for (int i = 0; i < inputFields_.Length; i++)
            {
                if (String.Compare(inputFields_[i].FieldName, field, true) == 0)
                {
                    usage_ = Enum.GetNames(enumerator_)[i];
                    return true;
                }
            }

            usage_ = "";
            return false;
        }

        /// <summary>
        /// Works like IsInputField, using the same positional pairing between outputFields_ and the
        /// enum's names.
        /// </summary>
        protected bool IsOutputField(string field, MDSSISDataStore.OutputField[] outputFields_, Type enumerator_, out string usage_)
        {
            for (int i = 0; i < outputFields_.Length; i++)
            {
                if (String.Compare(outputFields_[i].FieldName, field, true) == 0)
                {
                    usage_ = Enum.GetNames(enumerator_)[i];
                    return true;
                }
            }

            usage_ = "";
            return false;
        }

        /// <summary>
        /// Applies ChangeFieldType to every element, so each field's Size is recomputed from its
        /// own DefaultSize.
        /// </summary>
        protected void ChangeFieldTypes(MDSSISDataStore.OutputField[] outputFields_, DataType dataType_)
        {
            for (int i = 0; i < outputFields_.Length; i++)
                this.ChangeFieldType(outputFields_[i], dataType_);
        }

        /// <summary>
        /// Size is always derived from DefaultSize, never from the current Size, so repeated calls
        /// don't compound. With DefaultSize 50, DT_WSTR or DT_NTEXT gives Size 100, and any other
        /// type gives 50.
        /// </summary>
        protected void ChangeFieldType(MDSSISDataStore.OutputField outputField_, DataType dataType_)
        {
            if (dataType_ == DataType.DT_WSTR || dataType_ == DataType.DT_NTEXT)
                outputField_.Size = outputField_.DefaultSize * 2;
            else
                outputField_.Size = outputField_.DefaultSize;

            outputField_.DataType = dataType_;
        }

        /// <summary>
        /// The type parameter is named Type, so within this method that name means the element
        /// type, not System.Type. Each slot receives the same value_, so for a reference type every
        /// slot points to one object.
        /// </summary>
        public static void Populate<Type>(Type[] array_, Type value_)
        {
            for (int i = 0; i < array_.Length; i++)
                array_[i] = value_;
        } 

        /// <summary>
        /// Returns the first output whose name matches ignoring case and, when mustBeAttached is
        /// set, is attached. An unattached output with the right name is skipped and the search
        /// goes on. Returns null if nothing qualifies.
        /// </summary>
        protected IDTSOutput100 FindOutputPinWithName(IDTSOutputCollection100 outputs_, string name_, bool mustBeAttached)
        {
            foreach (IDTSOutput100 output in outputs_)
                if (String.Compare(output.Name, name_, true) == 0)
                    if (!mustBeAttached || output.IsAttached)
                        return output;

            return null;
        }

        /// <summary>
        /// Unlike FindOutputPinWithName, this always requires the output to be attached. It returns
        /// -1 when no attached output has the name.
        /// </summary>
        protected int FindOutputPinIndexWithName(IDTSOutputCollection100 outputs_, string name_)
        {
            for (int i = 0; i < outputs_.Count; i++)
                if (String.Compare(outputs_[i].Name, name_, true) == 0 && outputs_[i].IsAttached)
                    return i;

            return -1;
        }

        /// <summary>
        /// Maps a column name to its index in output_'s buffer through the column's lineage ID. The
        /// first case-insensitive name match decides the result, and -1 means the name is not a
        /// column of this output.
        /// </summary>
        protected int DetermineOutputFieldPosition(IDTSOutput100 output_, string name_, IDTSBufferManager100 bufferManager_)
        {
            for (int i = 0; i < output_.OutputColumnCollection.Count; i++)
                if (String.Compare(output_.OutputColumnCollection[i].Name, name_, true) == 0)
                    return bufferManager_.FindColumnByLineageID(output_.Buffer, output_.OutputColumnCollection[i].LineageID);
            return -1;
        }

        #region InputMapping from MetaData
     
        /* Assumes that the topology:
         *  1) the input column does store the input type
         *  2) exits only on input pin
         */
        protected bool MapInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, ref Dictionary<string, int> inputMappings_)
        {
            // Only the first input is read.
            IDTSInput100 input = componentMetaData_.InputCollection[0];

            foreach (IDTSInputColumn100 column in input.InputColumnCollection)
            {
                // The InputType custom property names the roles a column fills. An empty or
                // missing value leaves the column unmapped.
                string inputType = GetStringPropertyFromMetaData(column.CustomPropertyCollection, "InputType", "");
                if(!string.IsNullOrEmpty(inputType))
                {
                    // A comma-separated value maps each listed role to the same buffer column, so
                    // "A,B" adds keys "A" and "B" with one index. Parts are not trimmed: "A, B"
                    // adds " B", and a trailing comma adds an empty key.
                    if(inputType.Contains(","))
                    {
                        string[] splitInputtypes = inputType.Split(',');

                        foreach (string inpType in splitInputtypes)
                        {
                            // Dictionary.Add throws ArgumentException if a role is already
                            // present, whether it repeats within one column or across columns.
                            inputMappings_.Add(inpType, bufferManager_.FindColumnByLineageID(input.Buffer, column.LineageID));
                        }
                    }
                    else
                    {
                        inputMappings_.Add(inputType, bufferManager_.FindColumnByLineageID(input.Buffer, column.LineageID));
                    }
                }                
            }

            return true;
        }

        /* Assumes that the topology:
         *  1) exits only on input pin
         */
        protected bool MapInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, ref MDSSISDataStore.InputField[] inputFields_)
        {
            // For each column of the first input, the first field whose trimmed name matches
            // ignoring case gets that column's buffer index. Fields with no matching column keep
            // whatever Position they already had.
            foreach (IDTSInputColumn100 column in componentMetaData_.InputCollection[0].InputColumnCollection)
                for (int i = 0; i < inputFields_.Length; i++)
                    if (String.Compare(inputFields_[i].FieldName.Trim(), column.Name, true) == 0)
                    {
                        inputFields_[i].Position = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[0].Buffer, column.LineageID);
                        break;
                    }
            return true;
        }

        /* Assumes that the topology:
         *  1) (possibly) multiple outputs
         *  2) same positions active across all output pins (discovered from first assigned buffer)
         */
        protected bool MapOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, MDSSISDataStore.OutputField[] outputFields_, ref int[,] outputMappings_)
        {
            // outputMappings_ is indexed [output index, field index] and must be at least
            // OutputCollection.Count by outputFields_.Length. Each row is reset to -1 before
            // matching, so fields absent from an output stay -1.
            for (int i = 0; i < componentMetaData_.OutputCollection.Count; i++)
            {
                for (int j = 0; j < outputFields_.Length; j++)
                    outputMappings_[i, j] = -1;

                // An output with Buffer 0 has no buffer assigned. Its row stays all -1; for
                // example, with two outputs and three fields, a second output with Buffer 0 leaves
                // outputMappings_[1, 0..2] at -1.
                if (componentMetaData_.OutputCollection[i].Buffer != 0)
                    foreach (IDTSOutputColumn100 column in componentMetaData_.OutputCollection[i].OutputColumnCollection)
                        for (int j = 0; j < outputFields_.Length; j++)
                            if (String.Compare(outputFields_[j].FieldName.Trim(), column.Name, true) == 0)
                            {
                                outputMappings_[i, j] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[i].Buffer, column.LineageID);
                                break;
                            }
            }

            return true;
        }

        /// <summary>
        /// The row reset covers the first totalOutputField columns, so that count should cover the
        /// longer of outputFields_ and extrasOutputFields. Columns beyond it keep earlier values.
        /// </summary>
        protected bool MapOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, MDSSISDataStore.OutputField[] outputFields_,
            MDSSISDataStore.OutputField[] extrasOutputFields, ref int[,] outputMappings_, int totalOutputField, bool hasAssocParcels, string outputName_)
        {
            // i counts outputs in step with the foreach, so it indexes both the matrix row and
            // OutputCollection[i] for the same output.
            int i = 0;

            foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
            {
                for (int j = 0; j < totalOutputField; j++)
                    outputMappings_[i, j] = -1;

                if (componentMetaData_.OutputCollection[i].Buffer != 0)
                    foreach (IDTSOutputColumn100 column in componentMetaData_.OutputCollection[i].OutputColumnCollection)
                    {
                        // When hasAssocParcels is set, the output whose name equals outputName_
                        // exactly (case-sensitive) is matched against extrasOutputFields. Its row
                        // indexes then follow that array's order, not the order of outputFields_.
                        if (hasAssocParcels && output.Name.Equals(outputName_))
                        {
                            for (int j = 0; j < extrasOutputFields.Length; j++)
                            {
                                if (String.Compare(extrasOutputFields[j].FieldName.Trim(), column.Name, true) == 0)
                                {
                                    outputMappings_[i, j] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[i].Buffer, column.LineageID);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < outputFields_.Length; j++)
                            {
                                if (String.Compare(outputFields_[j].FieldName.Trim(), column.Name, true) == 0)
                                {
                                    outputMappings_[i, j] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[i].Buffer, column.LineageID);
                                    break;
                                }
                            }
                        }
                    }
                i++;
            }

            return true;
        }

        /// <summary>
        /// Follows the same steps as the first MapOutputFieldsFromMetaData but matches against
        /// passthrough field names. Row i holds output i, and column j holds passthroughFields_[j],
        /// with -1 where an output lacks the field or has no buffer.
        /// </summary>
        protected bool MapPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, MDSSISDataStore.InputField[] passthroughFields_,
            ref int[,] outputMappings_)
        {
            for (int i = 0; i < componentMetaData_.OutputCollection.Count; i++)
            {
                for (int j = 0; j < passthroughFields_.Length; j++)
                    outputMappings_[i, j] = -1;

                if (componentMetaData_.OutputCollection[i].Buffer != 0)
                    foreach (IDTSOutputColumn100 column in componentMetaData_.OutputCollection[i].OutputColumnCollection)
                        for (int j = 0; j < passthroughFields_.Length; j++)
                            if (String.Compare(passthroughFields_[j].FieldName.Trim(), column.Name, true) == 0)
                            {
                                outputMappings_[i, j] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[i].Buffer, column.LineageID);
                                break;
                            }
            }

            return true;
        }

        protected bool MapPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, ref MDSSISDataStore.InputField[] passthroughFields_,
            ref int[,] outputMappings_)
        {
            // The list holds the same InputField objects as the array, so setting field.Position
            // below changes the caller's elements.
            List<MDSSISDataStore.InputField> passthroughFields = new List<MDSSISDataStore.InputField>(passthroughFields_); 
            
            //Input
            foreach (IDTSInputColumn100 col in componentMetaData_.InputCollection[0].InputColumnCollection)
            {
                int position = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[0].Buffer, col.LineageID);
                // Matching here is case-sensitive and untrimmed, unlike the other mappers. With
                // duplicate field names, Find always returns the first.
                MDSSISDataStore.InputField field = passthroughFields.Find(x => x.FieldName.Equals(col.Name));
                if (field != null)
                {
                    field.Position = position;
                }
            }
            
            //Output
            for (int outputCol = 0; outputCol < componentMetaData_.OutputCollection.Count; outputCol++)
            {
                if (componentMetaData_.OutputCollection[outputCol].Buffer != 0)
                    foreach (IDTSOutputColumn100 col in componentMetaData_.OutputCollection[outputCol].OutputColumnCollection)
                    {
                        // Rows are not reset to -1 in this overload, so entries for fields an
                        // output lacks keep their previous values. The matrix must be prepared by
                        // the caller.
                        int position = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[outputCol].Buffer, col.LineageID);

                        MDSSISDataStore.InputField field = passthroughFields.Find(x => x.FieldName.Equals(col.Name));
                        if (field != null)
                        {
                            // IndexOf locates the field by reference, so its column in the matrix
                            // is its index in passthroughFields_.
                            outputMappings_[outputCol, passthroughFields.IndexOf(field)] = position;
                        }
                    }
            }

            // Replaces the caller's array with a new one holding the same elements in the same
            // order.
            passthroughFields_ = passthroughFields.ToArray();
            return true;
        }

        /* Only use with a specific output pin
         */
        protected int DetermineInputFieldPosition(string fieldName_, IDTSComponentMetaData100 componentMetaData_, int pin_, IDTSBufferManager100 bufferManager_)
        {
            // Searches input pin_ only. The trimmed fieldName_ is compared ignoring case with the
            // untrimmed column name, and -1 is returned when no column matches.
            foreach (IDTSInputColumn100 column in componentMetaData_.InputCollection[pin_].InputColumnCollection)
                if (String.Compare(fieldName_.Trim(), column.Name, true) == 0)
                    return bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[pin_].Buffer, column.LineageID);

            return -1;
        }
        #endregion

        #region Reading Buffers
        protected string GetStringFromBuffer(PipelineBuffer buffer_, int position_)
        {
            // A negative position or a NULL cell gives "". Types not listed below, such as byte
            // arrays, also fall through to "".
            if (position_ >= 0 && !buffer_.IsNull(position_))
                switch (buffer_.GetColumnInfo(position_).DataType)
                {
                    case DataType.DT_NULL: return "";
                    // Booleans and numbers use ToString() under the current culture, so a bool
                    // gives "True" or "False".
                    case DataType.DT_BOOL: return buffer_.GetBoolean(position_).ToString();
                    case DataType.DT_I1: return buffer_.GetSByte(position_).ToString();
                    case DataType.DT_I2: return buffer_.GetInt16(position_).ToString();
                    case DataType.DT_I4: return buffer_.GetInt32(position_).ToString();
                    case DataType.DT_I8: return buffer_.GetInt64(position_).ToString();
                    case DataType.DT_UI1: return buffer_.GetByte(position_).ToString();
                    case DataType.DT_UI2: return buffer_.GetUInt16(position_).ToString();
                    case DataType.DT_UI4: return buffer_.GetUInt32(position_).ToString();
                    case DataType.DT_UI8: return buffer_.GetUInt64(position_).ToString();
                    case DataType.DT_R4: return buffer_.GetSingle(position_).ToString();
                    case DataType.DT_R8: return buffer_.GetDouble(position_).ToString();
                    case DataType.DT_CY:
                    case DataType.DT_DECIMAL:
                    case DataType.DT_NUMERIC: return buffer_.GetDecimal(position_).ToString();
                    case DataType.DT_DATE:
                    case DataType.DT_FILETIME:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                    // Every date and time type is formatted as year-month-day, 24-hour time and
                    // seven fractional-second digits.
                    case DataType.DT_DBTIMESTAMP2: return MDSSISDataStore.GetDateTimeFromBuffer(buffer_, buffer_.GetColumnInfo(position_).DataType, position_).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT: return buffer_.GetString(position_);
                }

            return "";
        }

        /// <summary>
        /// Looks the column up by name on every call, compared case-sensitively after trimming both
        /// sides. If a matching column is unmapped or NULL, the search continues with later columns
        /// and ends in "".
        /// </summary>
        protected string GetStringFromBuffer(string colName_, IDTSBufferManager100 bufferManager_, int bufferType_, PipelineBuffer buffer_, IDTSInputColumnCollection100 inputColumns_)
        {
            foreach (IDTSInputColumn100 inputColumn in inputColumns_)
                if (String.Compare(inputColumn.Name.Trim(), colName_.Trim()) == 0)
                {
                    // bufferType_ must be the buffer ID that buffer_ belongs to, or the lineage
                    // lookup gives another buffer's index.
                    int position = bufferManager_.FindColumnByLineageID(bufferType_, inputColumn.LineageID);
                    if (position >= 0 && !buffer_.IsNull(position))
                        switch (buffer_.GetColumnInfo(position).DataType)
                        {
                            case DataType.DT_NULL: return "";
                            case DataType.DT_BOOL: return buffer_.GetBoolean(position).ToString();
                            case DataType.DT_I1: return buffer_.GetSByte(position).ToString();
                            case DataType.DT_I2: return buffer_.GetInt16(position).ToString();
                            case DataType.DT_I4: return buffer_.GetInt32(position).ToString();
                            case DataType.DT_I8: return buffer_.GetInt64(position).ToString();
                            case DataType.DT_UI1: return buffer_.GetByte(position).ToString();
                            case DataType.DT_UI2: return buffer_.GetUInt16(position).ToString();
                            case DataType.DT_UI4: return buffer_.GetUInt32(position).ToString();
                            case DataType.DT_UI8: return buffer_.GetUInt64(position).ToString();
                            case DataType.DT_R4: return buffer_.GetSingle(position).ToString();
                            case DataType.DT_R8: return buffer_.GetDouble(position).ToString();
                            case DataType.DT_CY:
                            case DataType.DT_DECIMAL:
                            case DataType.DT_NUMERIC: return buffer_.GetDecimal(position).ToString();
                            case DataType.DT_DATE:
                            case DataType.DT_FILETIME:
                            case DataType.DT_DBDATE:
                            case DataType.DT_DBTIME:
                            case DataType.DT_DBTIMESTAMP:
                            case DataType.DT_DBTIME2:
                            case DataType.DT_DBTIMESTAMPOFFSET:
                            case DataType.DT_DBTIMESTAMP2: return MDSSISDataStore.GetDateTimeFromBuffer(buffer_, buffer_.GetColumnInfo(position).DataType, position).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
                            case DataType.DT_STR:
                            case DataType.DT_WSTR:
                            case DataType.DT_TEXT:
                            case DataType.DT_NTEXT: return buffer_.GetString(position);
                        }
                }

            return "";
        }
        #endregion

        #region Writing Buffers
        protected void SetStringInBuffer(PipelineBuffer buffer_, int position_, MDSSISDataStore.OutputField field_, string value_)
        {
            // Tries the whole string, then ever shorter prefixes, until SetString stops throwing.
            // "ABCDEFG" into a column that holds four characters fails at lengths 7, 6 and 5, then
            // stores "ABCD". If even the empty string fails, nothing is written.
            if (position_ >= 0)
                for (int j = value_.Length; j >= 0; j--)
                    try
                    {
                        buffer_.SetString(position_, value_.Substring(0, j));
                        break;
                    }
                    catch { }
        }

        /// <summary>
        /// The function is called only when the position is mapped, so its value is never computed
        /// for unmapped columns. It is then written with the same shortening retry as the overload
        /// above.
        /// </summary>
        protected void SetStringInBuffer(PipelineBuffer buffer_, int position_, MDSSISDataStore.OutputField field_, StringBufferFunction bufferFunction_)
        {
            if (position_ >= 0)
            {
                string value = bufferFunction_();
                for (int j = value.Length; j >= 0; j--)
                    try
                    {
                        buffer_.SetString(position_, value.Substring(0, j));
                        break;
                    }
                    catch { }
            }
        }

        protected void SetStringInBuffer(PipelineBuffer buffer_, int position_, DataType dataType_, int maxSize_, string value_)
        {
            // A null value writes a database NULL at a mapped position. TEXT and NTEXT
            // are never truncated. Other types are cut to maxSize_, so "ABCDEFG" with maxSize_ 4
            // stores "ABCD".
            if (value_ == null)
            {
                if (position_ >= 0) buffer_.SetNull(position_);
            }
            else if (position_ >= 0 && (value_.Length <= maxSize_ || (dataType_ == DataType.DT_TEXT || dataType_ == DataType.DT_NTEXT)))
                buffer_.SetString(position_, value_); 
            else if (position_ >= 0)
                buffer_.SetString(position_, value_.Substring(0, maxSize_));
        }

        /// <summary>
        /// Converts value_ to the field's declared type, not the buffer column's type. Integer
        /// casts drop the fraction toward zero, so 3.9 stored as DT_I4 becomes 3.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, MDSSISDataStore.OutputField field_, double value_)
        {
            if (position_ >= 0)
                try
                {
                    switch (field_.DataType)
                    {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC: buffer_.SetDecimal(position_, (decimal)value_); break;
                        case DataType.DT_I1: buffer_.SetSByte(position_, (sbyte)value_); break;
                        case DataType.DT_I2: buffer_.SetInt16(position_, (short)value_); break;
                        case DataType.DT_I4: buffer_.SetInt32(position_, (int)value_); break;
                        case DataType.DT_I8: buffer_.SetInt64(position_, (long)value_); break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        // String types get the double's current-culture text, so 2.5 becomes "2.5"
                        // in a culture using a point, shortened if the column is too small.
                        case DataType.DT_NTEXT: this.SetStringInBuffer(buffer_, position_, field_, value_.ToString()); break;
                        case DataType.DT_R4: buffer_.SetSingle(position_, (float)value_); break;
                        case DataType.DT_R8: buffer_.SetDouble(position_, (double)value_); break;
                        case DataType.DT_UI1: buffer_.SetByte(position_, (byte)value_); break;
                        case DataType.DT_UI2: buffer_.SetUInt16(position_, (ushort)value_); break;
                        case DataType.DT_UI4: buffer_.SetUInt32(position_, (uint)value_); break;
                        // Any exception, such as casting NaN to decimal, is swallowed and leaves
                        // the cell as it was. Types not listed here, such as dates and booleans,
                        // write nothing.
                        case DataType.DT_UI8: buffer_.SetUInt64(position_, (ulong)value_); break;
                    }
                }
                catch
                {
                }
        }
        #endregion
    }
}
