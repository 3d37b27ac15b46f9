/*
 * Implements the evaluator's operator and cast handlers. Each takes EvalItem operands and returns
 * a new EvalItem tagged with a DataType from the Dts runtime wrapper, or throws an Exception whose
 * text names the failed operation. Operator handlers share one four-argument signature, and the
 * binary ones read param2 as the left operand and param1 as the right one, so param2 - param1 is
 * what gets computed. Mixed numeric operands are promoted by branch order: any double makes the
 * operation double, else any decimal makes it decimal, else it runs on long. Casts share a
 * three-argument signature, check the source kind, and for integer targets also check the target
 * range before converting.
 */
using System;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        #region Evaluate Operator Methods

        /// <summary>
        /// Tests left &lt;= right with param2 as the left side and param1 as the right; param3 and
        /// param4 are not read. For example, param2 = long 3 and param1 = double 2.5 take the
        /// double branch, compute 3.0 &lt;= 2.5 and give false.
        /// </summary>
        private static EvalItem EvalLessEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            // A null on either side gives false rather than an empty item, so this comparison
            // returns a DT_BOOL even when data is missing.
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem(false, DataType.DT_BOOL);
            }

            // The type checks are keyed on param1's kind: when param1 is numeric, a date or a
            // string, param2 must be of that same family. A boolean on either side is rejected
            // outright.
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || 
                param1.IsBoolean() || param2.IsBoolean()) {
                throw new Exception("Type error: <exp> <= <exp>");
            }

            // A pair of dates must also pass CanDatesBeCompared before either value is read.
            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2)) {
                throw new Exception("Type error: <exp> <= <exp>");
            }

            // Branch order sets the promotion: a double on either side wins over decimal, and
            // decimal wins over long, so both values are converted to the wider kind before
            // comparing.
            if (param1.IsDouble() || param2.IsDouble()) {
                return new EvalItem(param2.GetDouble() <= param1.GetDouble(), DataType.DT_BOOL);
            }

            if (param1.IsDecimal() || param2.IsDecimal()) {
                return new EvalItem(param2.GetDecimal() <= param1.GetDecimal(), DataType.DT_BOOL);
            }

            if (param1.IsLong() || param2.IsLong()) {
                return new EvalItem(param2.GetLong() <= param1.GetLong(), DataType.DT_BOOL);
            }

            // The two-argument String.Compare is culture-sensitive and case-sensitive under the
            // current culture, so the ordering of mixed-case text follows the locale.
            if (param1.IsString() || param2.IsString()) {
                return new EvalItem(String.Compare((string)param2.Value, (string)param1.Value) <= 0, DataType.DT_BOOL);
            }

            if (param1.IsDateTime() || param2.IsDateTime()) {
                // CompareDateTimes gets (param2, param1), which keeps the same left-right order as
                // the numeric branches.
                return new EvalItem(CompareDateTimes(param2, param1) <= 0, DataType.DT_BOOL);
            }

            // Reached when no branch matches the operand kinds; it returns an EvalItem built by
            // the parameterless constructor.
            return new EvalItem();
        }

        /// <summary>
        /// Returns param1 itself and does no work of its own; the choice between branches is made
        /// in EvalTernary3.
        /// </summary>
        private static EvalItem EvalTernary1(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            return param1;
        }

        /// <summary>
        /// param3 is the condition, param2 the value when it is true and param1 the value when it
        /// is false. For true ? 10 : 20 the call gets param3 = true, param2 = 10 and param1 = 20,
        /// and returns 10.
        /// </summary>
        private static EvalItem EvalTernary3(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param3.IsBoolean()) {
                return ((bool)param3.Value == false) ? param1 : param2;
            }

            // Any condition that is not boolean lands here; this handler has no separate null
            // branch.
            throw new Exception("Type error: <boolExp> ? <exp> : <exp>");
        }

        /// <summary>
        /// Unlike the comparisons, a null operand gives an empty item here rather than false.
        /// </summary>
        private static EvalItem EvalLogicalNot(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsBoolean()) {
                throw new Exception("Type error: ! <boolExp>");
            }

            return new EvalItem(!(bool)param1.Value, DataType.DT_BOOL);
        }

        /// <summary>
        /// Both operands are read through GetLong whatever their numeric kind, so the result is
        /// DT_I8. With param2 = 6 and param1 = 3, 6 | 3 gives 7.
        /// </summary>
        private static EvalItem EvalBitwiseOr(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric() || !param2.IsNumeric()) {
                throw new Exception("Type error: <numericExp> | <numericExp>");
            }

            return new EvalItem(param2.GetLong() | param1.GetLong(), DataType.DT_I8);
        }

        /// <summary>
        /// Same operand handling as EvalBitwiseOr; with 6 and 3, 6 &amp; 3 gives 2.
        /// </summary>
        private static EvalItem EvalBitwiseAnd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric() || !param2.IsNumeric()) {
                throw new Exception("Type error: <numericExp> & <numericExp>");
            }

            return new EvalItem(param2.GetLong() & param1.GetLong(), DataType.DT_I8);
        }

        /// <summary>
        /// Same operand handling as EvalBitwiseOr; with 6 and 3, 6 ^ 3 gives 5.
        /// </summary>
        private static EvalItem EvalBitwiseExclusiveOr(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric() || !param2.IsNumeric()) {
                throw new Exception("Type error: <numericExp> ^ <numericExp>");
            }

            return new EvalItem(param2.GetLong() ^ param1.GetLong(), DataType.DT_I8);
        }

        /// <summary>
        /// Follows the same null, type and promotion rules as EvalLessEqual but tests param2 &gt;
        /// param1. For example, param2 = decimal 2.5 and param1 = long 2 take the decimal branch
        /// and give true.
        /// </summary>
        private static EvalItem EvalGreater(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem(false, DataType.DT_BOOL);
            }

            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || 
                param1.IsBoolean() || param2.IsBoolean()) {
                throw new Exception("Type error: <exp> > <exp>");
            }

            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2)) {
                throw new Exception("Type error: <exp> > <exp>");
            }

            if (param1.IsDouble() || param2.IsDouble()) {
                return new EvalItem(param2.GetDouble() > param1.GetDouble(), DataType.DT_BOOL);
            }

            if (param1.IsDecimal() || param2.IsDecimal()) {
                return new EvalItem(param2.GetDecimal() > param1.GetDecimal(), DataType.DT_BOOL);
            }

            if (param1.IsLong() || param2.IsLong()) {
                return new EvalItem(param2.GetLong() > param1.GetLong(), DataType.DT_BOOL);
            }

            // With param2 = "b" and param1 = "a", the comparison returns a positive number, so the
            // result is true.
            if (param1.IsString() || param2.IsString()) {
                return new EvalItem(String.Compare((string)param2.Value, (string)param1.Value) > 0, DataType.DT_BOOL);
            }

            if (param1.IsDateTime() || param2.IsDateTime()) {
                return new EvalItem(CompareDateTimes(param2, param1) > 0, DataType.DT_BOOL);
            }

            return new EvalItem();
        }

        /// <summary>
        /// Follows the same rules as EvalLessEqual but tests param2 &lt; param1. A null on either
        /// side still gives false, so a null operand makes both &lt; and &gt; false.
        /// </summary>
        private static EvalItem EvalLess(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem(false, DataType.DT_BOOL);
            }

            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || 
                param1.IsBoolean() || param2.IsBoolean()) {
                throw new Exception("Type error: <exp> < <exp>");
            }

            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2)) {
                throw new Exception("Type error: <exp> < <exp>");
            }

            if (param1.IsDouble() || param2.IsDouble()) {
                return new EvalItem(param2.GetDouble() < param1.GetDouble(), DataType.DT_BOOL);
            }

            if (param1.IsDecimal() || param2.IsDecimal()) {
                return new EvalItem(param2.GetDecimal() < param1.GetDecimal(), DataType.DT_BOOL);
            }

            if (param1.IsLong() || param2.IsLong()) {
                return new EvalItem(param2.GetLong() < param1.GetLong(), DataType.DT_BOOL);
            }

            if (param1.IsString() || param2.IsString()) {
                return new EvalItem(String.Compare((string)param2.Value, (string)param1.Value) < 0, DataType.DT_BOOL);
            }

            if (param1.IsDateTime() || param2.IsDateTime()) {
                return new EvalItem(CompareDateTimes(param2, param1) < 0, DataType.DT_BOOL);
            }

            return new EvalItem();
        }

        /// <summary>
        /// Adds numbers with the usual promotion or joins two strings. Dates and booleans are
        /// rejected on either side before any value is read.
        /// </summary>
        private static EvalItem EvalPlus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem();
            }

            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsString() && !param2.IsString()) ||
                param1.IsDateTime() || param2.IsDateTime() ||
                param1.IsBoolean() || param2.IsBoolean()) {
                throw new Exception("Type error: <exp> + <exp>");
            }


            // The result type follows the promotion: DT_R8 for double, DT_NUMERIC for decimal and
            // DT_I8 for long.
            if (param1.IsDouble() || param2.IsDouble()) {
                return new EvalItem(param2.GetDouble() + param1.GetDouble(), DataType.DT_R8);
            }

            if (param1.IsDecimal() || param2.IsDecimal()) {
                return new EvalItem(param2.GetDecimal() + param1.GetDecimal(), DataType.DT_NUMERIC);
            }

            if (param1.IsLong() || param2.IsLong()) {
                return new EvalItem(param2.GetLong() + param1.GetLong(), DataType.DT_I8);
            }

            // Concatenation keeps the left-right order: param2 = "ab" and param1 = "cd" give
            // "abcd", tagged DT_WSTR.
            if (param1.IsString() || param2.IsString()) {
                return new EvalItem((string)param2.Value + (string)param1.Value, DataType.DT_WSTR);
            }

            return new EvalItem();
        }

        /// <summary>
        /// Only numeric operands are accepted. Order matters because param2 is the minuend: param2
        /// = 10 and param1 = 4 give 10 - 4 = 6 as DT_I8.
        /// </summary>
        private static EvalItem EvalMinus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric() || !param2.IsNumeric()) {
                throw new Exception("Type error: <exp> - <exp>");
            }

            if (param1.IsDouble() || param2.IsDouble()) {
                return new EvalItem(param2.GetDouble() - param1.GetDouble(), DataType.DT_R8);
            }

            if (param1.IsDecimal() || param2.IsDecimal()) {
                return new EvalItem(param2.GetDecimal() - param1.GetDecimal(), DataType.DT_NUMERIC);
            }

            if (param1.IsLong() || param2.IsLong()) {
                return new EvalItem(param2.GetLong() - param1.GetLong(), DataType.DT_I8);
            }

            return new EvalItem();
        }

        /// <summary>
        /// Uses the same promotion as EvalMinus; param2 = long 3 and param1 = double 0.5 give 1.5
        /// as DT_R8.
        /// </summary>
        private static EvalItem EvalMultiply(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric() || !param2.IsNumeric()) {
                throw new Exception("Type error: <exp> * <exp>");
            }

            if (param1.IsDouble() || param2.IsDouble()) {
                return new EvalItem(param2.GetDouble() * param1.GetDouble(), DataType.DT_R8);
            }

            if (param1.IsDecimal() || param2.IsDecimal()) {
                return new EvalItem(param2.GetDecimal() * param1.GetDecimal(), DataType.DT_NUMERIC);
            }

            if (param1.IsLong() || param2.IsLong()) {
                return new EvalItem(param2.GetLong() * param1.GetLong(), DataType.DT_I8);
            }

            return new EvalItem();
        }

        /// <summary>
        /// Divides param2 by param1 after the null and type checks and a divisor check.
        /// </summary>
        private static EvalItem EvalDivide(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric() || !param2.IsNumeric()) {
                throw new Exception("Type error: <exp> / <exp>");
            }

            // The zero test reads the divisor through GetDouble before the result type is chosen.
            // A zero divisor is therefore caught here, before long or decimal division could raise
            // DivideByZeroException or double division could produce infinity.
            if (param1.GetDouble() == 0) {
                throw new Exception("/: Division by 0");
            }

            if (param1.IsDouble() || param2.IsDouble()) {
                return new EvalItem(param2.GetDouble() / param1.GetDouble(), DataType.DT_R8);
            }

            if (param1.IsDecimal() || param2.IsDecimal()) {
                return new EvalItem(param2.GetDecimal() / param1.GetDecimal(), DataType.DT_NUMERIC);
            }

            if (param1.IsLong() || param2.IsLong()) {
                // Long division truncates toward zero: 7 / 2 gives 3, and -7 / 2 gives -3.
                return new EvalItem(param2.GetLong() / param1.GetLong(), DataType.DT_I8);
            }

            return new EvalItem();
        }

        private static EvalItem EvalModulus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull() || param2.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric() || !param2.IsNumeric()) {
                throw new Exception("Type error: <exp> % <exp>");
            }

            // This uses the same GetDouble zero test as division, so remainder by zero throws here
            // for each numeric branch below.
            if (param1.GetDouble() == 0) {
                throw new Exception("%: Division by 0");
            }

            if (param1.IsDouble() || param2.IsDouble()) {
                return new EvalItem(param2.GetDouble() % param1.GetDouble(), DataType.DT_R8);
            }

            if (param1.IsDecimal() || param2.IsDecimal()) {
                return new EvalItem(param2.GetDecimal() % param1.GetDecimal(), DataType.DT_NUMERIC);
            }

            if (param1.IsLong() || param2.IsLong()) {
                // The C# remainder takes the sign of the dividend, which is param2: -7 % 3 gives
                // -1, and 7 % -3 gives 1.
                return new EvalItem(param2.GetLong() % param1.GetLong(), DataType.DT_I8);
            }

            return new EvalItem();
        }

        /// <summary>
        /// The operand is read as a long and all 64 bits are flipped, so ~5 gives -6 as DT_I8.
        /// </summary>
        private static EvalItem EvalBitwiseNot(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric()) {
                throw new Exception("Type error: ~ <numericExp>");
            }

            return new EvalItem(~param1.GetLong(), DataType.DT_I8);
        }

        /// <summary>
        /// Negates a single numeric operand and keeps its kind: double stays DT_R8, decimal becomes
        /// DT_NUMERIC, and long or unsigned becomes DT_I8.
        /// </summary>
        private static EvalItem EvalUnaryMinus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) {
            if (param1.IsNull()) {
                return new EvalItem();
            }

            if (!param1.IsNumeric()) {
                throw new Exception("Type error: - <numericExp>");
            }

            if (param1.IsDouble()) {
                return new EvalItem(-param1.GetDouble(), DataType.DT_R8);
            } else if (param1.IsDecimal()) {
                return new EvalItem(-param1.GetDecimal(), DataType.DT_NUMERIC);
            } else if (param1.IsLong()) {
                return new EvalItem(-param1.GetLong(), DataType.DT_I8);
            } else if (param1.IsULong()) {
                // The unsigned value is negated through decimal so the sign change happens without
                // wrapping: ulong 5 becomes -5. A magnitude beyond the long range makes the
                // decimal-to-long conversion throw OverflowException.
                return new EvalItem((long)-(decimal)param1.GetULong(), DataType.DT_I8);
            }
            return new EvalItem();
        }

        /// <summary>
        /// Casts to boolean. Numbers give true when they are non-zero. A string must equal True or
        /// False ignoring case, so "TRUE" gives true while "yes" reaches the final throw.
        /// </summary>
        private static EvalItem EvalCastDT_BOOL(EvalItem param1, int castParam1, int castParam2) {
            // Can cast only from numeric, string and boolean values.
            if (!param1.IsNumeric() && !param1.IsString() && !param1.IsBoolean()) {
                throw new Exception(String.Format("DT_BOOL: Cannot cast from {0}", param1.DataType.ToString()));
            }

            if (param1.IsBoolean()) {
                return param1;
            }

            // Each numeric branch unboxes Value to the exact type before the zero test, so 0.0
            // gives false and 0.5 gives true.
            if (param1.IsLong()) {
                return new EvalItem((long)param1.Value != 0, DataType.DT_BOOL);
            } else if (param1.IsULong()) {
                return new EvalItem((ulong)param1.Value != 0, DataType.DT_BOOL);
            } else if (param1.IsDouble()) {
                return new EvalItem((double)param1.Value != 0, DataType.DT_BOOL);
            } else if (param1.IsDecimal()) {
                return new EvalItem((decimal)param1.Value != 0, DataType.DT_BOOL);
            } else if (param1.IsString() && String.Compare((string)param1.Value, "True", true) == 0) {
                return new EvalItem(true, DataType.DT_BOOL);
            } else if (param1.IsString() && String.Compare((string)param1.Value, "False", true) == 0) {
                return new EvalItem(false, DataType.DT_BOOL);
            }

            throw new Exception(String.Format("DT_BOOL: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Converts booleans to 1 or 0 and every numeric kind to decimal, tagged DT_CY. Converting
        /// a double to decimal throws OverflowException for NaN, infinity or values outside the
        /// decimal range.
        /// </summary>
        private static EvalItem EvalCastDT_CY(EvalItem param1, int castParam1, int castParam2) {
            if (param1.IsBoolean()) {
                return new EvalItem((decimal)((bool)param1.Value ? 1 : 0), DataType.DT_CY);
            } else if (param1.IsLong()) {
                return new EvalItem((decimal)(long)param1.Value, DataType.DT_CY);
            } else if (param1.IsULong()) {
                return new EvalItem((decimal)(ulong)param1.Value, DataType.DT_CY);
            } else if (param1.IsDouble()) {
                return new EvalItem((decimal)(double)param1.Value, DataType.DT_CY);
            } else if (param1.IsDecimal()) {
                return new EvalItem((decimal)param1.Value, DataType.DT_CY);
            } else {
                decimal decParam1;
                // A string goes through decimal.TryParse under the current culture, so the decimal
                // separator depends on the locale. A parse failure, or any kind not handled above,
                // falls through to the throw.
                if (param1.IsString() && 
                    decimal.TryParse((string)param1.Value, out decParam1)) {
                        return new EvalItem(decParam1, DataType.DT_CY);
                } 
            }
            throw new Exception(String.Format("DT_CY: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Uses the same conversions as EvalCastDT_CY; only the DT_DECIMAL tag on the result
        /// differs.
        /// </summary>
        private static EvalItem EvalCastDT_DECIMAL(EvalItem param1, int castParam1, int castParam2) {
            if (param1.IsBoolean()) {
                return new EvalItem((decimal)((bool)param1.Value ? 1 : 0), DataType.DT_DECIMAL);
            } else if (param1.IsLong()) {
                return new EvalItem((decimal)(long)param1.Value, DataType.DT_DECIMAL);
            } else if (param1.IsULong()) {
                return new EvalItem((decimal)(ulong)param1.Value, DataType.DT_DECIMAL);
            } else if (param1.IsDouble()) {
                return new EvalItem((decimal)(double)param1.Value, DataType.DT_DECIMAL);
            } else if (param1.IsDecimal()) {
                return new EvalItem((decimal)param1.Value, DataType.DT_DECIMAL);
            } else {
                decimal decParam1;
                if (param1.IsString() && 
                    decimal.TryParse((string)param1.Value, out decParam1)) {
                        return new EvalItem(decParam1, DataType.DT_DECIMAL);
                } 
            }
            throw new Exception(String.Format("DT_DECIMAL: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Casts to DT_I1. Each source must fall between I1_MIN and I1_MAX, or the cast drops to
        /// the final throw. The value is still stored as a long, and only the tag records the
        /// narrower width.
        /// </summary>
        private static EvalItem EvalCastDT_I1(EvalItem param1, int castParam1, int castParam2) {
            if (param1.IsBoolean()) {
                return new EvalItem((long)((bool)param1.Value ? 1 : 0), DataType.DT_I1);
            } else if (param1.IsLong() && param1.GetLong() >= I1_MIN && param1.GetLong() <= I1_MAX) {
                return new EvalItem((long)param1.Value, DataType.DT_I1);
            } else if (param1.IsULong() && param1.GetULong() <= I1_MAX) {
                return new EvalItem((long)(ulong)param1.Value, DataType.DT_I1);
            } else if (param1.IsDouble() && param1.GetDouble() >= I1_MIN && param1.GetDouble() <= I1_MAX) {
                // A double that passes the range check is truncated toward zero: 3.9 gives 3, and
                // -3.9 gives -3.
                return new EvalItem((long)(double)param1.Value, DataType.DT_I1);
            } else if (param1.IsDecimal() && 
                param1.GetDecimal() >= new decimal(I1_MIN) &&
                param1.GetDecimal() <= new decimal(I1_MAX)) {
                return new EvalItem((long)(decimal)param1.Value, DataType.DT_I1);
            } else {
                long lngParam1;
                // long.TryParse accepts only integer text, so "12" passes while "12.0" fails and
                // reaches the throw below.
                if (param1.IsString() && 
                    long.TryParse((string)param1.Value, out lngParam1) && 
                    lngParam1 >= I1_MIN && lngParam1 <= I1_MAX) {
                        return new EvalItem(lngParam1, DataType.DT_I1);
                }
            }
            throw new Exception(String.Format("DT_I1: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Same rules as EvalCastDT_I1, using I2_MIN and I2_MAX and tagging the result DT_I2.
        /// </summary>
        private static EvalItem EvalCastDT_I2(EvalItem param1, int castParam1, int castParam2) {
            if (param1.IsBoolean()) {
                return new EvalItem((long)((bool)param1.Value ? 1 : 0), DataType.DT_I2);
            } else if (param1.IsLong() && param1.GetLong() >= I2_MIN && param1.GetLong() <= I2_MAX) {
                return new EvalItem((long)param1.Value, DataType.DT_I2);
            } else if (param1.IsULong() && param1.GetULong() <= I2_MAX) {
                return new EvalItem((long)(ulong)param1.Value, DataType.DT_I2);
            } else if (param1.IsDouble() && param1.GetDouble() >= I2_MIN && param1.GetDouble() <= I2_MAX) {
                return new EvalItem((long)(double)param1.Value, DataType.DT_I2);
            } else if (param1.IsDecimal() && 
                param1.GetDecimal() >= new decimal(I2_MIN) &&
                param1.GetDecimal() <= new decimal(I2_MAX)) {
                return new EvalItem((long)(decimal)param1.Value, DataType.DT_I2);
            } else {
                long lngParam1;
                if (param1.IsString() && 
                    long.TryParse((string)param1.Value, out lngParam1) && 
                    lngParam1 >= I2_MIN && lngParam1 <= I2_MAX) {
                        return new EvalItem(lngParam1, DataType.DT_I2);
                }
            }
            throw new Exception(String.Format("DT_I2: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Same rules as EvalCastDT_I1, using I4_MIN and I4_MAX and tagging the result DT_I4.
        /// </summary>
        private static EvalItem EvalCastDT_I4(EvalItem param1, int castParam1, int castParam2) {
            if (param1.IsBoolean()) {
                return new EvalItem((long)((bool)param1.Value ? 1 : 0), DataType.DT_I4);
            } else if (param1.IsLong() && param1.GetLong() >= I4_MIN && param1.GetLong() <= I4_MAX) {
                return new EvalItem((long)param1.Value, DataType.DT_I4);
            } else if (param1.IsULong() && param1.GetULong() <= I4_MAX) {
                return new EvalItem((long)(ulong)param1.Value, DataType.DT_I4);
            } else if (param1.IsDouble() && param1.GetDouble() >= I4_MIN && param1.GetDouble() <= I4_MAX) {
                return new EvalItem((long)(double)param1.Value, DataType.DT_I4);
            } else if (param1.IsDecimal() && 
                param1.GetDecimal() >= new decimal(I4_MIN) &&
                param1.GetDecimal() <= new decimal(I4_MAX)) {
                return new EvalItem((long)(decimal)param1.Value, DataType.DT_I4);
            } else {
                long lngParam1;
                if (param1.IsString() && 
                    long.TryParse((string)param1.Value, out lngParam1) && 
                    lngParam1 >= I4_MIN && lngParam1 <= I4_MAX) {
                        return new EvalItem(lngParam1, DataType.DT_I4);
                }
            }
            throw new Exception(String.Format("DT_I4: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

        /// <summary>
        /// Same pattern as the narrower integer casts, except that a long source is taken without a
        /// range check. An unsigned source is accepted only up to I8_MAX.
        /// </summary>
        private static EvalItem EvalCastDT_I8(EvalItem param1, int castParam1, int castParam2) {
            if (param1.IsBoolean()) {
                return new EvalItem((long)((bool)param1.Value ? 1 : 0), DataType.DT_I8);
            } else if (param1.IsLong()) {
                return new EvalItem((long)param1.Value, DataType.DT_I8);
            } else if (param1.IsULong() && param1.GetULong() <= I8_MAX) {
                return new EvalItem((long)(ulong)param1.Value, DataType.DT_I8);
            } else if (param1.IsDouble() && param1.GetDouble() >= I8_MIN && param1.GetDouble() <= I8_MAX) {
                // A double within I8_MIN and I8_MAX is truncated toward zero by the cast to long,
                // as in the narrower casts.
                return new EvalItem((long)(double)param1.Value, DataType.DT_I8);
            } else if (param1.IsDecimal() && 
                param1.GetDecimal() >= new decimal(I8_MIN) &&
                param1.GetDecimal() <= new decimal(I8_MAX)) {
                return new EvalItem((long)(decimal)param1.Value, DataType.DT_I8);
            } else {
                long lngParam1;
                if (param1.IsString() && 
                    long.TryParse((string)param1.Value, out lngParam1) && 
                    lngParam1 >= I8_MIN && lngParam1 <= I8_MAX) {
                        return new EvalItem(lngParam1, DataType.DT_I8);
                }
            }
            throw new Exception(String.Format("DT_I8: Unable to perform cast from {0}", param1.DataType.ToString()));
        }
        #endregion
    }
}
