/*
 * Converts one evaluated value, held as an EvalItem, into the form a given cast target calls for,
 * and returns a new EvalItem tagged with that target's DataType. The date and time targets share
 * one pattern: numbers and booleans count days from a fixed base date, strings go through
 * DateTime.TryParse, and DateTime values pass through unchanged. The text targets render the value
 * as a string, the numeric target produces a decimal, and the unsigned targets produce a ulong
 * after checking the value against that target's maximum. Any source kind or value a method cannot
 * handle ends in a thrown Exception naming the target and the source DataType.
 */
using System;
using System.Linq;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;



namespace QuadeVik
{
	public partial class MDExpressionEvaluator
	{
		/// <summary>
		/// Tests the source kind in a fixed order (boolean, long, ulong, double, decimal, string,
		/// DateTime) and returns on the first match; neither cast parameter is read. Numeric
		/// sources are a day count from the base date, so 0 gives the base itself, 2 gives two days
		/// later, and 1.5 gives one and a half days later, at noon.
		/// </summary>
		private static EvalItem EvalCastDT_DATE(EvalItem param1, int castParam1, int castParam2)
		{
            if (param1.IsBoolean())
            {
                // A boolean becomes the day count 1 or 0, so true lands one day after the base and
                // false lands on the base.
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((bool)param1.Value ? 1 : 0), DataType.DT_DATE);
            }
            else if (param1.IsLong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                // Negative counts move before the base date. A count that leaves the range
                // DateTime supports makes AddDays throw ArgumentOutOfRangeException instead of
                // reaching the cast error at the end.
                return new EvalItem(BaseDateTime.AddDays((long)param1.Value), DataType.DT_DATE);
            }
            else if (param1.IsULong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                // The ulong is widened to double, the parameter type of AddDays.
                return new EvalItem(BaseDateTime.AddDays((ulong)param1.Value), DataType.DT_DATE);
            }
            else if (param1.IsDouble())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                // The fractional part becomes a time of day: 0.25 adds six hours to the date.
                return new EvalItem(BaseDateTime.AddDays((double)param1.Value), DataType.DT_DATE);
            }
            else if (param1.IsDecimal())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                // The decimal is converted to double first because AddDays only takes a double.
                return new EvalItem(BaseDateTime.AddDays((double)(decimal)param1.Value), DataType.DT_DATE);
            }
            else if (param1.IsString())
            {
                DateTime dtValue;
                // TryParse follows the current culture's date formats. A string it cannot parse
                // skips the return and falls through to the exception below.
                if (DateTime.TryParse((string)param1.Value, out dtValue))
                    return new EvalItem(dtValue, DataType.DT_DATE);
            }
            else if (param1.IsDateTime())
            {
                DateTime dtValue = (DateTime)param1.Value;
                // A DateTime source keeps its value; only the DataType tag changes.
                return new EvalItem(dtValue, DataType.DT_DATE);
            }

            // Reached for kinds not matched above and for strings that did not parse. The message
            // names the source DataType, not the string's content.
            throw new Exception(string.Format("DT_DATE: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same conversion as the DT_DATE cast, step for step, with the result tagged DT_DBDATE.
		/// Nothing here removes the time of day, so 1.5 still carries its noon time.
		/// </summary>
		private static EvalItem EvalCastDT_DBDATE(EvalItem param1, int castParam1, int castParam2)
		{
            if (param1.IsBoolean())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((bool)param1.Value ? 1 : 0), DataType.DT_DBDATE);
            }
            else if (param1.IsLong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((long)param1.Value), DataType.DT_DBDATE);
            }
            else if (param1.IsULong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((ulong)param1.Value), DataType.DT_DBDATE);
            }
            else if (param1.IsDouble())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)param1.Value), DataType.DT_DBDATE);
            }
            else if (param1.IsDecimal())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)(decimal)param1.Value), DataType.DT_DBDATE);
            }
            else if (param1.IsString())
            {
                DateTime dtValue;
                // As in the DT_DATE cast, an unparseable string falls through to the exception.
                if (DateTime.TryParse((string)param1.Value, out dtValue))
                    return new EvalItem(dtValue, DataType.DT_DBDATE);
            }
            else if (param1.IsDateTime())
            {
                DateTime dtValue = (DateTime)param1.Value;
                return new EvalItem(dtValue, DataType.DT_DBDATE);
            }

            throw new Exception(string.Format("DT_DBDATE: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same steps as the DT_DATE cast with the result tagged DT_DBTIME2. The whole DateTime is
		/// stored, so a number still yields a date counted from the base, not only a time of day.
		/// </summary>
		private static EvalItem EvalCastDT_DBTIME2(EvalItem param1, int castParam1, int castParam2)
		{
            if (param1.IsBoolean())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((bool)param1.Value ? 1 : 0), DataType.DT_DBTIME2);
            }
            else if (param1.IsLong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((long)param1.Value), DataType.DT_DBTIME2);
            }
            else if (param1.IsULong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((ulong)param1.Value), DataType.DT_DBTIME2);
            }
            else if (param1.IsDouble())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)param1.Value), DataType.DT_DBTIME2);
            }
            else if (param1.IsDecimal())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)(decimal)param1.Value), DataType.DT_DBTIME2);
            }
            else if (param1.IsString())
            {
                DateTime dtValue;
                if (DateTime.TryParse((string)param1.Value, out dtValue))
                    return new EvalItem(dtValue, DataType.DT_DBTIME2);
            }
            else if (param1.IsDateTime())
            {
                DateTime dtValue = (DateTime)param1.Value;
                return new EvalItem(dtValue, DataType.DT_DBTIME2);
            }

            throw new Exception(string.Format("DT_DBTIME2: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same steps as the DT_DATE cast with the result tagged DT_DBTIME; as with DT_DBTIME2, the
		/// stored value is a full DateTime, date part included.
		/// </summary>
		private static EvalItem EvalCastDT_DBTIME(EvalItem param1, int castParam1, int castParam2)
		{
            if (param1.IsBoolean())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((bool)param1.Value ? 1 : 0), DataType.DT_DBTIME);
            }
            else if (param1.IsLong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((long)param1.Value), DataType.DT_DBTIME);
            }
            else if (param1.IsULong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((ulong)param1.Value), DataType.DT_DBTIME);
            }
            else if (param1.IsDouble())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)param1.Value), DataType.DT_DBTIME);
            }
            else if (param1.IsDecimal())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)(decimal)param1.Value), DataType.DT_DBTIME);
            }
            else if (param1.IsString())
            {
                DateTime dtValue;
                // A string TryParse rejects falls through to the exception, as do kinds not listed
                // here.
                if (DateTime.TryParse((string)param1.Value, out dtValue))
                    return new EvalItem(dtValue, DataType.DT_DBTIME);
            }
            else if (param1.IsDateTime())
            {
                DateTime dtValue = (DateTime)param1.Value;
                return new EvalItem(dtValue, DataType.DT_DBTIME);
            }

            throw new Exception(string.Format("DT_DBTIME: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same steps as the DT_DATE cast with the result tagged DT_DBTIMESTAMP2; the cast
		/// parameters are not read.
		/// </summary>
		private static EvalItem EvalCastDT_DBTIMESTAMP2(EvalItem param1, int castParam1, int castParam2)
		{
            if (param1.IsBoolean())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((bool)param1.Value ? 1 : 0), DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsLong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((long)param1.Value), DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsULong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((ulong)param1.Value), DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsDouble())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)param1.Value), DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsDecimal())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)(decimal)param1.Value), DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsString())
            {
                DateTime dtValue;
                if (DateTime.TryParse((string)param1.Value, out dtValue))
                    return new EvalItem(dtValue, DataType.DT_DBTIMESTAMP2);
            }
            else if (param1.IsDateTime())
            {
                DateTime dtValue = (DateTime)param1.Value;
                return new EvalItem(dtValue, DataType.DT_DBTIMESTAMP2);
            }

            throw new Exception(string.Format("DT_DBTIMESTAMP2: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same steps as the DT_DATE cast with the result tagged DT_DBTIMESTAMP; the cast
		/// parameters are not read.
		/// </summary>
		private static EvalItem EvalCastDT_DBTIMESTAMP(EvalItem param1, int castParam1, int castParam2)
		{
            if (param1.IsBoolean())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((bool)param1.Value ? 1 : 0), DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsLong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((long)param1.Value), DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsULong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((ulong)param1.Value), DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsDouble())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)param1.Value), DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsDecimal())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)(decimal)param1.Value), DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsString())
            {
                DateTime dtValue;
                if (DateTime.TryParse((string)param1.Value, out dtValue))
                    return new EvalItem(dtValue, DataType.DT_DBTIMESTAMP);
            }
            else if (param1.IsDateTime())
            {
                DateTime dtValue = (DateTime)param1.Value;
                return new EvalItem(dtValue, DataType.DT_DBTIMESTAMP);
            }

            throw new Exception(string.Format("DT_DBTIMESTAMP: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same steps as the DT_DATE cast with the result tagged DT_DBTIMESTAMPOFFSET. The value
		/// stays a DateTime; no DateTimeOffset is built here.
		/// </summary>
		private static EvalItem EvalCastDT_DBTIMESTAMPOFFSET(EvalItem param1, int castParam1, int castParam2)
		{
            if (param1.IsBoolean())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((bool)param1.Value ? 1 : 0), DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsLong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((long)param1.Value), DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsULong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((ulong)param1.Value), DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsDouble())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)param1.Value), DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsDecimal())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)(decimal)param1.Value), DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsString())
            {
                DateTime dtValue;
                // Unparseable strings end in the exception below rather than in a default value.
                if (DateTime.TryParse((string)param1.Value, out dtValue))
                    return new EvalItem(dtValue, DataType.DT_DBTIMESTAMPOFFSET);
            }
            else if (param1.IsDateTime())
            {
                DateTime dtValue = (DateTime)param1.Value;
                return new EvalItem(dtValue, DataType.DT_DBTIMESTAMPOFFSET);
            }

            throw new Exception(string.Format("DT_DBTIMESTAMPOFFSET: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same steps as the DT_DATE cast with the result tagged DT_FILETIME; the value stays a
		/// DateTime, counted from the same base date.
		/// </summary>
		private static EvalItem EvalCastDT_FILETIME(EvalItem param1, int castParam1, int castParam2)
		{
            if (param1.IsBoolean())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((bool)param1.Value ? 1 : 0), DataType.DT_FILETIME);
            }
            else if (param1.IsLong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((long)param1.Value), DataType.DT_FILETIME);
            }
            else if (param1.IsULong())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((ulong)param1.Value), DataType.DT_FILETIME);
            }
            else if (param1.IsDouble())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)param1.Value), DataType.DT_FILETIME);
            }
            else if (param1.IsDecimal())
            {
                DateTime BaseDateTime = new DateTime(1899, 12, 30);
                return new EvalItem(BaseDateTime.AddDays((double)(decimal)param1.Value), DataType.DT_FILETIME);
            }
            else if (param1.IsString())
            {
                DateTime dtValue;
                if (DateTime.TryParse((string)param1.Value, out dtValue))
                    return new EvalItem(dtValue, DataType.DT_FILETIME);
            }
            else if (param1.IsDateTime())
            {
                DateTime dtValue = (DateTime)param1.Value;
                return new EvalItem(dtValue, DataType.DT_FILETIME);
            }

            throw new Exception(string.Format("DT_FILETIME: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Renders the source as text with no length limit and no code page, so unlike the DT_STR
		/// cast it never throws for length. Numbers use ToString under the current culture, and
		/// booleans become "True" or "False".
		/// </summary>
		private static EvalItem EvalCastDT_NTEXT(EvalItem param1, int castParam1, int castParam2)
		{
            // DateTime sources use a fixed pattern with seven fractional-second digits, so a value
            // at noon renders its time part as 12:00:00.0000000.
            if (param1.IsBoolean())
                return new EvalItem(((bool)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsLong())
                return new EvalItem(((long)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsULong())
                return new EvalItem(((ulong)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsDouble())
                return new EvalItem(((double)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsDecimal())
                return new EvalItem(((decimal)param1.Value).ToString(), DataType.DT_NTEXT);
            else if (param1.IsString())
                return new EvalItem((string)param1.Value, DataType.DT_NTEXT);
            else if (param1.IsDateTime())
                return new EvalItem(((DateTime)param1.Value).ToString("yyyy-MM-dd HH:mm:ss.fffffff"), DataType.DT_NTEXT);

            // Reached only for source kinds outside the seven handled above.
            throw new Exception(string.Format("DT_NTEXT: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

		/// <summary>
		/// Produces a decimal tagged DT_NUMERIC; neither cast parameter is read, so the result
		/// keeps whatever digits the conversion gives. A double that is NaN, infinite or beyond the
		/// decimal range makes the explicit cast throw OverflowException. DateTime sources are not
		/// handled.
		/// </summary>
		private static EvalItem EvalCastDT_NUMERIC(EvalItem param1, int castParam1, int castParam2)
		{
            // true becomes 1 and false becomes 0.
            if (param1.IsBoolean())
                return new EvalItem((decimal)((bool)param1.Value ? 1 : 0), DataType.DT_NUMERIC);
            else if (param1.IsLong())
                return new EvalItem((decimal)(long)param1.Value, DataType.DT_NUMERIC);
            else if (param1.IsULong())
                return new EvalItem((decimal)(ulong)param1.Value, DataType.DT_NUMERIC);
            else if (param1.IsDouble())
                return new EvalItem((decimal)(double)param1.Value, DataType.DT_NUMERIC);
            else if (param1.IsDecimal())
                return new EvalItem((decimal)param1.Value, DataType.DT_NUMERIC);
            else if (param1.IsString())
            {
                decimal dValue;
                // decimal.TryParse follows the current culture's number format.
                if (decimal.TryParse((string)param1.Value, out dValue))
                    return new EvalItem(dValue, DataType.DT_NUMERIC);
            }

            // Reached for DateTime sources, unparseable strings and unhandled kinds.
            throw new Exception(string.Format("DT_NUMERIC: Unable to perform cast from {0}", param1.DataType.ToString()));
        }

		/// <summary>
		/// Builds the same text as the DT_NTEXT cast, then enforces castParam1 as a maximum length
		/// and records castParam2 as the code page of the result.
		/// </summary>
		private static EvalItem EvalCastDT_STR(EvalItem param1, int castParam1, int castParam2)
		{
            // Every branch below either assigns sValue or throws, so the length check can read it.
            string sValue;
            if (param1.IsBoolean())
                sValue = ((bool)param1.Value).ToString();
            else if (param1.IsLong())
                sValue = ((long)param1.Value).ToString();
            else if (param1.IsULong())
                sValue = ((ulong)param1.Value).ToString();
            else if (param1.IsDouble())
                sValue = ((double)param1.Value).ToString();
            else if (param1.IsDecimal())
                sValue = ((decimal)param1.Value).ToString();
            else if (param1.IsString())
                sValue = (string)param1.Value;
            else if (param1.IsDateTime())
                sValue = ((DateTime)param1.Value).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
            else
                throw new Exception(string.Format("DT_STR: Unable to perform cast from {0}", param1.DataType.ToString()));

            // Length counts UTF-16 chars. With castParam1 = 4, true gives "True" (4) and passes,
            // while false gives "False" (5) and throws; an overlong string is rejected, never cut
            // short.
            if (sValue.Length > castParam1)
                throw new Exception(string.Format("DT_STR: Truncation while casting from {0}", param1.DataType.ToString()));

			// castParam2 is only stored in CodePage; the string itself is not re-encoded here.
			return new EvalItem(sValue, DataType.DT_STR) { CodePage = castParam2 };
        }

		/// <summary>
		/// Builds the same text as the DT_STR cast but with no length check. Here castParam1, not
		/// castParam2, becomes the code page, and castParam2 is not read.
		/// </summary>
		private static EvalItem EvalCastDT_TEXT(EvalItem param1, int castParam1, int castParam2)
		{
            string sValue;
            if (param1.IsBoolean())
                sValue = ((bool)param1.Value).ToString();
            else if (param1.IsLong())
                sValue = ((long)param1.Value).ToString();
            else if (param1.IsULong())
                sValue = ((ulong)param1.Value).ToString();
            else if (param1.IsDouble())
                sValue = ((double)param1.Value).ToString();
            else if (param1.IsDecimal())
                sValue = ((decimal)param1.Value).ToString();
            else if (param1.IsString())
                sValue = (string)param1.Value;
            else if (param1.IsDateTime())
                sValue = ((DateTime)param1.Value).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
            else
                throw new Exception(string.Format("DT_TEXT: Unable to perform cast from {0}", param1.DataType.ToString()));

			// The code page is only recorded on the result; the text is passed through as built
			// above.
			return new EvalItem(sValue, DataType.DT_TEXT) { CodePage = castParam1 };
        }

		/// <summary>
		/// Returns a ulong tagged DT_UI1 when the source fits between 0 and UI1_MAX. The checks run
		/// one after another; a source that fails its own range test matches none of the later
		/// ones, which test other kinds, and reaches the exception.
		/// </summary>
		private static EvalItem EvalCastDT_UI1(EvalItem param1, int castParam1, int castParam2)
		{
			// A boolean gives 1 or 0, which always fits.
			if (param1.IsBoolean())
				return new EvalItem((ulong)((bool)param1.Value ? 1 : 0), DataType.DT_UI1);

			// Both bounds are tested before the cast, because casting a negative long to ulong
			// would wrap to a very large value. The maximum is converted to long for the
			// comparison.
			if (param1.IsLong() && param1.GetLong() >= 0 && param1.GetLong() <= (long)UI1_MAX)
				return new EvalItem((ulong)(long)param1.Value, DataType.DT_UI1);

			if (param1.IsULong() && param1.GetULong() <= UI1_MAX)
				return new EvalItem((ulong)param1.Value, DataType.DT_UI1);

			// The cast drops the fraction, so 3.7 becomes 3. NaN fails both comparisons and is
			// rejected.
			if (param1.IsDouble() && param1.GetDouble() >= 0.0 && param1.GetDouble() <= UI1_MAX)
				return new EvalItem((ulong)(double)param1.Value, DataType.DT_UI1);

			// The cast truncates toward zero, so 2.9 becomes 2.
			if (param1.IsDecimal() && param1.GetDecimal() >= 0 && param1.GetDecimal() <= UI1_MAX)
				return new EvalItem((ulong)(decimal)param1.Value, DataType.DT_UI1);

			ulong uValue;
			// UInt64.TryParse rejects negative numbers and values beyond the ulong range, so "-1"
			// ends in the exception; a parsed value must still be at most UI1_MAX.
			if (param1.IsString() && UInt64.TryParse((string)param1.Value, out uValue) && uValue <= UI1_MAX)
				return new EvalItem(uValue, DataType.DT_UI1);

			// Out-of-range numbers, unparseable strings and DateTime sources all end here with the
			// same message.
			throw new Exception(string.Format("DT_UI1: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same checks as the DT_UI1 cast with UI2_MAX as the upper bound and the result tagged
		/// DT_UI2.
		/// </summary>
		private static EvalItem EvalCastDT_UI2(EvalItem param1, int castParam1, int castParam2)
		{
			if (param1.IsBoolean())
				return new EvalItem((ulong)((bool)param1.Value ? 1 : 0), DataType.DT_UI2);

			// The lower bound stops a negative long from wrapping when cast to ulong.
			if (param1.IsLong() && param1.GetLong() >= 0 && param1.GetLong() <= (long)UI2_MAX)
				return new EvalItem((ulong)(long)param1.Value, DataType.DT_UI2);

			if (param1.IsULong() && param1.GetULong() <= UI2_MAX)
				return new EvalItem((ulong)param1.Value, DataType.DT_UI2);

			// Fractions are truncated after the range test, so a value just under the maximum
			// rounds down into range.
			if (param1.IsDouble() && param1.GetDouble() >= 0.0 && param1.GetDouble() <= UI2_MAX)
				return new EvalItem((ulong)(double)param1.Value, DataType.DT_UI2);

			if (param1.IsDecimal() && param1.GetDecimal() >= 0 && param1.GetDecimal() <= UI2_MAX)
				return new EvalItem((ulong)(decimal)param1.Value, DataType.DT_UI2);

			ulong uValue;
			// The string must parse as an unsigned integer and then fit under UI2_MAX.
			if (param1.IsString() && UInt64.TryParse((string)param1.Value, out uValue) && uValue <= UI2_MAX)
				return new EvalItem(uValue, DataType.DT_UI2);

			throw new Exception(string.Format("DT_UI2: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same checks as the DT_UI1 cast with UI4_MAX as the upper bound and the result tagged
		/// DT_UI4.
		/// </summary>
		private static EvalItem EvalCastDT_UI4(EvalItem param1, int castParam1, int castParam2)
		{
			if (param1.IsBoolean())
				return new EvalItem((ulong)((bool)param1.Value ? 1 : 0), DataType.DT_UI4);

			// A negative long is rejected here and, matching no later check, reaches the
			// exception.
			if (param1.IsLong() && param1.GetLong() >= 0 && param1.GetLong() <= (long)UI4_MAX)
				return new EvalItem((ulong)(long)param1.Value, DataType.DT_UI4);

			if (param1.IsULong() && param1.GetULong() <= UI4_MAX)
				return new EvalItem((ulong)param1.Value, DataType.DT_UI4);

			// Doubles are accepted from 0 up to UI4_MAX inclusive and truncated.
			if (param1.IsDouble() && param1.GetDouble() >= 0.0 && param1.GetDouble() <= UI4_MAX)
				return new EvalItem((ulong)(double)param1.Value, DataType.DT_UI4);

			if (param1.IsDecimal() && param1.GetDecimal() >= 0 && param1.GetDecimal() <= UI4_MAX)
				return new EvalItem((ulong)(decimal)param1.Value, DataType.DT_UI4);

			ulong uValue;
			if (param1.IsString() && UInt64.TryParse((string)param1.Value, out uValue) && uValue <= UI4_MAX)
				return new EvalItem(uValue, DataType.DT_UI4);

			throw new Exception(string.Format("DT_UI4: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same pattern as the smaller unsigned casts, but long and ulong sources have no upper
		/// check, since every non-negative long and every ulong already fits in the result.
		/// </summary>
		private static EvalItem EvalCastDT_UI8(EvalItem param1, int castParam1, int castParam2)
		{
			if (param1.IsBoolean())
				return new EvalItem((ulong)((bool)param1.Value ? 1 : 0), DataType.DT_UI8);

			// Only the sign is tested; any non-negative long converts without loss.
			if (param1.IsLong() && param1.GetLong() >= 0)
				return new EvalItem((ulong)(long)param1.Value, DataType.DT_UI8);

			if (param1.IsULong())
				return new EvalItem((ulong)param1.Value, DataType.DT_UI8);

			// Only non-negative doubles within the bound are accepted, and the fraction is
			// truncated as for the smaller widths.
			if (param1.IsDouble() && param1.GetDouble() >= 0.0 && param1.GetDouble() <= UI8_MAX)
				return new EvalItem((ulong)(double)param1.Value, DataType.DT_UI8);

			// Decimals are bounded by UI8_MAX and truncated toward zero.
			if (param1.IsDecimal() && param1.GetDecimal() >= 0 && param1.GetDecimal() <= UI8_MAX)
				return new EvalItem((ulong)(decimal)param1.Value, DataType.DT_UI8);

			ulong uValue;
			// TryParse already limits the value to the ulong range, so the extra bounds leave its
			// result unchanged.
			if (param1.IsString() && UInt64.TryParse((string)param1.Value, out uValue) && uValue >= 0 && uValue <= UI8_MAX)
				return new EvalItem(uValue, DataType.DT_UI8);

			// Negative numbers, unparseable strings and DateTime sources end here.
			throw new Exception(string.Format("DT_UI8: Unable to perform cast from {0}", param1.DataType.ToString()));
		}
	}
}
