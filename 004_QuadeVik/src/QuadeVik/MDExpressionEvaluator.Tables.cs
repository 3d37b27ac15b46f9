using System;
using System.Collections;
using System.Numerics;


namespace QuadeVik
{
	public partial class MDExpressionEvaluator
	{
		/// <summary>
		/// Values are used as positions into the DataTypeList() table, so adding, removing or
		/// reordering a member means reordering that table too.
		/// </summary>
		public enum eEvalDataType : int		// Note: DataTypeList() table must be in same sort sequence
		{
			Boolean,
			Byte,
			Currency,
			DateTime,
			DBDate,
			DBTime,
			DBTime2,
			DBTimeStamp,
			DBTimeStamp2,
			DBTimeStampOffset,
			Decimal,
			Double,
			FileTime,
			Guid,
			Int16,
			Int32,
			Int64,
			Image,
			NText,
			Numeric,
			Single,
			String,
			Text,
			UInt16,
			UInt32,
			UInt64,
			/// <summary>
			/// Unknown, Null and Any must stay the last three members.
			/// </summary>
			Unknown,			// Must be indices of last 3
			Null,
			Any
		}

#if EXPRESSIONEVALUATOR_TABLES_SECOND_COPY // declared again in MDExpressionEvaluator.Types.cs, which the builder and tables use
		public enum eExType
		{
			Operators = 0,
			Functions,
			Literals,
			Variables,
			Columns,
			Other
		}
		public enum eDatePart
		{
			Day,
			DayOfYear,
			WeekDay,			// English language day-of-the-week
			Hour,
			Millisecond,
			Minute,
			Month,
			Quarter,
			Second,
			Week,
			Year
		}

		/// <summary>
		/// One pick-list entry for the expression editor. Prefix is the label shown and also the
		/// sort key. Expression is the template text, with &lt;...&gt; placeholders.
		/// </summary>
		public class ExElement
		{
			public eExType ExpressionType;
			public string Prefix;
			public string Expression;
			public string Tip;						// Tool Tip
			public string SortKey;

			public ExElement(eExType ExpressionType, string Prefix, string Expression, string Tip)
			{
				this.ExpressionType = ExpressionType;
				this.Prefix = Prefix;
				this.Expression = Expression;
				SortKey = this.Prefix;
				// Literals, Variables, Columns and Other all rank at or above Literals, so they
				// get a generated tip. Prefix must then be non-null. A ":" is prepended unless
				// Prefix starts with "@" or "[". For example, Prefix "(DT_NTEXT)" with Tip
				// "Convert..." gives ":(DT_NTEXT) - Convert...". A null or empty Tip leaves just
				// the marked Prefix.
				if ((int)this.ExpressionType >= (int)eExType.Literals)
					this.Tip = ((!this.Prefix.StartsWith("@") && !this.Prefix.StartsWith("[")) ? ":" : "") + this.Prefix + (!string.IsNullOrEmpty(Tip) ? (" - " + Tip) : "");
				else
					this.Tip = Tip;
			}

		}
		private class DatePartSearch
		{
			public eDatePart DatePart;
			public string Substring;

			public DatePartSearch(string Substring, eDatePart DatePart)
			{
				this.DatePart = DatePart;
				this.Substring = Substring;
			}

