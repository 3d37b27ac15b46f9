#region Imports

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;

#endregion

namespace QuadeVik {
    public abstract class MDSSISDataStore {
        private MDForm.SingleAssemblyComponentResourceManager LocalizedResources = null;     // Used to get Language information

        // Empty constructor
        protected MDSSISDataStore() {
        }

        /// <summary>
        /// Matches every character that is not a digit, '.' or '-'. Replace deletes them, so
        /// "1,000" becomes "1000". Extra dots or minus signs are kept and make TryParse fail.
        /// </summary>
        private static Regex digitsOnly = new Regex(@"[^.\-0-9]");   // Does not understand scientific notation

        #region Support Class Definitions
        // A helper class for fields used in MDSSISDataStore classes
        public class InputField {
            public bool Special = false;				// support passthrough of non-standard fields
            public string FieldName = "";				// One of the fields in the input buffer
            public int Position = -1;                   // Offset position in buffer row

            public InputField () {}
            public InputField (string fieldName_) {
                FieldName = fieldName_;
            }

        }

        // An enumeration of error types
        public enum eErrorType {
            NoError,
            Warning,
            Error,
        }

        // A helper class for fields used in MDSSISDataStore classes
        public class OutputField {
            public bool Special = false;				// support passthrough of non-standard fields
            public string FieldName = "";				// One of the fields in the input buffer
            public DataType DataType = DataType.DT_NULL;	// The data type of the field
            public int Size = 0;						// The size field of the field
            public int DefaultSize = 0;                 // The default size of the field
            public int Position = -1;

            public OutputField (DataType dataType_, int size_) {
                DataType = dataType_; Size = size_; DefaultSize = size_;
            }
            public OutputField (string fieldName_, DataType dataType_, int size_) {
                FieldName = fieldName_; DataType = dataType_; Size = size_; DefaultSize = size_;
            }
        }

        // A helper class for fields used in MDSSISDataStore classes
        public class PropertyField {
            public string FieldName = "";				// One of the fields in the input buffer
            public string InPropertyValue = "";			// The input field property value of the field
            public string OutPropertyValue = "";		// The output field property value of the field
            public bool PassThroughPropertyValue;		// Whether to pass-through the field
            public DataType DataType = DataType.DT_NULL;		// The data type of the field
            public int Size;							// The size field of the field
            public bool InputFile;						// Whether the property field field came from the input file
            public int Position;						// The position of the input field in the record
            public bool Used;							// Whether the output field has been made

            public PropertyField (string fieldName_, int position_) {
                FieldName = fieldName_; Position = position_; InputFile = true;
            }
            public PropertyField (string fieldName_, int position_, DataType dataType_, int size_) {
                FieldName = fieldName_; Position = position_; DataType = dataType_ ; Size = size_;
            }
            public PropertyField (string fieldName_, int position_, string propType, string propValue, int size_) {
                FieldName = fieldName_; Position = position_; Size = size_;
                if (propType == "InputType") {
                    InputFile = true;
                    InPropertyValue = propValue;
                }
                else if (propType == "OutputType") {
                    OutPropertyValue = propValue;
                }
                else if (propType == "PassThrough") {
                    PassThroughPropertyValue = true;
                }
            }
        }

        // A helper class to describe errors.
        public class ErrorInfo {
            public eErrorType Type = eErrorType.NoError;
            public string Tab = "";
            public string Control = "";
            public string LongMessage = "";
            public string ShortMessage = "";
            public ErrorInfo (eErrorType type_, string longMessage_, string shortMessage_) { 
                Type = type_; LongMessage = longMessage_; ShortMessage = shortMessage_;
            }
            public ErrorInfo (eErrorType type_, string tab_, string control_, string longMessage_, string shortMessage_) {
                Type = type_; Tab = tab_; Control = control_; LongMessage = longMessage_; ShortMessage = shortMessage_;
            }
        }
        #endregion

        #region Public Component Interface Functions

        /// <summary>
        /// Returns the assembly's file version for display in the component's design tool
        /// </summary>
        /// <returns>The version label</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetVersion() {
            System.Reflection.Assembly _MyAssembly;
            _MyAssembly = System.Reflection.Assembly.GetCallingAssembly();
            System.Reflection.AssemblyFileVersionAttribute _MyVersion;
            _MyVersion = (System.Reflection.AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(_MyAssembly,
                typeof(System.Reflection.AssemblyFileVersionAttribute));
            // Throws NullReferenceException if the assembly has no AssemblyFileVersionAttribute.
            return _MyVersion.Version;
        }

        /// <summary>
        /// Returns the SQL server version for display in the component's design tool
        /// </summary>
        /// <returns>SQL Server version</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetSQLVersion() {
            System.Reflection.Assembly _MyAssembly;
            _MyAssembly = System.Reflection.Assembly.GetCallingAssembly();
            System.Reflection.AssemblyTitleAttribute _MyVersion;
            _MyVersion = (System.Reflection.AssemblyTitleAttribute)Attribute.GetCustomAttribute(_MyAssembly,
                typeof(System.Reflection.AssemblyTitleAttribute));
            // Extract the name of the SQL version from the title bar
            Regex _regex = new Regex(@"(\w{4}\d{4})");
            // Group 1 is four word characters followed by four digits. With no match,
            // Groups[1].Value is an empty string, not null.
            Match _result = _regex.Match(_MyVersion.Title);
            return _result.Groups[1].Value;
        }

