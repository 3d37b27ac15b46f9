/*
 * Helpers for SSIS pipeline components that write values into a PipelineBuffer converted to each
 * column's SSIS DataType, read and write date and time columns, copy pass-through columns between
 * buffers, and reset input column metadata at design time. Every numeric setter has the same
 * shape: a negative position skips the write, a switch on the DataType picks the typed buffer
 * setter, the text types go to SetStringInBuffer as formatted text, and any exception thrown in
 * the switch is swallowed. The two date/time methods are static and map several SSIS date types
 * onto one DateTime. ResetMetaDataColumns works on component metadata rather than row buffers.
 */
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Design;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using System.Web.Script.Serialization;

namespace QuadeVik {
    public abstract partial class MDSSISDataStore {

        #region Write To Buffer Methods

        /// <summary>
        /// Writes a double into the column at position_, converting it to the column's DataType. A
        /// negative position means the column is absent and nothing is written. Casts to integer
        /// types truncate toward zero, so 3.7 becomes 3 for DT_I4. DataTypes not listed, such as
        /// dates or DT_BOOL, fall through the switch and leave the column untouched.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, DataType dataType_, int maxSize_, double value_) {
            if (position_ >= 0) {
                try {
                    switch (dataType_) {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                            // The double-to-decimal cast throws OverflowException for NaN,
                            // infinity or values beyond the decimal range. The empty catch below
                            // swallows it, so such rows keep whatever the column already held.
                            buffer_.SetDecimal(position_, (decimal)value_);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (sbyte)value_);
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
                            // Text columns get the double's default ToString form, which uses the
                            // current culture. For example, 2.5 may be written as "2,5" under a
                            // culture that uses a decimal comma.
                            SetStringInBuffer(buffer_, position_, dataType_, maxSize_, value_.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)value_);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)value_);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (byte)value_);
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
                } catch {

                }
            }
        }

        /// <summary>
        /// Same conversion as the double overload, but the value comes from a delegate and the type
        /// and size come from the OutputField. The delegate is invoked inside the try, so an
        /// exception it throws is swallowed and the column is left unwritten.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, NumericBufferFunction bufferFunction_) {
            if (position_ >= 0) {
                try {
                    // The delegate runs only after the position check passes, so it is not called
                    // at all for an absent column.
                    double value = bufferFunction_();
                    switch (field_.DataType) {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                            buffer_.SetDecimal(position_, (decimal)value);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (sbyte)value);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)value);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)value);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)value);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            // This goes to the OutputField overload of SetStringInBuffer, which
                            // takes the field instead of a separate type and size.
                            SetStringInBuffer(buffer_, position_, field_, value.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)value);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)value);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (byte)value);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)value);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)value);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)value);
                            break;
                    }
                } catch {

                }
            }
        }

        /// <summary>
        /// Parses text into a number and then writes it like the double overload. value_ must not
        /// be null: Trim runs outside the try, so a null argument throws to the caller instead of
        /// being swallowed.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, string value_) {
            if (position_ >= 0) {
                double dblValue = 0;
                // The trimmed text first passes through digitsOnly.Replace, which removes whatever
                // it matches, and then goes to double.TryParse. If parsing fails, dblValue is 0,
                // so unparsable text writes a zero rather than leaving the column empty. For
                // example, "  42 " parses to 42.
                double.TryParse(digitsOnly.Replace(value_.Trim(), ""), out dblValue);

                try {
                    switch (field_.DataType) {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                            buffer_.SetDecimal(position_, (decimal)dblValue);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (sbyte)dblValue);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)dblValue);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)dblValue);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)dblValue);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            // A text column receives the parsed number re-formatted, not the
                            // original text. For example, "007" would be written back as "7".
                            SetStringInBuffer(buffer_, position_, field_, dblValue.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)dblValue);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)dblValue);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (byte)dblValue);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)dblValue);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)dblValue);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)dblValue);
                            break;
                    }
                } catch {

                }
            }
        }

        /// <summary>
        /// Same as the string overload, except the text comes from a delegate.
        /// </summary>
        protected void SetNumericInBuffer(PipelineBuffer buffer_, int position_, OutputField field_, StringBufferFunction bufferFunction_) {
            if (position_ >= 0) {
                double dblValue = 0;
                // Unlike the NumericBufferFunction overload, the delegate is called before the try
                // block. An exception it throws, or a null it returns, reaches the caller instead
                // of being swallowed.
                double.TryParse(digitsOnly.Replace(bufferFunction_().Trim(), ""), out dblValue);

                try {
                    switch (field_.DataType) {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                            buffer_.SetDecimal(position_, (decimal)dblValue);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (sbyte)dblValue);
                            break;
                        case DataType.DT_I2:
                            buffer_.SetInt16(position_, (Int16)dblValue);
                            break;
                        case DataType.DT_I4:
                            buffer_.SetInt32(position_, (Int32)dblValue);
                            break;
                        case DataType.DT_I8:
                            buffer_.SetInt64(position_, (Int64)dblValue);
                            break;
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            SetStringInBuffer(buffer_, position_, field_, dblValue.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)dblValue);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)dblValue);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (byte)dblValue);
                            break;
                        case DataType.DT_UI2:
                            buffer_.SetUInt16(position_, (UInt16)dblValue);
                            break;
                        case DataType.DT_UI4:
                            buffer_.SetUInt32(position_, (UInt32)dblValue);
                            break;
                        case DataType.DT_UI8:
                            buffer_.SetUInt64(position_, (UInt64)dblValue);
                            break;
                    }
                } catch {

                }
            }
        }

        /// <summary>
        /// Writes an int converted to the column's DataType, following the same rules as
        /// SetNumericInBuffer. The decimal and floating casts hold any int, although DT_R4 can
        /// round large values. The casts to DT_I1, DT_I2, DT_UI1, DT_UI2, DT_UI4 and DT_UI8 narrow
        /// or reinterpret the int.
        /// </summary>
        protected void SetIntegerInBuffer(PipelineBuffer buffer_, int position_, DataType dataType_, int maxSize_, int value_) {
            if (position_ >= 0) {
                try {
                    switch (dataType_) {
                        case DataType.DT_CY:
                        case DataType.DT_DECIMAL:
                        case DataType.DT_NUMERIC:
                            buffer_.SetDecimal(position_, (decimal)value_);
                            break;
                        case DataType.DT_I1:
                            buffer_.SetSByte(position_, (sbyte)value_);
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
                            SetStringInBuffer(buffer_, position_, dataType_, maxSize_, value_.ToString());
                            break;
                        case DataType.DT_R4:
                            buffer_.SetSingle(position_, (Single)value_);
                            break;
                        case DataType.DT_R8:
                            buffer_.SetDouble(position_, (Double)value_);
                            break;
                        case DataType.DT_UI1:
                            buffer_.SetByte(position_, (byte)value_);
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
                } catch {

                }
            }
        }

        #endregion

        #region Read From Buffer Methods

        /// <summary>
        /// Reads a date or time column as a DateTime, choosing the buffer getter that matches the
        /// column's DataType. Any non-date type returns midnight on 0001-01-01 without reading the
        /// buffer, so that value also serves as the result for an unsupported column.
        /// </summary>
        public static DateTime GetDateTimeFromBuffer(PipelineBuffer buffer_, DataType dataType_, int position_) {
            switch (dataType_) {
                case DataType.DT_DATE:
                case DataType.DT_FILETIME:
                case DataType.DT_DBTIMESTAMP:
                case DataType.DT_DBTIMESTAMP2:
                    return (buffer_.GetDateTime(position_));
                case DataType.DT_DBDATE:
                    return (buffer_.GetDate(position_));
                case DataType.DT_DBTIME:
                case DataType.DT_DBTIME2:
                    // A time-only column has no date, so its TimeSpan is added to 0001-01-01. For
                    // example, 13:45:00 becomes 0001-01-01 13:45:00.
                    return (new DateTime(1, 1, 1, 0, 0, 0) + buffer_.GetTime(position_));
                case DataType.DT_DBTIMESTAMPOFFSET:
                    // The offset is dropped. DateTimeOffset.DateTime keeps the clock time as
                    // stored, with Kind Unspecified, and does not convert it to UTC or local time.
                    return (buffer_.GetDateTimeOffset(position_).DateTime);
                default:
                    return (new DateTime(1, 1, 1, 0, 0, 0));
            }
        }
        #endregion

        #region Write To Buffer Methods

        /// <summary>
        /// Writes a DateTime into a date or time column, choosing the buffer setter by DataType.
        /// Any DataType not listed is skipped silently, leaving the column unchanged. Unlike the
        /// numeric setters, it neither checks for a negative position nor catches exceptions.
        /// </summary>
        public static void PutDateTimeIntoBuffer(PipelineBuffer buffer_, DataType dataType_, int position_, DateTime value_) {
            switch (dataType_) {
                case DataType.DT_DATE:
                case DataType.DT_FILETIME:
                case DataType.DT_DBTIMESTAMP:
                case DataType.DT_DBTIMESTAMP2:
                    buffer_.SetDateTime(position_, value_);
                    break;
                case DataType.DT_DBDATE:
                    buffer_.SetDate(position_, value_);
                    break;
                case DataType.DT_DBTIME:
                case DataType.DT_DBTIME2:
                    // This is the inverse of GetDateTimeFromBuffer: only the time of day is
                    // written, and the date part is dropped. A value read by that method therefore
                    // round-trips to the same TimeSpan.
                    buffer_.SetTime(position_, value_.TimeOfDay);
                    break;
                case DataType.DT_DBTIMESTAMPOFFSET:
                    // The DateTime converts implicitly to a DateTimeOffset, which takes its offset
                    // from the value's Kind. Utc gets a zero offset, while Local and Unspecified
                    // get the machine's local offset.
                    buffer_.SetDateTimeOffset(position_, value_);
                    break;
            }
        }
        #endregion

        #region Pass-Through Methods
        /// <summary>
        /// Copies one cell from the input buffer to the output buffer unchanged. It wraps the input
        /// position in a new PassThroughColumn and lets that column do the copy, so dataType_ plays
        /// no part in it.
        /// </summary>
        protected void PassThroughField(
            DataType dataType_,
            PipelineBuffer inBuffer_, int inPosition_,
            PipelineBuffer outBuffer_, int outPosition_) {

            PassThroughColumn inColumn = new PassThroughColumn(inBuffer_, inPosition_);
            inColumn.PassThroughData(outBuffer_, outPosition_);
        }

        /// <summary>
        /// Same copy, but it reuses a PassThroughColumn the caller has already built, instead of
        /// building a new one for each cell.
        /// </summary>
        protected void PassThroughField(
            PassThroughColumn column_,
            PipelineBuffer outBuffer_, int outPosition_) {

            column_.PassThroughData(outBuffer_, outPosition_);
        }
        #endregion
        #region Properties and Input/Output column metadata

        /// <summary>
        /// The base implementation reads nothing and reports success. Derived stores override it to
        /// load their settings from the component's metadata.
        /// </summary>
        public virtual bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, MDSSISDataStore.PropertyField[] propertyFields_) {
            return (true);
        }

        /// <summary>
        /// The base implementation writes nothing and reports success. It is the counterpart of
        /// LoadFromMetaData for saving a store's settings.
        /// </summary>
        public virtual bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_) {
            return (true);
        }

        /// <summary>
        /// Returns the component's first input to a plain state. It assumes at least one input
        /// exists, because InputCollection[0] is read without a check.
        /// </summary>
        public static void ResetMetaDataColumns(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_) {
            IDTSInput100 input = componentMetaData_.InputCollection[0];
            IDTSVirtualInput100 vInput = input.GetVirtualInput();
            // Marking each upstream column read-only through the design-time component selects it
            // as an input column. This loop runs first, so the cleanup loop below also reaches
            // columns that were only just added.
            foreach (IDTSVirtualInputColumn100 vInputColumn in vInput.VirtualInputColumnCollection) {
                //declare that it is used as readonly by the virtual input collection
                designtimeComponent_.SetUsageType(componentMetaData_.InputCollection[0].ID, vInput, vInputColumn.LineageID, DTSUsageType.UT_READONLY);
            }
            // Removes the InputType, OutputType and PassThrough custom properties that earlier
            // configuration attached to each input column.
            foreach (IDTSInputColumn100 inputColumn in input.InputColumnCollection) {
                // Each property is looked up by name only after IsCustomProperty confirms it
                // exists, so a column that lacks a property is passed over rather than indexed by
                // a missing name.
                if (MDSSISDataStore.IsCustomProperty(inputColumn.CustomPropertyCollection, "InputType")) {
                    inputColumn.CustomPropertyCollection.RemoveObjectByID(inputColumn.CustomPropertyCollection["InputType"].ID);
                }
                if (MDSSISDataStore.IsCustomProperty(inputColumn.CustomPropertyCollection, "OutputType")) {
                    inputColumn.CustomPropertyCollection.RemoveObjectByID(inputColumn.CustomPropertyCollection["OutputType"].ID);
                }
                if (MDSSISDataStore.IsCustomProperty(inputColumn.CustomPropertyCollection, "PassThrough")) {
                    inputColumn.CustomPropertyCollection.RemoveObjectByID(inputColumn.CustomPropertyCollection["PassThrough"].ID);
                }
            }
        }
        #endregion
    }
}
