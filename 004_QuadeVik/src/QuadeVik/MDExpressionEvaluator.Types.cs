/*
 * Defines the value, token and lookup record types that the expression evaluator passes around.
 * EvalItem is the central unit: it is either a typed value (constant, column or variable) or an
 * operator, function or cast token that carries its evaluation delegates. Numeric values are
 * stored in only four CLR types (long, ulong, double, decimal), while DataType keeps the finer
 * Integration Services type code. The Get and Is methods pick a conversion by reading DataType
 * first, so Value and DataType must always agree, and SetValue keeps them in step. The record
 * structs pair an operator, function or cast string with its delegates and parameter count, and
 * their fields match the arguments of the EvalItem token constructors.
 */
using System;
using System.Collections;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using RuntimeWrapper = Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Collections.Generic;
using System.Numerics;

namespace QuadeVik
{
	public partial class MDExpressionEvaluator
	{
		/// <summary>
		/// Pairs a name with an EvalItem. EvalItem is a class, so Value is a reference, and changes
		/// made through it are seen by every holder of the same item.
		/// </summary>
		public class VariableRec
		{
			public string Name = "";

			public EvalItem Value;

			public VariableRec(string name, EvalItem value)
			{
				Name = name;
				Value = value;
			}
		}

		public class EvalItem
		{
			/// <summary>
			/// Builds a null constant with Value null and DataType DT_NULL, so IsNull returns true
			/// and every numeric getter returns 0.
			/// </summary>
			public EvalItem()
			{
				Type = EvalItem.eTypes.Constant;
				Value = null;
				DataType = RuntimeWrapper.DataType.DT_NULL;
			}

			/// <summary>
			/// The typed constant constructors store the DataType argument without checking it. The
			/// caller must pair each value with a DataType whose storage type matches, for example
			/// a long with DT_I1 to DT_I8, because the getters unbox Value according to DataType.
			/// </summary>
			public EvalItem(bool boolVal, RuntimeWrapper.DataType type)
			{
				Type = EvalItem.eTypes.Constant;
				Value = boolVal;
				DataType = type;
			}

			public EvalItem(long intVal, RuntimeWrapper.DataType type)
			{
				Type = EvalItem.eTypes.Constant;
				Value = intVal;
				DataType = type;
			}

			public EvalItem(ulong uintVal, RuntimeWrapper.DataType type)
			{
				Type = EvalItem.eTypes.Constant;
				Value = uintVal;
				DataType = type;
			}

			public EvalItem(double dblVal, RuntimeWrapper.DataType type)
			{
				Type = EvalItem.eTypes.Constant;
				Value = dblVal;
				DataType = type;
			}

			public EvalItem(decimal decVal, RuntimeWrapper.DataType type)
			{
				Type = EvalItem.eTypes.Constant;
				Value = decVal;
				DataType = type;
			}

			public EvalItem(string strVal, RuntimeWrapper.DataType type)
			{
				Type = EvalItem.eTypes.Constant;
				Value = strVal;
				DataType = type;
			}

			public EvalItem(DateTime dtVal, RuntimeWrapper.DataType type)
			{
				Type = EvalItem.eTypes.Constant;
				Value = dtVal;
				DataType = type;
			}

			/// <summary>
			/// Builds an operator token. Value holds the operator's name text, not data, and cnt is
			/// the number of operands. DataType is not assigned here.
			/// </summary>
			public EvalItem(eOperators oper, EvalFunction func, EvalFunction testFunc, string name, int cnt)
			{
				Type = EvalItem.eTypes.Operator;
				Operator = oper;
				Function = func;
				TestFunction = testFunc;
				Value = name;
				ParameterCount = cnt;
			}

			/// <summary>
			/// Builds a cast token. Operator is always Cast, and param1 and param2 are kept so they
			/// can be passed as the castParam1 and castParam2 arguments of the CastFunction
			/// delegate.
			/// </summary>
			public EvalItem(CastFunction func, CastFunction testFunc, string name, int cnt, int param1, int param2)
			{
				Type = EvalItem.eTypes.Operator;
				Operator = EvalItem.eOperators.Cast;
				CastFunction = func;
				TestCastFunction = testFunc;
				Value = name;
				ParameterCount = cnt;
				CastParam1 = param1;
				CastParam2 = param2;
			}

