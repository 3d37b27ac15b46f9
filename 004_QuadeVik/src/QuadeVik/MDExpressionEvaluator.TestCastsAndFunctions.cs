/*
 * Infers the result type of SSIS-style operators, casts and functions without computing any real
 * value. Each method returns an EvalItem whose DataType is the result type and whose value is a
 * fixed placeholder: zero, an empty string, false or a fixed date. Operators and most functions
 * return the parameterless EvalItem when an operand they check is null. Next, they throw an
 * Exception whose message shows the expected argument shape if the types do not fit. Only after
 * both checks do they pick the result type, with the arithmetic methods sharing one promotion
 * ladder in which double beats decimal and decimal beats long.
 */
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Linq;
namespace QuadeVik
{
    /// <summary>
    /// This is a partial implementation of an expression parser/evaluater that mimics
    /// the behavior of SSIS expressions. It is used to convert SSIS master data
    /// predicates to SQL to materialize the golden record.
    /// </summary>
    public partial class MDExpressionEvaluator
    {
        #region "binary operators"
        /// <summary>
        /// Checks whether '&lt;' can be applied to the two operands. param3 and param4 are never
        /// read; the four-parameter shape matches the other operator and function tests. Every pair
        /// that passes the checks yields DT_BOOL with the placeholder false, whatever the operand
        /// values are.
        /// </summary>
        private static EvalItem TestLess(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull())
            {
                // Null on either side short-circuits before any type check, so a null compared
                // with an operand of any type gives a null result instead of a type error.
                return new EvalItem();
            }

