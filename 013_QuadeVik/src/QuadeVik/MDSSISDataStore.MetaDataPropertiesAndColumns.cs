using System;
using System.Linq;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

#pragma warning disable CA1825

namespace QuadeVik
{
    /// <summary>
    /// This class contains low level Api methods and low level metadata query methods for
    /// data source and destination components. It is inherited by other specialized
    /// component interfaces.
    /// </summary>
    public abstract partial class MDSSISDataStore
    {

        /// <summary>
        /// This method will convert a custom property of <see cref="System.String"/> data
        /// type which is supposed to have a value compatible with an Enumerator type to
        /// such Enumerator type.
        /// </summary>
        /// <param name="properties_">The reference to the properties collection object</param>
        /// <param name="propertyName_">The name of the custom property to convert to an Enumerator</param>
        /// <param name="enumerator_">The type of the Enumerator object to convert to</param>
        /// <param name="defaultValue_">The default value of the Enumerator</param>
        /// <returns>The Enumerator object or the default value of the Enumerator upon error converting the string</returns>
        protected int GetEnumeratedPropertyFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, Type enumerator_, int defaultValue_)
        {
            try
            {
                // Any failure here, such as a missing property, a null value, or text that names
                // no member of the enum type, makes the method return defaultValue_. Enum.Parse
                // also accepts a numeric string, so a value such as "7" converts even when no
                // member has that value.
                return (int)Enum.Parse(enumerator_, properties_[propertyName_].Value.ToString());
            }
            catch
            {
                //do nothing
            }
            return defaultValue_;
        }