			/// <summary>
			/// Sets both Type and Operator to Function, so code that tests either field treats this
			/// item as a function call.
			/// </summary>
			public EvalItem(EvalFunction func, EvalFunction testFunc, string name, int cnt)
			{
				Type = EvalItem.eTypes.Function;
				Operator = EvalItem.eOperators.Function;
				Function = func;
				TestFunction = testFunc;
				Value = name;
				ParameterCount = cnt;
			}

			/// <summary>
			/// Builds a column or variable placeholder. Value is seeded with a zero of the storage
			/// type that dataType implies, so the getters work before a real value is set. For
			/// example, DT_UI2 gets ulong 0 and DT_CY gets decimal 0. A type code not listed below
			/// leaves Value null while DataType keeps that code.
			/// </summary>
			public EvalItem(EvalItem.eTypes type, string name, RuntimeWrapper.DataType dataType)
			{
				Type = type;
				VariableName = name;
				DataType = dataType;
				switch (dataType)
				{
					case RuntimeWrapper.DataType.DT_NULL:
					{
						Value = null;
						break;
					}
					case RuntimeWrapper.DataType.DT_BOOL:
					{
						Value = false;
						break;
					}
					case RuntimeWrapper.DataType.DT_I1:
					{
						// Every signed integer width is stored as long, so the code that reads
						// Value only has to handle one signed type.
						Value = (long)0;
						break;
					}
					case RuntimeWrapper.DataType.DT_I2:
					{
						Value = (long)0;
						break;
					}
					case RuntimeWrapper.DataType.DT_I4:
					{
						Value = (long)0;
						break;
					}
					case RuntimeWrapper.DataType.DT_I8:
					{
						Value = (long)0;
						break;
					}
					case RuntimeWrapper.DataType.DT_UI1:
					{
						Value = new ulong();
						break;
					}
					case RuntimeWrapper.DataType.DT_UI2:
					{
						Value = new ulong();
						break;
					}
					case RuntimeWrapper.DataType.DT_UI4:
					{
						Value = new ulong();
						break;
					}
					case RuntimeWrapper.DataType.DT_UI8:
					{
						Value = new ulong();
						break;
					}
					case RuntimeWrapper.DataType.DT_R4:
					{
						// DT_R4 is also stored as double, which matches what IsDouble and
						// GetDouble expect.
						Value = (double)0;
						break;
					}
					case RuntimeWrapper.DataType.DT_R8:
					{
						Value = (double)0;
						break;
					}
					case RuntimeWrapper.DataType.DT_NUMERIC:
					{
						Value = new decimal(0);
						break;
					}
					case RuntimeWrapper.DataType.DT_CY:
					{
						Value = new decimal(0);
						break;
					}
					case RuntimeWrapper.DataType.DT_DECIMAL:
					{
						Value = new decimal(0);
						break;
					}
					case RuntimeWrapper.DataType.DT_DATE:
					{
						Value = new DateTime();
						break;
					}
					case RuntimeWrapper.DataType.DT_DBDATE:
					{
						Value = new DateTime();
						break;
					}
					case RuntimeWrapper.DataType.DT_DBTIME:
					{
						Value = new DateTime();
						break;
					}
					case RuntimeWrapper.DataType.DT_DBTIME2:
					{
						Value = new DateTime();
						break;
					}
					case RuntimeWrapper.DataType.DT_DBTIMESTAMP:
					{
						Value = new DateTime();
						break;
					}
					case RuntimeWrapper.DataType.DT_DBTIMESTAMP2:
					{
						Value = new DateTime();
						break;
					}
					case RuntimeWrapper.DataType.DT_DBTIMESTAMPOFFSET:
					{
						Value = new DateTime();
						break;
					}
					case RuntimeWrapper.DataType.DT_FILETIME:
					{
						Value = new DateTime();
						break;
					}
					case RuntimeWrapper.DataType.DT_STR:
					case RuntimeWrapper.DataType.DT_WSTR:
					case RuntimeWrapper.DataType.DT_NTEXT:
					case RuntimeWrapper.DataType.DT_TEXT:
					{
						Value = "";
						break;
					}
					default:
					{
						break;
					}
				}
			}
			/// <summary>
			/// Infers DataType from the runtime type of obj and widens the value to its storage
			/// type. For example, a boxed int 5 becomes long 5 with DT_I4, and a float becomes a
			/// double with DT_R4. DateTime maps to DT_DBDATE and string maps to DT_TEXT. For any
			/// other runtime type, Value keeps obj and DataType is not assigned.
			/// </summary>
			public EvalItem(EvalItem.eTypes type, string name, object obj)
			{
				Type type1 = null;
				Type = type;
				VariableName = name;
				Value = obj;
				if (obj != null)
				{
					type1 = obj.GetType();
				}
				// type1 stays null when obj is null, because GetType cannot be called on a null
				// reference. The null case is therefore checked first.
				if (obj == null)
				{
					DataType = RuntimeWrapper.DataType.DT_NULL;
				}
				else if (type1 == typeof(bool))
				{
					DataType = RuntimeWrapper.DataType.DT_BOOL;
					Value = obj;
				}
				else if (type1 == typeof(sbyte))
				{
					DataType = RuntimeWrapper.DataType.DT_I1;
					Value = (long)((sbyte)obj);
				}
				else if (type1 == typeof(short))
				{
					DataType = RuntimeWrapper.DataType.DT_I2;
					Value = (long)((short)obj);
				}
				else if (type1 == typeof(int))
				{
					DataType = RuntimeWrapper.DataType.DT_I4;
					Value = (long)((int)obj);
				}
				else if (type1 == typeof(long))
				{
					DataType = RuntimeWrapper.DataType.DT_I8;
					Value = obj;
				}
				else if (type1 == typeof(byte))
				{
					DataType = RuntimeWrapper.DataType.DT_UI1;
					Value = (ulong)((byte)obj);
				}
				else if (type1 == typeof(ushort))
				{
					DataType = RuntimeWrapper.DataType.DT_UI2;
					Value = (ulong)((ushort)obj);
				}
				else if (type1 == typeof(uint))
				{
					DataType = RuntimeWrapper.DataType.DT_UI4;
					Value = (ulong)((uint)obj);
				}
				else if (type1 == typeof(ulong))
				{
					DataType = RuntimeWrapper.DataType.DT_UI8;
					Value = obj;
				}
				else if (type1 == typeof(decimal))
				{
					DataType = RuntimeWrapper.DataType.DT_DECIMAL;
					Value = obj;
				}
				else if (type1 == typeof(float))
				{
					DataType = RuntimeWrapper.DataType.DT_R4;
					Value = (double)((float)obj);
				}
				else if (type1 == typeof(double))
				{
					DataType = RuntimeWrapper.DataType.DT_R8;
					Value = obj;
				}
				else if (type1 == typeof(DateTime))
				{
					DataType = RuntimeWrapper.DataType.DT_DBDATE;
					Value = obj;
				}
				else if (type1 == typeof(string))
				{
					DataType = RuntimeWrapper.DataType.DT_TEXT;
					Value = obj;
				}
			}

