/*
 * Stores component settings as label/value pairs in one of two places: child elements of an XML
 * section, or rows of a four-column OleDb table keyed by setup, section and label. It also builds
 * SSIS output columns and custom properties from input column metadata. Every scalar and array
 * reader goes through GetStringFromXml or GetStringFromDSN, parses the text, and falls back to a
 * caller-supplied default when parsing fails. Arrays and output-field definitions are stored as
 * comma-separated strings, the same shape that ArrayToString and the Save*Fields methods write.
 * Writers only append elements or insert rows, so a DSN save relies on CreateDSNSource first
 * deleting the setup's old rows.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Runtime.Design;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;
namespace QuadeVik
{
    //
    // This class stores and loads data from the components XML form or DSN tables
    //
	public abstract partial class MDSSISDataStore
	{
        //
        // Protected global methods
        //
		protected void CreateNewOutputColumn(IDTSInput100 input_, IDTSOutput100 output_,
			IDTSDesigntimeComponent100 designtimeComponent_, int pos_, string propertyName_, string label_, string source_, string target_)
		{
			// Reuses or creates an output column named target_ and sets propertyName_ to label_ on
			// it. A new column copies its data type, length, precision, scale and code page from
			// the input column named source_. If no input column matches source_, nothing is
			// created and no property is set.
			IDTSOutputColumn100 outCol = null;

			// Copy field definition from input
			if (OutputColumnExists(target_.Trim(), output_, ref outCol))
			{
				// An existing column keeps its current data type and only its custom property is
				// refreshed, so calling this again does not create duplicate columns.
				SetCustomProperty(outCol.CustomPropertyCollection, propertyName_, label_);
				return;
			}

			// The first input column whose name matches the trimmed source name wins; the
			// comparison ignores case.
			foreach (IDTSInputColumn100 inCol in input_.InputColumnCollection)
			{
				if (string.Compare(inCol.Name, source_.Trim(), true) == 0)
				{
					// The column is inserted at pos_ under the untrimmed target_, while the
					// existence check above used the trimmed name, so spaces around target_ become
					// part of the new column's name.
					outCol = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, target_, "");
					// Copying all five type attributes keeps the new output column's definition
					// identical to the input column it mirrors.
					outCol.SetDataTypeProperties(inCol.DataType, inCol.Length, inCol.Precision, inCol.Scale, inCol.CodePage);
					SetCustomProperty(outCol.CustomPropertyCollection, propertyName_, label_);
					return;
				}
			}
		}

		protected void CreateNewOutputColumn(IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_, 
			int pos_, string propertyName_, string label_, IDTSInputColumn100 inputCol_)
		{
			// Works like the overload above, except that the input column is already known. Its
			// name is used as both source and target, so a column is always either reused or
			// created.
			IDTSOutputColumn100 outCol = null;

			// Copy field definition from input
			if (OutputColumnExists(inputCol_.Name, output_, ref outCol))
                SetCustomProperty(outCol.CustomPropertyCollection, propertyName_, label_);
            else
            {
                // The new column takes the input column's exact name and type attributes and is
                // placed at position pos_.
                outCol = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, inputCol_.Name, "");
                outCol.SetDataTypeProperties(inputCol_.DataType, inputCol_.Length, inputCol_.Precision, inputCol_.Scale, inputCol_.CodePage);
                SetCustomProperty(outCol.CustomPropertyCollection, propertyName_, label_);
            }
        }

		/// <summary>
		/// Searches by name, ignoring case. On a hit, outColumn_ receives the column; on a miss it
		/// keeps whatever the caller passed, which is why callers set it to null first.
		/// </summary>
		protected bool OutputColumnExists(string fieldName_, IDTSOutput100 output_, ref IDTSOutputColumn100 outColumn_)
		{
			foreach (IDTSOutputColumn100 outCol in output_.OutputColumnCollection)
			{
				if (String.Compare(outCol.Name, fieldName_, true) == 0)
				{
					outColumn_ = outCol;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Uses an exact, case-sensitive comparison, unlike OutputColumnExists, so "Mode" and
		/// "mode" count as different properties.
		/// </summary>
		protected static bool IsCustomProperty(IDTSCustomPropertyCollection100 properties_, string label_)
		{
			foreach (IDTSCustomProperty100 prop in properties_)
			{
				if (prop.Name == label_)
					return true;
			}
			return false;
		}

		public static void ClearCustomProperties(IDTSCustomPropertyCollection100 PropertyCollection)
		{
            // Names are collected first and removed in a second pass, because removing entries
            // from the collection while enumerating it would disturb the enumeration.
            List<string> customPropertyNames = new List<string>();
			foreach(IDTSCustomProperty100 property in PropertyCollection)
			{
				// UserComponentTypeName is the only property kept out of the removal list.
				if(property.Name != "UserComponentTypeName")
				{
                    customPropertyNames.Add(property.Name);
				}
			}
            foreach(string customPropertyName in customPropertyNames)
            {
                ClearCustomPropertiesByIndex(PropertyCollection, customPropertyName);
            }
		}
		
		public static void ClearCustomPropertiesByIndex(IDTSCustomPropertyCollection100 properties, string index)
		{
			// A property is removed only when GetStringPropertyFromMetaData returns something
			// other than the empty default passed to it; a property it reports as empty stays in
			// the collection.
			if (GetStringPropertyFromMetaData(properties, index, "") != "")
				properties.RemoveObjectByIndex(index);
		}

		public static void SetCustomProperty(IDTSCustomPropertyCollection100 properties_, string label_, string value_)
		{
			// Creates the property on first use, so callers can set a value without checking
			// first; the indexer below then finds it by the same name.
			if (!IsCustomProperty(properties_, label_))
				properties_.New().Name = label_;
			properties_[label_].Value = value_;
		}


        /// <summary>
        /// Joins the values with commas and no spaces, using each element's ToString. For example,
        /// {3, 7, 9} becomes "3,7,9" and an empty array becomes an empty string. The Get*sFromXml
        /// and Get*sFromDSN readers split this format back apart.
        /// </summary>
        public static string ArrayToString<TInput>(TInput[] values_)
        {
            string result = "";
            for (int pos = 0; pos < values_.Length; pos++)
                result += String.Format("{0}{1}", (pos > 0 ? "," : ""), values_[pos].ToString());
            return result;
        }

		/// <summary>
		/// Clamps string lengths: DT_STR to 1..8000 and DT_WSTR to 1..4000. For example, 9000
		/// becomes 8000 and 0 becomes 1. Every other type gets 0.
		/// </summary>
		protected static int AdjustLength(DataType dataType_, int size_)
        {
            if (dataType_ == DataType.DT_STR)
                return Math.Max(Math.Min(size_, 8000), 1);
            else if (dataType_ == DataType.DT_WSTR)
                return Math.Max(Math.Min(size_, 4000), 1);
            return 0;
        }

        /// <summary>
        /// Clamps DT_NUMERIC precision to 1..38, so 50 becomes 38; every other type gets 0.
        /// </summary>
        protected static int AdjustPrecision(DataType dataType_, int precision_)
        {
            if (dataType_ == DataType.DT_NUMERIC)
                return Math.Max(Math.Min(precision_, 38), 1);
            return 0;
        }

        /// <summary>
        /// For DT_NUMERIC the scale is half the argument, truncated and then clamped to 1..28.
        /// Precision 18 gives 9, precision 1 gives 0 and then 1, and precision 60 gives 30 and then
        /// 28. DT_DECIMAL returns the argument unchanged, and every other type gets 0.
        /// </summary>
        protected static int AdjustScale(DataType dataType_, int precision_)
        {
            if (dataType_ == DataType.DT_NUMERIC)
                return Math.Max(Math.Min((int)(precision_ / 2), 28), 1);
            else if (dataType_ == DataType.DT_DECIMAL)
                return precision_;
            return 0;
        }

        /// <summary>
        /// Only DT_STR and DT_TEXT keep the given code page; every other type gets 0.
        /// </summary>
        protected static int AdjustCodePage(DataType dataType_, int codePage_)
        {
            if (dataType_ == DataType.DT_STR || dataType_ == DataType.DT_TEXT)
                return codePage_;
            return 0;
        }

        //
        // XML Loading functions
        //
		public virtual bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
		{
			// The base implementation reads nothing and reports success unless a derived class
			// overrides it.
			return true;
		}

        public virtual bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
        {
            // The base implementation writes nothing and reports success unless a derived class
            // overrides it.
            return true;
        }

        protected void LoadInputFieldsFromXml(XmlElement section_, InputField[] inputFields_, string[] fieldLabels_)
        {
            // fieldLabels_ runs parallel to inputFields_ and must be at least as long. A missing
            // element keeps the field's current name, because that name is passed in as the
            // default.
            for (int i = 0; i < inputFields_.Length; i++)
                inputFields_[i].FieldName = GetStringFromXml(section_, fieldLabels_[i], inputFields_[i].FieldName);
        }

        protected void LoadOutputFieldsFromXml(XmlElement section_, OutputField[] outputFields_, string[] fieldLabels_)
        {
            for (int i = 0; i < outputFields_.Length; i++)
            {
                try
                {
                    // Each value has the form "name,type,size", for example
                    // "Amount,DT_NUMERIC,18". A missing element reads as an empty string, and
                    // splitting that still yields one empty item, so the field name is overwritten
                    // with an empty string.
                    string[] values = GetStringFromXml(section_, fieldLabels_[i], "").Split(',');
                    if (values.Length > 0)
                        outputFields_[i].FieldName = values[0];
                    if (values.Length > 1)
                        outputFields_[i].DataType = (DataType)Enum.Parse(typeof(DataType), values[1]);
                    if (values.Length > 2)
                        outputFields_[i].Size = Int32.Parse(values[2]);
                }
                catch
                {
                }
            }
        }

        protected void LoadPassThroughFieldsFromXml(XmlElement section_, string tag_, ref InputField[] inputFields_)
        {
            XmlNodeList list = section_.GetElementsByTagName(tag_);
            // The array is rebuilt on every call, with one InputField per matching element in
            // document order. GetElementsByTagName searches all descendants, and when nothing
            // matches the result is an empty array.
            inputFields_ = new InputField[list.Count];
            for (int i = 0; i < list.Count; i++)
                inputFields_[i] = new InputField(list[i].InnerText);
        }


        protected void SaveInputFieldsToXml(XmlDocument xmlDoc_, XmlElement section_, InputField[] inputFields_, string[] fieldLabels_)
		{
			// Special fields and blank names are skipped and get no element, so a later load
			// leaves those fields as they are.
			for (int i = 0; i < inputFields_.Length; i++)
				if (!inputFields_[i].Special && inputFields_[i].FieldName != null && inputFields_[i].FieldName.Trim() != "")
					SetStringInXml(xmlDoc_, section_, fieldLabels_[i], inputFields_[i].FieldName);
		}

		protected void SaveOutputFieldsToXml(XmlDocument xmlDoc_, XmlElement section_, OutputField[] outputFields_, string[] fieldLabels_)
		{
			// Writes "name,type,size" using the enum member's name, for example
			// "Amount,DT_NUMERIC,18", which is exactly the format LoadOutputFieldsFromXml splits.
			for (int i = 0; i < outputFields_.Length; i++)
				if (!outputFields_[i].Special && outputFields_[i].FieldName != null && outputFields_[i].FieldName.Trim() != "")
					SetStringInXml(xmlDoc_, section_, fieldLabels_[i], 
						String.Format("{0},{1},{2}", outputFields_[i].FieldName, outputFields_[i].DataType.ToString(), outputFields_[i].Size));
		}

        protected void SavePassThroughFieldsToXml(XmlDocument xmlDoc_, XmlElement section_, string tag_, InputField[] inputFields_)
        {
            // Each kept pass-through field becomes its own element under the same tag, and
            // LoadPassThroughFieldsFromXml collects those elements back into an array.
            for (int i = 0; i < inputFields_.Length; i++)
                if (!inputFields_[i].Special && inputFields_[i].FieldName != null && inputFields_[i].FieldName.Trim() != "")
                    SetStringInXml(xmlDoc_, section_, tag_, inputFields_[i].FieldName);
        }

		/// <summary>
		/// Returns the untrimmed inner text of the first descendant named label_. If there is no
		/// such element, or the lookup throws, defaultValue_ is returned. Because writers append, a
		/// section saved twice is read from its first copy.
		/// </summary>
		public string GetStringFromXml(XmlElement section_, string label_, string defaultValue_)
		{
			string value = defaultValue_;
			try
			{
				XmlNodeList list = section_.GetElementsByTagName(label_);
				if (list.Count > 0)
					value = list[0].InnerText;
			}
			catch
			{
			}
			return value;
		}

        protected int GetIntFromXml(XmlElement section_, string label_, int defaultValue_)
        {
            // A missing element gives an empty string, which fails Int32.Parse, so defaultValue_
            // is returned.
            string value = GetStringFromXml(section_, label_, "");
            try
            {
                return Int32.Parse(value);
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected double GetDoubleFromXml(XmlElement section_, string label_, double defaultValue_)
        {
            string value = GetStringFromXml(section_, label_, "");
            try
            {
                // Double.Parse reads the text using the current thread culture.
                return Double.Parse(value);
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected bool GetBoolFromXml(XmlElement section_, string label_, bool defaultValue_)
        {
            string value = GetStringFromXml(section_, label_, "");
            // Accepts TRUE or FALSE in any case, without trimming. Anything else, including a
            // missing element, returns defaultValue_.
            if (value.ToUpper() == "TRUE")
                return true;
            else if (value.ToUpper() == "FALSE")
                return false;
            return defaultValue_;
        }

        protected int GetEnumerationFromXml(XmlElement section_, string label_, Type enumerator_, int defaultValue_)
        {
            string value = GetStringFromXml(section_, label_, "");
            try
            {
                // Enum.Parse accepts case-sensitive member names or numeric text, and it fails on
                // an empty string. The unboxing cast to int succeeds only for int-backed enums;
                // any failure returns defaultValue_.
                return (int)Enum.Parse(enumerator_, value);
            }
            catch
            {
            }
            return defaultValue_;
        }


        protected string[] GetStringsFromXml(XmlElement section_, string label_, int arraySize_, string[] defaultValue_)
        {
            try
            {
                // A missing element becomes an empty string that splits into one empty item. With
                // arraySize_ 0 this returns {""} rather than defaultValue_, since nothing in the
                // string case can throw once the text has been read.
                string[] values = GetStringFromXml(section_, label_, "").Split(',');
                string[] result;
                // A positive arraySize_ fixes the result length: "a,b" with size 3 gives
                // {"a","b",null}, and "a,b,c,d" with size 2 gives {"a","b"}. A size of zero or
                // less makes the result as long as the number of values.
                if (arraySize_ > 0)
                    result = new string[arraySize_];
                else
                    result = new string[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                    result[i] = values[i];
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected int[] GetIntsFromXml(XmlElement section_, string label_, int arraySize_, int[] defaultValue_)
        {
            try
            {
                // If any item fails Int32.Parse, including the single empty item from a missing
                // element, the whole array is discarded and defaultValue_ is returned. Slots
                // beyond the stored values stay 0, so "4,5" with size 3 gives {4,5,0}.
                string[] values = GetStringFromXml(section_, label_, "").Split(',');
                int[] result;
                if (arraySize_ > 0)
                    result = new int[arraySize_];
                else
                    result = new int[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                    result[i] = Int32.Parse(values[i]);
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected double[] GetDoublesFromXml(XmlElement section_, string label_, int arraySize_, double[] defaultValue_)
        {
            try
            {
                // Follows the same pattern as GetIntsFromXml, parsing each item with Double.Parse
                // in the current culture; unfilled slots stay 0.
                string[] values = GetStringFromXml(section_, label_, "").Split(',');
                double[] result;
                if (arraySize_ > 0)
                    result = new double[arraySize_];
                else
                    result = new double[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                    result[i] = Double.Parse(values[i]);
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected bool[] GetBoolsFromXml(XmlElement section_, string label_, int arraySize_, bool[] defaultValue_)
        {
            try
            {
                // bool.Parse accepts True or False in any case, so the output of ArrayToString for
                // a bool array reads back correctly. An unparsable item returns defaultValue_, and
                // unfilled slots stay false.
                string[] values = GetStringFromXml(section_, label_, "").Split(',');
                bool[] result;
                if (arraySize_ > 0)
                    result = new bool[arraySize_];
                else
                    result = new bool[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                    result[i] = bool.Parse(values[i]);
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected TOutput[] GetEnumerationsFromXml<TOutput>(XmlElement section_, string label_, int arraySize_, TOutput[] defaultValue_)
        {
            try
            {
                // Enum.Parse throws when TOutput is not an enum or an item is not one of its
                // members, and either way defaultValue_ is returned. Unfilled slots hold
                // default(TOutput).
                string[] values = GetStringFromXml(section_, label_, "").Split(',');
                TOutput[] result;
                if (arraySize_ > 0)
                    result = new TOutput[arraySize_];
                else
                    result = new TOutput[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                {
                    result[i] = (TOutput)Enum.Parse(typeof(TOutput), values[i]);
                }
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

		public static void SetStringInXml(XmlDocument xmlDoc_, XmlElement element_, string label_, string value_)
		{
			// Always appends a new child element and never replaces an existing one, so saving a
			// label twice leaves two copies, and readers see the first. CreateElement throws on a
			// label that is not a valid XML name, and nothing here catches that.
			XmlElement extension = xmlDoc_.CreateElement(label_);
			extension.InnerText = value_;
			element_.AppendChild(extension);
        }


        //
        // DSN data soource loading functions
        //
        public virtual bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
		{
			// The base implementation reads nothing and reports success unless a derived class
			// overrides it.
			return true;
		}

        public virtual bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
        {
            // The base implementation writes nothing and reports success unless a derived class
            // overrides it.
            return true;
        }

        protected void LoadInputFieldsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, InputField[] inputFields_, string[] fieldLabels_)
        {
            // Mirrors LoadInputFieldsFromXml: a label with no row keeps the field's current name.
            for (int i = 0; i < inputFields_.Length; i++)
                inputFields_[i].FieldName = GetStringFromDSN(connection_, table_, setup_, section_, fieldLabels_[i], inputFields_[i].FieldName);
        }

        protected void LoadOutputFieldsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, OutputField[] outputFields_, string[] fieldLabels_)
        {
            for (int i = 0; i < outputFields_.Length; i++)
            {
                try
                {
                    // Parses "name,type,size" the same way as the XML reader. A label with no row
                    // splits into one empty item and clears the field name. Because the lookup is
                    // inside the try, a database error, like a parse failure, skips only the rest
                    // of that field.
                    string[] values = GetStringFromDSN(connection_, table_, setup_, section_, fieldLabels_[i], "").Split(',');
                    if (values.Length > 0)
                        outputFields_[i].FieldName = values[0];
                    if (values.Length > 1)
                        outputFields_[i].DataType = (DataType)Enum.Parse(typeof(DataType), values[1]);
                    if (values.Length > 2)
                        outputFields_[i].Size = Int32.Parse(values[2]);
                }
                catch
                {
                }
            }
        }

        protected void LoadPassThroughFieldsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, ref InputField[] inputFields_)
        {
            int rows = 0;
            // The row count is read first so the array can be sized before the values are fetched.
            // The table name is wrapped in double quotes with any embedded quotes doubled. Values
            // go through positional ? parameters, which OleDb binds by order, so the three
            // AddWithValue calls must stay in placeholder order.
            OleDbCommand countCommand = new OleDbCommand(String.Format("SELECT COUNT(*) AS Cnt FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                    table_.Replace("\"", "\"\"")), connection_);
            countCommand.Parameters.AddWithValue("@SetupName", setup_);
            countCommand.Parameters.AddWithValue("@Section", section_);
            countCommand.Parameters.AddWithValue("@Label", label_);
            // The count reader is closed before the second query opens its own reader on the same
            // connection.
            OleDbDataReader reader = countCommand.ExecuteReader();
            if (reader.Read())
                rows = reader.GetInt32(0);
            reader.Close();

            // With no rows, the array is left exactly as the caller passed it, whereas the XML
            // loader replaces it with an empty array.
            if (rows > 0)
            {
                inputFields_ = new InputField[rows];
                OleDbCommand fieldsCommand = new OleDbCommand(String.Format("SELECT VALUE FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                    table_.Replace("\"", "\"\"")), connection_);
                fieldsCommand.Parameters.AddWithValue("@SetupName", setup_);
                fieldsCommand.Parameters.AddWithValue("@Section", section_);
                fieldsCommand.Parameters.AddWithValue("@Label", label_);
                OleDbDataReader fieldsReader = fieldsCommand.ExecuteReader();
                int i = 0;
                // The i < rows guard stops writes past the end if more rows arrive than were
                // counted; if fewer arrive, the remaining slots stay unset. Values are trimmed
                // because CHAR columns come back space-padded. The query has no ORDER BY, so rows
                // come in whatever order the provider returns them.
                while (fieldsReader.Read() && i < rows)
                    inputFields_[i++] = new InputField(fieldsReader.GetString(0).Trim());
                fieldsReader.Close();
            }
        }

        protected void SaveInputFieldsToDSN(OleDbConnection connection_, string table_, string setup_, string section_, InputField[] inputFields_, string[] fieldLabels_)
        {
            // Uses the same skipping rule as the XML writer, and each kept field inserts one row.
            for (int i = 0; i < inputFields_.Length; i++)
                if (!inputFields_[i].Special && inputFields_[i].FieldName != null && inputFields_[i].FieldName.Trim() != "")
                    SetStringInDSN(connection_, table_, setup_, section_, fieldLabels_[i], inputFields_[i].FieldName);
        }

        protected void SaveOutputFieldsToDSN(OleDbConnection connection_, string table_, string setup_, string section_, OutputField[] outputFields_, string[] fieldLabels_)
        {
            // Stores "name,type,size" in the VALUE column, for example "Amount,DT_NUMERIC,18".
            for (int i = 0; i < outputFields_.Length; i++)
                if (!outputFields_[i].Special && outputFields_[i].FieldName != null && outputFields_[i].FieldName.Trim() != "")
                    SetStringInDSN(connection_, table_, setup_, section_, fieldLabels_[i], 
                        String.Format("{0},{1},{2}", outputFields_[i].FieldName, outputFields_[i].DataType.ToString(), outputFields_[i].Size));
        }

        protected void SavePassThroughFieldsToDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, InputField[] inputFields_)
        {
            // Each kept pass-through field inserts a separate row under the same label, which is
            // how LoadPassThroughFieldsFromDSN later finds several values.
            for (int i = 0; i < inputFields_.Length; i++)
                if (!inputFields_[i].Special && inputFields_[i].FieldName != null && inputFields_[i].FieldName.Trim() != "")
                    SetStringInDSN(connection_, table_, setup_, section_, label_, inputFields_[i].FieldName);
        }

        /// <summary>
        /// Reads the VALUE of the first matching row, trimmed of CHAR padding, and returns
        /// defaultValue_ when no row matches. Unlike the XML reader, there is no catch, so database
        /// errors reach the caller.
        /// </summary>
        protected string GetStringFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, string defaultValue_)
        {
            string value = defaultValue_;
            OleDbCommand command = new OleDbCommand(String.Format("SELECT VALUE FROM \"{0}\" WHERE SETUPNAME=? AND SECTION=? AND LABEL=?",
                table_.Replace("\"", "\"\"")), connection_);
            command.Parameters.AddWithValue("@SetupName", setup_);
            command.Parameters.AddWithValue("@Section", section_);
            command.Parameters.AddWithValue("@Label", label_);
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.Read())
                value = reader.GetString(0).Trim();
            reader.Close();
            return value;
        }

        protected int GetIntFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int defaultValue_)
        {
            // The lookup sits outside the try, so a database error propagates and only a parse
            // failure falls back to defaultValue_. The array readers below wrap the lookup and
            // return their default on any error.
            string value = GetStringFromDSN(connection_, table_, setup_, section_, label_, "");
            try
            {
                return Int32.Parse(value);
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected double GetDoubleFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, double defaultValue_)
        {
            // Follows the same pattern as GetIntFromDSN, parsing with Double.Parse in the current
            // culture; database errors still propagate.
            string value = GetStringFromDSN(connection_, table_, setup_, section_, label_, "");
            try
            {
                return Double.Parse(value);
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected bool GetBoolFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, bool defaultValue_)
        {
            // Accepts TRUE or FALSE in any case, as GetBoolFromXml does; padding has already been
            // trimmed by GetStringFromDSN.
            string value = GetStringFromDSN(connection_, table_, setup_, section_, label_, "");
            if (value.ToUpper() == "TRUE")
                return true;
            else if (value.ToUpper() == "FALSE")
                return false;
            return defaultValue_;
        }

        protected int GetEnumerationFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, Type enumerator_, int defaultValue_)
        {
            string value = GetStringFromDSN(connection_, table_, setup_, section_, label_, "");
            try
            {
                // Follows the same rules as GetEnumerationFromXml: case-sensitive names or numeric
                // text, int-backed enums only, and the default on failure.
                return (int)Enum.Parse(enumerator_, value);
            }
            catch
            {
            }
            return defaultValue_;
        }


        protected string[] GetStringsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, string[] defaultValue_)
        {
            try
            {
                // Because the lookup is inside the try, a database error here also returns
                // defaultValue_. Sizing and padding follow GetStringsFromXml, and a missing row
                // still yields {""} when arraySize_ is 0.
                string[] values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                string[] result;
                if (arraySize_ > 0)
                    result = new string[arraySize_];
                else
                    result = new string[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                    result[i] = values[i];
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected int[] GetIntsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, int[] defaultValue_)
        {
            try
            {
                // Works as GetIntsFromXml does: a bad item or a missing row returns defaultValue_,
                // and unfilled slots stay 0.
                string[] values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                int[] result;
                if (arraySize_ > 0)
                    result = new int[arraySize_];
                else
                    result = new int[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                    result[i] = Int32.Parse(values[i]);
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected double[] GetDoublesFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, double[] defaultValue_)
        {
            try
            {
                // Works as GetDoublesFromXml does, parsing in the current culture; a bad item,
                // missing row or database error returns defaultValue_.
                string[] values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                double[] result;
                if (arraySize_ > 0)
                    result = new double[arraySize_];
                else
                    result = new double[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                    result[i] = Double.Parse(values[i]);
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected bool[] GetBoolsFromDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, bool[] defaultValue_)
        {
            try
            {
                // Works as GetBoolsFromXml does: any case of True or False is accepted, and a bad
                // item or missing row returns defaultValue_.
                string[] values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                bool[] result;
                if (arraySize_ > 0)
                    result = new bool[arraySize_];
                else
                    result = new bool[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                    result[i] = bool.Parse(values[i]);
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

        protected TOutput[] GetEnumerationsFromDSN<TOutput>(OleDbConnection connection_, string table_, string setup_, string section_, string label_, int arraySize_, TOutput[] defaultValue_)
        {
            try
            {
                // Works as GetEnumerationsFromXml does: a non-enum TOutput, an unknown member or a
                // missing row returns defaultValue_.
                string[] values = GetStringFromDSN(connection_, table_, setup_, section_, label_, "").Split(',');
                TOutput[] result;
                if (arraySize_ > 0)
                    result = new TOutput[arraySize_];
                else
                    result = new TOutput[values.Length];
                for (int i = 0; i < result.Length && i < values.Length; i++)
                {
                    result[i] = (TOutput)Enum.Parse(typeof(TOutput), values[i]);
                }
                return result;
            }
            catch
            {
            }
            return defaultValue_;
        }

		protected void SetStringInDSN(OleDbConnection connection_, string table_, string setup_, string section_, string label_, string value_)
		{
			// Always inserts a new row and never updates one, so repeated saves of the same label
			// add duplicate rows unless CreateDSNSource has deleted the setup's rows first. The
			// four parameters must stay in the column order of the VALUES list.
			OleDbCommand command = new OleDbCommand(string.Format("INSERT INTO \"{0}\" (SETUPNAME, SECTION, LABEL, VALUE) VALUES (?, ?, ?, ?)", 
				table_.Replace("\"", "\"\"")), connection_);
			command.Parameters.AddWithValue("@SetupName", setup_);
			command.Parameters.AddWithValue("@Section", section_);
			command.Parameters.AddWithValue("@Label", label_);
			command.Parameters.AddWithValue("@Value", value_);
			command.ExecuteNonQuery();
        }

        /// <summary>
        /// Opens the connection for a later load and returns false on any failure. After a failure,
        /// connection_ is null if the constructor threw, or holds the unopened connection if Open
        /// threw.
        /// </summary>
        public static bool OpenDSNSource(string connectionString_, string table_, string setup_, out OleDbConnection connection_)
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
		/// Prepares the table for a save in three steps. It opens the connection, creates the table
		/// when it is absent, and rejects an existing table that lacks any required column. It then
		/// deletes every row for setup_, so the inserts that follow form a complete, fresh set. Any
		/// exception returns false.
		/// </summary>
		public static bool CreateDSNSource(string connectionString_, string table_, string setup_, out OleDbConnection connection_)
		{
			connection_ = null;
			try
			{
                connection_ = new OleDbConnection(connectionString_);
				connection_.Open();
                // An existing table is reused only if TableStructureValid finds all four columns;
                // otherwise false is returned with the open connection still in connection_.
                if (!TableExists(connection_, table_))
                {
                    // The columns are fixed-width CHAR fields of 20, 20, 60 and 255 characters,
                    // which is why the readers trim the values they get back.
                    OleDbCommand createCommand = new OleDbCommand(string.Format("CREATE TABLE \"{0}\" (SETUPNAME CHAR(20), SECTION CHAR(20), LABEL CHAR(60), VALUE CHAR(255))",
                        table_.Replace("\"", "\"\"")), connection_);
                    createCommand.ExecuteNonQuery();
                }
                else if (!TableStructureValid(connection_, table_))
                    return false;

                if (table_ != "")
                {
                    // Only this setup's rows are removed; rows belonging to other setups in the
                    // same table are untouched.
                    OleDbCommand removeCommand = new OleDbCommand(string.Format("DELETE FROM \"{0}\" WHERE SETUPNAME=?", table_.Replace("\"", "\"\"")), connection_);
                    removeCommand.Parameters.AddWithValue("@SetupName", setup_);
                    removeCommand.ExecuteNonQuery();
                }
			}
			catch
			{
				return false;
			}
			return true;
		}

        public static bool TableExists(OleDbConnection connection_, string table_)
        {
            // The restriction array limits the schema rows to plain tables. The name comparison is
            // exact and case-sensitive after trimming, so "settings" does not match a table named
            // "Settings".
            DataTable schemaTable = connection_.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" });
            foreach (DataRow row in schemaTable.Rows)
            {
                if (row["TABLE_NAME"].ToString().Trim() == table_)
                    return true;
            }
            return false;
        }

        public static bool SetupExists(OleDbConnection connection_, string table_, string setup_)
        {
            // Reads every distinct setup name and compares each one, trimmed of CHAR padding,
            // case-sensitively with setup_.
            OleDbCommand command = new OleDbCommand("SELECT DISTINCT SetupName FROM \"" + table_.Replace("\"", "\"\"") + "\"", connection_);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                if (setup_ == reader.GetString(0).Trim())
                {
                    // The reader is closed on both exit paths before the connection is used again.
                    reader.Close();
                    return true;
                }
            }

            reader.Close();
            return false;
        }

        public static bool TableStructureValid(OleDbConnection connection_, string table_)
        {
            bool settingExists = false, sectionExists = false, labelExists = false, valueExists = false;

            // The third restriction slot limits the column list to table_. Names are compared
            // case-insensitively, and extra columns are allowed as long as all four required ones
            // are present.
            DataTable schemaTable = connection_.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new Object[] { null, null, table_, null });
            foreach (DataRow row in schemaTable.Rows)
            {
                if (row["COLUMN_NAME"].ToString().ToUpper() == "SETUPNAME")
                    settingExists = true;
                else if (row["COLUMN_NAME"].ToString().ToUpper() == "SECTION")
                    sectionExists = true;
                else if (row["COLUMN_NAME"].ToString().ToUpper() == "LABEL")
                    labelExists = true;
                else if (row["COLUMN_NAME"].ToString().ToUpper() == "VALUE")
                    valueExists = true;
            }
            return settingExists && sectionExists && labelExists && valueExists;
        }
    }
}
