/*
 * Implements the one-operand operators and the type casts of the expression evaluator over
 * EvalItem values. Each method tests its input's kind through the EvalItem Is* predicates in a
 * fixed order, converts the raw Value, and returns a new EvalItem tagged with a DataType from the
 * Dts runtime wrapper. The unary operators pass a null operand through as an empty EvalItem and
 * throw on non-numeric input. The casts do not test for null themselves, and throw when no branch
 * matches or a range test fails. Integer targets all hold a long and date targets all hold a
 * DateTime, so only the DataType tag tells those targets apart.
 */
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        #region Unary Operators

        /// <summary>
        /// Bitwise complement. The operand is read through GetLong whatever its numeric kind, and
        /// the result is always tagged DT_I8, so narrower integer inputs come back widened to eight
        /// bytes.
        /// </summary>
        private static EvalItem EvalBitwiseNot(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // Null is tested before the type test, so a null operand of any type gives an empty
            // item instead of a type error.
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            else if (!param1.IsNumeric())
            {
                throw new Exception("Type error: ~ <numericExp>");
            }

            // Two's-complement complement on 64 bits. For example, if GetLong returns 5 the result
            // is -6, and 0 gives -1.
            long value = ~param1.GetLong();
            return new EvalItem(value, DataType.DT_I8);
        }
        /// <summary>
        /// Negation that keeps the operand's numeric family. Double stays DT_R8, decimal becomes
        /// DT_NUMERIC, and both signed and unsigned longs come back as DT_I8.
        /// </summary>
        private static EvalItem EvalUnaryMinus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            else if (!param1.IsNumeric())
            {
                throw new Exception("Type error: - <numericExp>");
            }

            // The branch order matters only if an item could satisfy more than one predicate. The
            // first match decides both the arithmetic used and the result tag.
            if (param1.IsDouble())
            {
                // IEEE negation, so 0.0 becomes -0.0 and NaN stays NaN.
                double value = -param1.GetDouble();				
                return new EvalItem(value, DataType.DT_R8);
            }
            else if (param1.IsDecimal())
            {
                // Decimal negation is exact and cannot overflow, because the decimal range is
                // symmetric about zero.
                decimal value = -param1.GetDecimal();
                return new EvalItem(value, DataType.DT_NUMERIC);
            }
            else if (param1.IsLong())
            {
                // Plain long negation. For example, 7 becomes -7.
                long value = -param1.GetLong();
                return new EvalItem(value, DataType.DT_I8);
            }
            else if (param1.IsULong())
            {
                // The unsigned value is widened to decimal so the negation is exact before it is
                // narrowed to long. For example, 5 gives -5m and then -5. A value above the
                // magnitude a long can hold makes the explicit decimal-to-long conversion throw
                // OverflowException.
                long value = (long)-(decimal)param1.GetULong();
                return new EvalItem(value, DataType.DT_I8);
            }

            // Reached only when a numeric item is none of double, decimal, long or unsigned long,
            // and then it returns a null item.
            return new EvalItem();
        }

        #endregion

        #region Casting


        /// <summary>
        /// Casts to boolean. Booleans pass through unchanged, numbers map to true when non-zero,
        /// and strings must spell True or False in any letter case. The two int parameters are not
        /// read here.
        /// </summary>
        private static EvalItem EvalCastDT_BOOL(EvalItem param1, int castParam1, int castParam2)
        {
            // An item of any other kind is rejected up front with a "Cannot cast" message. Strings
            // that pass this guard but fail to match later reach the different "Unable to perform
            // cast" message at the end.
            if (!(param1.IsNumeric() || param1.IsString() || param1.IsBoolean()))
            {
                throw new Exception(string.Format("DT_BOOL: Cannot cast from {0}", param1.DataType.ToString()));
            }

            // The same item instance is returned, not a copy, so its existing DataType tag is
            // kept.
            if (param1.IsBoolean())
            {
                return param1;
            }
            else if (param1.IsLong())
            {
                // Zero is false and any other value is true. For example, -3 gives true and 0
                // gives false.
                bool value = (long)param1.Value != 0;
                return new EvalItem(value, DataType.DT_BOOL);
            }
            else if (param1.IsULong())
            {
                bool value = (ulong)param1.Value != 0;
                return new EvalItem(value, DataType.DT_BOOL);
            }
            else if (param1.IsDouble())
            {
                // Compared as a double, so -0.0 equals 0 and gives false. NaN is not equal to 0,
                // so it gives true.
                bool value = (double)param1.Value != 0;
                return new EvalItem(value, DataType.DT_BOOL);
            }
            else if (param1.IsDecimal())
            {
                bool value = (decimal)param1.Value != 0;
                return new EvalItem(value, DataType.DT_BOOL);
            }
            else if (param1.IsString() && string.Compare((string)param1.Value, "True", true) == 0)
            {
                return new EvalItem(true, DataType.DT_BOOL);
            }
            else if (param1.IsString() && string.Compare((string)param1.Value, "False", true) == 0)
            {
                return new EvalItem(false, DataType.DT_BOOL);
            }

            // Reached only by a string that is neither True nor False. Every other kind that
            // passed the guard returned in an earlier branch.
            throw new Exception(string.Format("DT_BOOL: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_CY, holding the value as a decimal. Booleans become 1 or 0, and integers and
        /// decimals convert exactly. Doubles and numeric strings convert through the decimal
        /// conversions. No scale or rounding is applied here.
        /// </summary>
        private static EvalItem EvalCastDT_CY(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                // True maps to 1 and false maps to 0.
                decimal value = ((bool)param1.Value) == true ? 1 : 0;
                return new EvalItem(value, DataType.DT_CY);
            }
            else if (param1.IsLong())
            {
                decimal value = (long)param1.Value;
                return new EvalItem(value, DataType.DT_CY);
            }
            else if (param1.IsULong())
            {
                decimal value = (ulong)param1.Value;
                return new EvalItem(value, DataType.DT_CY);
            }
            else if (param1.IsDouble())
            {
                // The explicit double-to-decimal conversion throws OverflowException for NaN,
                // infinities or magnitudes outside the decimal range, instead of reaching the
                // method's own throw.
                decimal value = (decimal)(double)param1.Value;
                return new EvalItem(value, DataType.DT_CY);
            }
            else if (param1.IsDecimal())
            {
                decimal value = (decimal)param1.Value;
                return new EvalItem(value, DataType.DT_CY);
            }
            else if (param1.IsString() && decimal.TryParse((string)param1.Value, out decimal outValue))
            {
                return new EvalItem(outValue, DataType.DT_CY);
            }

            // Also reached by any item that is not boolean, numeric or string, since this cast has
            // no up-front type guard.
            throw new Exception(string.Format("DT_CY: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_DECIMAL using the same conversions as the currency cast. The held decimal is
        /// identical and only the result tag differs.
        /// </summary>
        private static EvalItem EvalCastDT_DECIMAL(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                // True maps to 1 and false maps to 0.
                decimal value = ((bool)param1.Value) == true ? 1 : 0;
                return new EvalItem(value, DataType.DT_DECIMAL);
            }
            else if (param1.IsLong())
            {
                decimal value = (long)param1.Value;
                return new EvalItem(value, DataType.DT_DECIMAL);
            }
            else if (param1.IsULong())
            {
                decimal value = (ulong)param1.Value;
                return new EvalItem(value, DataType.DT_DECIMAL);
            }
            else if (param1.IsDouble())
            {
                // Throws OverflowException for NaN, infinities or out-of-range doubles, through
                // the explicit conversion.
                decimal value = (decimal)(double)param1.Value;
                return new EvalItem(value, DataType.DT_DECIMAL);
            }
            else if (param1.IsDecimal())
            {
                decimal value = (decimal)param1.Value;
                return new EvalItem(value, DataType.DT_DECIMAL);
            }
            else if (param1.IsString() && decimal.TryParse((string)param1.Value, out decimal outValue))
            {
                return new EvalItem(outValue, DataType.DT_DECIMAL);
            }

            throw new Exception(string.Format("DT_DECIMAL: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to a one-byte signed integer held in a long. The range check is part of each
        /// branch's condition, so an in-type but out-of-range value matches no branch and ends at
        /// the throw.
        /// </summary>
        private static EvalItem EvalCastDT_I1(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                long value = ((bool)param1.Value) == true ? 1 : 0;
                return new EvalItem(value, DataType.DT_I1);
            }
            else if (param1.IsLong() && param1.GetLong() >= I1_MIN && param1.GetLong() <= I1_MAX)
            {
                long value = (long)param1.Value;
                return new EvalItem(value, DataType.DT_I1);
            }
            else if (param1.IsULong() && param1.GetULong() <= I1_MAX)
            {
                long value = (long)(ulong)param1.Value;
                return new EvalItem(value, DataType.DT_I1);
            }
            else if (param1.IsDouble() && param1.GetDouble() >= I1_MIN && param1.GetDouble() <= I1_MAX)
            {
                long value = (long)(double)param1.Value;
                return new EvalItem(value, DataType.DT_I1);
            }
            else if (param1.IsDecimal() && param1.GetDecimal() >= I1_MIN && param1.GetDecimal() <= I1_MAX)
            {
                long value = (long)(decimal)param1.Value;
                return new EvalItem(value, DataType.DT_I1);
            }
            else if (param1.IsString() && long.TryParse((string)param1.Value, out long outValue) && outValue >= I1_MIN && outValue <= I1_MAX)
            {
                return new EvalItem(outValue, DataType.DT_I1);
            }

            // The message names only the source type, so an out-of-range value and an unsupported
            // type produce the same text.
            throw new Exception(string.Format("DT_I1: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to a two-byte signed integer held in a long. The logic is the same as the one-byte
        /// cast, but the limits are I2_MIN and I2_MAX.
        /// </summary>
        private static EvalItem EvalCastDT_I2(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                long value = ((bool)param1.Value) == true ? 1 : 0;
                return new EvalItem(value, DataType.DT_I2);
            }
            else if (param1.IsLong() && param1.GetLong() >= I2_MIN && param1.GetLong() <= I2_MAX)
            {
                long value = (long)param1.Value;
                return new EvalItem(value, DataType.DT_I2);
            }
            else if (param1.IsULong() && param1.GetULong() <= I2_MAX)
            {
                long value = (long)(ulong)param1.Value;
                return new EvalItem(value, DataType.DT_I2);
            }
            else if (param1.IsDouble() && param1.GetDouble() >= I2_MIN && param1.GetDouble() <= I2_MAX)
            {
                // Truncates toward zero after the inclusive range test on the untruncated double.
                long value = (long)(double)param1.Value;
                return new EvalItem(value, DataType.DT_I2);
            }
            else if (param1.IsDecimal() && param1.GetDecimal() >= I2_MIN && param1.GetDecimal() <= I2_MAX)
            {
                long value = (long)(decimal)param1.Value;
                return new EvalItem(value, DataType.DT_I2);
            }
            else if (param1.IsString() && long.TryParse((string)param1.Value, out long outValue) && outValue >= I2_MIN && outValue <= I2_MAX)
            {
                return new EvalItem(outValue, DataType.DT_I2);
            }

            throw new Exception(string.Format("DT_I2: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to a four-byte signed integer held in a long. The logic is the same as the
        /// narrower casts, but the limits are I4_MIN and I4_MAX.
        /// </summary>
        private static EvalItem EvalCastDT_I4(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                long value = ((bool)param1.Value) == true ? 1 : 0;
                return new EvalItem(value, DataType.DT_I4);
            }
            else if (param1.IsLong() && param1.GetLong() >= I4_MIN && param1.GetLong() <= I4_MAX)
            {
                long value = (long)param1.Value;
                return new EvalItem(value, DataType.DT_I4);
            }
            else if (param1.IsULong() && param1.GetULong() <= I4_MAX)
            {
                long value = (long)(ulong)param1.Value;
                return new EvalItem(value, DataType.DT_I4);
            }
            else if (param1.IsDouble() && param1.GetDouble() >= I4_MIN && param1.GetDouble() <= I4_MAX)
            {
                // Truncates toward zero once the double lies within the inclusive bounds.
                long value = (long)(double)param1.Value;
                return new EvalItem(value, DataType.DT_I4);
            }
            else if (param1.IsDecimal() && param1.GetDecimal() >= I4_MIN && param1.GetDecimal() <= I4_MAX)
            {
                long value = (long)(decimal)param1.Value;
                return new EvalItem(value, DataType.DT_I4);
            }
            else if (param1.IsString() && long.TryParse((string)param1.Value, out long outValue) && outValue >= I4_MIN && outValue <= I4_MAX)
            {
                return new EvalItem(outValue, DataType.DT_I4);
            }

            throw new Exception(string.Format("DT_I4: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to an eight-byte signed integer. Signed longs pass without a range test because
        /// they already fit.
        /// </summary>
        private static EvalItem EvalCastDT_I8(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                long value = ((bool)param1.Value) == true ? 1 : 0;
                return new EvalItem(value, DataType.DT_I8);
            }
            else if (param1.IsLong())
            {
                long value = (long)param1.Value;
                return new EvalItem(value, DataType.DT_I8);
            }
            else if (param1.IsULong() && param1.GetULong() <= I8_MAX)
            {
                long value = (long)(ulong)param1.Value;
                return new EvalItem(value, DataType.DT_I8);
            }
            else if (param1.IsDouble() && param1.GetDouble() >= I8_MIN && param1.GetDouble() <= I8_MAX)
            {
                // Truncates toward zero once the double passes the range test against I8_MIN and
                // I8_MAX.
                long value = (long)(double)param1.Value;
                return new EvalItem(value, DataType.DT_I8);
            }
            else if (param1.IsDecimal() && param1.GetDecimal() >= I8_MIN && param1.GetDecimal() <= I8_MAX)
            {
                // The decimal-to-long cast truncates toward zero after the bounds check.
                long value = (long)(decimal)param1.Value;
                return new EvalItem(value, DataType.DT_I8);
            }
            else if (param1.IsString() && long.TryParse((string)param1.Value, out long outValue) && outValue >= I8_MIN && outValue <= I8_MAX)
            {
                return new EvalItem(outValue, DataType.DT_I8);
            }

            throw new Exception(string.Format("DT_I8: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Casts to DT_DATE. Numbers are read as a count of days added to the fixed base date in
        /// the code, strings are parsed, and DateTime items are re-tagged.
        /// </summary>
        private static EvalItem EvalCastDT_DATE(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                // False gives the base date itself and true gives the day after it.
                DateTime value = new DateTime(1899, 12, 30).AddDays(((bool)param1.Value) == true ? 1 : 0);
                return new EvalItem(value, DataType.DT_DATE);
            }
            else if (param1.IsLong())
            {
                // Whole days are added to the base, so 2 gives the base plus two days and -1 gives
                // the day before the base. AddDays throws ArgumentOutOfRangeException if the
                // result leaves the DateTime range.
                DateTime value = new DateTime(1899, 12, 30).AddDays((long)param1.Value);
                return new EvalItem(value, DataType.DT_DATE);
            }
            else if (param1.IsULong())
            {
                // The unsigned count converts implicitly to the double that AddDays takes. Very
                // large counts make AddDays throw.
                DateTime value = new DateTime(1899, 12, 30).AddDays((ulong)param1.Value);
                return new EvalItem(value, DataType.DT_DATE);
            }
            else if (param1.IsDouble())
            {
                // The fractional part becomes time of day. For example, 1.5 gives one day and
                // twelve hours after the base.
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)param1.Value);
                return new EvalItem(value, DataType.DT_DATE);
            }
            else if (param1.IsDecimal())
            {
                // The decimal is converted to double first, because AddDays takes a double.
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)(decimal)param1.Value);
                return new EvalItem(value, DataType.DT_DATE);
            }
            else if (param1.IsString() && DateTime.TryParse((string)param1.Value, out DateTime outValue))
            {
                return new EvalItem(outValue, DataType.DT_DATE);
            }
            else if (param1.IsDateTime())
            {
                // The same DateTime is wrapped again under the DT_DATE tag. The date and the time
                // of day are both kept.
                return new EvalItem((DateTime)param1.Value, DataType.DT_DATE);
            }

            // Reached by booleans, numbers, strings or dates only when no earlier branch matched,
            // or by any other kind of item.
            throw new Exception(string.Format("DT_DATE: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_DBDATE with the same rules as the DT_DATE cast. The full DateTime, time of
        /// day included, is stored under the new tag.
        /// </summary>
        private static EvalItem EvalCastDT_DBDATE(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                // False gives the base date and true gives the base plus one day.
                DateTime value = new DateTime(1899, 12, 30).AddDays(((bool)param1.Value) == true ? 1 : 0);
                return new EvalItem(value, DataType.DT_DBDATE);
            }
            else if (param1.IsLong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((long)param1.Value);
                return new EvalItem(value, DataType.DT_DBDATE);
            }
            else if (param1.IsULong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((ulong)param1.Value);
                return new EvalItem(value, DataType.DT_DBDATE);
            }
            else if (param1.IsDouble())
            {
                // Fractional days carry over as time of day in the stored value.
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)param1.Value);
                return new EvalItem(value, DataType.DT_DBDATE);
            }
            else if (param1.IsDecimal())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)(decimal)param1.Value);
                return new EvalItem(value, DataType.DT_DBDATE);
            }
            else if (param1.IsString() && DateTime.TryParse((string)param1.Value, out DateTime outValue))
            {
                return new EvalItem(outValue, DataType.DT_DBDATE);
            }
            else if (param1.IsDateTime())
            {
                return new EvalItem((DateTime)param1.Value, DataType.DT_DBDATE);
            }

            throw new Exception(string.Format("DT_DBDATE: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_DBTIME2 using the same day-count, parse and re-tag rules as the other date
        /// casts. The date part of the input is kept in the stored DateTime.
        /// </summary>
        private static EvalItem EvalCastDT_DBTIME2(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays(((bool)param1.Value) == true ? 1 : 0);
                return new EvalItem(value, DataType.DT_DBTIME2);
            }
            else if (param1.IsLong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((long)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIME2);
            }
            else if (param1.IsULong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((ulong)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIME2);
            }
            else if (param1.IsDouble())
            {
                // For example, 0.25 gives the base date at six in the morning.
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIME2);
            }
            else if (param1.IsDecimal())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)(decimal)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIME2);
            }
            else if (param1.IsString() && DateTime.TryParse((string)param1.Value, out DateTime outValue))
            {
                return new EvalItem(outValue, DataType.DT_DBTIME2);
            }
            else if (param1.IsDateTime())
            {
                return new EvalItem((DateTime)param1.Value, DataType.DT_DBTIME2);
            }

            throw new Exception(string.Format("DT_DBTIME2: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_DBTIME with the same conversions as DT_DBTIME2. Only the result tag differs.
        /// </summary>
        private static EvalItem EvalCastDT_DBTIME(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays(((bool)param1.Value) == true ? 1 : 0);
                return new EvalItem(value, DataType.DT_DBTIME);
            }
            else if (param1.IsLong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((long)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIME);
            }
            else if (param1.IsULong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((ulong)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIME);
            }
            else if (param1.IsDouble())
            {
                // Fractional days become time of day, and whole days move the date forward from
                // the base.
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIME);
            }
            else if (param1.IsDecimal())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)(decimal)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIME);
            }
            else if (param1.IsString() && DateTime.TryParse((string)param1.Value, out DateTime outValue))
            {
                return new EvalItem(outValue, DataType.DT_DBTIME);
            }
            else if (param1.IsDateTime())
            {
                return new EvalItem((DateTime)param1.Value, DataType.DT_DBTIME);
            }

            throw new Exception(string.Format("DT_DBTIME: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_DBTIMESTAMP2 with the shared date-cast rules. Numbers are days from the base
        /// date, text is parsed, and DateTime items are re-tagged.
        /// </summary>
        private static EvalItem EvalCastDT_DBTIMESTAMP2(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays(((bool)param1.Value) == true ? 1 : 0);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsLong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((long)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsULong())
            {
                // The unsigned day count is passed to AddDays as a double. Results outside the
                // DateTime range throw from AddDays.
                DateTime value = new DateTime(1899, 12, 30).AddDays((ulong)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsDouble())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsDecimal())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)(decimal)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsString() && DateTime.TryParse((string)param1.Value, out DateTime outValue))
            {
                return new EvalItem(outValue, DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsDateTime())
            {
                return new EvalItem((DateTime)param1.Value, DataType.DT_DBTIMESTAMP2);
            }

            throw new Exception(string.Format("DT_DBTIMESTAMP2: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_DBTIMESTAMP with the shared date-cast rules. Only the tag differs from the
        /// other date targets.
        /// </summary>
        private static EvalItem EvalCastDT_DBTIMESTAMP(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays(((bool)param1.Value) == true ? 1 : 0);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsLong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((long)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsULong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((ulong)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsDouble())
            {
                // For example, -0.5 gives noon on the day before the base.
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsDecimal())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)(decimal)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsString() && DateTime.TryParse((string)param1.Value, out DateTime outValue))
            {
                return new EvalItem(outValue, DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsDateTime())
            {
                return new EvalItem((DateTime)param1.Value, DataType.DT_DBTIMESTAMP);
            }

            throw new Exception(string.Format("DT_DBTIMESTAMP: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_DBTIMESTAMPOFFSET. The result holds a plain DateTime like the other date
        /// casts, so no offset is computed or stored here.
        /// </summary>
        private static EvalItem EvalCastDT_DBTIMESTAMPOFFSET(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays(((bool)param1.Value) == true ? 1 : 0);
                return new EvalItem(value, DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsLong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((long)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsULong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((ulong)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsDouble())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsDecimal())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)(decimal)param1.Value);
                return new EvalItem(value, DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsString() && DateTime.TryParse((string)param1.Value, out DateTime outValue))
            {
                return new EvalItem(outValue, DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsDateTime())
            {
                return new EvalItem((DateTime)param1.Value, DataType.DT_DBTIMESTAMPOFFSET);
            }

            throw new Exception(string.Format("DT_DBTIMESTAMPOFFSET: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        /// <summary>
        /// Casts to DT_FILETIME with the same base-date day count, culture-dependent parse and
        /// re-tag rules as the other date casts.
        /// </summary>
        private static EvalItem EvalCastDT_FILETIME(EvalItem param1, int castParam1, int castParam2)
        {
            if (param1.IsBoolean())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays(((bool)param1.Value) == true ? 1 : 0);
                return new EvalItem(value, DataType.DT_FILETIME);
            }
            else if (param1.IsLong())
            {
                // Whole days are added to the base date. AddDays throws if the result falls
                // outside the DateTime range.
                DateTime value = new DateTime(1899, 12, 30).AddDays((long)param1.Value);
                return new EvalItem(value, DataType.DT_FILETIME);
            }
            else if (param1.IsULong())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((ulong)param1.Value);
                return new EvalItem(value, DataType.DT_FILETIME);
            }
            else if (param1.IsDouble())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)param1.Value);
                return new EvalItem(value, DataType.DT_FILETIME);
            }
            else if (param1.IsDecimal())
            {
                DateTime value = new DateTime(1899, 12, 30).AddDays((double)(decimal)param1.Value);
                return new EvalItem(value, DataType.DT_FILETIME);
            }
            else if (param1.IsString() && DateTime.TryParse((string)param1.Value, out DateTime outValue))
            {
                return new EvalItem(outValue, DataType.DT_FILETIME);
            }
            else if (param1.IsDateTime())
            {
                return new EvalItem((DateTime)param1.Value, DataType.DT_FILETIME);
            }

            // Reached when a string fails to parse or the item is of a kind none of the branches
            // handle.
            throw new Exception(string.Format("DT_FILETIME: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        #endregion

    } 
}
