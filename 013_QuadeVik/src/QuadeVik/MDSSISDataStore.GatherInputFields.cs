/*
 * Reads the column metadata of an SSIS component's first input and first output into arrays of
 * PropertyField. The first overload returns one entry per column, inputs first and then outputs,
 * and copies the custom property values whose names the caller passes in. The second overload
 * looks only at the fixed names InputType, OutputType and PassThrough. It adds an entry for each
 * tag it finds, so a column can give zero, one or several entries. Both overloads check that a
 * property exists with IsCustomProperty before reading it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using System.Windows.Forms;

namespace QuadeVik
{
    public abstract partial class MDSSISDataStore
    {
        /// <summary>
        /// Haal Properties uit de metadata
        /// </summary>
        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSComponentMetaData100 componentMetaData_, string inPropertyName_, string outPropertyName_, string passThroughPropertyName_)
        {
            // The array size is the sum of both column counts, so the two loops fill every slot.
            // For example, 3 inputs and 2 outputs give 5 slots: inputs go in 0–2 and outputs in
            // 3–4.
            PropertyField[] PropertyFields = new PropertyField[componentMetaData_.InputCollection[0].InputColumnCollection.Count + componentMetaData_.OutputCollection[0].OutputColumnCollection.Count];

            // j is the array slot and keeps counting across both loops. i restarts in each loop,
            // so every field stores its index within its own column collection.
            int j = 0;
            int i = 0;

            // De eerste X zijn inputs
            for (i = 0; i < componentMetaData_.InputCollection[0].InputColumnCollection.Count; i++)
            {
                IDTSInputColumn100 ic = componentMetaData_.InputCollection[0].InputColumnCollection[i];
                PropertyFields[j] = new PropertyField(ic.Name, i);

                // Checking that the property exists before indexing it means a missing property
                // leaves the field's value as the constructor set it.
                if (IsCustomProperty(ic.CustomPropertyCollection, inPropertyName_))
                    PropertyFields[j].InPropertyValue = ic.CustomPropertyCollection[inPropertyName_].Value.ToString();

                if (IsCustomProperty(ic.CustomPropertyCollection, outPropertyName_))
                    PropertyFields[j].OutPropertyValue = ic.CustomPropertyCollection[outPropertyName_].Value.ToString();

                // ToUpper makes the comparison case-insensitive, so "true" also counts. Any other
                // value leaves PassThroughPropertyValue unset.
                if (IsCustomProperty(ic.CustomPropertyCollection, passThroughPropertyName_) && ic.CustomPropertyCollection[passThroughPropertyName_].Value.ToString().ToUpper() == "TRUE")
                {
                    PropertyFields[j].PassThroughPropertyValue = true;
                }
                

                j++;
            }


            // De rest zijn Outputs (nieuwe velden)
            for (i = 0; i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; i++)
            {
                IDTSOutputColumn100 oc = componentMetaData_.OutputCollection[0].OutputColumnCollection[i];
                // Numeric and decimal columns carry their size in Precision and other columns in
                // Length, so the fourth constructor argument means different things depending on
                // the data type.
                if (oc.DataType == DataType.DT_NUMERIC || oc.DataType == DataType.DT_DECIMAL)
                {
                    PropertyFields[j] = new PropertyField(oc.Name, i, oc.DataType, oc.Precision);
                }
                else
                {
                    PropertyFields[j] = new PropertyField(oc.Name, i, oc.DataType, oc.Length);
                }

                if (IsCustomProperty(oc.CustomPropertyCollection, outPropertyName_))
                    PropertyFields[j].OutPropertyValue = oc.CustomPropertyCollection[outPropertyName_].Value.ToString();

                j++;
            }

            return PropertyFields;
        }


        /// <summary>
        /// Haal Basis properties uit de metadata
        /// </summary>
        public static PropertyField[] GatherMetaDataPropertyInFields(IDTSComponentMetaData100 componentMetaData_)
        {
            // These fixed property names act as role tags. They become the property name of each
            // PropertyField created below.
            string inputType = "InputType";
            string outputType = "OutputType";
            string passType = "PassThrough";      // TRUE

            List<PropertyField> fieldPropertyCollection = new List<PropertyField>();
            int i;

            // De eerste X zijn inputs
            for (i = 0; i < componentMetaData_.InputCollection[0].InputColumnCollection.Count; i++)
            {
                IDTSInputColumn100 ic = componentMetaData_.InputCollection[0].InputColumnCollection[i];

                if (IsCustomProperty(ic.CustomPropertyCollection, inputType))
                {
                    string theProperty = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, inputType, "");
                    // A value like "A,B" gives two entries for the same column, one per part. The
                    // parts are not trimmed, so "A, B" gives " B".
                    if (theProperty.Contains(","))
                    {
                        foreach (string splittedProperty in theProperty.Split(','))
                        {
                            fieldPropertyCollection.Add(new PropertyField(ic.Name, i, inputType, splittedProperty, ic.Length));
                        }
                    }
                    else
                    {
                        fieldPropertyCollection.Add(new PropertyField(ic.Name, i, inputType, theProperty, ic.Length));
                    }
                }

                

                // A pass-through column adds its own entry with an empty value, on top of any
                // InputType entries. This lets one input column appear several times in the
                // result.
                if (IsCustomProperty(ic.CustomPropertyCollection, passType) && ic.CustomPropertyCollection[passType].Value.ToString().ToUpper() == "TRUE")
                {
                    fieldPropertyCollection.Add(new PropertyField(ic.Name, i, passType, "" , ic.Length)); 
                }
                
            }


            // De rest zijn Outputs (nieuwe velden)
            for (i = 0; i < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; i++)
            {
                IDTSOutputColumn100 oc = componentMetaData_.OutputCollection[0].OutputColumnCollection[i];
                if (IsCustomProperty(oc.CustomPropertyCollection, outputType))
                {
                    string theProperty = GetStringPropertyFromMetaData(oc.CustomPropertyCollection, outputType, "");

                    // The size rule matches the first overload: Precision for numeric and decimal
                    // columns, Length for the rest.
                    int OutputLen = oc.Length;
                    if (oc.DataType == DataType.DT_NUMERIC || oc.DataType == DataType.DT_DECIMAL)
                    {
                        OutputLen = oc.Precision;
                    }

                    // An output column whose OutputType value is empty is left out, whereas an
                    // empty InputType value on an input column still gets an entry.
                    if (!string.IsNullOrEmpty(theProperty))
                    {
                        fieldPropertyCollection.Add(new PropertyField(oc.Name, i, outputType, theProperty, OutputLen));
                    }
                }
            }

            return fieldPropertyCollection.ToArray();
        }



    }
}
