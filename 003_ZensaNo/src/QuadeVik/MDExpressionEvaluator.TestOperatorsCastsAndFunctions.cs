/*
 * Checks operand types for the expression language's operators, casts and a few functions, and
 * reports the result type each would produce without computing any value. Operator and function
 * methods first return a default-constructed EvalItem when a required operand is null. Otherwise
 * they throw an Exception whose message shows the expected operand form, or return a new EvalItem
 * whose DataType tag is the inferred result type and whose value is fixed. Arithmetic methods
 * choose that tag by a fixed precedence of double, then decimal, then long. Cast methods run no
 * null test; they accept a set of source categories and return the target tag. All methods are
 * static and share no state.
 */
using System;
using System.Linq;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
       /// <summary>
       /// Type check for the | operator. Both operands must pass IsNumeric, and the result is DT_I8
       /// whatever their widths, so a DT_I4 operand and a DT_UI1 operand still report a 64-bit
       /// result.
       /// </summary>
       private static EvalItem TestBitwiseOr(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // The null test runs before the type test, so a null operand paired with a string
            // yields the default EvalItem rather than a type error.
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false || param2.IsNumeric() == false))
            {
                throw new Exception("Type error: <numericExp> | <numericExp>");
            }
            // The long zero is the same for any two numeric operands; only the DT_I8 tag carries
            // the checked outcome.
            return new EvalItem(((long)0), DataType.DT_I8);
        }

        /// <summary>
        /// The &amp; operator follows the same rules as |: null on either side gives a default
        /// EvalItem, a non-numeric operand throws, and otherwise the result is DT_I8.
        /// </summary>
        private static EvalItem TestBitwiseAnd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false || param2.IsNumeric() == false))
            {
                throw new Exception("Type error: <numericExp> & <numericExp>");
            }
            return new EvalItem(((long)0), DataType.DT_I8);
        }

        /// <summary>
        /// The ^ operator repeats the null, numeric and DT_I8 rules of | and &amp;.
        /// </summary>
        private static EvalItem TestBitwiseExclusiveOr(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false || param2.IsNumeric() == false))
            {
                throw new Exception("Type error: <numericExp> ^ <numericExp>");
            }
            return new EvalItem(((long)0), DataType.DT_I8);
        }

        /// <summary>
        /// Type check for &gt;. A null on either side gives a default EvalItem. Otherwise both
        /// operands must fall in the same category (numeric, date/time or string), booleans are
        /// refused outright, and date pairs must also pass CanDatesBeCompared. The result is
        /// DT_BOOL.
        /// </summary>
        private static EvalItem TestGreater(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            // Each clause tests param1's category against param2. A number compared with a string
            // throws in the first clause, a string compared with a number throws in the third, and
            // a boolean on either side, as in TRUE > 1, throws in the last.
            if (((param1.IsNumeric() && (param2.IsNumeric() == false)) 
                        || ((param1.IsDateTime() && (param2.IsDateTime() == false)) 
                        || ((param1.IsString() && (param2.IsString() == false)) 
                        || (param1.IsBoolean() || param2.IsBoolean())))))
            {
                throw new Exception("Type error: <exp> > <exp>");
            }
            // Reached with a date param1 only when param2 is also a date, because the category
            // test above already threw for a date paired with a non-date; CanDatesBeCompared then
            // has the final say for date pairs.
            if ((param1.IsDateTime() && (CanDatesBeCompared(param1, param2) == false)))
            {
                throw new Exception("Type error: <exp> > <exp>");
            }
            // The false value is fixed; only the DT_BOOL tag depends on the operands passing the
            // checks.
            return new EvalItem(false, DataType.DT_BOOL);
        }

        /// <summary>
        /// The &lt; operator applies the same category, boolean and CanDatesBeCompared rules as
        /// TestGreater and also reports DT_BOOL.
        /// </summary>
        private static EvalItem TestLess(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if (((param1.IsNumeric() && (param2.IsNumeric() == false)) 
                        || ((param1.IsDateTime() && (param2.IsDateTime() == false)) 
                        || ((param1.IsString() && (param2.IsString() == false)) 
                        || (param1.IsBoolean() || param2.IsBoolean())))))
            {
                throw new Exception("Type error: <exp> < <exp>");
            }
            if ((param1.IsDateTime() && (CanDatesBeCompared(param1, param2) == false)))
            {
                throw new Exception("Type error: <exp> < <exp>");
            }
            return new EvalItem(false, DataType.DT_BOOL);
        }

        /// <summary>
        /// Type check for +. It accepts two numerics or two strings and rejects dates and booleans
        /// on either side. The result tag follows the precedence double, decimal, long, string,
        /// tested in that order.
        /// </summary>
        private static EvalItem TestPlus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            // Worked cases: 1 + "a" throws in the first clause and "a" + 1 in the second. Any
            // date/time operand throws, even when it is paired with another date. Two strings pass
            // the test.
            if (((param1.IsNumeric() && (param2.IsNumeric() == false)) 
                        || ((param1.IsString() && (param2.IsString() == false)) 
                        || (param1.IsDateTime() 
                        || (param2.IsDateTime() || (param1.IsBoolean() || param2.IsBoolean()))))))
            {
                throw new Exception("Type error: <exp> + <exp>");
            }
            // A double on either side wins, so an integer plus a double reports DT_R8.
            if ((param1.IsDouble() || param2.IsDouble()))
            {
                return new EvalItem(((double)(0)), DataType.DT_R8);
            }
            // Reached only when neither operand is a double, so a decimal plus a long reports
            // DT_NUMERIC.
            if ((param1.IsDecimal() || param2.IsDecimal()))
            {
                return new EvalItem(((decimal)(0)), DataType.DT_NUMERIC);
            }
            if ((param1.IsLong() || param2.IsLong()))
            {
                return new EvalItem(((long)0), DataType.DT_I8);
            }
            // String concatenation is tested only after the numeric cases and is tagged DT_WSTR.
            // Two operands for which only IsString holds therefore report DT_WSTR, whatever their
            // own string tag.
            if ((param1.IsString() || param2.IsString()))
            {
                return new EvalItem("", DataType.DT_WSTR);
            }
            // Operands that pass the type test but satisfy none of IsDouble, IsDecimal, IsLong or
            // IsString fall through to a default-constructed EvalItem.
            return new EvalItem();
        }

        /// <summary>
        /// Type check for binary -. Unlike +, both operands must be numeric, so strings throw here
        /// as well as dates and booleans. The result tag follows the double, decimal, long
        /// precedence.
        /// </summary>
        private static EvalItem TestMinus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false || param2.IsNumeric() == false))
            {
                throw new Exception("Type error: <exp> - <exp>");
            }
            if ((param1.IsDouble() || param2.IsDouble()))
            {
                return new EvalItem(((double)(0)), DataType.DT_R8);
            }
            if ((param1.IsDecimal() || param2.IsDecimal()))
            {
                return new EvalItem(((decimal)(0)), DataType.DT_NUMERIC);
            }
            if ((param1.IsLong() || param2.IsLong()))
            {
                return new EvalItem(((long)0), DataType.DT_I8);
            }
            // Numeric operands that are none of double, decimal or long reach this
            // default-constructed EvalItem, as in the other arithmetic checks.
            return new EvalItem();
        }

        /// <summary>
        /// The * operator uses the same numeric-only test and double, decimal, long precedence as
        /// -; for example, a decimal times an integer that satisfies IsLong reports DT_NUMERIC.
        /// </summary>
        private static EvalItem TestMultiply(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false || param2.IsNumeric() == false))
            {
                throw new Exception("Type error: <exp> * <exp>");
            }
            if ((param1.IsDouble() || param2.IsDouble()))
            {
                return new EvalItem(((double)(0)), DataType.DT_R8);
            }
            if ((param1.IsDecimal() || param2.IsDecimal()))
            {
                return new EvalItem(((decimal)(0)), DataType.DT_NUMERIC);
            }
            if ((param1.IsLong() || param2.IsLong()))
            {
                return new EvalItem(((long)0), DataType.DT_I8);
            }
            return new EvalItem();
        }

        /// <summary>
        /// The / operator has the same rules as *. Two operands that satisfy IsLong report DT_I8,
        /// with no promotion to a floating tag.
        /// </summary>
        private static EvalItem TestDivide(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false || param2.IsNumeric() == false))
            {
                throw new Exception("Type error: <exp> / <exp>");
            }
            if ((param1.IsDouble() || param2.IsDouble()))
            {
                return new EvalItem(((double)(0)), DataType.DT_R8);
            }
            if ((param1.IsDecimal() || param2.IsDecimal()))
            {
                return new EvalItem(((decimal)(0)), DataType.DT_NUMERIC);
            }
            if ((param1.IsLong() || param2.IsLong()))
            {
                return new EvalItem(((long)0), DataType.DT_I8);
            }
            return new EvalItem();
        }

        /// <summary>
        /// The % operator mirrors /: both operands must be numeric and the same precedence applies,
        /// so a double operand makes the result DT_R8.
        /// </summary>
        private static EvalItem TestModulus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false || param2.IsNumeric() == false))
            {
                throw new Exception("Type error: <exp> % <exp>");
            }
            if ((param1.IsDouble() || param2.IsDouble()))
            {
                return new EvalItem(((double)(0)), DataType.DT_R8);
            }
            if ((param1.IsDecimal() || param2.IsDecimal()))
            {
                return new EvalItem(((decimal)(0)), DataType.DT_NUMERIC);
            }
            if ((param1.IsLong() || param2.IsLong()))
            {
                return new EvalItem(((long)0), DataType.DT_I8);
            }
            return new EvalItem();
        }

        /// <summary>
        /// Unary ~ checks only param1. A null operand gives a default EvalItem, and any numeric
        /// operand reports DT_I8.
        /// </summary>
        private static EvalItem TestBitwiseNot(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false))
            {
                throw new Exception("Type error: ~ <numericExp>");
            }
            return new EvalItem(((long)0), DataType.DT_I8);
        }

        /// <summary>
        /// Unary - keeps the operand's precision class: double stays DT_R8, decimal becomes
        /// DT_NUMERIC, and long stays DT_I8. Any other numeric operand falls through to a default
        /// EvalItem.
        /// </summary>
        private static EvalItem TestUnaryMinus(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false))
            {
                throw new Exception("Type error: - <numericExp>");
            }
            if (param1.IsDouble())
            {
                return new EvalItem(((double)(0)), DataType.DT_R8);
            }
            if (param1.IsDecimal())
            {
                return new EvalItem(((decimal)(0)), DataType.DT_NUMERIC);
            }
            if (param1.IsLong())
            {
                return new EvalItem(((long)0), DataType.DT_I8);
            }
            return new EvalItem();
        }

        /// <summary>
        /// Cast checks take the operand and two int cast arguments and run no null test, so the
        /// operand's category alone decides whether the cast is allowed. DT_BOOL accepts numeric,
        /// string and boolean sources.
        /// </summary>
        private static EvalItem TestCastDT_BOOL(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsNumeric() == false) && ((param1.IsString() == false) && (param1.IsBoolean() == false))))
            {
                // The message names the source's DataType, so a refused cast reports which input
                // tag was refused.
                throw new Exception(string.Format("DT_BOOL: Cannot cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(false, DataType.DT_BOOL);
        }

        /// <summary>
        /// DT_CY accepts boolean, numeric or string sources, and the returned item carries a
        /// decimal zero tagged DT_CY.
        /// </summary>
        private static EvalItem TestCastDT_CY(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_CY: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((decimal)(0)), DataType.DT_CY);
        }

        /// <summary>
        /// DT_DECIMAL uses the same three-category test as DT_CY and also carries a decimal zero.
        /// </summary>
        private static EvalItem TestCastDT_DECIMAL(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_DECIMAL: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((decimal)(0)), DataType.DT_DECIMAL);
        }

        /// <summary>
        /// The signed integer casts, DT_I1 through DT_I8, share the boolean, numeric and string
        /// test and each carries a long zero. A DT_I1 result and a DT_I8 result therefore differ
        /// only in their DataType tag.
        /// </summary>
        private static EvalItem TestCastDT_I1(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_I1: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((long)0), DataType.DT_I1);
        }

        /// <summary>
        /// DT_I2 uses the same test and long zero as DT_I1, tagged DT_I2.
        /// </summary>
        private static EvalItem TestCastDT_I2(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_I2: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((long)0), DataType.DT_I2);
        }

        /// <summary>
        /// DT_I4 uses the same test and long zero, tagged DT_I4.
        /// </summary>
        private static EvalItem TestCastDT_I4(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_I4: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((long)0), DataType.DT_I4);
        }

        /// <summary>
        /// DT_I8 uses the same test and long zero, tagged DT_I8.
        /// </summary>
        private static EvalItem TestCastDT_I8(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_I8: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((long)0), DataType.DT_I8);
        }

        /// <summary>
        /// Unlike the numeric casts, the date/time casts also accept a date/time source. The test
        /// throws only when the source is none of boolean, numeric, date/time and string, and the
        /// item carries a fixed DateTime tagged with the target type.
        /// </summary>
        private static EvalItem TestCastDT_DATE(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_DATE: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DATE);
        }

        /// <summary>
        /// DT_DBDATE accepts the same four source categories as DT_DATE and returns the same fixed
        /// DateTime under its own tag.
        /// </summary>
        private static EvalItem TestCastDT_DBDATE(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_DBDATE: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBDATE);
        }

        /// <summary>
        /// DT_DBTIME2 uses the four-category date test and returns the fixed DateTime.
        /// </summary>
        private static EvalItem TestCastDT_DBTIME2(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_DBTIME2: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIME2);
        }

        /// <summary>
        /// DT_DBTIME uses the same four-category test as the other date/time targets.
        /// </summary>
        private static EvalItem TestCastDT_DBTIME(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_DBTIME: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIME);
        }

        /// <summary>
        /// DT_DBTIMESTAMP2 uses the four-category test and returns the fixed DateTime.
        /// </summary>
        private static EvalItem TestCastDT_DBTIMESTAMP2(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_DBTIMESTAMP2: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP2);
        }

        /// <summary>
        /// DT_DBTIMESTAMP uses the same test; its tag is also the one TestDateAdd reports.
        /// </summary>
        private static EvalItem TestCastDT_DBTIMESTAMP(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_DBTIMESTAMP: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP);
        }

        /// <summary>
        /// DT_DBTIMESTAMPOFFSET uses the four-category date test and carries a DateTime value under
        /// the offset tag.
        /// </summary>
        private static EvalItem TestCastDT_DBTIMESTAMPOFFSET(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_DBTIMESTAMPOFFSET: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMPOFFSET);
        }

        /// <summary>
        /// DT_FILETIME is checked like the date/time targets and also carries the fixed DateTime.
        /// </summary>
        private static EvalItem TestCastDT_FILETIME(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_FILETIME: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_FILETIME);
        }

        /// <summary>
        /// DT_NTEXT, like the other string targets, accepts date/time sources as well as boolean,
        /// numeric and string ones, and it carries an empty string.
        /// </summary>
        private static EvalItem TestCastDT_NTEXT(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_NTEXT: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem("", DataType.DT_NTEXT);
        }

        /// <summary>
        /// DT_NUMERIC uses the narrower boolean, numeric and string test, so a date/time source
        /// throws here but is accepted by DT_WSTR.
        /// </summary>
        private static EvalItem TestCastDT_NUMERIC(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_NUMERIC: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((decimal)(0)), DataType.DT_NUMERIC);
        }

        /// <summary>
        /// DT_STR accepts the four categories of the string targets, so a date can be cast to
        /// DT_STR.
        /// </summary>
        private static EvalItem TestCastDT_STR(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_STR: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem("", DataType.DT_STR);
        }

        /// <summary>
        /// DT_TEXT uses the same four-category test as DT_STR and DT_NTEXT.
        /// </summary>
        private static EvalItem TestCastDT_TEXT(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_TEXT: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem("", DataType.DT_TEXT);
        }

        /// <summary>
        /// The unsigned targets carry a ulong zero, which keeps their CLR value type apart from the
        /// long zero of the signed casts; the tag gives the width.
        /// </summary>
        private static EvalItem TestCastDT_UI1(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_UI1: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((ulong)(0)), DataType.DT_UI1);
        }

        /// <summary>
        /// DT_UI2 uses the three-category test with a ulong zero.
        /// </summary>
        private static EvalItem TestCastDT_UI2(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_UI2: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((ulong)(0)), DataType.DT_UI2);
        }

        /// <summary>
        /// DT_UI4 uses the three-category test with a ulong zero.
        /// </summary>
        private static EvalItem TestCastDT_UI4(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_UI4: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((ulong)(0)), DataType.DT_UI4);
        }

        /// <summary>
        /// DT_UI8 uses the three-category test with a ulong zero.
        /// </summary>
        private static EvalItem TestCastDT_UI8(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_UI8: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((ulong)(0)), DataType.DT_UI8);
        }

        /// <summary>
        /// DT_R4 carries a double zero, the same CLR type as DT_R8, so only the tag tells them
        /// apart.
        /// </summary>
        private static EvalItem TestCastDT_R4(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_R4: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((double)(0)), DataType.DT_R4);
        }

        /// <summary>
        /// DT_R8 accepts boolean, numeric and string sources.
        /// </summary>
        private static EvalItem TestCastDT_R8(EvalItem param1, int castParam1, int castParam2)
        {
            if (((param1.IsBoolean() == false) 
                        && ((param1.IsNumeric() == false) && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_R8: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem(((double)(0)), DataType.DT_R8);
        }

        /// <summary>
        /// DT_WSTR accepts boolean, numeric, date/time and string sources, so any category passes
        /// except one that satisfies none of these four.
        /// </summary>
        private static EvalItem TestCastDT_WSTR(EvalItem param1, int castParam1, int castParam2)
        {
            if ((param1.IsBoolean() == false 
                        && ((param1.IsNumeric() == false && (param1.IsDateTime() == false)) 
                        && (param1.IsString() == false))))
            {
                throw new Exception(string.Format("DT_WSTR: Unable to perform cast from {0}", param1.DataType.ToString()));
            }
            return new EvalItem("", DataType.DT_WSTR);
        }

        /// <summary>
        /// ABS returns the operand item itself after the checks, so the result type is exactly the
        /// input type; for example, a DT_I4 argument reports DT_I4.
        /// </summary>
        private static EvalItem TestAbs(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false))
            {
                throw new Exception("Type error: ABS(<numericExp>)");
            }
            return param1;
        }

        /// <summary>
        /// CEILING also returns its operand, so CEILING of a DT_R8 stays DT_R8 and CEILING of an
        /// integer keeps its integer tag.
        /// </summary>
        private static EvalItem TestCeiling(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false))
            {
                throw new Exception("Type error: CEILING(<numericExp>)");
            }
            return param1;
        }

        /// <summary>
        /// CODEPOINT requires a string operand and reports DT_UI2 carrying a ulong zero.
        /// </summary>
        private static EvalItem TestCodePoint(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            if ((param1.IsString() == false))
            {
                throw new Exception("Type error: CODEPOINT(<stringExp>)");
            }
            return new EvalItem(((ulong)0), DataType.DT_UI2);
        }

        /// <summary>
        /// DATEADD's checks pair param3 with the first argument in the message and param1 with the
        /// last. A null in any of the three gives a default EvalItem, and otherwise the result is
        /// DT_DBTIMESTAMP.
        /// </summary>
        private static EvalItem TestDateAdd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || (param2.IsNull() || param3.IsNull())))
            {
                return new EvalItem();
            }
            // For a call written as DATEADD("day", 1, someDate), param3 must be the string, param2
            // the number and param1 the date; a call whose date and string swap places throws.
            if (((param3.IsString() == false) || ((param2.IsNumeric() == false) || (param1.IsDateTime() == false))))
            {
                throw new Exception("Type error: DATEADD(<stringExp>, <numericExp>, <dateTimeExp>)");
            }
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP);
        }

        /// <summary>
        /// DATEDIFF uses the same reversed order: param3 is the string part name, and param2 and
        /// param1 are the two dates. A null in any of the three gives a default EvalItem.
        /// </summary>
        private static EvalItem TestDateDiff(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || (param2.IsNull() || param3.IsNull())))
            {
                return new EvalItem();
            }
            if (((param3.IsString() == false) || ((param2.IsDateTime() == false) || (param1.IsDateTime() == false))))
            {
                throw new Exception("Type error: DATEDIFF(<stringExp>, <dateTimeExp>, <dateTimeExp>)");
            }
            // The value is a long zero while the tag is DT_I4, so the CLR type of the value does
            // not match the tag's width here; DATEPART and DAY do the same.
            return new EvalItem(((long)0), DataType.DT_I4);
        }

        /// <summary>
        /// DATEPART null-tests and checks only two operands, with param2 as the string part name
        /// and param1 as the date/time, again in reverse of the written order.
        /// </summary>
        private static EvalItem TestDatePart(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if ((param1.IsNull() || param2.IsNull()))
            {
                return new EvalItem();
            }
            if (((param2.IsString() == false) || (param1.IsDateTime() == false)))
            {
                throw new Exception("Type error: DATEPART(<stringExp>, <dateTimeExp>)");
            }
            return new EvalItem(((long)0), DataType.DT_I4);
        }

        /// <summary>
        /// DAY requires one date/time operand and reports DT_I4.
        /// </summary>
        private static EvalItem TestDay(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            if ((param1.IsDateTime() == false))
            {
                throw new Exception("Type error: DAY(<dateTimeExp>)");
            }
            return new EvalItem(((long)0), DataType.DT_I4);
        }

        /// <summary>
        /// EXP of any numeric operand, integer or not, reports DT_R8 carrying a double zero.
        /// </summary>
        private static EvalItem TestExp(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }
            if ((param1.IsNumeric() == false))
            {
                throw new Exception("Type error: EXP(<numericExp>)");
            }
            return new EvalItem(((double)0), DataType.DT_R8);
        }
    }
}
