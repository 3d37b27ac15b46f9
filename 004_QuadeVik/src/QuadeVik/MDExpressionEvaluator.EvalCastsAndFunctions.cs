/*
 * Converts expression values (EvalItem) between SSIS data types and evaluates the ABS, CEILING,
 * CODEPOINT, DATEADD, DATEDIFF and DATEPART functions for the MDExpressionEvaluator partial class.
 * Each cast helper tests the source item's kind through its Is* predicates in a fixed order. It
 * converts the raw Value with a CLR cast, a parse or ToString, then wraps the result in a new
 * EvalItem tagged with the target DataType. A source kind with no branch, or a value out of range,
 * ends in a thrown Exception. Function helpers share a four-EvalItem signature, return a
 * default-constructed EvalItem when a required argument IsNull, and throw a "Type error" Exception
 * when an argument has the wrong kind; the date functions map their date-part string through
 * GetDatePart and switch on the resulting eDatePart.
 */
using System;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Linq;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        /*
         * Functions and Operators
         */
        #region Functions & Operators

        #region OPERATORS

        #region CAST
        private static EvalItem EvalCastDT_NTEXT(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            // Produces a DT_NTEXT item from any scalar kind. Numbers use the CLR ToString of the
            // stored Int64, UInt64, Double or Decimal, which follows the current culture for
            // Double and Decimal. Booleans give "True" or "False", strings pass through unchanged,
            // and a DateTime is written with seven fractional-second digits. No length limit is
            // applied, unlike the DT_STR and DT_WSTR casts.
            if (param1.IsBoolean())
                return new EvalItem(((Boolean)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsLong())
                return new EvalItem(((Int64)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsULong())
                return new EvalItem(((UInt64)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsDouble())
                return new EvalItem(((Double)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsDecimal())
                return new EvalItem(((Decimal)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsString())
                return new EvalItem(((String)param1.Value), DataType.DT_NTEXT);
            else if (param1.IsDateTime())
                return new EvalItem(((DateTime)param1.Value).ToString("yyyy-MM-dd HH:mm:ss.fffffff"), DataType.DT_NTEXT);
            else
                throw new Exception(String.Format("DT_NTEXT: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Converts to a Decimal tagged DT_NUMERIC, with true becoming 1 and false 0. A Double
        /// beyond the Decimal range, or NaN, makes the (Decimal) conversion throw OverflowException
        /// before this method's own exception is reached. A string is accepted only if
        /// Decimal.TryParse succeeds, so "abc" falls through to the "Unable to perform cast"
        /// exception, as does a DateTime.
        /// </summary>
        private static EvalItem EvalCastDT_NUMERIC(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            if (param1.IsBoolean())
                return new EvalItem((Decimal)((Boolean)param1.Value ? 1 : 0), DataType.DT_NUMERIC);
            else if (param1.IsLong())
                return new EvalItem((Decimal)((Int64)param1.Value), DataType.DT_NUMERIC);
            else if (param1.IsULong())
                return new EvalItem((Decimal)((UInt64)param1.Value), DataType.DT_NUMERIC);
            else if (param1.IsDouble())
                return new EvalItem((Decimal)((Double)param1.Value), DataType.DT_NUMERIC);
            else if (param1.IsDecimal())
                return new EvalItem(((Decimal)param1.Value), DataType.DT_NUMERIC);
            else if (param1.IsString() && Decimal.TryParse((String)param1.Value, out Decimal result))
                return new EvalItem(result, DataType.DT_NUMERIC);
            else
                throw new Exception(String.Format("DT_NUMERIC: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Builds the text the same way as the DT_NTEXT cast, then enforces castParam1 as a maximum
        /// length in characters. For example, casting Int64 12345 with castParam1 4 yields "12345";
        /// its length 5 is greater than 4, so the method throws a truncation error instead of
        /// cutting the string.
        /// </summary>
        private static EvalItem EvalCastDT_STR(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            String result;
            if (param1.IsBoolean())
                result = ((Boolean)param1.Value).ToString();
            else if (param1.IsLong())
                result = ((Int64)param1.Value).ToString();
            else if (param1.IsULong())
                result = ((UInt64)param1.Value).ToString();
            else if (param1.IsDouble())
                result = ((Double)param1.Value).ToString();
            else if (param1.IsDecimal())
                result = ((Decimal)param1.Value).ToString();
            else if (param1.IsString())
                result = (String)param1.Value;
            else if (param1.IsDateTime())
                result = ((DateTime)param1.Value).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
            else
                throw new Exception(String.Format("DT_STR: Unable to perform cast from {0}", param1.DataType.ToString()));

            if (result.Length > castParam1)
                throw new Exception(String.Format("DT_STR: Truncation while casting from {0}", param1.DataType.ToString()));

            // castParam1 is the length limit above; castParam2 is stored as CodePage.
            return new EvalItem(result, DataType.DT_STR) { CodePage = castParam2 };
        }

        /// <summary>
        /// Uses the same text conversion as DT_STR but has no length check. Here the code page
        /// comes from castParam1, whereas DT_STR takes it from castParam2, so each cast must
        /// receive its arguments in the position it reads them from.
        /// </summary>
        private static EvalItem EvalCastDT_TEXT(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            String result;
            if (param1.IsBoolean())
                result = ((Boolean)param1.Value).ToString();
            else if (param1.IsLong())
                result = ((Int64)param1.Value).ToString();
            else if (param1.IsULong())
                result = ((UInt64)param1.Value).ToString();
            else if (param1.IsDouble())
                result = ((Double)param1.Value).ToString();
            else if (param1.IsDecimal())
                result = ((Decimal)param1.Value).ToString();
            else if (param1.IsString())
                result = (String)param1.Value;
            else if (param1.IsDateTime())
                result = ((DateTime)param1.Value).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
            else
                throw new Exception(String.Format("DT_TEXT: Unable to perform cast from {0}", param1.DataType.ToString()));

            return new EvalItem(result, DataType.DT_TEXT) { CodePage = castParam1 };
        }

        /// <summary>
        /// The unsigned casts keep the value as UInt64 and rely on the DataType tag for the width.
        /// Each numeric branch checks the source against UI1_MAX, and against zero for signed
        /// kinds, before converting. A value outside the range does not match its branch and falls
        /// to the final else, so it is reported as "Unable to perform cast" rather than as an
        /// overflow.
        /// </summary>
        private static EvalItem EvalCastDT_UI1(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            // The Double and Decimal conversions truncate toward zero, so a Double 7.9 that passes
            // the range check becomes 7. A negative string such as "-1" fails UInt64.TryParse and
            // is rejected.
            if (param1.IsBoolean())
                return new EvalItem((UInt64)((Boolean)param1.Value ? 1 : 0), DataType.DT_UI1);
            else if (param1.IsLong() && param1.GetLong() >= 0 && param1.GetLong() <= (Int64)UI1_MAX)
                return new EvalItem((UInt64)(Int64)param1.Value, DataType.DT_UI1);
            else if (param1.IsULong() && param1.GetULong() <= UI1_MAX)
                return new EvalItem((UInt64)param1.Value, DataType.DT_UI1);
            else if (param1.IsDouble() && param1.GetDouble() >= 0 && param1.GetDouble() <= (Double)UI1_MAX)
                return new EvalItem((UInt64)(Double)param1.Value, DataType.DT_UI1);
            else if (param1.IsDecimal() && param1.GetDecimal() >= 0 && param1.GetDecimal() <= (Decimal)UI1_MAX)
                return new EvalItem((UInt64)(Decimal)param1.Value, DataType.DT_UI1);
            else if (param1.IsString() && UInt64.TryParse((String)param1.Value, out UInt64 castUI1Result) && castUI1Result <= UI1_MAX)
                return new EvalItem(castUI1Result, DataType.DT_UI1);
            else
                throw new Exception(String.Format("DT_UI1: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Follows the same pattern as the DT_UI1 cast, with UI2_MAX as the upper bound.
        /// </summary>
        private static EvalItem EvalCastDT_UI2(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            if (param1.IsBoolean())
                return new EvalItem((UInt64)((Boolean)param1.Value ? 1 : 0), DataType.DT_UI2);
            else if (param1.IsLong() && param1.GetLong() >= 0 && param1.GetLong() <= (Int64)UI2_MAX)
                return new EvalItem((UInt64)(Int64)param1.Value, DataType.DT_UI2);
            else if (param1.IsULong() && param1.GetULong() <= UI2_MAX)
                return new EvalItem((UInt64)param1.Value, DataType.DT_UI2);
            else if (param1.IsDouble() && param1.GetDouble() >= 0 && param1.GetDouble() <= (Double)UI2_MAX)
                return new EvalItem((UInt64)(Double)param1.Value, DataType.DT_UI2);
            else if (param1.IsDecimal() && param1.GetDecimal() >= 0 && param1.GetDecimal() <= (Decimal)UI2_MAX)
                return new EvalItem((UInt64)(Decimal)param1.Value, DataType.DT_UI2);
            else if (param1.IsString() && UInt64.TryParse((String)param1.Value, out UInt64 castUI2Result) && castUI2Result <= UI2_MAX)
                return new EvalItem(castUI2Result, DataType.DT_UI2);
            else
                throw new Exception(String.Format("DT_UI2: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Follows the same pattern with UI4_MAX as the upper bound; Int64 inputs are compared
        /// after the limit is cast to Int64.
        /// </summary>
        private static EvalItem EvalCastDT_UI4(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            if (param1.IsBoolean())
                return new EvalItem((UInt64)((Boolean)param1.Value ? 1 : 0), DataType.DT_UI4);
            else if (param1.IsLong() && param1.GetLong() >= 0 && param1.GetLong() <= (Int64)UI4_MAX)
                return new EvalItem((UInt64)(Int64)param1.Value, DataType.DT_UI4);
            else if (param1.IsULong() && param1.GetULong() <= UI4_MAX)
                return new EvalItem((UInt64)param1.Value, DataType.DT_UI4);
            else if (param1.IsDouble() && param1.GetDouble() >= 0 && param1.GetDouble() <= (Double)UI4_MAX)
                return new EvalItem((UInt64)(Double)param1.Value, DataType.DT_UI4);
            else if (param1.IsDecimal() && param1.GetDecimal() >= 0 && param1.GetDecimal() <= (Decimal)UI4_MAX)
                return new EvalItem((UInt64)(Decimal)param1.Value, DataType.DT_UI4);
            else if (param1.IsString() && UInt64.TryParse((String)param1.Value, out UInt64 castUI4Result) && castUI4Result <= UI4_MAX)
                return new EvalItem(castUI4Result, DataType.DT_UI4);
            else
                throw new Exception(String.Format("DT_UI4: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// A non-negative Int64 needs no upper check here, because every such value fits in UInt64,
        /// and any UInt64 is accepted as it is. Double and Decimal inputs are still compared with
        /// UI8_MAX converted to their own type before the truncating conversion.
        /// </summary>
        private static EvalItem EvalCastDT_UI8(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            if (param1.IsBoolean())
                return new EvalItem((UInt64)((Boolean)param1.Value ? 1 : 0), DataType.DT_UI8);
            else if (param1.IsLong() && param1.GetLong() >= 0)
                return new EvalItem((UInt64)(Int64)param1.Value, DataType.DT_UI8);
            else if (param1.IsULong())
                return new EvalItem((UInt64)param1.Value, DataType.DT_UI8);
            else if (param1.IsDouble() && param1.GetDouble() >= 0 && param1.GetDouble() <= (Double)UI8_MAX)
                return new EvalItem((UInt64)(Double)param1.Value, DataType.DT_UI8);
            else if (param1.IsDecimal() && param1.GetDecimal() >= 0 && param1.GetDecimal() <= (Decimal)UI8_MAX)
                return new EvalItem((UInt64)(Decimal)param1.Value, DataType.DT_UI8);
            else if (param1.IsString() && UInt64.TryParse((String)param1.Value, out UInt64 castUI8Result) && castUI8Result >= 0 && castUI8Result <= UI8_MAX)
                return new EvalItem(castUI8Result, DataType.DT_UI8);
            else
                throw new Exception(String.Format("DT_UI8: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Stores a Double even for DT_R4, so no rounding to single precision happens here; only
        /// the DataType tag differs from the DT_R8 cast. Strings go through Double.TryParse, which
        /// follows the current culture's number format.
        /// </summary>
        private static EvalItem EvalCastDT_R4(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            if (param1.IsBoolean())
                return new EvalItem((Double)((Boolean)param1.Value ? 1 : 0), DataType.DT_R4);
            else if (param1.IsLong())
                return new EvalItem((Double)(Int64)param1.Value, DataType.DT_R4);
            else if (param1.IsULong())
                return new EvalItem((Double)(UInt64)param1.Value, DataType.DT_R4);
            else if (param1.IsDouble())
                return new EvalItem((Double)param1.Value, DataType.DT_R4);
            else if (param1.IsDecimal())
                return new EvalItem((Double)(Decimal)param1.Value, DataType.DT_R4);
            else if (param1.IsString() && Double.TryParse((String)param1.Value, out Double castR4Result))
                return new EvalItem(castR4Result, DataType.DT_R4);
            else
                throw new Exception(String.Format("DT_R4: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Uses the same conversion rules as the DT_R4 cast but tags the result DT_R8. Decimal
        /// inputs lose any precision beyond what a Double can hold.
        /// </summary>
        private static EvalItem EvalCastDT_R8(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            if (param1.IsBoolean())
                return new EvalItem((Double)((Boolean)param1.Value ? 1 : 0), DataType.DT_R8);
            else if (param1.IsLong())
                return new EvalItem((Double)(Int64)param1.Value, DataType.DT_R8);
            else if (param1.IsULong())
                return new EvalItem((Double)(UInt64)param1.Value, DataType.DT_R8);
            else if (param1.IsDouble())
                return new EvalItem((Double)param1.Value, DataType.DT_R8);
            else if (param1.IsDecimal())
                return new EvalItem((Double)(Decimal)param1.Value, DataType.DT_R8);
            else if (param1.IsString() && Double.TryParse((String)param1.Value, out Double castR8Result))
                return new EvalItem(castR8Result, DataType.DT_R8);
            else
                throw new Exception(String.Format("DT_R8: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Applies the same text conversion and castParam1 length limit as DT_STR, but the result
        /// sets no CodePage.
        /// </summary>
        private static EvalItem EvalCastDT_WSTR(EvalItem param1, Int32 castParam1, Int32 castParam2)
        {
            String result;
            if (param1.IsBoolean())
                result = ((Boolean)param1.Value).ToString();
            else if (param1.IsLong())
                result = ((Int64)param1.Value).ToString();
            else if (param1.IsULong())
                result = ((UInt64)param1.Value).ToString();
            else if (param1.IsDouble())
                result = ((Double)param1.Value).ToString();
            else if (param1.IsDecimal())
                result = ((Decimal)param1.Value).ToString();
            else if (param1.IsString())
                result = (String)param1.Value;
            else if (param1.IsDateTime())
                result = ((DateTime)param1.Value).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
            else
                throw new Exception(String.Format("DT_WSTR: Unable to perform cast from {0}", param1.DataType.ToString()));

            // The limit compares String.Length, which counts UTF-16 code units, so a character
            // outside the Basic Multilingual Plane uses two of the allowed positions.
            if (result.Length > castParam1)
                throw new Exception(String.Format("DT_WSTR: Truncation while casting from {0}", param1.DataType.ToString()));

            return new EvalItem(result, DataType.DT_WSTR);
        }

        #endregion


        #endregion

        #region MATH
        #region ABS
        /// <summary>
        /// Returns the absolute value in the input's own DataType. UInt64 values are returned
        /// unchanged, since they cannot be negative. Math.Abs on Int64.MinValue throws
        /// OverflowException, because that magnitude has no Int64 representation. A numeric item
        /// that matches none of the four storage kinds yields a default-constructed EvalItem.
        /// </summary>
        private static EvalItem EvalAbs(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();
            else if (!param1.IsNumeric())
                throw new System.Exception("Type error: ABS(<numericExp>)");
            else if (param1.IsLong())
                return new EvalItem(Math.Abs((Int64)param1.Value), param1.DataType);
            else if (param1.IsULong())
                return new EvalItem((UInt64)param1.Value, param1.DataType);
            else if (param1.IsDouble())
                return new EvalItem(Math.Abs((Double)param1.Value), param1.DataType);
            else if (param1.IsDecimal())
                return new EvalItem(Math.Abs((Decimal)param1.Value), param1.DataType);
            else
                return new EvalItem();
        }
        #endregion

        #region CEILING
        /// <summary>
        /// Rounds Double and Decimal values up toward positive infinity and keeps the input
        /// DataType, so -2.5 becomes -2 and 2.1 becomes 3. Integer kinds have no fraction, so the
        /// same item instance is returned.
        /// </summary>
        private static EvalItem EvalCeiling(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();
            else if (!param1.IsNumeric())
                throw new System.Exception("Type error: CEILING(<numericExp>)");
            else if (param1.IsDouble())
                return new EvalItem(Math.Ceiling((Double)param1.Value), param1.DataType);
            else if (param1.IsDecimal())
                return new EvalItem(Math.Ceiling((Decimal)param1.Value), param1.DataType);
            else
                return param1;
        }
        #endregion
         
        #region CODEPOINT
        /// <summary>
        /// Returns the UTF-16 code unit of the first character as a DT_UI2 value, so "A" gives 65,
        /// and a character outside the Basic Multilingual Plane yields only its high surrogate. An
        /// empty string is treated like null and gives a default-constructed EvalItem before the
        /// type check runs.
        /// </summary>
        private static EvalItem EvalCodePoint(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || (param1.IsString() && ((String)param1.Value).Length == 0))
                return new EvalItem();
            else if (!param1.IsString())
                throw new Exception("Type error: CODEPOINT(<stringExp>)");
            else
                return new EvalItem((UInt64)((String)param1.Value)[0], DataType.DT_UI2);
        }
        #endregion

        #region DATEADD
        /// <summary>
        /// Arguments arrive in reverse order relative to the expression syntax: param3 is the
        /// date-part string, param2 the number to add and param1 the date. A null in any of them
        /// gives a default-constructed result. Otherwise the answer is always tagged
        /// DT_DBTIMESTAMP, whatever the input date's type.
        /// </summary>
        private static EvalItem EvalDateAdd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
                return new EvalItem();
            else if (!param3.IsString() || !param2.IsNumeric() || !param1.IsDateTime())
                throw new Exception("Type error: DATEADD(<stringExp>, <numericExp>, <dateTimeExp>)");

            // Year, Quarter and Month narrow the count to Int32, because AddYears and AddMonths
            // take an int. All the DateTime Add* methods throw ArgumentOutOfRangeException if the
            // result leaves the DateTime range.
            switch (GetDatePart((String)param3.Value))
            {
                case eDatePart.Year:
                    return new EvalItem(((DateTime)param1.Value).AddYears((Int32)param2.GetLong()), DataType.DT_DBTIMESTAMP);
                case eDatePart.Quarter:
                    // A quarter is three months, so adding 2 quarters calls AddMonths(6), and
                    // AddMonths clamps the day to the last day of a shorter month.
                    return new EvalItem(((DateTime)param1.Value).AddMonths((Int32)param2.GetLong() * 3), DataType.DT_DBTIMESTAMP);
                case eDatePart.Month:
                    return new EvalItem(((DateTime)param1.Value).AddMonths((Int32)param2.GetLong()), DataType.DT_DBTIMESTAMP);
                case eDatePart.DayOfYear:
                // DayOfYear and WeekDay add whole days, exactly as Day does.
                case eDatePart.Day:
                case eDatePart.WeekDay:
                    return new EvalItem(((DateTime)param1.Value).AddDays(param2.GetLong()), DataType.DT_DBTIMESTAMP);
                case eDatePart.Week:
                    // Weeks are converted to days, so 3 weeks adds 21 days.
                    return new EvalItem(((DateTime)param1.Value).AddDays((Double)param2.GetLong() * 7), DataType.DT_DBTIMESTAMP);
                case eDatePart.Hour:
                    return new EvalItem(((DateTime)param1.Value).AddHours(param2.GetLong()), DataType.DT_DBTIMESTAMP);
                case eDatePart.Minute:
                    return new EvalItem(((DateTime)param1.Value).AddMinutes(param2.GetLong()), DataType.DT_DBTIMESTAMP);
                case eDatePart.Second:
                    return new EvalItem(((DateTime)param1.Value).AddSeconds(param2.GetLong()), DataType.DT_DBTIMESTAMP);
                case eDatePart.Millisecond:
                    return new EvalItem(((DateTime)param1.Value).AddMilliseconds(param2.GetLong()), DataType.DT_DBTIMESTAMP);
                default:
                    throw new System.Exception("DATEADD: Invalid DatePart parameter");
            }
        }
        #endregion

        #region DATEDIFF
        /// <summary>
        /// param3 is the date-part string, param2 the start and param1 the end. Every result is end
        /// minus start, stored as Int64 with a DT_I4 tag, so an end earlier than the start gives a
        /// negative count. Year, Quarter, Month and Week count boundaries from the date components,
        /// while the remaining parts measure elapsed time.
        /// </summary>
        private static EvalItem EvalDateDiff(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // A null date-part string also returns a default-constructed result before any type
            // check.
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
                return new EvalItem();
            else if (!param3.IsString() || !param2.IsDateTime() || !param1.IsDateTime())
                throw new Exception("Type error: DATEDIFF(<stringExp>, <dateTimeExp>, <dateTimeExp>)");

            Int32 weeks;

            switch (GetDatePart((String)param3.Value))
            {
                case eDatePart.Year:
                    // Compares year numbers only, so 31 December to 1 January of the next year
                    // gives 1.
                    return new EvalItem((Int64)(((DateTime)param1.Value).Year - ((DateTime)param2.Value).Year), DataType.DT_I4);
                case eDatePart.Quarter:
                    // Quarters are indexed 0 to 3 by (Month - 1) / 3. A start in November (index
                    // 3) and an end in February of the next year (index 0) give 1 * 4 + (0 - 3) =
                    // 1.
                    int quarterTotal = ((((DateTime)param1.Value).Month - 1) / 3) - ((((DateTime)param2.Value).Month - 1) / 3);
                    return new EvalItem((Int64)((((DateTime)param1.Value).Year - ((DateTime)param2.Value).Year) * 4 + quarterTotal), DataType.DT_I4);
                case eDatePart.Month:
                    // Works the same way in months: November to February of the next year gives 1
                    // * 12 + (2 - 11) = 3, whatever the day of the month.
                    int monthTotal = ((DateTime)param1.Value).Month - ((DateTime)param2.Value).Month;
                    return new EvalItem((Int64)((((DateTime)param1.Value).Year - ((DateTime)param2.Value).Year) * 12 + monthTotal), DataType.DT_I4);
                case eDatePart.DayOfYear:
                case eDatePart.Day:
                case eDatePart.WeekDay:
                    // For Day, DayOfYear and WeekDay this is elapsed time in whole days, with any
                    // fraction of a day dropped (12 hours gives 0). It is not a count of calendar-day
                    // boundaries.
                    return new EvalItem((Int64)(((DateTime)param1.Value) - ((DateTime)param2.Value)).TotalDays, DataType.DT_I4);
                case eDatePart.Week:
                    // Week numbers come from the current culture's calendar, with weeks starting
                    // on Sunday and week 1 containing the first day of the year. The difference in
                    // week numbers is added to 52 for each year of difference, so the result
                    // depends on that calendar.
                    weeks = System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetWeekOfYear(((DateTime)param1.Value), System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday) -
                             System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetWeekOfYear(((DateTime)param2.Value), System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                    return new EvalItem((Int64)((((DateTime)param1.Value).Year - ((DateTime)param2.Value).Year) * 52 + weeks), DataType.DT_I4);
                case eDatePart.Hour:
                    // The hour, minute, second and millisecond differences are also elapsed
                    // TimeSpan totals with any fraction dropped.
                    return new EvalItem((Int64)(((DateTime)param1.Value) - ((DateTime)param2.Value)).TotalHours, DataType.DT_I4);
                case eDatePart.Minute:
                    return new EvalItem((Int64)(((DateTime)param1.Value) - ((DateTime)param2.Value)).TotalMinutes, DataType.DT_I4);
                case eDatePart.Second:
                    return new EvalItem((Int64)(((DateTime)param1.Value) - ((DateTime)param2.Value)).TotalSeconds, DataType.DT_I4);
                case eDatePart.Millisecond:
                    return new EvalItem((Int64)(((DateTime)param1.Value) - ((DateTime)param2.Value)).TotalMilliseconds, DataType.DT_I4);
                default:
                    throw new System.Exception("DATEDIFF: Invalid DatePart parameter");
            }
        }
        #endregion

        #region DATEPART
        /// <summary>
        /// param2 is the date-part string and param1 the date, and each component is returned as
        /// Int64 tagged DT_I4.
        /// </summary>
        private static EvalItem EvalDatePart(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            else if (!param2.IsString() || !param1.IsDateTime())
                throw new Exception("Type error: DATEPART(<stringExp>, <dateTimeExp>)");

            switch (GetDatePart((String)param2.Value))
            {
                case eDatePart.Year:
                    return new EvalItem((Int64)((DateTime)param1.Value).Year, DataType.DT_I4);
                case eDatePart.Quarter:
                    // Month 8 gives (8 - 1) / 3 + 1 = 3, so months 1 to 3 map to quarter 1 and
                    // months 10 to 12 map to quarter 4.
                    return new EvalItem((Int64)((((DateTime)param1.Value).Month - 1) / 3 + 1), DataType.DT_I4);
                case eDatePart.Month:
                    return new EvalItem((Int64)((DateTime)param1.Value).Month, DataType.DT_I4);
                case eDatePart.DayOfYear:
                    return new EvalItem((Int64)((DateTime)param1.Value).DayOfYear, DataType.DT_I4);
                case eDatePart.Day:
                    return new EvalItem((Int64)((DateTime)param1.Value).Day, DataType.DT_I4);
                case eDatePart.WeekDay:
                    // Casts the DayOfWeek enum, so Sunday is 0 and Saturday is 6.
                    return new EvalItem((Int64)((DateTime)param1.Value).DayOfWeek, DataType.DT_I4);
                case eDatePart.Week:
                    // Uses the same Sunday-start week rule and current-culture calendar as
                    // DATEDIFF, under which 1 January is always in week 1.
                    return new EvalItem((Int64)System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetWeekOfYear(((DateTime)param1.Value), System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday), DataType.DT_I4);
                case eDatePart.Hour:
                    return new EvalItem((Int64)((DateTime)param1.Value).Hour, DataType.DT_I4);
                case eDatePart.Minute:
                    return new EvalItem((Int64)((DateTime)param1.Value).Minute, DataType.DT_I4);
                case eDatePart.Second:
                    return new EvalItem((Int64)((DateTime)param1.Value).Second, DataType.DT_I4);
                case eDatePart.Millisecond:
                    return new EvalItem((Int64)((DateTime)param1.Value).Millisecond, DataType.DT_I4);
                default:
                    throw new System.Exception("DATEPART: Invalid DatePart parameter");
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