			public bool IsBoolean()
			{
				return DataType == RuntimeWrapper.DataType.DT_BOOL;
			}

			public bool IsDateTime()
			{
				return (DataType == RuntimeWrapper.DataType.DT_DATE || DataType == RuntimeWrapper.DataType.DT_DBDATE ||
					DataType == RuntimeWrapper.DataType.DT_DBTIME || DataType == RuntimeWrapper.DataType.DT_DBTIME2 ||
					DataType == RuntimeWrapper.DataType.DT_DBTIMESTAMP || DataType == RuntimeWrapper.DataType.DT_DBTIMESTAMP2 ||
					DataType == RuntimeWrapper.DataType.DT_DBTIMESTAMPOFFSET || DataType == RuntimeWrapper.DataType.DT_FILETIME);
			}

			/// <summary>
			/// Converts by DataType family, in the order long, ulong, double, decimal. Strings,
			/// booleans, dates and nulls give 0 rather than an error. For example, DT_R8 2.5 gives
			/// 2.5m. The double-to-decimal cast throws OverflowException for NaN, infinity or a
			/// magnitude beyond decimal's range.
			/// </summary>
			public decimal GetDecimal()
			{
				if (IsLong())
				{
					return (long)Value;
				}
				else if (IsULong())
				{
					return (ulong)Value;
				}
				else if (IsDouble())
				{
					return (decimal)((double)Value);
				}
				else if (IsDecimal())
				{
					return (decimal)Value;
				}

				// otherwise, we are returning 0.
				return new decimal(0);
			}

			/// <summary>
			/// Uses the same family order as GetDecimal. Converting from decimal or from a large
			/// long or ulong can lose precision in the double result, and non-numeric items give 0.
			/// </summary>
			public double GetDouble()
			{
				if (IsLong())
				{
					return (long)Value;
				}
				else if (IsULong())
				{
					return (ulong)Value;
				}
				else if (IsDouble())
				{
					return (double)Value;
				}
				else if (IsDecimal())
				{
					return (double)((decimal)Value);
				}
				return (double)0;
			}