        /// <summary>
        /// This method will convert a custom property of <see cref="System.String"/> data
        /// type which is supposed to have a String array to a String array having the maximum size of
        /// items between the amount of items in the array of the property and the input which
        /// specifies the return array size.
        /// </summary>
        protected static string[] GetStringPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, string[] defaultValue_)
        {
            try
            {
                // An empty property value gives one empty element, because Split(',') on an empty
                // string returns an array of length one. Items are taken as they are, without
                // trimming, so "a, b" yields "a" and " b".
                string[] values = properties_[propertyName_].Value.ToString().Split(',');
                int length;
                // A positive arraySize_ fixes the result length and a zero or negative one uses
                // the item count. For example, with arraySize_ 4 and "a,b" the result is { "a",
                // "b", null, null }. With arraySize_ 1 and "a,b" the result is { "a" }, and the
                // extra items are dropped.
                if (arraySize_ > 0)
                {
                    length = arraySize_;
                }
                else
                {
                    length = values.Length;
                }
                string[] array = new string[length];
                for (int i = 0; i < array.Length && i < values.Length; i++)
                {
                    array[i] = values[i];
                }
                return array;
            }
            catch
            {
                //do nothing
            }
            return defaultValue_;
        }

        /// <summary>
        /// This method will convert a custom property of <see cref="System.String"/> data type which is supposed
        /// to have an Int32 array to an Int32 array having the maximum size of items between
        /// the amount of items in the array of the property and the input which specifies the
        /// return array size.
        /// </summary>
        protected static int[] GetIntPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, int[] defaultValue_)
        {
            try
            {
                // One item that fails to parse rejects the whole list, and defaultValue_ is
                // returned instead of a partial array. An empty property value therefore also
                // returns defaultValue_, because int.Parse fails on the empty item.
                string[] values = properties_[propertyName_].Value.ToString().Split(',');
                int length;
                if (arraySize_ > 0)
                {
                    length = arraySize_;
                }
                else
                {
                    length = values.Length;
                }
                // When arraySize_ is larger than the number of items, the slots with no item stay
                // 0. For example, arraySize_ 3 and "5,6" give { 5, 6, 0 }.
                int[] array = new int[length];
                for (int i = 0; i < array.Length && i < values.Length; i++)
                {
                    array[i] = int.Parse(values[i]);
                }
                return array;
            }
            catch
            {
                //do nothing
            }
            return defaultValue_;
        }

        /// <summary>
        /// This method will convert a custom property of <see cref="System.String"/> data
        /// type which is supposed to have a Double array to a Double array having the maximum size of
        /// items between the amount of items in the array of the property and the input which
        /// specifies the return array size.
        /// </summary>
        protected static double[] GetDoublePropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, double[] defaultValue_)
        {
            try
            {
                string[] values = properties_[propertyName_].Value.ToString().Split(',');
                int length;
                if (arraySize_ > 0)
                {
                    length = arraySize_;
                }
                else
                {
                    length = values.Length;
                }
                double[] array = new double[length];
                for (int i = 0; i < array.Length && i < values.Length; i++)
                {
                    // double.Parse with no format argument follows the current culture. On a
                    // culture whose decimal separator is a comma, a value like "1,5" has already
                    // been split into two items by the comma split.
                    array[i] = double.Parse(values[i]);
                }
                return array;
            }
            catch
            {
                //do nothing
            }
            return defaultValue_;
        }

        /// <summary>
        /// This method will convert a custom property of <see cref="System.String"/> data type which is supposed
        /// to have a Boolean array to a Boolean array having the maximum size of
        /// items between the amount of items in the array of the property and the input which
        /// specifies the return array size.
        /// </summary>
        protected static bool[] GetBoolPropertiesFromMetaData(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, bool[] defaultValue_)
        {
            try
            {
                string[] values = properties_[propertyName_].Value.ToString().Split(',');
                int length;
                if (arraySize_ > 0)
                {
                    length = arraySize_;
                }
                else
                {
                    length = values.Length;
                }
                // Slots with no item stay false. bool.Parse accepts "True" or "False" in any
                // letter case but rejects "1" and "0", and a rejected item makes the method return
                // defaultValue_.
                bool[] array = new bool[length];
                for (int i = 0; i < array.Length && i < values.Length; i++)
                {
                    array[i] = bool.Parse(values[i]);
                }
                return array;
            }
            catch
            {
                //do nothing
            }
            return defaultValue_;
        }

        /// <summary>
        /// This method will convert a custom property of <see cref="System.String"/> data type which is supposed
        /// to be an Enumerator array to an Enumerator array having the maximum size of items between
        /// the amount of items in the array of the property and the input which specifies the return
        /// object array size.
        /// </summary>
        protected TOutput[] GetEnumeratedPropertiesFromMetaData<TOutput>(IDTSCustomPropertyCollection100 properties_, string propertyName_, int arraySize_, TOutput[] defaultValue_)
        {
            try
            {
                string[] values = properties_[propertyName_].Value.ToString().Split(',');
                int length;
                if (arraySize_ > 0)
                {
                    length = arraySize_;
                }
                else
                {
                    length = values.Length;
                }
                TOutput[] array = new TOutput[length];
                for (int i = 0; i < array.Length && i < values.Length; i++)
                {
                    // Slots beyond the parsed items keep default(TOutput), which for an enum is
                    // the member with value 0 whether or not such a member is declared. A TOutput
                    // that is not an enum type makes Enum.Parse throw, and the method then returns
                    // defaultValue_.
                    array[i] = (TOutput)Enum.Parse(typeof(TOutput), values[i]);
                }
                return array;
            }
            catch
            {
                //do nothing
            }
            return defaultValue_;
        }

        /// <summary>
        /// This method will returns if a VirtualInput has a VirtualInputColumn which name
        /// equates the specified name.
        /// </summary>
        protected bool InputColumnExists(string fieldName_, IDTSVirtualInput100 input_)
        {
            // The match ignores case and trims only the requested name, not the column name. A
            // null fieldName_ throws here, because this method has no try block.
            return input_.VirtualInputColumnCollection.Cast<IDTSVirtualInputColumn100>().Any(column => string.Compare(fieldName_.Trim(), column.Name, true) == 0);
        }

        /// <summary>
        /// This method will set the usage of the VirtualInputColumns of its specified VirtualInput
        /// where their names matches the name specified.
        /// </summary>
        protected void SetUsageInInputColumns(IDTSDesigntimeComponent100 designtimeComponent_, IDTSInput100 input_, IDTSVirtualInput100 virtualInput_, string fieldName_, DTSUsageType usage_)
        {
            // Only the first matching virtual column gets the usage type. Changing the usage adds
            // or removes the matching input column through the design-time interface.
            foreach (IDTSVirtualInputColumn100 column in virtualInput_.VirtualInputColumnCollection)
            {
                if (string.Compare(fieldName_.Trim(), column.Name, true) == 0)
                {
                    designtimeComponent_.SetUsageType(input_.ID, virtualInput_, column.LineageID, usage_);
                    break;
                }
            }
        }

        /// <summary>
        /// This method sets a custom property to a specified InputColumn pointed by its position. 
        /// </summary>
        protected void SetPropertyInInputColumns(IDTSInput100 input_, int pos_, string propertyName_, string label_)
        {
            SetCustomProperty(input_.InputColumnCollection[pos_].CustomPropertyCollection, propertyName_, label_);
        }

        /// <summary>
        /// This method sets a custom property to the InputColumns pointed by their name. 
        /// </summary>
        protected void SetPropertyInInputColumns(IDTSInput100 input_, string fieldName_, string propertyName_, string label_)
        {
            // Every input column whose name matches, ignoring case, receives the property, so
            // duplicate names are all labelled.
            foreach (IDTSInputColumn100 input in input_.InputColumnCollection)
            {
                if (string.Compare(input.Name, fieldName_.Trim(), true) == 0)
                {
                    SetCustomProperty(input.CustomPropertyCollection, propertyName_, label_);
                }
            }
        }

        /// <summary>
        /// This method sets a custom property to a specified OutputColumn pointed by its position. 
        /// </summary>
        protected void SetPropertyInOutputColumns(IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_, int pos, string propertyName_, string label_)
        {
            SetCustomProperty(output_.OutputColumnCollection[pos].CustomPropertyCollection, propertyName_, label_);
        }

        /// <summary>
        /// This method modifies an existing <see cref="IDTSOutputColumn100"/> in a <see cref="IDTSOutput100"/> using the
        /// old output columns by comparing its datatype based on the datatype of a select list
        /// and dynamically reassigns it if not equal.
        /// </summary>
        protected void UpdateOutputColumn(IDTSOutput100 output_, int pos_, OutputField field_, int codePage_)
        {
            IDTSOutputColumn100 outputColumn = output_.OutputColumnCollection[pos_];
            // The column is re-typed only when the types differ. A field of type DT_NULL leaves
            // the existing column unchanged. Because field_.Size is passed as length, precision
            // and scale alike, the Adjust helpers decide which of them is used for each type.
            if (outputColumn.DataType != field_.DataType && field_.DataType != DataType.DT_NULL)
            {
                outputColumn.SetDataTypeProperties(field_.DataType, AdjustLength(field_.DataType, field_.Size), AdjustPrecision(field_.DataType, field_.Size), AdjustScale(field_.DataType, field_.Size), AdjustCodePage(field_.DataType, codePage_));
            }
        }

        /// <summary>
        /// This method creates an output column for a given output
        /// column position for an output with the given dataType, length,
        /// precision, scale and code page.
        /// </summary>
        /// <returns>The new <see cref="IDTSOutputColumn100"/> created to the output.</returns>
        protected IDTSOutputColumn100 CreateNewOutputColumn(IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_, int pos_, string fieldName_, DataType dataType_, int length_, int precision_, int scale_, int codePage_)
        {
            // InsertOutputColumnAt creates the column with a placeholder type; the
            // SetDataTypeProperties call that follows gives it the type this method was asked for,
            // with length, precision, scale and code page passed through the Adjust helpers for
            // that type.
            IDTSOutputColumn100 newColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, fieldName_, "");
            newColumn.SetDataTypeProperties(dataType_, AdjustLength(dataType_, length_), AdjustPrecision(dataType_, precision_), AdjustScale(dataType_, scale_), AdjustCodePage(dataType_, codePage_));
            return newColumn;
        }

        /// <summary>
        /// This method creates an output column for a given output
        /// column position for an output with the given custom property containing
        /// the given label, and it also sets the name and default data type properties
        /// is set in order to be properly processed by the external process.
        /// </summary>
        protected void CreateNewOutputColumn(IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_, int pos_, string propertyName_, string label_, OutputField field_, int codePage_)
        {
            IDTSOutputColumn100 newColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, field_.FieldName, "");
            // One value, field_.Size, feeds length, precision and scale. The label is set only
            // after the type, on the column that was just inserted.
            newColumn.SetDataTypeProperties(field_.DataType, AdjustLength(field_.DataType, field_.Size), AdjustPrecision(field_.DataType, field_.Size), AdjustScale(field_.DataType, field_.Size), AdjustCodePage(field_.DataType, codePage_));
            SetCustomProperty(newColumn.CustomPropertyCollection, propertyName_, label_);
        }

        /// <summary>
        /// This ancient method creates an output column in the position specified
        /// or update the existing column if it is already present in the output columns
        /// in the location specified. It uses the data type atributes from the input
        /// column it uses as a template, and also sets a custom property to it.
        /// </summary>
        protected void CreateNewOutputColumn(IDTSInput100 input_, IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_, int pos_, string propertyName_, string label_, string fieldName_)
        {
            IDTSOutputColumn100 column = null;
            // An existing output column of the same name only gets its label refreshed. Its data
            // type is left as it is, even if the input column's type has changed since.
            if (OutputColumnExists(fieldName_.Trim(), output_, ref column))
            {
                SetCustomProperty(column.CustomPropertyCollection, propertyName_, label_);
            }
            else
            {
                // A new column is created only when an input column of that name exists, matched
                // ignoring case. If none exists, nothing is created and no error is raised.
                foreach (IDTSInputColumn100 input in input_.InputColumnCollection)
                {
                    if (string.Compare(input.Name, fieldName_.Trim(), true) == 0)
                    {
                        // The untrimmed fieldName_ becomes the column name, although the lookups
                        // above compared the trimmed one.
                        IDTSOutputColumn100 newColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, pos_, fieldName_, "");
                        // The type attributes are copied straight from the template input column,
                        // with no Adjust step, so the output keeps the input's exact length,
                        // precision, scale and code page.
                        newColumn.SetDataTypeProperties(input.DataType, input.Length, input.Precision, input.Scale, input.CodePage);
                        SetCustomProperty(newColumn.CustomPropertyCollection, propertyName_, label_);
                        break;
                    }
                }
            }
        }
    }
}