			/// <summary>
			/// Returns the text of this date-part name as it appears in Expression, or null when
			/// the name is not there as a whole word. Expression must not be null. An empty
			/// Expression, or one shorter than the name, gives null.
			/// </summary>
			public string Search(string Expression)
			{
				string Part = null;		// Found part or NULL
				int Pos = 0;

				if (this.Substring.Length <= Expression.Length)
				{
					// A match at the very start is compared upper-cased, so "dd" or "Dd" both
					// match "DD". It counts only if no letter follows, so "M" does not match the
					// start of "MONTH". The slice returned keeps the caller's casing.
					if (((Part = Expression.Substring(0, this.Substring.Length).ToUpper()) == this.Substring) &&		// Start of expression
						(this.Substring.Length == Expression.Length || (!char.IsLetter(Expression, this.Substring.Length)))) // End of expression or end of part
					{
						return Expression.Substring(0, this.Substring.Length);
					}
#endif

#if EXPRESSIONEVALUATOR_TABLES_SECOND_COPY // declared again in MDExpressionEvaluator.Types.cs, which the builder and tables use
					// This later search is case-sensitive. A position of 0 was already handled by
					// the start-of-expression test, so 0 and -1 (not found) both end the search.
					// Only the first occurrence is tried: for "MONTH", "M" is found at 0 and
					// yields null.
					if ((Pos = Expression.IndexOf(this.Substring)) <= 0)                                                                                                           // End of expression or end of part
						return null;

					// The part counts only when it stands alone. The character before it and the
					// character after it (if there is one) must not be letters.
					if (!char.IsLetter(Expression, Pos - 1) && (Pos + this.Substring.Length == Expression.Length || !char.IsLetter(Expression, Pos + this.Substring.Length)))      // End of expression or end of part
						return Expression.Substring(Pos, this.Substring.Length);
				}
				return null;
			}
		} // DatePartSearch Class
#endif
		/// <summary>
		/// Maps each accepted date-part name, upper-case, to its eDatePart. Several names share one
		/// part. "Y" maps to DayOfYear and "W" maps to WeekDay, as listed. Entries are in ascending
		/// alphabetical order here.
		/// </summary>
		private static DatePartSearch[] DatePartList = new DatePartSearch[]
		{
			new DatePartSearch("DAY", eDatePart.Day),
			new DatePartSearch("DAYOFYEAR", eDatePart.DayOfYear),
			new DatePartSearch("DD", eDatePart.Day),
			new DatePartSearch("DW", eDatePart.WeekDay),
			new DatePartSearch("DY", eDatePart.DayOfYear),

			new DatePartSearch("HH", eDatePart.Hour),
			new DatePartSearch("HOUR", eDatePart.Hour),

			new DatePartSearch("M", eDatePart.Month),
			new DatePartSearch("MI", eDatePart.Minute),
			new DatePartSearch("MILLISECOND", eDatePart.Millisecond),
			new DatePartSearch("MINUTE", eDatePart.Minute),
			new DatePartSearch("MM", eDatePart.Month),
			new DatePartSearch("MONTH", eDatePart.Month),
			new DatePartSearch("MS", eDatePart.Millisecond),

			new DatePartSearch("N", eDatePart.Minute),

			new DatePartSearch("Q", eDatePart.Quarter),
			new DatePartSearch("QQ", eDatePart.Quarter),
			new DatePartSearch("QUARTER", eDatePart.Quarter),

			new DatePartSearch("S", eDatePart.Second),
			new DatePartSearch("SECOND", eDatePart.Second),
			new DatePartSearch("SS", eDatePart.Second),

			new DatePartSearch("W", eDatePart.WeekDay),
			new DatePartSearch("WEEK", eDatePart.Week),
			new DatePartSearch("WEEKDAY", eDatePart.WeekDay),
			new DatePartSearch("WK", eDatePart.Week),
			new DatePartSearch("WW", eDatePart.Week),

			new DatePartSearch("Y", eDatePart.DayOfYear),
			new DatePartSearch("YEAR", eDatePart.Year),
			new DatePartSearch("YY", eDatePart.Year),
			new DatePartSearch("YYYY", eDatePart.Year)
		};
#if EXPRESSIONEVALUATOR_TABLES_SECOND_COPY // declared again in MDExpressionEvaluator.Types.cs, which the builder and tables use
		/// <summary>
		/// Sorts in descending order because Y is compared with X. Among names that share a prefix,
		/// the longer one comes first: "YYYY", "YY", "Y". CompareTo here is culture-sensitive, not
		/// ordinal.
		/// </summary>
		private class DatePartSearchComparer : IComparer
		{
			public int Compare(object X, object Y)          // IComparer Interface
			{
				return ((DatePartSearch)Y).Substring.CompareTo(((DatePartSearch)X).Substring);
			}
		} // DatePartSearchComparer Class
#endif
		private static DatePartSearchComparer DatePartComparer = new DatePartSearchComparer();

