/*
 * Type-checks calls to built-in expression functions without computing them. Each Test method
 * receives up to four argument items and returns a default EvalItem when any argument it checks is
 * null. If an argument has the wrong kind, it throws a type error naming the expected signature.
 * Otherwise it returns a placeholder whose DataType is the function's result type. Arguments
 * arrive in reverse order, so param1 holds the last argument of the call and param2 the one before
 * it, as the ROUND note and each error message show. The placeholder values (zero, empty string,
 * false, a fixed date) carry only a type, never a real result.
 */
#region Using Directives
using System;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

#endregion

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        /// <summary>
        /// Checks FINDSTRING(string, string, number). Because of the reversed order, param3 is the
        /// first string, param2 the second and param1 the number: FINDSTRING("abc", "b", 1) puts 1
        /// in param1 and "abc" in param3. A valid call yields a DT_I4 placeholder holding 0.
        /// </summary>
        private static EvalItem TestFindString(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // All three slots are null-tested before any type test, so a null argument returns a
            // default item and never reaches the type checks below, even when it sits where a
            // string is required.
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param3.IsString() || !param2.IsString() || !param1.IsNumeric())
                {
                    throw new System.Exception("Type error: FINDSTRING(<stringExp>, <stringExp>, <numericExp>)");
                }
                else
                {
                    // The long 0 only carries the DT_I4 result type; no position is computed, and
                    // the same long-tagged-DT_I4 pairing is used by every integer result in this
                    // file.
                    return new EvalItem(((long)(0)), DataType.DT_I4);
                }
            }
        }
        
        /// <summary>
        /// Validates FLOOR(number) and returns the argument item itself, so the result keeps the
        /// input's numeric DataType: a DT_R8 argument yields a DT_R8 result, an integer argument an
        /// integer result.
        /// </summary>
        private static EvalItem TestFloor(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsNumeric())
                {
                    throw new System.Exception("Type error: FLOOR(<numericExp>)");
                }
                else
                {
                    return param1;
                }
            }
        }
        
        /// <summary>
        /// Reads none of the four slots and does not read the clock; it returns a fixed
        /// DT_DBTIMESTAMP item, so checking the same expression twice gives equal results.
        /// </summary>
        private static EvalItem TestGetDate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP);
        }
        
        /// <summary>
        /// Returns the same fixed timestamp as TestGetDate, so both functions type as
        /// DT_DBTIMESTAMP.
        /// </summary>
        private static EvalItem TestGetUTCDate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem(new DateTime(1899, 12, 30), DataType.DT_DBTIMESTAMP);
        }
        
        /// <summary>
        /// HEX takes a number but types as a string, so a valid call returns an empty DT_WSTR
        /// placeholder rather than any hexadecimal text.
        /// </summary>
        private static EvalItem TestHex(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsNumeric())
                {
                    throw new System.Exception("Type error: HEX(<numericExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// Only the argument kind is tested; the DT_BOOL placeholder false is returned for every
        /// non-null string, whatever its content.
        /// </summary>
        private static EvalItem TestIsIban(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsString())
                {
                    throw new System.Exception("Type error: ISIBAN(<stringExp>)");
                }
                else
                {
                    return new EvalItem(false, DataType.DT_BOOL);
                }
            }
        }
        
        /// <summary>
        /// No null or type test is made: any argument, a null one included, yields the DT_BOOL
        /// placeholder false.
        /// </summary>
        private static EvalItem TestIsNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem(false, DataType.DT_BOOL);
        }
        
        /// <summary>
        /// With reversed slots param2 is the string and param1 the character count, so LEFT("abc",
        /// 2) passes and LEFT(2, "abc") throws. The count is not range-checked, so a negative count
        /// also passes.
        /// </summary>
        private static EvalItem TestLeft(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param2.IsString() || !param1.IsNumeric())
                {
                    throw new System.Exception("Type error: LEFT(<stringExp>, <numericExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// One string in, DT_I4 out; the empty-string case is not treated specially, since only the
        /// kind of the argument is tested.
        /// </summary>
        private static EvalItem TestLen(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsString())
                {
                    throw new System.Exception("Type error: LEN(<stringExp>)");
                }
                else
                {
                    return new EvalItem(((long)(0)), DataType.DT_I4);
                }
            }
        }
        
        /// <summary>
        /// A double 0 stands in for the logarithm, so no domain check on zero or negative input
        /// happens here; LN(0) and LN(-1) both pass and type as DT_R8.
        /// </summary>
        private static EvalItem TestLn(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsNumeric())
                {
                    throw new System.Exception("Type error: LN(<numericExp>)");
                }
                else
                {
                    return new EvalItem(((double)(0)), DataType.DT_R8);
                }
            }
        }
        
        /// <summary>
        /// Same shape as the LN check: one numeric argument, a DT_R8 placeholder, and no test of
        /// the argument's sign or size.
        /// </summary>
        private static EvalItem TestLog(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsNumeric())
                {
                    throw new System.Exception("Type error: LOG(<numericExp>)");
                }
                else
                {
                    return new EvalItem(((double)(0)), DataType.DT_R8);
                }
            }
        }
        
        /// <summary>
        /// One-string function typed as DT_WSTR; the LTRIM, RTRIM, TRIM, UPPER and REVERSE checks
        /// below use this same test and empty-string placeholder.
        /// </summary>
        private static EvalItem TestLower(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsString())
                {
                    throw new System.Exception("Type error: LOWER(<stringExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// String in, empty DT_WSTR out, identical to the LOWER check apart from the message text.
        /// </summary>
        private static EvalItem TestLTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsString())
                {
                    throw new System.Exception("Type error: LTRIM(<stringExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }

        /// <summary>
        /// Requires a date-time argument via IsDateTime rather than a number or string, and types
        /// the month as DT_I4 with placeholder 0.
        /// </summary>
        private static EvalItem TestMonth(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsDateTime())
                {
                    throw new System.Exception("Type error: MONTH(<dateTimeExp>)");
                }
                else
                {
                    return new EvalItem(((long)(0)), DataType.DT_I4);
                }
            }
        }

        /// <summary>
        /// Reads no slot and returns a default EvalItem for every input, the same kind of item the
        /// other checks return for a null argument.
        /// </summary>
        private static EvalItem TestNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return (new EvalItem());
        }

        /// <summary>
        /// Both slots must be numeric and either being null gives a default item. The result is
        /// DT_R8 whatever the input types, so POWER(2, 3) types as DT_R8 and not as an integer.
        /// </summary>
        private static EvalItem TestPower(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param2.IsNumeric() || !param1.IsNumeric())
                {
                    throw new System.Exception("Type error: POWER(<numericExp>, <numericExp>)");
                }
                else
                {
                    return new EvalItem(((double)(0)), DataType.DT_R8);
                }
            }
        }
        
        /// <summary>
        /// All three slots must be strings, so the reversed order does not change which test
        /// applies to which slot; a valid call yields an empty DT_WSTR.
        /// </summary>
        private static EvalItem TestReplace(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param3.IsString() || !param2.IsString() || !param1.IsString())
                {
                    throw new System.Exception("Type error: REPLACE(<stringExp>, <stringExp>, <stringExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// With reversed slots param2 is the first argument, so the result takes that expression's
        /// type. Neither slot is null-tested or type-tested, and param1 is not compared with
        /// param2.
        /// </summary>
        private static EvalItem TestReplaceNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return param2;
        }
        
        /// <summary>
        /// param2 is the string to repeat and param1 the repeat count; a count of zero or below is
        /// not rejected, because only the kinds are tested.
        /// </summary>
        private static EvalItem TestReplicate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param2.IsString() || !param1.IsNumeric())
                {
                    throw new System.Exception("Type error: REPLICATE(<stringExp>, <numericExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// One string in, empty DT_WSTR out, the same test as LOWER.
        /// </summary>
        private static EvalItem TestReverse(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsString())
                {
                    throw new System.Exception("Type error: REVERSE(<stringExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// Mirrors LEFT: the string is in param2, the count in param1, and the result is an empty
        /// DT_WSTR.
        /// </summary>
        private static EvalItem TestRight(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param2.IsString() || !param1.IsNumeric())
                {
                    throw new System.Exception("Type error: RIGHT(<stringExp>, <numericExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// Both slots are null-tested and must be numeric; the digit count in param1 is not
        /// range-checked, so ROUND(1.5, -1) passes.
        /// </summary>
        private static EvalItem TestRound(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param2.IsNumeric() || !param1.IsNumeric())
                {
                    throw new System.Exception("Type error: ROUND(<numericExp>, <numericExp>)");
                }
                else
                {
                    // The value being rounded is param2 (param1 is the digit count), so the result
                    // type follows param2.
                    return param2;
                }
            }
        }
        
        private static EvalItem TestRTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsString())
                {
                    throw new System.Exception("Type error: RTRIM(<stringExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// Unlike FLOOR, the sign result is fixed at DT_I4 rather than following the input, so
        /// SIGN(-2.5) types as DT_I4.
        /// </summary>
        private static EvalItem TestSign(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsNumeric())
                {
                    throw new System.Exception("Type error: SIGN(<numericExp>)");
                }
                else
                {
                    return new EvalItem(((long)(0)), DataType.DT_I4);
                }
            }
        }
        
        /// <summary>
        /// A negative argument is not rejected; only the numeric kind is tested before the DT_R8
        /// placeholder is returned.
        /// </summary>
        private static EvalItem TestSqrt(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsNumeric())
                {
                    throw new System.Exception("Type error: SQRT(<numericExp>)");
                }
                else
                {
                    return new EvalItem(((double)(0)), DataType.DT_R8);
                }
            }
        }
        
        /// <summary>
        /// Always types as DT_R8, even for an integer argument such as SQUARE(3).
        /// </summary>
        private static EvalItem TestSquare(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsNumeric())
                {
                    throw new System.Exception("Type error: SQUARE(<numericExp>)");
                }
                else
                {
                    return new EvalItem(((double)(0)), DataType.DT_R8);
                }
            }
        }
       
        /// <summary>
        /// With reversed slots param3 is the string, param2 the start and param1 the length:
        /// SUBSTRING("abcdef", 2, 3) puts 3 in param1 and "abcdef" in param3. Neither start nor
        /// length is bounds-checked.
        /// </summary>
        private static EvalItem TestSubString(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param3.IsString() || !param2.IsNumeric() || !param1.IsNumeric())
                {
                    throw new System.Exception("Type error: SUBSTRING(<stringExp>, <numericExp>, <numericExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// Takes the same argument kinds as FINDSTRING, string, string and number, but the result
        /// types as DT_WSTR instead of DT_I4.
        /// </summary>
        private static EvalItem TestToken(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param3.IsString() || !param2.IsString() || !param1.IsNumeric())
                {
                    throw new System.Exception("Type error: TOKEN(<stringExp>, <stringExp>, <numericExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// Two strings in, DT_I4 out; the count itself is not computed, and an empty string in
        /// either slot passes, since only the kinds are tested.
        /// </summary>
        private static EvalItem TestTokenCount(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param2.IsString() || !param1.IsString())
                {
                    throw new System.Exception("Type error: TOKENCOUNT(<stringExp>, <stringExp>)");
                }
                else
                {
                    return new EvalItem(((long)(0)), DataType.DT_I4);
                }
            }
        }
        
        /// <summary>
        /// String in, empty DT_WSTR out, the same test as LOWER and LTRIM.
        /// </summary>
        private static EvalItem TestTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsString())
                {
                    throw new System.Exception("Type error: TRIM(<stringExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// String in, empty DT_WSTR out; case is not considered, as no value is produced.
        /// </summary>
        private static EvalItem TestUpper(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsString())
                {
                    throw new System.Exception("Type error: UPPER(<stringExp>)");
                }
                else
                {
                    return new EvalItem("", DataType.DT_WSTR);
                }
            }
        }
        
        /// <summary>
        /// Same test as MONTH: a null argument returns a default item before IsDateTime is
        /// consulted, and a date-time argument yields a DT_I4 placeholder 0.
        /// </summary>
        private static EvalItem TestYear(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return (new EvalItem());
            }
            else
            {
                if (!param1.IsDateTime())
                {
                    throw new System.Exception("Type error: YEAR(<dateTimeExp>)");
                }
                else
                {
                    return new EvalItem(((long)(0)), DataType.DT_I4);
                }
            }
        }
    }
    
}
