/*
 * Implements the built-in functions of an expression language as static handlers, plus helpers
 * that compare date values, look up date parts and validate IBANs, and the element lists an
 * evaluator exposes. Each function handler takes four EvalItem slots, with param1 holding the last
 * argument named in its type-error text, param2 the one before it, and so on; unused slots are
 * ignored. Most handlers return a default EvalItem (the null result, as EvalNull shows) when a
 * used argument is null, throw on a wrong type or out-of-range value, and otherwise wrap the
 * result with an explicit DataType. MergeElementArrays combines two element lists while keeping
 * items of the same Type together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        #region Functions

        #region Items
        
        /// <summary>
        /// DAY returns the day of the month, 1 to 31, stored as a long but tagged DT_I4, the same
        /// pairing the other integer-returning handlers use.
        /// </summary>
        static EvalItem EvalDay(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // The null check comes before the type check, so a null argument of any type yields a
            // null result instead of a type error; the other handlers keep the same order.
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsDateTime() == false)
                throw new Exception("Type error: DAY(<dateTimeExp>)");
            return new EvalItem((long)((DateTime)param1.Value).Day, DataType.DT_I4);
        }

        /// <summary>
        /// EXP reads its argument through GetDouble, so any numeric input type produces a DT_R8
        /// result.
        /// </summary>
        static EvalItem EvalExp(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsNumeric() == false)
                throw new Exception("Type error: EXP(<numericExp>)");
            return new EvalItem(System.Math.Exp(param1.GetDouble()), DataType.DT_R8);
        }

        /// <summary>
        /// FINDSTRING gets the text in param3, the searched value in param2 and the occurrence in
        /// param1; for example FINDSTRING("abab", "ab", 2) makes FindNthIndex return 2, giving a
        /// result of 3.
        /// </summary>
        static EvalItem EvalFindString(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
                return new EvalItem();
            if (param3.IsString() == false || param2.IsString() == false || param1.IsNumeric() == false)
                throw new Exception("Type error: FINDSTRING(<stringExp>, <stringExp>, <numericExp>)");
            // Without this check an occurrence of 0 would skip the search loop in FindNthIndex and
            // return -1, so the call would report "not found" instead of an error.
            if (param1.GetLong() <= 0)
                throw new Exception("FINDSTRING: Occurrence must be greater than 0");
            // The result is 1-based, and 0 means the text was not found, because IndexOf returns
            // -1. The numeric argument is the occurrence of the searched text to find.
            return new EvalItem((long)(FindNthIndex((string)param3.Value, (string)param2.Value, param1.GetLong()) + 1), DataType.DT_I4);
        }

        /// <summary>
        /// Starts at -1 and searches each time from one past the previous hit, so matches may
        /// overlap: for text "aaa", value "aa" and occurrence 2, the hits are at 0 and then at 1.
        /// Returns -1 as soon as any occurrence is missing.
        /// </summary>
        static int FindNthIndex(string text, string value, long occurrence)
        {
            int index = -1;
            for (long i = 0; i < occurrence; i++)
            {
                // IndexOf accepts a start index equal to the text length but throws if it is
                // greater, so the loop stops here once the previous hit was the last character.
                if (index + 1 > text.Length)
                    return -1;
                index = text.IndexOf(value, index + 1);
                if (index < 0)
                    return -1;
            }
            return index;
        }

        /// <summary>
        /// FLOOR keeps the input's DataType instead of converting to DT_R8.
        /// </summary>
        static EvalItem EvalFloor(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsNumeric() == false)
                throw new Exception("Type error: FLOOR(<numericExp>)");

            // Only double and decimal values are floored; any other numeric item, such as an
            // integer type, is returned unchanged as the same EvalItem.
            if (param1.IsDouble())
                return new EvalItem(System.Math.Floor((double)param1.Value), param1.DataType);
            if (param1.IsDecimal())
                return new EvalItem(System.Math.Floor((decimal)param1.Value), param1.DataType);
            return param1;
        }

        /// <summary>
        /// GETDATE ignores its arguments and reads the local clock each time it is evaluated, so
        /// two calls can differ.
        /// </summary>
        static EvalItem EvalGetDate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem(DateTime.Now, DataType.DT_DBTIMESTAMP);
        }

        /// <summary>
        /// GETUTCDATE takes the local current time and converts it to UTC, typed like GETDATE as
        /// DT_DBTIMESTAMP.
        /// </summary>
        static EvalItem EvalGetUTCDate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem(DateTime.Now.ToUniversalTime(), DataType.DT_DBTIMESTAMP);
        }

        /// <summary>
        /// ISIBAN returns a DT_BOOL from IsIban; a null string gives a null result instead of
        /// false.
        /// </summary>
        static EvalItem EvalIsIban(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsString() == false)
                throw new Exception("Type error: ISIBAN(<stringExp>)");

            return new EvalItem(IsIban((string)param1.Value), DataType.DT_BOOL);
        }

        /// <summary>
        /// HEX truncates through GetLong and formats with "X", so 255 gives "FF", and a negative
        /// value is shown in two's complement, for example -1 gives "FFFFFFFFFFFFFFFF".
        /// </summary>
        static EvalItem EvalHex(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsNumeric() == false)
                throw new Exception("Type error: HEX(<numericExp>)");
            return new EvalItem(param1.GetLong().ToString("X"), DataType.DT_WSTR);
        }

        /// <summary>
        /// ISNULL never returns null itself and applies no type check, so it accepts an argument of
        /// any type.
        /// </summary>
        static EvalItem EvalIsNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem(param1.IsNull(), DataType.DT_BOOL);
        }

        /// <summary>
        /// LEFT gets the string in param2 and the length in param1.
        /// </summary>
        static EvalItem EvalLeft(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if (param2.IsString() == false || param1.IsNumeric() == false)
                throw new Exception("Type error: LEFT(<stringExp>, <numericExp>)");
            if (param1.GetLong() < 0)
                throw new Exception("LEFT: Length must be greater than or equal to 0");

            // The length is clamped to the string length before the cast to int, so LEFT("abc", 5)
            // returns "abc" and a very large long cannot overflow the cast.
            int len = (int)System.Math.Min(param1.GetLong(), ((string)param2.Value).Length);
            return new EvalItem(((string)param2.Value).Substring(0, len), DataType.DT_WSTR);
        }

        /// <summary>
        /// LEN counts UTF-16 code units through string.Length.
        /// </summary>
        static EvalItem EvalLen(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsString() == false)
                throw new Exception("Type error: LEN(<stringExp>)");
            return new EvalItem((long)((string)param1.Value).Length, DataType.DT_I4);
        }

        /// <summary>
        /// LN rejects zero and negative inputs before calling Math.Log, which would otherwise
        /// return negative infinity or NaN.
        /// </summary>
        static EvalItem EvalLn(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsNumeric() == false)
                throw new Exception("Type error: LN(<numericExp>)");
            if (param1.GetDouble() <= 0)
                throw new Exception("LN: Value must be greater than 0");
            return new EvalItem(System.Math.Log(param1.GetDouble()), DataType.DT_R8);
        }

        /// <summary>
        /// LOG computes the base-10 logarithm through Math.Log with an explicit base, for example
        /// LOG(1000) gives 3, with the same rejection of values at or below zero as LN.
        /// </summary>
        static EvalItem EvalLog(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsNumeric() == false)
                throw new Exception("Type error: LOG(<numericExp>)");
            if (param1.GetDouble() <= 0)
                throw new Exception("LOG: Value must be greater than 0");
            return new EvalItem(System.Math.Log(param1.GetDouble(), 10.0), DataType.DT_R8);
        }

        /// <summary>
        /// ToLower without arguments follows the current culture's casing rules, as does ToUpper in
        /// UPPER.
        /// </summary>
        static EvalItem EvalLower(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsString() == false)
                throw new Exception("Type error: LOWER(<stringExp>)");
            return new EvalItem(((string)param1.Value).ToLower(), DataType.DT_WSTR);
        }

        /// <summary>
        /// TrimStart without arguments removes all leading white-space characters, not only spaces;
        /// RTRIM and TRIM behave the same way at their ends.
        /// </summary>
        static EvalItem EvalLTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsString() == false)
                throw new Exception("Type error: LTRIM(<stringExp>)");
            return new EvalItem(((string)param1.Value).TrimStart(), DataType.DT_WSTR);
        }

        static EvalItem EvalMonth(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsDateTime() == false)
                throw new Exception("Type error: MONTH(<dateTimeExp>)");
            return new EvalItem((long)((DateTime)param1.Value).Month, DataType.DT_I4);
        }

        static EvalItem EvalNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem();
        }

        /// <summary>
        /// POWER takes the base from param2 and the exponent from param1, so POWER(2, 10) calls
        /// Math.Pow(2, 10) and returns 1024 as DT_R8.
        /// </summary>
        static EvalItem EvalPower(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();

            if (param2.IsNumeric() == false || param1.IsNumeric() == false)
                throw new Exception("Type error: POWER(<numericExp>, <numericExp>)");
            return new EvalItem(System.Math.Pow(param2.GetDouble(), param1.GetDouble()), DataType.DT_R8);
        }

        /// <summary>
        /// REPLACE gets the source in param3, the search text in param2 and the replacement in
        /// param1; String.Replace replaces every occurrence, and an empty search text makes it
        /// throw ArgumentException.
        /// </summary>
        static EvalItem EvalReplace(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
                return new EvalItem();

            if (param3.IsString() == false || param2.IsString() == false || param1.IsString() == false)
                throw new Exception("Type error: REPLACE(<stringExp>, <stringExp>, <stringExp>)");
            return new EvalItem(((string)param3.Value).Replace((string)param2.Value, (string)param1.Value), DataType.DT_WSTR);
        }

        /// <summary>
        /// REPLACENULL returns param2, the checked expression, unless it is null, in which case
        /// param1 is returned as it is, without any type check or conversion.
        /// </summary>
        static EvalItem EvalReplaceNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return param2.IsNull() ? param1 : param2;
        }

        /// <summary>
        /// REPLICATE appends the string param1 times, so REPLICATE("ab", 3) gives "ababab" and a
        /// count of 0 gives the empty string.
        /// </summary>
        static EvalItem EvalReplicate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();

            if (param2.IsString() == false || param1.IsNumeric() == false)
                throw new Exception("Type error: REPLICATE(<stringExp>, <numericExp>)");
            if (param1.GetLong() < 0)
                throw new Exception("REPLICATE: Repeat value must be greater than or equal to 0");
            string result = "";
            for (int i = 0; i < param1.GetLong(); ++i)
                result += (string)param2.Value;
            return new EvalItem(result, DataType.DT_WSTR);
        }

        /// <summary>
        /// REVERSE copies the string one UTF-16 code unit at a time from the last index down to 0.
        /// </summary>
        static EvalItem EvalReverse(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsString() == false)
                throw new Exception("Type error: REVERSE(<stringExp>)");
            string result = "";
            for (int i = ((string)param1.Value).Length - 1; i >= 0; --i)
                result += ((string)param1.Value)[i];
            return new EvalItem(result, DataType.DT_WSTR);
        }

        /// <summary>
        /// RIGHT gets the string in param2 and the length in param1.
        /// </summary>
        static EvalItem EvalRight(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if (param2.IsString() == false || param1.IsNumeric() == false)
                throw new Exception("Type error: RIGHT(<stringExp>, <numericExp>)");
            if (param1.GetLong() < 0)
                throw new Exception("RIGHT: Length must be greater than or equal to 0");

            // The start index is the string length minus the requested length, clamped to 0; for
            // "abcdef", RIGHT(…, 2) starts at 4 and gives "ef", a length of 10 starts at 0 and
            // returns the whole string, and 0 starts at 6 and gives "".
            int start = (int)System.Math.Max(0, System.Math.Min(((string)param2.Value).Length, ((string)param2.Value).Length - param1.GetLong()));
            return new EvalItem(((string)param2.Value).Substring(start), DataType.DT_WSTR);
        }

        /// <summary>
        /// ROUND rounds param2 to the number of digits in param1 and keeps param2's DataType.
        /// Math.Round rounds midpoints to even, so ROUND(2.5, 0) gives 2, and a digit count outside
        /// 0 to 15 for double or 0 to 28 for decimal makes it throw ArgumentOutOfRangeException.
        /// </summary>
        static EvalItem EvalRound(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();

            if (param2.IsNumeric() == false || param1.IsNumeric() == false)
                throw new Exception("Type error: ROUND(<numericExp>, <numericExp>)");

            if (param2.IsDouble())
                return new EvalItem(System.Math.Round((double)param2.Value, (int)param1.GetLong()), param2.DataType);
            if (param2.IsDecimal())
                return new EvalItem(System.Math.Round((decimal)param2.Value, (int)param1.GetLong()), param2.DataType);
            // Numeric values that are neither double nor decimal have no fractional part to round,
            // so the item is returned unchanged.
            return param2;
        }

        static EvalItem EvalRTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsString() == false)
                throw new Exception("Type error: RTRIM(<stringExp>)");
            return new EvalItem(((string)param1.Value).TrimEnd(), DataType.DT_WSTR);
        }

        /// <summary>
        /// SIGN converts its argument to double and returns -1, 0 or 1 as DT_I4, for example -3.5
        /// gives -1.
        /// </summary>
        static EvalItem EvalSign(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsNumeric() == false)
                throw new Exception("Type error: SIGN(<numericExp>)");
            return new EvalItem((long)System.Math.Sign(param1.GetDouble()), DataType.DT_I4);
        }

        /// <summary>
        /// SQRT accepts zero but rejects negative values before calling Math.Sqrt, which would
        /// return NaN for them.
        /// </summary>
        static EvalItem EvalSqrt(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsNumeric() == false)
                throw new Exception("Type error: SQRT(<numericExp>)");
            if (param1.GetDouble() < 0)
                throw new Exception("SQRT: Value must be greater than or equal to 0");
            return new EvalItem(System.Math.Sqrt(param1.GetDouble()), DataType.DT_R8);
        }

        /// <summary>
        /// SQUARE multiplies the double value by itself, so even an integer input returns DT_R8.
        /// </summary>
        static EvalItem EvalSquare(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsNumeric() == false)
                throw new Exception("Type error: SQUARE(<numericExp>)");
            return new EvalItem(param1.GetDouble() * param1.GetDouble(), DataType.DT_R8);
        }

        /// <summary>
        /// SUBSTRING gets the string in param3, a 1-based position in param2 and the length in
        /// param1.
        /// </summary>
        static EvalItem EvalSubString(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
                return new EvalItem();

            if (param3.IsString() == false || param2.IsNumeric() == false || param1.IsNumeric() == false)
                throw new Exception("Type error: SUBSTRING(<stringExp>, <numericExp>, <numericExp>)");
            if (param2.GetLong() <= 0)
                throw new Exception("SUBSTRING: Position must be greater than 0");
            if (param1.GetLong() < 0)
                throw new Exception("SUBSTRING: Length must be greater than or equal to 0");

            // The 0-based start is clamped to the string length and the length to what remains:
            // for "hello", position 2 and length 10 give start 1 and length min(4, 10) = 4, so
            // "ello"; position 9 gives start 5 and length 0, so "".
            int start = (int)System.Math.Min(param2.GetLong() - 1, ((string)param3.Value).Length);
            int len = (int)System.Math.Min(((string)param3.Value).Length - start, param1.GetLong());
            return new EvalItem(((string)param3.Value).Substring(start, len), DataType.DT_WSTR);
        }

        /// <summary>
        /// TOKEN gets the string in param3, a set of delimiter characters in param2 and a 1-based
        /// token number in param1.
        /// </summary>
        static EvalItem EvalToken(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
                return new EvalItem();
            if (param3.IsString() == false || param2.IsString() == false || param1.IsNumeric() == false)
                throw new Exception("Type error: TOKEN(<stringExp>, <stringExp>, <numericExp>)");
            if (param1.GetLong() <= 0)
                throw new Exception("TOKEN: Occurrence must be greater than 0");

            // Every character of the delimiter string counts as its own delimiter. The ends are
            // trimmed first, so leading and trailing delimiters produce no tokens, but adjacent
            // delimiters inside the string produce empty tokens: "a,,b" split on "," gives "a",
            // "", "b". An empty delimiter string makes Trim and Split fall back to white space.
            string[] strs = ((string)param3.Value).Trim(((string)param2.Value).ToCharArray()).Split(((string)param2.Value).ToCharArray());
            // A token number past the last token returns null rather than throwing.
            if (param1.GetLong() > strs.Length)
                return new EvalItem();
            return new EvalItem(strs[param1.GetLong() - 1], DataType.DT_WSTR);
        }

        /// <summary>
        /// TOKENCOUNT gets the string in param2 and the delimiter characters in param1, and splits
        /// the same way as TOKEN.
        /// </summary>
        static EvalItem EvalTokenCount(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();

            if (param2.IsString() == false || param1.IsString() == false)
                throw new Exception("Type error: TOKENCOUNT(<stringExp>, <stringExp>)");

            // An empty string, or one made only of delimiters, trims to "" and Split returns one
            // empty element, so the count is 1: ",,," on "," gives 1, and "a,,b" gives 3.
            return new EvalItem((long)((string)param2.Value).Trim(((string)param1.Value).ToCharArray()).Split(((string)param1.Value).ToCharArray()).Length, DataType.DT_I4);
        }

        static EvalItem EvalTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsString() == false)
                throw new Exception("Type error: TRIM(<stringExp>)");
            return new EvalItem(((string)param1.Value).Trim(), DataType.DT_WSTR);
        }

        static EvalItem EvalUpper(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsString() == false)
                throw new Exception("Type error: UPPER(<stringExp>)");
            return new EvalItem(((string)param1.Value).ToUpper(), DataType.DT_WSTR);
        }

        /// <summary>
        /// YEAR returns the four-digit year of the DateTime value as DT_I4.
        /// </summary>
        static EvalItem EvalYear(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();

            if (param1.IsDateTime() == false)
                throw new Exception("Type error: YEAR(<dateTimeExp>)");
            return new EvalItem((long)((DateTime)param1.Value).Year, DataType.DT_I4);
        }
        
        #endregion
        
        #region Operators
        
        /// <summary>
        /// Groups the date types into three sets: the timestamp-like types (DT_DATE, the
        /// DBTIMESTAMP variants and DT_FILETIME) compare with each other, DT_DBDATE compares only
        /// with DT_DBDATE, and DT_DBTIME and DT_DBTIME2 compare with each other. Any other pair
        /// returns false.
        /// </summary>
        static bool CanDatesBeCompared(EvalItem param1, EvalItem param2)
        {
            if (param1.DataType == DataType.DT_DATE || param1.DataType == DataType.DT_DBTIMESTAMP || param1.DataType == DataType.DT_DBTIMESTAMP2 || param1.DataType == DataType.DT_DBTIMESTAMPOFFSET || param1.DataType == DataType.DT_FILETIME)
            {
                if (param2.DataType == DataType.DT_DATE || param2.DataType == DataType.DT_DBTIMESTAMP || param2.DataType == DataType.DT_DBTIMESTAMP2 || param2.DataType == DataType.DT_DBTIMESTAMPOFFSET || param2.DataType == DataType.DT_FILETIME)
                    return true;
            }
            if (param1.DataType == DataType.DT_DBDATE && param2.DataType == DataType.DT_DBDATE)
                return true;
            if (param1.DataType == DataType.DT_DBTIME || param1.DataType == DataType.DT_DBTIME2)
            {
                if (param2.DataType == DataType.DT_DBTIME || param2.DataType == DataType.DT_DBTIME2)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the difference in milliseconds, so the sign gives the order and 0 means equal.
        /// The comparison is chosen from param1's type alone; for pairs that CanDatesBeCompared
        /// accepts, both types are in the same group. DBDATE compares only the date part, DBTIME
        /// only the time of day, and any other type returns 0.
        /// </summary>
        static double CompareDateTimes(EvalItem param1, EvalItem param2)
        {
            if (param1.DataType == DataType.DT_DATE || param1.DataType == DataType.DT_DBTIMESTAMP || param1.DataType == DataType.DT_DBTIMESTAMP2 || param1.DataType == DataType.DT_DBTIMESTAMPOFFSET || param1.DataType == DataType.DT_FILETIME)
                return ((DateTime)param1.Value - (DateTime)param2.Value).TotalMilliseconds;
            if (param1.DataType == DataType.DT_DBDATE)
                return (((DateTime)param1.Value).Date - ((DateTime)param2.Value).Date).TotalMilliseconds;
            if (param1.DataType == DataType.DT_DBTIME || param1.DataType == DataType.DT_DBTIME2)
                return (((DateTime)param1.Value).TimeOfDay - ((DateTime)param2.Value).TimeOfDay).TotalMilliseconds;
            return 0;
        }

        #endregion
        
        #region Util

        /// <summary>
        /// The input is upper-cased before the search. Array.BinarySearch needs DatePartList sorted
        /// in the order DatePartComparer uses; a negative index means no match and maps to
        /// eDatePart.Invalid.
        /// </summary>
        static eDatePart GetDatePart(string str)
        {
            int index = Array.BinarySearch(DatePartList, str.ToUpper(), DatePartComparer);
            return index < 0 ? eDatePart.Invalid : DatePartList[index].DatePart;
        }

        /// <summary>
        /// Validates an IBAN by country length and by the mod-97 check-digit rule, after removing
        /// spaces and upper-casing.
        /// </summary>
        static bool IsIban(string iban)
        {
            // The list holds entries of a two-letter country code, a comma, the two-digit total
            // IBAN length and a dot.
            const string ibanRegex =
                "AL,28.AD,24.AT,20.AZ,28.BH,22.BE,16.BA,20.BR,29.BG,22.CR,21.HR,21.CY,28.CZ,24.DK,18.DO,28.TL,23.EE,20.FO,18.FI,18.FR,27.GE,22.DE,22.GI,23.GR,27.GL,18.GT,28.HU,28.IS,26.IE,22.IL,23.IT,27.JO,30.KZ,20.XK,20.KW,30.LV,21.LB,28.LI,21.LT,20.LU,20.MK,19.MT,31.MR,27.MU,30.MC,27.MD,24.ME,22.NL,18.NO,15.PK,24.PS,29.PL,28.PT,25.QA,29.RO,24.SM,27.SA,24.RS,22.SK,24.SI,19.ES,24.SE,24.CH,21.TN,24.TR,26.AE,23.GB,22.VG,24.DZ,24.AO,25.BJ,28.BF,27.BI,16.CM,27.CV,25.IR,26.CI,28.MG,27.ML,28.MZ,25.SN,28.UA,29.";

            if (String.IsNullOrEmpty(iban))
                return false;

            string ibanUpper = iban
                .Replace(" ", "")
                .ToUpper();

            // At least four characters are needed, because the country code and check digits are
            // read from the first four characters below.
            if (ibanUpper.Length < 4)
                return false;
            
            if (!(Char.IsLetter(ibanUpper[0]) && Char.IsLetter(ibanUpper[1]))
                && !(Char.IsDigit(ibanUpper[2]) && Char.IsDigit(ibanUpper[3]))
               )
            {
                return false;
            }
            
            // After spaces have been removed, any character other than a letter or digit rejects
            // the value.
            if(ibanUpper.All(Char.IsLetterOrDigit) == false)
                return false;

            if (ibanRegex.Contains(ibanUpper.Substring(0, 2)) == false)
                return false;
            
            // Finds the country's entry in the list; for an entry such as "XX,22.", the two
            // characters starting three places after the code's position are "22".
            int ibandRegexPos = ibanRegex.IndexOf(ibanUpper.Substring(0, 2));

            // The length is parsed from those two characters, and a non-numeric pair rejects the
            // value instead of throwing.
            if (int.TryParse(ibanRegex.Substring(ibandRegexPos + 3, 2), out int countryIbanLen) == false)
                return false;
            
            if (ibanUpper.Length != countryIbanLen)
                return false;

            
            // Removes the text of the first four characters with Replace and appends those four
            // characters at the end, the arrangement the mod-97 check expects.
            string customRegexResult = ibanUpper.Replace(ibanUpper.Substring(0, 4), "") + ibanUpper.Substring(0, 4);

            // Subtracting 55 maps 'A' (65) to 10 through 'Z' (90) to 35. Replace changes every
            // copy of that letter at once, and the loop keeps running over the now longer string,
            // skipping the digits it inserted.
            for (int i = 0; i < customRegexResult.Length; i++)
            {
                if (Char.IsLetter(customRegexResult[i]))
                {
                    customRegexResult = customRegexResult.Replace(Convert.ToString(customRegexResult[i]),
                        Convert.ToString(customRegexResult[i] - 55));
                }
            }

            // BigInteger holds the full digit string, which can be far longer than any built-in
            // integer type allows; a remainder of 1 modulo 97 is the IBAN check-digit condition.
            if (BigInteger.Parse(customRegexResult) % BigInteger.Parse("97") == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        #endregion
        
        #region GetElements

        /// <summary>
        /// Each virtual getter returns one category's element list, and a derived evaluator can
        /// override it to supply a different list.
        /// </summary>
        public virtual ExElement[] GetStringElements()
        {
            return StringElements;
        }
        public virtual ExElement[] GetNumericElements()
        {
            return NumericElements;
        }
        public virtual ExElement[] GetBooleanElements()
        {
            return BooleanElements;
        }
        public virtual ExElement[] GetDateTimeElements()
        {
            return DateTimeElements;
        }
        public virtual ExElement[] GetMiscellaneousElements()
        {
            return MiscellaneousElements;
        }
        public virtual ExElement[] GetCastElements()
        {
            return CastElements;
        }

        #endregion
        
        #region MergeElements

        /// <summary>
        /// Allocates room for both arrays, copies elements1 in front and inserts each element of
        /// elements2 in turn. A slot whose DisplayName is null counts as free, so an element of
        /// elements1 with a null DisplayName would also be overwritten.
        /// </summary>
        protected ExElement[] MergeElementArrays(ExElement[] elements1, ExElement[] elements2)
        {
            ExElement[] elements = new ExElement[elements1.Length + elements2.Length];
            elements1.CopyTo(elements, 0);
            for (int i = 0; i < elements2.Length; ++i)
            {
                bool match = false;
                for (int j = 0; j < elements.Length; ++j)
                {
                    // The first free slot comes after all filled ones, so an element whose Type
                    // and name found no earlier place is appended there.
                    if (elements[j].DisplayName == null)
                    {
                        elements[j] = elements2[i];
                        break;
                    }
                    // Once a slot with the same Type has been seen, reaching a slot of a different
                    // Type means the end of that Type's group, so the element is inserted there.
                    match |= elements2[i].Type == elements[j].Type;
                    // Within a Type group, the element goes before the first name that sorts after
                    // it, ignoring case. With [T1 "B", T1 "D", T2 "A"], inserting T1 "C" stops at
                    // index 1 and gives [B, C, D, A]; inserting T1 "E" stops at index 2 because
                    // that slot's Type is T2.
                    if ((elements2[i].Type == elements[j].Type && String.Compare(elements2[i].DisplayName, elements[j].DisplayName, true) < 0) || (match && elements2[i].Type != elements[j].Type))
                    {
                        // Shifting starts at the second-to-last slot, so the last slot is dropped;
                        // it is still free while fewer than all elements have been placed.
                        for (int k = elements.Length - 2; k >= j; --k)
                            elements[k + 1] = elements[k];
                        elements[j] = elements2[i];
                        break;
                    }
                }
            }
            return elements;
        }

        #endregion
        #endregion
    }
}
