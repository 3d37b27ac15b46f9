using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Reflection;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;

namespace QuadeVik
{
    #region Abstract Class MDSSISDataStore defining required SSIS methods.
    public abstract partial class MDSSISDataStore
    {
        /// <summary>
        /// Reads the AssemblyFileVersion attribute of the assembly holding this class and returns
        /// its text as written there; the assembly must carry that attribute, because the cast
        /// result is dereferenced directly.
        /// </summary>
        public static string GetVersion()
        {
            return ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),typeof(AssemblyFileVersionAttribute))).Version;
        }

        /// <summary>
        /// Returns the first run of four word characters followed by four digits found in the
        /// assembly title, for example "Abcd1234" from "Abcd1234 tools". Because \w also matches
        /// digits and underscores, "12345678" matches too. When nothing matches, Groups[1].Value is
        /// an empty string, so callers get "" rather than an exception.
        /// </summary>
        public static string GetSQLVersion()
        {
            string strTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),typeof(AssemblyTitleAttribute))).Title;
            Match match = Regex.Match(strTitle,@"(\w{4}\d{4})");
            return match.Groups[1].Value;
        }

        /// <summary>
        /// Default validation reports nothing by returning null; overrides can build their result
        /// with AppendErrorInfo, which accepts null as the starting list.
        /// </summary>
        public virtual MDSSISDataStore.ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_)
        {
            return null;
        }

        /// <summary>
        /// Looks up an input column by name, ignoring case, and reports its SSIS data type; the
        /// first column whose name matches wins.
        /// </summary>
        protected bool FieldDataType(string fieldName_,IDTSInputColumnCollection100 columns_,out DataType dataType_)
        {
            foreach (IDTSInputColumn100 column in columns_)
                if (string.Compare(column.Name,fieldName_,true) == 0)
                {
                    dataType_ = column.DataType;
                    return true;
                }

            // DT_NULL is the not-found marker, matching the false return, so callers can test
            // either one.
            dataType_ = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;

            return false;
        }

        /// <summary>
        /// Same lookup as the input overload but over output columns; a miss gives false and
        /// DT_NULL.
        /// </summary>
        protected bool FieldDataType(string fieldName_,IDTSOutputColumnCollection100 columns_,out DataType dataType_)
        {
            foreach(IDTSOutputColumn100 column in columns_)
                if (string.Compare(column.Name,fieldName_,true) == 0)
                {
                    dataType_ = column.DataType;
                    return true;
                }

            dataType_ = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;

            return false;
        }
    
        /// <summary>
        /// Concatenates two error lists. When existingErrors_ is null the new array itself is
        /// returned, not a copy, so later writes into it reach the caller's array. Otherwise
        /// newErrors_ must be non-null. Example: 2 existing and 3 new errors give a 5-slot array
        /// with the new ones at indexes 2 to 4.
        /// </summary>
        public static ErrorInfo[] AppendErrorInfo(ErrorInfo[] existingErrors_,ErrorInfo[] newErrors_)
        {
            if (existingErrors_ != null)
            {
                // One allocation sized for both lists; the two Array.Copy calls then fill the
                // front and the tail in order.
                ErrorInfo[] errors = new ErrorInfo[existingErrors_.Length + newErrors_.Length];
            
                Array.Copy(existingErrors_,errors,existingErrors_.Length);
                Array.Copy(newErrors_,0,errors,existingErrors_.Length,newErrors_.Length);

                return errors;
            }
            else
                return newErrors_;
        }

        /// <summary>
        /// Appends one error by allocating a fresh array one slot longer. Example: null gives a
        /// one-element array holding newError_; a 2-element list gives a 3-element array with
        /// newError_ at index 2. Each call copies the whole list, so building n errors one at a
        /// time copies O(n²) elements.
        /// </summary>
        public static ErrorInfo[] AppendErrorInfo(ErrorInfo[] existingErrors_,ErrorInfo newError_)
        {
            ErrorInfo[] errors;
        
            if (existingErrors_ == null)
            {
                errors = new ErrorInfo[1]; 
                errors[0] = newError_;
            }
            else
            {
                errors = new ErrorInfo[existingErrors_.Length+1];
            
                Array.Copy(existingErrors_,errors,existingErrors_.Length);

                errors[existingErrors_.Length] = newError_;
            }

            return errors;
        }

        /// <summary>
        /// Builds an English ordinal from the last one and two digits. The last digit picks
        /// st/nd/rd, but 11, 12 and 13 in the last two digits force th. Examples: 1 gives 1st, 22
        /// gives 22nd, 101 gives 101st, 112 gives 112th (112 % 10 is 2 but 112 % 100 is 12), 13
        /// gives 13th. In C# the remainder of a negative number is negative, so -1 gives -1th.
        /// </summary>
        public static string Cardinal(int value_)
        {
            if (((value_ % 10) == 1)&&((value_ % 100) != 11))
                return String.Format("{0}st",value_); 
            else if (((value_ % 10) == 2)&&((value_ % 100) != 12))
                return String.Format("{0}nd",value_); 
            else if (((value_ % 10) == 3)&&((value_ % 100) != 13))
                return String.Format("{0}rd",value_); 
            else 
                return String.Format("{0}th",value_); 
        }

        #region Definition  of InputField class.

        /// <summary>
        /// One named input slot. FieldName holds the chosen column name, with "" meaning
        /// unassigned; Position is the buffer column index set by the Map methods and stays -1
        /// until then. Most Save methods skip fields marked Special.
        /// </summary>
        public class InputField
        {
            public InputField()
            {
            }

            public InputField(String fieldName_)
            {
                FieldName = fieldName_;
            }

            public String   FieldName   = "";
            public Int32    Position    = -1;
            public Boolean  Special     = false;
        }

        #endregion

        #region Definition  of OutputField class.

        /// <summary>
        /// One named output slot with its SSIS type and width. DefaultSize keeps the width given at
        /// construction so ChangeFieldType can recompute Size from it for wide and narrow string
        /// types.
        /// </summary>
        public class OutputField
        {
            public OutputField(DataType dataType_,Int32 size_)
            {
                DataType    = dataType_;
                Size        = size_;
                // Size and DefaultSize start equal; only ChangeFieldType moves Size away from
                // DefaultSize.
                DefaultSize = size_;
            }
            
            public OutputField(String fieldName_,DataType dataType_,Int32 size_)
            {
                FieldName   = fieldName_;
                DataType    = dataType_;
                Size        = size_;
                DefaultSize = size_;
            }

            public String   FieldName   = "";
            public DataType DataType    = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;
            public Int32    Size        = 0;
            public Int32    DefaultSize = 0;
            public Int32    Position    = -1;
            public Boolean  Special     = false;
        }

        #endregion

        /// <summary>
        /// Finds field in inputFields_, ignoring case, and returns through usage_ the enum member
        /// name at the same index. Enum.GetNames lists names in order of their values, so
        /// inputFields_ must be laid out in that order and be no longer than the enum. Example: a
        /// match at index 2 returns the third name. On a miss usage_ is "".
        /// </summary>
        protected Boolean IsInputField(string field,InputField[] inputFields_,Type enumerator_,out string usage_)
        {
            for(Int32 i = 0;i < inputFields_.Length;i++)
                if (string.Compare(inputFields_[i].FieldName,field,true) == 0)
                {
                    usage_ = Enum.GetNames(enumerator_)[i];
                    return true;
                }

            usage_ = "";
            return false;
        }


        /// <summary>
        /// Output counterpart of IsInputField with the same index-to-enum-name pairing and the same
        /// ordering rule.
        /// </summary>
        protected Boolean IsOutputField(string field,OutputField[] outputFields_,Type enumerator_,out string usage_)
        {
            for(Int32 i = 0;i < outputFields_.Length;i++)
                if (string.Compare(outputFields_[i].FieldName,field,true) == 0)
                {
                    usage_ = Enum.GetNames(enumerator_)[i];
                    return true;
                }

            usage_ = "";
            return false;
        }


        /// <summary>
        /// Applies ChangeFieldType to every field in the array, so all of them take the same type.
        /// </summary>
        protected void ChangeFieldTypes(OutputField[] outputFields_,DataType dataType_)
        {
            for(Int32 i = 0;i < outputFields_.Length;i++)
                ChangeFieldType(outputFields_[i],dataType_);
        }

        /// <summary>
        /// Sets a field's type and recomputes Size from DefaultSize: wide types DT_WSTR and
        /// DT_NTEXT get twice DefaultSize, every other type gets DefaultSize. Example: DefaultSize
        /// 50 gives Size 100 for DT_WSTR and back to 50 for DT_STR. Because Size is always derived
        /// from DefaultSize, repeated calls do not compound the doubling.
        /// </summary>
        protected void ChangeFieldType(OutputField outputField_,DataType dataType_)
        {
            if ((dataType_ == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR)||(dataType_ == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT))
                outputField_.Size = outputField_.DefaultSize * 2;
            else
                outputField_.Size = outputField_.DefaultSize;
        
            outputField_.DataType = dataType_;
        }

        /// <summary>
        /// Fills every element with value_. The type parameter is named Type, which hides
        /// System.Type inside this method. For a reference type every slot ends up holding the same
        /// instance.
        /// </summary>
        public static void Populate<Type>(Type[] array_,Type value_)
        {
            for (Int32 i = 0;i < array_.Length;i++)
                array_[i] = value_;
        }

        /// <summary>
        /// Returns the first output whose name matches, ignoring case. With mustBeAttached set,
        /// same-named outputs that are not attached are skipped and the search continues to later
        /// ones; null when nothing qualifies.
        /// </summary>
        protected IDTSOutput100 FindOutputPinWithName(IDTSOutputCollection100 outputs_,string name_,Boolean mustBeAttached)
        {
            foreach (IDTSOutput100 output in outputs_)
                if (string.Compare(output.Name,name_,true) == 0)
                    if ((!mustBeAttached)||(output.IsAttached))
                        return output;

            return null;
        }

        /// <summary>
        /// Index form of the search above, except that attachment is always required; returns -1
        /// when no attached output has that name.
        /// </summary>
        protected Int32 FindOutputPinIndexWithName(IDTSOutputCollection100 outputs_,string name_)
        {
            for (Int32 i = 0;i < outputs_.Count;i++)
                if ((string.Compare(outputs_[i].Name,name_,true) == 0)&&(outputs_[i].IsAttached))
                    return i;

            return -1;
        }

        /// <summary>
        /// Finds an output column by name, ignoring case, and converts its lineage ID into the
        /// column's index in the output's buffer, which is what PipelineBuffer accessors take; this
        /// index generally differs from the column's position in the collection. Returns -1 when no
        /// column has that name.
        /// </summary>
        protected Int32 DetermineOutputFieldPosition(IDTSOutput100 output_,string name_,IDTSBufferManager100 bufferManager_)
        {
            for (Int32 i = 0;i < output_.OutputColumnCollection.Count;i++)
                if (string.Compare(output_.OutputColumnCollection[i].Name,name_,true) == 0)
                    return bufferManager_.FindColumnByLineageID(output_.Buffer,output_.OutputColumnCollection[i].LineageID);
            
            return -1;
        }

        /// <summary>
        /// Builds a label-to-buffer-index map from the InputType property of each column on the
        /// first input. A comma-separated value maps several labels to one column: "A,B" on a
        /// column at buffer index 4 adds A→4 and B→4. Dictionary.Add throws on a label that is
        /// already a key, whether it came from the caller's dictionary or from another column.
        /// Pieces are not trimmed, so "A, B" adds the key " B". Returns true whenever it finishes.
        /// </summary>
        protected Boolean MapInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSBufferManager100 bufferManager_,ref Dictionary<String, Int32> inputMappings_)
        {
            IDTSInput100 input = componentMetaData_.InputCollection[0];

            foreach(IDTSInputColumn100 col in input.InputColumnCollection)
            {
                // A column without the property yields "" and is left out of the map.
                string tmp = GetStringPropertyFromMetaData(col.CustomPropertyCollection, "InputType", "");

                if (!String.IsNullOrEmpty(tmp))
                {

                    // A value without a comma is added whole; Split would produce the same single
                    // piece.
                    if (tmp.Contains(","))
                    {
                        string[] arr = tmp.Split(new char[] { ',' });

                        foreach (string field in arr)
                        {
                            inputMappings_.Add(field, bufferManager_.FindColumnByLineageID(input.Buffer, col.LineageID));
                        }
                    }
                    else
                    {
                        inputMappings_.Add(tmp, bufferManager_.FindColumnByLineageID(input.Buffer, col.LineageID));
                    }
                }
                
            }
            
            return true;
        }

        /// <summary>
        /// Fills Position for each InputField whose trimmed name matches an input column name,
        /// ignoring case. The break means only the first field with a given name gets the column;
        /// later duplicates keep their old Position. Fields with no matching column keep their
        /// previous Position, -1 for a fresh InputField.
        /// </summary>
        protected Boolean MapInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSBufferManager100 bufferManager_,ref InputField[] inputFields_)
        {
            foreach(IDTSInputColumn100 col in componentMetaData_.InputCollection[0].InputColumnCollection)
                for(Int32 j = 0;j < inputFields_.Length;j++)
                    if (string.Compare(inputFields_[j].FieldName.Trim(),col.Name,true) == 0)
                    {
                        // The lineage ID is translated to a buffer index because PipelineBuffer
                        // accessors address columns by that index, not by collection position.
                        inputFields_[j].Position = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[0].Buffer,col.LineageID);
                        break;
                    }

            return true;
        }


        /// <summary>
        /// Fills outputMappings_[k, j] with the buffer index of outputFields_[j] in output k. The
        /// array must be at least [number of outputs, number of fields]. Example: two outputs and
        /// three fields need a 2×3 array; a field absent from output 1 leaves outputMappings_[1, j]
        /// at -1.
        /// </summary>
        protected Boolean MapOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSBufferManager100 bufferManager_,OutputField[] outputFields_,ref Int32[,] outputMappings_)
        {
            for (Int32 k = 0;k < componentMetaData_.OutputCollection.Count;k++)
            {
                // Each row is reset to -1 before matching, so entries left over from an earlier
                // call cannot survive when a column has gone.
                for(Int32 j = 0;j < outputFields_.Length;j++)
                    outputMappings_[k,j] = -1;

                // An output reporting Buffer 0 is not matched at all, so its whole row stays -1
                // and writers skip it.
                if (componentMetaData_.OutputCollection[k].Buffer != 0)
                    foreach(IDTSOutputColumn100 col in componentMetaData_.OutputCollection[k].OutputColumnCollection)
                        for(Int32 j = 0;j < outputFields_.Length;j++)
                            if (string.Compare(outputFields_[j].FieldName.Trim(),col.Name,true) == 0)
                            {
                                outputMappings_[k,j] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[k].Buffer,col.LineageID);
                                break;
                            }
            }

            return true;
        }

        /// <summary>
        /// Same mapping as MapOutputFieldsFromMetaData but keyed by pass-through field index; rows
        /// are outputs and columns follow passthrough_Fields_ order, with -1 where an output has no
        /// column of that name.
        /// </summary>
        protected Boolean MapPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSBufferManager100 bufferManager_,InputField[] passthroughFields_,ref Int32[,] outputMappings_)
        {
            for (Int32 k = 0;k < componentMetaData_.OutputCollection.Count;k++)
            {
                for(Int32 j = 0;j < passthroughFields_.Length;j++)
                    outputMappings_[k,j] = -1;

                if (componentMetaData_.OutputCollection[k].Buffer != 0)
                    foreach(IDTSOutputColumn100 col in componentMetaData_.OutputCollection[k].OutputColumnCollection)
                        for(Int32 j = 0;j < passthroughFields_.Length;j++)
                            if (string.Compare(passthroughFields_[j].FieldName.Trim(),col.Name,true) == 0)
                            {
                                outputMappings_[k,j] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[k].Buffer,col.LineageID);
                                break;
                            }
            }

            return true;
        }
        
        /// <summary>
        /// Pass-through mapping that fills both sides at once: input buffer positions go into each
        /// InputField's Position and output buffer positions into outputMappings_. Names are
        /// compared with Equals, so matching here is case-sensitive, unlike the other Map methods.
        /// Rows are not reset, so entries for fields with no matching output column keep whatever
        /// the caller stored; callers that rely on -1 must prefill the array.
        /// </summary>
        protected Boolean MapPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSBufferManager100 bufferManager_,ref InputField[] passthroughFields_,ref Int32[,] outputMappings_)
        {
            // The list holds the same InputField objects as the caller's array, so setting
            // Position below changes the caller's fields directly.
            List<InputField> passThru = new List<InputField>(passthroughFields_);
            Int32 pos;
            InputField inField;

            foreach(IDTSInputColumn100 col in componentMetaData_.InputCollection[0].InputColumnCollection)
            {
                pos = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[0].Buffer,col.LineageID);
                // Find returns the first field with that exact name; a later field with the same
                // name is never matched.
                inField = passThru.Find(x => x.FieldName.Equals(col.Name));
                if (inField != null)
                {
                    inField.Position = pos;
                }
            }

            for (Int32 k = 0; k < componentMetaData_.OutputCollection.Count; k++)
            {
                if (componentMetaData_.OutputCollection[k].Buffer != 0)
                {
                    foreach (IDTSOutputColumn100 col in componentMetaData_.OutputCollection[k].OutputColumnCollection)
                    {
                        pos = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[k].Buffer, col.LineageID);
                        inField = passThru.Find(x => x.FieldName.Equals(col.Name));
                        if (inField != null)
                        {
                            // IndexOf finds the same first object, so its index equals the field's
                            // position in passthroughFields_ and lines the mapping column up with
                            // that array.
                            outputMappings_[k, passThru.IndexOf(inField)] = pos;
                        }
                    }
                }
            }

            // The caller gets a new array with the same objects in the same order.
            passthroughFields_ = passThru.ToArray();
            return true;
        }

        /// <summary>
        /// Buffer index of a named column on input pin_, matching the trimmed name while ignoring
        /// case; -1 when the pin has no such column.
        /// </summary>
        protected Int32 DetermineInputFieldPosition(string fieldName_,IDTSComponentMetaData100 componentMetaData_,Int32 pin_,IDTSBufferManager100 bufferManager_)
        {
            foreach(IDTSInputColumn100 col in componentMetaData_.InputCollection[pin_].InputColumnCollection)
                if (string.Compare(fieldName_.Trim(),col.Name,true) == 0)
                    return bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[pin_].Buffer,col.LineageID);

            return -1;
        }

        /// <summary>
        /// Reads one cell as text. A position below zero or a NULL cell gives "". Numbers use
        /// ToString under the current culture, so decimal separators follow the machine's settings.
        /// Binary, GUID and image cells give "". Types not listed also end in "".
        /// </summary>
        protected string GetStringFromBuffer(PipelineBuffer buffer_,Int32 position_)
        {
            if ((position_ >= 0)&&(!buffer_.IsNull(position_)))
                switch(buffer_.GetColumnInfo(position_).DataType)
                {
                    case DataType.DT_NULL:            return "";

                    case DataType.DT_BOOL:            return buffer_.GetBoolean(position_).ToString();
                
                    case DataType.DT_I1:              return buffer_.GetSByte(position_).ToString();
                    case DataType.DT_UI1:             return buffer_.GetByte(position_).ToString();
                
                    case DataType.DT_I2:              return buffer_.GetInt16(position_).ToString();
                    case DataType.DT_UI2:             return buffer_.GetUInt16(position_).ToString();
                
                    case DataType.DT_I4:              return buffer_.GetInt32(position_).ToString();
                    case DataType.DT_UI4:             return buffer_.GetUInt32(position_).ToString();
                
                    case DataType.DT_I8:              return buffer_.GetInt64(position_).ToString();
                    case DataType.DT_UI8:             return buffer_.GetUInt64(position_).ToString();
                
                    case DataType.DT_R4:              return buffer_.GetSingle(position_).ToString();
                    case DataType.DT_R8:              return buffer_.GetDouble(position_).ToString();
                    case DataType.DT_CY:
                    case DataType.DT_NUMERIC:
                    case DataType.DT_DECIMAL:         return buffer_.GetDecimal(position_).ToString();
                
                    // Binary-valued types are not turned into text; they give "" exactly as a NULL
                    // cell does.
                    case DataType.DT_BYTES:
                    case DataType.DT_GUID:
                    case DataType.DT_IMAGE:  return "";
                
                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:  return buffer_.GetString(position_);
                
                    case DataType.DT_DATE:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                    // Date and time types go through GetDateTimeFromBuffer and always use this
                    // fixed pattern; seven fraction digits keep the full tick precision. Time-only
                    // columns come out with DateTime's minimum date part, because
                    // GetDateTimeFromBuffer anchors them on that day.
                    case DataType.DT_FILETIME:        return GetDateTimeFromBuffer(buffer_,buffer_.GetColumnInfo(position_).DataType,position_).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
                }

            return "";
        }

        /// <summary>
        /// Name-based read: finds an input column whose trimmed name equals the trimmed colName_
        /// exactly, case-sensitive here, and reads it through the buffer bufferType_ names. A
        /// missing column, a NULL cell or an unlisted type such as DT_BYTES lets the loop run on,
        /// and the method returns "".
        /// </summary>
        protected string GetStringFromBuffer(string colName_,IDTSBufferManager100 bufferManager_,int bufferType_,PipelineBuffer buffer_,IDTSInputColumnCollection100 inputColumns_)
        {
            foreach(IDTSInputColumn100 col in inputColumns_)
                if (string.Compare(col.Name.Trim(),colName_.Trim()) == 0)
                {
                    int pos = bufferManager_.FindColumnByLineageID(bufferType_,col.LineageID);
            
                    if ((pos >= 0)&&(!buffer_.IsNull(pos)))
                        switch(buffer_.GetColumnInfo(pos).DataType)
                        {
                            case DataType.DT_NULL:            return "";

                            case DataType.DT_BOOL:            return buffer_.GetBoolean(pos).ToString();

                            case DataType.DT_I1:              return buffer_.GetSByte(pos).ToString();
                            case DataType.DT_UI1:             return buffer_.GetByte(pos).ToString();

                            case DataType.DT_I2:              return buffer_.GetInt16(pos).ToString();
                            case DataType.DT_UI2:             return buffer_.GetUInt16(pos).ToString();

                            case DataType.DT_I4:              return buffer_.GetInt32(pos).ToString();
                            case DataType.DT_UI4:             return buffer_.GetUInt32(pos).ToString();

                            case DataType.DT_I8:              return buffer_.GetInt64(pos).ToString();
                            case DataType.DT_UI8:             return buffer_.GetUInt64(pos).ToString();

                            case DataType.DT_R4:              return buffer_.GetSingle(pos).ToString();
                            case DataType.DT_R8:              return buffer_.GetDouble(pos).ToString();
                            case DataType.DT_CY:
                            case DataType.DT_NUMERIC:
                            case DataType.DT_DECIMAL:         return buffer_.GetDecimal(pos).ToString();
                            
                            case DataType.DT_STR:
                            case DataType.DT_WSTR:
                            case DataType.DT_TEXT:
                            case DataType.DT_NTEXT:           return buffer_.GetString(pos);

                            case DataType.DT_DATE:
                            case DataType.DT_DBDATE:
                            case DataType.DT_DBTIME:
                            case DataType.DT_DBTIME2:
                            case DataType.DT_DBTIMESTAMP:
                            case DataType.DT_DBTIMESTAMP2:
                            case DataType.DT_DBTIMESTAMPOFFSET:
                            case DataType.DT_FILETIME:        return GetDateTimeFromBuffer(buffer_,buffer_.GetColumnInfo(pos).DataType,pos).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
                        }
                }
            
            return "";
        }

        /// <summary>
        /// Writes a string, shortening it one character at a time until SetString stops throwing.
        /// Example: a 10-character value into a column that accepts 8 tries lengths 10, 9 and 8,
        /// then stops. If even the empty string is rejected, nothing is written. Each failed try
        /// costs an exception, so heavily over-long values are slow.
        /// </summary>
        protected void SetStringInBuffer(PipelineBuffer buffer_,Int32 position_,OutputField field_,string value_)
        {
            if (position_ >= 0)
                for(Int32 i = value_.Length;i >= 0;i--)
                    try
                    {
                        buffer_.SetString(position_,value_.Substring(0,i));
                        break;
                    }
                    catch
                    {
                    }
        }

        /// <summary>
        /// Same shortening write, but the value comes from bufferFunction_, which runs only when
        /// position_ is mapped, so no text is built for a column that is not there. Exceptions from
        /// the function itself are not caught.
        /// </summary>
        protected void SetStringInBuffer(PipelineBuffer buffer_,Int32 position_,OutputField field_,StringBufferFunction bufferFunction_)
        {
            if (position_ >= 0)
            {   
                string value_ = bufferFunction_();
                
                for(Int32 i = value_.Length;i >= 0;i--)
                    try
                    {
                        buffer_.SetString(position_,value_.Substring(0,i));
                        break;
                    }
                    catch
                    {
                    }
            }
        }

        /// <summary>
        /// Size-aware string write that shortens at most once. A null value writes NULL. A value no
        /// longer than maxSize_, or any value for DT_TEXT/DT_NTEXT which have no width, is written
        /// whole. Otherwise the first maxSize_ characters are written: maxSize_ 5 and "abcdefg"
        /// give "abcde". Exceptions from SetString are not caught here.
        /// </summary>
        protected void SetStringInBuffer(PipelineBuffer buffer_,Int32 position_,DataType dataType_,Int32 maxSize_,string value_)
        {
            if (value_ == null)                     { if (position_ >= 0) buffer_.SetNull(position_); }

            else if ((position_ >= 0)&&((maxSize_ >= value_.Length)||
                                       ((dataType_ == DataType.DT_TEXT)||(dataType_ == DataType.DT_NTEXT))))
                                                    buffer_.SetString(position_,value_);

            else if (position_ >= 0)                buffer_.SetString(position_,value_.Substring(0,maxSize_));
        }

        /// <summary>
        /// Writes a double into a column according to field_.DataType. Integral casts drop the
        /// fraction toward zero: 3.7 gives 3 and -2.5 gives -2. String types receive
        /// value_.ToString() under the current culture through the shortening SetStringInBuffer.
        /// Boolean, date, GUID and binary types write nothing. A position below zero skips the
        /// write.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_,Int32 position_,OutputField field_,double value_)
        {
            if (position_ >= 0)
                try
                {
                    switch(field_.DataType)
                    {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL: 
                        // Converting NaN, infinity or a value beyond decimal's range to decimal
                        // throws OverflowException; the catch below then leaves the cell
                        // unwritten.
                        case DataType.DT_NUMERIC: buffer_.SetDecimal(position_,(Decimal)(double)value_);  break;
                                         
                        // In the default unchecked context an out-of-range double cast to an
                        // integral type does not throw, so the value written is not a clamped one.
                        case DataType.DT_I1:      buffer_.SetSByte(position_,(SByte)value_);              break;
                        case DataType.DT_I2:      buffer_.SetInt16(position_,(Int16)value_);              break;
                        case DataType.DT_I4:      buffer_.SetInt32(position_,(Int32)value_);              break;
                        case DataType.DT_I8:      buffer_.SetInt64(position_,(Int64)value_);              break;
                                                
                        case DataType.DT_STR:
                        case DataType.DT_TEXT:
                        case DataType.DT_WSTR:
                        case DataType.DT_NTEXT:   SetStringInBuffer(buffer_,position_,field_,value_.ToString());
                                                                                                            break;
                                         
                        case DataType.DT_R4:      buffer_.SetSingle(position_,(Single)value_);            break;
                        case DataType.DT_R8:      buffer_.SetDouble(position_,(Double)value_);            break;
                    
                        case DataType.DT_UI1:     buffer_.SetByte(position_,(Byte)value_);                break;
                        case DataType.DT_UI2:     buffer_.SetUInt16(position_,(UInt16)value_);            break;
                        case DataType.DT_UI4:     buffer_.SetUInt32(position_,(UInt32)value_);            break;
                        case DataType.DT_UI8:     buffer_.SetUInt64(position_,(UInt64)value_);            break;
                        
                        case DataType.DT_BOOL:
                        case DataType.DT_DATE:
                        case DataType.DT_DBDATE:    
                        case DataType.DT_DBTIME2:    
                        case DataType.DT_DBTIME:
                        case DataType.DT_DBTIMESTAMP:
                        case DataType.DT_DBTIMESTAMP2:
                        case DataType.DT_DBTIMESTAMPOFFSET:
                        case DataType.DT_FILETIME:   
                        case DataType.DT_GUID:
                        case DataType.DT_IMAGE:
                        case DataType.DT_BYTES:
                        default:                  break;
                    }
                }
                catch
                {
                }
        }

        /// <summary>
        /// Same conversion table as the OutputField form, driven by an explicit type and width;
        /// string types go through the single-truncation SetStringInBuffer that takes maxSize_.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_,Int32 position_,DataType dataType_,Int32 maxSize_,double value_)
        {
            if (position_ >= 0)
                try
                {
                    switch(dataType_)
                    {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL: 
                        case DataType.DT_NUMERIC: buffer_.SetDecimal(position_,(Decimal)(double)value_);  break;
                                         
                        case DataType.DT_I1:      buffer_.SetSByte(position_,(SByte)value_);              break;
                        case DataType.DT_I2:      buffer_.SetInt16(position_,(Int16)value_);              break;
                        case DataType.DT_I4:      buffer_.SetInt32(position_,(Int32)value_);              break;
                        case DataType.DT_I8:      buffer_.SetInt64(position_,(Int64)value_);              break;
                                                
                        case DataType.DT_STR:
                        case DataType.DT_TEXT:
                        case DataType.DT_WSTR:
                        case DataType.DT_NTEXT:   SetStringInBuffer(buffer_,position_,dataType_,maxSize_,value_.ToString());
                                                                                                            break;
                                         
                        case DataType.DT_R4:      buffer_.SetSingle(position_,(Single)value_);            break;
                        case DataType.DT_R8:      buffer_.SetDouble(position_,(Double)value_);            break;
                    
                        case DataType.DT_UI1:     buffer_.SetByte(position_,(Byte)value_);                break;
                        case DataType.DT_UI2:     buffer_.SetUInt16(position_,(UInt16)value_);            break;
                        case DataType.DT_UI4:     buffer_.SetUInt32(position_,(UInt32)value_);            break;
                        case DataType.DT_UI8:     buffer_.SetUInt64(position_,(UInt64)value_);            break;
                        
                        case DataType.DT_BOOL:
                        case DataType.DT_DATE:
                        case DataType.DT_DBDATE:    
                        case DataType.DT_DBTIME2:    
                        case DataType.DT_DBTIME:
                        case DataType.DT_DBTIMESTAMP:
                        case DataType.DT_DBTIMESTAMP2:
                        case DataType.DT_DBTIMESTAMPOFFSET:
                        case DataType.DT_FILETIME:   
                        case DataType.DT_GUID:
                        case DataType.DT_IMAGE:
                        case DataType.DT_BYTES:
                        default:                  break;
                    }
                }
                catch
                {
                }
        }

        /// <summary>
        /// Calls bufferFunction_ inside the try, so an exception from the function itself is
        /// swallowed as well and the cell stays unwritten. The function runs only when position_ is
        /// mapped.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_,Int32 position_,OutputField field_,NumericBufferFunction bufferFunction_)
        {
            if (position_ >= 0)
                try
                {
                    double value_ = bufferFunction_();
                    
                    switch(field_.DataType)
                    {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL: 
                        case DataType.DT_NUMERIC: buffer_.SetDecimal(position_,(Decimal)(double)value_);  break;
                                         
                        case DataType.DT_I1:      buffer_.SetSByte(position_,(SByte)value_);              break;
                        case DataType.DT_I2:      buffer_.SetInt16(position_,(Int16)value_);              break;
                        case DataType.DT_I4:      buffer_.SetInt32(position_,(Int32)value_);              break;
                        case DataType.DT_I8:      buffer_.SetInt64(position_,(Int64)value_);              break;
                                                
                        case DataType.DT_STR:
                        case DataType.DT_TEXT:
                        case DataType.DT_WSTR:
                        case DataType.DT_NTEXT:   SetStringInBuffer(buffer_,position_,field_,value_.ToString());
                                                                                                            break;
                                         
                        case DataType.DT_R4:      buffer_.SetSingle(position_,(Single)value_);            break;
                        case DataType.DT_R8:      buffer_.SetDouble(position_,(Double)value_);            break;
                    
                        case DataType.DT_UI1:     buffer_.SetByte(position_,(Byte)value_);                break;
                        case DataType.DT_UI2:     buffer_.SetUInt16(position_,(UInt16)value_);            break;
                        case DataType.DT_UI4:     buffer_.SetUInt32(position_,(UInt32)value_);            break;
                        case DataType.DT_UI8:     buffer_.SetUInt64(position_,(UInt64)value_);            break;
                        
                        case DataType.DT_BOOL:
                        case DataType.DT_DATE:
                        case DataType.DT_DBDATE:    
                        case DataType.DT_DBTIME2:    
                        case DataType.DT_DBTIME:
                        case DataType.DT_DBTIMESTAMP:
                        case DataType.DT_DBTIMESTAMP2:
                        case DataType.DT_DBTIMESTAMPOFFSET:
                        case DataType.DT_FILETIME:   
                        case DataType.DT_GUID:
                        case DataType.DT_IMAGE:
                        case DataType.DT_BYTES:
                        default:                  break;
                    }
                }
                catch
                {
                }
        }

        /// <summary>
        /// Removes every character that is not a digit, '.' or '-', shared by the string-to-number
        /// writers. Example: " $1,234.50 " becomes "1234.50". "(5)" becomes "5", losing the
        /// accounting-style sign, and "12-34" stays as it is and then fails to parse.
        /// </summary>
        static Regex digitsOnly = new Regex(@"[^.\-0-9]");

        /// <summary>
        /// Parses text into a number, then writes it with the same type table as the double
        /// overload.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_,Int32 position_,OutputField field_,string value_)
        {
            if (position_ >= 0)
            {
                double result = 0.0d;
                
                // TryParse runs under the current culture and sets result to 0 when parsing fails,
                // so unparseable text writes 0 rather than leaving the cell alone. A null value_
                // fails at Trim, outside the try.
                double.TryParse(digitsOnly.Replace(value_.Trim(),""),out result);
                
                try
                {
                    switch(field_.DataType)
                    {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL: 
                        case DataType.DT_NUMERIC: buffer_.SetDecimal(position_,(Decimal)(double)result);  break;
                                         
                        case DataType.DT_I1:      buffer_.SetSByte(position_,(SByte)result);              break;
                        case DataType.DT_I2:      buffer_.SetInt16(position_,(Int16)result);              break;
                        case DataType.DT_I4:      buffer_.SetInt32(position_,(Int32)result);              break;
                        case DataType.DT_I8:      buffer_.SetInt64(position_,(Int64)result);              break;
                                                
                        case DataType.DT_STR:
                        case DataType.DT_TEXT:
                        case DataType.DT_WSTR:
                        case DataType.DT_NTEXT:   SetStringInBuffer(buffer_,position_,field_,result.ToString());
                                                                                                            break;
                                         
                        case DataType.DT_R4:      buffer_.SetSingle(position_,(Single)result);            break;
                        case DataType.DT_R8:      buffer_.SetDouble(position_,(Double)result);            break;
                    
                        case DataType.DT_UI1:     buffer_.SetByte(position_,(Byte)result);                break;
                        case DataType.DT_UI2:     buffer_.SetUInt16(position_,(UInt16)result);            break;
                        case DataType.DT_UI4:     buffer_.SetUInt32(position_,(UInt32)result);            break;
                        case DataType.DT_UI8:     buffer_.SetUInt64(position_,(UInt64)result);            break;
                        
                        case DataType.DT_BOOL:
                        case DataType.DT_DATE:
                        case DataType.DT_DBDATE:    
                        case DataType.DT_DBTIME2:    
                        case DataType.DT_DBTIME:
                        case DataType.DT_DBTIMESTAMP:
                        case DataType.DT_DBTIMESTAMP2:
                        case DataType.DT_DBTIMESTAMPOFFSET:
                        case DataType.DT_FILETIME:   
                        case DataType.DT_GUID:
                        case DataType.DT_IMAGE:
                        case DataType.DT_BYTES:
                        default:                  break;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same as the string overload, but the text comes from bufferFunction_.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_,Int32 position_,OutputField field_,StringBufferFunction bufferFunction_)
        {
            if (position_ >= 0)
            {
                double result = 0.0d;
                
                // Here the function runs outside the try, so its exceptions reach the caller,
                // unlike the NumericBufferFunction overload.
                double.TryParse(digitsOnly.Replace(bufferFunction_().Trim(),""),out result);
                
                try
                {
                    switch(field_.DataType)
                    {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL: 
                        case DataType.DT_NUMERIC: buffer_.SetDecimal(position_,(Decimal)(double)result);  break;
                                         
                        case DataType.DT_I1:      buffer_.SetSByte(position_,(SByte)result);              break;
                        case DataType.DT_I2:      buffer_.SetInt16(position_,(Int16)result);              break;
                        case DataType.DT_I4:      buffer_.SetInt32(position_,(Int32)result);              break;
                        case DataType.DT_I8:      buffer_.SetInt64(position_,(Int64)result);              break;
                                                
                        case DataType.DT_STR:
                        case DataType.DT_TEXT:
                        case DataType.DT_WSTR:
                        case DataType.DT_NTEXT:   SetStringInBuffer(buffer_,position_,field_,result.ToString());
                                                                                                            break;
                                         
                        case DataType.DT_R4:      buffer_.SetSingle(position_,(Single)result);            break;
                        case DataType.DT_R8:      buffer_.SetDouble(position_,(Double)result);            break;
                    
                        case DataType.DT_UI1:     buffer_.SetByte(position_,(Byte)result);                break;
                        case DataType.DT_UI2:     buffer_.SetUInt16(position_,(UInt16)result);            break;
                        case DataType.DT_UI4:     buffer_.SetUInt32(position_,(UInt32)result);            break;
                        case DataType.DT_UI8:     buffer_.SetUInt64(position_,(UInt64)result);            break;
                        
                        case DataType.DT_BOOL:
                        case DataType.DT_DATE:
                        case DataType.DT_DBDATE:    
                        case DataType.DT_DBTIME2:    
                        case DataType.DT_DBTIME:
                        case DataType.DT_DBTIMESTAMP:
                        case DataType.DT_DBTIMESTAMP2:
                        case DataType.DT_DBTIMESTAMPOFFSET:
                        case DataType.DT_FILETIME:   
                        case DataType.DT_GUID:
                        case DataType.DT_IMAGE:
                        case DataType.DT_BYTES:
                        default:                  break;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes an Int32 according to dataType_. Narrowing casts wrap in the default unchecked
        /// context: 300 written to DT_UI1 becomes 44 (300 - 256), and -1 written to DT_UI4 becomes
        /// 4294967295. String types get value_.ToString() cut to maxSize_.
        /// </summary>
        protected void SetIntegerInBuffer(PipelineBuffer buffer_,Int32 position_,DataType dataType_,Int32 maxSize_,Int32 value_)
        {
            if (position_ >= 0)
                try
                {
                    switch(dataType_)
                    {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL: 
                        case DataType.DT_NUMERIC: buffer_.SetDecimal(position_,(Decimal)value_);  break;
                                         
                        case DataType.DT_I1:      buffer_.SetSByte(position_,(SByte)value_);      break;
                        case DataType.DT_I2:      buffer_.SetInt16(position_,(Int16)value_);      break;
                        case DataType.DT_I4:      buffer_.SetInt32(position_,(Int32)value_);      break;
                        case DataType.DT_I8:      buffer_.SetInt64(position_,(Int64)value_);      break;
                                                
                        case DataType.DT_STR:
                        case DataType.DT_TEXT:
                        case DataType.DT_WSTR:
                        case DataType.DT_NTEXT:   SetStringInBuffer(buffer_,position_,dataType_,maxSize_,value_.ToString());
                                                                                                    break;
                                         
                        case DataType.DT_R4:      buffer_.SetSingle(position_,(Single)value_);    break;
                        case DataType.DT_R8:      buffer_.SetDouble(position_,(Double)value_);    break;
                    
                        case DataType.DT_UI1:     buffer_.SetByte(position_,(Byte)value_);        break;
                        case DataType.DT_UI2:     buffer_.SetUInt16(position_,(UInt16)value_);    break;
                        case DataType.DT_UI4:     buffer_.SetUInt32(position_,(UInt32)value_);    break;
                        case DataType.DT_UI8:     buffer_.SetUInt64(position_,(UInt64)value_);    break;
                        
                        case DataType.DT_BOOL:
                        case DataType.DT_DATE:
                        case DataType.DT_DBDATE:    
                        case DataType.DT_DBTIME2:    
                        case DataType.DT_DBTIME:
                        case DataType.DT_DBTIMESTAMP:
                        case DataType.DT_DBTIMESTAMP2:
                        case DataType.DT_DBTIMESTAMPOFFSET:
                        case DataType.DT_FILETIME:   
                        case DataType.DT_GUID:
                        case DataType.DT_IMAGE:
                        case DataType.DT_BYTES:
                        default:                  break;
                    }
                }
                catch
                {
                }
        }

        /// <summary>
        /// Reads any SSIS date or time cell as a DateTime. Time-only types are added to
        /// DateTime(1,1,1), so the result carries DateTime's minimum date. Offset types keep the
        /// clock time and drop the offset. Any other type returns the minimum DateTime instead of
        /// throwing. The caller checks for NULL first, as GetStringFromBuffer and PassThroughColumn
        /// do.
        /// </summary>
        public static DateTime GetDateTimeFromBuffer(PipelineBuffer buffer_,DataType dataType_,Int32 position_)
        {
            switch(dataType_)
            {
                case DataType.DT_DATE:              
                case DataType.DT_DBTIMESTAMP:
                case DataType.DT_DBTIMESTAMP2:
                case DataType.DT_FILETIME:              return buffer_.GetDateTime(position_);
                
                case DataType.DT_DBDATE:                return buffer_.GetDate(position_);

                case DataType.DT_DBTIME:
                // GetTime returns a TimeSpan; adding it to the earliest DateTime turns it into a
                // DateTime that PutDateTimeIntoBuffer can turn back through TimeOfDay.
                case DataType.DT_DBTIME2:               return new DateTime(1,1,1,0,0,0) + buffer_.GetTime(position_);

                // DateTimeOffset.DateTime gives the stored clock time with Kind Unspecified, so
                // the offset cannot be recovered from the result.
                case DataType.DT_DBTIMESTAMPOFFSET:     return buffer_.GetDateTimeOffset(position_).DateTime;

                default:                                return new DateTime(1,1,1,0,0,0);
            }
        }

        /// <summary>
        /// Inverse of GetDateTimeFromBuffer. Time types store the time of day of value_, so a
        /// DateTime read back from a time column round-trips to the same TimeSpan. Types not listed
        /// are silently not written.
        /// </summary>
        public static void PutDateTimeIntoBuffer(PipelineBuffer buffer_,DataType dataType_,Int32 position_,DateTime value_)
        {
            switch(dataType_)
            {
                case DataType.DT_DATE:              
                case DataType.DT_DBTIMESTAMP:
                case DataType.DT_DBTIMESTAMP2:
                case DataType.DT_FILETIME:              buffer_.SetDateTime(position_,value_);                                      break;
                
                case DataType.DT_DBDATE:                buffer_.SetDate(position_,value_);                                          break;

                case DataType.DT_DBTIME:
                case DataType.DT_DBTIME2:               buffer_.SetTime(position_,value_.TimeOfDay);                                break;

                // The DateTime-to-DateTimeOffset conversion uses UTC for a Utc Kind and the
                // machine's local offset otherwise. Values coming from GetDateTimeFromBuffer have
                // Kind Unspecified, so they are written with the local offset of the machine
                // running the package.
                case DataType.DT_DBTIMESTAMPOFFSET:     buffer_.SetDateTimeOffset(position_,(DateTimeOffset)value_);                break;
            }
        }

        /// <summary>
        /// Copies one cell from an input buffer to an output buffer by capturing it in a
        /// PassThroughColumn and writing it back out; the type used comes from the input buffer's
        /// column info.
        /// </summary>
        protected void PassThroughField(DataType dataType_,PipelineBuffer inBuffer_,Int32 inPosition_,PipelineBuffer outBuffer_,Int32 outPosition_)
        {
            PassThroughColumn col = new PassThroughColumn(inBuffer_,inPosition_);
            col.PassThroughData(outBuffer_,outPosition_);            
        }

        /// <summary>
        /// Writes an already captured value, which lets one captured cell go to several output
        /// buffers without reading the input again.
        /// </summary>
        protected void PassThroughField(PassThroughColumn column_,PipelineBuffer outBuffer_,Int32 outPosition_)
        {
            column_.PassThroughData(outBuffer_,outPosition_);            
        }

        #region Class holding pass through column information

        /// <summary>
        /// One cell's value boxed together with its SSIS type. DataType chooses both the unboxing
        /// cast in PassThroughData and the layout in Write/Read, so Value must hold the exact CLR
        /// type DataType implies: int for DT_I4, decimal for DT_CY/DT_NUMERIC/DT_DECIMAL, DateTime
        /// for every date or time type, byte[] for DT_BYTES/DT_IMAGE.
        /// </summary>
        public class PassThroughColumn
        {
            public PassThroughColumn()
            {
                DataType    = DataType.DT_NULL;
                Value       = null;
            }

            public PassThroughColumn(PipelineBuffer buffer_,Int32 position_)
            {
                // -1 is the unmapped position used throughout; it yields a NULL value that writes
                // NULL downstream.
                if (position_ == -1)
                {
                    DataType    = DataType.DT_NULL;
                    Value       = null;
                    return;
                }

                // Column info is read before the NULL test, so position_ must be a valid index in
                // this buffer.
                BufferColumn info = buffer_.GetColumnInfo(position_);
            
                if (buffer_.IsNull(position_))
                {
                    DataType    = DataType.DT_NULL;
                    Value       = null;
                    return;
                }

                DataType = info.DataType;
            
                switch(DataType)
                {
                    case DataType.DT_NULL:          Value = null;                               break;
                            
                    case DataType.DT_BOOL:          Value = buffer_.GetBoolean(position_);      break;
                
                    case DataType.DT_I1:            Value = buffer_.GetSByte(position_);        break;
                    case DataType.DT_UI1:           Value = buffer_.GetByte(position_);         break;
                
                    case DataType.DT_I2:            Value = buffer_.GetInt16(position_);        break;
                    case DataType.DT_UI2:           Value = buffer_.GetUInt16(position_);       break;
                
                    case DataType.DT_I4:            Value = buffer_.GetInt32(position_);        break;
                    case DataType.DT_UI4:           Value = buffer_.GetUInt32(position_);       break;
                
                    case DataType.DT_I8:            Value = buffer_.GetInt64(position_);        break;
                    case DataType.DT_UI8:           Value = buffer_.GetUInt64(position_);       break;
                
                    case DataType.DT_R4:            Value = buffer_.GetSingle(position_);       break;
                    case DataType.DT_R8:            Value = buffer_.GetDouble(position_);       break;
                    case DataType.DT_CY:
                    case DataType.DT_NUMERIC: 
                    case DataType.DT_DECIMAL:       Value = buffer_.GetDecimal(position_);      break;

                    case DataType.DT_GUID:          Value = buffer_.GetGuid(position_);         break;
                
                    case DataType.DT_BYTES:
                    case DataType.DT_IMAGE:         Value = buffer_.GetBytes(position_);        break;

                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:         Value = buffer_.GetString(position_);       break;

                    case DataType.DT_DATE:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                    // Every date and time type is captured as a DateTime, which is why
                    // PassThroughData hands these types to PutDateTimeIntoBuffer.
                    case DataType.DT_FILETIME:      Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer_,DataType,position_);                      break;
                }
            }

            /// <summary>
            /// Infers the SSIS type from the exact runtime type of obj. DateTime maps to DT_DBDATE
            /// and string to DT_NTEXT. For a type not listed, such as Guid or byte[], DataType
            /// keeps its field initializer DT_NULL while Value still holds the object, so
            /// PassThroughData writes NULL and Write stores only the type code.
            /// </summary>
            public PassThroughColumn(object obj)
            {
                Value = obj;

                if (obj == null)
                {
                    DataType = DataType.DT_NULL;
                    return;
                }

                Type type = obj.GetType();
            
                // Exact type tests: a boxed enum or a derived type matches none of these branches.
                if (type == typeof(bool))         DataType = DataType.DT_BOOL;
                else if (type == typeof(sbyte))   DataType = DataType.DT_I1;
                else if (type == typeof(short))   DataType = DataType.DT_I2;
                else if (type == typeof(int))     DataType = DataType.DT_I4;
                else if (type == typeof(long))    DataType = DataType.DT_I8;
                else if (type == typeof(byte))    DataType = DataType.DT_UI1;
                else if (type == typeof(ushort))  DataType = DataType.DT_UI2;
                else if (type == typeof(uint))    DataType = DataType.DT_UI4;
                else if (type == typeof(ulong))   DataType = DataType.DT_UI8;
                else if (type == typeof(decimal)) DataType = DataType.DT_DECIMAL;
                else if (type == typeof(float))   DataType = DataType.DT_R4;
                else if (type == typeof(double))  DataType = DataType.DT_R8;
                
                else if (type == typeof(DateTime))DataType = DataType.DT_DBDATE;
                
                else if (type == typeof(String))  DataType = DataType.DT_NTEXT;
            }

            /// <summary>
            /// Uses the caller's type as given; the caller must make Value match it, or
            /// PassThroughData's cast fails and nothing is written.
            /// </summary>
            public PassThroughColumn(object obj,DataType dataType_)
            {
                Value = obj;

                if (obj == null)
                {
                    DataType = DataType.DT_NULL;
                    return;
                }

                DataType = dataType_;
            }

            /// <summary>
            /// Writes the held value to position_ of buffer_, skipping -1. The unboxing casts need
            /// the exact stored type: a boxed int under DT_I8 throws InvalidCastException. The
            /// buffer's setter must also match the target column's type. Either failure is
            /// swallowed and leaves the target cell as it was, so source and target column types
            /// must agree.
            /// </summary>
            public void PassThroughData(PipelineBuffer buffer_,Int32 position_)
            {
                try
                {
                    if (position_ >= 0)
                        switch(DataType)
                        {
                            // A NULL value is written as an explicit NULL, so the target cell does
                            // not keep an earlier value.
                            case DataType.DT_NULL:            buffer_.SetNull(position_);                                         break;

                            case DataType.DT_BOOL:            buffer_.SetBoolean(position_,(bool)Value);                          break;
                
                            case DataType.DT_I1:              buffer_.SetSByte(position_,(sbyte)Value);                           break;
                            case DataType.DT_UI1:             buffer_.SetByte(position_,(byte)Value);                             break;
                
                            case DataType.DT_I2:              buffer_.SetInt16(position_,(short)Value);                           break;
                            case DataType.DT_UI2:             buffer_.SetUInt16(position_,(ushort)Value);                         break;
                
                            case DataType.DT_I4:              buffer_.SetInt32(position_,(int)Value);                             break;
                            case DataType.DT_UI4:             buffer_.SetUInt32(position_,(uint)Value);                           break;
                
                            case DataType.DT_I8:              buffer_.SetInt64(position_,(long)Value);                            break;
                            case DataType.DT_UI8:             buffer_.SetUInt64(position_,(ulong)Value);                          break;
                
                            case DataType.DT_R4:              buffer_.SetSingle(position_,(float)Value);                          break;
                            case DataType.DT_R8:              buffer_.SetDouble(position_,(double)Value);                         break;
                            case DataType.DT_CY:
                            case DataType.DT_NUMERIC: 
                            case DataType.DT_DECIMAL:         buffer_.SetDecimal(position_,(decimal)Value);                       break;
                                                                                
                            case DataType.DT_GUID:            buffer_.SetGuid(position_,(Guid)Value);                             break;
                
                            case DataType.DT_BYTES:
                            case DataType.DT_IMAGE:           buffer_.SetBytes(position_,(byte[])Value);                          break;

                            case DataType.DT_STR:
                            case DataType.DT_WSTR:
                            case DataType.DT_TEXT:
                            case DataType.DT_NTEXT:           buffer_.SetString(position_,(string)Value);                         break;

                            case DataType.DT_DATE:
                            case DataType.DT_DBDATE:
                            case DataType.DT_DBTIME:
                            case DataType.DT_DBTIME2:
                            case DataType.DT_DBTIMESTAMP:
                            case DataType.DT_DBTIMESTAMP2:
                            case DataType.DT_DBTIMESTAMPOFFSET:
                            // Date and time types are routed through PutDateTimeIntoBuffer so each
                            // one uses its own setter, for example SetTime with TimeOfDay for
                            // time-only columns.
                            case DataType.DT_FILETIME:        MDSSISDataStore.PutDateTimeIntoBuffer(buffer_,DataType,position_,(DateTime)Value);
                                                              break;
                        }
                }
                catch
                {
                }
            }
            
            /// <summary>
            /// Layout: an Int32 type code, then the payload for that type. Example: DT_I4 holding 7
            /// writes 8 bytes, 4 for the code and 4 for the value. DT_NULL writes only the code,
            /// and unlisted types write only the code too, so Read stays aligned.
            /// </summary>
            public void Write(BinaryWriter binaryWriter_) // Write the class to the data stream
            {
                binaryWriter_.Write((int)DataType);
                
                switch(DataType)
                {
                    case DataType.DT_NULL:        break;

                    case DataType.DT_BOOL:        binaryWriter_.Write((bool)Value);                     break;
                
                    case DataType.DT_I1:          binaryWriter_.Write((sbyte)Value);                    break;
                    case DataType.DT_I2:          binaryWriter_.Write((short)Value);                    break;
                    case DataType.DT_I4:          binaryWriter_.Write((int)Value);                      break;
                    case DataType.DT_I8:          binaryWriter_.Write((long)Value);                     break;
                
                    case DataType.DT_UI1:         binaryWriter_.Write((byte)Value);                     break;
                    case DataType.DT_UI2:         binaryWriter_.Write((ushort)Value);                   break;
                    case DataType.DT_UI4:         binaryWriter_.Write((uint)Value);                     break;
                    case DataType.DT_UI8:         binaryWriter_.Write((ulong)Value);                    break;
                                                                                
                    case DataType.DT_R4:          binaryWriter_.Write((float)Value);                    break;
                    case DataType.DT_R8:          binaryWriter_.Write((double)Value);                   break;
                    case DataType.DT_CY:
                    case DataType.DT_NUMERIC: 
                    case DataType.DT_DECIMAL:     binaryWriter_.Write((decimal)Value);                  break;
                
                    // A GUID is written as its 16 raw bytes with no length prefix, which Read
                    // matches with ReadBytes(16).
                    case DataType.DT_GUID:        binaryWriter_.Write(((Guid)Value).ToByteArray());     break;

                    case DataType.DT_BYTES:
                    // Byte arrays get an explicit Int32 length prefix because
                    // BinaryWriter.Write(byte[]) writes only the bytes.
                    case DataType.DT_IMAGE:       binaryWriter_.Write(((byte[])Value).Length);          
                                                  binaryWriter_.Write((byte[])Value);                   break;

                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:       binaryWriter_.Write((string)Value);                   break;

                    case DataType.DT_DATE:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                    // Dates are stored as Ticks only; the Kind is not kept, and Read rebuilds them
                    // with Kind Unspecified.
                    case DataType.DT_FILETIME:    binaryWriter_.Write(((DateTime)Value).Ticks);         break;
                }
            }

            public void Read(BinaryReader binaryReader_) // Read the class from the data stream
            {
                // Must read fields in exactly Write's order; the type code comes first and decides
                // how many bytes follow. For an unlisted code Value keeps whatever it held before.
                DataType = (DataType)binaryReader_.ReadInt32();
            
                switch(DataType)
                {
                    case DataType.DT_NULL:        Value = null;                                         break;

                    case DataType.DT_BOOL:        Value = binaryReader_.ReadBoolean();                  break;
                
                    case DataType.DT_I1:          Value = binaryReader_.ReadSByte();                    break;
                    case DataType.DT_I2:          Value = binaryReader_.ReadInt16();                    break;
                    case DataType.DT_I4:          Value = binaryReader_.ReadInt32();                    break;
                    case DataType.DT_I8:          Value = binaryReader_.ReadInt64();                    break;
                
                    case DataType.DT_UI1:         Value = binaryReader_.ReadByte();                     break;
                    case DataType.DT_UI2:         Value = binaryReader_.ReadUInt16();                   break;
                    case DataType.DT_UI4:         Value = binaryReader_.ReadUInt32();                   break;
                    case DataType.DT_UI8:         Value = binaryReader_.ReadUInt64();                   break;
                                                
                    case DataType.DT_R4:          Value = binaryReader_.ReadSingle();                   break;
                    case DataType.DT_R8:          Value = binaryReader_.ReadDouble();                   break;
                    case DataType.DT_CY:
                    case DataType.DT_NUMERIC: 
                    case DataType.DT_DECIMAL:     Value = binaryReader_.ReadDecimal();                  break;

                    // Pairs with Write's raw 16-byte GUID layout.
                    case DataType.DT_GUID:        Value = new Guid(binaryReader_.ReadBytes(16));        break;

                    case DataType.DT_BYTES:
                    case DataType.DT_IMAGE:       int length = binaryReader_.ReadInt32();
                                                  Value = binaryReader_.ReadBytes(length);              break;

                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:       Value = binaryReader_.ReadString();                   break;

                    case DataType.DT_DATE:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                    // new DateTime(ticks) gives Kind Unspecified whatever Kind the written value
                    // had.
                    case DataType.DT_FILETIME:    Value = new DateTime(binaryReader_.ReadInt64());
                                                  break;
                }
            }

            /// <summary>
            /// These defaults match the parameterless constructor: a NULL cell.
            /// </summary>
            public DataType DataType    = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;
            public object   Value       = null;
        }

        #endregion

        #region Definition of Delegate methods

        /// <summary>
        /// Lets SetNumericInBuffer and SetStringInBuffer compute a value only after they have
        /// checked that the target column is mapped.
        /// </summary>
        protected delegate double NumericBufferFunction();
        protected delegate string StringBufferFunction();

        #endregion
        
        #region Definition of PropertyField class.

        /// <summary>
        /// One metadata column as collected by the Gather methods. Position is the column's index
        /// within its input or output column collection, not a buffer index. InputFile marks
        /// entries from the input side; FindPropertyField(…, bool) and DeleteUnusedMetaDataColumns
        /// depend on it. Used is set by the Save methods when an existing output column is reused,
        /// and DeleteUnusedMetaDataColumns deletes output entries left unused.
        /// </summary>
        public class PropertyField
        {
            /// <summary>
            /// Two-argument form, used for input columns: it sets InputFile, and the role values
            /// are filled in afterwards by the caller.
            /// </summary>
            public PropertyField(string fieldName_,Int32 position_)
            {
                FieldName       = fieldName_;
                Position        = position_;
                InputFile       = true;
            }

            /// <summary>
            /// Type and size form, used for output columns; InputFile stays false. Size holds
            /// Length, or Precision for decimal and numeric columns.
            /// </summary>
            public PropertyField(string fieldName_,Int32 position_,DataType dataType_,Int32 size_)
            {
                FieldName       = fieldName_;
                Position        = position_;
                DataType        = dataType_;
                Size            = size_;
            }

            /// <summary>
            /// One-role form: each instance carries exactly one of InputType, OutputType or
            /// PassThrough. "InputType" also marks the entry as input-side; "OutputType" leaves
            /// InputFile false, so those entries count as output columns in FindPropertyField. An
            /// unknown propType sets no role at all.
            /// </summary>
            public PropertyField(string fieldName_,Int32 position_,string propType,string propValue,Int32 size_)
            {
                FieldName   = fieldName_;
                Position    = position_;
                Size        = size_;
                            
                switch(propType)
                {
                    case "InputType":   InputFile = true;
                                        InPropertyValue = propValue;
                                        break;
                                        
                    case "OutputType":  OutPropertyValue = propValue;
                                        break;
                                        
                    case "PassThrough": PassThroughPropertyValue = true;
                                        break;
                                    
                    default:            break;
                }
            }
            
            public String FieldName                 = "";
            public String InPropertyValue           = "";
            public String OutPropertyValue          = "";
            public Boolean PassThroughPropertyValue = false;
            public DataType DataType                = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;
            public Int32 Size                       = 0;
            public Boolean InputFile                = false;
            public Int32 Position                   = 0;
            public Boolean Used                     = false;
        }

        #endregion

        #region Validation/Error handling

        /// <summary>
        /// A validation message with its severity. Tab and Control are free-text locations that
        /// default to "" when the three-argument constructor is used.
        /// </summary>
        public class ErrorInfo
        {
            public ErrorInfo(eErrorType type_,string longMessage_,string shortMessage_)
            {
                Type         = type_;
                LongMessage  = longMessage_;
                ShortMessage = shortMessage_;
            }            
            
            public ErrorInfo(eErrorType type_,string tab_,string control_,string longMessage_,string shortMessage_)
            {
                Type         = type_;
                Tab          = tab_;
                Control      = control_;
                LongMessage  = longMessage_;
                ShortMessage = shortMessage_;
            }

            public eErrorType   Type            = eErrorType.NoError;
            public string       Tab             = "";
            public string       Control         = "";
            public string       LongMessage     = "";
            public string       ShortMessage    = "";
        }

        /// <summary>
        /// Severity levels in increasing order; NoError is the default in ErrorInfo.
        /// </summary>
        public enum eErrorType
        {
            NoError,
            Warning,
            Error
        }

        #endregion
    }

    #endregion

    #region Methods for Reading MetaData
    public partial class MDSSISDataStore
    {
        /// <summary>
        /// Default load does nothing and reports success; derived components override it.
        /// </summary>
        public virtual Boolean LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_,PropertyField[] propertyFields_)
        {
            return true;
        }

        /// <summary>
        /// Default save does nothing and reports success; derived components override it.
        /// </summary>
        public virtual Boolean SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSDesigntimeComponent100 designtimeComponent_,PropertyField[] propertyFields_)
        {
            return true;
        }

        /// <summary>
        /// Selects every upstream column as read-only, which places each one in the input column
        /// collection, then strips the InputType, OutputType and PassThrough properties from every
        /// input column. The order matters: after the first loop all upstream columns are present
        /// as input columns, so the second loop clears roles from all of them.
        /// </summary>
        public static void ResetMetaDataColumns(IDTSComponentMetaData100 componentMetaData_,IDTSDesigntimeComponent100 designtimeComponent_)
        {
            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();

            foreach (IDTSVirtualInputColumn100 virtualInputColumn in virtualInput.VirtualInputColumnCollection)
                designtimeComponent_.SetUsageType(componentMetaData_.InputCollection[0].ID,virtualInput,virtualInputColumn.LineageID,DTSUsageType.UT_READONLY);
            
            foreach (IDTSInputColumn100 col in input.InputColumnCollection)
            {
                if (IsCustomProperty(col.CustomPropertyCollection, "InputType"))
                    col.CustomPropertyCollection.RemoveObjectByID(col.CustomPropertyCollection["InputType"].ID);

                if (IsCustomProperty(col.CustomPropertyCollection, "OutputType"))
                    col.CustomPropertyCollection.RemoveObjectByID(col.CustomPropertyCollection["OutputType"].ID);

                if (IsCustomProperty(col.CustomPropertyCollection, "PassThrough"))
                    col.CustomPropertyCollection.RemoveObjectByID(col.CustomPropertyCollection["PassThrough"].ID);
            }
        }

        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSComponentMetaData100 componentMetaData_,string inPropertyName_,string outPropertyName_,string passThroughPropertyName_)
        {
            // One slot per input column plus one per output column of the first input and first
            // output, inputs first. Example: 3 input and 2 output columns give 5 entries, and
            // entries 3 and 4 describe output columns 0 and 1.
            PropertyField[] propertyFields   = new PropertyField[componentMetaData_.InputCollection[0].InputColumnCollection.Count+componentMetaData_.OutputCollection[0].OutputColumnCollection.Count];
            Int32           position         = 0;
    
            for(Int32 i = 0;i < componentMetaData_.InputCollection[0].InputColumnCollection.Count;i++)
            {
                IDTSInputColumn100 column = componentMetaData_.InputCollection[0].InputColumnCollection[i];

                propertyFields[position] = new PropertyField(column.Name,i);

                if (IsCustomProperty(column.CustomPropertyCollection,inPropertyName_))
                    propertyFields[position].InPropertyValue = column.CustomPropertyCollection[inPropertyName_].Value.ToString();

                if (IsCustomProperty(column.CustomPropertyCollection,outPropertyName_))
                    propertyFields[position].OutPropertyValue = column.CustomPropertyCollection[outPropertyName_].Value.ToString();

                // Only the text TRUE, ignoring case, counts; "1" or "yes" leave the flag false.
                if ((IsCustomProperty(column.CustomPropertyCollection,passThroughPropertyName_))&&
                    (column.CustomPropertyCollection[passThroughPropertyName_].Value.ToString().ToUpper() == "TRUE"))
                    propertyFields[position].PassThroughPropertyValue = true;

                position++; // New Position start ahead of the fields now for the outputs.
            }

            for(Int32 i = 0;i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count;i++)
            {
                IDTSOutputColumn100 column = componentMetaData_.OutputCollection[0].OutputColumnCollection[i];

                // Decimal and numeric columns have no meaningful Length, so their precision is
                // kept as the size instead.
                if ((column.DataType == DataType.DT_DECIMAL)||(column.DataType == DataType.DT_NUMERIC))
                    propertyFields[position] = new PropertyField(column.Name,i,column.DataType,column.Precision);
                else
                    propertyFields[position] = new PropertyField(column.Name,i,column.DataType,column.Length);
            
                if (IsCustomProperty(column.CustomPropertyCollection,outPropertyName_))
                    propertyFields[position].OutPropertyValue = column.CustomPropertyCollection[outPropertyName_].Value.ToString();

                position++; 
            }

            return propertyFields;
        }
        /// <summary>
        /// Allows an input column to be assigned to more than one input type.
        /// </summary>
        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSComponentMetaData100 componentMetaData_)
        {
            // Unlike the array form, this form emits one entry per role and label, and columns
            // with no role are left out. Example: input column Cust at index 0 with InputType
            // "A,B" and PassThrough True yields three entries, A and B as input entries and one
            // pass-through entry, all with Position 0.
            string   inPropertyName_ = "InputType";        
            string   outPropertyName_ = "OutputType";     
            string   passThroughPropertyName_ = "PassThrough";     
            List<PropertyField>propertyFields = new List<PropertyField>();
            
            for (Int32 i = 0; i < componentMetaData_.InputCollection[0].InputColumnCollection.Count; i++)
            {
                IDTSInputColumn100 column = componentMetaData_.InputCollection[0].InputColumnCollection[i];

                if (IsCustomProperty(column.CustomPropertyCollection, inPropertyName_))
                {
                    string field = GetStringPropertyFromMetaData(column.CustomPropertyCollection, inPropertyName_, "");
                    // Pieces are used as split, untrimmed, so "A, B" produces a label " B".
                    if (field.Contains(","))
                    {
                        string[] arr = field.Split(new char[] { ',' });

                        foreach (string s in arr)
                        {
                            propertyFields.Add(new PropertyField(column.Name, i, inPropertyName_, s, column.Length));
                        } 
                        

                    }
                    else
                    {
                        propertyFields.Add(new PropertyField(column.Name, i, inPropertyName_, field, column.Length));
                    }
                }

                if ((IsCustomProperty(column.CustomPropertyCollection, passThroughPropertyName_)) &&
                    (column.CustomPropertyCollection[passThroughPropertyName_].Value.ToString().ToUpper() == "TRUE"))
                {
                    // The pass-through entry is a separate record, so a column can be both an
                    // input and a pass-through.
                    propertyFields.Add(new PropertyField(column.Name, i, passThroughPropertyName_, "", column.Length));
                }
            }

            for (Int32 i = 0; i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; i++)
            {
                IDTSOutputColumn100 column = componentMetaData_.OutputCollection[0].OutputColumnCollection[i];
                string field;
                Int32 count;
                if (IsCustomProperty(column.CustomPropertyCollection, outPropertyName_))
                {
                    field = GetStringPropertyFromMetaData(column.CustomPropertyCollection, outPropertyName_, "");
                    // Size again follows Length, switching to Precision for decimal and numeric
                    // columns, as in the array form.
                    count = column.Length;
                    if ((column.DataType == DataType.DT_DECIMAL) || (column.DataType == DataType.DT_NUMERIC))
                        count = column.Precision;

                    // An OutputType property with an empty value adds no entry.
                    if (!String.IsNullOrEmpty(field))
                        propertyFields.Add(new PropertyField(column.Name, i, outPropertyName_, field, count));
                }
            }

            return propertyFields.ToArray();
        }
        
        /// <summary>
        /// Same layout as the first Gather overload, but for an input and output the caller picks
        /// instead of the first of each.
        /// </summary>
        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSInput100 input_,IDTSOutput100 output_,string inPropertyName_,string outPropertyName_,string passThroughPropertyName_)
        {
            PropertyField[] propertyFields   = new PropertyField[input_.InputColumnCollection.Count+output_.OutputColumnCollection.Count];
            Int32           position         = 0;
    
            for(Int32 i = 0;i < input_.InputColumnCollection.Count;i++)
            {
                IDTSInputColumn100 column = input_.InputColumnCollection[i];

                propertyFields[position] = new PropertyField(column.Name,i);

                if (IsCustomProperty(column.CustomPropertyCollection,inPropertyName_))
                    propertyFields[position].InPropertyValue = column.CustomPropertyCollection[inPropertyName_].Value.ToString();

                if (IsCustomProperty(column.CustomPropertyCollection,outPropertyName_))
                    propertyFields[position].OutPropertyValue = column.CustomPropertyCollection[outPropertyName_].Value.ToString();

                if ((IsCustomProperty(column.CustomPropertyCollection,passThroughPropertyName_))&&
                    (column.CustomPropertyCollection[passThroughPropertyName_].Value.ToString().ToUpper() == "TRUE"))
                    propertyFields[position].PassThroughPropertyValue = true;

                position++; // New Position start ahead of the fields now for the outputs.
            }

            for(Int32 i = 0;i < output_.OutputColumnCollection.Count;i++)
            {
                IDTSOutputColumn100 column = output_.OutputColumnCollection[i];

                if ((column.DataType == DataType.DT_DECIMAL)||(column.DataType == DataType.DT_NUMERIC))
                    propertyFields[position] = new PropertyField(column.Name,i,column.DataType,column.Precision);
                else
                    propertyFields[position] = new PropertyField(column.Name,i,column.DataType,column.Length);
            
                if (IsCustomProperty(column.CustomPropertyCollection,outPropertyName_))
                    propertyFields[position].OutPropertyValue = column.CustomPropertyCollection[outPropertyName_].Value.ToString();

                position++; 
            }

            return propertyFields;
        }

        /// <summary>
        /// Removes every custom property from every column on every input and output, including
        /// properties this class does not use.
        /// </summary>
        public static void ClearColumnCustomProperties(IDTSComponentMetaData100 componentMetaData_)
        {
            foreach (IDTSInput100 input in componentMetaData_.InputCollection)
                foreach(IDTSInputColumn100 col in input.InputColumnCollection)
                    col.CustomPropertyCollection.RemoveAll();

            foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                foreach(IDTSOutputColumn100 col in output.OutputColumnCollection)
                    col.CustomPropertyCollection.RemoveAll();
        }

        /// <summary>
        /// For each output-side entry not marked Used, finds the column with that name, ignoring
        /// case, in the first output and deletes the column at the same index in every output; the
        /// outputs must list columns in the same order. Because k is searched again by name for
        /// each entry, deletions that shift later indexes do not misdirect the next lookup.
        /// </summary>
        public static void DeleteUnusedMetaDataColumns(IDTSComponentMetaData100 componentMetaData_,IDTSDesigntimeComponent100 designtimeComponent_,PropertyField[] propertyFields_)
        {
            for (Int32 i = 0;i < propertyFields_.Length;i++)
                if ((!propertyFields_[i].InputFile)&&(!propertyFields_[i].Used))
                {
                    Int32 k;
                    for(k = 0;k < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count;k++)
                        if (string.Compare(componentMetaData_.OutputCollection[0].OutputColumnCollection[k].Name,propertyFields_[i].FieldName,true) == 0)
                            break;
                
                    // k equal to Count means the name was not found, and nothing is deleted for
                    // this entry.
                    if (k < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count)
                        foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                            designtimeComponent_.DeleteOutputColumn(output.ID,output.OutputColumnCollection[k].ID);
                }
        }

        /// <summary>
        /// Same as the previous overload but limited to the listed output pins, with outputPins_[0]
        /// as the reference for locating the column index.
        /// </summary>
        public static void DeleteUnusedMetaDataColumns(IDTSComponentMetaData100 componentMetaData_,IDTSDesigntimeComponent100 designtimeComponent_,Int32[] outputPins_,PropertyField[] propertyFields_)
        {
            for (Int32 i = 0;i < propertyFields_.Length;i++)
                if ((!propertyFields_[i].InputFile)&&(!propertyFields_[i].Used))
                {
                    Int32 k;
                    for(k = 0;k < componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection.Count;k++)
                        if (string.Compare(componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection[k].Name,propertyFields_[i].FieldName,true) == 0)
                            break;
                
                    if (k < componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection.Count)
                        for (Int32 j = 0;j < outputPins_.Length;j++)
                        {
                            IDTSOutput100 output = componentMetaData_.OutputCollection[outputPins_[j]];
                            designtimeComponent_.DeleteOutputColumn(output.ID,output.OutputColumnCollection[k].ID);
                        }
                }
        }

        /// <summary>
        /// Clears each input field's name, then gives it the name of the first PropertyField whose
        /// InPropertyValue equals fieldLabels_[i] exactly, case-sensitive. fieldLabels_ runs
        /// parallel to inputFields_. With the array form of Gather a column tagged "A,B" stores
        /// "A,B" whole, so label A finds no match there; the list form of Gather splits it into
        /// separate entries.
        /// </summary>
        protected void LoadInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_,PropertyField[] propertyFields_,InputField[] inputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < inputFields_.Length;i++)
            {
                inputFields_[i].FieldName = "";
                
                for(Int32 j = 0;j < propertyFields_.Length;j++)
                    if (fieldLabels_[i] == propertyFields_[j].InPropertyValue)
                    {
                        inputFields_[i].FieldName = propertyFields_[j].FieldName;
                        break;
                    }
            }            
        }

        /// <summary>
        /// Replaces the caller's dictionary with label → column name pairs read from each input
        /// column's InputType property, one pair per comma-separated piece. A label appearing on
        /// two columns makes Add throw.
        /// </summary>
        protected void LoadInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, ref Dictionary<String, string> InputFields)
        {
            InputFields = new Dictionary<String, string>();
            IDTSInput100 input = componentMetaData_.InputCollection[0];
            string tmp;
            foreach( IDTSInputColumn100 col in input.InputColumnCollection)
            {
                tmp = GetStringPropertyFromMetaData(col.CustomPropertyCollection, "InputType", "");

                if (!String.IsNullOrEmpty(tmp))
                {

                    if (tmp.Contains(","))
                    {
                        string[] arr = tmp.Split(new char[] { ',' });

                        foreach (string field in arr)
                        {
                            InputFields.Add(field,col.Name);
                        }
                    }
                    else
                    {
                        InputFields.Add(tmp, col.Name);
                    }
                }

            }
        }

        /// <summary>
        /// For each label the scan runs over all PropertyFields. A matching input-side entry copies
        /// name, type and length from the input column at its Position but does not stop, so later
        /// matches overwrite it. A matching output-side entry copies its own stored type and size
        /// and stops. Since Gather lists inputs before outputs, an output column carrying the label
        /// wins; among input-side matches only, the last one wins.
        /// </summary>
        protected void LoadOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_,PropertyField[] propertyFields_,OutputField[] outputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < outputFields_.Length;i++)
            {
                outputFields_[i].FieldName = "";
                
                // Position indexes the first input's column collection, valid because the Gather
                // methods built these entries from that input.
                for(Int32 j = 0;j < propertyFields_.Length;j++)
                    if ((fieldLabels_[i] == propertyFields_[j].OutPropertyValue)&&(propertyFields_[j].InputFile))
                    {
                        outputFields_[i].FieldName  = propertyFields_[j].FieldName;
                        outputFields_[i].DataType   = componentMetaData_.InputCollection[0].InputColumnCollection[propertyFields_[j].Position].DataType;
                        outputFields_[i].Size       = componentMetaData_.InputCollection[0].InputColumnCollection[propertyFields_[j].Position].Length;
                    }
                    else if (fieldLabels_[i] == propertyFields_[j].OutPropertyValue)
                    {
                        outputFields_[i].FieldName  = propertyFields_[j].FieldName;
                        outputFields_[i].DataType   = propertyFields_[j].DataType;
                        outputFields_[i].Size       = propertyFields_[j].Size;
                        break;
                    }
            }        
        }

        /// <summary>
        /// Collects, in order, a fresh InputField for every PropertyField flagged as pass-through;
        /// each new field has Position -1 until a Map method fills it.
        /// </summary>
        protected void LoadPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_,PropertyField[] propertyFields_,ref InputField[] passThroughFields_)
        {
            List<InputField> passThroughFields = new List<InputField>();

            for(Int32 i = 0;i < propertyFields_.Length;i++)
                if (propertyFields_[i].PassThroughPropertyValue)
                    passThroughFields.Add(new InputField(propertyFields_[i].FieldName));

            passThroughFields_ = passThroughFields.ToArray();
        }
    }
    #endregion

    #region Methods for Writing MetaData
    public partial class MDSSISDataStore
    {
        /// <summary>
        /// For each assigned, non-special input field, selects the upstream column as read-only and
        /// sets the field's label as the column's InputType. The column is found by its Position
        /// from Gather when an input-side entry exists, otherwise by name. The property is
        /// overwritten, so along this path each column ends up with one label.
        /// </summary>
        protected void SaveInputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, InputField[] inputFields_, PropertyField[] propertyFields_, string[] fieldLabels_)
        {
            Int32 pos;
            
            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();

            for (Int32 i = 0; i < inputFields_.Length; i++)
            {
                if ((!inputFields_[i].Special) && (inputFields_[i].FieldName != null) && (inputFields_[i].FieldName.Trim() != ""))
                {
                    SetUsageInInputColumns(designtimeComponent_, input, virtualInput, inputFields_[i].FieldName, DTSUsageType.UT_READONLY);

                    // true limits the search to input-side entries, whose Position indexes the
                    // input column collection this call writes to.
                    pos = FindPropertyField(propertyFields_, inputFields_[i].FieldName, true);
                    if (pos != -1)
                        SetPropertyInInputColumns(input, propertyFields_[pos].Position, "InputType", fieldLabels_[i]);
                    else
                        SetPropertyInInputColumns(input, inputFields_[i].FieldName, "InputType", fieldLabels_[i]);
                }
            }
        }

        /// <summary>
        /// Dictionary form: keys are labels and values are column names. Every upstream column is
        /// first set to ignored, so afterwards only the columns named in inputFields_ are selected.
        /// Several labels on one column build up as a comma list: labels A then B for column Cust
        /// leave InputType "A,B".
        /// </summary>
        protected void SaveInputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, Dictionary<String, string> inputFields_)
        {
            

            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();
            IDTSVirtualInputColumnCollection100 virtInputCol = virtualInput.VirtualInputColumnCollection;

            foreach (IDTSVirtualInputColumn100 vCol in virtInputCol)
            {
                designtimeComponent_.SetUsageType(input.ID, virtualInput, vCol.LineageID, DTSUsageType.UT_IGNORED);
            }
            
            foreach (KeyValuePair<String, string> kvp in inputFields_)
            {
                IDTSVirtualInputColumn100 col;
                // The empty first argument means the column is looked up by name alone.
                col = virtInputCol.GetVirtualInputColumnByName("",kvp.Value);
                designtimeComponent_.SetUsageType(input.ID, virtualInput, col.LineageID, DTSUsageType.UT_READONLY);
                IDTSInputColumn100 inputCol = input.InputColumnCollection.GetInputColumnByName("", kvp.Value);
                string currentVal = GetStringPropertyFromMetaData(inputCol.CustomPropertyCollection, "InputType", "");
                // Removes any custom property whose name equals the label, if present with a
                // non-empty value, before the label is stored inside InputType.
                ClearCustomPropertiesByIndex(inputCol.CustomPropertyCollection, kvp.Key);

                if (!string.IsNullOrEmpty(currentVal))
                {

                    // The list is split and compared piece by piece, exactly and case-sensitively,
                    // so an existing label is not appended a second time.
                    if (Array.IndexOf(currentVal.Split(new char[] { ',' }), kvp.Key) < 0)
                    {
                        currentVal = currentVal + "," + kvp.Key;
                        SetCustomProperty(inputCol.CustomPropertyCollection, "InputType", currentVal);
                    }

                }
                else
                {
                    SetCustomProperty(inputCol.CustomPropertyCollection, "InputType", kvp.Key);
                }
            }
        }

        /// <summary>
        /// For each assigned output field: selects the source column read-write, writes the label
        /// as its OutputType, then in every output either updates the existing column (an
        /// output-side entry by that name, addressed by Position) and marks it Used, or appends a
        /// new column. Position is applied to every output, so outputs must share column order.
        /// Failures while creating a column are swallowed.
        /// </summary>
        protected void SaveOutputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSDesigntimeComponent100 designtimeComponent_,OutputField[] outputFields_,PropertyField[] propertyFields_,string[] fieldLabels_,Int32 codePage_)
        {
            Int32 pos,outPos;
            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();

            for(Int32 i = 0;i < outputFields_.Length;i++)
            {
                if ((!outputFields_[i].Special)&&(outputFields_[i].FieldName != null)&&(outputFields_[i].FieldName.Trim() != ""))
                {
                    SetUsageInInputColumns(designtimeComponent_,input,virtualInput,outputFields_[i].FieldName,DTSUsageType.UT_READWRITE);
        
                    pos = FindPropertyField(propertyFields_,outputFields_[i].FieldName,true);
                    if (pos != -1)
                        SetPropertyInInputColumns(input,propertyFields_[pos].Position,"OutputType",fieldLabels_[i]);
                    else
                        SetPropertyInInputColumns(input,outputFields_[i].FieldName,"OutputType",fieldLabels_[i]);

                    // false restricts the search to output-side entries, whose Position indexes
                    // output columns.
                    outPos = FindPropertyField(propertyFields_, outputFields_[i].FieldName, false);
                
                    foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                    {
                        if (outPos != -1)
                        {
                            UpdateOutputColumn(output, propertyFields_[outPos].Position, outputFields_[i], codePage_);
                            SetPropertyInOutputColumns(output, designtimeComponent_, propertyFields_[outPos].Position, "OutputType", fieldLabels_[i]);

                            propertyFields_[outPos].Used = true;
                        }
                        else
                        {
                            try
                            {
                                // The new column goes at the end of the output; a name already in
                                // use there makes InsertOutputColumnAt throw, which the catch
                                // absorbs.
                                CreateNewOutputColumn(output, designtimeComponent_, output.OutputColumnCollection.Count, "OutputType", fieldLabels_[i], outputFields_[i], codePage_);
                            }
                            catch
                            {
                            }
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Pin-list version of the save above, applied to every listed input pin against every
        /// listed output pin; a field with no existing column gets one on the first input pin only.
        /// Column creation failures are not caught here.
        /// </summary>
        protected void SaveOutputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSDesigntimeComponent100 designtimeComponent_,OutputField[] outputFields_,Int32[] inputPins_,Int32[] outputPins_,PropertyField[] propertyFields_,string[] fieldLabels_,Int32 codePage_)
        {
            Int32 pos,outPos;
            
            for(Int32 j = 0;j < inputPins_.Length;j++)
            {
                // Input-side Position values are reused on every listed input pin, so these inputs
                // must list columns in the same order.
                IDTSInput100 input = componentMetaData_.InputCollection[inputPins_[j]];
                IDTSVirtualInput100 virtualInput = input.GetVirtualInput();

                for(Int32 i = 0;i < outputFields_.Length;i++)
                {
                    if ((!outputFields_[i].Special)&&(outputFields_[i].FieldName != null)&&(outputFields_[i].FieldName.Trim() != ""))
                    {
                        SetUsageInInputColumns(designtimeComponent_,input,virtualInput,outputFields_[i].FieldName,DTSUsageType.UT_READWRITE);
                    
                        pos = FindPropertyField(propertyFields_,outputFields_[i].FieldName,true);
                        if (pos != -1)
                            SetPropertyInInputColumns(input,propertyFields_[pos].Position,"OutputType",fieldLabels_[i]);
                        else
                            SetPropertyInInputColumns(input,outputFields_[i].FieldName,"OutputType",fieldLabels_[i]);

                        outPos = FindPropertyField(propertyFields_,outputFields_[i].FieldName,false);
                        
                        for(Int32 k = 0;k < outputPins_.Length;k++)
                        {
                            IDTSOutput100 output = componentMetaData_.OutputCollection[outputPins_[k]];

                            if (outPos != -1)
                            {
                                UpdateOutputColumn(output,propertyFields_[outPos].Position,outputFields_[i],codePage_);
                                SetPropertyInOutputColumns(output,designtimeComponent_,propertyFields_[outPos].Position,"OutputType",fieldLabels_[i]);

                                propertyFields_[outPos].Used = true;
                            }
                            else if (j == 0)
                                CreateNewOutputColumn(output,designtimeComponent_,output.OutputColumnCollection.Count,"OutputType",fieldLabels_[i],outputFields_[i],codePage_);
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Appends a column to every output for each assigned field, all of one type, without
        /// looking for an existing column of the same name, so calling it twice adds duplicates.
        /// Length is used only for DT_WSTR/DT_STR and the code page only for DT_STR/DT_TEXT.
        /// Example: DT_WSTR and Size 50 give length 50 and code page 0; DT_STR adds CodePage_.
        /// Length is not clamped as AdjustLength would.
        /// </summary>
        protected void SaveOutputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_,OutputField[] outputFields_,string[] fieldLabels_,DataType dataType_,Int32 CodePage_)
        {
            if (outputFields_.Length > 0)
                foreach(IDTSOutput100 output in componentMetaData_.OutputCollection)
                {
                    for(Int32 i = 0;i < outputFields_.Length;i++)
                    {
                        if ((!outputFields_[i].Special)&&(outputFields_[i].FieldName != null)&&(outputFields_[i].FieldName.Trim() != ""))
                        {
                            IDTSOutputColumn100 outputColumn = output.OutputColumnCollection.New();

                            outputColumn.Name   = outputFields_[i].FieldName;

                            Int32 length        = ((dataType_ == DataType.DT_WSTR)||(dataType_ == DataType.DT_STR)) ? outputFields_[i].Size : 0;
                            
                            Int32 codePage      = ((dataType_ == DataType.DT_STR)||(dataType_ == DataType.DT_TEXT)) ? CodePage_ : 0;

                            // Precision and scale are passed back from the fresh column's own
                            // values, so they stay at their defaults.
                            outputColumn.SetDataTypeProperties(dataType_,length,outputColumn.Precision,outputColumn.Scale,codePage);

                            SetCustomProperty(outputColumn.CustomPropertyCollection,"OutputType",fieldLabels_[i]);
                        }
                    }
                }
        }

        /// <summary>
        /// For each assigned, non-special pass-through field: selects the upstream column
        /// read-write, marks it PassThrough "True", then in every output either tags the existing
        /// output column and marks it Used, or lets CreateNewOutputColumn copy the input column's
        /// type into a new column, or tag a same-named column it finds.
        /// </summary>
        protected void SavePassThroughFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSDesigntimeComponent100 designtimeComponent_,InputField[] passThroughFields_,PropertyField[] propertyFields_)
        {
            Int32 pos,outPos;
            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();

            for(Int32 i = 0;i < passThroughFields_.Length;i++)
            {
                if ((!passThroughFields_[i].Special)&&(passThroughFields_[i].FieldName != null)&&(passThroughFields_[i].FieldName.Trim() != ""))
                {
                    SetUsageInInputColumns(designtimeComponent_,input,virtualInput,passThroughFields_[i].FieldName,DTSUsageType.UT_READWRITE);
                
                    // Input-side Position is preferred; the by-name fallback covers columns Gather
                    // did not list.
                    pos = FindPropertyField(propertyFields_,passThroughFields_[i].FieldName,true);
                    if (pos != -1)
                        SetPropertyInInputColumns(input,propertyFields_[pos].Position,"PassThrough","True");
                    else
                        SetPropertyInInputColumns(input,passThroughFields_[i].FieldName,"PassThrough","True");
                    
                    outPos = FindPropertyField(propertyFields_,passThroughFields_[i].FieldName,false);
                    
                    foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                    {
                        if (outPos != -1)
                        {
                            SetPropertyInOutputColumns(output,designtimeComponent_,propertyFields_[outPos].Position,"PassThrough","True");
                            propertyFields_[outPos].Used = true;
                        }
                        else
                            CreateNewOutputColumn(input,output,designtimeComponent_,output.OutputColumnCollection.Count,"PassThrough","True",passThroughFields_[i].FieldName);
                    }
                }
            }
        }

        /// <summary>
        /// Matching here is exact and case-sensitive. Each pass-through field found among the
        /// upstream columns is selected read-write and marked PassThrough. When outputChanged is
        /// set, every output also gets a new column of that name for each field found upstream or
        /// among the input columns, regardless of existing same-named columns. The Special flag is
        /// not checked.
        /// </summary>
        protected void SavePassThroughFieldsToMetaData(IDTSDesigntimeComponent100 designtimeComponent_
                                                     , IDTSComponentMetaData100 componentMetaData_
                                                     , PropertyField[] propertyFields_
                                                     , InputField[] passThroughFields_
                                                     , bool outputChanged)
        {
            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();
            List<InputField> passThru = new List<InputField>();
            if (passThroughFields_ != null)
            {
                passThru = new List<InputField>(passThroughFields_);

                // The virtual columns are copied into a List so Find with a predicate can be used
                // on them.
                List<IDTSVirtualInputColumn100> test = new List<IDTSVirtualInputColumn100>();
                foreach (IDTSVirtualInputColumn100 p in virtualInput.VirtualInputColumnCollection)
                {
                    test.Add(p);
                }


                // Snapshot of the input columns taken before the usage changes below, so a column
                // selected in this call is missing from it and its type falls back to the virtual
                // column.
                List<IDTSInputColumn100> inputs = new List<IDTSInputColumn100>();
                foreach (IDTSInputColumn100 c in input.InputColumnCollection)
                {
                    inputs.Add(c);
                }

                foreach (InputField passThruField in passThru)
                {
                    IDTSVirtualInputColumn100 foundColumn = test.Find(x => x.Name.Equals(passThruField.FieldName));
                    if (foundColumn != null)
                    {
                        designtimeComponent_.SetUsageType(input.ID
                                                        , virtualInput
                                                        , foundColumn.LineageID
                                                        , DTSUsageType.UT_READWRITE);

                        IDTSInputColumn100 inColumn = input.InputColumnCollection.GetInputColumnByName("", passThruField.FieldName);
                        SetCustomProperty(inColumn.CustomPropertyCollection, "PassThrough", "True");
                    }

                    if (outputChanged && ((foundColumn != null) || inputs.Exists(x => passThruField.FieldName.Equals(x.Name)))) // If the outputs changed, 
                    { // we want to copy the passthroughs to the outputs as well.
                        foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                        {
                            IDTSOutputColumn100 outCol = output.OutputColumnCollection.New();
                            outCol.Name = passThruField.FieldName;

                            // The type is copied from the input column when it is in the snapshot;
                            // otherwise foundColumn is used, which the condition above guarantees
                            // is non-null in that case.
                            IDTSInputColumn100 col = inputs.Find(x => outCol.Name.Equals(x.Name));
                            if (col != null)
                            {
                                outCol.SetDataTypeProperties(col.DataType, col.Length, col.Precision, col.Scale, col.CodePage);
                            } 
                            else
                            {
                                outCol.SetDataTypeProperties(foundColumn.DataType, foundColumn.Length, foundColumn.Precision, foundColumn.Scale, foundColumn.CodePage);
                            }
                            
                            SetCustomProperty(outCol.CustomPropertyCollection, "PassThrough", "True");
                        }
                    }
                }
            }


           
        }

        /// <summary>
        /// First entry with that name, ignoring case, from either side; -1 when none.
        /// </summary>
        protected Int32 FindPropertyField(PropertyField[] propertyFields_,string fieldName_)
        {
            for(Int32 i = 0;i < propertyFields_.Length;i++)
                if (string.Compare(propertyFields_[i].FieldName,fieldName_,true) == 0)
                    return i;

            return -1;
        }

        /// <summary>
        /// Restricts the search to one side: true returns only input-side entries, false only
        /// output-side ones. The Save methods depend on this because one name can appear on both
        /// sides with different Position meanings.
        /// </summary>
        protected Int32 FindPropertyField(PropertyField[] propertyFields_,string fieldName_,bool input_)
        {
            for(Int32 i = 0;i < propertyFields_.Length;i++)
                if ((propertyFields_[i].InputFile == input_)&&(string.Compare(propertyFields_[i].FieldName,fieldName_,true) == 0))
                    return i;

            return -1;
        }

        /// <summary>
        /// Reads a custom property as text. A missing property, a null value or any other exception
        /// returns defaultValue_.
        /// </summary>
        public static string GetStringPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,string defaultValue_)
        {
            try
            {
                return properties_[propertyName_].Value.ToString();
            }
            catch
            {
            }
            
            return defaultValue_;
        }

        /// <summary>
        /// int.Parse under the current culture; a missing property or text that is not an integer
        /// returns defaultValue_.
        /// </summary>
        protected static Int32 GetIntPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,Int32 defaultValue_)
        {
            try
            {
                return int.Parse(properties_[propertyName_].Value.ToString());
            }
            catch
            {
            }
            
            return defaultValue_;
        }

        /// <summary>
        /// double.Parse under the current culture; any failure returns defaultValue_.
        /// </summary>
        protected static Double GetDoublePropertyFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,Double defaultValue_)
        {
            try
            {
                return double.Parse(properties_[propertyName_].Value.ToString());
            }
            catch
            {
            }
            
            return defaultValue_;
        }

        /// <summary>
        /// Accepts only TRUE or FALSE, ignoring case; anything else, including "1", or a missing
        /// property returns defaultValue_.
        /// </summary>
        protected Boolean GetBoolPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,Boolean defaultValue_)
        {
            try
            {
                if (properties_[propertyName_].Value.ToString().ToUpper() == "TRUE")
                    return true;
                
                if (properties_[propertyName_].Value.ToString().ToUpper() == "FALSE")
                    return false;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and also accepts numeric text, so "7" parses even if no
        /// member has that value. The unboxing cast to Int32 works only for enums whose underlying
        /// type is Int32; others fall to defaultValue_.
        /// </summary>
        protected Int32 GetEnumeratedPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,Type enumerator_,Int32 defaultValue_)
        {
            try
            {
                return (Int32)Enum.Parse(enumerator_,properties_[propertyName_].Value.ToString());
            }
            catch
            {
            }
            
            return defaultValue_;
        }

        /// <summary>
        /// Splits a comma list into a string array. A positive arraySize_ fixes the length: "a,b,c"
        /// with size 2 gives [a,b]; with size 5 it gives [a,b,c,null,null]. Size 0 or less uses the
        /// piece count. An empty property gives [""], one empty element, not defaultValue_.
        /// </summary>
        protected static string[] GetStringPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,Int32 arraySize_,string[] defaultValue_)
        {
            try
            {
                string[] values = properties_[propertyName_].Value.ToString().Split(new char[] { ',' });
                string[] result;

                if (arraySize_ > 0)
                    result = new string[arraySize_];
                else
                    result = new string[values.Length];

                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = values[i];
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Like the string version but each piece goes through int.Parse; one bad piece returns
        /// defaultValue_ for the whole array. Unfilled slots stay 0: "1,2" with size 3 gives
        /// [1,2,0]. An empty value fails to parse and returns defaultValue_.
        /// </summary>
        protected static Int32[] GetIntPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,Int32 arraySize_,Int32[] defaultValue_)
        {
            try
            {
                string[] values = properties_[propertyName_].Value.ToString().Split(new char[] { ',' });
                Int32[] result; 
                
                if (arraySize_ > 0)
                    result = new Int32[arraySize_];
                else
                    result = new Int32[values.Length];
                    
                
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = int.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Same shape with double.Parse under the current culture; unfilled slots are 0.0 and any
        /// bad piece returns defaultValue_.
        /// </summary>
        protected static Double[] GetDoublePropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,Int32 arraySize_,Double[] defaultValue_)
        {
            try
            {
                string[] values = properties_[propertyName_].Value.ToString().Split(new char[] { ',' });
                Double[] result;

                if (arraySize_ > 0)
                    result = new Double[arraySize_];
                else
                    result = new Double[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = double.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Same shape with bool.Parse, which accepts only true/false text ignoring case; unfilled
        /// slots are false.
        /// </summary>
        protected static Boolean[] GetBoolPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_,string propertyName_,Int32 arraySize_,Boolean[] defaultValue_)
        {
            try
            {
                string[] values = properties_[propertyName_].Value.ToString().Split(new char[] { ',' });
                Boolean[] result;

                if (arraySize_ > 0)
                    result = new Boolean[arraySize_];
                else
                    result = new Boolean[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = bool.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Same shape with Enum.Parse into TOutput; unfilled slots hold default(TOutput), the
        /// member with value 0.
        /// </summary>
        protected TOutput[] GetEnumeratedPropertiesFromMetaData<TOutput>(IDTSCustomPropertyCollection100 properties_,string propertyName_,Int32 arraySize_,TOutput[] defaultValue_)
        {
            try
            {
                string[] values = properties_[propertyName_].Value.ToString().Split(new char[] { ',' });
                TOutput[] result;

                if (arraySize_ > 0)
                    result = new TOutput[arraySize_];
                else
                    result = new TOutput[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = (TOutput)Enum.Parse(typeof(TOutput),values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }
        
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Routines for updating metadata ///////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        
        protected bool InputColumnExists(string fieldName_,IDTSVirtualInput100 input_)
        {
            // Looks at upstream (virtual) columns, trimmed name ignoring case, so it is true even
            // when the column is not selected.
            foreach (IDTSVirtualInputColumn100 inputColumn in input_.VirtualInputColumnCollection)
                if (string.Compare(fieldName_.Trim(),inputColumn.Name,true) == 0)
                    return true;

            return false;
        }

        protected void SetUsageInInputColumns(IDTSDesigntimeComponent100 designtimeComponent_,IDTSInput100 input_,IDTSVirtualInput100 virtualInput_,string fieldName_,DTSUsageType usage_)
        {
            // Sets usage on the first upstream column with that name, ignoring case; a name not
            // found changes nothing.
            foreach (IDTSVirtualInputColumn100 inputColumn in virtualInput_.VirtualInputColumnCollection)
                if (string.Compare(fieldName_.Trim(),inputColumn.Name,true) == 0)
                {
                    designtimeComponent_.SetUsageType(input_.ID,virtualInput_,inputColumn.LineageID,usage_);
                    break;
                }
        }

        protected void SetPropertyInInputColumns(IDTSInput100 input_,Int32 pos_,string propertyName_,string label_)
        {
            // Addresses the input column by collection index, the Position the Gather methods
            // store.
            SetCustomProperty(input_.InputColumnCollection[pos_].CustomPropertyCollection, propertyName_, label_);
        }

        protected void SetPropertyInInputColumns(IDTSInput100 input_,string fieldName_,string propertyName_,string label_)
        {
            // By-name form, ignoring case and without stopping, so every input column with that
            // name gets the property.
            foreach (IDTSInputColumn100 inputColumn in input_.InputColumnCollection)
                if (string.Compare(inputColumn.Name,fieldName_.Trim(),true) == 0)
                    SetCustomProperty(inputColumn.CustomPropertyCollection, propertyName_, label_);
        }

        protected void SetPropertyInOutputColumns(IDTSOutput100 output_,IDTSDesigntimeComponent100 designtimeComponent_,Int32 pos,string propertyName_,string label_)
        {
            // Addresses the output column by collection index, the Position of an output-side
            // PropertyField.
            SetCustomProperty(output_.OutputColumnCollection[pos].CustomPropertyCollection, propertyName_, label_);
        }

        /// <summary>
        /// Changes the output column only when the field has a real type different from the
        /// column's. A size change alone leaves the column untouched: a DT_WSTR column of length 50
        /// stays at 50 for a DT_WSTR field of Size 100. The field's Size feeds the length,
        /// precision and scale adjusters alike.
        /// </summary>
        protected void UpdateOutputColumn(IDTSOutput100 output_,Int32 pos_,OutputField field_,Int32 codePage_)
        {
            IDTSOutputColumn100 outputColumn = output_.OutputColumnCollection[pos_];

            if ((outputColumn.DataType != field_.DataType)&&(field_.DataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL))
                outputColumn.SetDataTypeProperties(field_.DataType,AdjustLength(field_.DataType,field_.Size),
                                                   AdjustPrecision(field_.DataType,field_.Size),AdjustScale(field_.DataType,field_.Size),
                                                   AdjustCodePage(field_.DataType,codePage_));
        }

        /// <summary>
        /// Inserts a column at pos_ with the given name and an empty description, then applies
        /// clamped type properties; returns the new column.
        /// </summary>
        protected IDTSOutputColumn100 CreateNewOutputColumn(IDTSOutput100 output_,IDTSDesigntimeComponent100 designtimeComponent_,Int32 pos_,string fieldName_,DataType dataType_,Int32 length_,Int32 precision_,Int32 scale_,Int32 codePage_)
        {
            IDTSOutputColumn100 outputColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID,pos_,fieldName_,"");
            
            outputColumn.SetDataTypeProperties(dataType_,AdjustLength(dataType_,length_),
                                                         AdjustPrecision(dataType_,precision_),AdjustScale(dataType_,scale_),
                                                         AdjustCodePage(dataType_,codePage_));
        
            return outputColumn;
        }

        /// <summary>
        /// Creates a column named after the field and sets the label property on it. Size is used
        /// for length, precision and scale: DT_NUMERIC with Size 20 gives precision 20, scale 10,
        /// length 0.
        /// </summary>
        protected void CreateNewOutputColumn(IDTSOutput100 output_,IDTSDesigntimeComponent100 designtimeComponent_,Int32 pos_,string propertyName_,string label_,OutputField field_,Int32 codePage_)
        {
            IDTSOutputColumn100 outputColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID,pos_,field_.FieldName,"");
        
            outputColumn.SetDataTypeProperties(field_.DataType,AdjustLength(field_.DataType,field_.Size),
                                                               AdjustPrecision(field_.DataType,field_.Size),AdjustScale(field_.DataType,field_.Size),
                                                       AdjustCodePage(field_.DataType,codePage_));

            SetCustomProperty(outputColumn.CustomPropertyCollection, propertyName_, label_);
        }

        protected void CreateNewOutputColumn(IDTSInput100 input_,IDTSOutput100 output_,IDTSDesigntimeComponent100 designtimeComponent_,Int32 pos_,string propertyName_,string label_,string fieldName_)
        {
            IDTSOutputColumn100 outputColumn = null;

            // An existing output column of that name only gets the property; its type is left as
            // it is.
            if (OutputColumnExists(fieldName_.Trim(),output_,out outputColumn))
                SetCustomProperty(outputColumn.CustomPropertyCollection, propertyName_, label_);
            else
                foreach (IDTSInputColumn100 inputColumn in input_.InputColumnCollection)
                    if (string.Compare(inputColumn.Name,fieldName_.Trim(),true) == 0)
                    {
                        outputColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID,pos_,fieldName_,"");
                
                        outputColumn.SetDataTypeProperties(inputColumn.DataType,inputColumn.Length,
                                                           inputColumn.Precision,inputColumn.Scale,
                                                           inputColumn.CodePage);

                        SetCustomProperty(outputColumn.CustomPropertyCollection, propertyName_, label_);
                        break;
                    }
        }

        /// <summary>
        /// Same as the previous overload, but the new column copies its type from input column
        /// source_ and is named target_; an existing column named target_ is only tagged.
        /// </summary>
        protected void CreateNewOutputColumn(IDTSInput100 input_,IDTSOutput100 output_,IDTSDesigntimeComponent100 designtimeComponent_,Int32 pos_,string propertyName_,string label_,string source_,string target_)
        {
            IDTSOutputColumn100 outputColumn = null;

            if (OutputColumnExists(target_.Trim(),output_,out outputColumn))
                SetCustomProperty(outputColumn.CustomPropertyCollection, propertyName_, label_);
            else
                foreach (IDTSInputColumn100 inputColumn in input_.InputColumnCollection)
                    if (string.Compare(inputColumn.Name,source_.Trim(),true) == 0)
                    {
                        outputColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID,pos_,target_,"");
                
                        outputColumn.SetDataTypeProperties(inputColumn.DataType,inputColumn.Length,
                                                           inputColumn.Precision,inputColumn.Scale,
                                                           inputColumn.CodePage);

                        SetCustomProperty(outputColumn.CustomPropertyCollection, propertyName_, label_);
                        break;
                    }
        }

        /// <summary>
        /// Creates or tags an output column for an input column object already in hand; the name is
        /// used untrimmed and the type is copied from that input column.
        /// </summary>
        protected void CreateNewOutputColumn(IDTSOutput100 output_,IDTSDesigntimeComponent100 designtimeComponent_,Int32 pos_,string propertyName_,string label_,IDTSInputColumn100 inputCol_)
        {
            IDTSOutputColumn100 outputColumn;
            if (OutputColumnExists(inputCol_.Name, output_, out outputColumn))
            {
                SetCustomProperty(outputColumn.CustomPropertyCollection, propertyName_, label_);
            }
            else
            {

                outputColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, inputCol_.Name, "");

                outputColumn.SetDataTypeProperties(inputCol_.DataType, inputCol_.Length,
                                                    inputCol_.Precision, inputCol_.Scale,
                                                    inputCol_.CodePage);

                SetCustomProperty(outputColumn.CustomPropertyCollection, propertyName_, label_);
                

            }
        }

        /// <summary>
        /// First output column with that name, ignoring case; outColumn_ is null on a miss.
        /// </summary>
        protected bool OutputColumnExists(string fieldName_,IDTSOutput100 output_,out IDTSOutputColumn100 outColumn_)
        {
            foreach(IDTSOutputColumn100 column in output_.OutputColumnCollection)
                if (string.Compare(column.Name,fieldName_,true) == 0)
                {
                    outColumn_ = column;
                    return true;
                }

            outColumn_ = null;

            return false;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Routines for manipulating custom properties //////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////

        protected static bool IsCustomProperty(IDTSCustomPropertyCollection100 properties_,string label_)
        {
            // Property names are compared exactly, case-sensitive, unlike the column name lookups
            // elsewhere.
            foreach(IDTSCustomProperty100 prop in properties_)
                if (prop.Name == label_)
                    return true;

            return false;
        }

        /// <summary>
        /// Removes every custom property except UserComponentTypeName. Names are collected first
        /// because the collection cannot be changed while foreach is still enumerating it.
        /// </summary>
        public static void ClearCustomProperties(IDTSCustomPropertyCollection100 PropertyCollection)
        {
            List<string> customProperties = new List<string>();
            
            foreach (IDTSCustomProperty100 prop in PropertyCollection)
            {
                if (!prop.Name.Equals("UserComponentTypeName"))
                    customProperties.Add(prop.Name);
            }

            foreach(string s in customProperties)
            {
                // Removal goes through ClearCustomPropertiesByIndex, so properties whose value is
                // empty are kept.
                ClearCustomPropertiesByIndex(PropertyCollection,s);
            }
        }

        /// <summary>
        /// Removes the named property only if its value reads as non-empty text; a property with an
        /// empty or null value, or a missing one, is left in place.
        /// </summary>
        public static void ClearCustomPropertiesByIndex(IDTSCustomPropertyCollection100 properties,string index)
        {
            string label = GetStringPropertyFromMetaData(properties,index,"");
            if (label != "")
                properties.RemoveObjectByIndex(index);

        }
        
        public static void SetCustomProperty(IDTSCustomPropertyCollection100 properties_,string label_,string value_)
        {
            // Creates the property first when it is missing, so the indexer below always finds it;
            // the value is stored as a string.
            if (!IsCustomProperty(properties_,label_))
            {
                IDTSCustomProperty100 customProperty = properties_.New();
                customProperty.Name = label_;
            }

            properties_[label_].Value = value_;
        }

        /// <summary>
        /// Joins values with commas and no spaces: [1,2,3] gives "1,2,3" and an empty array gives
        /// "". The Get...Properties and Get...FromXml readers split this back, so an element whose
        /// text contains a comma comes back as extra pieces.
        /// </summary>
        public static string ArrayToString<TInput>(TInput[] values_)
        {
            string val = "";
            
            for(Int32 i = 0;i < values_.Length;i++)
                val += string.Format("{0}{1}",(i > 0) ? "," : "",values_[i].ToString());
            
            return val;
        }

        /// <summary>
        /// Clamps a string width into the range each type allows, 1 to 4000 for DT_WSTR and 1 to
        /// 8000 for DT_STR: 0 becomes 1 and 5000 for DT_WSTR becomes 4000. Every other type gets
        /// length 0.
        /// </summary>
        protected static Int32 AdjustLength(DataType dataType_,Int32 size_)
        {
            switch(dataType_)
            {
                case DataType.DT_WSTR: return Math.Max(Math.Min(size_,4000),1);
                case DataType.DT_STR:  return Math.Max(Math.Min(size_,8000),1);
            }
        
            return 0;
        }

        /// <summary>
        /// Only DT_NUMERIC gets a precision, clamped to 1 to 38; every other type, DT_DECIMAL
        /// included, gets 0.
        /// </summary>
        protected static Int32 AdjustPrecision(DataType dataType_,Int32 precision_)
        {
            switch(dataType_)
            {
                case DataType.DT_NUMERIC: return Math.Max(Math.Min(precision_,38),1);
            }
        
            return 0;
        }
        
        /// <summary>
        /// DT_NUMERIC takes half the given size as scale, clamped to 1 to 28: 20 gives 10, 1 gives
        /// 0 which becomes 1, 60 gives 30 which becomes 28. DT_DECIMAL uses the value as the scale
        /// directly. Other types get 0.
        /// </summary>
        protected static Int32 AdjustScale(DataType dataType_,Int32 precision_)
        {
            switch(dataType_)
            {
                case DataType.DT_NUMERIC: return Math.Max(Math.Min(precision_/2,28),1);
                case DataType.DT_DECIMAL: return precision_;
            }
        
            return 0;
        }
        
        /// <summary>
        /// Only the code-page-bearing types DT_STR and DT_TEXT keep codePage_; all others get 0.
        /// </summary>
        protected static Int32 AdjustCodePage(DataType dataType_,Int32 codePage_)
        {
            if ((dataType_ == DataType.DT_STR)||(dataType_ == DataType.DT_TEXT))
                return codePage_;
        
            return 0;
        }
    }
    #endregion

    #region Methods for serializing to and from XML
    public partial class MDSSISDataStore
    {
        /// <summary>
        /// Default XML load does nothing and reports success; derived components override it.
        /// </summary>
        public virtual Boolean LoadFromXml(XmlDocument xmlDoc_,XmlElement xmlSection_)
        {
            return true;
        }
        
        /// <summary>
        /// Default XML save does nothing and reports success; derived components override it.
        /// </summary>
        public virtual Boolean SaveToXml(XmlDocument xmlDoc_,XmlElement xmlSection_)
        {
            return true;
        }

        /// <summary>
        /// Reads one element per label, keeping each field's current name when its element is
        /// missing.
        /// </summary>
        protected void LoadInputFieldsFromXml(XmlElement section_,InputField[] inputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < inputFields_.Length;i++)
                inputFields_[i].FieldName = GetStringFromXml(section_,fieldLabels_[i],inputFields_[i].FieldName);
        }

        /// <summary>
        /// Expects "name,type,size" text per label. A missing element gives "", which still splits
        /// into one piece, so the name is cleared. A parse failure stops at the bad piece:
        /// "Amount,DT_BAD,10" sets the name, throws on the type and leaves Size unchanged.
        /// </summary>
        protected void LoadOutputFieldsFromXml(XmlElement section_,OutputField[] outputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < outputFields_.Length;i++)
                try
                {
                    string[] fields = GetStringFromXml(section_,fieldLabels_[i],"").Split(new char[] { ',' });

                    // Split always yields at least one piece, so this branch runs even for empty
                    // text.
                    if (fields.Length > 0)
                        outputFields_[i].FieldName  = fields[0];

                    if (fields.Length > 1)
                        outputFields_[i].DataType = (DataType)Enum.Parse(typeof(DataType),fields[1]);

                    if (fields.Length > 2)
                        outputFields_[i].Size = int.Parse(fields[2]);
                }
                catch
                {
                }
        }

        /// <summary>
        /// Replaces the array with one field per element named tag_, in document order;
        /// GetElementsByTagName searches all descendants, not only direct children.
        /// </summary>
        protected void LoadPassThroughFieldsFromXml(XmlElement section_,string tag_,ref InputField[] inputFields_)
        {
            XmlNodeList tags = section_.GetElementsByTagName(tag_);
            
            inputFields_ = new InputField[tags.Count];
            
            for(Int32 i = 0;i < tags.Count;i++)
                inputFields_[i] = new InputField(tags[i].InnerText);
        }

        /// <summary>
        /// Appends one element per assigned field without removing existing ones; GetStringFromXml
        /// reads the first match, so writing into a section that already holds these labels leaves
        /// the older values in effect.
        /// </summary>
        protected void SaveInputFieldsToXml(XmlDocument xmlDoc_,XmlElement section_,InputField[] inputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < inputFields_.Length;i++)
                if ((!inputFields_[i].Special)&&(inputFields_[i].FieldName != null)&&(inputFields_[i].FieldName.Trim() != ""))
                    SetStringInXml(xmlDoc_,section_,fieldLabels_[i],inputFields_[i].FieldName);
        }

        /// <summary>
        /// Writes "name,type,size", for example "Total,DT_WSTR,100", the layout
        /// LoadOutputFieldsFromXml parses back.
        /// </summary>
        protected void SaveOutputFieldsToXml(XmlDocument xmlDoc_,XmlElement section_,OutputField[] outputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < outputFields_.Length;i++)
                if ((!outputFields_[i].Special)&&(outputFields_[i].FieldName != null)&&(outputFields_[i].FieldName.Trim() != ""))
                    SetStringInXml(xmlDoc_,section_,fieldLabels_[i],string.Format("{0},{1},{2}",outputFields_[i].FieldName,((DataType)outputFields_[i].DataType).ToString(),outputFields_[i].Size));
        }

        /// <summary>
        /// Writes repeated elements under one tag, which LoadPassThroughFieldsFromXml reads back as
        /// a list.
        /// </summary>
        protected void SavePassThroughFieldsToXml(XmlDocument xmlDoc_,XmlElement section_,string tag_,InputField[] inputFields_)
        {
            for(Int32 i = 0;i < inputFields_.Length;i++)
                if ((!inputFields_[i].Special)&&(inputFields_[i].FieldName != null)&&(inputFields_[i].FieldName.Trim() != ""))
                    SetStringInXml(xmlDoc_,section_,tag_,inputFields_[i].FieldName);
        }

        /// <summary>
        /// Returns the inner text of the first descendant element named label_, or defaultValue_
        /// when there is none.
        /// </summary>
        public string GetStringFromXml(XmlElement section_,string label_,string defaultValue_)
        {
            try
            {
                XmlNodeList tags = section_.GetElementsByTagName(label_);
            
                if (tags.Count > 0)
                    return tags[0].InnerText;
            }
            catch
            {
            }
            
            return defaultValue_;
        }
        
        /// <summary>
        /// A missing element reads as "", which fails int.Parse and returns defaultValue_.
        /// </summary>
        protected Int32 GetIntFromXml(XmlElement section_,string label_,Int32 defaultValue_)
        {
            string value = GetStringFromXml(section_,label_,"");
            
            try
            {
                return int.Parse(value);
            }
            catch
            {
            }

            return defaultValue_;
        }
        
        protected Double GetDoubleFromXml(XmlElement section_,string label_,Double defaultValue_)
        {
            string value = GetStringFromXml(section_,label_,"");
            
            try
            {
                return double.Parse(value);
            }
            catch
            {
            }

            return defaultValue_;
        }
        
        /// <summary>
        /// TRUE or FALSE ignoring case; a missing element or any other text returns defaultValue_.
        /// </summary>
        protected Boolean GetBoolFromXml(XmlElement section_,string label_,Boolean defaultValue_)
        {
            string value = GetStringFromXml(section_,label_,"");
            
            if (value.ToUpper() == "TRUE")
                return true;

            if (value.ToUpper() == "FALSE")
                return false;

            return defaultValue_;
        }
        
        /// <summary>
        /// Same parsing rules as GetEnumeratedPropertyFromMetaData, applied to the element's text.
        /// </summary>
        protected Int32 GetEnumerationFromXml(XmlElement section_,string label_,Type enumerator_,Int32 defaultValue_)
        {
            string value = GetStringFromXml(section_,label_,"");

            try
            {
                return (Int32)Enum.Parse(enumerator_,value);
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Splits an element's comma list, with the same sizing rules as
        /// GetStringPropertiesFromMetaData. A missing element gives [""], or "" followed by nulls
        /// for a fixed size, rather than defaultValue_.
        /// </summary>
        protected string[] GetStringsFromXml(XmlElement section_,string label_,Int32 arraySize_,string[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromXml(section_,label_,"").Split(new char[] { ',' });
                string[] result;

                if (arraySize_ > 0)
                    result = new string[arraySize_];
                else
                    result = new string[values.Length];

                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = values[i];
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Integer list; a missing element or any bad piece returns defaultValue_, and unfilled
        /// slots stay 0.
        /// </summary>
        protected Int32[] GetIntsFromXml(XmlElement section_,string label_,Int32 arraySize_,Int32[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromXml(section_,label_,"").Split(new char[] { ',' });
                Int32[] result;

                if (arraySize_ > 0)
                    result = new Int32[arraySize_];
                else
                    result = new Int32[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = int.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Double list under the current culture; a missing element or any bad piece returns
        /// defaultValue_.
        /// </summary>
        protected Double[] GetDoublesFromXml(XmlElement section_,string label_,Int32 arraySize_,Double[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromXml(section_,label_,"").Split(new char[] { ',' });
                Double[] result;

                if (arraySize_ > 0)
                    result = new Double[arraySize_];
                else
                    result = new Double[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = double.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Boolean list via bool.Parse; a missing element or any bad piece returns defaultValue_.
        /// </summary>
        protected Boolean[] GetBoolsFromXml(XmlElement section_,string label_,Int32 arraySize_,Boolean[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromXml(section_,label_,"").Split(new char[] { ',' });
                Boolean[] result;

                if (arraySize_ > 0)
                    result = new Boolean[arraySize_];
                else
                    result = new Boolean[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = bool.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Enum list; unfilled slots hold default(TOutput), and any bad piece returns
        /// defaultValue_.
        /// </summary>
        protected TOutput[] GetEnumerationsFromXml<TOutput>(XmlElement section_,string label_,Int32 arraySize_,TOutput[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromXml(section_,label_,"").Split(new char[] { ',' });
                TOutput[] result;

                if (arraySize_ > 0)
                    result = new TOutput[arraySize_];
                else
                    result = new TOutput[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = (TOutput)Enum.Parse(typeof(TOutput),values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }
        
        /// <summary>
        /// Appends a new child element; CreateElement throws for names that are not valid XML
        /// names, such as one containing a space, so labels must be valid element names.
        /// </summary>
        public static void SetStringInXml(XmlDocument xmlDoc_,XmlElement element_,string label_,string value_)
        {
            XmlElement labelElement = xmlDoc_.CreateElement(label_);

            labelElement.InnerText = value_;

            element_.AppendChild(labelElement);
        }
    }
    #endregion

    #region Methods for reading and writing DSNs
    public partial class MDSSISDataStore
    {
        /// <summary>
        /// Default setup-table load does nothing and reports success; derived components override
        /// it.
        /// </summary>
        public virtual Boolean LoadFromDSN(OleDbConnection connection_,string table_,string setup_)
        {
            return true;
        }
        
        /// <summary>
        /// Default setup-table save does nothing and reports success; derived components override
        /// it.
        /// </summary>
        public virtual Boolean SaveToDSN(OleDbConnection connection_,string table_,string setup_)
        {
            return true;
        }

        /// <summary>
        /// Reads one row per label, keeping each field's current name when no row exists.
        /// </summary>
        protected void LoadInputFieldsFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,InputField[] inputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < inputFields_.Length;i++)
                inputFields_[i].FieldName  = GetStringFromDSN(connection_,table_,setup_,section_,fieldLabels_[i],inputFields_[i].FieldName);
        }

        /// <summary>
        /// Same "name,type,size" parsing as the XML loader; a missing row gives "", which clears
        /// the name.
        /// </summary>
        protected void LoadOutputFieldsFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,OutputField[] outputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < outputFields_.Length;i++)
                try
                {
                    string[] fields = GetStringFromDSN(connection_,table_,setup_,section_,fieldLabels_[i],"").Split(new char[] { ',' });
                
                    if (fields.Length > 0)
                        outputFields_[i].FieldName = fields[0];

                    if (fields.Length > 1)
                        outputFields_[i].DataType = (DataType)Enum.Parse(typeof(DataType),fields[1]);

                    if (fields.Length > 2)
                        outputFields_[i].Size = int.Parse(fields[2]);
                }
                catch
                {
                }
        }

        /// <summary>
        /// Counts the matching rows, then reads their values into a new array of that size. When
        /// there are no rows the caller's array is left unchanged, unlike the XML loader, which
        /// replaces it with an empty array.
        /// </summary>
        protected void LoadPassThroughFieldsFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,ref InputField[] inputFields_)
        {
            Int32 pos;

            Int32 count = 0;

            // The table name cannot be a parameter, so it goes in double quotes with any embedded
            // double quote doubled. OLE DB binds ? markers by position, so the AddWithValue calls
            // must stay in SETUPNAME, SECTION, LABEL order; the parameter names are only labels.
            OleDbCommand cmd = new OleDbCommand(string.Format("SELECT COUNT(*) AS Cnt FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                                                              table_.Replace("\"","\"\"")),connection_);
            cmd.Parameters.AddWithValue("@setup",setup_);
            cmd.Parameters.AddWithValue("@section",section_);
            cmd.Parameters.AddWithValue("@label",label_);
        
            OleDbDataReader reader = cmd.ExecuteReader();
                
            if (reader.Read())
                count = reader.GetInt32(0);
                    
            reader.Close();
            
            if (count > 0)
            {    
                inputFields_ = new InputField[count];
                
                OleDbCommand cmd2 = new OleDbCommand(string.Format("SELECT VALUE FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                                                                   table_.Replace("\"","\"\"")),connection_);
                cmd2.Parameters.AddWithValue("@setup",setup_);
                cmd2.Parameters.AddWithValue("@section",section_);
                cmd2.Parameters.AddWithValue("@label",label_);
            
                OleDbDataReader reader2 = cmd2.ExecuteReader();
                
                pos = 0;
                
                // pos < count caps the reads at the array size even if more rows turn up between
                // the two queries.
                while((reader2.Read())&&(pos < count))
                    inputFields_[pos++] = new InputField(reader2.GetString(0).Trim());
                        
                reader2.Close();
            }
        }

        /// <summary>
        /// Inserts one row per assigned field. Nothing is updated or deleted here, so existing rows
        /// for the setup must be removed first, as CreateDSNSource does; otherwise duplicates
        /// remain and reads take the first row returned.
        /// </summary>
        protected void SaveInputFieldsToDSN(OleDbConnection connection_,string table_,string setup_,string section_,InputField[] inputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < inputFields_.Length;i++)
                if ((!inputFields_[i].Special)&&(inputFields_[i].FieldName != null)&&(inputFields_[i].FieldName.Trim() != ""))
                    SetStringInDSN(connection_,table_,setup_,section_,fieldLabels_[i],inputFields_[i].FieldName);
        }

        protected void SaveOutputFieldsToDSN(OleDbConnection connection_,string table_,string setup_,string section_,OutputField[] outputFields_,string[] fieldLabels_)
        {
            for(Int32 i = 0;i < outputFields_.Length;i++)
                if ((!outputFields_[i].Special)&&(outputFields_[i].FieldName != null)&&(outputFields_[i].FieldName.Trim() != ""))
                    SetStringInDSN(connection_,table_,setup_,section_,fieldLabels_[i],string.Format("{0},{1},{2}",outputFields_[i].FieldName,((DataType)outputFields_[i].DataType).ToString(),outputFields_[i].Size));
        }

        /// <summary>
        /// Inserts one row per pass-through field under the same label, which
        /// LoadPassThroughFieldsFromDSN reads back as a list.
        /// </summary>
        protected void SavePassThroughFieldsToDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,InputField[] inputFields_)
        {
            for(Int32 i = 0;i < inputFields_.Length;i++)
                if ((!inputFields_[i].Special)&&(inputFields_[i].FieldName != null)&&(inputFields_[i].FieldName.Trim() != ""))
                    SetStringInDSN(connection_,table_,setup_,section_,label_,inputFields_[i].FieldName);
        }
        /// <summary>
        /// Returns the first matching row's value, trimmed because the CHAR columns that
        /// CreateDSNSource creates are fixed width and padded with spaces; defaultValue_ when no
        /// row matches.
        /// </summary>
        protected string GetStringFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,string defaultValue_)
        {
            string value = defaultValue_;
            
            OleDbCommand cmd = new OleDbCommand(string.Format("SELECT VALUE FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                                                               table_.Replace("\"","\"\"")),connection_);
            cmd.Parameters.AddWithValue("@setup",setup_);
            cmd.Parameters.AddWithValue("@section",section_);
            cmd.Parameters.AddWithValue("@label",label_);
            
            OleDbDataReader reader = cmd.ExecuteReader();
                
            if (reader.Read())
                value = reader.GetString(0).Trim();
                    
            reader.Close();
            
            return value;
        }
        
        /// <summary>
        /// A missing row reads as "", which fails int.Parse and returns defaultValue_.
        /// </summary>
        protected Int32 GetIntFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Int32 defaultValue_)
        {
            string value = GetStringFromDSN(connection_,table_,setup_,section_,label_,"");
            
            try
            {
                return int.Parse(value);
            }
            catch
            {
            }

            return defaultValue_;
        }
        
        protected Double GetDoubleFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Double defaultValue_)
        {
            string value = GetStringFromDSN(connection_,table_,setup_,section_,label_,"");
            
            try
            {
                return double.Parse(value);
            }
            catch
            {
            }

            return defaultValue_;
        }
        
        /// <summary>
        /// TRUE or FALSE ignoring case; a missing row or any other text returns defaultValue_.
        /// </summary>
        protected Boolean GetBoolFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Boolean defaultValue_)
        {
            string value = GetStringFromDSN(connection_,table_,setup_,section_,label_,"");
            
            if (value.ToUpper() == "TRUE")
                return true;

            if (value.ToUpper() == "FALSE")
                return false;

            return defaultValue_;
        }
        
        protected Int32 GetEnumerationFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Type enumerator_,Int32 defaultValue_)
        {
            string value = GetStringFromDSN(connection_,table_,setup_,section_,label_,"");

            try
            {
                return (Int32)Enum.Parse(enumerator_,value);
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Same splitting and sizing rules as GetStringsFromXml, over the stored value; a missing
        /// row gives [""].
        /// </summary>
        protected string[] GetStringsFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Int32 arraySize_,string[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromDSN(connection_,table_,setup_,section_,label_,"").Split(new char[] { ',' });
                string[] result;

                if (arraySize_ > 0)
                    result = new string[arraySize_];
                else
                    result = new string[values.Length];

                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = values[i];
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        /// <summary>
        /// Integer list from one row; a missing row or any bad piece returns defaultValue_.
        /// </summary>
        protected Int32[] GetIntsFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Int32 arraySize_,Int32[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromDSN(connection_,table_,setup_,section_,label_,"").Split(new char[] { ',' });
                Int32[] result;

                if (arraySize_ > 0)
                    result = new Int32[arraySize_];
                else
                    result = new Int32[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = int.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        protected Double[] GetDoublesFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Int32 arraySize_,Double[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromDSN(connection_,table_,setup_,section_,label_,"").Split(new char[] { ',' });
                Double[] result;

                if (arraySize_ > 0)
                    result = new Double[arraySize_];
                else
                    result = new Double[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = double.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        protected Boolean[] GetBoolsFromDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Int32 arraySize_,Boolean[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromDSN(connection_,table_,setup_,section_,label_,"").Split(new char[] { ',' });
                Boolean[] result;

                if (arraySize_ > 0)
                    result = new Boolean[arraySize_];
                else
                    result = new Boolean[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = bool.Parse(values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }

        protected TOutput[] GetEnumerationsFromDSN<TOutput>(OleDbConnection connection_,string table_,string setup_,string section_,string label_,Int32 arraySize_,TOutput[] defaultValue_)
        {
            try
            {
                string[] values = GetStringFromDSN(connection_,table_,setup_,section_,label_,"").Split(new char[] { ',' });
                TOutput[] result;

                if (arraySize_ > 0)
                    result = new TOutput[arraySize_];
                else
                    result = new TOutput[values.Length];
                    
                for(Int32 i = 0;(i < result.Length)&&(i < values.Length);i++)
                    result[i] = (TOutput)Enum.Parse(typeof(TOutput),values[i]);
            
                return result;
            }
            catch
            {
            }

            return defaultValue_;
        }
        
        /// <summary>
        /// One INSERT per call with four positional parameters in column order.
        /// </summary>
        protected void SetStringInDSN(OleDbConnection connection_,string table_,string setup_,string section_,string label_,string value_)
        {
            OleDbCommand cmd = new OleDbCommand(string.Format("INSERT INTO \"{0}\" (SETUPNAME, SECTION, LABEL, VALUE) VALUES (?, ?, ?, ?)",
                                                              table_.Replace("\"","\"\"")),connection_);
            cmd.Parameters.AddWithValue("@setup",setup_);
            cmd.Parameters.AddWithValue("@section",section_);
            cmd.Parameters.AddWithValue("@label",label_);
            cmd.Parameters.AddWithValue("@value",value_);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Opens the connection and reports success. If Open throws the method returns false, and
        /// connection_ may then reference a connection that never opened.
        /// </summary>
        public static bool OpenDSNSource(string connectionString_,string table_,string setup_,out OleDbConnection connection_)
        {
            connection_ = null;
        
            try
            {
                connection_ = new OleDbConnection(connectionString_);
                connection_.Open();
            }
            catch
            {
                return false;
            }
        
            return true;
        }

        /// <summary>
        /// Opens the connection, creates the four-column CHAR table if it is missing or checks an
        /// existing table's columns, then deletes every row for setup_ so the following
        /// Save...ToDSN calls write a clean set. Returns false on any exception or on a table
        /// without the four required columns.
        /// </summary>
        public static bool CreateDSNSource(string connectionString_,string table_,string setup_,out OleDbConnection connection_)
        {
            connection_ = null;
        
            try
            {
                connection_ = new OleDbConnection(connectionString_);
                connection_.Open();
            
                if (!TableExists(connection_,table_))
                {
                    OleDbCommand command = new OleDbCommand(string.Format("CREATE TABLE \"{0}\" (SETUPNAME CHAR(20), SECTION CHAR(20), LABEL CHAR(60), VALUE CHAR(255))",table_.Replace("\"","\"\"")),connection_);
                    command.ExecuteNonQuery(); 
                }
                else if(!TableStructureValid(connection_,table_))
                    return false;
                
                // The delete runs only for a non-empty table name.
                if (table_ != "")
                {
                    OleDbCommand command2 = new OleDbCommand(string.Format("DELETE FROM \"{0}\" WHERE SETUPNAME=?",table_.Replace("\"","\"\"")),connection_);
                    command2.Parameters.AddWithValue("@setup",setup_);
                    command2.ExecuteNonQuery();
                }
            }
            catch
            {
                return false;
            }
        
            return true;
        }

        /// <summary>
        /// Lists user tables through the OLE DB schema and compares each trimmed name with table_
        /// exactly, case-sensitive.
        /// </summary>
        public static bool TableExists(OleDbConnection connection_,string table_)
        {
            DataTable schema = connection_.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,new object[] { null, null, null, "TABLE" });
            
            foreach(DataRow row in schema.Rows)
                if (row["TABLE_NAME"].ToString().Trim() == table_)
                    return true;
    
            return false;
        }

        /// <summary>
        /// Scans the distinct setup names, trimmed and compared exactly; the reader is closed on
        /// both the found and the not-found path.
        /// </summary>
        public static bool SetupExists(OleDbConnection connection_,string table_,string setup_)
        {
            OleDbCommand cmd = new OleDbCommand(string.Format("SELECT DISTINCT SetupName FROM \"{0}\"",table_.Replace("\"","\"\"")),connection_);
            OleDbDataReader reader = cmd.ExecuteReader();
        
            while (reader.Read())
                if (setup_ == reader.GetString(0).Trim())
                {
                    reader.Close();
                    return true;
                }

            reader.Close();
            return false;
        }

        /// <summary>
        /// The table is valid when SETUPNAME, SECTION, LABEL and VALUE all appear, compared in
        /// upper case. Extra columns are allowed and column types are not checked.
        /// </summary>
        public static bool TableStructureValid(OleDbConnection connection_,string table_)
        {
            bool[] present = new bool[4] {false, false, false, false};

            DataTable schema = connection_.GetOleDbSchemaTable(OleDbSchemaGuid.Columns,new object[] { null, null, table_ });
        
            foreach(DataRow row in schema.Rows)
            {
                if (row["COLUMN_NAME"].ToString().ToUpper() == "SETUPNAME")
                    present[0] = true;
            
                if (row["COLUMN_NAME"].ToString().ToUpper() == "SECTION")
                    present[1] = true;
            
                if (row["COLUMN_NAME"].ToString().ToUpper() == "LABEL")
                    present[2] = true;
            
                if (row["COLUMN_NAME"].ToString().ToUpper() == "VALUE")
                    present[3] = true;
            }
            
            return (present[0] && (present[1] && (present[2] && present[3])));
        }
    }
    
    #endregion

    #region Methods for dealing with errors
    public partial class MDSSISDataStore
    {
        /// <summary>
        /// Null until InitializeLocalizedResources runs; GetLocalizedString returns a placeholder
        /// text until then.
        /// </summary>
        private MDForm.SingleAssemblyComponentResourceManager LocalizedResources;

        /// <summary>
        /// True only when the property's name equals propType exactly and its value is TRUE,
        /// ignoring case.
        /// </summary>
        public static bool IsPropertyType(IDTSCustomProperty100 prop, string propType)
        {
            bool returnValue = false;
            if ((string.Equals(prop.Name, propType)) &&
                (string.Equals(prop.Value.ToString().ToUpper(), "TRUE")))
            {
                returnValue = true;
            }

            return returnValue;
        }

        public void InitializeLocalizedResources(Type type_)
        {
            LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(type_);
        }

        /// <summary>
        /// Returns placeholder text instead of throwing: one message before initialization, and one
        /// naming the key when the lookup throws.
        /// </summary>
        public string GetLocalizedString(string property_)
        {
            if (LocalizedResources == null)
                return "[LocalizedResources Not Initialized]";

            try
            {
                return LocalizedResources.GetString(property_);
            }
            catch
            {
                return string.Format("[Resource String \"{0}\" Not Found]", property_);
            }
        }

        /// <summary>
        /// An empty source list always counts as unchanged. Otherwise a different count, a target
        /// key missing from the source, or a target value that differs from the source value
        /// under the same key counts as changed, so swapping which key holds which value is a
        /// change.
        /// </summary>
        public static bool CheckOutputListForChanges(Dictionary<string, string> sourceList, Dictionary<string, string> targetList)
        {
            if (sourceList.Count == 0)
            {
                return false;
            }

            // With the counts equal and every target key present in the source, both dictionaries
            // have the same key set.
            if (sourceList.Count != targetList.Count)
            { return true; }

            // The key check runs as its own pass first, so the sourceList[kvp.Key] lookup in the
            // second pass cannot throw KeyNotFoundException.
            foreach (KeyValuePair<String, string> kvp in targetList)
            {
                if (!sourceList.ContainsKey(kvp.Key))
                {
                    return true;
                }
            }

            foreach (KeyValuePair<String, string> kvp in targetList)
            {
                if (!string.Equals(sourceList[kvp.Key], kvp.Value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Detects a column name (value) assigned to more than one label (key), compared
        /// case-sensitively. On each repeat it sets dupValue, field2 to the later key and field1 to
        /// the first key with that value, and keeps scanning, so the outputs describe the last
        /// repeat found. Example: {A:Cust, B:Id, C:Cust} gives dupValue Cust, field1 A, field2 C,
        /// and returns true.
        /// </summary>
        public static bool HasDuplicateField(Dictionary<String,string> FieldList, ref string dupValue, ref string field1, ref string field2)
        {
            bool returnValue = false;
            List<String> values = new List<string>();

            foreach (KeyValuePair<String, string> kvp in FieldList)
            {
                if (!values.Contains(kvp.Value))
                {
                    values.Add(kvp.Value);
                }
                else
                {
                    dupValue = kvp.Value;
                    field2 = kvp.Key;
                    returnValue = true;
                    // Searches again from the start for the first key with this value, which is
                    // the key that first added the value to the list.
                    foreach (KeyValuePair<String, string> kvp2 in FieldList)
                    {
                        if (kvp.Value.Equals(kvp2.Value))
                        {
                            field1 = kvp2.Key;
                            break;
                        }
                    }
                }
            }
            return returnValue;
        }
    }
    #endregion
}
