/*
 * Moves field mappings between an SSIS component's column metadata and in-memory field arrays.
 * GatherMetaDataPropertyInFields takes a snapshot of every input and output column and its label
 * custom properties. The result is one PropertyField array, which the load, save and delete
 * methods then index by Position and flag through Used. Load methods read labels back into
 * InputField or OutputField arrays, or into a label-to-column dictionary. Save methods select
 * upstream columns, write InputType or OutputType labels, and update or append output columns,
 * marking matched PropertyFields as Used. The DeleteUnusedMetaDataColumns overloads remove output
 * columns whose PropertyField is neither InputFile nor Used, so the Used flags a save sets on the
 * same array decide which columns survive.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace QuadeVik
{
    public abstract partial class MDSSISDataStore
    {
        #region Metadata Methods

        /// <summary>
        /// Builds one PropertyField per column, input columns first and then output columns, so an
        /// input field's array index equals its Position while an output field sits at the input
        /// count plus its Position. For example, 3 input and 2 output columns give a 5-element
        /// array in which the second output column is at index 4 with Position 1. Only the three
        /// property names passed in are read; other custom properties are ignored.
        /// </summary>
        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSInput100 input_, IDTSOutput100 output_, string inPropertyName_, string outPropertyName_, string passThroughPropertyName_)
        {
            // The array is sized for both collections and j runs on across both loops, so every
            // slot is filled and none is left null.
            PropertyField[] propertyFields = new PropertyField[input_.InputColumnCollection.Count + output_.OutputColumnCollection.Count];
            int j = 0;
            for (int i = 0; i < input_.InputColumnCollection.Count; i++)
            {
                IDTSInputColumn100 inputColumnCollection = input_.InputColumnCollection[i];

                propertyFields[j] = new PropertyField(inputColumnCollection.Name, i);

                if (IsCustomProperty(inputColumnCollection.CustomPropertyCollection, inPropertyName_))
                    propertyFields[j].InPropertyValue = inputColumnCollection.CustomPropertyCollection[inPropertyName_].Value.ToString();

                if (IsCustomProperty(inputColumnCollection.CustomPropertyCollection, outPropertyName_))
                    propertyFields[j].OutPropertyValue = inputColumnCollection.CustomPropertyCollection[outPropertyName_].Value.ToString();

                // The pass-through flag is set only when the property text, upper-cased, is
                // exactly TRUE, so "true" or "True" count but " true" or "yes" do not.
                if (IsCustomProperty(inputColumnCollection.CustomPropertyCollection, passThroughPropertyName_) && (inputColumnCollection.CustomPropertyCollection[passThroughPropertyName_].Value.ToString().ToUpper()) == "TRUE")
                    propertyFields[j].PassThroughPropertyValue = true;

                j++;
            }

            for (int i = 0; i < output_.OutputColumnCollection.Count; i++)
            {
                IDTSOutputColumn100 outputColumnCollection = output_.OutputColumnCollection[i];

                // Numeric and decimal columns record Precision as their size in place of Length;
                // every other type records Length.
                if (outputColumnCollection.DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC || outputColumnCollection.DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL)
                    propertyFields[j] = new PropertyField(outputColumnCollection.Name, i, outputColumnCollection.DataType, outputColumnCollection.Precision);
                else
                    propertyFields[j] = new PropertyField(outputColumnCollection.Name, i, outputColumnCollection.DataType, outputColumnCollection.Length);

                // Output columns contribute only an out label; in and pass-through properties are
                // not read for them.
                if (IsCustomProperty(outputColumnCollection.CustomPropertyCollection, outPropertyName_))
                    propertyFields[j].OutPropertyValue = outputColumnCollection.CustomPropertyCollection[outPropertyName_].Value.ToString();

                j++;
            }

            return propertyFields;
        }

        /// <summary>
        /// Wipes every custom property from every column of every input and output, not just the
        /// label properties, so a later GatherMetaDataPropertyInFields finds no labels until they
        /// are saved again.
        /// </summary>
        public static void ClearColumnCustomProperties(IDTSComponentMetaData100 componentMetaData_)
        {
            foreach (IDTSInput100 input in componentMetaData_.InputCollection)
                foreach (IDTSInputColumn100 inputColumn in input.InputColumnCollection)
                    inputColumn.CustomPropertyCollection.RemoveAll();

            foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                foreach (IDTSOutputColumn100 outputColumn in output.OutputColumnCollection)
                    outputColumn.CustomPropertyCollection.RemoveAll();
        }

        /// <summary>
        /// The first output is searched for a name match, and the index found there is deleted from
        /// every output, which relies on all outputs keeping the same column at the same index.
        /// Each field is looked up again by name, so indexes shifted by an earlier deletion do not
        /// cause a wrong column to be removed.
        /// </summary>
        public static void DeleteUnusedMetaDataColumns(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
        {
            int i, j;
            for (j = 0; j < propertyFields_.Length; j++)
            {
                if (propertyFields_[j].InputFile == false && propertyFields_[j].Used == false)
                {
                    // The name comparison ignores case, so a field named "id" matches a column
                    // named "ID".
                    for (i = 0; i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; i++)
                        if (String.Compare(componentMetaData_.OutputCollection[0].OutputColumnCollection[i].Name, propertyFields_[j].FieldName, true) == 0)
                            break;
                    // If the search ran to the end, no column matched and this field is left
                    // alone.
                    if (i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count)
                    {
                        foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                            designtimeComponent_.DeleteOutputColumn(output.ID, output.OutputColumnCollection[i].ID);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the first overload, except that an output whose name is exactly "Extras
        /// Output" (case-sensitive) keeps its columns; the index still comes from the first output
        /// whatever its name.
        /// </summary>
        public static void DeleteUnusedMetaDataColumns(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_, string skipColumnName)
        {
            int i, j;
            for (j = 0; j < propertyFields_.Length; j++)
            {
                if (propertyFields_[j].InputFile == false && propertyFields_[j].Used == false)
                {
                    for (i = 0; i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; i++)
                        if (String.Compare(componentMetaData_.OutputCollection[0].OutputColumnCollection[i].Name, propertyFields_[j].FieldName, true) == 0)
                            break;
                    if (i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count)
                    {
                        foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                            if (!output.Name.Equals("Extras Output"))
                            {
                                designtimeComponent_.DeleteOutputColumn(output.ID, output.OutputColumnCollection[i].ID);
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the first overload over a chosen set of outputs: outputPins_[0] supplies the
        /// matching index, and only the outputs listed in outputPins_ lose that column. outputPins_
        /// must hold at least one valid output index, or the lookup throws.
        /// </summary>
        public static void DeleteUnusedMetaDataColumns(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, int[] outputPins_, PropertyField[] propertyFields_)
        {
            int i, j;
            for (j = 0; j < propertyFields_.Length; j++)
            {
                if (propertyFields_[j].InputFile == false && propertyFields_[j].Used == false)
                {
                    for (i = 0; i < componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection.Count; i++)
                        if (String.Compare(componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection[i].Name, propertyFields_[j].FieldName, true) == 0)
                            break;
                    if (i < componentMetaData_.OutputCollection[outputPins_[0]].OutputColumnCollection.Count)
                    {
                        for (int p = 0; p < outputPins_.Length; p++)
                        {
                            IDTSOutput100 output = componentMetaData_.OutputCollection[outputPins_[p]];
                            designtimeComponent_.DeleteOutputColumn(output.ID, output.OutputColumnCollection[i].ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills each input slot with the name of the first PropertyField whose in label equals the
        /// slot's label (ordinal, case-sensitive). A slot with no match ends with an empty name
        /// rather than its previous one. fieldLabels_ must be at least as long as inputFields_.
        /// </summary>
        protected void LoadInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, InputField[] inputFields_, string[] fieldLabels_)
        {
            for (int j = 0; j < inputFields_.Length; j++)
            {
                inputFields_[j].FieldName = "";
                for (int i = 0; i < propertyFields_.Length; i++)
                    if (fieldLabels_[j] == propertyFields_[i].InPropertyValue)
                    {
                        inputFields_[j].FieldName = propertyFields_[i].FieldName;
                        break;
                    }
            }
        }

        /// <summary>
        /// Rebuilds the label-to-column map from the InputType property of each column on the first
        /// input; columns whose InputType reads as empty are skipped. A comma-separated value maps
        /// each label to the same column, so "A,B" on column X yields A→X and B→X. The parts are
        /// not trimmed, and Dictionary.Add throws if one label appears on two columns or twice in
        /// one value.
        /// </summary>
        protected void LoadInputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, ref Dictionary<string, string> InputFields)
        {
            // The caller's dictionary is replaced, not cleared, so any other reference to the old
            // one keeps its entries.
            InputFields = new Dictionary<string, string>();

            foreach (IDTSInputColumn100 inputColumn in componentMetaData_.InputCollection[0].InputColumnCollection)
            {
                string inputTypeValue = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection, "InputType", "");
                if (!String.IsNullOrEmpty(inputTypeValue))
                {
                    if (inputTypeValue.Contains(","))
                    {
                        foreach (string ipv in inputTypeValue.Split(new char[] { ',' }))
                        {
                            InputFields.Add(ipv, inputColumn.Name);
                        }
                    }
                    else
                    {
                        InputFields.Add(inputTypeValue, inputColumn.Name);
                    }
                }
            }
        }

        /// <summary>
        /// For each output slot, looks for PropertyFields whose out label equals the slot's label.
        /// A match flagged InputFile copies the type and length of the first input's column at that
        /// field's Position and keeps searching, so a later match overrides it. A match not flagged
        /// InputFile copies the PropertyField's own DataType and Size and stops. Example: matches
        /// at index 1 (InputFile) and at index 4 (not InputFile) leave the slot with index 4's
        /// values.
        /// </summary>
        protected void LoadOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, OutputField[] outputFields_, string[] fieldLabels_)
        {
            for (int j = 0; j < outputFields_.Length; j++)
            {
                outputFields_[j].FieldName = "";
                for (int i = 0; i < propertyFields_.Length; i++)
                    if (fieldLabels_[j] == propertyFields_[i].OutPropertyValue &&
                        propertyFields_[i].InputFile == true)
                    {
                        outputFields_[j].FieldName = propertyFields_[i].FieldName;
                        // For InputFile fields, Position must be a valid index into the first
                        // input's columns, or this lookup fails.
                        outputFields_[j].DataType = componentMetaData_.InputCollection[0].InputColumnCollection[propertyFields_[i].Position].DataType;
                        outputFields_[j].Size = componentMetaData_.InputCollection[0].InputColumnCollection[propertyFields_[i].Position].Length;
                    }
                    else if (fieldLabels_[j] == propertyFields_[i].OutPropertyValue)
                    {
                        outputFields_[j].FieldName = propertyFields_[i].FieldName;
                        outputFields_[j].DataType = propertyFields_[i].DataType;
                        outputFields_[j].Size = propertyFields_[i].Size;
                        break;
                    }
            }
        }

        /// <summary>
        /// Collects the names of pass-through fields in array order and replaces the caller's
        /// array; when none are flagged the result is an empty array, not null.
        /// </summary>
        protected void LoadPassThroughFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, ref InputField[] passThroughFields_)
        {
            List<InputField> PassThroughFields = new List<InputField>();

            for (int i = 0; i < propertyFields_.Length; i++)
                if (propertyFields_[i].PassThroughPropertyValue)
                    PassThroughFields.Add(new InputField(propertyFields_[i].FieldName));

            passThroughFields_ = PassThroughFields.ToArray();
        }

        /// <summary>
        /// For each non-special field with a non-blank name, selects the upstream column as
        /// read-only and tags it with its label under InputType. Fields and labels are paired by
        /// index, so fieldLabels_[i] labels inputFields_[i].
        /// </summary>
        protected void SaveInputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, InputField[] inputFields_, PropertyField[] propertyFields_, string[] fieldLabels_)
        {
            int j;

            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();

            for (int i = 0; i < inputFields_.Length; i++)
                if (!inputFields_[i].Special && inputFields_[i].FieldName != null && inputFields_[i].FieldName.Trim() != "")
                {
                    SetUsageInInputColumns(designtimeComponent_, input, virtualInput, inputFields_[i].FieldName, DTSUsageType.UT_READONLY);

                    // When a PropertyField is found, the column is addressed by its stored
                    // Position; otherwise it is addressed by the field name itself.
                    j = FindPropertyField(propertyFields_, inputFields_[i].FieldName, true);
                    if (j != -1)
                        SetPropertyInInputColumns(input, propertyFields_[j].Position, "InputType", fieldLabels_[i]);
                    else
                        SetPropertyInInputColumns(input, inputFields_[i].FieldName, "InputType", fieldLabels_[i]);
                }
        }

        /// <summary>
        /// Makes the first input's selection follow the dictionary: every upstream column is first
        /// set to ignored, then each mapped column is selected as read-only and its label is added
        /// to InputType. A column mapped by several labels passes through the loop once per label
        /// and collects all of them.
        /// </summary>
        protected void SaveInputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, Dictionary<string, string> inputFields_)
        {
            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();
            IDTSVirtualInputColumnCollection100 virtualInputColumns = virtualInput.VirtualInputColumnCollection;

            foreach (IDTSVirtualInputColumn100 vic in virtualInputColumns)
            {
                designtimeComponent_.SetUsageType(input.ID, virtualInput, vic.LineageID, DTSUsageType.UT_IGNORED);
            }

            foreach (KeyValuePair<string, string> ip in inputFields_)
            {
                IDTSVirtualInputColumn100 vic = virtualInputColumns.GetVirtualInputColumnByName("", ip.Value);
                designtimeComponent_.SetUsageType(input.ID, virtualInput, vic.LineageID, DTSUsageType.UT_READONLY);

                IDTSInputColumn100 ic = input.InputColumnCollection.GetInputColumnByName("", ip.Value);

                // The existing InputType is read before ClearCustomPropertiesByIndex runs, so the
                // append below builds on the value as it stood before that call.
                string inputTypeProps = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, "InputType", "");
                ClearCustomPropertiesByIndex(ic.CustomPropertyCollection, ip.Key);

                if (!String.IsNullOrEmpty(inputTypeProps))
                {
                    // Labels are compared whole, so a new label is appended unless the same label
                    // is already listed.
                    if (Array.IndexOf(inputTypeProps.Split(new char[] { ',' }), ip.Key) < 0)
                    {
                        // Example: an existing "A,B" with key "C" becomes "A,B,C", while key "B"
                        // leaves the value unchanged.
                        inputTypeProps = inputTypeProps + "," + ip.Key;
                        SetCustomProperty(ic.CustomPropertyCollection, "InputType", inputTypeProps);
                    }
                }
                else
                {
                    SetCustomProperty(ic.CustomPropertyCollection, "InputType", ip.Key);
                }
            }
        }

        /// <summary>
        /// For each non-special, non-blank output field, selects the upstream column as read-write
        /// and tags it with OutputType. Then, on every output, it either updates the column at the
        /// matched PropertyField's Position and marks that field Used, or it appends a new column.
        /// The Used mark keeps the column from being removed by DeleteUnusedMetaDataColumns.
        /// </summary>
        protected void SaveOutputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, OutputField[] outputFields_, PropertyField[] propertyFields_, string[] fieldLabels_, int codePage_)
        {
            int j, k;

            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();

            for (int i = 0; i < outputFields_.Length; i++)
                if (!outputFields_[i].Special && outputFields_[i].FieldName != null && outputFields_[i].FieldName.Trim() != "")
                {
                    SetUsageInInputColumns(designtimeComponent_, input, virtualInput, outputFields_[i].FieldName, DTSUsageType.UT_READWRITE);

                    j = FindPropertyField(propertyFields_, outputFields_[i].FieldName, true);
                    if (j != -1)
                        SetPropertyInInputColumns(input, propertyFields_[j].Position, "OutputType", fieldLabels_[i]);
                    else
                        SetPropertyInInputColumns(input, outputFields_[i].FieldName, "OutputType", fieldLabels_[i]);

                    // This lookup passes false where the earlier one passed true, so j and k can
                    // refer to different PropertyFields; only k decides whether an output column
                    // is updated or created.
                    k = FindPropertyField(propertyFields_, outputFields_[i].FieldName, false);

                    foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                    {
                        if (k != -1)
                        {
                            // The same Position is applied on every output, so all outputs must
                            // keep this column at that index.
                            UpdateOutputColumn(output, propertyFields_[k].Position, outputFields_[i], codePage_);
                            SetPropertyInOutputColumns(output, designtimeComponent_, propertyFields_[k].Position, "OutputType", fieldLabels_[i]);
                            propertyFields_[k].Used = true;
                        }
                        else
                        {
                            // A new column is appended at the end of each output. Any exception
                            // while creating it is caught and discarded, so the loop moves on to
                            // the next output and the field may be left without a column there.
                            try
                            {
                                CreateNewOutputColumn(output, designtimeComponent_, output.OutputColumnCollection.Count, "OutputType", fieldLabels_[i], outputFields_[i], codePage_);
                            }
                            catch { }
                        }
                    }
                }
        }

        /// <summary>
        /// This version handles several inputs and a chosen set of outputs. The outputs are visited
        /// once for every input pin, but a field with no existing column gets a new column on the
        /// first pass only.
        /// </summary>
        protected void SaveOutputFieldsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, OutputField[] outputFields_, int[] inputPins_, int[] outputPins_, PropertyField[] propertyFields_, string[] fieldLabels_, int codePage_)
        {
            int j, k;

            // Input-side usage and OutputType labels are written on every listed input, and the
            // updates to existing output columns repeat on each input pass with the same values.
            for (int n = 0; n < inputPins_.Length; n++)
            {
                IDTSInput100 input = componentMetaData_.InputCollection[inputPins_[n]];
                IDTSVirtualInput100 virtualInput = input.GetVirtualInput();

                for (int i = 0; i < outputFields_.Length; i++)
                    if (!outputFields_[i].Special && outputFields_[i].FieldName != null && outputFields_[i].FieldName.Trim() != "")
                    {
                        SetUsageInInputColumns(designtimeComponent_, input, virtualInput, outputFields_[i].FieldName, DTSUsageType.UT_READWRITE);

                        j = FindPropertyField(propertyFields_, outputFields_[i].FieldName, true);
                        if (j != -1)
                            SetPropertyInInputColumns(input, propertyFields_[j].Position, "OutputType", fieldLabels_[i]);
                        else
                            SetPropertyInInputColumns(input, outputFields_[i].FieldName, "OutputType", fieldLabels_[i]);

                        k = FindPropertyField(propertyFields_, outputFields_[i].FieldName, false);

                        for (int p = 0; p < outputPins_.Length; p++)
                        {
                            IDTSOutput100 output = componentMetaData_.OutputCollection[outputPins_[p]];

                            if (k != -1)
                            {
                                UpdateOutputColumn(output, propertyFields_[k].Position, outputFields_[i], codePage_);
                                SetPropertyInOutputColumns(output, designtimeComponent_, propertyFields_[k].Position, "OutputType", fieldLabels_[i]);
                                propertyFields_[k].Used = true;
                            }
                            else if (n == 0)
                            {
                                // With 2 input pins and 3 output pins, a field that has no column
                                // gets 3 new columns, one per output pin. Unlike the single-input
                                // version, an exception here is not caught and ends the whole
                                // save.
                                CreateNewOutputColumn(output, designtimeComponent_, output.OutputColumnCollection.Count, "OutputType", fieldLabels_[i], outputFields_[i], codePage_);
                            }
                        }
                    }
            }
        }
        #endregion
    }
}