		/// <summary>
		/// Pick-list entries for the string category. Operators come first, then functions in
		/// alphabetical order.
		/// </summary>
		protected static ExElement[] StringElements = new ExElement[]
		{
			new ExElement(eExType.Operators, "Concatenate (+)", "+", "Concatenate (join) two strings."),
			new ExElement(eExType.Operators, "Equal (==)", "==", "Determine if two strings are equal."),
			new ExElement(eExType.Operators, "Not Equal (!=)", "!=", "Determine if two strings are not equal."),
			new ExElement(eExType.Operators, "Greater (>)", ">", "Determine if one string is greater than the second."),
			new ExElement(eExType.Operators, "Greater or Equal (>=)", ">=", "Determine if one string is greater than or equal to the second."),
			new ExElement(eExType.Operators, "Less (<)", "<", "Determine if one string is less than the second."),
			new ExElement(eExType.Operators, "Less or Equal (<=)", "<=", "Determine if one string is less than or equal to the second."),

			new ExElement(eExType.Functions, "CodePoint()", "CodePoint(<string>)", "Return Unicode code point of first character in <string>."),
			new ExElement(eExType.Functions, "FindString()", "FindString(<string1>,<string2>,<number>)", "Return <number> occurrence of <string2> in <string1>."),
			new ExElement(eExType.Functions, "Hex()", "Hex(<number>)", "Return hexadecimal representation of <number>."),
			new ExElement(eExType.Functions, "Len()", "Len(<string>)", "Return length of <string>."),
			new ExElement(eExType.Functions, "Left()", "Left(<string>,<number>)", "Return the first <number> characters in <string>."),
			new ExElement(eExType.Functions, "Lower()", "Lower(<string>)", "Return <string> in lower-case."),
			new ExElement(eExType.Functions, "LTrim()", "LTrim(<string>)", "Return <string> stripped of all leading spaces."),
			new ExElement(eExType.Functions, "Replace()", "Replace(<string1>,<string2>,<string3>)", "Return <string1> with all occurrences of <string2> replaced with <string3>."),
			new ExElement(eExType.Functions, "Replicate()", "Replicate(<string>,<number>)", "Return <string> repeated <number> times."),
			new ExElement(eExType.Functions, "Reverse()", "Reverse(<string>)", "Return <string> reversed."),
			new ExElement(eExType.Functions, "Right()", "Right(<string>,<number>)", "Return the last <number> characters in <string>."),
			new ExElement(eExType.Functions, "RTrim()", "RTrim(<string>)", "Return <string> stripped of all trailing spaces."),
			new ExElement(eExType.Functions, "SubString()", "SubString(<string>,<number1>,<number2>)", "Return portion of <string> starting at position <number1> for <number2> characters."),
			new ExElement(eExType.Functions, "Trim()", "Trim(<string>)", "Return <string> stripped of all leading and trailing spaces."),
			new ExElement(eExType.Functions, "Upper()", "Upper(<string>)", "Return <string> in upper-case.")
		};

		protected static ExElement[] NumericElements = new ExElement[]
		{
			new ExElement(eExType.Operators, "Add (+)", "+", "Add two numbers."),
			new ExElement(eExType.Operators, "Subtract (-)", "-", "Subtract one number from another."),
			new ExElement(eExType.Operators, "Multiply (*)", "*", "Multiply two numbers."),
			new ExElement(eExType.Operators, "Divide (/)", "/", "Divide one number by another."),
			new ExElement(eExType.Operators, "Modulus (%)", "%", "Determine the remainder when dividing one number by another."),
			new ExElement(eExType.Operators, "Bitwise OR (|)", "|", "Perform a bitwise OR on two numbers."),
			new ExElement(eExType.Operators, "Bitwise AND (&)", "&", "Perform a bitwise AND on two numbers."),
			new ExElement(eExType.Operators, "Bitwise XOR (^)", "^", "Perform a bitwise Exclusive OR on two numbers."),
			new ExElement(eExType.Operators, "Bitwise NOT (~)", "~", "Perform a bitwise NOT on a number."),
			new ExElement(eExType.Operators, "Equal (==)", "==", "Determine if two numbers are equal."),
			new ExElement(eExType.Operators, "Not Equal (!=)", "!=", "Determine if two numbers are not equal."),
			new ExElement(eExType.Operators, "Greater (>)", ">", "Determine if one number is greater than the second."),
			new ExElement(eExType.Operators, "Greater or Equal (>=)", ">=", "Determine if one number is greater than or equal to the second."),
			new ExElement(eExType.Operators, "Less (<)", "<", "Determine if one number is less than the second."),
			new ExElement(eExType.Operators, "Less or Equal (<=)", "<=", "Determine if one number is less than or equal to the second."),

			new ExElement(eExType.Functions, "Abs()", "Abs(<number>)", "Return absolute value of <number>."),
			new ExElement(eExType.Functions, "Exp()", "Exp(<number>)", "Return exponent to base e or <number>."),
			new ExElement(eExType.Functions, "Ceiling()", "Ceiling(<number>)", "Return smallest integer greater than or equal to <number>."),
			new ExElement(eExType.Functions, "Floor()", "Floor(<number>)", "Return largest integer less than or equal to <number>."),
			new ExElement(eExType.Functions, "Ln()", "Ln(<number>)", "Return natural logarithm of <number>."),
			new ExElement(eExType.Functions, "Log()", "Log(<number>)", "Return base-10 logarithm of <number>."),
			new ExElement(eExType.Functions, "Power()", "Power(<number1>,<number2>)", "Return <number1> raised to the power of <number2>."),
			new ExElement(eExType.Functions, "Round()", "Round(<number1>,<number2>)", "Return <number1> rounded to <number2> decimal places."),
			new ExElement(eExType.Functions, "Sign()", "Sign(<number>)", "Return the sign of <number>."),
			new ExElement(eExType.Functions, "Sqrt()", "Sqrt(<number>)", "Return the square root of <number>."),
			new ExElement(eExType.Functions, "Square()", "Square(<number>)", "Return the square of <number>.")
		};

