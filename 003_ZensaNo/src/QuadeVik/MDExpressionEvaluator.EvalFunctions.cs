/*
 * Implements the type casts and built-in functions of an expression evaluator, each taking
 * EvalItem operands and returning a new EvalItem whose value is paired with an SSIS DataType tag.
 * Function arguments are numbered from the last one backwards, so param1 holds the final argument
 * of the signature shown in each type-error message. Most functions first return a default
 * EvalItem when a required operand is null, then check operand kinds and throw a plain Exception
 * that names the expected signature. The date functions share GetDatePart to turn the date-part
 * string into an eDatePart before switching on it. FINDSTRING relies on FindNthIndex to locate
 * repeated matches.
 */
using System;
using System.Linq;

namespace QuadeVik
{
	/// <summary>
	/// Evaluator for SSIS expressions.
	/// </summary>
	public partial class MDExpressionEvaluator
	{
		#region Cast

		/// <summary>
		/// Converts to DT_R4, but the value is still held as a double, so it keeps double precision
		/// and only the type tag differs from DT_R8; booleans become 1 or 0, and strings are parsed
		/// with double.TryParse under the current culture.
		/// </summary>
		private static EvalItem EvalCastDT_R4(EvalItem param1, int castParam1, int castParam2)
		{
			if (param1.IsBoolean())
			{
				return new EvalItem((double)((bool)param1.Value == true ? 1 : 0), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
			}
			else if (param1.IsLong())
			{
				return new EvalItem((double)(long)param1.Value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
			}
			else if (param1.IsULong())
			{
				return new EvalItem((double)(ulong)param1.Value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
			}
			else if (param1.IsDouble())
			{
				return new EvalItem((double)param1.Value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
			}
			else if (param1.IsDecimal())
			{
				return new EvalItem((double)(decimal)param1.Value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
			}
			else
			{
				double floatValue;
				// Only a string that parses reaches a return; an unparsable string or any other
				// kind falls through to the exception below.
				if (param1.IsString() && double.TryParse((string)param1.Value, out floatValue))
				{
					return new EvalItem(floatValue, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
				}
			}
			throw new Exception(string.Format("DT_R4: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Same conversions as the DT_R4 cast, differing only in the DataType tag on the result.
		/// </summary>
		private static EvalItem EvalCastDT_R8(EvalItem param1, int castParam1, int castParam2)
		{
			if (param1.IsBoolean())
			{
				return new EvalItem((double)((bool)param1.Value == true ? 1 : 0), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
			}
			else if (param1.IsLong())
			{
				return new EvalItem((double)(long)param1.Value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
			}
			else if (param1.IsULong())
			{
				return new EvalItem((double)(ulong)param1.Value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
			}
			else if (param1.IsDouble())
			{
				return new EvalItem((double)param1.Value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
			}
			else if (param1.IsDecimal())
			{
				return new EvalItem((double)(decimal)param1.Value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
			}
			else
			{
				double floatValue;
				if (param1.IsString() && double.TryParse((string)param1.Value, out floatValue))
				{
					return new EvalItem(floatValue, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
				}
			}
			throw new Exception(string.Format("DT_R8: Unable to perform cast from {0}", param1.DataType.ToString()));
		}

		/// <summary>
		/// Formats the operand as text and then enforces castParam1 as the maximum length; for
		/// example, casting the long 12345 with castParam1 = 4 gives a 5-character string and
		/// throws.
		/// </summary>
		private static EvalItem EvalCastDT_WSTR(EvalItem param1, int castParam1, int castParam2)
		{
			string stringValue;
			if (param1.IsBoolean())
			{
				stringValue = ((bool)param1.Value).ToString();
			}
			else if (param1.IsLong())
			{
				stringValue = ((long)param1.Value).ToString();
			}
			else if (param1.IsULong())
			{
				stringValue = ((ulong)param1.Value).ToString();
			}
			else if (param1.IsDouble())
			{
				// Numeric ToString calls use the current culture, so the decimal separator in the
				// result can vary between machines.
				stringValue = ((double)param1.Value).ToString();
			}
			else if (param1.IsDecimal())
			{
				stringValue = ((decimal)param1.Value).ToString();
			}
			else if (param1.IsString())
			{
				stringValue = (string)param1.Value;
			}
			else if (param1.IsDateTime())
			{
				// This fixed format always yields 27 characters, so a DateTime cast with
				// castParam1 below 27 always hits the truncation exception.
				stringValue = ((DateTime)param1.Value).ToString("yyyy-MM-dd HH:mm:ss.fffffff");
			}
			else
			{
				throw new Exception(string.Format("DT_WSTR: Unable to perform cast from {0}", param1.DataType.ToString()));
			}

			// The check compares UTF-16 length, so a character outside the basic plane counts as
			// two.
			if (stringValue.Length > castParam1)
			{
				throw new Exception(string.Format("DT_WSTR: Truncation while casting from {0}", param1.DataType.ToString()));
			}
			return new EvalItem(stringValue, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
		}

		#endregion Cast

		#region Functions

		private static EvalItem EvalAbs(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!param1.IsNumeric())
			{
				throw new Exception("Type error: ABS(<numericExp>)");
			}

			// Math.Abs on long.MinValue throws OverflowException, because the positive value does
			// not fit in a long.
			if (param1.IsLong())
			{
				return new EvalItem(Math.Abs((long)param1.Value), param1.DataType);
			}
			else if (param1.IsULong())
			{
				// An unsigned value is already non-negative, so it is returned unchanged.
				return new EvalItem((ulong)param1.Value, param1.DataType);
			}
			else if (param1.IsDouble())
			{
				return new EvalItem(Math.Abs((double)param1.Value), param1.DataType);
			}
			else if (param1.IsDecimal())
			{
				return new EvalItem(Math.Abs((decimal)param1.Value), param1.DataType);
			}
			return new EvalItem();
		}

		private static EvalItem EvalCeiling(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!param1.IsNumeric())
			{
				throw new Exception("Type error: CEILING(<numericExp>)");
			}

			// Integer kinds have no fraction, so they skip these branches and the original item is
			// returned as is.
			if (param1.IsDouble())
			{
				return new EvalItem(Math.Ceiling((double)param1.Value), param1.DataType);
			}
			else if (param1.IsDecimal())
			{
				return new EvalItem(Math.Ceiling((decimal)param1.Value), param1.DataType);
			}
			return param1;
		}

		private static EvalItem EvalCodePoint(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			// An empty string is treated like a null operand and yields a default item rather than
			// an error.
			if (param1.IsNull() || (param1.IsString() && ((string)param1.Value).Length == 0))
			{
				return new EvalItem();
			}

			if (!param1.IsString())
			{
				throw new Exception("Type error: CODEPOINT(<stringExp>)");
			}

			// Takes the first UTF-16 code unit, e.g. "A" gives 65, and stores it as a ulong tagged
			// DT_UI2.
			return new EvalItem((ulong)((string)param1.Value)[0], Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2);
		}

		/// <summary>
		/// Arguments are (datepart, number, date): param3 is the part name, param2 the amount to
		/// add, param1 the starting DateTime; every branch returns DT_DBTIMESTAMP.
		/// </summary>
		private static EvalItem EvalDateAdd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull() || param3.IsNull())
			{
				return new EvalItem();
			}

			if (!(param3.IsString() && param2.IsNumeric() && param1.IsDateTime()))
			{
				throw new Exception("Type error: DATEADD(<stringExp>, <numericExp>, <dateTimeExp>)");
			}

			switch (GetDatePart((string)param3.Value))
			{
				case eDatePart.Year:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						// GetLong is narrowed to int here because AddYears and AddMonths take int;
						// the day-based branches below pass the long straight through.
						return new EvalItem(dateTimeValue.AddYears((int)param2.GetLong()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				case eDatePart.Quarter:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						// A quarter is added as three months, so adding 2 quarters moves the date
						// 6 months.
						return new EvalItem(dateTimeValue.AddMonths((int)param2.GetLong() * 3), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				case eDatePart.Month:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						return new EvalItem(dateTimeValue.AddMonths((int)param2.GetLong()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				case eDatePart.DayOfYear:
				// DayOfYear, Day and WeekDay all add whole days, so they behave identically here.
				case eDatePart.Day:
				case eDatePart.WeekDay:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						return new EvalItem(dateTimeValue.AddDays(param2.GetLong()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				case eDatePart.Week:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						return new EvalItem(dateTimeValue.AddDays(param2.GetLong() * 7), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				case eDatePart.Hour:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						return new EvalItem(dateTimeValue.AddHours(param2.GetLong()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				case eDatePart.Minute:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						return new EvalItem(dateTimeValue.AddMinutes(param2.GetLong()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				case eDatePart.Second:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						return new EvalItem(dateTimeValue.AddSeconds(param2.GetLong()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				case eDatePart.Millisecond:
					{
						DateTime dateTimeValue = (DateTime)param1.Value;
						return new EvalItem(dateTimeValue.AddMilliseconds(param2.GetLong()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
					}

				default:
					throw new Exception("DATEADD: Invalid DatePart parameter");
			}
		}

		/// <summary>
		/// Returns param1 minus param2, where param1 is the later argument in DATEDIFF(part, start,
		/// end); a start after the end gives a negative count.
		/// </summary>
		private static EvalItem EvalDateDiff(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull() || param3.IsNull())
			{
				return new EvalItem();
			}

			if (!(param3.IsString() && param2.IsDateTime() && param1.IsDateTime()))
			{
				throw new Exception("Type error: DATEDIFF(<stringExp>, <dateTimeExp>, <dateTimeExp>)");
			}

			int diffFractional;
			int diffMonth;
			int diffWeek;
			int diffYear;

			switch (GetDatePart((string)param3.Value))
			{
				case eDatePart.Year:
					// Compares calendar years only, ignoring month and day, so two moments a day
					// apart across a year boundary differ by 1.
					diffYear = ((DateTime)param1.Value).Year - ((DateTime)param2.Value).Year;
					return new EvalItem((long)diffYear, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				case eDatePart.Quarter:
					// Quarters are indexed 0 to 3 via (Month - 1) / 3; from month 11 of one year
					// to month 2 of the next gives 1 * 4 + (0 - 3) = 1.
					diffFractional = ((((DateTime)param1.Value).Month - 1) / 3) - ((((DateTime)param2.Value).Month - 1) / 3);
					diffYear = ((DateTime)param1.Value).Year - ((DateTime)param2.Value).Year;
					return new EvalItem((long)(diffYear * 4 + diffFractional), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				case eDatePart.Month:
					// Calendar month boundaries are counted, so months 1 and 3 of the same year
					// give 2 whatever the days are.
					diffMonth = ((DateTime)param1.Value).Month - ((DateTime)param2.Value).Month;
					diffYear = ((DateTime)param1.Value).Year - ((DateTime)param2.Value).Year;
					return new EvalItem((long)(diffYear * 12 + diffMonth), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				case eDatePart.DayOfYear:
				case eDatePart.Day:
				case eDatePart.WeekDay:
					// The fractional total is truncated to whole units. For example, 36 hours
					// gives 1 day.
					return new EvalItem((long)((DateTime)param1.Value - (DateTime)param2.Value).TotalDays, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				case eDatePart.Week:
					// Week numbers come from the current culture's calendar with weeks starting on
					// Sunday, and the year term counts 52 weeks per year.
					diffWeek = System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetWeekOfYear((DateTime)param1.Value, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday) - System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetWeekOfYear((DateTime)param2.Value, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
					diffYear = ((DateTime)param1.Value).Year - ((DateTime)param2.Value).Year;
					return new EvalItem((long)(diffYear * 52 + diffWeek), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				case eDatePart.Hour:
					// Each elapsed-time branch casts the TimeSpan total to long, which truncates
					// toward zero; e.g. 90 minutes gives 1 hour and -90 minutes gives -1.
					return new EvalItem((long)((DateTime)param1.Value - (DateTime)param2.Value).TotalHours, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				case eDatePart.Minute:
					return new EvalItem((long)((DateTime)param1.Value - (DateTime)param2.Value).TotalMinutes, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				case eDatePart.Second:
					return new EvalItem((long)((DateTime)param1.Value - (DateTime)param2.Value).TotalSeconds, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				case eDatePart.Millisecond:
					return new EvalItem((long)((DateTime)param1.Value - (DateTime)param2.Value).TotalMilliseconds, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);

				default:
					throw new Exception("DATEDIFF: Invalid DatePart parameter");
			}
		}

		/// <summary>
		/// Arguments are (datepart, date): param2 is the part name and param1 the DateTime; every
		/// result is tagged DT_I4.
		/// </summary>
		private static EvalItem EvalDatePart(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull())
			{
				return new EvalItem();
			}

			if (!(param2.IsString() && param1.IsDateTime()))
			{
				throw new Exception("Type error: DATEPART(<stringExp>, <dateTimeExp>)");
			}

			switch (GetDatePart((string)param2.Value))
			{
				case eDatePart.Year:
					return new EvalItem((long)((DateTime)param1.Value).Year, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.Quarter:
					// Maps months 1-12 onto quarters 1-4; month 5 gives (4 / 3) + 1 = 2.
					return new EvalItem((long)((((DateTime)param1.Value).Month - 1) / 3 + 1), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.Month:
					return new EvalItem((long)((DateTime)param1.Value).Month, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.DayOfYear:
					return new EvalItem((long)((DateTime)param1.Value).DayOfYear, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.Day:
					return new EvalItem((long)((DateTime)param1.Value).Day, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.WeekDay:
					// Uses the DayOfWeek enumeration, so Sunday gives 0 and Saturday gives 6.
					return new EvalItem((long)((DateTime)param1.Value).DayOfWeek, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.Week:
					// Uses the same week rule as DATEDIFF, so week numbers from both functions
					// agree.
					return new EvalItem((long)System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetWeekOfYear((DateTime)param1.Value, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.Hour:
					return new EvalItem((long)((DateTime)param1.Value).Hour, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.Minute:
					return new EvalItem((long)((DateTime)param1.Value).Minute, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.Second:
					return new EvalItem((long)((DateTime)param1.Value).Second, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				case eDatePart.Millisecond:
					return new EvalItem((long)((DateTime)param1.Value).Millisecond, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
				default:
					throw new Exception("DATEPART: Invalid DatePart parameter");
			}
		}

		private static EvalItem EvalDay(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!(param1.IsDateTime()))
			{
				throw new Exception("Type error: DAY(<dateTimeExp>)");
			}

			return new EvalItem((long)((DateTime)param1.Value).Day, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
		}

		private static EvalItem EvalExp(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!param1.IsNumeric())
			{
				throw new Exception("Type error: EXP(<numericExp>)");
			}

			return new EvalItem(Math.Exp(param1.GetDouble()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
		}

		/// <summary>
		/// Arguments are (string, search, occurrence): param3 is searched for param2, and param1
		/// says which match to find.
		/// </summary>
		private static EvalItem EvalFindString(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull() || param3.IsNull())
			{
				return new EvalItem();
			}

			if (!(param3.IsString() && param2.IsString() && param1.IsNumeric()))
			{
				throw new Exception("Type error: FINDSTRING(<stringExp>, <stringExp>, <numericExp>)");
			}

			// Zero and negative occurrence values are rejected.
			if (param1.GetLong() <= 0)
			{
				throw new Exception("FINDSTRING: Occurrence must be greater than 0");
			}

			//The .NET string.IndexOf() function does 0-based string indexing
			return new EvalItem((long)(FindNthIndex((string)param3.Value, (string)param2.Value, param1.GetLong()) + 1), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
		}

		/// <summary>
		/// Finds the start of the occurrence-th match, returning -1 when there are fewer matches.
		/// Each search starts one character past the previous match, so overlapping matches count:
		/// "aa" in "aaa" is found at 0 and then at 1.
		/// </summary>
		private static int FindNthIndex(string text, string value, long occurrence)
		{
			int index = -1;
			for (long i = 0; i < occurrence; i++)
			{
				// Guards the next IndexOf call, which throws ArgumentOutOfRangeException when its
				// start index exceeds the text length.
				if (index + 1 > text.Length)
				{
					return -1;
				}
				// IndexOf(string, int) compares using the current culture.
				index = text.IndexOf(value, index + 1);
				if (index < 0)
				{
					return -1;
				}
			}
			return index;
		}

		private static EvalItem EvalFloor(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!param1.IsNumeric())
			{
				throw new Exception("Type error: FLOOR(<numericExp>)");
			}

			// As with CEILING, integer kinds are returned unchanged.
			if (param1.IsDouble())
			{
				return new EvalItem(Math.Floor((double)param1.Value), param1.DataType);
			}
			else if (param1.IsDecimal())
			{
				return new EvalItem(Math.Floor((decimal)param1.Value), param1.DataType);
			}
			return param1;
		}

		private static EvalItem EvalGetDate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			// Returns local time; the UTC variant below converts this same local clock reading.
			return new EvalItem(DateTime.Now, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
		}

		private static EvalItem EvalGetUTCDate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			return new EvalItem(DateTime.Now.ToUniversalTime(), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP);
		}

		private static EvalItem EvalHex(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!param1.IsNumeric())
			{
				throw new Exception("Type error: HEX(<numericExp>)");
			}

			// GetLong feeds the "X" format, so 255 gives "FF", while a negative value gives its
			// 64-bit two's complement, e.g. -1 gives "FFFFFFFFFFFFFFFF".
			return new EvalItem(param1.GetLong().ToString("X"), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
		}

		private static EvalItem EvalIsNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			// Never propagates null: it always yields a DT_BOOL result, even when the operand is
			// null.
			return new EvalItem(param1.IsNull(), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL);
		}

		/// <summary>
		/// Arguments are (string, length): param2 is the text and param1 the character count.
		/// </summary>
		private static EvalItem EvalLeft(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull())
			{
				return new EvalItem();
			}

			if (!(param2.IsString() && param1.IsNumeric()))
			{
				throw new Exception("Type error: LEFT(<stringExp>, <numericExp>)");
			}

			if (param1.GetLong() < 0)
			{
				throw new Exception("LEFT: Length must be greater than or equal to 0");
			}

			// Lengths beyond the text are clamped, so LEFT("abc", 5) returns "abc" and a length of
			// 0 returns an empty string.
			int length = (int)Math.Min(param1.GetLong(), ((string)param2.Value).Length);
			return new EvalItem(((string)param2.Value).Substring(0, length), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
		}

		private static EvalItem EvalLen(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!(param1.IsString()))
			{
				throw new Exception("Type error: LEN(<stringExp>)");
			}

			// Counts UTF-16 code units, not user-visible characters.
			return new EvalItem((long)((string)param1.Value).Length, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
		}

		private static EvalItem EvalLn(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!param1.IsNumeric())
			{
				throw new Exception("Type error: LN(<numericExp>)");
			}

			// Rejects zero and negatives up front, where Math.Log would otherwise return negative
			// infinity or NaN instead of failing.
			if (param1.GetDouble() <= 0.0)
			{
				throw new Exception("LN: Value must be greater than 0");
			}

			return new EvalItem(Math.Log(param1.GetDouble()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
		}

		private static EvalItem EvalLog(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!(param1.IsNumeric()))
			{
				throw new Exception("Type error: LOG(<numericExp>)");
			}

			if (param1.GetDouble() <= 0.0)
			{
				throw new Exception("LOG: Value must be greater than 0");
			}

			// Base-10 logarithm, e.g. 1000 gives 3.
			return new EvalItem(Math.Log(param1.GetDouble(), 10.0), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
		}

		private static EvalItem EvalLower(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param1.IsNumeric())
			{
				return new EvalItem();
			}

			if (!(param1.IsString()))
			{
				throw new Exception("Type error: LOWER(<stringExp>)");
			}

			// ToLower uses the current culture's casing rules.
			return new EvalItem(((string)param1.Value).ToLower(), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
		}

		private static EvalItem EvalLTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!(param1.IsString()))
			{
				throw new Exception("Type error: LTRIM(<stringExp>)");
			}

			// TrimStart with no arguments removes all leading Unicode whitespace, not only spaces.
			return new EvalItem(((string)param1.Value).TrimStart(), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
		}

		private static EvalItem EvalMonth(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}

			if (!(param1.IsDateTime()))
			{
				throw new Exception("Type error: MONTH(<dateTimeExp>)");
			}

			return new EvalItem((long)((DateTime)param1.Value).Month, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
		}

		private static EvalItem EvalNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			return new EvalItem();
		}

		private static EvalItem EvalPower(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull())
			{
				return new EvalItem();
			}

			if (!(param2.IsNumeric() && param1.IsNumeric()))
			{
				throw new Exception("Type error: POWER(<numericExp>, <numericExp>)");
			}

			// Arguments are (base, exponent): param2 is the base and param1 the exponent, so
			// POWER(2, 3) computes Math.Pow(2, 3) = 8.
			return new EvalItem(Math.Pow(param2.GetDouble(), param1.GetDouble()), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
		}

		/// <summary>
		/// Arguments are (source, search, replacement): param3 is the source text, param2 the text
		/// to find and param1 its replacement.
		/// </summary>
		private static EvalItem EvalReplace(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull() || param3.IsNull())
			{
				return new EvalItem();
			}

			if (!(param3.IsString() && param2.IsString() && param1.IsString()))
			{
				throw new Exception("Type error: REPLACE(<stringExp>, <stringExp>, <stringExp>)");
			}

			// string.Replace throws ArgumentException when the search text is empty, and it
			// replaces every match using ordinal comparison.
			return new EvalItem(((string)param3.Value).Replace((string)param2.Value, (string)param1.Value), Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
		}

		/// <summary>
		/// Arguments are (value, replacement): param2 is returned unless it is null, otherwise
		/// param1 is returned as is. Neither operand is type-checked, so the result keeps whichever
		/// DataType the chosen item has.
		/// </summary>
		private static EvalItem EvalReplaceNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param2.IsNull())
			{
				return param1;
			}
			return param2;
		}

		#endregion Functions
	}
}