            // if param1 and param2 are of different types, then
            // the comparison test is more restricted than when they are the same.
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) ||
                (param1.IsBoolean() || param2.IsBoolean()))
            {
                // Boolean on either side is rejected, even boolean < boolean. The other clauses
                // reject a numeric, date-time or string left operand whose right operand is not of
                // the same category; for example, DT_I4 < DT_WSTR throws here, while DT_WSTR <
                // DT_WSTR passes.
                throw new Exception("Type error: <exp> < <exp>");
            }
            // The extra date rule is consulted only when the left operand is a date-time; the
            // right operand is already known to be a date-time because of the check above.
            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2))
            {
                throw new Exception("Type error: <exp> < <exp>");
            }
            // The value false is only a placeholder. Callers should rely on the DT_BOOL type, not
            // on the value.
            return new EvalItem(false, DataType.DT_BOOL);
        }
        /// <summary>
        /// Type-checks '+', which is overloaded for numeric addition and string concatenation.
        /// Date-time and boolean operands are rejected on either side. Mixed numeric/string pairs
        /// are rejected through the first two clauses. param3 and param4 are not read.
        /// </summary>
        private static EvalItem TestPlus(EvalItem param1, EvalItem param2,
                        EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            // This function has more complicated logic because both logical and
            // '+' are overloaded for numeric and string arguments.
            // If one argument is numeric, the other must also be, or else
            // the types do not type check
            // If one argument is string, the other must also be, or else
            // the types do not type check
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsString() && !param2.IsString()) ||
                param1.IsDateTime() || param2.IsDateTime() ||
                param1.IsBoolean() || param2.IsBoolean())
            {
                // The result type is chosen by the first branch below that matches, so the order
                // of the branches is the promotion rule. Example: DT_I4 + DT_NUMERIC skips the
                // double branch and matches the decimal branch, giving DT_NUMERIC. DT_NUMERIC +
                // DT_R8 stops at the double branch, giving DT_R8.
                throw new Exception("Type error: <exp> + <exp>");
            }

            // The following emulates the promotion rules of SSIS runtime.
            // When checking on SSIS runtime
            // the examples (U1 % U2) + 2.0L, where
            // (U1 % U2) : DT_I1 and 2.0L : DT_R4 returns 2.0E+000 : DT_R8
            if (param1.IsDouble() || param2.IsDouble())
            {   // result is double if param1 or param2 are Double or Single
                // Placeholder value 0.0, tagged DT_R8, even when one side was single precision.
                // This matches the DT_I1 + DT_R4 case in the comment above.
                return new EvalItem(0.0, DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {   // result is decimal if param1 or param2 are DT_NUMERIC
                return new EvalItem(Decimal.Zero, DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {   // result is long
                return new EvalItem(0L, DataType.DT_I8);
            } else if (param1.IsString() || param2.IsString())
            {   // result is string
                // String + string reaches this branch only after none of the numeric promotion
                // checks has matched. The concatenation result is typed DT_WSTR with an empty
                // placeholder.
                return new EvalItem(string.Empty, DataType.DT_WSTR);
            } else
            {
                // If no branch matches, the same parameterless EvalItem used for null input is
                // returned, so a caller cannot tell "no type inferred" apart from a null result.
                return new EvalItem();
            }
        }
        /// <summary>
        /// Type-checks binary '-'. Unlike '+', there is no string form, so both operands must be
        /// numeric. The promotion ladder is the same double, decimal, long order as TestPlus; for
        /// example, DT_I8 - DT_R4 gives DT_R8.
        /// </summary>
        private static EvalItem TestMinus(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull())
            {
                // Null is tested before the numeric check, so subtracting a null from a string
                // returns null rather than throwing.
                return new EvalItem();
            }

            // If one param is numeric, the other must also be, or else
            // the types do not type check
            if (!param1.IsNumeric() || !param2.IsNumeric())
                throw new Exception("Type error: <exp> - <exp>");

            // The following emulates the promotion rules of SSIS runtime.
            if (param1.IsDouble() || param2.IsDouble())
            {   // result is double if param1 or param2 are Double or Single
                // Double takes precedence, so DT_NUMERIC - DT_R8 is DT_R8, not DT_NUMERIC.
                return new EvalItem(0.0, DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {   // result is decimal if param1 or param2 are DT_NUMERIC
                return new EvalItem(Decimal.Zero, DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {   // result is long
                return new EvalItem(0L, DataType.DT_I8);
            }
            else
            {
                // The fallback for numeric pairs matched by none of the three promotion checks is
                // the parameterless EvalItem, the same value returned for null operands.
                return new EvalItem();
            }
        }
        /// <summary>
        /// Type-checks '*' with the same null, numeric-only and promotion rules as TestMinus. Only
        /// types are produced, so operand magnitudes and overflow play no part.
        /// </summary>
        private static EvalItem TestMultiply(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            // If one param is numeric, the other must also be, or else
            // the types do not type check
            if (!param1.IsNumeric() || !param2.IsNumeric())
                throw new Exception("Type error: <exp> * <exp>");

            // The following emulates the promotion rules of SSIS runtime.
            if (param1.IsDouble() || param2.IsDouble())
            {   // result is double if param1 or param2 are Double or Single
                return new EvalItem(0.0, DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {   // result is decimal if param1 or param2 are DT_NUMERIC
                return new EvalItem(Decimal.Zero, DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {   // result is long
                return new EvalItem(0L, DataType.DT_I8);
            }
            else
            {
                return new EvalItem();
            }
        }
        /// <summary>
        /// Type-checks '/' with the same rules as TestMinus. Only a placeholder zero of the
        /// promoted type is built, so no division is performed and a zero divisor cannot fail here.
        /// </summary>
        private static EvalItem TestDivide(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            // If one param is numeric, the other must also be, or else
            // the types do not type check
            if (!param1.IsNumeric() || !param2.IsNumeric())
                throw new Exception("Type error: <exp> / <exp>");

            // The following emulates the promotion rules of SSIS runtime.
            if (param1.IsDouble() || param2.IsDouble())
            {   // result is double if param1 or param2 are Double or Single
                return new EvalItem(0.0, DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {   // result is decimal if param1 or param2 are DT_NUMERIC
                return new EvalItem(Decimal.Zero, DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {   // result is long
                return new EvalItem(0L, DataType.DT_I8);
            }
            else
            {
                return new EvalItem();
            }
        }
        /// <summary>
        /// Type-checks '%' with the same numeric-only rule and promotion ladder, so a double
        /// modulus is typed DT_R8 and a DT_NUMERIC modulus is typed DT_NUMERIC.
        /// </summary>
        private static EvalItem TestModulus(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            // If one param is numeric, the other must also be, or else
            // the types do not type check
            if (!param1.IsNumeric() || !param2.IsNumeric())
                throw new Exception("Type error: <exp> % <exp>");

            // The following emulates the promotion rules of SSIS runtime.
            if (param1.IsDouble() || param2.IsDouble())
            {   // result is double if param1 or param2 are Double or Single
                return new EvalItem(0.0, DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {   // result is decimal if param1 or param2 are DT_NUMERIC
                return new EvalItem(Decimal.Zero, DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {   // result is long
                return new EvalItem(0L, DataType.DT_I8);
            }
            else
            {
                return new EvalItem();
            }
        }
        #endregion
        #region "unary operators"
        /// <summary>
        /// Type-checks bitwise '~' on a single operand. param2 to param4 are not read.
        /// </summary>
        private static EvalItem TestBitwiseNot(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            // Any numeric category passes this check, including double and decimal operands.
            if (!param1.IsNumeric())
                throw new Exception("Type error: ~ <numericExp>");

            // There is no promotion ladder here: every accepted operand gives DT_I8, whatever its
            // numeric type.
            return new EvalItem(0L, DataType.DT_I8);
        }
        /// <summary>
        /// Type-checks unary '-' using the single-operand form of the promotion ladder: double
        /// gives DT_R8, decimal gives DT_NUMERIC and long gives DT_I8.
        /// </summary>
        private static EvalItem TestUnaryMinus(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
                throw new Exception("Type error: - <numericExp>");

            // The following emulates the promotion rules of SSIS runtime.
            if (param1.IsDouble())
            {   // result is double if param1 is Double or Single
                return new EvalItem(0.0, DataType.DT_R8);
            }
            else if (param1.IsDecimal())
            {   // result is decimal if param1 is DT_NUMERIC
                return new EvalItem(Decimal.Zero, DataType.DT_NUMERIC);
            }
            else if (param1.IsLong())
            {   // result is long
                return new EvalItem(0L, DataType.DT_I8);
            }
            else
            {
                // A numeric operand that matches none of the three checks gives the parameterless
                // EvalItem, as in the binary arithmetic tests.
                return new EvalItem();
            }
        }
        #endregion
        #region "function cast"
        /// <summary>
        /// The cast tests take the operand plus two integer cast arguments, which none of the cast
        /// tests read. None of the cast tests checks for null first; the operand goes straight to
        /// the type-category check. DT_BOOL accepts numeric, string and boolean operands but not
        /// date-time.
        /// </summary>
        private static EvalItem TestCastDT_BOOL(EvalItem param1, int castParam1, int castParam2)
        {
            // A date-time operand fails all three tests and throws. The message includes the
            // operand's DataType.
            if (!param1.IsNumeric() &&
                !param1.IsString() &&
                !param1.IsBoolean())
                throw new Exception(string.Format("DT_BOOL: Cannot cast from {0}", param1.DataType));
            // The result is typed DT_BOOL with the placeholder false, whatever the operand's
            // category.
            return new EvalItem(false, DataType.DT_BOOL);
        }
        /// <summary>
        /// DT_CY, DT_DECIMAL and the signed integer casts below all accept boolean, numeric or
        /// string operands and reject date-time. They differ only in the tag and the placeholder
        /// value.
        /// </summary>
        private static EvalItem TestCastDT_CY(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_CY: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(Decimal.Zero, DataType.DT_CY);
        }
        private static EvalItem TestCastDT_DECIMAL(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_DECIMAL: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(Decimal.Zero, DataType.DT_DECIMAL);
        }
        /// <summary>
        /// The signed integer casts (DT_I1, DT_I2, DT_I4, DT_I8) all carry a long zero. Only the
        /// DataType tag tells the target width.
        /// </summary>
        private static EvalItem TestCastDT_I1(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_I1: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(0L, DataType.DT_I1);
        }
        private static EvalItem TestCastDT_I2(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_I2: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(0L, DataType.DT_I2);
        }
        private static EvalItem TestCastDT_I4(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_I4: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(0L, DataType.DT_I4);
        }
        private static EvalItem TestCastDT_I8(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_I8: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(0L, DataType.DT_I8);
        }
        /// <summary>
        /// The date and time casts add date-time to the accepted categories, so boolean, numeric,
        /// string and date-time operands all pass.
        /// </summary>
        private static EvalItem TestCastDT_DATE(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_DATE: Unable to perform cast from {0}", param1.DataType));
            }

            // Every date and time cast returns the same fixed placeholder date. The DataType tag
            // alone separates DT_DATE from DT_DBDATE, DT_DBTIME and the others.
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DATE);
        }
        private static EvalItem TestCastDT_DBDATE(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_DBDATE: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBDATE);
        }
        private static EvalItem TestCastDT_DBTIME2(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_DBTIME2: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIME2);
        }
        private static EvalItem TestCastDT_DBTIME(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_DBTIME: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIME);
        }
        private static EvalItem TestCastDT_DBTIMESTAMP2(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_DBTIMESTAMP2: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP2);
        }
        private static EvalItem TestCastDT_DBTIMESTAMP(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_DBTIMESTAMP: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP);
        }

        private static EvalItem TestCastDT_DBTIMESTAMPOFFSET(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_DBTIMESTAMPOFFSET: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMPOFFSET);
        }
        private static EvalItem TestCastDT_FILETIME(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_FILETIME: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_FILETIME);
        }
        /// <summary>
        /// The text casts (DT_NTEXT, DT_STR, DT_TEXT, DT_WSTR) accept date-time as well as boolean,
        /// numeric and string. Each returns an empty string tagged with its own type.
        /// </summary>
        private static EvalItem TestCastDT_NTEXT(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_NTEXT: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(string.Empty, DataType.DT_NTEXT);
        }
        private static EvalItem TestCastDT_NUMERIC(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_NUMERIC: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(Decimal.Zero, DataType.DT_NUMERIC);
        }
        /// <summary>
        /// castParam1 and castParam2 are passed for DT_STR, but the result is built only from the
        /// fixed tag and an empty string.
        /// </summary>
        private static EvalItem TestCastDT_STR(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_STR: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(string.Empty, DataType.DT_STR);
        }
        private static EvalItem TestCastDT_TEXT(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_TEXT: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(string.Empty, DataType.DT_TEXT);
        }
        /// <summary>
        /// The unsigned casts accept the same categories as the signed ones, so a date-time operand
        /// throws here.
        /// </summary>
        private static EvalItem TestCastDT_UI1(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_UI1: Unable to perform cast from {0}", param1.DataType));
            }

            // The unsigned casts carry a ulong zero rather than the long zero used by the signed
            // casts. The width is again given only by the tag.
            return new EvalItem((ulong)0, DataType.DT_UI1);
        }
        private static EvalItem TestCastDT_UI2(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_UI2: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem((ulong)0, DataType.DT_UI2);
        }
        private static EvalItem TestCastDT_UI4(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_UI4: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem((ulong)0, DataType.DT_UI4);
        }
        private static EvalItem TestCastDT_UI8(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_UI8: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem((ulong)0, DataType.DT_UI8);
        }
        /// <summary>
        /// The floating-point casts reject date-time operands, like the other numeric casts.
        /// </summary>
        private static EvalItem TestCastDT_R4(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format("DT_R4: Unable to perform cast from {0}", param1.DataType));
            }

            // The placeholder is a double 0.0 even though the tag is DT_R4, so the value's CLR
            // type does not follow the single-precision tag.
            return new EvalItem(0.0, DataType.DT_R4);
        }
        private static EvalItem TestCastDT_R8(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_R8: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(0.0, DataType.DT_R8);
        }
        /// <summary>
        /// This DT_WSTR cast result is tagged DT_WSTR, the same type that TestPlus gives to string
        /// concatenation.
        /// </summary>
        private static EvalItem TestCastDT_WSTR(EvalItem param1, int castParam1, int castParam2)
        {
            if (!param1.IsBoolean() && !param1.IsNumeric() && !param1.IsDateTime() && !param1.IsString())
            {
                throw new Exception(string.Format(
                    "DT_WSTR: Unable to perform cast from {0}", param1.DataType));
            }

            return new EvalItem(string.Empty, DataType.DT_WSTR);
        }
        #endregion
        #region "standard functions"
        // functions that cannot be constant folded at compile time
        // https://docs.microsoft.com/en-us/sql/integration-services/expressions/functions-ssis-expression?view=sql-server-ver15

        private static EvalItem TestAbs(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                // This null check comes first, so ABS of a null operand of any type returns null
                // instead of a type error.
                return new EvalItem();
            }

            if (!param1.IsNumeric())
                throw new Exception("Type error: ABS(<numericExp>)");
            // Returns the operand itself, so the result keeps the operand's exact DataType and
            // value; DT_I2 in gives DT_I2 out, with no promotion.
            return param1;
        }
        /// <summary>
        /// CEILING returns its operand unchanged, like ABS, so the result type equals the input
        /// numeric type.
        /// </summary>
        private static EvalItem TestCeiling(EvalItem param1, EvalItem param2,
                EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
                throw new Exception("Type error: CEILING(<numericExp>)");

            return param1;
        }
        /// <summary>
        /// CODEPOINT accepts only a string operand.
        /// </summary>
        private static EvalItem TestCodePoint(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsString())
                throw new Exception("Type error: CODEPOINT(<stringExp>)");

            // SQL TERM: reality, 2byte Unicode = UCS2.  NOT UTF-16
            // https://docs.microsoft.com/en-us/sql/relational-databases/collations/collation-and-unicode-support?view=sql-server-ver15#characters-with-ucs-2-versus-utf-16-code-points
            // SQL CODEPOINT returns UCS-2 code
            return new EvalItem((ulong)0, DataType.DT_UI2);
        }
        /// <summary>
        /// The arguments arrive in reverse order compared with the DATEADD(&lt;stringExp&gt;,
        /// &lt;numericExp&gt;, &lt;dateTimeExp&gt;) shape in the error message. param3 holds the
        /// date-part string, param2 the number and param1 the date-time.
        /// </summary>
        private static EvalItem TestDateAdd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return new EvalItem();
            }

            // Any of the three operands being null returns null before this check. A wrong type in
            // any position throws the single DATEADD message.
            if (!param3.IsString() || !param2.IsNumeric() || !param1.IsDateTime())
                throw new Exception("Type error: DATEADD(<stringExp>, <numericExp>, <dateTimeExp>)");
            // SSIS 19 Runtime gives DATEADD((DT_WSTR,2)"dd",(DT_I1)1,(DT_DBDATE)"2021-08-10") == DT_DBTIMESTAMP
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP);
        }
        /// <summary>
        /// The arguments arrive in reverse order: param3 is the date-part string, and param2 and
        /// param1 are the two date-times. The result is typed DT_I4 whatever the date types are.
        /// </summary>
        private static EvalItem TestDateDiff(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return new EvalItem();
            }
            // Both date operands must be date-times, but, unlike TestLess, there is no further
            // date comparability check.
            if (!param3.IsString() || !param2.IsDateTime() || !param1.IsDateTime())
                throw new Exception("Type error: DATEDIFF(<stringExp>, <dateTimeExp>, <dateTimeExp>)");
            // SSIS 19 Runtime gives DATEDIFF((DT_WSTR,2)"dd",(DT_DBDATE)"2021-08-10",(DT_DBDATE)"2021-08-15") == DT_I4
            return new EvalItem(0L, DataType.DT_I4);
        }
        /// <summary>
        /// DATEPART takes two arguments, reversed: param2 is the date-part string and param1 the
        /// date-time. param3 and param4 are neither checked for null nor read.
        /// </summary>
        private static EvalItem TestDatePart(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }
            if (!param2.IsString() || !param1.IsDateTime())
                throw new Exception("Type error: DATEPART(<stringExp>, <dateTimeExp>)");
            // SSIS 19 Runtime gives DATEPART((DT_WSTR,2)"dd",(DT_DBDATE)"2021-08-10") == DT_I4
            return new EvalItem(0L, DataType.DT_I4);
        }
        /// <summary>
        /// DAY of any date-time operand gives DT_I4; a non-date operand, including a string holding
        /// a date, throws.
        /// </summary>
        private static EvalItem TestDay(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsDateTime())
                throw new Exception("Type error: DAY(<dateTimeExp>)");
            return new EvalItem(0L, DataType.DT_I4);
        }
        /// <summary>
        /// EXP accepts any numeric operand.
        /// </summary>
        private static EvalItem TestExp(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
                throw new Exception("Type error: EXP(<numericExp>)");
            // The result is always DT_R8, even for integer or DT_NUMERIC input, unlike ABS,
            // CEILING and FLOOR, which keep the input type.
            return new EvalItem(0.0, DataType.DT_R8);
        }
        /// <summary>
        /// The three arguments arrive reversed: param3 and param2 are the two strings, and param1
        /// is the numeric argument.
        /// </summary>
        private static EvalItem TestFindString(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return new EvalItem();
            }

            // A null in any position has already returned null, so this check sees only non-null
            // operands.
            if (!param3.IsString() || !param2.IsString() || !param1.IsNumeric())
                throw new Exception("Type error: FINDSTRING(<stringExp>, <stringExp>, <numericExp>)");
            return new EvalItem(0L, DataType.DT_I4);
        }
        /// <summary>
        /// FLOOR returns its operand unchanged, like ABS and CEILING, keeping the input numeric
        /// type.
        /// </summary>
        private static EvalItem TestFloor(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
                throw new Exception("Type error: FLOOR(<numericExp>)");

            // Returning param1 means the caller receives the same EvalItem instance that was
            // passed in, not a new placeholder.
            return param1;
        }
        /// <summary>
        /// GETDATE takes no arguments, so no parameter is checked or read. The result is the fixed
        /// placeholder date typed DT_DBTIMESTAMP.
        /// </summary>
        private static EvalItem TestGetDate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP);
        }
        /// <summary>
        /// GETUTCDATE gives the same placeholder and type as GETDATE; at the type level the two are
        /// indistinguishable.
        /// </summary>
        private static EvalItem TestGetUTCDate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP);
        }
        /// <summary>
        /// HEX accepts any numeric operand and yields a DT_WSTR, with an empty placeholder string.
        /// </summary>
        private static EvalItem TestHex(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
                throw new Exception("Type error: HEX(<numericExp>)");
            return new EvalItem(string.Empty, DataType.DT_WSTR);
        }
        /// <summary>
        /// ISIBAN requires a string operand and yields DT_BOOL with the placeholder false. A null
        /// operand gives null, not false.
        /// </summary>
        private static EvalItem TestIsIban(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // null => null
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            if (!param1.IsString())
                throw new Exception("Type error: ISIBAN(<stringExp>)");
            return new EvalItem(false, DataType.DT_BOOL);
        }
        /// <summary>
        /// ISNULL inspects none of its parameters: there is no null short-circuit and no type
        /// check. A null or non-null argument of any type gives DT_BOOL, where other functions
        /// would return null.
        /// </summary>
        private static EvalItem TestIsNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // Placeholder false typed DT_BOOL. Only the type is meaningful here.
            return new EvalItem(false, DataType.DT_BOOL);
        }
        #endregion
    }
}