		/// <summary>
		/// The conditional operator and IsNull() also appear in MiscellaneousElements, so they show
		/// in both categories.
		/// </summary>
		protected static ExElement[] BooleanElements = new ExElement[]
		{
			new ExElement(eExType.Operators, "Logical OR (||)", "||", "Perform a logical OR on two boolean values."),
			new ExElement(eExType.Operators, "Logical AND (&&)", "&&", "Perform a logical AND on two boolean values."),
			new ExElement(eExType.Operators, "Logical NOT (!)", "!", "Perform a logical NOR on a boolean value."),
			new ExElement(eExType.Operators, "Equal (==)", "==", "Determine if two boolean values are equal."),
			new ExElement(eExType.Operators, "Not Equal (!=)", "!=", "Determine if two boolean values are not equal."),
			new ExElement(eExType.Operators, "Conditional (? :)", "<condition> ? <expression1> : <expression2>", "Return <expression1> if <condition> is true, else <expression2>"),

			new ExElement(eExType.Functions, "IsIBAN()", "IsIBAN(<string>)", "Return True if <string> is a valid International Bank Account Number (IBAN)."),
			new ExElement(eExType.Functions, "IsNull()", "IsNull(<expression>)", "Return True if <expression> is NULL.")
		};

		protected static ExElement[] DateTimeElements = new ExElement[]
		{
			new ExElement(eExType.Operators, "Equal (==)", "==", "Determine if two date/times are equal."),
			new ExElement(eExType.Operators, "Not Equal (!=)", "!=", "Determine if two date/times are not equal."),
			new ExElement(eExType.Operators, "Greater (>)", ">", "Determine if one date/time is greater than the second."),
			new ExElement(eExType.Operators, "Greater or Equal (>=)", ">=", "Determine if one date/time is greater than or equal to the second."),
			new ExElement(eExType.Operators, "Less (<)", "<", "Determine if one date/time is less than the second."),
			new ExElement(eExType.Operators, "Less or Equal (<=)", "<=", "Determine if one date/time is less than or equal to the second."),

			new ExElement(eExType.Functions, "DateAdd()", "DateAdd(<string>,<number>,<datetime>)", "Adds <number> of date parts indicated in <string> to <datetime>."),
			new ExElement(eExType.Functions, "DateDiff()", "DateDiff(<string>,<datetime1>,<datetime2>)", "Return the number of date parts indicated in <string> between start <datetime1> and end <datetime2>."),
			new ExElement(eExType.Functions, "DatePart()", "DatePart(<string>,<datetime>)", "Return <datetime>'s specific date part indicated in <string>."),
			new ExElement(eExType.Functions, "Day()", "Day(<datetime>)", "Return the day of <datetime>."),
			new ExElement(eExType.Functions, "GetDate()", "GetDate()", "Return the current date/time."),
			new ExElement(eExType.Functions, "GetUTCDate()", "GetUTCDate()", "Return the current date/time in UTC."),
			new ExElement(eExType.Functions, "Month()", "Month(<datetime>)", "Return the month of <datetime>."),
			new ExElement(eExType.Functions, "Year()", "Year(<datetime>)", "Return the year of <datetime>.")
		};