			/// <summary>
			/// Double and decimal values are truncated toward zero, so 3.9 gives 3 and -3.9 gives
			/// -3. A decimal outside long's range makes the cast throw OverflowException.
			/// </summary>
			public long GetLong()
			{
				if (IsLong())
					return (long)Value;

				if (IsULong())
					return (long)((ulong)Value);

				if (IsDouble())
					return (long)((double)Value);

				if (IsDecimal())
					return (long)((decimal)Value);

				return (long)0;
			}

			/// <summary>
			/// Checks the ulong family first, so an unsigned value is returned without conversion.
			/// In the default unchecked context, a negative long is reinterpreted, so -1 becomes
			/// 18446744073709551615.
			/// </summary>
			public ulong GetULong()
			{
				if (IsULong())
					return (ulong)Value;

				if (IsLong())
					return (ulong)((long)Value);

				if (IsDouble())
					return (ulong)((double)Value);

				if (IsDecimal())
					return (ulong)((decimal)Value);

				return (ulong)0;
			}

			/// <summary>
			/// DT_CY counts as decimal here, which matches the constructor that seeds it with
			/// decimal 0.
			/// </summary>
			public bool IsDecimal()
			{
				return DataType == RuntimeWrapper.DataType.DT_NUMERIC || DataType == RuntimeWrapper.DataType.DT_DECIMAL || DataType == RuntimeWrapper.DataType.DT_CY;
			}

			public bool IsDouble()
			{
				return DataType == RuntimeWrapper.DataType.DT_R4 || DataType == RuntimeWrapper.DataType.DT_R8;
			}

			public bool IsLong()
			{
				return DataType == RuntimeWrapper.DataType.DT_I1 || DataType == RuntimeWrapper.DataType.DT_I2 || DataType == RuntimeWrapper.DataType.DT_I4 || DataType == RuntimeWrapper.DataType.DT_I8;
			}

			public bool IsNull()
			{
				return DataType == RuntimeWrapper.DataType.DT_NULL;
			}

			/// <summary>
			/// True only for the four numeric storage families. Booleans, strings, dates and nulls
			/// are not numeric, even though the getters return 0 for them.
			/// </summary>
			public bool IsNumeric()
			{
				return (IsLong() || IsULong() || IsDouble() || IsDecimal());
			}

			public bool IsString()
			{
				return DataType == RuntimeWrapper.DataType.DT_STR || DataType == RuntimeWrapper.DataType.DT_NTEXT || DataType == RuntimeWrapper.DataType.DT_WSTR || DataType == RuntimeWrapper.DataType.DT_TEXT;
			}

			public bool IsULong()
			{
				return DataType == RuntimeWrapper.DataType.DT_UI1 || DataType == RuntimeWrapper.DataType.DT_UI2 || DataType == RuntimeWrapper.DataType.DT_UI4 || DataType == RuntimeWrapper.DataType.DT_UI8;
			}

