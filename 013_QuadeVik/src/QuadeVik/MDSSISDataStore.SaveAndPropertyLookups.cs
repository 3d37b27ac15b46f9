/*
 * Writes a component's chosen output fields and pass-through fields into SSIS pipeline metadata,
 * and reads typed custom property values back with a fallback default. Output fields become new
 * columns with an "OutputType" label. Pass-through fields are marked read-write on the first
 * input, flagged with a "PassThrough" property and mirrored as output columns. FindPropertyField
 * links field names to entries in a PropertyField array, which the first pass-through overload
 * updates by setting Used. The Get*PropertyFromMetaData helpers turn any failure into the caller's
 * default.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Design;

namespace QuadeVik
{
    public abstract partial class MDSSISDataStore
    {
        /// <summary>
        /// fieldLabels_ is read at the same index as outputFields_, so it must be at least as long
        /// as outputFields_. The column set is added to every output that is not named "Extras
        /// Output".
        /// </summary>
        protected void SaveOutputFieldsToMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, MDSSISDataStore.OutputField[] outputFields_, string[] fieldLabels_, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType_, int CodePage_)
        {
            if (outputFields_.Length != 0)
            {
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSOutput100 iDTSOutput100 in componentMetaData_.OutputCollection)
                {
                    // Outputs named "Extras Output" get none of these columns. Every other output
                    // gets its own copy of each usable field.
                    if (!iDTSOutput100.Name.Equals("Extras Output"))
                    {
                        for (int index = 0; index < outputFields_.Length; ++index)
                        {
                            // Special fields and fields with null or blank names are skipped. The
                            // index still advances, so labels stay paired with their fields.
                            if (!outputFields_[index].Special && outputFields_[index].FieldName != null && outputFields_[index].FieldName.Trim() != "")
                            {
                                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSOutputColumn100 idtsOutputColumn100 = iDTSOutput100.OutputColumnCollection.New();
                                idtsOutputColumn100.Name = outputFields_[index].FieldName;
                                // Only string types carry a length. For example, a field of Size
                                // 50 gets length 50 with DT_WSTR, but length 0 with DT_I4.
                                int length = dataType_ == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR || dataType_ == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR ? outputFields_[index].Size : 0;
                                int codePage;
                                // Only DT_STR and DT_TEXT take the caller's code page. DT_WSTR and
                                // every non-text type get 0.
                                switch (dataType_)
                                {
                                    case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR:
                                    case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT:
                                        codePage = CodePage_;
                                        break;
                                    default:
                                        codePage = 0;
                                        break;
                                }

                                // Precision and scale are passed back from the new column itself,
                                // so they stay at their current values.
                                idtsOutputColumn100.SetDataTypeProperties(dataType_, length, idtsOutputColumn100.Precision, idtsOutputColumn100.Scale, codePage);
                                // Stores the label from the same index as the field, so reordering
                                // one array without the other mislabels columns.
                                this.SetCustomProperty(idtsOutputColumn100.CustomPropertyCollection, "OutputType", fieldLabels_[index]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses only the first input. For each usable pass-through field it sets read-write usage
        /// and the PassThrough flag on the input column. If a matching input-side property field
        /// exists, the column is addressed by that entry's Position, otherwise by name. Each output
        /// then has a matching output-side property column flagged, or a new column created for the
        /// field.
        /// </summary>
        protected void SavePassThroughFieldsToMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSDesigntimeComponent100 designtimeComponent_, MDSSISDataStore.InputField[] passThroughFields_, MDSSISDataStore.PropertyField[] propertyFields_)
        {
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInput100 inputCollection = componentMetaData_.InputCollection[(object)0];
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInput100 virtualInput = inputCollection.GetVirtualInput();
            for (int index1 = 0; index1 < passThroughFields_.Length; ++index1)
            {
                if (!passThroughFields_[index1].Special && passThroughFields_[index1].FieldName != null && passThroughFields_[index1].FieldName.Trim() != "")
                {
                    this.SetUsageInInputColumns(designtimeComponent_, inputCollection, virtualInput, passThroughFields_[index1].FieldName, Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSUsageType.UT_READWRITE);
                    // Passing true restricts the match to property fields whose InputFile is true.
                    // The match is case-insensitive.
                    int existingPropertyColIndex = this.FindPropertyField(propertyFields_, passThroughFields_[index1].FieldName, true);
                    if (existingPropertyColIndex != -1)
                        this.SetPropertyInInputColumns(inputCollection, propertyFields_[existingPropertyColIndex].Position, "PassThrough", "True");
                    else
                        this.SetPropertyInInputColumns(inputCollection, passThroughFields_[index1].FieldName, "PassThrough", "True");
                    // This second lookup searches only property fields whose InputFile is false,
                    // so one name can resolve to different entries for input and output.
                    int existingOutputColIndex = this.FindPropertyField(propertyFields_, passThroughFields_[index1].FieldName, false);
                    foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSOutput100 output in componentMetaData_.OutputCollection)
                    {
                        // With no output-side entry, a new column is created at position Count,
                        // which is the end of this output's column list.
                        if (existingOutputColIndex != -1)
                        {
                            this.SetPropertyInOutputColumns(output, designtimeComponent_, propertyFields_[existingOutputColIndex].Position, "PassThrough", "True");
                            // Used is set once per output, but always on the same entry.
                            propertyFields_[existingOutputColIndex].Used = true;
                        }
                        else
                            this.CreateNewOutputColumn(inputCollection, output, designtimeComponent_, output.OutputColumnCollection.Count, "PassThrough", "True", passThroughFields_[index1].FieldName);
                    }
                }
            }
        }

        /// <summary>
        /// A null passThroughFields_ makes the call do nothing. Output columns are added only when
        /// outputChanged is true, and never to the output named excludedOutputName.
        /// </summary>
        protected void SavePassThroughFieldsToMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSDesigntimeComponent100 designtimeComponent_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, MDSSISDataStore.PropertyField[] propertyFields_, MDSSISDataStore.InputField[] passThroughFields_, bool outputChanged, string excludedOutputName)
        {
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInput100 inputCollection = componentMetaData_.InputCollection[(object)0];
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInput100 virtualInput = inputCollection.GetVirtualInput();
             List<MDSSISDataStore.InputField> source = new List<MDSSISDataStore.InputField>();
            if (passThroughFields_ != null)
            {
                source = new List<MDSSISDataStore.InputField>((IEnumerable<MDSSISDataStore.InputField>)passThroughFields_);
                // Takes a snapshot of the virtual columns before usage types change, so later
                // lookups are not affected by the input collection changing.
                List<Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100> input3Cols = new List<Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100>();
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 virtualInputColumn in virtualInput.VirtualInputColumnCollection)
                    input3Cols.Add(virtualInputColumn);
                // This snapshot is also taken before the loop. Columns added by SetUsageType
                // during this call are missing from it, which is why types can fall back to the
                // virtual column.
                List<Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100> input1Cols = new List<Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100>();
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100 inputColumn in inputCollection.InputColumnCollection)
                    input1Cols.Add(inputColumn);
                foreach (MDSSISDataStore.InputField ptt in source)
                {
                    // Copies the loop variable so the predicates below capture this field.
                    InputField passThru = ptt;
                    // Matches on an exact, case-sensitive name, unlike FindPropertyField. A null
                    // FieldName throws here.
                    Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 input3Col = input3Cols.Find((Predicate<Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100>) (col => passThru.FieldName.Equals(col.Name)));
                    if (input3Col != null)
                    {
                        designtimeComponent_.SetUsageType(inputCollection.ID, virtualInput, input3Col.LineageID, Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSUsageType.UT_READWRITE);
                        // The input column has just been created or confirmed by SetUsageType, so
                        // looking it up by name finds it.
                        this.SetCustomProperty(inputCollection.InputColumnCollection.GetInputColumnByName("", passThru.FieldName).CustomPropertyCollection, "PassThrough", "True");
                    }
                    // A field that matches neither a virtual column nor an existing input column
                    // gets no output column, even when outputChanged is true.
                    if (outputChanged && (input3Col != null || input1Cols.Exists(col => passThru.FieldName.Equals(col.Name))))
                    {
                        foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSOutput100 output in componentMetaData_.OutputCollection)
                        {
                            if (!output.Name.Equals(excludedOutputName))
                            {
                                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSOutputColumn100 outCol = output.OutputColumnCollection.New();
                                outCol.Name = passThru.FieldName;
                                // Types come from the existing input column when there is one.
                                // Otherwise the condition above guarantees that input3Col is
                                // non-null, so the else branch can use it.
                                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100 input1Col = input1Cols.Find((Predicate<Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100>) (col => outCol.Name.Equals(col.Name)));
                                if (input1Col != null)
                                    outCol.SetDataTypeProperties(input1Col.DataType, input1Col.Length, input1Col.Precision, input1Col.Scale, input1Col.CodePage);
                                else
                                    outCol.SetDataTypeProperties(input3Col.DataType, input3Col.Length, input3Col.Precision, input3Col.Scale, input3Col.CodePage);
                                this.SetCustomProperty(outCol.CustomPropertyCollection, "PassThrough", "True");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first case-insensitive name match, or -1 if there is none. For
        /// example, "custid" matches an entry named "CustId".
        /// </summary>
        protected int FindPropertyField(MDSSISDataStore.PropertyField[] propertyFields_, string fieldName_)
        {
            for (int index = 0; index < propertyFields_.Length; ++index)
            {
                if (string.Compare(propertyFields_[index].FieldName, fieldName_, true) == 0)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// Same as the two-argument version, but an entry must also have InputFile equal to input_
        /// to match.
        /// </summary>
        protected int FindPropertyField(MDSSISDataStore.PropertyField[] propertyFields_, string fieldName_, bool input_)
        {
            for (int index = 0; index < propertyFields_.Length; ++index)
            {
                if (propertyFields_[index].InputFile == input_ && string.Compare(propertyFields_[index].FieldName, fieldName_, true) == 0)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// A missing property, a null Value or any other exception all return defaultValue_.
        /// </summary>
        public static string GetStringPropertyFromMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties_, string propertyName_, string defaultValue_)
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
        /// int.Parse rejects values such as "12.5" or an empty string, and these return
        /// defaultValue_.
        /// </summary>
        protected static int GetIntPropertyFromMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties_, string propertyName_, int defaultValue_)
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
        /// double.Parse uses the current culture, so whether "1,5" or "1.5" parses depends on the
        /// machine running the code.
        /// </summary>
        protected static double GetDoublePropertyFromMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties_, string propertyName_, double defaultValue_)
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
        /// Accepts "true" or "false" in any letter case. Other text such as "1" or "yes" returns
        /// defaultValue_.
        /// </summary>
        protected bool GetBoolPropertyFromMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties_, string propertyName_, bool defaultValue_)
        {
            try
            {
                if (properties_[propertyName_].Value.ToString().ToUpper().ToString() == "TRUE")
                    return true;
                if (properties_[propertyName_].Value.ToString().ToUpper().ToString() == "FALSE")
                    return false;
            }
            catch
            {
            }
            return defaultValue_;
        }
    }
}