		protected static ExElement[] MiscellaneousElements = new ExElement[]
		{
			new ExElement(eExType.Operators, "Conditional (? :)", "<condition> ? <expression1> : <expression2>", "Return <expression1> if <condition> is true, else <expression2>"),

			new ExElement(eExType.Functions, "IsNull()", "IsNull(<expression>)", "Return True if <expression> is NULL."),
			new ExElement(eExType.Functions, "Null()", "Null(<string>)", "Return a NULL value of the DataType specified in <string."),
		};

		/// <summary>
		/// Each Expression shows the cast's parameter list in the form CastList expects: len,
		/// codepage, scale or precision before the closing ")".
		/// </summary>
		protected static ExElement[] CastElements = new ExElement[]
		{
			new ExElement(eExType.Other, "(DT_STR)", "(DT_STR,<len>,<codepage>)<expression>", "Convert <expression> to a ANSI/MBCS string of maximum length <len> using code page <codepage>."),
			new ExElement(eExType.Other, "(DT_WSTR)", "(DT_WSTR,<len>)<expression>", "Convert <expression> to a Unicode string of maximum length <len>."),
			new ExElement(eExType.Other, "(DT_TEXT)", "(DT_TEXT,<codepage>)<expression>", "Convert <expression> to a ANSI/MBCS string using code page <codepage>."),
			new ExElement(eExType.Other, "(DT_NTEXT)", "(DT_NTEXT)<expression>", "Convert <expression> to a Unicode string."),
			new ExElement(eExType.Other, "(DT_I1)", "(DT_I1)<expression>", "Convert <expression> to an 8-bit signed integer."),
			new ExElement(eExType.Other, "(DT_I2)", "(DT_I2)<expression>", "Convert <expression> to a 16-bit signed integer."),
			new ExElement(eExType.Other, "(DT_I4)", "(DT_I4)<expression>", "Convert <expression> to a 32-bit signed integer."),
			new ExElement(eExType.Other, "(DT_I8)", "(DT_I8)<expression>", "Convert <expression> to a 64-bit signed integer."),
			new ExElement(eExType.Other, "(DT_UI1)", "(DT_UI1)<expression>", "Convert <expression> to an 8-bit unsigned integer."),
			new ExElement(eExType.Other, "(DT_UI2)", "(DT_UI2)<expression>", "Convert <expression> to a 16-bit unsigned integer."),
			new ExElement(eExType.Other, "(DT_UI4)", "(DT_UI4)<expression>", "Convert <expression> to a 32-bit unsigned integer."),
			new ExElement(eExType.Other, "(DT_UI8)", "(DT_UI8)<expression>", "Convert <expression> to a 64-bit unsigned integer."),
			new ExElement(eExType.Other, "(DT_R4)", "(DT_R4)<expression>", "Convert <expression> to a single-precision (32-bit) floating point number."),
			new ExElement(eExType.Other, "(DT_R8)", "(DT_R8)<expression>", "Convert <expression> to a double-precision (64-bit) floating point number."),
			new ExElement(eExType.Other, "(DT_CY)", "(DT_CY)<expression>", "Convert <expression> to a fixed-point decimal with a scale of 4."),
			new ExElement(eExType.Other, "(DT_DECIMAL)", "(DT_DECIMAL,<scale>)<expression>", "Convert <expression> to a fixed-point decimal with a scale of <scale>."),
			new ExElement(eExType.Other, "(DT_NUMERIC)", "(DT_NUMERIC,<precision>,<scale>)<expression>", "Convert <expression> to a fixed-point decimal with a precision of <precision> and scale of <scale>."),
			new ExElement(eExType.Other, "(DT_BOOL)", "(DT_BOOL)<expression>", "Convert <expression> to a boolean value."),
			new ExElement(eExType.Other, "(DT_DATE)", "(DT_DATE)<expression>", "Convert <expression> to a date/Time."),
			new ExElement(eExType.Other, "(DT_DBDATE)", "(DT_DBDATE)<expression>", "Convert <expression> to a date."),
			new ExElement(eExType.Other, "(DT_DBTIME)", "(DT_DBTIME)<expression>", "Convert <expression> to a time."),
			new ExElement(eExType.Other, "(DT_DBTIME2)", "(DT_DBTIME2)<expression>", "Convert <expression> to a time."),
			new ExElement(eExType.Other, "(DT_DBTIMESTAMP)", "(DT_DBTIMESTAMP)<expression>", "Convert <expression> to a timestamp."),
			new ExElement(eExType.Other, "(DT_DBTIMESTAMP2)", "(DT_DBTIMESTAMP2)<expression>", "Convert <expression> to a timestamp."),
			new ExElement(eExType.Other, "(DT_DBTIMESTAMPOFFSET)", "(DT_DBTIMESTAMPOFFSET)<expression>", "Convert <expression> to a timestamp offset."),
			new ExElement(eExType.Other, "(DT_FILETIME)", "(DT_FILETIME)<expression>", "Convert <expression> to a filetime.")
		};

#if EXPRESSIONEVALUATOR_TABLES_SECOND_COPY // declared again in MDExpressionEvaluator.Types.cs, which the builder and tables use
		/// <summary>
		/// Links a cast keyword to the delegate that evaluates it and the delegate that tests it,
		/// with the number of items the cast consumes.
		/// </summary>
		private class CastRec
		{
			public string Keyword;
			public CastFunction Evaluator;
			public CastFunction Tester;
			public int Items;