			/// <summary>
			/// Unboxes value to the storage type of the current DataType. Because an unbox needs
			/// the exact boxed type, a boxed int passed for DT_I4 throws InvalidCastException.
			/// DT_NULL discards the argument, and a DataType outside the listed cases returns
			/// without touching Value.
			/// </summary>
			public void SetValue(object value)
			{
				switch (DataType)
				{
					case RuntimeWrapper.DataType.DT_NULL:
					{
						Value = null;
						break;
					}
					case RuntimeWrapper.DataType.DT_I1:
					case RuntimeWrapper.DataType.DT_I2:
					case RuntimeWrapper.DataType.DT_I4:
					case RuntimeWrapper.DataType.DT_I8:
					{
						Value = (long)value;
						break;
					}
					case RuntimeWrapper.DataType.DT_UI1:
					case RuntimeWrapper.DataType.DT_UI2:
					case RuntimeWrapper.DataType.DT_UI4:
					case RuntimeWrapper.DataType.DT_UI8:
					{
						Value = (ulong)value;
						break;
					}
					case RuntimeWrapper.DataType.DT_R4:
					case RuntimeWrapper.DataType.DT_R8:
					{
						Value = (double)value;
						break;
					}
					case RuntimeWrapper.DataType.DT_NUMERIC:
					case RuntimeWrapper.DataType.DT_DECIMAL:
					case RuntimeWrapper.DataType.DT_CY:
					{
						Value = (decimal)value;
						break;
					}
					case RuntimeWrapper.DataType.DT_BOOL:
					{
						Value = (bool)value;
						break;
					}
					case RuntimeWrapper.DataType.DT_DATE:
					case RuntimeWrapper.DataType.DT_DBDATE:
					case RuntimeWrapper.DataType.DT_DBTIME:
					case RuntimeWrapper.DataType.DT_DBTIME2:
					case RuntimeWrapper.DataType.DT_DBTIMESTAMP:
					case RuntimeWrapper.DataType.DT_DBTIMESTAMP2:
					case RuntimeWrapper.DataType.DT_DBTIMESTAMPOFFSET:
					case RuntimeWrapper.DataType.DT_FILETIME:
					{
						Value = (DateTime)value;
						break;
					}
					case RuntimeWrapper.DataType.DT_STR:
					case RuntimeWrapper.DataType.DT_WSTR:
					case RuntimeWrapper.DataType.DT_NTEXT:
					case RuntimeWrapper.DataType.DT_TEXT:
					{
						Value = (string)value;
						break;
					}
					default:
					{
						return;
					}
				}
			}

			/// <summary>
			/// DataType is set before the inner call so that the switch uses the new type. A null
			/// value forces DT_NULL, so the switch stores null instead of unboxing null into a
			/// value type, which would throw NullReferenceException.
			/// </summary>
			public void SetValue(object value, RuntimeWrapper.DataType dataType)
			{
				if (value == null)
					DataType = RuntimeWrapper.DataType.DT_NULL;
				else
					DataType = dataType;

				SetValue(value);
			}

			public EvalItem.eTypes Type;

			public EvalItem.eOperators Operator;

			public RuntimeWrapper.DataType DataType;

			/// <summary>
			/// For value items this holds the data in its storage type. For operator, function and
			/// cast tokens it holds the token's name string.
			/// </summary>
			public object Value;

			public EvalFunction Function;

			public EvalFunction TestFunction;

			/// <summary>
			/// Number of operands or arguments the token consumes. EvalFunction accepts up to four,
			/// so this says how many of them are meaningful.
			/// </summary>
			public int ParameterCount;

			public string VariableName;

			public CastFunction CastFunction;

			public CastFunction TestCastFunction;

			public int CastParam1;

			public int CastParam2;

			/// <summary>
			/// No constructor here assigns CodePage, so a newly built item has 0.
			/// </summary>
			public int CodePage;

			/// <summary>
			/// Includes LeftParenthesis, RightParenthesis and Comma, which are grouping and
			/// separator markers rather than operations, and Function for function-call tokens.
			/// </summary>
			public enum eOperators
			{
				Ternary,
				LogicalOr,
				LogicalAnd,
				BitwiseOr,
				BitwiseExclusiveOr,
				BitwiseAnd,
				Equal,
				NotEqual,
				Greater,
				GreaterEqual,
				Less,
				LessEqual,
				Plus,
				Minus,
				Multiply,
				Divide,
				Modulus,
				LogicalNot,
				BitwiseNot,
				Negative,
				Cast,
				LeftParenthesis,
				RightParenthesis,
				Comma,
				Function
			}

			public enum eTypes
			{
				Operator,
				Function,
				Constant,
				Column,
				Variable
			}
		}
		/// <summary>
		/// ToString returns DisplayName, so anything that formats an ExElement as text shows its
		/// display name rather than Element.
		/// </summary>
		public struct ExElement
		{
			public eExType Type;

			public string DisplayName;

			public string Element;

			public string HelpText;

			/// <summary>
			/// HelpText is set to an empty string rather than left null, so readers of HelpText
			/// never see null from this constructor.
			/// </summary>
			public ExElement(MDExpressionEvaluator.eExType type_, string displayName_, string element_)
			{
				Type = type_;
				DisplayName = displayName_;
				Element = element_;
				HelpText = "";
			}

			public ExElement(eExType type_, string displayName_, string element_, string helpText_)
			{
				Type = type_;
				DisplayName = displayName_;
				Element = element_;
				HelpText = helpText_;
			}

