/*
 * Declares the helper types of an expression evaluator. Flag and action enums steer parsing.
 * Delegate signatures describe operator, function and cast implementations. Lookup records pair a
 * token's text with its implementation and parameter count. EvalItem is the cell that holds either
 * a typed operand value or a parsed operator, function or cast. Operand values are tagged with the
 * DTS wrapper DataType and stored widened to long, ulong, double, Decimal, DateTime or string. The
 * Is* checks and Get* accessors pick the conversion from that tag, and SetValue casts by it, so
 * tag and stored CLR type must agree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace QuadeVik
{
	/// <summary>
	/// Expression Evaluation Class - part of the mdMatchUP application
	/// </summary>
	public partial class MDExpressionEvaluator
	{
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
		/// Each member is a single bit, so a set of allowed token kinds can be combined with | and
		/// tested with &amp;; Value is 0x10 | 0x4 | 0x8 = 0x1C and matches a constant, a column or
		/// a variable.
		/// </summary>
		[Flags ()]
		private enum eTokenTypes
		{
			BeginningOfExpression = 0x1,
			EndOfExpression = 0x2,
			Column = 0x4,
			Variable = 0x8,
			Constant = 0x10,
			Operator = 0x20,
			UnaryOperator = 0x40,
			Cast = 0x80,
			Function = 0x100,
			LeftParenthesis = 0x200,
			Comma = 0x400,
			RightParenthesis = 0x800,
			Value = Constant | Column | Variable
		}

		/// <summary>
		/// The signature always has four operand slots; the ParameterCount kept beside each
		/// delegate in the records and in EvalItem tells how many of them a token takes.
		/// </summary>
		public delegate EvalItem EvalFunction (EvalItem param1,EvalItem param2,EvalItem param3,EvalItem param4);
		/// <summary>
		/// Takes the value to convert plus two integer cast arguments, which EvalItem keeps as
		/// CastParam1 and CastParam2.
		/// </summary>
		public delegate EvalItem CastFunction (EvalItem param1,int castParam1,int castParam2);

		/// <summary>
		/// Pairs a name with an EvalItem; because EvalItem is a class, changing fields of Value is
		/// seen by every holder of the same item.
		/// </summary>
		public class VariableRec
		{
			public string Name = "";
			public EvalItem Value;

			public VariableRec (string name,EvalItem value)
			{
				Name = name;
				Value = value;
			}
		}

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

		/// <summary>
		/// Lookup row for a cast keyword: its text, the implementation, a second delegate of the
		/// same shape kept as TestFunction, and the number of cast parameters, the same pieces the
		/// EvalItem cast constructor takes.
		/// </summary>
		protected struct CastRec
		{
			public string CastStr;
			public CastFunction Function;
			public CastFunction TestFunction;
			public int ParameterCount;

			public CastRec (string str,CastFunction fun,CastFunction testFun,int cnt)
			{
				CastStr = str;
				Function = fun;
				TestFunction = testFun;
				ParameterCount = cnt;
			}
		}

		/// <summary>
		/// Lookup row for an operator: its text, its eOperators code, the implementation, a
		/// same-shaped TestFunction and its operand count, matching the EvalItem operator
		/// constructor.
		/// </summary>
		protected struct OperatorRec
		{
			public string OperatorStr;
			public EvalItem.eOperators Operator;
			public EvalFunction Function;
			public EvalFunction TestFunction;
			public int ParameterCount;

			public OperatorRec (string str,EvalItem.eOperators op,EvalFunction fun,EvalFunction testFun,int cnt)
			{
				OperatorStr = str;
				Operator = op;
				Function = fun;
				TestFunction = testFun;
				ParameterCount = cnt;
			}
		}

		/// <summary>
		/// Lookup row for a named function, matching the arguments of the EvalItem function
		/// constructor.
		/// </summary>
		protected struct FunctionRec
		{
			public string FunctionStr;
			public EvalFunction Function;
			public EvalFunction TestFunction;
			public int ParameterCount;

			public FunctionRec (string str,EvalFunction fun,EvalFunction testFun,int cnt)
			{
				FunctionStr = str;
				Function = fun;
				TestFunction = testFun;
				ParameterCount = cnt;
			} //End Constructor
		} //End FunctionRec

		/// <summary>
		/// Maps one spelling of a date part to its eDatePart code.
		/// </summary>
		private struct DatePartSearch
		{
			public string Str;
			public eDatePart DatePart;

			public DatePartSearch (string str,eDatePart part)
			{
				Str = str;
				DatePart = part;
			} //End Constructor
		} //End DatePartSearch

		private class DatePartSearchComparer : IComparer
		{
			#region IComparer Members

			/// <summary>
			/// The first argument is cast to DatePartSearch and the second to string, so callers
			/// must pass them in that order; the comparison ignores case, so a list searched with
			/// it must be sorted case-insensitively by Str.
			/// </summary>
			public Int32 Compare (Object rec1,Object datePart)
			{
				return String.Compare (((DatePartSearch)rec1).Str,(String)datePart,true);
			} //End Compare

			#endregion
		} //End DatePartSearchComparer
        /// <summary>
        /// Describes one entry for display; ToString returns DisplayName, so a list that shows
        /// items through ToString shows that name.
        /// </summary>
        public struct ExElement
        {
            public eExType          Type;
            public String           DisplayName;
            public String           Element;
            public String           HelpText;

            /// <summary>
            /// HelpText becomes an empty string, not null, so readers need no null check.
            /// </summary>
            public ExElement( eExType type_, String displayName_, String element_ )
            {
                Type = type_;
                DisplayName = displayName_;
                Element = element_;
                HelpText = "";
            } //End Constructor


            public ExElement( eExType type_, String displayName_, String element_, String helpText_ )
            {
                Type = type_;
                DisplayName = displayName_;
                Element = element_;
                HelpText = helpText_;
            } //End Constructor

            public override string ToString()
            {
                return DisplayName;
            } //End ToString
        } //End struct ExElement
        public enum eExType
        {
            Operators,
            Functions,
            Other
        } //End enum eExType


		/// <summary>
		/// One class serves both operands and parsed tokens; Type tells which, and only the fields
		/// set by the matching constructor are meaningful.
		/// </summary>
		public class EvalItem
		{
			public enum eTypes
			{
				Operator,
				Function,
				Constant,
				Column,
				Variable
			}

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

			public eTypes Type;
			public eOperators Operator;
			/// <summary>
			/// Decides which CLR type Value holds: long for the signed kinds, ulong for the
			/// unsigned, double for R4/R8, Decimal for decimal, numeric and currency, DateTime for
			/// the date and time kinds, string for the text kinds, null for DT_NULL.
			/// </summary>
			public DataType DataType;
			public object Value;
			public EvalFunction Function;
			public EvalFunction TestFunction;
			public Int32 ParameterCount;
			public String VariableName;
			public CastFunction CastFunction;
			public CastFunction TestCastFunction;
			public Int32 CastParam1;
			public Int32 CastParam2;
			public Int32 CodePage;

			/// <summary>
			/// A null constant: DataType DT_NULL and Value null, so IsNull is true.
			/// </summary>
			public EvalItem ()
			{
				Type = eTypes.Constant;
				Value = null;
				DataType = DataType.DT_NULL;
			}

			public EvalItem (bool boolVal,DataType type)
			{
				Type = eTypes.Constant;
				Value = boolVal;
				DataType = type;
			}

			/// <summary>
			/// The caller picks the DataType; it must be a signed integer kind so that IsLong holds
			/// and GetLong can unbox the stored long.
			/// </summary>
			public EvalItem (long intVal,DataType type)
			{
				Type = eTypes.Constant;
				Value = intVal;
				DataType = type;
			}

			public EvalItem (ulong uintVal,DataType type)
			{
				Type = eTypes.Constant;
				Value = uintVal;
				DataType = type;
			}

			public EvalItem (double dblVal,DataType type)
			{
				Type = eTypes.Constant;
				Value = dblVal;
				DataType = type;
			}

			public EvalItem (Decimal decVal,DataType type)
			{
				Type = eTypes.Constant;
				Value = decVal;
				DataType = type;
			}

			public EvalItem (String strVal,DataType type)
			{
				Type = eTypes.Constant;
				Value = strVal;
				DataType = type;
			}

			public EvalItem (DateTime dtVal,DataType type)
			{
				Type = eTypes.Constant;
				Value = dtVal;
				DataType = type;
			}

			/// <summary>
			/// Operator token: Value holds the operator's text rather than data.
			/// </summary>
			public EvalItem (eOperators oper,EvalFunction func,EvalFunction testFunc,String name,Int32 cnt)
			{
				Type = eTypes.Operator;
				Operator = oper;
				Function = func;
				TestFunction = testFunc;
				Value = name;
				ParameterCount = cnt;
			}

			/// <summary>
			/// Cast token: Operator is fixed to Cast and the two integer arguments are stored for
			/// the CastFunction call.
			/// </summary>
			public EvalItem (CastFunction func,CastFunction testFunc,String name,Int32 cnt,Int32 param1,Int32 param2)
			{
				Type = eTypes.Operator;
				Operator = eOperators.Cast;
				CastFunction = func;
				TestCastFunction = testFunc;
				Value = name;
				ParameterCount = cnt;
				CastParam1 = param1;
				CastParam2 = param2;
			}

			/// <summary>
			/// Function token: it carries both Type Function and Operator Function.
			/// </summary>
			public EvalItem (EvalFunction func,EvalFunction testFunc,String name,Int32 cnt)
			{
				Type = eTypes.Function;
				Operator = eOperators.Function;
				Function = func;
				TestFunction = testFunc;
				Value = name;
				ParameterCount = cnt;
			}

			/// <summary>
			/// Column or variable placeholder of known type, seeded with a typed zero: DT_I4 gives
			/// (long)0, DT_R4 gives (double)0, a string kind gives "". Unlisted types leave Value
			/// null while DataType keeps the given tag.
			/// </summary>
			public EvalItem (eTypes type,String name,DataType dataType)
			{
				Type = type;
				VariableName = name;
				DataType = dataType;
				switch (dataType)
				{
					case DataType.DT_NULL:
						Value = null;
						return;
					case DataType.DT_BOOL:
						Value = false;
						return;
					case DataType.DT_I1:
					case DataType.DT_I2:
					case DataType.DT_I4:
					case DataType.DT_I8:
						Value = (long)0;
						return;
					case DataType.DT_UI1:
					case DataType.DT_UI2:
					case DataType.DT_UI4:
					case DataType.DT_UI8:
						Value = (ulong)0;
						return;
					case DataType.DT_R4:
					case DataType.DT_R8:
						Value = (double)0;
						return;
					case DataType.DT_DECIMAL:
					case DataType.DT_NUMERIC:
					case DataType.DT_CY:
						Value = (Decimal)0;
						return;
					case DataType.DT_DATE:
					case DataType.DT_DBTIME:
					case DataType.DT_DBTIMESTAMP:
					case DataType.DT_DBTIME2:
					case DataType.DT_DBTIMESTAMPOFFSET:
					case DataType.DT_DBDATE:
					case DataType.DT_DBTIMESTAMP2:
					case DataType.DT_FILETIME:
						Value = new DateTime ();
						return;
					case DataType.DT_WSTR:
					case DataType.DT_STR:
					case DataType.DT_NTEXT:
					case DataType.DT_TEXT:
						Value = "";
						return;
					default:
						return;
				}
			}

			/// <summary>
			/// Infers the tag from the runtime type and widens the value: a boxed int 5 becomes
			/// DT_I4 with Value 5L, and a float becomes DT_R4 holding a double. DateTime maps to
			/// DT_DBDATE and string to DT_NTEXT. Any other type keeps obj as Value and leaves
			/// DataType at its field default.
			/// </summary>
			public EvalItem (eTypes type,String name,object obj)
			{
				Type = type;
				VariableName = name;
				Value = obj;
				if (obj == null)
				{
					DataType = DataType.DT_NULL;
					return;
				}

				Type t = obj.GetType ();
				if (t == typeof (bool))
				{
					DataType = DataType.DT_BOOL;
					Value = obj;
					return;
				}

				if (t == typeof (sbyte))
				{
					DataType = DataType.DT_I1;
					Value = Convert.ToInt64 (obj);
					return;
				}

				if (t == typeof (short))
				{
					DataType = DataType.DT_I2;
					Value = Convert.ToInt64 (obj);
					return;
				}

				if (t == typeof (int))
				{
					DataType = DataType.DT_I4;
					Value = Convert.ToInt64 (obj);
					return;
				}

				if (t == typeof (long))
				{
					DataType = DataType.DT_I8;
					Value = obj;
					return;
				}

				if (t == typeof (byte))
				{
					DataType = DataType.DT_UI1;
					Value = Convert.ToUInt64 (obj);
					return;
				}

				if (t == typeof (ushort))
				{
					DataType = DataType.DT_UI2;
					Value = Convert.ToUInt64 (obj);
					return;
				}

				if (t == typeof (uint))
				{
					DataType = DataType.DT_UI4;
					Value = Convert.ToUInt64 (obj);
					return;
				}

				if (t == typeof (ulong))
				{
					DataType = DataType.DT_UI8;
					Value = Convert.ToUInt64 (obj);
					return;
				}

				if (t == typeof (Decimal))
				{
					DataType = DataType.DT_DECIMAL;
					Value = obj;
					return;
				}

				if (t == typeof (float))
				{
					DataType = DataType.DT_R4;
					Value = Convert.ToDouble (obj);
					return;
				}

				if (t == typeof (double))
				{
					DataType = DataType.DT_R8;
					Value = obj;
					return;
				}

				if (t == typeof (DateTime))
				{
					DataType = DataType.DT_DBDATE;
					Value = obj;
					return;
				}

				if (t == typeof (String))
				{
					DataType = DataType.DT_NTEXT;
					Value = obj;
					return;
				}
			}

			/// <summary>
			/// Booleans, dates and strings are not numeric here.
			/// </summary>
			public Boolean IsNumeric ()
			{
				return IsLong () || IsULong () || IsDouble () || IsDecimal ();
			}

			public Boolean IsNull ()
			{
				return DataType == DataType.DT_NULL;
			}

			public Boolean IsBoolean ()
			{
				return DataType == DataType.DT_BOOL;
			}

			public Boolean IsLong ()
			{
				return DataType == DataType.DT_I1 || DataType == DataType.DT_I2 || DataType == DataType.DT_I4 || DataType == DataType.DT_I8;
			}

			public Boolean IsULong ()
			{
				return DataType == DataType.DT_UI1 || DataType == DataType.DT_UI2 || DataType == DataType.DT_UI4 || DataType == DataType.DT_UI8;
			}

			public Boolean IsDouble ()
			{
				return DataType == DataType.DT_R4 || DataType == DataType.DT_R8;
			}

			public Boolean IsDecimal ()
			{
				return DataType == DataType.DT_DECIMAL || DataType == DataType.DT_NUMERIC || DataType == DataType.DT_CY;
			}

			public Boolean IsDateTime ()
			{
				return DataType == DataType.DT_DATE || DataType == DataType.DT_DBDATE || DataType == DataType.DT_DBTIME || DataType == DataType.DT_DBTIME2 || DataType == DataType.DT_DBTIMESTAMP || DataType == DataType.DT_DBTIMESTAMP2 || DataType == DataType.DT_DBTIMESTAMPOFFSET || DataType == DataType.DT_FILETIME;
			}

			public Boolean IsString ()
			{
				return DataType == DataType.DT_WSTR || DataType == DataType.DT_STR || DataType == DataType.DT_NTEXT || DataType == DataType.DT_TEXT;
			}

			/// <summary>
			/// Unboxes by family and converts with explicit casts; double and Decimal truncate
			/// toward zero, so 3.9 gives 3. A Decimal outside the long range throws
			/// OverflowException. Null, bool, date and string items give 0.
			/// </summary>
			public Int64 GetLong ()
			{
				if (IsLong ())
				{
					return (long)Value;
				}

				if (IsULong ())
				{
					return (long)(ulong)Value;
				}

				if (IsDouble ())
				{
					return (long)(double)Value;
				}

				if (IsDecimal ())
				{
					return (long)(Decimal)Value;
				}

				return 0;
			}

			/// <summary>
			/// A negative long is reinterpreted, so -1 gives 18446744073709551615 in an unchecked
			/// context. Non-numeric items give 0.
			/// </summary>
			public UInt64 GetULong ()
			{
				if (IsULong ())
				{
					return (ulong)Value;
				}

				if (IsLong ())
				{
					return (ulong)(long)Value;
				}

				if (IsDouble ())
				{
					return (ulong)(double)Value;
				}

				if (IsDecimal ())
				{
					return (ulong)(Decimal)Value;
				}

				return 0;
			}

			/// <summary>
			/// Converting a double throws OverflowException for NaN, infinity or magnitudes beyond
			/// Decimal's range; non-numeric items give 0.
			/// </summary>
			public Decimal GetDecimal ()
			{
				if (IsLong ())
				{
					return (decimal)(long)Value;
				}

				if (IsULong ())
				{
					return (decimal)(ulong)Value;
				}

				if (IsDouble ())
				{
					return (decimal)(double)(double)Value;;
				}

				if (IsDecimal ())
				{
					return (Decimal)Value;
				}

				return 0;
			}

			/// <summary>
			/// Large long, ulong or Decimal values can lose precision as double; non-numeric items
			/// give 0.
			/// </summary>
			public Double GetDouble ()
			{
				if (IsLong ())
				{
					return (long)Value;
				}

				if (IsULong ())
				{
					return (ulong)Value;
				}

				if (IsDouble ())
				{
					return (double)Value;
				}

				if (IsDecimal ())
				{
					return (double)(double)(Decimal)Value;
				}

				return 0;
			}

			/// <summary>
			/// A null value forces DT_NULL whatever type is requested, so the item then reports
			/// IsNull.
			/// </summary>
			public void SetValue (object value,DataType dataType)
			{
				if (value == null)
				{
					DataType = DataType.DT_NULL;
				}
				else
				{
					DataType = dataType;
				}

				SetValue (value);
			}

			/// <summary>
			/// Casts by the current DataType, so the boxed object must already be the widened CLR
			/// type: for DT_I4 a boxed long works and a boxed int throws InvalidCastException. For
			/// tags not listed, Value is left unchanged.
			/// </summary>
			public void SetValue (object value)
			{
				switch (DataType)
				{
					case DataType.DT_NULL:
						Value = null;
						return;
					case DataType.DT_BOOL:
						Value = (bool)value;
						return;
					case DataType.DT_I1:
					case DataType.DT_I2:
					case DataType.DT_I4:
					case DataType.DT_I8:
						Value = (long)value;
						return;
					case DataType.DT_UI1:
					case DataType.DT_UI2:
					case DataType.DT_UI4:
					case DataType.DT_UI8:
						Value = (ulong)value;
						return;
					case DataType.DT_R4:
					case DataType.DT_R8:
						Value = (double)value;
						return;
					case DataType.DT_DECIMAL:
					case DataType.DT_NUMERIC:
					case DataType.DT_CY:
						Value = (Decimal)value;
						return;
					case DataType.DT_DATE:
					case DataType.DT_DBTIME:
					case DataType.DT_DBTIMESTAMP:
					case DataType.DT_DBTIME2:
					case DataType.DT_DBTIMESTAMPOFFSET:
					case DataType.DT_DBDATE:
					case DataType.DT_DBTIMESTAMP2:
					case DataType.DT_FILETIME:
						Value = (DateTime)value;
						return;
					case DataType.DT_WSTR:
					case DataType.DT_STR:
					case DataType.DT_NTEXT:
					case DataType.DT_TEXT:
						Value = (String)value;
						return;
					default:
						return;
				}
			}
		} //End Class EvalItem
	} //End Class MDExpressionEvaluator
} //End Namespace QuadeVik