			public CastRec(string Keyword, CastFunction Evaluator, CastFunction Tester, int Items)
			{
				this.Keyword = Keyword;
				this.Evaluator = Evaluator;
				this.Tester = Tester;
				this.Items = Items;
			}
		}
#endif
		/// <summary>
		/// A keyword without a closing ")" takes parameters before its ")". Items is those
		/// parameters plus the cast expression: "(DT_STR" has len, codepage and the expression, so
		/// 3. "(DT_DECIMAL" has scale and the expression, so 2. Closed keywords take only the
		/// expression.
		/// </summary>
		private static CastRec[] CastList =
		{
			new CastRec("(DT_BOOL)", EvalCastDT_BOOL, TestCastDT_BOOL, 1),
			new CastRec("(DT_CY)", EvalCastDT_CY, TestCastDT_CY, 1),
			new CastRec("(DT_DECIMAL", EvalCastDT_DECIMAL, TestCastDT_DECIMAL, 2),
			new CastRec("(DT_I1)", EvalCastDT_I1, TestCastDT_I1, 1),
			new CastRec("(DT_I2)", EvalCastDT_I2, TestCastDT_I2, 1),
			new CastRec("(DT_I4)", EvalCastDT_I4, TestCastDT_I4, 1),
			new CastRec("(DT_I8)", EvalCastDT_I8, TestCastDT_I8, 1),
			new CastRec("(DT_DATE)", EvalCastDT_DATE, TestCastDT_DATE, 1),
			new CastRec("(DT_DBDATE)", EvalCastDT_DBDATE, TestCastDT_DBDATE, 1),
			new CastRec("(DT_DBTIME2)", EvalCastDT_DBTIME2, TestCastDT_DBTIME2, 1),
			new CastRec("(DT_DBTIME)", EvalCastDT_DBTIME, TestCastDT_DBTIME, 1),
			new CastRec("(DT_DBTIMESTAMP2)", EvalCastDT_DBTIMESTAMP2, TestCastDT_DBTIMESTAMP2, 1),
			new CastRec("(DT_DBTIMESTAMP)", EvalCastDT_DBTIMESTAMP, TestCastDT_DBTIMESTAMP, 1),
			new CastRec("(DT_DBTIMESTAMPOFFSET)", EvalCastDT_DBTIMESTAMPOFFSET, TestCastDT_DBTIMESTAMPOFFSET, 1),
			new CastRec("(DT_FILETIME)", EvalCastDT_FILETIME, TestCastDT_FILETIME, 1),
			new CastRec("(DT_NTEXT)", EvalCastDT_NTEXT, TestCastDT_NTEXT, 1),
			new CastRec("(DT_NUMERIC", EvalCastDT_NUMERIC, TestCastDT_NUMERIC, 3),
			new CastRec("(DT_STR", EvalCastDT_STR, TestCastDT_STR, 3),
			new CastRec("(DT_TEXT", EvalCastDT_TEXT, TestCastDT_TEXT, 2),
			new CastRec("(DT_UI1)", EvalCastDT_UI1, TestCastDT_UI1, 1),
			new CastRec("(DT_UI2)", EvalCastDT_UI2, TestCastDT_UI2, 1),
			new CastRec("(DT_UI4)", EvalCastDT_UI4, TestCastDT_UI4, 1),
			new CastRec("(DT_UI8)", EvalCastDT_UI8, TestCastDT_UI8, 1),
			new CastRec("(DT_R4)", EvalCastDT_R4, TestCastDT_R4, 1),
			new CastRec("(DT_R8)", EvalCastDT_R8, TestCastDT_R8, 1),
			new CastRec("(DT_WSTR", EvalCastDT_WSTR, TestCastDT_WSTR, 2)
		};

#if EXPRESSIONEVALUATOR_TABLES_SECOND_COPY // declared again in MDExpressionEvaluator.Types.cs, which the builder and tables use
		/// <summary>
		/// Links an operator's text to its operator type, its evaluate and test delegates, and the
		/// number of operands it takes.
		/// </summary>
		private class OperatorRec
		{
			public string Operator;
			public EvalItem.eOperators OperatorType;
			public EvalFunction Evaluator;
			public EvalFunction Tester;
			public int Items;