        /// <summary>
        /// Enables the component's input validation feature, performed during design-time
        /// </summary>
        /// <param name="metaData_">Component metadata</param>
        /// <returns>List of failed validations</returns>
        public virtual ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_) {
            return null;
        }

        /// <summary>
        /// Determines if the specified column exists in the output columns
        /// </summary>
        /// <param name="fieldName_">The column name</param>
        /// <param name="columns_">All output columns</param>
        /// <param name="dataType_">The data type of the column if it exists</param>
        /// <returns>Result of the test</returns>
        protected bool FieldDataType(string fieldName_, IDTSInputColumnCollection100 columns_, out DataType dataType_) {
            foreach (IDTSInputColumn100 col in columns_) {
                if (String.Compare(col.Name, fieldName_, true) == 0) {
                    dataType_ = col.DataType;
                    return true;
                }
            }
            dataType_ = DataType.DT_NULL;
            return false;
        }

        /// <summary>
        /// Determines if the specified column exists in the output columns
        /// </summary>
        /// <param name="fieldName_">The column name</param>
        /// <param name="columns_">All output columns</param>
        /// <param name="dataType_">The data type of the column if it exists</param>
        /// <returns>Result of the test</returns>
        protected bool FieldDataType(string fieldName_, IDTSOutputColumnCollection100 columns_, out DataType dataType_) {
            foreach (IDTSOutputColumn100 col in columns_) {
                if (String.Compare(col.Name, fieldName_, true) == 0) {
                    dataType_ = col.DataType;
                    return true;
                }
            }
            dataType_ = DataType.DT_NULL;
            return false;
        }

        /// <summary>
        /// Adds the error info array
        /// </summary>
        /// <param name="existingErrors_">Already defined errors</param>
        /// <param name="newErrors_">Newly found errors</param>
        /// <returns>The error info object</returns>
        public static ErrorInfo[] AppendErrorInfo(ErrorInfo[] existingErrors_, ErrorInfo[] newErrors_) {
            if (existingErrors_ == null) {
                // With no existing errors the new array itself is returned, not a copy, so the
                // caller shares it.
                return newErrors_;
            }
            // newErrors_ must not be null when existingErrors_ is non-null. The result is a new
            // array, and neither input is changed.
            ErrorInfo[] _result = new ErrorInfo[existingErrors_.Length + newErrors_.Length];
            Array.Copy(existingErrors_, _result, existingErrors_.Length);
            Array.Copy(newErrors_, 0, _result, existingErrors_.Length, newErrors_.Length);
            return _result;
        }

        /// <summary>
        /// Appends existing exceptions with another exception
        /// </summary>
        /// <param name="existingErrors_">Collection of existing exceptions</param>
        /// <param name="newError_">Newly added exception</param>
        /// <returns>A new collection of all exceptions in the component</returns>
        public static ErrorInfo[] AppendErrorInfo(ErrorInfo[] existingErrors_, ErrorInfo newError_) {
            ErrorInfo[] _result;
            if (existingErrors_ == null) {
                _result = new ErrorInfo[1];
                _result[0] = newError_;
            }
            else {
                _result = new ErrorInfo[existingErrors_.Length + 1];
                Array.Copy(existingErrors_, _result, existingErrors_.Length);
                _result[existingErrors_.Length] = newError_;
            }
            return _result;
        }

        /// <summary>
        /// Converts an integer to a string with a suffix. Like 1st, 2nd or 3rd
        /// </summary>
        /// <param name="value_">The integer</param>
        /// <returns>A string that represents this value as a cardinal value</returns>
        public static string Cardinal(int value_) {
            // The % 100 checks send 11, 12 and 13 (and 111, 112, …) to "th". For example, 21 gives
            // "21st", 12 gives "12th" and 113 gives "113th". For negative values C# % keeps the
            // sign, so -1 % 10 is -1 and -1 gives "-1th".
            if (value_ % 10 == 1 && value_ % 100 != 11) {
                return string.Format("{0}st", value_);
            }
            else if (value_ % 10 == 2 && value_ % 100 != 12) {
                return string.Format("{0}nd", value_);
            }
            else if (value_ % 10 == 3 && value_ % 100 != 13) {
                return string.Format("{0}rd", value_);
            }
            else {
                return string.Format("{0}th", value_);
            }
        }

        /// <summary>
        /// Checks if the specified field is bound to an input
        /// </summary>
        /// <param name="field">The field to compare</param>
        /// <param name="inputFields_">List of the input fields</param>
        /// <param name="enumerator_">The enumerator used by the component</param>
        /// <param name="usage_">The field's output field name</param>
        /// <returns>True if the field is bound</returns>
        protected bool IsInputField(string field, InputField[] inputFields_, Type enumerator_, out String usage_) {

            // Let's see if the input column is mapped to an input column required by the component
            for (int _i = 0; _i < inputFields_.Length; _i++) {
                if (string.Compare(inputFields_[_i].FieldName, field, true) == 0) {
                    // Relies on inputFields_ being in the same order as the members of
                    // enumerator_. Index i of the array names enum member i, and an array longer
                    // than the enum throws IndexOutOfRangeException.
                    usage_ = Enum.GetNames(enumerator_)[_i];
                    return true;
                }
            }
            usage_ = "";
            return false;
        }

        /// <summary>
        /// Checks if the specified field is bound to an output
        /// </summary>
        /// <param name="field">The field to compare</param>
        /// <param name="outputFields_">List of the output fields</param>
        /// <param name="enumerator_"></param>
        /// <param name="usage_"></param>
        /// <returns>True if the field is bound</returns>
        protected bool IsOutputField(string field, OutputField[] outputFields_, Type enumerator_, out String usage_) {

            // Let's see if the input column is mapped to an input column required by the component
            for (int _i = 0; _i < outputFields_.Length; _i++) {
                if (string.Compare(outputFields_[_i].FieldName, field, true) == 0) {
                    // Same order rule as IsInputField: outputFields_[i] pairs with the i-th name
                    // of enumerator_.
                    usage_ = Enum.GetNames(enumerator_)[_i];
                    return true;
                }
            }
            usage_ = "";
            return false;
        }

        /// <summary>
        /// Changes all output fields to the desired data type
        /// </summary>
        /// <param name="outputFields_"></param>
        /// <param name="dataType_"></param>
        protected void ChangeFieldTypes(OutputField[] outputFields_, DataType dataType_) {
            for (int _i = 0; _i < outputFields_.Length; _i++) {
                ChangeFieldType(outputFields_[_i], dataType_);
            }
        }

        /// <summary>
        /// Changes a single input field to the desired data type
        /// </summary>
        /// <param name="outputField_"></param>
        /// <param name="dataType_"></param>
        protected void ChangeFieldType(OutputField outputField_, DataType dataType_) {
            if (dataType_ == DataType.DT_WSTR || dataType_ == DataType.DT_NTEXT) {
                // Wide-string types store two bytes per character, so DefaultSize is doubled. For
                // example, DefaultSize 50 becomes Size 100. Other types reset to DefaultSize, so
                // repeated calls never compound.
                outputField_.Size = outputField_.DefaultSize * 2;
            }
            else {
                outputField_.Size = outputField_.DefaultSize;
            }
            outputField_.DataType = dataType_;
        }

        /// <summary>
        /// Populates an array with a specific value
        /// </summary>
        /// <typeparam name="Type">Type of array elements</typeparam>
        /// <param name="array_">The array</param>
        /// <param name="value_">The value to populate each element</param>
        public static void Populate<Type>(Type[] array_, Type value_) {
            for (int _i = 0; _i < array_.Length; _i++) {
                array_[_i] = value_;
            }
        }

        /// <summary>
        /// Searches for a pin with a specific name (assumes one pin per name)
        /// </summary>
        /// <param name="outputs_">The collection of pins used by the component</param>
        /// <param name="name_">The pin name to look for</param>
        /// <param name="mustBeAttached">Indicates whether the pin must be attached to another component</param>
        /// <returns>The found pin or null if none were found</returns>
        protected IDTSOutput100 FindOutputPinWithName(IDTSOutputCollection100 outputs_, string name_, bool mustBeAttached) {
            foreach (IDTSOutput100 _output in outputs_) {
                // Name matching ignores case. With mustBeAttached false, the first pin of that
                // name is returned even when it is not attached.
                if (String.Compare(_output.Name, name_, true) == 0 && (!mustBeAttached || _output.IsAttached)) {
                    return _output;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches for a pin with a specific name (assumes one pin per name)
        /// </summary>
        /// <param name="outputs_">The collection of pins used by the component</param>
        /// <param name="name_">The pin name to look for</param>
        /// <returns>The index of the found pin or -1 if none were found</returns>
        protected int FindOutputPinIndexWithName(IDTSOutputCollection100 outputs_, string name_) {
            for (int n = 0; n < outputs_.Count; n++) {
                // Unlike FindOutputPinWithName, only an attached pin counts here. Returns -1 if no
                // attached pin has the name.
                if ((String.Compare(outputs_[n].Name, name_, true) == 0) && outputs_[n].IsAttached)
                    return n;
            }
            return -1;
        }

        /// <summary>
        /// Determines the position of the given field in the output buffer
        /// </summary>
        /// <param name="output_">The output pin</param>
        /// <param name="name_">The column name</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <returns>The buffer position of the column</returns>
        protected int DetermineOutputFieldPosition(IDTSOutput100 output_, string name_, IDTSBufferManager100 bufferManager_) {
            for (int n = 0; n < output_.OutputColumnCollection.Count; n++) {
                if (string.Compare(output_.OutputColumnCollection[n].Name, name_, true) == 0) {
                    // Converts the column's lineage ID into an index in this output's buffer
                    // layout. That index is only meaningful for buffers of type output_.Buffer.
                    return bufferManager_.FindColumnByLineageID(output_.Buffer, output_.OutputColumnCollection[n].LineageID);
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps the component's usage of the input fields to the pipeline buffer positions
        /// to enable faster data retrieval during the execution of the component at run-time.
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <param name="inputMappings_">Reference to the buffer positions</param>
        /// <returns>True if the component was able to create the mappings</returns>
        protected bool MapInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, ref Dictionary<string, int> inputMappings_) {

            // Only the first input is mapped. Components with several inputs must map the rest
            // themselves.
            IDTSInput100 _input = componentMetaData_.InputCollection[0];

            foreach (IDTSInputColumn100 _inputCol in _input.InputColumnCollection) {
                // The InputType property holds one or more comma-separated labels naming how the
                // component uses this column.
                String _field_usage = GetStringPropertyFromMetaData(_inputCol.CustomPropertyCollection, "InputType", "");
                if (!String.IsNullOrEmpty(_field_usage)) {

                    // If the relation points to many other columns
                    if (_field_usage.Contains(",")) {

                        // Add all the relations to the mapping
                        string[] _relations = _field_usage.Split(',');
                        foreach (string _rel in _relations) {
                            // Dictionary.Add throws ArgumentException if a label is already in
                            // inputMappings_, either from an earlier call or because two columns
                            // carry the same label. Several labels on one column all map to the
                            // same buffer index.
                            inputMappings_.Add(_rel, bufferManager_.FindColumnByLineageID(_input.Buffer, _inputCol.LineageID));
                        }
                    }
                    // If its a single mapping
                    else {
                        // A label is used exactly as stored. Whitespace around it is not trimmed
                        // here, unlike the name comparisons elsewhere.
                        inputMappings_.Add(_field_usage, bufferManager_.FindColumnByLineageID(_input.Buffer, _inputCol.LineageID));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps the component's usage of the input fields to the pipeline buffer positions
        /// to enable faster data retrieval during the execution of the component at run-time.
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <param name="inputFields_">Reference to the buffer positions</param>
        /// <returns>True if the component was able to create the mappings</returns>
        protected bool MapInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, ref InputField[] inputFields_) {

            IDTSInput100 _input = componentMetaData_.InputCollection[0];

            foreach (IDTSInputColumn100 _inputCol in _input.InputColumnCollection) {
                for (int h = 0; h < inputFields_.Length; h++) {
                    // FieldName is trimmed and compared without case. Fields that match no input
                    // column keep Position -1, the value set at construction, or whatever a
                    // previous mapping left.
                    if (String.Compare(inputFields_[h].FieldName.Trim(), _inputCol.Name, true) == 0) {
                        // break keeps the first field with this name, so when two fields share a
                        // name only the first gets a position.
                        inputFields_[h].Position = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[0].Buffer, _inputCol.LineageID);
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps the component's usage of the output fields to the pipeline buffer positions
        /// to enable faster data retrieval during the execution of the component at run-time.
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <param name="outputFields_">Reference to the buffer positions</param>
        /// <param name="outputMappings_">The output columns mapping</param>
        /// <returns>True if the component was able to create the mappings</returns>
        protected bool MapOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, OutputField[] outputFields_, ref int[,] outputMappings_) {
            for (int _n = 0; _n < componentMetaData_.OutputCollection.Count; _n++) {
                for (int _e = 0; _e < outputFields_.Length; _e++) {
                    // Every slot in this output's row starts at -1, so fields with no column in
                    // this output are skipped by the Set*InBuffer helpers, which ignore negative
                    // positions. outputMappings_ must be at least [OutputCollection.Count,
                    // outputFields_.Length].
                    outputMappings_[_n, _e] = -1;
                }
                // Buffer is 0 for an output that has no buffer assigned. Its row then stays all
                // -1.
                if (componentMetaData_.OutputCollection[_n].Buffer != 0) {
                    foreach (IDTSOutputColumn100 _outputCol in componentMetaData_.OutputCollection[_n].OutputColumnCollection) {
                        for (int _h = 0; _h < outputFields_.Length; _h++) {
                            if (String.Compare(outputFields_[_h].FieldName.Trim(), _outputCol.Name, true) == 0) {
                                outputMappings_[_n, _h] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[_n].Buffer, _outputCol.LineageID);
                                break;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps the component's usage of the output fields to the pipeline buffer positions
        /// to enable faster data retrieval during the execution of the component at run-time.
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <param name="outputFields_">Reference to the buffer positions</param>
        /// <param name="extrasOutputFields"></param>
        /// <param name="outputMappings_">The output columns mapping</param>
        /// <param name="totalOutputField"></param>
        /// <param name="outputName_"></param>
        /// <param name="hasAssocParcels"></param>
        /// <returns>True if the component was able to create the mappings</returns>
        protected bool MapOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, OutputField[] outputFields_, OutputField[] extrasOutputFields, ref int[,] outputMappings_, int totalOutputField, bool hasAssocParcels, string outputName_) {
            int _n = 0;
            foreach (IDTSOutput100 output in componentMetaData_.OutputCollection) {
                // Rows are reset for totalOutputField slots, which must cover the longer of
                // outputFields_ and extrasOutputFields.
                for (int _e = 0; _e < totalOutputField; _e++) {
                    outputMappings_[_n, _e] = -1;
                }
                // Indexes OutputCollection by _n, which is counted alongside the foreach, so
                // output and OutputCollection[_n] are the same pin.
                if (componentMetaData_.OutputCollection[_n].Buffer != 0) {
                    foreach (IDTSOutputColumn100 _outputCol in componentMetaData_.OutputCollection[_n].OutputColumnCollection) {
                        // The output named outputName_ is mapped against extrasOutputFields while
                        // every other output uses outputFields_. Both share the same column index
                        // space in outputMappings_, so index h means a different field on that
                        // output. The name comparison is ordinal and case-sensitive.
                        if (hasAssocParcels && output.Name.Equals(outputName_)) {
                            for (int _h = 0; _h < extrasOutputFields.Length; _h++) {
                                if (String.Compare(extrasOutputFields[_h].FieldName.Trim(), _outputCol.Name, true) == 0) {
                                    outputMappings_[_n, _h] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[_n].Buffer, _outputCol.LineageID);
                                    break;
                                }
                            }
                        }
                        else {
                            for (int _h = 0; _h < outputFields_.Length; _h++) {
                                if (String.Compare(outputFields_[_h].FieldName.Trim(), _outputCol.Name, true) == 0) {
                                    outputMappings_[_n, _h] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[_n].Buffer, _outputCol.LineageID);
                                    break;
                                }
                            }
                        }
                    }
                }
                _n++;
            }
            return true;
        }

        /// <summary>
        /// Maps the component's usage of the pass-through fields to the pipeline buffer positions
        /// to enable faster data retrieval during the execution of the component at run-time.
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <param name="passthroughFields_">Reference to the buffer positions</param>
        /// <param name="outputMappings_">The output columns mapping</param>
        /// <returns>True if the component was able to create the mappings</returns>
        protected bool MapPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, InputField[] passthroughFields_, ref int[,] outputMappings_) {
            for (int pin = 0; pin < componentMetaData_.OutputCollection.Count; pin++) {
                for (int field = 0; field < passthroughFields_.Length; field++) {
                    // Same -1 default as the output mapping, and columns are matched by trimmed,
                    // case-insensitive name.
                    outputMappings_[pin, field] = -1;
                }
                if (componentMetaData_.OutputCollection[pin].Buffer != 0) {
                    foreach (IDTSOutputColumn100 col in componentMetaData_.OutputCollection[pin].OutputColumnCollection) {
                        for (int field = 0; field < passthroughFields_.Length; field++) {
                            if (String.Compare(passthroughFields_[field].FieldName.Trim(),
                                col.Name, true) == 0) {
                                outputMappings_[pin, field] = bufferManager_.FindColumnByLineageID(
                                    componentMetaData_.OutputCollection[pin].Buffer, col.LineageID);
                                break;
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Maps pass-through fields from the metadata and adds exisitng fields not already added to the list of pass-throughs.
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <param name="passthroughFields_">Reference to the buffer positions</param>
        /// <param name="outputMappings_">The output columns mapping</param>
        /// <returns>True if the component was able to create the mappings</returns>
        protected bool MapPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, ref InputField[] passthroughFields_, ref int[,] outputMappings_) {

            // Save the passthrough fields from the property dialog into a list
            List<InputField> _passthroughs = new List<InputField>(passthroughFields_);

            // Map the passthough fields to the given buffer positions
            foreach (IDTSInputColumn100 col in componentMetaData_.InputCollection[0].InputColumnCollection) {

                // Determines the buffer position of the pass-through field
                int _col_pos = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[0].Buffer, col.LineageID);

                // Determines the index in the passthrough list of the field
                InputField _val = _passthroughs.Find(x => x.FieldName.Equals(col.Name));
                if (_val != null)
                    _val.Position = _col_pos;
            }

            // Maps the passthough fields to the given output buffer positions
            for (int pin = 0; pin < componentMetaData_.OutputCollection.Count; pin++) {
                if (componentMetaData_.OutputCollection[pin].Buffer != 0) {
                    foreach (IDTSOutputColumn100 col in componentMetaData_.OutputCollection[pin].OutputColumnCollection) {

                        // Determines the buffer position of the pass-through field
                        int _col_pos = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[pin].Buffer, col.LineageID);

                        // Determines the index in the passthrough list of the field
                        InputField _val = _passthroughs.Find(x => x.FieldName.Equals(col.Name));
                        if (_val != null)
                            outputMappings_[pin, _passthroughs.IndexOf(_val)] = _col_pos;
                    }
                }
            }
            //Set the passthrough fields to the passthrough array, so it can be used outside of this function
            passthroughFields_ = _passthroughs.ToArray();

            return true;
        }

        /// <summary>
        /// Helper function to determine the position of the input field in the pipeline buffer
        /// </summary>
        /// <param name="fieldName_">The field name to search for</param>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="pin_">The input pin where the field resides</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <returns>The position of the field in the buffer</returns>
        protected int DetermineInputFieldPosition(string fieldName_, IDTSComponentMetaData100 componentMetaData_, int pin_, IDTSBufferManager100 bufferManager_) {
            // Searches input pin_, not always the first input. Returns -1 if no column's name
            // matches the trimmed fieldName_ without regard to case.
            foreach (IDTSInputColumn100 col in componentMetaData_.InputCollection[pin_].InputColumnCollection) {
                if (String.Compare(fieldName_.Trim(), col.Name, true) == 0) {
                    return bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[pin_].Buffer, col.LineageID);
                }
            }
            return -1;
        }

        /// <summary>
        /// Helper function to retrieve a string value from the pipeline buffer
        /// as denoted by the input type.
        /// </summary>
        /// <param name="buffer_">The pipeline buffer</param>
        /// <param name="position_">The buffer position</param>
        /// <returns>The string representation of the buffer field</returns>
        protected string GetStringFromBuffer(PipelineBuffer buffer_, int position_) {
            // A negative position or a null cell gives "", so callers cannot tell null from an
            // empty string. Types not listed in the switch, such as bytes or GUID, also give "".
            if (position_ >= 0 && !buffer_.IsNull(position_)) {
                DataType _dataType = buffer_.GetColumnInfo(position_).DataType;
                switch (_dataType) {
                    case DataType.DT_NULL:
                        return "";
                    case DataType.DT_BOOL:
                        return buffer_.GetBoolean(position_).ToString();
                    case DataType.DT_I1:
                        return buffer_.GetSByte(position_).ToString();
                    case DataType.DT_I2:
                        return buffer_.GetInt16(position_).ToString();
                    case DataType.DT_I4:
                        return buffer_.GetInt32(position_).ToString();
                    case DataType.DT_I8:
                        return buffer_.GetInt64(position_).ToString();
                    case DataType.DT_UI1:
                        return buffer_.GetByte(position_).ToString();
                    case DataType.DT_UI2:
                        return buffer_.GetUInt16(position_).ToString();
                    case DataType.DT_UI4:
                        return buffer_.GetUInt32(position_).ToString();
                    case DataType.DT_UI8:
                        return buffer_.GetUInt64(position_).ToString();
                    case DataType.DT_R4:
                        return buffer_.GetSingle(position_).ToString();
                    case DataType.DT_R8:
                        return buffer_.GetDouble(position_).ToString();
                    case DataType.DT_NUMERIC:
                    case DataType.DT_DECIMAL:
                    case DataType.DT_CY:
                        return buffer_.GetDecimal(position_).ToString();
                    case DataType.DT_DATE:
                    case DataType.DT_FILETIME:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                        // Every date and time type is formatted with seven fractional digits. A
                        // time-only type shows the base date 0001-01-01, and DT_DBTIMESTAMPOFFSET
                        // loses its offset.
                        return GetDateTimeFromBuffer(buffer_, buffer_.GetColumnInfo(position_).DataType, position_).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:
                        return buffer_.GetString(position_);
                }
            }
            return "";
        }

        /// <summary>
        /// Helper function to retrieve a string value from the pipeline buffer
        /// as denoted by the input type.
        /// </summary>
        /// <param name="colName_">The column name</param>
        /// <param name="bufferManager_">The pipeline buffer manager</param>
        /// <param name="bufferType_">The pipeline buffer type</param>
        /// <param name="buffer_">The pipeline buffer</param>
        /// <param name="inputColumns_">The buffer input collection</param>
        /// <returns>The string representation of the buffer field</returns>
        protected string GetStringFromBuffer(string colName_, IDTSBufferManager100 bufferManager_, int bufferType_,
            PipelineBuffer buffer_, IDTSInputColumnCollection100 inputColumns_) {

            foreach (IDTSInputColumn100 _colInp in inputColumns_) {
                // string.Compare is case-sensitive here, unlike most name lookups in this class.
                // Both names are trimmed.
                if (string.Compare(_colInp.Name.Trim(), colName_.Trim()) == 0) {

                    // Search within the input column collection for the location of the column in the record buffer
                    int _position = bufferManager_.FindColumnByLineageID(bufferType_, _colInp.LineageID);

                    if (_position >= 0 && !buffer_.IsNull(_position)) {
                        DataType _dataType = buffer_.GetColumnInfo(_position).DataType;
                        switch (_dataType) {
                            case DataType.DT_NULL:
                                return "";
                            case DataType.DT_BOOL:
                                return buffer_.GetBoolean(_position).ToString();
                            case DataType.DT_I1:
                                return buffer_.GetSByte(_position).ToString();
                            case DataType.DT_I2:
                                return buffer_.GetInt16(_position).ToString();
                            case DataType.DT_I4:
                                return buffer_.GetInt32(_position).ToString();
                            case DataType.DT_I8:
                                return buffer_.GetInt64(_position).ToString();
                            case DataType.DT_UI1:
                                return buffer_.GetByte(_position).ToString();
                            case DataType.DT_UI2:
                                return buffer_.GetUInt16(_position).ToString();
                            case DataType.DT_UI4:
                                return buffer_.GetUInt32(_position).ToString();
                            case DataType.DT_UI8:
                                return buffer_.GetUInt64(_position).ToString();
                            case DataType.DT_R4:
                                return buffer_.GetSingle(_position).ToString();
                            case DataType.DT_R8:
                                return buffer_.GetDouble(_position).ToString();
                            case DataType.DT_NUMERIC:
                            case DataType.DT_DECIMAL:
                            case DataType.DT_CY:
                                return buffer_.GetDecimal(_position).ToString();
                            case DataType.DT_DATE:
                            case DataType.DT_FILETIME:
                            case DataType.DT_DBDATE:
                            case DataType.DT_DBTIME:
                            case DataType.DT_DBTIME2:
                            case DataType.DT_DBTIMESTAMP:
                            case DataType.DT_DBTIMESTAMP2:
                            case DataType.DT_DBTIMESTAMPOFFSET:
                                return GetDateTimeFromBuffer(buffer_, buffer_.GetColumnInfo(_position).DataType, _position).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
                            case DataType.DT_STR:
                            case DataType.DT_WSTR:
                            case DataType.DT_TEXT:
                            case DataType.DT_NTEXT:
                                return buffer_.GetString(_position);
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Helper function to store a string value in the pipeline buffer
        /// </summary>
        /// <param name="buffer_">The pipeline buffer</param>
        /// <param name="position_">The buffer position</param>
        /// <param name="field_">The metadata field the buffer belongs to</param>
        /// <param name="value_">The string value to store in the buffer</param>
        protected void SetStringInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, String value_) {
            if (position_ >= 0) {
                // Tries the full string first, then drops one trailing character per attempt until
                // SetString accepts it. A value that does not fit the column therefore ends up as
                // the longest prefix that does. If every length down to zero fails, nothing is
                // written.
                for (int n = value_.Length; n >= 0; n--) {
                    try {
                        // Substring(0, n) with n equal to the length returns the whole string, so
                        // the first pass writes the value unchanged.
                        buffer_.SetString(position_, value_.Substring(0, n));
                    }
                        // This handles multi-byte truncation errors
                    catch {
                        // Any exception from SetString leads to a shorter retry, not only a length
                        // overflow. Each failed attempt costs one exception, so very long values
                        // that overflow are slow to store.
                        continue;
                    }
                    // break out of for if no exception occurs
                    break;
                }
            }
        }

        /// <summary>
        /// Helper function that invokes a function to retrieve a string value 
        /// in the pipeline buffer
        /// </summary>
        /// <param name="buffer_">The pipeline buffer</param>
        /// <param name="position_">The buffer position</param>
        /// <param name="field_">The metadata field the buffer belongs to</param>
        /// <param name="bufferFunction_">The function that retrieves the value to store in the buffer</param>
        protected void SetStringInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, StringBufferFunction bufferFunction_) {
            if (position_ >= 0) {
                String _value = bufferFunction_();
                // Same shrinking-prefix rule as the overload that takes a string. The delegate is
                // called once, before the loop, so its side effects happen only once per call.
                for (int n = _value.Length; n >= 0; n--) {
                    try {
                        buffer_.SetString(position_, _value.Substring(0, n));
                    }
                        // This handles multi-byte truncation errors
                    catch {
                        continue;
                    }
                    // break out of for if no exception occurs
                    break;
                }
            }
        }

        protected void SetStringInBuffer(PipelineBuffer buffer_, int position_, DataType dataType_, int maxSize_, String value_) {

            // Default to null if the string was not specified
            if (value_ == null) {
                // A null value is written as a database null, at a mapped position only.
                if (position_ >= 0) {
                    buffer_.SetNull(position_);
                }
                return;
            }
            // Fits within the size or has no size limit
            else if (position_ >= 0 && (maxSize_ >= value_.Length || 
                dataType_ == DataType.DT_TEXT || dataType_ == DataType.DT_NTEXT)) {
                buffer_.SetString(position_, value_);
            }
            // Truncate
            else if (position_ >= 0) {
                // Cuts by character count, not byte count. For example, "ABCDEF" with maxSize_ 4
                // stores "ABCD".
                buffer_.SetString(position_, value_.Substring(0, maxSize_));
            }
        }

        /// <summary>
        /// Helper function to store a number value in the pipeline buffer
        /// </summary>
        /// <param name="buffer_">The pipeline buffer</param>
        /// <param name="position_">The buffer position</param>
        /// <param name="field_">The metadata field the buffer belongs to</param>
        /// <param name="value_">The numeric value to store in the buffer</param>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, double value_) {
            if (position_ >= 0) {
                try {
                    switch (field_.DataType) {
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                        case DataType.DT_CY:
                            // The (Decimal) conversion of a NaN, an infinity or a value beyond
                            // decimal range throws, and the catch below swallows it. The buffer
                            // cell is then left untouched.
                            buffer_.SetDecimal(position_, (Decimal)value_);
                            break;
                        case DataType.DT_I1:
                            // Casting a double to a narrower integer type truncates toward zero:
                            // 3.9 becomes 3 and -3.9 becomes -3. Out-of-range values give an
                            // unspecified result in unchecked code, not an exception.
                            buffer_.SetSByte(position_, (SByte)value_);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)value_);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)value_);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)value_);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            // A numeric value bound for a string column is formatted with the
                            // current culture's ToString and then stored under the
                            // shrinking-prefix rule.
                            SetStringInBuffer(buffer_, position_, field_, value_.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)value_);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, value_);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (Byte)value_);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)value_);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)value_);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)value_);
                            break;
                    }
                } catch { }
            }
        }

        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, DataType dataType_, int maxSize_, double value_) {
            if (position_ >= 0) {
                try {
                    switch (dataType_) {
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                        case DataType.DT_CY:
                            buffer_.SetDecimal(position_, (Decimal)value_);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (SByte)value_);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)value_);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)value_);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)value_);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            // This path uses the size-limited string setter, so an over-long text
                            // is cut to maxSize_ characters.
                            SetStringInBuffer(buffer_, position_, dataType_, maxSize_, value_.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)value_);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, value_);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (Byte)value_);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)value_);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)value_);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)value_);
                            break;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Helper function that invokes a function to retrieve a number value 
        /// in the pipeline buffer
        /// </summary>
        /// <param name="buffer_">The pipeline buffer</param>
        /// <param name="position_">The buffer position</param>
        /// <param name="field_">The metadata field the buffer belongs to</param>
        /// <param name="bufferFunction_">The function that retrieves the value to store in the buffer</param>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, NumericBufferFunction bufferFunction_) {
            if (position_ >= 0) {
                try {
                    // The delegate is called inside the try, so an exception it throws is
                    // swallowed as well and nothing is written.
                    Double _value = bufferFunction_();
                    switch (field_.DataType) {
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                        case DataType.DT_CY:
                            buffer_.SetDecimal(position_, (Decimal)_value);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (SByte)_value);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)_value);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)_value);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)_value);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            SetStringInBuffer(buffer_, position_, field_, _value.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)_value);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)_value);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (Byte)_value);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)_value);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)_value);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)_value);
                            break;
                    }
                } catch {
                }
            }
        }

        /// <summary>
        /// Helper function that invokes a function to retrieve a number value and store it 
        /// in the pipeline buffer
        /// </summary>
        /// <param name="buffer_">The pipeline buffer</param>
        /// <param name="position_">The buffer position</param>
        /// <param name="field_">The metadata field the buffer belongs to</param>
        /// <param name="value_">The string value to convert to a number and store in the pipeline buffer</param>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, String value_) {
            if (position_ >= 0) {
                double _value = 0.0;
                // The regex strips every character except digits, '.' and '-', so "$1,234.50"
                // parses as 1234.50. An 'e' is stripped too, so "1.5e3" becomes "1.53". If
                // TryParse fails, _value is 0 and 0 is stored.
                double.TryParse(digitsOnly.Replace(value_.Trim(), ""), out _value);
                try {
                    switch (field_.DataType) {
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                        case DataType.DT_CY:
                            // Every cast below runs inside the try. A cast or a setter that throws
                            // leaves the cell as it was, and the error is swallowed.
                            buffer_.SetDecimal(position_, (Decimal)_value);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (SByte)_value);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)_value);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)_value);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)_value);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            SetStringInBuffer(buffer_, position_, field_, _value.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)_value);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)_value);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (Byte)_value);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)_value);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)_value);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)_value);
                            break;
                    }
                } catch {
                }
            }
        }

        /// <summary>
        /// Helper function that invokes a function to retrieve a string value, converts it into a number
        /// and stores that number value in the pipeline buffer
        /// </summary>
        /// <param name="buffer_">The pipeline buffer</param>
        /// <param name="position_">The buffer position</param>
        /// <param name="field_">The metadata field the buffer belongs to</param>
        /// <param name="bufferFunction_">The function that retrieves the value to will be converted and stored in the buffer</param>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, StringBufferFunction bufferFunction_) {
            if (position_ >= 0) {
                double _value = 0.0;
                // The delegate's string gets the same digit filter. An unparsable result stores 0,
                // not null.
                double.TryParse(digitsOnly.Replace(bufferFunction_().Trim(), ""), out _value);
                try {
                    switch (field_.DataType) {
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                        case DataType.DT_CY:
                            buffer_.SetDecimal(position_, (Decimal)_value);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (SByte)_value);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)_value);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)_value);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)_value);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            SetStringInBuffer(buffer_, position_, field_, _value.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)_value);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)_value);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (Byte)_value);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)_value);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)_value);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)_value);
                            break;
                    }
                } catch {
                }
            }
        }

        protected void SetIntegerInBuffer(PipelineBuffer buffer_, int position_, DataType dataType_, int maxSize_, Int32 value_) {
            if (position_ >= 0) {
                try {
                    switch (dataType_) {
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                        case DataType.DT_CY:
                            buffer_.SetDecimal(position_, (Decimal)value_);
                            break;
                        case DataType.DT_I1:
                            // (SByte) on an Int32 in unchecked code keeps only the low 8 bits, so
                            // 200 becomes -56.
                            buffer_.SetSByte(position_, (SByte)value_);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)value_);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)value_);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)value_);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            // Int32 formatted as text is at most 11 characters (for example
                            // "-2147483648"). A maxSize_ below that truncates the number.
                            SetStringInBuffer(buffer_, position_, dataType_, maxSize_, value_.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)value_);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)value_);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (Byte)value_);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)value_);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)value_);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)value_);
                            break;
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Retrieves a date and time from a pipeline buffer position
        /// </summary>
        /// <param name="buffer_">The buffer containing the date and time</param>
        /// <param name="dataType_">The type of the buffer's cell</param>
        /// <param name="position_">The position of the cell in the record</param>
        /// <returns>A date and time object to describe the bufer's contents</returns>
        public static DateTime GetDateTimeFromBuffer(PipelineBuffer buffer_, DataType dataType_, int position_) {
            switch (dataType_) {
                // Get DateTime object from the buffer
                case DataType.DT_DATE:
                case DataType.DT_FILETIME:
                case DataType.DT_DBTIMESTAMP:
                case DataType.DT_DBTIMESTAMP2:
                    return buffer_.GetDateTime(position_);
                // Get Date object from the buffer and construct DateTime with that
                case DataType.DT_DBDATE:
                    return buffer_.GetDate(position_);
                // Construct a DateTime object with time and base date
                case DataType.DT_DBTIME:
                case DataType.DT_DBTIME2:
                    // Time-only types become a DateTime on 0001-01-01 plus the time of day.
                    // PutDateTimeIntoBuffer writes back the time of day, so the two round-trip.
                    return new DateTime(1, 1, 1, 0, 0, 0) + buffer_.GetTime(position_);
                // Get a DateTimeOffset then simplify is down to a DateTime
                case DataType.DT_DBTIMESTAMPOFFSET:
                    // .DateTime keeps the clock time and drops the offset. For example, 10:00 at
                    // +02:00 becomes 10:00 with Kind Unspecified.
                    return buffer_.GetDateTimeOffset(position_).DateTime;
                // Not a date type, return the base date
                default:
                    // Types that are not dates give 0001-01-01 00:00:00 instead of throwing.
                    return new DateTime(1, 1, 1, 0, 0, 0);
            }
        }

        /// <summary>
        /// Puts a date and time value into a pipeline buffer position
        /// </summary>
        /// <param name="buffer_">The buffer to oututpn the date-time into</param>
        /// <param name="dataType_">The data type of the given cell</param>
        /// <param name="position_">The position of the cell in the record</param>
        /// <param name="value_">The value of the date-time object to put in the buffer</param>
        public static void PutDateTimeIntoBuffer(PipelineBuffer buffer_, DataType dataType_, int position_, DateTime value_) {
            switch (dataType_) {
                // Output the given DateTime object to the buffer
                case DataType.DT_DATE:
                case DataType.DT_FILETIME:
                case DataType.DT_DBTIMESTAMP:
                case DataType.DT_DBTIMESTAMP2:
                    buffer_.SetDateTime(position_, value_);
                    break;
                // Output the date of the DateTime object to the buffer as a date only
                case DataType.DT_DBDATE:
                    buffer_.SetDate(position_, value_);
                    break;
                // Output the time of day of the DateTime object to the buffer as a time only
                case DataType.DT_DBTIME:
                case DataType.DT_DBTIME2:
                    // Only the time of day is written; the date part is dropped.
                    buffer_.SetTime(position_, value_.TimeOfDay);
                    break;
                // Convert the DateTime into a DateTimeOffset then output
                case DataType.DT_DBTIMESTAMPOFFSET:
                    // Converting DateTime to DateTimeOffset uses the local offset unless Kind is
                    // Utc, in which case the offset is zero.
                    buffer_.SetDateTimeOffset(position_, (DateTimeOffset)value_);
                    break;
            }
        }

        /// <summary>
        /// Passes a field straight from input buffer to output buffer
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="inBuffer_"></param>
        /// <param name="inPosition_"></param>
        /// <param name="outBuffer_"></param>
        /// <param name="outPosition_"></param>
        protected void PassThroughField(DataType dataType_, PipelineBuffer inBuffer_, int inPosition_, PipelineBuffer outBuffer_, int outPosition_) {
            // The value is read from the input buffer into a boxed object first, then written to
            // the output. dataType_ is not used, because the type comes from the input column.
            PassThroughColumn _inputCol = new PassThroughColumn(inBuffer_, inPosition_);
            _inputCol.PassThroughData(outBuffer_, outPosition_);
        }

        /// <summary>
        /// Passes a field straight from input buffer to output buffer
        /// </summary>
        /// <param name="column_">PassThroughColumn from input</param>
        /// <param name="outBuffer_"></param>
        /// <param name="outPosition_"></param>
        protected void PassThroughField(PassThroughColumn column_, PipelineBuffer outBuffer_, int outPosition_) {
            column_.PassThroughData(outBuffer_, outPosition_);
        }

        #endregion

        #region Component Initialization Activities

        /// <summary>
        /// Loads all of the properties from the metadata for use in the parameterization editor.
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="propertyFields_">The fields to be referenced by the parameterization editor</param>
        /// <returns>True if the loading was successful</returns>
        public virtual bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_) {
            return true;
        }

        /// <summary>
        /// Saves all of the properties to the metadata that were obtained from the parameterization editor.
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The instance of the component</param>
        /// <param name="propertyFields_">The data that contains all of the parameterization saved by the editor</param>
        /// <returns>True if the saving was successful</returns>
        public virtual bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_) {
            return true;
        }

        /// <summary>
        /// Resets the properties of the ME after they are changed
        /// </summary>
        /// <param name="componentMetaData_">The metadata to be changed</param>
        /// <param name="designtimeComponent_">The instance of the component</param>
        public static void ResetMetaDataColumns(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_) {
            IDTSInput100 _input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 _virtInput = _input.GetVirtualInput();
            // Every upstream column is first made read-only. The loop below then strips the three
            // labels, so earlier mappings are forgotten.
            foreach (IDTSVirtualInputColumn100 _virtIn in _virtInput.VirtualInputColumnCollection) {
                designtimeComponent_.SetUsageType(componentMetaData_.InputCollection[0].ID,
                    _virtInput, _virtIn.LineageID, DTSUsageType.UT_READONLY);
            }
            foreach (IDTSInputColumn100 col in _input.InputColumnCollection) {
                if (IsCustomProperty(col.CustomPropertyCollection, "InputType")) {
                    // Removed by ID, since the collection indexer finds the property by name but
                    // removal needs the object's ID.
                    col.CustomPropertyCollection.RemoveObjectByID(col.CustomPropertyCollection["InputType"].ID);
                }
                if (IsCustomProperty(col.CustomPropertyCollection, "OutputType")) {
                    col.CustomPropertyCollection.RemoveObjectByID(col.CustomPropertyCollection["OutputType"].ID);
                }
                if (IsCustomProperty(col.CustomPropertyCollection, "PassThrough")) {
                    col.CustomPropertyCollection.RemoveObjectByID(col.CustomPropertyCollection["PassThrough"].ID);
                }
            }
        }

        /// <summary>
        /// Retrieves all of the custom input-output properties from the metadata to be used by the component
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="inPropertyName_">The name of the custom input property</param>
        /// <param name="outPropertyName_">The name of the custom output property</param>
        /// <param name="passThroughPropertyName_">The name of the custom passthrough property</param>
        /// <returns></returns>
        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSComponentMetaData100 componentMetaData_, string inPropertyName_, string outPropertyName_, string passThroughPropertyName_) {
            // Allocate memory to hold the input and output fields
            PropertyField[] _fields = new PropertyField[componentMetaData_.InputCollection[0].InputColumnCollection.Count +
                componentMetaData_.OutputCollection[0].OutputColumnCollection.Count];

            int _n = 0;
            for (int i = 0; i < componentMetaData_.InputCollection[0].InputColumnCollection.Count; i++) {

                IDTSInputColumn100 _col = componentMetaData_.InputCollection[0].InputColumnCollection[i];

                // Determine the custom properties defined for the input and passthrough fields
                _fields[_n] = new PropertyField(_col.Name, i);

                if (IsCustomProperty(_col.CustomPropertyCollection, inPropertyName_)) {
                    _fields[_n].InPropertyValue = _col.CustomPropertyCollection[inPropertyName_].Value.ToString();
                }
                if (IsCustomProperty(_col.CustomPropertyCollection, outPropertyName_)) {
                    _fields[_n].OutPropertyValue = _col.CustomPropertyCollection[outPropertyName_].Value.ToString();
                }
                if (IsCustomProperty(_col.CustomPropertyCollection, passThroughPropertyName_) &&
                    _col.CustomPropertyCollection[passThroughPropertyName_].Value.ToString().ToUpper() == "TRUE") {
                    _fields[_n].PassThroughPropertyValue = true;
                }

                // Get the next open buffer position
                _n++;
            }

            for (int i = 0; i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; i++) {
                IDTSOutputColumn100 _col = componentMetaData_.OutputCollection[0].OutputColumnCollection[i];

                // Determine the custom properties defined for the output fields
                if (_col.DataType == DataType.DT_NUMERIC || _col.DataType == DataType.DT_DECIMAL) {
                    // For numeric and decimal columns Size holds the precision; for the others it
                    // holds the length.
                    _fields[_n] = new PropertyField(_col.Name, i, _col.DataType, _col.Precision);
                }
                else {
                    _fields[_n] = new PropertyField(_col.Name, i, _col.DataType, _col.Length);
                }
                if (IsCustomProperty(_col.CustomPropertyCollection, outPropertyName_)) {
                    _fields[_n].OutPropertyValue = _col.CustomPropertyCollection[outPropertyName_].Value.ToString();
                }

                // Get the next open buffer position
                _n++;
            }
            return _fields;
        }

        /// <summary>
        /// Retrieves all of the custom input-output properties from the metadata to be used by the component
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <returns></returns>
        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSComponentMetaData100 componentMetaData_) {
            string _inPropertyName = "InputType";
            string _outPropertyName = "OutputType";
            string _passThroughPropertyName = "PassThrough";

            // Unlike the other overloads, only columns that carry a label produce entries. A
            // column with several comma-separated labels produces one entry per label, so one
            // column can appear several times.
            List<PropertyField> _inSideProperties = new List<PropertyField>();

            // Gather the input and passthrough properties
            for (int i = 0; i < componentMetaData_.InputCollection[0].InputColumnCollection.Count; i++) {

                IDTSInputColumn100 _col = componentMetaData_.InputCollection[0].InputColumnCollection[i];

                // Determine the custom properties defined for the input fields
                if (IsCustomProperty(_col.CustomPropertyCollection, _inPropertyName)) {

                    // Get the assigned InPropertyValue (could be comma delimited list)
                    string _inPropertyValue = GetStringPropertyFromMetaData(_col.CustomPropertyCollection, _inPropertyName, "");

                    // If there is more than one property value, 
                    // unpack the list into an array
                    if (_inPropertyValue.Contains(",")) {
                        string[] _inPropertyValues = _inPropertyValue.Split(',');

                        // Parse the unpacked list of properties to the _inSideProperties
                        foreach (string property in _inPropertyValues) {
                            // The constructor with "InputType" sets InputFile true and stores the
                            // single label as InPropertyValue.
                            _inSideProperties.Add(new PropertyField(_col.Name, i, _inPropertyName, property, _col.Length));
                        }
                    }
                    // Default to a single definition
                    else {
                        _inSideProperties.Add(new PropertyField(_col.Name, i, _inPropertyName, _inPropertyValue, _col.Length));
                    }
                }
                // Determine if the input col is to be included in the passthrough list
                if (IsCustomProperty(_col.CustomPropertyCollection, _passThroughPropertyName) &&
                    _col.CustomPropertyCollection[_passThroughPropertyName].Value.ToString().ToUpper() == "TRUE") {
                    // A pass-through entry is a separate element from any InputType entries for
                    // the same column, and it has InputFile false.
                    _inSideProperties.Add(new PropertyField(_col.Name, i, _passThroughPropertyName, "", _col.Length));
                }
            }

            // Gather the outside input/output properties
            for (int i = 0; i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; i++) {
                IDTSOutputColumn100 _col = componentMetaData_.OutputCollection[0].OutputColumnCollection[i];

                // Determine the custom properties defined for the output fields
                if (IsCustomProperty(_col.CustomPropertyCollection, _outPropertyName)) {

                    // Get the assigned InPropertyValue (could be comma delimited list)
                    string _outPropertyValue = GetStringPropertyFromMetaData(_col.CustomPropertyCollection, _outPropertyName, "");

                    // Determine the size of the column
                    int _size;
                    if (_col.DataType == DataType.DT_NUMERIC || _col.DataType == DataType.DT_DECIMAL) {
                        _size = _col.Precision;
                    }
                    else {
                        _size = _col.Length;
                    }
                    // Add the column to the output properties, so long as one is defined
                    if (!String.IsNullOrEmpty(_outPropertyValue)) {
                        _inSideProperties.Add(new PropertyField(_col.Name, i, _outPropertyName, _outPropertyValue, _size));
                    }
                }
            }
            return _inSideProperties.ToArray();
        }

        /// <summary>
        /// Retrieves all of the custom input-output properties from the metadata to be used by the component
        /// </summary>
        /// <param name="input_">The component input</param>
        /// <param name="output_">The component output</param>
        /// <param name="inPropertyName_">The name of the custom input property</param>
        /// <param name="outPropertyName_">The name of the custom output property</param>
        /// <param name="passThroughPropertyName_">The name of the custom passthrough property</param>
        /// <returns></returns>
        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSInput100 input_, IDTSOutput100 output_, string inPropertyName_, string outPropertyName_, string passThroughPropertyName_) {
            // Allocate memory to hold the input and output fields
            PropertyField[] _fields = new PropertyField[input_.InputColumnCollection.Count + output_.OutputColumnCollection.Count];

            int _n = 0;
            for (int i = 0; i < input_.InputColumnCollection.Count; i++) {

                IDTSInputColumn100 _col = input_.InputColumnCollection[i];

                // Determine the custom properties defined for the input and passthrough fields
                _fields[_n] = new PropertyField(_col.Name, i);

                if (IsCustomProperty(_col.CustomPropertyCollection, inPropertyName_)) {
                    _fields[_n].InPropertyValue = _col.CustomPropertyCollection[inPropertyName_].Value.ToString();
                }
                if (IsCustomProperty(_col.CustomPropertyCollection, outPropertyName_)) {
                    _fields[_n].OutPropertyValue = _col.CustomPropertyCollection[outPropertyName_].Value.ToString();
                }
                if (IsCustomProperty(_col.CustomPropertyCollection, passThroughPropertyName_) &&
                    _col.CustomPropertyCollection[passThroughPropertyName_].Value.ToString().ToUpper() == "TRUE") {
                    _fields[_n].PassThroughPropertyValue = true;
                }

                // Get the next open buffer position
                _n++;
            }

            for (int i = 0; i < output_.OutputColumnCollection.Count; i++) {
                IDTSOutputColumn100 _col = output_.OutputColumnCollection[i];

                // Determine the custom properties defined for the output fields
                if (_col.DataType == DataType.DT_NUMERIC || _col.DataType == DataType.DT_DECIMAL) {
                    _fields[_n] = new PropertyField(_col.Name, i, _col.DataType, _col.Precision);
                }
                else {
                    _fields[_n] = new PropertyField(_col.Name, i, _col.DataType, _col.Length);
                }
                if (IsCustomProperty(_col.CustomPropertyCollection, outPropertyName_)) {
                    _fields[_n].OutPropertyValue = _col.CustomPropertyCollection[outPropertyName_].Value.ToString();
                }

                // Get the next open buffer position
                _n++;
            }
            return _fields;
        }

        // Clear all the input and output columns' custom properties
        public static void ClearColumnCustomProperties(IDTSComponentMetaData100 componentMetaData_) {
            foreach (IDTSInput100 input in componentMetaData_.InputCollection) {
                foreach (IDTSInputColumn100 col in input.InputColumnCollection) {
                    // RemoveAll drops every custom property on every column of every input and
                    // output, not only the labels this class writes.
                    col.CustomPropertyCollection.RemoveAll();
                }
            }
            foreach (IDTSOutput100 output in componentMetaData_.OutputCollection) {
                foreach (IDTSOutputColumn100 col in output.OutputColumnCollection) {
                    col.CustomPropertyCollection.RemoveAll();
                }
            }
        }
        #endregion

        #region Component Save Activities

        /// <summary>
        /// Deletes all metadata columns that do not match the metadata elements
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="propertyFields_">Current metadata elements</param>
        public static void DeleteUnusedMetaDataColumns(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_) {

            // Find all missing fields and delete them
            for (int n = 0; n < propertyFields_.Length; n++) {
                // Only entries that are not from the input and were not marked Used while saving
                // are deleted.
                if (!propertyFields_[n].InputFile && !propertyFields_[n].Used) {
                    int p = 0;
                    for (; p < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; p++) {
                        if (String.Compare(componentMetaData_.OutputCollection[0].OutputColumnCollection[p].Name,
                            propertyFields_[n].FieldName, true) == 0) {
                            break;
                        }
                    }
                    // p is the column's index in the first output. The same index is deleted in
                    // every output, which assumes all outputs list their columns in the same
                    // order.
                    if (p < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count) {
                        foreach (IDTSOutput100 output in componentMetaData_.OutputCollection) {
                            designtimeComponent_.DeleteOutputColumn(output.ID, output.OutputColumnCollection[p].ID);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Deletes all outputs/outputCols that do not match the metadata elements
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="propertyFields_">Current metadata elements</param>
        public static void DeleteUnusedMetaDataColumns(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_, string skipColumnName) {

            // Find all missing fields and delete them
            for (int n = 0; n < propertyFields_.Length; n++) {
                if (!propertyFields_[n].InputFile && !propertyFields_[n].Used) {
                    int p = 0;
                    for (; p < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; p++) {
                        if (String.Compare(componentMetaData_.OutputCollection[0].OutputColumnCollection[p].Name,
                            propertyFields_[n].FieldName, true) == 0) {
                            break;
                        }
                    }
                    if (p < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count) {
                        foreach (IDTSOutput100 output in componentMetaData_.OutputCollection) {
                            // The output named "Extras Output" keeps its columns. The comparison
                            // is case-sensitive.
                            if(!output.Name.Equals("Extras Output")){
                                designtimeComponent_.DeleteOutputColumn(output.ID, output.OutputColumnCollection[p].ID);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Deletes all metadata columns that do not match the metadata elements from the specified output pins
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="outputPins_">Output pins to check for missing columns</param>
        /// <param name="propertyFields_">Current metadata elements</param>
        public static void DeleteUnusedMetaDataColumns(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, int[] outputPins_, PropertyField[] propertyFields_) {

            // Find all missing fields and delete them
            for (int n = 0; n < propertyFields_.Length; n++) {
                if (!propertyFields_[n].InputFile && !propertyFields_[n].Used) {
                    int p = 0;
                    // outputPins_[0] is used to find the index. That index is then deleted in
                    // every listed pin, so the pins must share column order and outputPins_ must
                    // not be empty.
                    for (; p < componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection.Count; p++) {
                        if (String.Compare(componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection[p].Name,
                            propertyFields_[n].FieldName, true) == 0) {
                            break;
                        }
                    }
                    if (p < componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection.Count) {
                        for (int pin = 0; pin < outputPins_.Length; pin++) {
                            IDTSOutput100 output = componentMetaData_.OutputCollection[outputPins_[pin]];
                            designtimeComponent_.DeleteOutputColumn(output.ID, output.OutputColumnCollection[p].ID);
                        }
                    }
                }
            }

        }

        #region Load the relevant fields from MetaData

        /// <summary>
        /// Load all input fields from the metadata
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="propertyFields_">The current metadata elements</param>
        /// <param name="inputFields_">The component input fields to fill</param>
        /// <param name="fieldLabels_">The property key that helps distinguish fields from each other</param>
        protected void LoadInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, InputField[] inputFields_, string[] fieldLabels_) {
            for (int _n = 0; _n < inputFields_.Length; _n++) {
                // Each field is cleared first, so a label with no matching entry leaves FieldName
                // empty, not its old value.
                inputFields_[_n].FieldName = "";

                // Find the column carrying the input label
                for (int _p = 0; _p < propertyFields_.Length; _p++) {
                    // fieldLabels_[n] pairs with inputFields_[n], so both arrays must be in the
                    // same order and fieldLabels_ at least as long. The match is exact and
                    // case-sensitive.
                    if (fieldLabels_[_n] == propertyFields_[_p].InPropertyValue) {
                        inputFields_[_n].FieldName = propertyFields_[_p].FieldName;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Load all input fields from the metadata, mapping the input labels (key) to the column names (value)
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="InputFields">The resulting mapping of input labels to column names</param>
        protected void LoadInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, ref Dictionary<string, string> InputFields) {
            InputFields = new Dictionary<string, string>();
            foreach (IDTSInputColumn100 _inputCol in componentMetaData_.InputCollection[0].InputColumnCollection) {
                String _field_usage = GetStringPropertyFromMetaData(_inputCol.CustomPropertyCollection, "InputType", "");
                if (!String.IsNullOrEmpty(_field_usage)) {

                    // A column may be mapped to several input labels
                    if (_field_usage.Contains(",")) {
                        foreach (string _rel in _field_usage.Split(',')) {
                            // Add throws if the same label is found on two columns.
                            InputFields.Add(_rel, _inputCol.Name);
                        }
                    }
                    else {
                        InputFields.Add(_field_usage, _inputCol.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Load all output fields from the metadata
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="propertyFields_">The current metadata elements</param>
        /// <param name="outputFields_">The component output fields to fill</param>
        /// <param name="fieldLabels_">The property key that helps distinguish fields from each other</param>
        protected void LoadOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, OutputField[] outputFields_, string[] fieldLabels_) {
            for (int _n = 0; _n < outputFields_.Length; _n++) {
                outputFields_[_n].FieldName = "";
                for (int _p = 0; _p < propertyFields_.Length; _p++) {

                    // The label sits on an input column, take the type from the input column
                    if (fieldLabels_[_n] == propertyFields_[_p].OutPropertyValue && propertyFields_[_p].InputFile) {
                        // Position indexes the first input's columns, which holds for entries
                        // built from input columns by GatherMetaDataPropertyInFields.
                        IDTSInputColumn100 _inputCol = componentMetaData_.InputCollection[0].InputColumnCollection[propertyFields_[_p].Position];
                        outputFields_[_n].FieldName = propertyFields_[_p].FieldName;
                        // Size takes the input column's length even for numeric types, where
                        // length is 0.
                        outputFields_[_n].DataType = _inputCol.DataType;
                        // No break in this branch, so the search goes on. A later entry with the
                        // same label can overwrite these values, and an output-column entry ends
                        // the search.
                        outputFields_[_n].Size = _inputCol.Length;
                    }
                    // The label sits on an output column
                    else if (fieldLabels_[_n] == propertyFields_[_p].OutPropertyValue) {
                        outputFields_[_n].FieldName = propertyFields_[_p].FieldName;
                        outputFields_[_n].DataType = propertyFields_[_p].DataType;
                        outputFields_[_n].Size = propertyFields_[_p].Size;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Load all pass-through fields from the metadata
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="propertyFields_">The current metadata elements</param>
        /// <param name="passThroughFields_">The resulting pass-through fields</param>
        protected void LoadPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, ref InputField[] passThroughFields_) {
            List<InputField> _passThroughs = new List<InputField>();
            for (int _p = 0; _p < propertyFields_.Length; _p++) {
                if (propertyFields_[_p].PassThroughPropertyValue) {
                    // Only names are kept. Positions stay -1 until mapped against a buffer.
                    _passThroughs.Add(new InputField(propertyFields_[_p].FieldName));
                }
            }
            passThroughFields_ = _passThroughs.ToArray();
        }

        #endregion

        #region Save the relevant fields to MetaData

        /// <summary>
        /// Save all input fields to the metadata
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="inputFields_">The component input fields</param>
        /// <param name="propertyFields_">The current metadata elements</param>
        /// <param name="fieldLabels_">The property key that helps distinguish fields from each other</param>
        protected void SaveInputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, InputField[] inputFields_, PropertyField[] propertyFields_, string[] fieldLabels_) {

            // Save local references to the virtual input, input, and virtual input column collection
            IDTSInput100 _input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 _virtInput = _input.GetVirtualInput();
            
            // Go through all the input columns and record their usage type in the metadata
            for (int i = 0; i < inputFields_.Length; i++) {

                // Save the assigned input fields to meta data
                if (!inputFields_[i].Special && inputFields_[i].FieldName != null && inputFields_[i].FieldName.Trim() != "") {

                    // Set the usage type of the columnto readonly
                    SetUsageInInputColumns(designtimeComponent_, _input, _virtInput, inputFields_[i].FieldName, DTSUsageType.UT_READONLY);

                    // Determine the input column index of the inputField column
                    int fieldPosition = FindPropertyField(propertyFields_, inputFields_[i].FieldName, true);
                    // Set the property label in the column's custom properties to the input field label
                    if (fieldPosition != -1) {
                        SetPropertyInInputColumns(_input, propertyFields_[fieldPosition].Position,
                            "InputType", fieldLabels_[i]);
                    } else {
                        // Falls back to a name search when the entry list does not know the
                        // column, for example when it was just selected.
                        SetPropertyInInputColumns(_input, inputFields_[i].FieldName, "InputType", fieldLabels_[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Save all input fields to the metadata
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="inputFields_">The component input fields that are mapped (key) to the column names (value) are mapped</param>
        protected void SaveInputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, Dictionary<string, string> inputFields_) {

            // Save local references to the virtual input, input, and virtual input column collection
            IDTSInput100 _input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 _virtInput = _input.GetVirtualInput();
            IDTSVirtualInputColumnCollection100 _virtInputCols = _virtInput.VirtualInputColumnCollection;

            // Default all the input columns to be ignored
            foreach (IDTSVirtualInputColumn100 _virtCol in _virtInputCols) {
                // Every upstream column is first set to ignored, so columns left out of
                // inputFields_ stop being read.
                designtimeComponent_.SetUsageType(_input.ID, _virtInput, _virtCol.LineageID, DTSUsageType.UT_IGNORED);
            }
            
            // Go through all the input columns and record their usage type in the metadata
            foreach (KeyValuePair<string, string> inputField in inputFields_) {

                // Set usage type of field to readonly
                IDTSVirtualInputColumn100 _col = _virtInputCols.GetVirtualInputColumnByName("", inputField.Value);
                designtimeComponent_.SetUsageType(_input.ID, _virtInput, _col.LineageID, DTSUsageType.UT_READONLY);
                
                // Set the property label in the column's custom properties to the input field label
                IDTSInputColumn100 _inputCol = _input.InputColumnCollection.GetInputColumnByName("", inputField.Value);
                String _value = GetStringPropertyFromMetaData(_inputCol.CustomPropertyCollection, "InputType", "");

                // Clear input type in metadata
                ClearCustomPropertiesByIndex(_inputCol.CustomPropertyCollection, inputField.Key);

                // Append the input type label to the existing input fields
                if (!String.IsNullOrEmpty(_value)) {
                    // Each stored label is compared whole, so a label that is only part of an
                    // existing one, such as "Name" inside "FirstName", is still appended.
                    if (Array.IndexOf(_value.Split(','), inputField.Key) < 0) {
                        _value += "," + inputField.Key;
                        SetCustomProperty(_inputCol.CustomPropertyCollection, "InputType", _value);
                    }
                }

                // Set the input type label in metadata
                else {
                    SetCustomProperty(_inputCol.CustomPropertyCollection, "InputType", inputField.Key);
                }
            }
        }

        /// <summary>
        /// Save all output fields to the metadata
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="outputFields_">The component output fields</param>
        /// <param name="propertyFields_">The current metadata elements</param>
        /// <param name="fieldLabels_">The property key that helps distinguish fields from each other</param>
        /// <param name="codePage_">The codepage in the input columns</param>
        protected void SaveOutputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_,
            OutputField[] outputFields_, PropertyField[] propertyFields_, string[] fieldLabels_, int codePage_) {

            // Save local references to the virtual input, input, and virtual input column collection
            IDTSInput100 _input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 _virtInput = _input.GetVirtualInput();

            for (int i = 0; i < outputFields_.Length; i++) {

                // Save the assigned output fields to meta data
                if (!outputFields_[i].Special && outputFields_[i].FieldName != null && outputFields_[i].FieldName.Trim() != "") {

                    // Set the usage type of virt-in column to read-write
                    SetUsageInInputColumns(designtimeComponent_, _input, _virtInput, outputFields_[i].FieldName, DTSUsageType.UT_READWRITE);

                    // Determine the input column index of the outputField column
                    int _inputFieldPosition = FindPropertyField(propertyFields_, outputFields_[i].FieldName, true);

                    // Set the property label in the column's custom properties to the output field label
                    if (_inputFieldPosition != -1) {
                        SetPropertyInInputColumns(_input, propertyFields_[_inputFieldPosition].Position,
                            "OutputType", fieldLabels_[i]);
                    }
                    else {
                        SetPropertyInInputColumns(_input, outputFields_[i].FieldName, "OutputType", fieldLabels_[i]);
                    }

                    // Update and add the column's values to the output columns
                    int _outputFieldPosition = FindPropertyField(propertyFields_, outputFields_[i].FieldName, false);
                    foreach (IDTSOutput100 componentOutput in componentMetaData_.OutputCollection) {

                        // Update the output column
                        if (_outputFieldPosition != -1) {
                            // Position is the index from the first output and is applied to every
                            // output, which assumes the outputs list their columns in the same
                            // order.
                            UpdateOutputColumn(componentOutput, propertyFields_[_outputFieldPosition].Position, 
                                outputFields_[i], codePage_);
                            SetPropertyInOutputColumns(componentOutput, designtimeComponent_,
                                propertyFields_[_outputFieldPosition].Position, "OutputType", fieldLabels_[i]);
                            // Marks the entry so DeleteUnusedMetaDataColumns keeps its output
                            // column.
                            propertyFields_[_outputFieldPosition].Used = true;
                        }
                        // Create a new output column
                        else {
                            try {
                                // A failure to create the column in one output is swallowed, and
                                // the loop goes on with the next output.
                                CreateNewOutputColumn(componentOutput, designtimeComponent_,
                                    componentOutput.OutputColumnCollection.Count, "OutputType", fieldLabels_[i], outputFields_[i], codePage_);
                            } catch {}
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Save all output fields to the metadata from specified input pins
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="outputFields_">The component output fields</param>
        /// <param name="propertyFields_">The current metadata elements</param>
        /// <param name="fieldLabels_">The property key that helps distinguish fields from each other</param>
        /// <param name="inputPins_">The pins that are to be modified</param>
        /// <param name="outputPins_">The pins that are to be added to</param>
        /// <param name="codePage_">The codepage of the input columns</param>
        protected void SaveOutputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_,
            OutputField[] outputFields_,int[] inputPins_, int[] outputPins_, PropertyField[] propertyFields_, string[] fieldLabels_, int codePage_) {

            // Save local references to the virtual input, input, and virtual input column collection
            for (int _n = 0; _n < inputPins_.Length; _n++) {
                // Every listed input gets the same usage and labels. inputPins_ and outputPins_
                // are indexes into the component's collections.
                IDTSInput100 _input = componentMetaData_.InputCollection[inputPins_[_n]];
                IDTSVirtualInput100 _virtInput = _input.GetVirtualInput();

                for (int i = 0; i < outputFields_.Length; i++) {

                    // Save the assigned output fields to meta data
                    if (!outputFields_[i].Special && outputFields_[i].FieldName != null && outputFields_[i].FieldName.Trim() != "") {

                        // Set the usage type of virt-in column to read-write
                        SetUsageInInputColumns(designtimeComponent_, _input, _virtInput, outputFields_[i].FieldName, DTSUsageType.UT_READWRITE);

                        // Determine the input column index of the outputField column
                        int _inputFieldPosition = FindPropertyField(propertyFields_, outputFields_[i].FieldName, true);

                        // Set the property label in the column's custom properties to the output field label
                        if (_inputFieldPosition != -1) {
                            SetPropertyInInputColumns(_input, propertyFields_[_inputFieldPosition].Position,
                                "OutputType", fieldLabels_[i]);
                        }
                        else {
                            SetPropertyInInputColumns(_input, outputFields_[i].FieldName, "OutputType", fieldLabels_[i]);
                        }

                        // Update and add the column's values to the output columns
                        int _outputFieldPosition = FindPropertyField(propertyFields_, outputFields_[i].FieldName, false);
                        for (int _p = 0; _p < outputPins_.Length; _p++) {
                            IDTSOutput100 componentOutput = componentMetaData_.OutputCollection[outputPins_[_p]];

                            // Update the output column
                            if (_outputFieldPosition != -1) {
                                UpdateOutputColumn(componentOutput, propertyFields_[_outputFieldPosition].Position,
                                    outputFields_[i], codePage_);
                                SetPropertyInOutputColumns(componentOutput, designtimeComponent_,
                                    propertyFields_[_outputFieldPosition].Position, "OutputType", fieldLabels_[i]);
                                propertyFields_[_outputFieldPosition].Used = true;
                            }
                            // Create a new output column, on the first input pin only
                            else if (_n == 0) {
                                // No try here, unlike the single-input overload, so an exception
                                // from inserting a column stops the save.
                                CreateNewOutputColumn(componentOutput, designtimeComponent_,
                                    componentOutput.OutputColumnCollection.Count, "OutputType", fieldLabels_[i], outputFields_[i], codePage_);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves fields to the metadata that do not have input field counterparts in the output
        /// </summary>
        /// <param name="componentMetaData_">The current component metadata</param>
        /// <param name="outputFields_">The output fields from the component</param>
        /// <param name="fieldLabels_">The property key that helps distinguish fields from each other</param>
        /// <param name="dataType_">The input column datatype</param>
        /// <param name="CodePage_">The codepage in the input column definition</param>
        protected void SaveOutputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, OutputField[] outputFields_, string[] fieldLabels_, DataType dataType_, int CodePage_) {

            // Nothing is added when there are no output fields, so empty arrays leave the metadata
            // as it is.
            if (outputFields_.Length == 0)
                return;

            foreach (IDTSOutput100 output in componentMetaData_.OutputCollection) {
                // "Extras Output" never receives these columns.
                if (!output.Name.Equals("Extras Output")) {
                    for (int i = 0; i < outputFields_.Length; i++) {
                        if (!outputFields_[i].Special && outputFields_[i].FieldName != null && outputFields_[i].FieldName.Trim() != "") {
                            // Always appends a new column. It does not check whether one of the
                            // same name already exists, so calling this twice adds duplicates.
                            IDTSOutputColumn100 column = output.OutputColumnCollection.New();
                            column.Name = outputFields_[i].FieldName;
                            // Only DT_STR and DT_WSTR take the field's Size as length, and all
                            // other types get 0. Only DT_STR and DT_TEXT take the code page.
                            int size = (dataType_ == DataType.DT_STR || dataType_ == DataType.DT_WSTR) ? outputFields_[i].Size : 0;
                            int codePage = (dataType_ == DataType.DT_STR || dataType_ == DataType.DT_TEXT) ? CodePage_ : 0;
                            // Precision and scale are copied from the new column as it stands
                            // before this call.
                            column.SetDataTypeProperties(dataType_, size, column.Precision, column.Scale, codePage);
                            SetCustomProperty(column.CustomPropertyCollection, "OutputType", fieldLabels_[i]);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Save all pass-through fields to the metadata
        /// </summary>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="passThroughFields_">The component input fields</param>
        /// <param name="propertyFields_">The current metadata elements</param>
        protected void SavePassThroughFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, 
            IDTSDesigntimeComponent100 designtimeComponent_, InputField[] passThroughFields_, PropertyField[] propertyFields_) {

            // Save local references to the virtual input, input, and virtual input column collection
            IDTSInput100 _input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 _virtInput = _input.GetVirtualInput();

            for (int i = 0; i < passThroughFields_.Length; i++) {

                // Save the assigned output fields to meta data
                if (!passThroughFields_[i].Special && passThroughFields_[i].FieldName != null && passThroughFields_[i].FieldName.Trim() != "") {

                    // Set the usage type of virt-in column to read-write
                    SetUsageInInputColumns(designtimeComponent_, _input, _virtInput, passThroughFields_[i].FieldName, DTSUsageType.UT_READWRITE);

                    // Determine the input column index of the passThroughField column
                    int _inputFieldPosition = FindPropertyField(propertyFields_, passThroughFields_[i].FieldName, true);

                    // Set the property label in the column's custom properties to the passthrough
                    if (_inputFieldPosition != -1) {
                        // The value "True" is the text that the readers compare, without regard to
                        // case, to recognise a pass-through.
                        SetPropertyInInputColumns(_input, propertyFields_[_inputFieldPosition].Position, "PassThrough", 
                            "True");
                    }
                    else {
                        SetPropertyInInputColumns(_input, passThroughFields_[i].FieldName, "PassThrough", "True");
                    }

                    // Update the output columns with the passthroughs
                    int _outputFieldPosition = FindPropertyField(propertyFields_, passThroughFields_[i].FieldName, false);
                    foreach (IDTSOutput100 componentOutput in componentMetaData_.OutputCollection) {
                        
                        // Update the output column
                        if (_outputFieldPosition != -1) {
                            SetPropertyInOutputColumns(componentOutput, designtimeComponent_,
                                propertyFields_[_outputFieldPosition].Position, "PassThrough", "True");
                            propertyFields_[_outputFieldPosition].Used = true;
                        }
                        // Create a new output column
                        else {
                            // This overload reuses an existing output column of the same name and
                            // copies type properties from the input column otherwise. It does
                            // nothing if the input has no such column.
                            CreateNewOutputColumn(_input, componentOutput, designtimeComponent_, 
                                componentOutput.OutputColumnCollection.Count, "PassThrough", "True", passThroughFields_[i].FieldName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the pasthrough fields to the metadata deciding new columns need to be added to all outputs that exist.
        /// </summary>
        /// <param name="designtimeComponent_">Instance of designtime component used by the ME</param>
        /// <param name="componentMetaData_">The component metadata</param>
        /// <param name="propertyFields_">All input columns the ME maps to</param>
        /// <param name="passThroughFields_">Currently saved passthrough columns in the ME</param>
        /// <param name="outputChanged">Boolean signifying whether or not a new output column was added</param>
        /// <param name="excludedOutputName">Name of the output pin excluded from the insertions</param>
        protected void SavePassThroughFieldsToMetaData(IDTSDesigntimeComponent100 designtimeComponent_, 
            IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, InputField[] passThroughFields_, 
            bool outputChanged, string excludedOutputName) {

            IDTSInput100 _input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 _virtInput = _input.GetVirtualInput();

            List<InputField> _passThroughs = new List<InputField>();

            // Make a regular List out of the PassThroughs array
            if (passThroughFields_ != null) {
                _passThroughs = new List<InputField>(passThroughFields_);

                // Convert the VirtualInputColumnCollection into a List
                List<IDTSVirtualInputColumn100> _virtualInputColumns = new List<IDTSVirtualInputColumn100>();
                foreach (IDTSVirtualInputColumn100 _col in _virtInput.VirtualInputColumnCollection) {
                    _virtualInputColumns.Add(_col);
                }

                // Assuredly the component can propagate columns at this point
                List<IDTSInputColumn100> _inputColumns = new List<IDTSInputColumn100>();
                foreach (IDTSInputColumn100 _col in _input.InputColumnCollection) {
                    _inputColumns.Add(_col);
                }

                // Search through all the passthrough fields to find columns to update
                foreach (InputField _passThru in _passThroughs) {

                    // Find the column in the input buffer collection
                    IDTSVirtualInputColumn100 _col = _virtualInputColumns.Find(col => _passThru.FieldName.Equals(col.Name));
                    if (_col != null) {
                        designtimeComponent_.SetUsageType(_input.ID, _virtInput, _col.LineageID, DTSUsageType.UT_READWRITE);
                        // The input column exists only after SetUsageType above has added it.
                        // Without the virtual column, GetInputColumnByName may throw.
                        SetCustomProperty(_input.InputColumnCollection.GetInputColumnByName("", 
                            _passThru.FieldName).CustomPropertyCollection, "PassThrough", "True");
                    }

                    // If the output mapping changed we need to find those columns and update their outputs
                    if (outputChanged && (_col != null || _inputColumns.Exists(col => _passThru.FieldName.Equals(col.Name)))) {
                        foreach (IDTSOutput100 componentOutput in componentMetaData_.OutputCollection) {
                            if (!componentOutput.Name.Equals(excludedOutputName)) {
                                // Appends a new column to every output except excludedOutputName,
                                // without checking for an existing one.
                                IDTSOutputColumn100 outCol = componentOutput.OutputColumnCollection.New();
                                outCol.Name = _passThru.FieldName;

                                // Search for the input column as an output vitual column is missing
                                IDTSInputColumn100 _inputColumn = _inputColumns.Find(col => outCol.Name.Equals(col.Name));
                                // If the input column was found use its metadata to create the column
                                if (_inputColumn != null) {
                                    outCol.SetDataTypeProperties(_inputColumn.DataType, _inputColumn.Length, _inputColumn.Precision, _inputColumn.Scale, _inputColumn.CodePage);
                                }
                                // otherwise use the virtual column to figure out some parameters.
                                else {
                                    // Reached only when the upstream column was found above.
                                    outCol.SetDataTypeProperties(_col.DataType, _col.Length, _col.Precision, _col.Scale, _col.CodePage);
                                }
                                // Save the rest of the column properties
                                SetCustomProperty(outCol.CustomPropertyCollection, "PassThrough", "True");
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Component Data Activities

        /// <summary>
        /// Get the position of a field in the metadata
        /// </summary>
        /// <param name="propertyFields_">The metadata</param>
        /// <param name="fieldName_">The field name to search for in the metadata</param>
        /// <returns>The position of the field in the metadata</returns>
        protected int FindPropertyField(PropertyField[] propertyFields_, string fieldName_) {
            for (int n = 0; n < propertyFields_.Length; n++) {
                if (String.Compare(propertyFields_[n].FieldName, fieldName_, true) == 0) {
                    return n;
                }
            }
            return -1;
        }

        /// <summary>
        /// Get the position of an input field in the input metadata
        /// </summary>
        /// <param name="propertyFields_">The input metadata</param>
        /// <param name="fieldName_">The name of the input to search for in the metadata</param>
        /// <param name="input_">Flag indicating that the metadata represents an input</param>
        /// <returns>The position of the field in the metadata or -1, if field is not found</returns>
        protected int FindPropertyField(PropertyField[] propertyFields_, string fieldName_, bool input_) {
            for (int _n = 0; _n < propertyFields_.Length; _n++) {
                // input_ picks which half of the entry list to search: true for entries from the
                // input, false for output-column entries.
                if (propertyFields_[_n].InputFile == input_ && 
                    String.Compare(propertyFields_[_n].FieldName, fieldName_, true) == 0) {
                    return _n;
                }
            }
            return -1;
        }

        /// <summary>
        /// Get the value of the string property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in a string format</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property value or the default</returns>
        public static string GetStringPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, string defaultValue_) {
            try {
                // Any failure, such as a missing property or a null Value, gives defaultValue_.
                return properties_[propertyName_].Value.ToString();
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the integer property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in a string format</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property value or the default</returns>
        protected static int GetIntPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int defaultValue_) {
            try {
                // int.Parse uses the current culture and throws on blank or non-numeric text,
                // which turns into defaultValue_.
                return int.Parse(properties_[propertyName_].Value.ToString());
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the double property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in a string format</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property value or the default</returns>
        protected static double GetDoublePropertyFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, double defaultValue_) {
            try {
                // double.Parse follows the current culture's decimal separator, so "1.5" may fail
                // where ',' is the separator and fall back to the default.
                return double.Parse(properties_[propertyName_].Value.ToString());
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the boolean property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in a string format</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property value or the default</returns>
        protected bool GetBoolPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, bool defaultValue_) {
            try {
                // Only "TRUE" and "FALSE", in any case, are read. Any other text gives
                // defaultValue_.
                if (properties_[propertyName_].Value.ToString().ToUpper() == "TRUE") {
                    return true;
                }
                else if (properties_[propertyName_].Value.ToString().ToUpper() == "FALSE") {
                    return false;
                }
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the enumerated property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in a string format</param>
        /// <param name="enumerator_">The type of the enumerated type that is contained in the metadata</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property value index or the default</returns>
        protected int GetEnumeratedPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, Type enumerator_, int defaultValue_) {
            try {
                // Enum.Parse accepts a member name or a number, and is case-sensitive in this
                // overload.
                return (int)Enum.Parse(enumerator_, properties_[propertyName_].Value.ToString());
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the string array property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in a string array format</param>
        /// <param name="arraySize_">The size of the array to contain the elements in the metadata</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property array or the default</returns>
        protected static string[] GetStringPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, string[] defaultValue_) {
            try {
                string[] _result;
                string[] _parameters = properties_[propertyName_].Value.ToString().Split(',');
                // With arraySize_ > 0 the result has exactly that length: extra values are dropped
                // and missing slots stay at the type's default. For example, "a,b" with size 3
                // gives {"a","b",null}.
                if (arraySize_ > 0) {
                    _result = new string[arraySize_];
                }
                else {
                    _result = new string[_parameters.Length];
                }
                // Values are not trimmed, so "a, b" gives " b" as the second entry.
                for (int _n = 0; _n < _result.Length && _n < _parameters.Length; _n++) {
                    _result[_n] = _parameters[_n];
                }
                return _result;
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the integer array property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in an integer array format</param>
        /// <param name="arraySize_">The size of the array to contain the elements in the metadata</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property array or the default</returns>
        protected static int[] GetIntPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, int[] defaultValue_) {
            try {
                int[] _result;
                string[] _parameters = properties_[propertyName_].Value.ToString().Split(',');
                if (arraySize_ > 0) {
                    _result = new int[arraySize_];
                }
                else {
                    _result = new int[_parameters.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _parameters.Length; _n++) {
                    // A single bad element makes the whole call return defaultValue_, not a partly
                    // filled array.
                    _result[_n] = int.Parse(_parameters[_n]);
                }
                return _result;
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the double array property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in a double array format</param>
        /// <param name="arraySize_">The size of the array to contain the elements in the metadata</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property array or the default</returns>
        protected static double[] GetDoublePropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, double[] defaultValue_) {
            try {
                double[] _result;
                string[] _parameters = properties_[propertyName_].Value.ToString().Split(',');
                if (arraySize_ > 0) {
                    _result = new double[arraySize_];
                }
                else {
                    _result = new double[_parameters.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _parameters.Length; _n++) {
                    _result[_n] = double.Parse(_parameters[_n]);
                }
                return _result;
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the boolean  array property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in a boolean array format</param>
        /// <param name="arraySize_">The size of the array to contain the elements in the metadata</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property array or the default</returns>
        protected static bool[] GetBoolPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, bool[] defaultValue_) {
            try {
                bool[] _result;
                string[] _parameters = properties_[propertyName_].Value.ToString().Split(',');
                if (arraySize_ > 0) {
                    _result = new bool[arraySize_];
                }
                else {
                    _result = new bool[_parameters.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _parameters.Length; _n++) {
                    // bool.Parse accepts "True" or "False" in any case, with surrounding
                    // whitespace allowed.
                    _result[_n] = bool.Parse(_parameters[_n]);
                }
                return _result;
            } catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Get the value of the enumerated array property from the metadata
        /// </summary>
        /// <param name="properties_">The property list</param>
        /// <param name="propertyName_">The property to look for in an enumerated array format</param>
        /// <param name="arraySize_">The size of the array to contain the elements in the metadata</param>
        /// <param name="defaultValue_">The value to be returned if the property is not found or is invalid</param>
        /// <returns>The property array or the default</returns>
        protected TOutput[] GetEnumeratedPropertiesFromMetaData<TOutput>(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, TOutput[] defaultValue_) {
            try {
                TOutput[] _result;
                string[] _parameters = properties_[propertyName_].Value.ToString().Split(',');
                if (arraySize_ > 0) {
                    _result = new TOutput[arraySize_];
                }
                else {
                    _result = new TOutput[_parameters.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _parameters.Length; _n++) {
                    _result[_n] = (TOutput)Enum.Parse(typeof(TOutput), _parameters[_n]);
                }
                return _result;
            } catch { }
            return defaultValue_;
        }

        #region Metadata Column Property Control
        
        /// <summary>
        /// Determines if the given column name (FieldName) exists in the component metadata
        /// </summary>
        /// <param name="fieldName_">The column to look for existance in the metadata</param>
        /// <param name="input_">The component metadata</param>
        /// <returns></returns>
        protected bool InputColumnExists(string fieldName_, IDTSVirtualInput100 input_) {
            foreach (IDTSVirtualInputColumn100 column in input_.VirtualInputColumnCollection) {
                // The trimmed name is compared without case against upstream column names.
                if (String.Compare(fieldName_.Trim(), column.Name, true) == 0) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Changes the column usage type of the given column name (FieldName)
        /// </summary>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="input_">The component's input</param>
        /// <param name="virtualInput_">The component's virtual input</param>
        /// <param name="fieldName_">The column name that is to be changed</param>
        /// <param name="usage_">The column usage type to change the column to</param>
        protected void SetUsageInInputColumns(IDTSDesigntimeComponent100 designtimeComponent_, IDTSInput100 input_,
            IDTSVirtualInput100 virtualInput_, string fieldName_, DTSUsageType usage_) {

            foreach (IDTSVirtualInputColumn100 _virtinCol in virtualInput_.VirtualInputColumnCollection) {
                if (String.Compare(fieldName_.Trim(), _virtinCol.Name, true) == 0) {
                    designtimeComponent_.SetUsageType(input_.ID, virtualInput_, _virtinCol.LineageID, usage_);
                    // Only the first column whose name matches is changed.
                    return;
                }
            }
        }

        /// <summary>
        /// Sets a custom property value for a given input field in the component's input
        /// </summary>
        /// <param name="input_">The component input</param>
        /// <param name="pos_">The position of the column in the input collection</param>
        /// <param name="propertyName_">The name of the property to set</param>
        /// <param name="label_">The value of the property</param>
        protected void SetPropertyInInputColumns(IDTSInput100 input_, int pos_, string propertyName_, string label_) {
            // pos_ indexes the input's column collection, and an out-of-range value throws.
            SetCustomProperty(input_.InputColumnCollection[pos_].CustomPropertyCollection, propertyName_, label_);
        }

        /// <summary>
        /// Sets a custom property value for a given input field in the component's input
        /// </summary>
        /// <param name="input_">The component input</param>
        /// <param name="fieldName_">The name of the input column</param>
        /// <param name="propertyName_">The name of the property to set</param>
        /// <param name="label_">The value of the property</param>
        protected void SetPropertyInInputColumns(IDTSInput100 input_, string fieldName_, string propertyName_, string label_) {
            foreach (IDTSInputColumn100 column in input_.InputColumnCollection) {
                // Every column with a matching name is labelled, not just the first.
                if (String.Compare(column.Name, fieldName_.Trim(), true) == 0) {
                    SetCustomProperty(column.CustomPropertyCollection, propertyName_, label_);
                }
            }
        }

        /// <summary>
        /// Sets a custom property value for a given output field in the component's output
        /// </summary>
        /// <param name="output_">The component input</param>
        /// <param name="designtimeComponent_">The component instance</param>
        /// <param name="pos">The position of the column in the output collection</param>
        /// <param name="propertyName_">The name of the property to set</param>
        /// <param name="label_">The value of the property</param>
        protected void SetPropertyInOutputColumns(IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_,
            int pos, string propertyName_, string label_) {
            SetCustomProperty(output_.OutputColumnCollection[pos].CustomPropertyCollection, propertyName_, label_);
        }

        /// <summary>
        /// Make changes to a column in the given output
        /// </summary>
        /// <param name="output_">The output containg the column</param>
        /// <param name="pos_">The position of the column in the column collection</param>
        /// <param name="field_">The updated metadata to describe the column</param>
        /// <param name="codePage_">In the case of a string related field, this is the code page to assign to the column</param>
        protected void UpdateOutputColumn(IDTSOutput100 output_, int pos_, OutputField field_, int codePage_) {

            IDTSOutputColumn100 outColumn = output_.OutputColumnCollection[pos_];

            // Update the data type
            if (outColumn.DataType != field_.DataType && field_.DataType != DataType.DT_NULL) {
                // Size drives length, precision and scale together. AdjustScale halves it for
                // DT_NUMERIC.
                outColumn.SetDataTypeProperties(field_.DataType, AdjustLength(field_.DataType, field_.Size),
                    AdjustPrecision(field_.DataType, field_.Size), AdjustScale(field_.DataType, field_.Size),
                AdjustCodePage(field_.DataType, codePage_));
            }
        }

        /// <summary>
        /// Create a new column in the metadata in the output and set its properties
        /// </summary>
        /// <param name="output_">The output to contain the new column</param>
        /// <param name="pos_">The position where the new column is to be added</param>
        /// <param name="fieldName_">The name of the new field</param>
        /// <param name="dataType_">The column data type</param>
        /// <param name="length_">The column length</param>
        /// <param name="precision_">The column precision</param>
        /// <param name="scale_">The column scale</param>
        /// <param name="codePage_">In the case of a string related field, this is the code page to assign to the column</param>
        /// <returns>The new output column</returns>
        protected IDTSOutputColumn100 CreateNewOutputColumn(IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_, int pos_, string fieldName_, DataType dataType_, int length_, int precision_, int scale_, int codePage_) {
            // pos_ as the collection's current count appends the column at the end.
            IDTSOutputColumn100 newColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, fieldName_, "");
            newColumn.SetDataTypeProperties(dataType_, AdjustLength(dataType_, length_),
                AdjustPrecision(dataType_, precision_), AdjustScale(dataType_, scale_),
                AdjustCodePage(dataType_, codePage_));
            return newColumn;
        }

        /// <summary>
        /// Create a new column in the metadata in the output and set its properties
        /// </summary>
        /// <param name="output_">The output to contain the new column</param>
        /// <param name="pos_">The position where the new column is to be added</param>
        /// <param name="propertyName_">The custom property that is to be assigned to the new column</param>
        /// <param name="label_">The value of the property</param>
        /// <param name="field_">The metadata associated with the new column</param>
        /// <param name="codePage_">In the case of a string related field, this is the code page to assign to the column</param>
        protected void CreateNewOutputColumn(IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_,
            int pos_, string propertyName_, string label_, OutputField field_, int codePage_) {

            IDTSOutputColumn100 outColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, field_.FieldName, "");
            outColumn.SetDataTypeProperties(field_.DataType, AdjustLength(field_.DataType, field_.Size),
                AdjustPrecision(field_.DataType, field_.Size), AdjustScale(field_.DataType, field_.Size), 
                AdjustCodePage(field_.DataType, codePage_));
            SetCustomProperty(outColumn.CustomPropertyCollection, propertyName_, label_);
        }

        /// <summary>
        /// Create a new column in the metadata in the output and set its properties
        /// </summary>
        /// <param name="input_">Input containing the column that will be added</param>
        /// <param name="output_">The output to contain the new column</param>
        /// <param name="pos_">The position where the new column is to be added</param>
        /// <param name="propertyName_">The custom property that is to be assigned to the new column</param>
        /// <param name="label_">The value of the property</param>
        /// <param name="fieldName_">The name of the field of the new column</param>
        protected void CreateNewOutputColumn(IDTSInput100 input_, IDTSOutput100 output_,
            IDTSDesigntimeComponent100 designtimeComponent_,
            int pos_, string propertyName_, string label_, string fieldName_) {

            IDTSOutputColumn100 outColumn = null;

            // Check if it is already there
            if (OutputColumnExists(fieldName_.Trim(), output_, ref outColumn)) {
                SetCustomProperty(outColumn.CustomPropertyCollection, propertyName_, label_);
                return;
            }
            foreach (IDTSInputColumn100 col in input_.InputColumnCollection) {

                // The property is a match for the field name
                if (String.Compare(col.Name, fieldName_.Trim(), true) == 0) {
                    // The type, length, precision, scale and code page come from the input column,
                    // so the new column matches it.
                    IDTSOutputColumn100 newColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, fieldName_, "");
                    newColumn.SetDataTypeProperties(col.DataType, col.Length, col.Precision, col.Scale, col.CodePage);
                    SetCustomProperty(newColumn.CustomPropertyCollection, propertyName_, label_);
                    return;
                }
            }
        }

        /// <summary>
        /// Create a new column in the metadata in the output and set its properties. Sources column form input.
        /// </summary>
        /// <param name="input_">Input containing the column that will be added</param>
        /// <param name="output_">The output to contain the new column</param>
        /// <param name="pos_">The position where the new column is to be added</param>
        /// <param name="propertyName_">The custom property that is to be assigned to the new column</param>
        /// <param name="label_">The value of the property</param>
        /// <param name="source_">The name of the input column to copy</param>
        /// <param name="target_">The name of the new output column</param>
        protected void CreateNewOutputColumn(IDTSInput100 input_, IDTSOutput100 output_,
            IDTSDesigntimeComponent100 designtimeComponent_,
            int pos_, string propertyName_, string label_, string source_, string target_) {

            IDTSOutputColumn100 outColumn = null;

            // Check if it is already there
            if (OutputColumnExists(target_.Trim(), output_, ref outColumn)) {
                SetCustomProperty(outColumn.CustomPropertyCollection, propertyName_, label_);
                return;
            }
            foreach (IDTSInputColumn100 col in input_.InputColumnCollection) {

                // The property is a match for the field name
                if (String.Compare(col.Name, source_.Trim(), true) == 0) {
                    // The column is created under target_ but with source_'s type properties.
                    IDTSOutputColumn100 newColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, target_, "");
                    newColumn.SetDataTypeProperties(col.DataType, col.Length, col.Precision, col.Scale, col.CodePage);
                    SetCustomProperty(newColumn.CustomPropertyCollection, propertyName_, label_);
                    return;
                }
            }
        }

        /// <summary>
        /// Create a new column in the metadata in the output and set its properties
        /// </summary>
        /// <param name="output_">The output to contain the new column</param>
        /// <param name="pos_">The position where the new column is to be added</param>
        /// <param name="propertyName_">The custom property that is to be assigned to the new column</param>
        /// <param name="label_">The value of the property</param>
        /// <param name="inputCol_">The input column where the metadata is saved</param>
        protected void CreateNewOutputColumn(IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_,
            int pos_, string propertyName_, string label_, IDTSInputColumn100 inputCol_) {

            IDTSOutputColumn100 outColumn = null;

            // Check if it is already there
            if (OutputColumnExists(inputCol_.Name, output_, ref outColumn)) {
                SetCustomProperty(outColumn.CustomPropertyCollection, propertyName_, label_);
                return;
            }

            //The property is a match for the field name
            IDTSOutputColumn100 newColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, inputCol_.Name, "");
            newColumn.SetDataTypeProperties(inputCol_.DataType, inputCol_.Length, inputCol_.Precision, inputCol_.Scale, inputCol_.CodePage);
            SetCustomProperty(newColumn.CustomPropertyCollection, propertyName_, label_);
            return;           
        }

        /// <summary>
        /// Determines if an output with the given field name (FieldName) exists.
        /// </summary>
        /// <param name="fieldName_">The name of the field to search for in the output</param>
        /// <param name="output_">The output to look through</param>
        /// <param name="outColumn_">If the field is in the output, the column is return</param>
        /// <returns>The existance of the column</returns>
        protected bool OutputColumnExists(string fieldName_, IDTSOutput100 output_, ref IDTSOutputColumn100 outColumn_) {
            foreach (IDTSOutputColumn100 column in output_.OutputColumnCollection) {
                // Case-insensitive and untrimmed. outColumn_ is left unchanged when nothing
                // matches.
                if (String.Compare(column.Name, fieldName_, true) == 0) {
                    outColumn_ = column;
                    return true;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Determines if the given label exists among the properties given
        /// </summary>
        /// <param name="properties_">Properties to look through</param>
        /// <param name="label_">The property to look for among the list of properties in the collection</param>
        /// <returns>Boolean which states whether or not the label is contained in the properties</returns>
        protected static bool IsCustomProperty(IDTSCustomPropertyCollection100 properties_, string label_) {
            foreach (IDTSCustomProperty100 property in properties_) {
                // Case-sensitive and ordinal, unlike the column name lookups.
                if (property.Name == label_) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes all custom properties from the collection except the component type name
        /// </summary>
        /// <param name="PropertyCollection">The collection of properties to clear</param>
        public static void ClearCustomProperties(IDTSCustomPropertyCollection100 PropertyCollection) {

            List<string> _customProperties = new List<string>();
            foreach (IDTSCustomProperty100 prop in PropertyCollection) {
                // The "UserComponentTypeName" property is kept, and every other property is
                // considered for removal.
                if(!prop.Name.Equals("UserComponentTypeName"))
                    _customProperties.Add(prop.Name);
            }
            foreach (String propIdx in _customProperties) {
                ClearCustomPropertiesByIndex(PropertyCollection, propIdx);
            }
        }

        /// <summary>
        /// Removes the named custom property if it holds a value
        /// </summary>
        /// <param name="properties">The collection of properties</param>
        /// <param name="index">The name of the property to remove</param>
        public static void ClearCustomPropertiesByIndex(IDTSCustomPropertyCollection100 properties, String index) {

            // A property whose value is empty or missing is left in place, so this removes only
            // properties that hold text.
            if (GetStringPropertyFromMetaData(properties, index, "") != "") {
                properties.RemoveObjectByIndex(index);
            }

        }
            
        /// <summary>
        /// Sets a custom property in a given property collection. If the variable does not exist,
        /// it will be created.
        /// </summary>
        /// <param name="properties_">The collection of properties to look in</param>
        /// <param name="label_">The name of the property to set</param>
        /// <param name="value_">The value of the property</param>
        public static void SetCustomProperty(IDTSCustomPropertyCollection100 properties_, string label_, string value_) {
            if (!IsCustomProperty(properties_, label_)) {
                // Creates the property first if it is missing, so the indexer below never sees an
                // absent name.
                properties_.New().Name = label_;
            }
            // The value is always stored as a string, whatever type the property had before.
            properties_[label_].Value = value_;
        }
        #endregion

        #region Miscellaneous Support Functions

        /// <summary>
        /// Helper function that converts an array to a string that can be
        /// assigned to a metadata custom property
        /// </summary>
        /// <param name="values_">The array to be converted</param>
        /// <returns>A comma delimited string with all of the values of each array element inserted</returns>
        public static string ArrayToString<TInput>(TInput[] values_) {
            string _result = "";
            for (int _n = 0; _n < values_.Length; _n++) {
                // Elements are joined with commas and no escaping. An element that itself contains
                // ',' will split into two when read back by the Get*Properties helpers.
                _result += String.Format("{0}{1}", _n > 0 ? "," : "", values_[_n].ToString());
            }
            return _result;
        }

        /// <summary>
        /// Helper function to maximize the size of a field generically
        /// </summary>
        /// <param name="dataType_">The data type of the buffer</param>
        /// <param name="size_">The maximum length of the buffer</param>
        /// <returns>The length to assign the column</returns>
        protected static int AdjustLength(DataType dataType_, int size_) {
            // String Length Constraints
            if (dataType_ == DataType.DT_STR) {
                // DT_STR length is limited to the range 1–8000 and DT_WSTR to 1–4000. For example,
                // 0 gives 1 and 9000 gives 8000 for DT_STR.
                return Math.Max(Math.Min(size_, 8000), 1);
            }
            else if (dataType_ == DataType.DT_WSTR) {
                return Math.Max(Math.Min(size_, 4000), 1);
            }
            // No other field other then string has a Length property
            return 0;
        }

        /// <summary>
        /// Helper function that constrains the precision to certain limits
        /// </summary>
        /// <param name="dataType_">The data type of the buffer</param>
        /// <param name="precision_">The precision assigned to the buffer</param>
        /// <returns>The precision to assign to the column</returns>
        protected static int AdjustPrecision(DataType dataType_, int precision_) {
            // Number constraint
            if (dataType_ == DataType.DT_NUMERIC) {
                // Precision is limited to the range 1–38.
                return Math.Max(Math.Min(precision_, 38), 1);
            }
            // Precision only exists for the above types
            return 0;
        }

        /// <summary>
        /// Helper function that constrains the scale to certain limits
        /// </summary>
        /// <param name="dataType_">The data type of the buffer</param>
        /// <param name="precision_">The precision assigned to the buffer</param>
        /// <returns>The precision to assign to the column</returns>
        protected static int AdjustScale(DataType dataType_, int precision_) {
            // Number constraint
            if (dataType_ == DataType.DT_NUMERIC) {
                // Scale is half the value passed in, limited to 1–28. For example, 20 gives 10, 60
                // gives 28, and 1 gives 1 because 1/2 is 0 and the minimum is 1.
                return Math.Max(Math.Min(precision_ / 2, 28), 1);
            }
            // Scale only exists for decimal/numeric data type
            else if (dataType_ == DataType.DT_DECIMAL) {
                // DT_DECIMAL uses the value as its scale unchanged.
                return precision_;
            }
            return 0;
        }

        /// <summary>
        /// Helper function that constrains the codepage to only those that need a codepage property
        /// </summary>
        /// <param name="dataType_">The data type of the buffer</param>
        /// <param name="codePage_">The code page assigned to the buffer</param>
        /// <returns>The code page to assign to the column</returns>
        protected static int AdjustCodePage(DataType dataType_, int codePage_) {
            // String constraint
            if (dataType_ == DataType.DT_STR || dataType_ == DataType.DT_TEXT) {
                // Only the code-page string types keep the code page; every other type gets 0.
                return codePage_;
            }
            // CodePage should only be set if the data type is a code page based string buffer
            else {
                return 0;
            }
        }

        #endregion

        #region XML File Activities

        public virtual bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_) {
            return true;
        }

        public virtual bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_) {
            return true;
        }

        protected void LoadInputFieldsFromXml(XmlElement section_, InputField[] inputFields_, string[] fieldLabels_) {
            for (int n = 0; n < inputFields_.Length; n++) {
                inputFields_[n].FieldName = GetStringFromXml(section_, fieldLabels_[n], inputFields_[n].FieldName);
            }
        }

        protected void LoadOutputFieldsFromXml(XmlElement section_, OutputField[] outputFields_, string[] fieldLabels_) {
            for (int n = 0; n < outputFields_.Length; n++) {
                try {
                    // The saved form is "name,type,size", as written by SaveOutputFieldsToXml. A
                    // missing tag gives "", which clears FieldName and leaves type and size
                    // unchanged.
                    string[] parts = GetStringFromXml(section_, fieldLabels_[n], "").Split(',');
                    if (parts.Length > 0)
                        outputFields_[n].FieldName = parts[0];
                    if (parts.Length > 1)
                        outputFields_[n].DataType = (DataType)Enum.Parse(typeof(DataType), parts[1]);
                    if (parts.Length > 2)
                        outputFields_[n].Size = Int32.Parse(parts[2]);
                }
                catch { }
            }
        }

        protected void LoadPassThroughFieldsFromXml(XmlElement section_, string tag_, ref InputField[] inputFields_) {
            XmlNodeList pass = section_.GetElementsByTagName(tag_);
            // The array is replaced with one entry per matching element anywhere under section_,
            // nested ones included.
            inputFields_ = new InputField[pass.Count];
            for (int n = 0; n < pass.Count; n++) {
                inputFields_[n] = new InputField(pass[n].InnerText);
            }
        }

        protected void SaveInputFieldsToXml(XmlDocument xmlDoc_, XmlElement section_, InputField[] inputFields_, string[] fieldLabels_) {
            for (int n = 0; n < inputFields_.Length; n++) {
                if (!inputFields_[n].Special && inputFields_[n].FieldName != null && inputFields_[n].FieldName.Trim() != "") {
                    // SetStringInXml always appends, so saving into a section that already holds a
                    // label gives duplicates. The reader takes the first.
                    SetStringInXml(xmlDoc_, section_, fieldLabels_[n], inputFields_[n].FieldName);
                }
            }
        }

        protected void SaveOutputFieldsToXml(XmlDocument xmlDoc_, XmlElement section_, OutputField[] outputFields_, string[] fieldLabels_) {
            for (int n = 0; n < outputFields_.Length; n++) {
                if (!outputFields_[n].Special && outputFields_[n].FieldName != null && outputFields_[n].FieldName.Trim() != "") {
                    SetStringInXml(xmlDoc_, section_, fieldLabels_[n], String.Format("{0},{1},{2}",
                        outputFields_[n].FieldName, outputFields_[n].DataType.ToString(), outputFields_[n].Size));
                }
            }
        }

        protected void SavePassThroughFieldsToXml(XmlDocument xmlDoc_, XmlElement section_, string tag_, InputField[] inputFields_) {
            for (int n = 0; n < inputFields_.Length; n++) {
                if (!inputFields_[n].Special && inputFields_[n].FieldName != null && inputFields_[n].FieldName.Trim() != "") {
                    SetStringInXml(xmlDoc_, section_, tag_, inputFields_[n].FieldName);
                }
            }
        }

        /// <summary>
        /// Return a string for the saved label
        /// </summary>
        /// <param name="section_">The current section of the configuration file</param>
        /// <param name="label_">The tag label containing string</param>
        /// <param name="defaultValue_">The value to be used by default</param>
        /// <returns>The string that is loaded or the default value</returns>
        public string GetStringFromXml(XmlElement section_, string label_, string defaultValue_) {
            try {
                // GetElementsByTagName searches every level under section_, not only the direct
                // children.
                XmlNodeList nodeList = section_.GetElementsByTagName(label_);
                if (nodeList.Count > 0) {
                    return nodeList[0].InnerText;
                }
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Gets an integer stored with the label in the given section of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected int GetIntFromXml(XmlElement section_, string label_, int defaultValue_) {
            string value = GetStringFromXml(section_, label_, "");
            try {
                return Int32.Parse(value);
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Gets a double stored with the label in the given section of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected double GetDoubleFromXml(XmlElement section_, string label_, double defaultValue_) {
            string value = GetStringFromXml(section_, label_, "");
            try {
                return Double.Parse(value);
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Returns a boolean stored with the label in the given section 
        /// of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected bool GetBoolFromXml(XmlElement section_, string label_, bool defaultValue_) {
            string value = GetStringFromXml(section_, label_, "");
            // A missing label gives "", which is neither TRUE nor FALSE, so the default is
            // returned.
            if (value.ToUpper() == "TRUE") {
                return true;
            }
            else if (value.ToUpper() == "FALSE") {
                return false;
            }
            return defaultValue_;
        }

        /// <summary>
        /// Returns an enumeration stored with the label in the given 
        /// section of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="enumerator_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected int GetEnumerationFromXml(XmlElement section_, string label_, Type enumerator_, int defaultValue_) {
            string value = GetStringFromXml(section_, label_, "");
            try {
                return (int)Enum.Parse(enumerator_, value);
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Returns an string array stored with the label in the given 
        /// section of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="arraySize_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected string[] GetStringsFromXml(XmlElement section_, string label_, int arraySize_, string[] defaultValue_) {
            try {
                string[] _result;
                // A missing label splits "" into one empty element. With arraySize_ 0 the result
                // is {""}, not the default.
                string[] _values = GetStringFromXml(section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new string[arraySize_];
                }
                else {
                    _result = new string[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = _values[_n];
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Returns an integer array stored with the label in the given 
        /// section of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="arraySize_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected int[] GetIntsFromXml(XmlElement section_, string label_, int arraySize_, int[] defaultValue_) {
            try {
                int[] _result;
                // A missing label gives "", which fails Int32.Parse, so the default is returned.
                string[] _values = GetStringFromXml(section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new int[arraySize_];
                }
                else {
                    _result = new int[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = Int32.Parse(_values[_n]);
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Returns a double array stored with the label in the given 
        /// section of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="arraySize_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected double[] GetDoublesFromXml(XmlElement section_, string label_, int arraySize_, double[] defaultValue_) {
            try {
                double[] _result;
                string[] _values = GetStringFromXml(section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new double[arraySize_];
                }
                else {
                    _result = new double[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = Double.Parse(_values[_n]);
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Returns an boolean array stored with the label in the given 
        /// section of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="arraySize_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected bool[] GetBoolsFromXml(XmlElement section_, string label_, int arraySize_, bool[] defaultValue_) {
            try {
                bool[] _result;
                string[] _values = GetStringFromXml(section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new bool[arraySize_];
                }
                else {
                    _result = new bool[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = Boolean.Parse(_values[_n]);
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Returns an enumeration array stored with the label in the given 
        /// section of the XML config file
        /// </summary>
        /// <param name="section_"></param>
        /// <param name="label_"></param>
        /// <param name="arraySize_"></param>
        /// <param name="defaultValue_"></param>
        /// <returns></returns>
        protected TOutput[] GetEnumerationsFromXml<TOutput>(XmlElement section_, string label_, int arraySize_, TOutput[] defaultValue_) {
            try {
                TOutput[] _result;
                string[] _values = GetStringFromXml(section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new TOutput[arraySize_];
                }
                else {
                    _result = new TOutput[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = (TOutput)Enum.Parse(typeof(TOutput), _values[_n]);
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        /// <summary>
        /// Set a string in the given section of the XML config file
        /// </summary>
        /// <param name="xmlDoc_"></param>
        /// <param name="element_"></param>
        /// <param name="label_"></param>
        /// <param name="value_"></param>
        public static void SetStringInXml(XmlDocument xmlDoc_, XmlElement element_, string label_, string value_) {
            // CreateElement throws if label_ is not a valid XML name, for example one containing a
            // space.
            XmlElement field = xmlDoc_.CreateElement(label_);
            field.InnerText = value_;
            element_.AppendChild(field);
        }

        #endregion

        #region DSN File Activities

        public virtual bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_) {
            return true;
        }

        public virtual bool SaveToDSN(OleDbConnection connection_, string table_, string setup_) {
            return true;
        }

        protected void LoadInputFieldsFromDSN(OleDbConnection connection_, string table_, string setup_, 
            string section_, InputField[] inputFields_, string[] fieldLabels_) {

            for (int n = 0; n < inputFields_.Length; n++) {
                inputFields_[n].FieldName = GetStringFromDSN(connection_, table_, setup_, section_, fieldLabels_[n], inputFields_[n].FieldName);
            }
        }

        protected void LoadOutputFieldsFromDSN(OleDbConnection connection_, string table_, string setup_,
            string section_, OutputField[] outputFields_, string[] fieldLabels_) {

            for (int n = 0; n < outputFields_.Length; n++) {
                try {
                    string[] parts = GetStringFromDSN(connection_, table_, setup_, section_, fieldLabels_[n], "").Split(',');
                    if (parts.Length > 0)
                        outputFields_[n].FieldName = parts[0];
                    if (parts.Length > 1)
                        outputFields_[n].DataType = (DataType)Enum.Parse(typeof(DataType), parts[1]);
                    if (parts.Length > 2)
                        outputFields_[n].Size = Int32.Parse(parts[2]);
                }
                catch { }
            }
        }

        protected void LoadPassThroughFieldsFromDSN(OleDbConnection connection_, string table_, string setup_,
            string section_, string label_, ref InputField[] inputFields_) {

            int count = 0;
            // Table names are wrapped in double quotes with inner quotes doubled. The other values
            // go through positional '?' parameters, which OLE DB binds in the order they are
            // added.
            OleDbCommand _cmdCount = new OleDbCommand(String.Format(
                "SELECT COUNT(*) AS Cnt FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                table_.Replace("\"", "\"\"")), connection_);
            _cmdCount.Parameters.AddWithValue("SETUPNAME", setup_);
            _cmdCount.Parameters.AddWithValue("SECTION", section_);
            _cmdCount.Parameters.AddWithValue("LABEL", label_);
            OleDbDataReader _rssCount = _cmdCount.ExecuteReader();
            if (_rssCount.Read()) {
                // GetInt32 expects the provider to return COUNT(*) as a 32-bit integer. A wider
                // type throws.
                count = _rssCount.GetInt32(0);
            }
            _rssCount.Close();
            if (count > 0) {
                // With no rows inputFields_ is left as it was, not emptied.
                inputFields_ = new InputField[count];
                int index = 0;
                OleDbCommand _cmdValue = new OleDbCommand(String.Format(
                    "SELECT VALUE FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                    table_.Replace("\"", "\"\"")), connection_);
                _cmdValue.Parameters.AddWithValue("SETUPNAME", setup_);
                _cmdValue.Parameters.AddWithValue("SECTION", section_);
                _cmdValue.Parameters.AddWithValue("LABEL", label_);
                OleDbDataReader _rssValue = _cmdValue.ExecuteReader();
                // The index < count check protects the array if rows are added between the count
                // and the read.
                while (_rssValue.Read() && index < count) {
                    // Values are trimmed because the table uses fixed-width CHAR columns that pad
                    // with spaces.
                    inputFields_[index++] = new InputField(_rssValue.GetString(0).Trim());
                }
                _rssValue.Close();
            }
        }

        protected void SaveInputFieldsToDSN(OleDbConnection connection_, string table_, string setup_, 
            string section_, InputField[] inputFields_, string[] fieldLabels_) {

            for (int n = 0; n < inputFields_.Length; n++) {
                if (!inputFields_[n].Special && inputFields_[n].FieldName != null && inputFields_[n].FieldName.Trim() != "") {
                    SetStringInDSN(connection_, table_, setup_, section_, fieldLabels_[n], inputFields_[n].FieldName);
                }
            }
        }

        protected void SaveOutputFieldsToDSN(OleDbConnection connection_, string table_, string setup_, 
            string section_, OutputField[] outputFields_, string[] fieldLabels_) {

            for (int n = 0; n < outputFields_.Length; n++) {
                if (!outputFields_[n].Special && outputFields_[n].FieldName != null && outputFields_[n].FieldName.Trim() != "") {
                    SetStringInDSN(connection_, table_, setup_, section_, fieldLabels_[n], String.Format("{0},{1},{2}",
                        outputFields_[n].FieldName, outputFields_[n].DataType.ToString(), outputFields_[n].Size));
                }
            }
        }

        protected void SavePassThroughFieldsToDSN(OleDbConnection connection_, string table_, string setup_, 
            string section_, string label_, InputField[] inputFields_) {

            for (int n = 0; n < inputFields_.Length; n++) {
                if (!inputFields_[n].Special && inputFields_[n].FieldName != null && inputFields_[n].FieldName.Trim() != "") {
                    // Each pass-through becomes its own row under the same label, which
                    // LoadPassThroughFieldsFromDSN reads back as a list.
                    SetStringInDSN(connection_, table_, setup_, section_, label_, inputFields_[n].FieldName);
                }
            }
        }

        protected string GetStringFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, string defaultValue_) {
            string retVal = defaultValue_;

            OleDbCommand _cmd = new OleDbCommand(String.Format(
                "SELECT VALUE FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                    table_.Replace("\"", "\"\""))
                , connection_);
            _cmd.Parameters.AddWithValue("SETUPNAME", setup_);
            _cmd.Parameters.AddWithValue("SECTION", section_);
            _cmd.Parameters.AddWithValue("LABEL", label_);
            OleDbDataReader _rss = _cmd.ExecuteReader();
            if (_rss.Read()) {
                // Only the first matching row is used. With no row the default is returned, and a
                // null VALUE makes GetString throw.
                retVal = _rss.GetString(0).Trim();
            }
            _rss.Close();
            return retVal;
        }

        protected int GetIntFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int defaultValue_) {
            string value = GetStringFromDSN(connection_, table_, setup_, section_, label_, "");
            try {
                return Int32.Parse(value);
            } catch { }
            return defaultValue_;
        }

        protected double GetDoubleFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, double defaultValue_) {
            string value = GetStringFromDSN(connection_, table_, setup_, section_, label_, "");
            try {
                return Double.Parse(value);
            } catch { }
            return defaultValue_;
        }

        protected bool GetBoolFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, bool defaultValue_) {
            string value = GetStringFromDSN(connection_, table_, setup_, section_, label_, "");
            if (value.ToUpper() == "TRUE") {
                return true;
            }
            else if (value.ToUpper() == "FALSE") {
                return false;
            }
            return defaultValue_;
        }

        protected int GetEnumerationFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, Type enumerator_, int defaultValue_) {
            string value = GetStringFromDSN(connection_, table_, setup_, section_, label_, "");
            try {
                return (int)Enum.Parse(enumerator_, value);
            }
            catch { }
            return defaultValue_;
        }

        protected string[] GetStringsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, string[] defaultValue_) {
            try {
                string[] _result;
                string[] _values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new string[arraySize_];
                }
                else {
                    _result = new string[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = _values[_n];
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        protected int[] GetIntsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, int[] defaultValue_) {
            try {
                int[] _result;
                string[] _values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new int[arraySize_];
                }
                else {
                    _result = new int[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = Int32.Parse(_values[_n]);
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        protected double[] GetDoublesFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, double[] defaultValue_) {
            try {
                double[] _result;
                string[] _values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new double[arraySize_];
                }
                else {
                    _result = new double[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = Double.Parse(_values[_n]);
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        protected bool[] GetBoolsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, bool[] defaultValue_) {
            try {
                bool[] _result;
                string[] _values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new bool[arraySize_];
                }
                else {
                    _result = new bool[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = Boolean.Parse(_values[_n]);
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        protected TOutput[] GetEnumerationsFromDSN<TOutput>(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, TOutput[] defaultValue_) {
            try {
                TOutput[] _result;
                string[] _values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                if (arraySize_ > 0) {
                    _result = new TOutput[arraySize_];
                }
                else {
                    _result = new TOutput[_values.Length];
                }
                for (int _n = 0; _n < _result.Length && _n < _values.Length; _n++) {
                    _result[_n] = (TOutput)Enum.Parse(typeof(TOutput), _values[_n]);
                }
                return _result;
            }
            catch { }
            return defaultValue_;
        }

        protected void SetStringInDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, string value_) {
            // Always inserts and never updates. CreateDSNSource deletes the setup's rows first, so
            // each save starts from an empty setup.
            OleDbCommand _cmdReplace = new OleDbCommand(String.Format(
                "INSERT INTO \"{0}\" (SETUPNAME, SECTION, LABEL, VALUE) VALUES (?, ?, ?, ?)",
                table_.Replace("\"", "\"\"")), connection_);
            _cmdReplace.Parameters.AddWithValue("SETUPNAME", setup_);
            _cmdReplace.Parameters.AddWithValue("SECTION", section_);
            _cmdReplace.Parameters.AddWithValue("LABEL", label_);
            _cmdReplace.Parameters.AddWithValue("VALUE", value_);
            _cmdReplace.ExecuteNonQuery();
        }

        /// <summary>
        /// Open a connection to the database
        /// </summary>
        /// <returns>Success of connection</returns>
        public static bool OpenDSNSource(string connectionString_, string table_, string setup_, out OleDbConnection connection_) {
            connection_ = null;
            try {
                connection_ = new OleDbConnection(connectionString_);
                // Any failure to open gives false, with connection_ left null or unopened.
                connection_.Open();
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Create the table and make sure it is empty
        /// </summary>
        /// <param name="connectionString_">The database connection string</param>
        /// <param name="table_"></param>
        /// <param name="setup_"></param>
        /// <param name="connection_"></param>
        /// <returns></returns>
        public static bool CreateDSNSource(string connectionString_, string table_, string setup_, out OleDbConnection connection_) {
            connection_ = null;
            try {
                connection_ = new OleDbConnection(connectionString_);
                connection_.Open();
                // Create a table for storing configuration variables
                if (!TableExists(connection_, table_)) {
                    OleDbCommand createCmd = new OleDbCommand(String.Format(
                        "CREATE TABLE \"{0}\" (SETUPNAME CHAR(20), SECTION CHAR(20), LABEL CHAR(60), VALUE CHAR(255))", table_.Replace("\"", "\"\"")),
                        connection_);
                    createCmd.ExecuteNonQuery();
                }
                // Make sure table structure is valid
                else if (!TableStructureValid(connection_, table_)) {
                    // The connection stays open on this path and is handed back through
                    // connection_.
                    return false;
                }
                // Delete our old config from the database
                if (table_ != "") {
                    // Only rows of this setup are deleted, and other setups in the table are kept.
                    OleDbCommand deleteCmd = new OleDbCommand(String.Format(
                        "DELETE FROM \"{0}\" WHERE SETUPNAME=?", table_.Replace("\"", "\"\"")), connection_);
                    deleteCmd.Parameters.AddWithValue("SETUPNAME", setup_);
                    deleteCmd.ExecuteNonQuery();
                }
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Test if a database exists
        /// </summary>
        /// <param name="connection_">The database connection to examine</param>
        /// <param name="table_">The name of the table to look for existence</param>
        /// <returns>Existance of the table in the given database</returns>
        public static bool TableExists(OleDbConnection connection_, string table_) {

            // Search through every table in the database
            foreach (System.Data.DataRow r in connection_.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables,
                new Object[] { null, null, null, "TABLE" }).Rows) {

                // See if the table matches
                if (r["TABLE_NAME"].ToString().Trim() == table_) {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Test if a setup exists in the given table of the given database connection
        /// </summary>
        /// <param name="connection_">The database to examine</param>
        /// <param name="table_">The table in the database</param>
        /// <param name="setup_">The setup name to look for in the table</param>
        /// <returns>Existance of the setup in the table of the database</returns>
        public static bool SetupExists(OleDbConnection connection_, string table_, string setup_) {
            OleDbCommand setupCmd = new OleDbCommand(string.Format("SELECT DISTINCT {0} FROM \"{1}\"",
                "SetupName", table_.Replace("\"", "\"\"")), connection_);
            OleDbDataReader dataReader = setupCmd.ExecuteReader();
            while (dataReader.Read()) {
                // Setup names are trimmed because of the CHAR padding.
                if (setup_ == dataReader.GetString(0).Trim()) {
                    dataReader.Close();
                    return true;
                }
            }
            dataReader.Close();
            return false;
        }

        /// <summary>
        /// Test if the table structure is valid by making sure certain columns exist
        /// </summary>
        /// <param name="connection_">The database connection containing the table</param>
        /// <param name="table_">The table name to examine</param>
        /// <returns>True if the four expected fields exist</returns>
        public static bool TableStructureValid(OleDbConnection connection_, string table_) {

            bool _setupName = false;
            bool _section = false;
            bool _label = false;
            bool _value = false;

            // Search through each column in the database
            foreach (System.Data.DataRow col in connection_.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns,
                new Object[] { null, null, table_, null }).Rows) {

                // There are a series of columns to check
                if (col["COLUMN_NAME"].ToString().ToUpper() == "SETUPNAME") {
                    _setupName = true;
                }
                if (col["COLUMN_NAME"].ToString().ToUpper() == "SECTION") {
                    _section = true;
                }
                else if (col["COLUMN_NAME"].ToString().ToUpper() == "LABEL") {
                    _label = true;
                }
                else if (col["COLUMN_NAME"].ToString().ToUpper() == "VALUE") {
                    _value = true;
                }
            }

            // All four columns must exist to be valid
            return (_setupName && _section && _label && _value);

        }

        /// <summary>
        /// Determines if the property is a boolean property
        /// </summary>
        /// <param name="prop">Property to be checked</param>
        /// <param name="propType">The type of passthrough variable being examined</param>
        /// <returns>A boolean stating whether or not the property is a property of this type</returns>
        public static bool IsPropertyType(IDTSCustomProperty100 prop, string propType) {

            bool result = false;
            // It is a passThrough specific property type and it is set for passthrough
            if (string.Equals(prop.Name, propType) && string.Equals(prop.Value.ToString().ToUpper(), "TRUE")) {
                result = true;
            }
            return result;
        }

        #endregion

        #region Localization

        /// <summary>
        /// Gets the current assembly and initializes the localization resource manager
        /// </summary>
        /// <param name="type_">The data type of the object to retrieve the assembly</param>
        public void InitializeLocalizedResources(Type type_) {
            LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(type_);
        }

        /// <summary>
        /// Retrieves the string translation from localization resource tables.
        /// </summary>
        /// <param name="property_">A key value that references a string from the table</param>
        /// <returns>The output of the language translator based on the key value and culture</returns>
        public string GetLocalizedString(string property_) {
            if (LocalizedResources == null) {
                // Returns a visible marker text instead of throwing when
                // InitializeLocalizedResources has not been called.
                return "[LocalizedResources Not Initialized]";
            }
            try {
                return LocalizedResources.GetString(property_);
            }
            catch {
                return string.Format("[Resource String \"{0}\" Not Found]", property_);
            }
        }

        #endregion

        #region Field List Comparison

        /// <summary>
        /// Determines if the target field mapping differs from the source field mapping
        /// </summary>
        /// <param name="sourceList">The current field mapping</param>
        /// <param name="targetList">The field mapping to compare against</param>
        /// <returns>True if the mappings differ, false if they match or the source is empty</returns>
        public static bool CheckOutputListForChanges(Dictionary<string, string> sourceList, Dictionary<string, string> targetList) {
            // An empty source counts as unchanged whatever the target holds.
            if (sourceList.Count == 0) {
                return false;
            }
            if (sourceList.Count != targetList.Count) {
                return true;
            }

            // Every key of the target must be in the source
            foreach (KeyValuePair<string, string> _target in targetList) {
                if (!sourceList.ContainsKey(_target.Key)) {
                    return true;
                }
            }

            // Every value of the target must be in the source under the same key
            foreach (KeyValuePair<string, string> _target in targetList) {
                if (!string.Equals(sourceList[_target.Key], _target.Value)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if two fields in the list are mapped to the same value
        /// </summary>
        /// <param name="FieldList">The field mapping to examine</param>
        /// <param name="dupValue">The duplicated value</param>
        /// <param name="field1">The first field holding the duplicated value</param>
        /// <param name="field2">The later field holding the duplicated value</param>
        /// <returns>True if a duplicate was found</returns>
        public static bool HasDuplicateField(Dictionary<string, string> FieldList, ref string dupValue, ref string field1, ref string field2) {
            bool _result = false;
            List<string> _values = new List<string>();
            foreach (KeyValuePair<string, string> _field in FieldList) {
                // List.Contains makes this quadratic in the number of fields. Only the last
                // duplicate found is reported in the ref parameters.
                if (!_values.Contains(_field.Value)) {
                    _values.Add(_field.Value);
                }
                else {
                    dupValue = _field.Value;
                    field2 = _field.Key;
                    _result = true;

                    // Find the first field that holds the same value
                    foreach (KeyValuePair<string, string> _other in FieldList) {
                        // Finds the first key with the same value in enumeration order, which is
                        // the earlier holder of the duplicate.
                        if (_field.Value.Equals(_other.Value)) {
                            field1 = _other.Key;
                            break;
                        }
                    }
                }
            }
            return _result;
        }

        #endregion

        #region Helper Classes
        /// <summary>
        /// A helper class to assist the pasthrough of output columns that are usually not column-wise
        /// representable in the pipeline
        /// </summary>
        public class PassThroughColumn {

            /// <summary>
            /// Associated DataType with value we want to pass through
            /// </summary>
            public DataType DataType;
            /// <summary>
            /// Value read from the buffer to pass through to another row
            /// </summary>
            public Object Value;

            /// <summary>
            /// Constructors: Sets the DataType and Value with the buffer
            /// </summary>
            public PassThroughColumn() {
                DataType = DataType.DT_NULL;
                Value = null;
            }
            /// <summary>
            /// Constructors: Sets the DataType and Value with the buffer
            /// </summary>
            /// <param name="buffer_">The pipeline buffer containing the data in the given position</param>
            /// <param name="position_">The position of the cell in the record</param>
            public PassThroughColumn(PipelineBuffer buffer_, int position_) {

                // No column was allocated in the buffer
                if (position_ == -1) {
                    DataType = DataType.DT_NULL;
                    Value = null;
                    return;
                }

                // Determine the type of the column
                BufferColumn _bufCol = buffer_.GetColumnInfo(position_);

                // Value in the column is null
                if (buffer_.IsNull(position_)) {
                    DataType = DataType.DT_NULL;
                    Value = null;
                    return;
                }

                // Set the DataType
                DataType = _bufCol.DataType;

                // Read the corresponding value
                switch (DataType) {
                    case DataType.DT_NULL:
                        Value = null;
                        break;
                    case DataType.DT_BOOL:
                        Value = buffer_.GetBoolean(position_);
                        break;
                    case DataType.DT_BYTES:
                    case DataType.DT_IMAGE:
                        Value = (Byte[])buffer_.GetBytes(position_);
                        break;
                    case DataType.DT_NUMERIC:
                    case DataType.DT_DECIMAL:
                    case DataType.DT_CY:
                        Value = (Decimal)buffer_.GetDecimal(position_);
                        break;
                    case DataType.DT_DATE:
                    case DataType.DT_FILETIME:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                        // Every date type is held as a DateTime. The offset of
                        // DT_DBTIMESTAMPOFFSET is lost here.
                        Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer_, DataType, position_);
                        break;
                    case DataType.DT_GUID:
                        Value = (System.Guid)buffer_.GetGuid(position_);
                        break;
                    case DataType.DT_I1:
                        Value = (SByte)buffer_.GetSByte(position_);
                        break;
                    case DataType.DT_I2:
                        Value = (Int16)buffer_.GetInt16(position_);
                        break;
                    case DataType.DT_I4:
                        Value = (Int32)buffer_.GetInt32(position_);
                        break;
                    case DataType.DT_I8:
                        Value = (Int64)buffer_.GetInt64(position_);
                        break;
                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:
                        Value = (String)buffer_.GetString(position_);
                        break;
                    case DataType.DT_R4:
                        Value = (Single)buffer_.GetSingle(position_);
                        break;
                    case DataType.DT_R8:
                        Value = (Double)buffer_.GetDouble(position_);
                        break;
                    case DataType.DT_UI1:
                        Value = (Byte)buffer_.GetByte(position_);
                        break;
                    case DataType.DT_UI2:
                        Value = (UInt16)buffer_.GetUInt16(position_);
                        break;
                    case DataType.DT_UI4:
                        Value = (UInt32)buffer_.GetUInt32(position_);
                        break;
                    case DataType.DT_UI8:
                        Value = (UInt64)buffer_.GetUInt64(position_);
                        break;
                }
            }
            /// <summary>
            /// Constructors: Sets the DataType
            /// </summary>
            /// <param name="obj">Value assigned to the column</param>
            public PassThroughColumn(Object obj) {
                Value = obj;
                if (obj == null) {
                    DataType = DataType.DT_NULL;
                    return;
                }
                Type type = obj.GetType();
                if (type == typeof(Boolean)) {
                    DataType = DataType.DT_BOOL;
                }
                else if (type == typeof(SByte)) {
                    DataType = DataType.DT_I1;
                }
                else if (type == typeof(Int16)) {
                    DataType = DataType.DT_I2;
                }
                else if (type == typeof(Int32)) {
                    DataType = DataType.DT_I4;
                }
                else if (type == typeof(Int64)) {
                    DataType = DataType.DT_I8;
                }
                else if (type == typeof(Byte)) {
                    DataType = DataType.DT_UI1;
                }
                else if (type == typeof(UInt16)) {
                    DataType = DataType.DT_UI2;
                }
                else if (type == typeof(UInt32)) {
                    DataType = DataType.DT_UI4;
                }
                else if (type == typeof(UInt64)) {
                    DataType = DataType.DT_UI8;
                }
                else if (type == typeof(Decimal)) {
                    DataType = DataType.DT_DECIMAL;
                }
                else if (type == typeof(Single)) {
                    DataType = DataType.DT_R4;
                }
                else if (type == typeof(Double)) {
                    DataType = DataType.DT_R8;
                }
                else if (type == typeof(DateTime)) {
                    // DateTime maps to DT_DBDATE, which keeps only the date when written to a
                    // buffer.
                    DataType = DataType.DT_DBDATE;
                }
                else if (type == typeof(string)) {
                    // Every string maps to DT_NTEXT. Types not listed, such as Guid or byte[],
                    // leave DataType at its default value of the enum.
                    DataType = DataType.DT_NTEXT;
                }
            }
            /// <summary>
            /// Constructors: Sets the DataType
            /// </summary>
            /// <param name="obj">Value assigned to the column</param>
            /// <param name="dataType_">A builder or constructor approach to embed the datatype in the object</param>
            public PassThroughColumn(Object obj, DataType dataType_) {
                Value = obj;
                if (obj == null) {
                    DataType = DataType.DT_NULL;
                    return;
                }
                // The value is not checked against dataType_. A mismatch throws an
                // InvalidCastException in PassThroughData, which swallows it.
                DataType = dataType_;
            }
            /// <summary>
            /// Sets the buffer contents as specified by the DataType
            /// </summary>
            /// <param name="buffer_">The pipeline buffer to place the data into</param>
            /// <param name="position_">The column position in the record to place the data</param>
            public void PassThroughData(PipelineBuffer buffer_, int position_) {

                // No column was allocated in the buffer
                try {
                    // A negative position writes nothing. Any cast or setter error below is
                    // swallowed, leaving the output cell unset.
                    if (position_ >= 0) {
                        switch (DataType) {
                            case DataType.DT_BOOL:
                                buffer_.SetBoolean(position_, (Boolean)Value);
                                break;
                            case DataType.DT_BYTES:
                            case DataType.DT_IMAGE:
                                buffer_.SetBytes(position_, (Byte[])Value);
                                break;
                            case DataType.DT_NUMERIC:
                            case DataType.DT_DECIMAL:
                            case DataType.DT_CY:
                                buffer_.SetDecimal(position_, (Decimal)Value);
                                break;
                            case DataType.DT_DATE:
                            case DataType.DT_FILETIME:
                            case DataType.DT_DBDATE:
                            case DataType.DT_DBTIME:
                            case DataType.DT_DBTIMESTAMP:
                            case DataType.DT_DBTIME2:
                            case DataType.DT_DBTIMESTAMP2:
                            case DataType.DT_DBTIMESTAMPOFFSET:
                                MDSSISDataStore.PutDateTimeIntoBuffer(buffer_, DataType, position_, (DateTime)Value);
                                break;
                            case DataType.DT_GUID:
                                buffer_.SetGuid(position_, (Guid)Value);
                                break;
                            case DataType.DT_I1:
                                buffer_.SetSByte(position_, (SByte)Value);
                                break;
                            case DataType.DT_I2:
                                buffer_.SetInt16(position_, (Int16)Value);
                                break;
                            case DataType.DT_I4:
                                buffer_.SetInt32(position_, (Int32)Value);
                                break;
                            case DataType.DT_I8:
                                buffer_.SetInt64(position_, (Int64)Value);
                                break;
                            case DataType.DT_STR:
                            case DataType.DT_WSTR:
                            case DataType.DT_TEXT:
                            case DataType.DT_NTEXT:
                                buffer_.SetString(position_, (String)Value);
                                break;
                            case DataType.DT_NULL:
                                buffer_.SetNull(position_);
                                break;
                            case DataType.DT_R4:
                                buffer_.SetSingle(position_, (Single)Value);
                                break;
                            case DataType.DT_R8:
                                buffer_.SetDouble(position_, (Double)Value);
                                break;
                            case DataType.DT_UI1:
                                buffer_.SetByte(position_, (Byte)Value);
                                break;
                            case DataType.DT_UI2:
                                buffer_.SetUInt16(position_, (UInt16)Value);
                                break;
                            case DataType.DT_UI4:
                                buffer_.SetUInt32(position_, (UInt32)Value);
                                break;
                            case DataType.DT_UI8:
                                buffer_.SetUInt64(position_, (UInt64)Value);
                                break;
                        }
                    }
                }
                catch {
                    return;
                }
            }
            /// <summary>
            /// Writes the object out to a stream
            /// </summary>
            /// <param name="binaryWriter_">The stream in which to write the object</param>
            public void Write(BinaryWriter binaryWriter_) {
                // Format: the type as an Int32, then the value. Read expects exactly this order,
                // so both switches must change together.
                binaryWriter_.Write((int)DataType);
                switch (DataType) {
                    case DataType.DT_BOOL:
                        binaryWriter_.Write((Boolean)Value);
                        break;
                    case DataType.DT_BYTES:
                    case DataType.DT_IMAGE:
                        // Byte arrays carry their length first so Read knows how many bytes to
                        // take.
                        binaryWriter_.Write(((Byte[])Value).Length);
                        binaryWriter_.Write((Byte[])Value);
                        break;
                    case DataType.DT_NUMERIC:
                    case DataType.DT_DECIMAL:
                    case DataType.DT_CY:
                        binaryWriter_.Write((Decimal)Value);
                        break;
                    case DataType.DT_DATE:
                    case DataType.DT_FILETIME:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                        // Only the ticks are written, so Kind and any offset do not survive the
                        // round trip.
                        binaryWriter_.Write(((DateTime)Value).Ticks);
                        break;
                    case DataType.DT_GUID:
                        binaryWriter_.Write(((Guid)Value).ToByteArray());
                        break;
                    case DataType.DT_I1:
                        binaryWriter_.Write((SByte)Value);
                        break;
                    case DataType.DT_I2:
                        binaryWriter_.Write((Int16)Value);
                        break;
                    case DataType.DT_I4:
                        binaryWriter_.Write((Int32)Value);
                        break;
                    case DataType.DT_I8:
                        binaryWriter_.Write((Int64)Value);
                        break;
                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:
                        // BinaryWriter writes a string with its length prefix, and ReadString
                        // reads it back. A null string throws.
                        binaryWriter_.Write((String)Value);
                        break;
                    case DataType.DT_NULL:
                        break;
                    case DataType.DT_R4:
                        binaryWriter_.Write((Single)Value);
                        break;
                    case DataType.DT_R8:
                        binaryWriter_.Write((Double)Value);
                        break;
                    case DataType.DT_UI1:
                        binaryWriter_.Write((Byte)Value);
                        break;
                    case DataType.DT_UI2:
                        binaryWriter_.Write((UInt16)Value);
                        break;
                    case DataType.DT_UI4:
                        binaryWriter_.Write((UInt32)Value);
                        break;
                    case DataType.DT_UI8:
                        binaryWriter_.Write((UInt64)Value);
                        break;
                }
            }
            /// <summary>
            /// Reads the data for this object from a stream
            /// </summary>
            /// <param name="binaryReader_">The stream to read the data from</param>
            public void Read(BinaryReader binaryReader_) {
                DataType = (DataType)binaryReader_.ReadInt32();
                switch (DataType) {
                    case DataType.DT_BOOL:
                        Value = (Boolean)binaryReader_.ReadBoolean();
                        break;
                    case DataType.DT_BYTES:
                    case DataType.DT_IMAGE:
                        // The length prefix is read first, then that many bytes. A truncated
                        // stream gives a shorter array, not an exception.
                        Value = (Byte[])binaryReader_.ReadBytes(binaryReader_.ReadInt32());
                        break;
                    case DataType.DT_NUMERIC:
                    case DataType.DT_DECIMAL:
                    case DataType.DT_CY:
                        Value = (Decimal)binaryReader_.ReadDecimal();
                        break;
                    case DataType.DT_DATE:
                    case DataType.DT_FILETIME:
                    case DataType.DT_DBDATE:
                    case DataType.DT_DBTIME:
                    case DataType.DT_DBTIMESTAMP:
                    case DataType.DT_DBTIME2:
                    case DataType.DT_DBTIMESTAMP2:
                    case DataType.DT_DBTIMESTAMPOFFSET:
                        // Rebuilt from ticks with Kind Unspecified.
                        Value = (DateTime)(new DateTime(binaryReader_.ReadInt64()));
                        break;
                    case DataType.DT_GUID:
                        // A Guid is always 16 bytes, matching ToByteArray in Write.
                        Value = (Guid)(new Guid(binaryReader_.ReadBytes(16)));
                        break;
                    case DataType.DT_I1:
                        Value = (SByte)binaryReader_.ReadSByte();
                        break;
                    case DataType.DT_I2:
                        Value = (Int16)binaryReader_.ReadInt16();
                        break;
                    case DataType.DT_I4:
                        Value = (Int32)binaryReader_.ReadInt32();
                        break;
                    case DataType.DT_I8:
                        Value = (Int64)binaryReader_.ReadInt64();
                        break;
                    case DataType.DT_STR:
                    case DataType.DT_WSTR:
                    case DataType.DT_TEXT:
                    case DataType.DT_NTEXT:
                        Value = (String)binaryReader_.ReadString();
                        break;
                    case DataType.DT_NULL:
                        Value = null;
                        break;
                    case DataType.DT_R4:
                        Value = (Single)binaryReader_.ReadSingle();
                        break;
                    case DataType.DT_R8:
                        Value = (Double)binaryReader_.ReadDouble();
                        break;
                    case DataType.DT_UI1:
                        Value = (Byte)binaryReader_.ReadByte();
                        break;
                    case DataType.DT_UI2:
                        Value = (UInt16)binaryReader_.ReadUInt16();
                        break;
                    case DataType.DT_UI4:
                        Value = (UInt32)binaryReader_.ReadUInt32();
                        break;
                    case DataType.DT_UI8:
                        Value = (UInt64)binaryReader_.ReadUInt64();
                        break;
                }
            }
        }

        /// <summary>
        /// Double function is used for setting numeric values of a buffer
        /// </summary>
        /// <returns>The double representation of the value retrieved from another object</returns>
        protected delegate double NumericBufferFunction();

        /// <summary>
        /// String function is used for setting numeric values of a buffer
        /// </summary>
        /// <returns>The string representation of the value retrieved from another object</returns>
        protected delegate string StringBufferFunction();
        #endregion
    }
}