			public override string ToString()
			{
				return DisplayName;
			}
		}
		/// <summary>
		/// Invalid provides a value for date-part text that matches no known part.
		/// </summary>
		private enum eDatePart
		{
			Year,
			Quarter,
			Month,
			DayOfYear,
			Day,
			Week,
			WeekDay,
			Hour,
			Minute,
			Second,
			Millisecond,
			Invalid
		}
		public enum eExType
		{
			Operators,
			Functions,
			Other
		}
		private struct DatePartSearch
		{
			public string Str;
			public eDatePart DatePart;

			public DatePartSearch(string str, eDatePart part)
			{
				Str = str;
				DatePart = part;
			}
		}
		/// <summary>
		/// Compares a record's Str with a plain string, ignoring case. The first argument must be a
		/// DatePartSearch and the second a string, otherwise the casts throw InvalidCastException.
		/// This suits a search that passes the array element first and the sought string second,
		/// and such a search needs the array sorted by Str in the same case-insensitive order.
		/// </summary>
		private class DatePartSearchComparer : IComparer
		{
			public int Compare(object rec1, object datePart)
			{
				return string.Compare(((DatePartSearch)rec1).Str, (string)datePart, true);
			}
		}
		/// <summary>
		/// The cast delegate receives the operand plus the two integers stored in CastParam1 and
		/// CastParam2.
		/// </summary>
		public delegate EvalItem CastFunction(EvalItem param1, int castParam1, int castParam2);
		public delegate EvalItem EvalFunction(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4);
		private enum eStackOperations
		{
			PushToTemp,
			MoveAndRetry,
			DeleteFromTemp,
			MoveAndDelete,
			IgnoreToken,
			Error
		}
		/// <summary>
		/// Holds the text of a cast with its evaluation and test delegates. The fields match the
		/// EvalItem cast-token constructor, apart from the two cast parameters.
		/// </summary>
		protected struct CastRec
		{
			public string CastStr;

			public CastFunction Function;

			public CastFunction TestFunction;

			public int ParameterCount;

			public CastRec(string str, CastFunction fun, CastFunction testFun, int cnt)
			{
				CastStr = str;
				Function = fun;
				TestFunction = testFun;
				ParameterCount = cnt;
			}
		}

		/// <summary>
		/// Holds the text of an operator, its kind, its delegates and its operand count, which
		/// correspond to the arguments of the EvalItem operator-token constructor.
		/// </summary>
		protected struct OperatorRec
		{
			public string OperatorStr;

			public EvalItem.eOperators Operator;

			public EvalFunction Function;

			public EvalFunction TestFunction;

			public int ParameterCount;

			public OperatorRec(string str, EvalItem.eOperators op, EvalFunction fun, EvalFunction testFun, int cnt)
			{
				OperatorStr = str;
				Operator = op;
				Function = fun;
				TestFunction = testFun;
				ParameterCount = cnt;
			}
		}

		protected struct FunctionRec
		{
			public string FunctionStr;

			public EvalFunction Function;

			public EvalFunction TestFunction;

			public int ParameterCount;

			public FunctionRec(string str, EvalFunction fun, EvalFunction testFun, int cnt)
			{
				FunctionStr = str;
				Function = fun;
				TestFunction = testFun;
				ParameterCount = cnt;
			}
		}

		/// <summary>
		/// Flags, so token kinds can be combined and tested with bit masks.
		/// </summary>
		[Flags]
		private enum eTokenTypes
		{
			BeginningOfExpression = 0x0001,
			EndOfExpression = 0x0002,
			Column = 0x0004,
			Variable = 0x0008,
			Constant = 0x0010,
			/// <summary>
			/// Value is the union of Constant, Variable and Column (0x0010 | 0x0008 | 0x0004 =
			/// 0x001C), so a single test such as (t &amp; Value) != 0 matches any of the three
			/// operand kinds.
			/// </summary>
			Value = Constant | Variable | Column,
			Operator = 0x0020,
			UnaryOperator = 0x0040,
			Cast = 0x0080,
			Function = 0x0100,
			LeftParenthesis = 0x0200,
			Comma = 0x0400,
			RightParenthesis = 0x0800
		}
	}

	/// <summary>
	/// Describes a field by its name, its DataType code and an integer size.
	/// </summary>
	public struct FieldColumns
	{
		public string FieldName;
		public RuntimeWrapper.DataType DataType;
		public int Size;

		public FieldColumns(string fieldName_, RuntimeWrapper.DataType dataType_, int size_)
		{
			FieldName = fieldName_;
			DataType = dataType_;
			Size = size_;
		}
	}
}