			public OperatorRec(string Operator, EvalItem.eOperators OperatorType, EvalFunction Evaluator, EvalFunction Tester, int Items)
			{
				this.Operator = Operator;
				this.OperatorType = OperatorType;
				this.Evaluator = Evaluator;
				this.Tester = Tester;
				this.Items = Items;
			}
		} // OperatorRec Class
#endif
		/// <summary>
		/// Each two-character operator comes before the one-character operator it begins with
		/// ("&gt;=" before "&gt;", "||" before "|", "!=" before "!"). Reordering could split a
		/// two-character operator into two tokens if the list is scanned in order.
		/// </summary>
		private static OperatorRec[] OperatorList =
		{
			new OperatorRec("||", EvalItem.eOperators.LogicalOr, EvalLogicalOr, TestLogicalOr, 2),
			new OperatorRec("&&", EvalItem.eOperators.LogicalAnd, EvalLogicalAnd, TestLogicalAnd, 2) ,
			new OperatorRec("==", EvalItem.eOperators.Equal, EvalEqual, TestEqual, 2),
			new OperatorRec("!=", EvalItem.eOperators.NotEqual, EvalNotEqual, TestNotEqual, 2),
			new OperatorRec(">=", EvalItem.eOperators.GreaterEqual, EvalGreaterEqual, TestGreaterEqual, 2),
			new OperatorRec("<=", EvalItem.eOperators.LessEqual, EvalLessEqual, TestLessEqual, 2),
			new OperatorRec("?", EvalItem.eOperators.Ternary, EvalTernary1, TestTernary1, 1),
			new OperatorRec(":", EvalItem.eOperators.Ternary, EvalTernary3, TestTernary3, 3),
			new OperatorRec("!", EvalItem.eOperators.LogicalNot, EvalLogicalNot, TestLogicalNot, 1),
			new OperatorRec("|", EvalItem.eOperators.BitwiseOr, EvalBitwiseOr, TestBitwiseOr, 2),
			new OperatorRec("&", EvalItem.eOperators.BitwiseAnd, EvalBitwiseAnd, TestBitwiseAnd, 2),
			new OperatorRec("^", EvalItem.eOperators.BitwiseExclusiveOr, EvalBitwiseExclusiveOr, TestBitwiseExclusiveOr, 2),
			new OperatorRec(">", EvalItem.eOperators.Greater, EvalGreater, TestGreater, 2),
			new OperatorRec("<", EvalItem.eOperators.Less, EvalLess, TestLess, 2),
			new OperatorRec("+", EvalItem.eOperators.Plus, EvalPlus, TestPlus, 2),
			new OperatorRec("-", EvalItem.eOperators.Minus, EvalMinus, TestMinus, 2),
			new OperatorRec("*", EvalItem.eOperators.Multiply, EvalMultiply, TestMultiply, 2),
			new OperatorRec("/", EvalItem.eOperators.Divide, EvalDivide, TestDivide, 2),
			new OperatorRec("%", EvalItem.eOperators.Modulus, EvalModulus, TestModulus, 2),
			new OperatorRec("~", EvalItem.eOperators.BitwiseNot, EvalBitwiseNot, TestBitwiseNot, 1),
			new OperatorRec("(", EvalItem.eOperators.LeftParenthesis, null, null, 0),
			new OperatorRec(")", EvalItem.eOperators.RightParenthesis, null, null, 2),
			new OperatorRec(",", EvalItem.eOperators.Comma, null, null, 0)
		};

#if EXPRESSIONEVALUATOR_TABLES_SECOND_COPY // declared again in MDExpressionEvaluator.Types.cs, which the builder and tables use
		/// <summary>
		/// Links an upper-case function name, including its "(", to its evaluate and test delegates
		/// and its argument count.
		/// </summary>
		private class FunctionRec
		{
			public string Function;
			public EvalFunction Evaluator;
			public EvalFunction Tester;
			public int Items;

