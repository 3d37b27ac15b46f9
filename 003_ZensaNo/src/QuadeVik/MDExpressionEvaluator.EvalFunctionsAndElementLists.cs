/*
 * Implements string, math and date functions of an expression evaluator as static handlers that
 * share one four-parameter signature, along with date-comparison helpers, a date-part lookup and
 * the lists of function elements. Arguments arrive in reverse order: param1 holds the last
 * argument of the call, param2 the one before it, and so on, as the type-error messages show. Each
 * handler returns an empty EvalItem when a used argument is null, throws on wrong types or
 * out-of-range values, and otherwise wraps its result with a DataType. The element getters expose
 * the lists, and MergeElementArrays combines two of them, keeping elements grouped by Type and
 * ordered by name.
 */
namespace QuadeVik
{
	using System;
	using System.Data;
	using Microsoft.SqlServer.Dts.Runtime.Wrapper;

	public partial class MDExpressionEvaluator
	{
		private static EvalItem EvalReplicate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull())
			{
				return new EvalItem();
			}
			else if (!param2.IsString() || !param1.IsNumeric())
			{
				throw new Exception("Type error: REPLICATE(<stringExp>, <numericExp>)");
			}
			else
			{
				// The count is checked before the loop, so a negative count fails here; zero gives
				// an empty string.
				if (param1.GetLong() < 0L)
				{
					throw new Exception("REPLICATE: Repeat value must be greater than or equal to 0");
				}
				string newString = "";
				// The string is built by appending the text once per pass, so "ab" with 3 gives
				// "ababab".
				for (int i = 0; i < param1.GetLong(); i++)
				{
					newString += (string) param2.Value;
				}
				return new EvalItem(newString, DataType.DT_WSTR);
			}
		}

		private static EvalItem EvalReverse(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}
			else if (!param1.IsString())
			{
				throw new Exception("Type error: REVERSE(<stringExp>)");
			}
			string newString = "";
			// Characters are taken from last to first, so "abc" becomes "cba".
			for (int i = ((string) param1.Value).Length - 1; i >= 0; i--)
			{
				newString += ((string) param1.Value)[i];
			}
			return new EvalItem(newString, DataType.DT_WSTR);
		}

		private static EvalItem EvalRight(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull())
			{
				return new EvalItem();
			}
			else if (!param2.IsString() || !param1.IsNumeric())
			{
				throw new Exception("Type error: RIGHT(<stringExp>, <numericExp>)");
			}
			else
			{
				if (param1.GetLong() < 0L)
				{
					throw new Exception("RIGHT: Length must be greater than or equal to 0");
				}
				// The start index is the string length minus the wanted count, clamped to
				// 0..length. With "abcdef" and 2 it is 4, giving "ef"; with 10 it would be -4,
				// clamped to 0, giving the whole string.
				int newPosition = (int) Math.Max(0L, Math.Min(((string) param2.Value).Length, ((string) param2.Value).Length - param1.GetLong()));
				return new EvalItem(((string) param2.Value).Substring(newPosition), DataType.DT_WSTR);
			}
		}

		private static EvalItem EvalRound(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull())
			{
				return new EvalItem();
			}
			else if (!param2.IsNumeric() || !param1.IsNumeric())
			{
				throw new Exception("Type error: ROUND(<numericExp>, <numericExp>)");
			}
			// Math.Round rounds midpoints to even by default, so 2.5 with 0 digits gives 2; the
			// digit count must be within the range Math.Round allows or it throws.
			if (param2.IsDouble())
			{
				return new EvalItem(Math.Round((double) param2.Value, (int) param1.GetLong()), param2.DataType);
			}
			else if (param2.IsDecimal())
			{
				return new EvalItem(Math.Round((decimal) param2.Value, (int) param1.GetLong()), param2.DataType);
			}
			// Values that are neither double nor decimal are returned unchanged, whatever the
			// digit count.
			return param2;
		}

		private static EvalItem EvalRTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}
			else if (!param1.IsString())
			{
				throw new Exception("Type error: RTRIM(<stringExp>)");
			}
			return new EvalItem(((string) param1.Value).TrimEnd(), DataType.DT_WSTR);
		}

		private static EvalItem EvalSign(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}
			else if (!param1.IsNumeric())
			{
				throw new Exception("Type error: SIGN(<numericExp>)");
			}
			// The value is read as a double, so any numeric type works, and the result is -1, 0 or
			// 1.
			return new EvalItem((long) Math.Sign(param1.GetDouble()), DataType.DT_I4);
		}

		private static EvalItem EvalSqrt(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}
			else if (!param1.IsNumeric())
			{
				throw new Exception("Type error: SQRT(<numericExp>)");
			}
			// Negative input is rejected here because Math.Sqrt would otherwise return NaN.
			if (param1.GetDouble() < 0)
			{
				throw new Exception("SQRT: Value must be greater than or equal to 0");
			}
			return new EvalItem(Math.Sqrt(param1.GetDouble()), DataType.DT_R8);
		}

		private static EvalItem EvalSquare(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}
			else if (!param1.IsNumeric())
			{
				throw new Exception("Type error: SQUARE(<numericExp>)");
			}
			// The product is computed in double, so large integer inputs come back as approximate
			// R8 values.
			return new EvalItem(param1.GetDouble() * param1.GetDouble(), DataType.DT_R8);
		}

		private static EvalItem EvalSubString(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull() || param3.IsNull())
			{
				return new EvalItem();
			}
			else if (!param3.IsString() || !param2.IsNumeric() || !param1.IsNumeric())
			{
				throw new Exception("Type error: SUBSTRING(<stringExp>, <numericExp>, <numericExp>)");
			}
			else if (param2.GetLong() <= 0L)
			{
				throw new Exception("SUBSTRING: Position must be greater than 0");
			}
			else if (param1.GetLong() < 0L)
			{
				throw new Exception("SUBSTRING: Length must be greater than or equal to 0");
			}
			// Position is 1-based and clamped to the string length, so a start past the end yields
			// an empty string instead of an exception.
			int newPosition = (int) Math.Min(param2.GetLong() - 1, ((string) param3.Value).Length);
			// The length is clamped to what remains after the start. With "abcdef", position 3 and
			// length 10, the start is 2 and the length 4, giving "cdef".
			int newLength = (int) Math.Min(((string) param3.Value).Length - newPosition, param1.GetLong());
			return new EvalItem(((string) param3.Value).Substring(newPosition, newLength), DataType.DT_WSTR);
		}

		private static EvalItem EvalToken(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull() || param3.IsNull())
			{
				return new EvalItem();
			}
			else if (!param3.IsString() || !param2.IsString() || !param1.IsNumeric())
			{
				throw new Exception("Type error: TOKEN(<stringExp>, <stringExp>, <numericExp>)");
			}
			else if (param1.GetLong() <= 0)
			{
				throw new Exception("TOKEN: Occurrence must be greater than 0");
			}
			// Every character of the delimiter string counts as a delimiter. Delimiters are
			// trimmed from both ends before splitting, so ",a,,b," with "," becomes "a,,b", which
			// splits into "a", "" and "b".
			string[] strResults = ((string) param3.Value).Trim(((string) param2.Value).ToCharArray()).Split(((string) param2.Value).ToCharArray());
			// An occurrence beyond the last token returns null instead of throwing.
			if (param1.GetLong() > strResults.Length)
			{
				return new EvalItem();
			}
			return new EvalItem(strResults[param1.GetLong() - 1], DataType.DT_WSTR);
		}

		private static EvalItem EvalTokenCount(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull() || param2.IsNull())
			{
				return new EvalItem();
			}
			else if (!param2.IsString() || !param1.IsString())
			{
				throw new Exception("Type error: TOKENCOUNT(<stringExp>, <stringExp>)");
			}
			// This uses the same trim-then-split rule as TOKEN, so ",a,,b," counts 3 and an empty
			// string counts 1.
			string[] strResults = ((string) param2.Value).Trim(((string) param1.Value).ToCharArray()).Split(((string) param1.Value).ToCharArray());
			return new EvalItem((long) strResults.Length, DataType.DT_I4);
		}

		private static EvalItem EvalTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}
			else if (!param1.IsString())
			{
				throw new Exception("Type error: TRIM(<stringExp>)");
			}
			return new EvalItem(((string) param1.Value).Trim(), DataType.DT_WSTR);
		}

		private static EvalItem EvalUpper(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}
			else if (!param1.IsString())
			{
				throw new Exception("Type error: UPPER(<stringExp>)");
			}
			return new EvalItem(((string) param1.Value).ToUpper(), DataType.DT_WSTR);
		}

		private static EvalItem EvalYear(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
		{
			if (param1.IsNull())
			{
				return new EvalItem();
			}
			else if (!param1.IsDateTime())
			{
				throw new Exception("Type error: YEAR(<dateTimeExp>)");
			}
			// The year is returned as a long tagged DT_I4.
			return new EvalItem((long)(uint)(((DateTime) param1.Value).Year), DataType.DT_I4);
		}

		/// <summary>
		/// Only three groups of types can be compared with each other: the date-time types,
		/// DT_DBDATE with itself, and the two time types.
		/// </summary>
		private static bool CanDatesBeCompared(EvalItem param1, EvalItem param2)
		{
			if (param1.DataType == DataType.DT_DATE || param1.DataType == DataType.DT_DBTIMESTAMP || param1.DataType == DataType.DT_DBTIMESTAMP2 || param1.DataType == DataType.DT_DBTIMESTAMPOFFSET || param1.DataType == DataType.DT_FILETIME)
			{
				if (param2.DataType == DataType.DT_DATE || param2.DataType == DataType.DT_DBTIMESTAMP || param2.DataType == DataType.DT_DBTIMESTAMP2 || param2.DataType == DataType.DT_DBTIMESTAMPOFFSET || param2.DataType == DataType.DT_FILETIME)
				{
					return true;
				}
			}
			else if (param1.DataType == DataType.DT_DBDATE && param2.DataType == DataType.DT_DBDATE)
			{
				return true;
			}
			else if (param1.DataType == DataType.DT_DBTIME || param1.DataType == DataType.DT_DBTIME2)
			{
				if (param2.DataType == DataType.DT_DBTIME || param2.DataType == DataType.DT_DBTIME2)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The result is the millisecond difference param1 minus param2, so its sign gives the
		/// order. The branch is chosen by param1's type only, so the types are expected to have
		/// passed CanDatesBeCompared first.
		/// </summary>
		private static double CompareDateTimes(EvalItem param1, EvalItem param2)
		{
			if (param1.DataType == DataType.DT_DATE || param1.DataType == DataType.DT_DBTIMESTAMP || param1.DataType == DataType.DT_DBTIMESTAMP2 || param1.DataType == DataType.DT_DBTIMESTAMPOFFSET || param1.DataType == DataType.DT_FILETIME)
			{
				return ((TimeSpan) ((DateTime) param1.Value - (DateTime) param2.Value)).TotalMilliseconds;
			}
			else if (param1.DataType == DataType.DT_DBDATE)
			{
				// Times of day are dropped, so two values on the same date compare as 0.
				return (((DateTime) param1.Value).Date - ((DateTime) param2.Value).Date).TotalMilliseconds;
			}
			else if (param1.DataType == DataType.DT_DBTIME || param1.DataType == DataType.DT_DBTIME2)
			{
				return ((TimeSpan) ((DateTime) param1.Value).TimeOfDay - ((DateTime) param2.Value).TimeOfDay).TotalMilliseconds;
			}
			// Types outside the three groups compare as equal.
			return 0;
		}

		private static eDatePart GetDatePart(string str)
		{
			// The binary search requires DatePartList to be sorted in the order DatePartComparer
			// uses; the name is uppercased first, so matching ignores case.
			int index = Array.BinarySearch(DatePartList, str.ToUpper(), DatePartComparer);
			if (index >= 0)
			{
				return DatePartList[index].DatePart;
			}
			return eDatePart.Invalid;
		}

		/// <summary>
		/// These getters are virtual so a derived evaluator can return other lists; each returns
		/// the stored array itself, so a caller's changes affect it.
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

		protected ExElement[] MergeElementArrays(ExElement[] elements1, ExElement[] elements2)
		{
			// The result starts as a copy of elements1 followed by empty slots, one for each
			// element of elements2.
			ExElement[] newElements = new ExElement[elements1.Length + elements2.Length];
			elements1.CopyTo(newElements, 0);
			for (int i = 0; i < elements2.Length; i++)
			{
				bool TypeSorted = false;
				for (int j = 0; j < newElements.Length; j++)
				{
					// A slot with a null DisplayName is treated as free, so an element that
					// reaches one is appended at the end of the filled part.
					if (newElements[j].DisplayName == null)
					{
						newElements[j] = elements2[i];
						break;
					}
					// TypeSorted records that the scan has reached this element's Type group, so
					// the first slot of a different Type after that group marks where the group
					// ends.
					TypeSorted |= elements2[i].Type == newElements[j].Type;	
					// An element is inserted before the first element of its own Type with a
					// larger name (compared ignoring case), or at the end of its Type group. With
					// [Len(String), Abs(Numeric)], adding Lower(String) passes Len, then meets Abs
					// after the String group and lands between them.
					if ((elements2[i].Type == newElements[j].Type && string.Compare(elements2[i].DisplayName, newElements[j].DisplayName, true) < 0) ||
						(TypeSorted && elements2[i].Type != newElements[j].Type))
					{
						// Everything from j onward shifts right by one to open the slot; the last
						// slot is free because the array has room for every element of elements2.
						for (int k = newElements.Length - 2; k >= j; k--)
						{
							newElements[k + 1] = newElements[k];
						}
						newElements[j] = elements2[i];
						break;
					}
				}
			}
			return newElements;
		}
	}
}