			public FunctionRec(string Function, EvalFunction Evaluator, EvalFunction Tester, int Items)
			{
				this.Function = Function;
				this.Evaluator = Evaluator;
				this.Tester = Tester;
				this.Items = Items;
			}
		} // FunctionRec Class
#endif
		/// <summary>
		/// Each name includes its "(" so one name cannot match the start of a longer one: "LEN("
		/// does not match "LEFT(", and "TOKEN(" does not match "TOKENCOUNT(". Items is the argument
		/// count. GETDATE( and GETUTCDATE( take none.
		/// </summary>
		private static FunctionRec[] FunctionList =
		{
			new FunctionRec("ABS(", EvalAbs, TestAbs, 1),
			new FunctionRec("CEILING(", EvalCeiling, TestCeiling, 1),
			new FunctionRec("CODEPOINT(", EvalCodePoint, TestCodePoint, 1),
			new FunctionRec("DATEADD(", EvalDateAdd, TestDateAdd, 3),
			new FunctionRec("DATEDIFF(", EvalDateDiff, TestDateDiff, 3),
			new FunctionRec("DATEPART(", EvalDatePart, TestDatePart, 2),
			new FunctionRec("DAY(", EvalDay, TestDay, 1),
			new FunctionRec("EXP(", EvalExp, TestExp, 1),
			new FunctionRec("FINDSTRING(", EvalFindString, TestFindString, 3),
			new FunctionRec("FLOOR(", EvalFloor, TestFloor, 1),
			new FunctionRec("GETDATE(", EvalGetDate, TestGetDate, 0),
			new FunctionRec("GETUTCDATE(", EvalGetUTCDate, TestGetUTCDate, 0),
			new FunctionRec("HEX(", EvalHex, TestHex, 1),
			new FunctionRec("ISNULL(", EvalIsNull, TestIsNull, 1),
			new FunctionRec("ISIBAN(", EvalIsIban, TestIsIban, 1),
			new FunctionRec("LEFT(", EvalLeft, TestLeft, 2),
			new FunctionRec("LEN(", EvalLen, TestLen, 1),
			new FunctionRec("LN(", EvalLn, TestLn, 1),
			new FunctionRec("LOG(", EvalLog, TestLog, 1),
			new FunctionRec("LOWER(", EvalLower, TestLower, 1),
			new FunctionRec("LTRIM(", EvalLTrim, TestLTrim, 1),
			new FunctionRec("MONTH(", EvalMonth, TestMonth, 1),
			new FunctionRec("NULL(", EvalNull, TestNull, 1),
			new FunctionRec("POWER(", EvalPower, TestPower, 2),
			new FunctionRec("REPLACE(", EvalReplace, TestReplace, 3),
			new FunctionRec("REPLACENULL(", EvalReplaceNull, TestReplaceNull, 2),
			new FunctionRec("REPLICATE(", EvalReplicate, TestReplicate, 2),
			new FunctionRec("REVERSE(", EvalReverse, TestReverse, 1),
			new FunctionRec("RIGHT(", EvalRight, TestRight, 2),
			new FunctionRec("ROUND(", EvalRound, TestRound, 2),
			new FunctionRec("RTRIM(", EvalRTrim, TestRTrim, 1),
			new FunctionRec("SIGN(", EvalSign, TestSign, 1),
			new FunctionRec("SQRT(", EvalSqrt, TestSqrt, 1),
			new FunctionRec("SQUARE(", EvalSquare, TestSquare, 1),
			new FunctionRec("SUBSTRING(", EvalSubString, TestSubString, 3),
			new FunctionRec("TOKEN(", EvalToken, TestToken, 3),
			new FunctionRec("TOKENCOUNT(", EvalTokenCount, TestTokenCount, 2),
			new FunctionRec("TRIM(", EvalTrim, TestTrim, 1),
			new FunctionRec("UPPER(", EvalUpper, TestUpper, 1),
			new FunctionRec("YEAR(", EvalYear, TestYear, 1)
		};
	}
}
