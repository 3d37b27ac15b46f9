/*
 * Checks the argument types of the expression language's built-in functions and manages the
 * columns and variables an expression refers to. Each Test method gets its arguments in reverse
 * order, returns a bare EvalItem when a checked argument is null, throws on a type mismatch, and
 * otherwise returns an item whose data type is the function's result type. Columns and variables
 * are first registered into ColumnValues and VariableValues, then ParseExpression fills EvalStack,
 * and OptimizeColumnAndVariableLists removes every registered entry the stack does not reference.
 * After that, per-row values are pushed in by name or read from a pipeline buffer, and every
 * lookup matches names without regard to case.
 */
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        #region Type Checks

        /// <summary>
        /// As in every Test method here, the arguments arrive reversed: param1 is the last argument
        /// of LEFT (the numeric one) and param2 the first (the string), and param3 and param4 are
        /// ignored. The method computes no text; it returns an empty string typed DT_WSTR so the
        /// caller learns the result type.
        /// </summary>
        private static EvalItem TestLeft(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // Nulls are tested before types, so a null argument never raises a type error and
            // instead makes the whole call yield a bare EvalItem.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            // The message names the arguments in source order, while the test reads them reversed:
            // param2 is the string and param1 the number.
            if (!param2.IsString() || !param1.IsNumeric())
            {
                throw (new Exception("Type error: LEFT(<stringExp>, <numericExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// The DT_I4 result carries a long 0, the same width SetColumnValue uses for DT_I4 column
        /// values.
        /// </summary>
        private static EvalItem TestLen(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsString())
            {
                throw (new Exception("Type error: LEN(<stringExp>)"));
            }

            return new EvalItem(0L, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
        }

        /// <summary>
        /// Only the type is checked, so a numeric argument of any value passes here, negative or
        /// zero included, and the result is always typed DT_R8.
        /// </summary>
        private static EvalItem TestLn(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
            {
                throw (new Exception("Type error: LN(<numericExp>)"));
            }

            return new EvalItem(0d, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
        }

        /// <summary>
        /// Same shape as TestLn: any numeric argument passes and the result is typed DT_R8 with a
        /// double 0.
        /// </summary>
        private static EvalItem TestLog(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
            {
                throw (new Exception("Type error: LOG(<numericExp>)"));
            }

            return new EvalItem(0d, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
        }

        private static EvalItem TestLower(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsString())
            {
                throw (new Exception("Type error: LOWER(<stringExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        private static EvalItem TestLTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsString())
            {
                throw (new Exception("Type error: LTRIM(<stringExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// Accepts only an argument for which IsDateTime holds and types the result DT_I4, carried
        /// as a long.
        /// </summary>
        private static EvalItem TestMonth(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsDateTime())
            {
                throw (new Exception("Type error: MONTH(<dateTimeExp>)"));
            }

            return new EvalItem(0L, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
        }

        /// <summary>
        /// Ignores all four arguments and always returns a bare EvalItem, the same value the other
        /// checks return for a null argument.
        /// </summary>
        private static EvalItem TestNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return new EvalItem();
        }

        /// <summary>
        /// Both arguments must be numeric, and the result is DT_R8 even for integer inputs, so
        /// POWER(2, 3) is typed DT_R8, not DT_I4.
        /// </summary>
        private static EvalItem TestPower(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            if (!param2.IsNumeric() || !param1.IsNumeric())
            {
                throw (new Exception("Type error: POWER(<numericExp>, <numericExp>)"));
            }

            return new EvalItem(0d, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
        }

        /// <summary>
        /// All three arguments must be strings; param3 is the first argument of REPLACE, and a null
        /// in any of the three makes the result a bare EvalItem.
        /// </summary>
        private static EvalItem TestReplace(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return new EvalItem();
            }

            if (!param3.IsString() || !param2.IsString() || !param1.IsString())
            {
                throw (new Exception("Type error: REPLACE(<stringExp>, <stringExp>, <stringExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// With the reversed order param2 is the first argument, so the result takes that
        /// argument's item as it is. There is no null short-circuit and no type test here, so a
        /// null first argument is returned unchanged.
        /// </summary>
        private static EvalItem TestReplaceNull(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return param2;
        }

        /// <summary>
        /// param2 (the first argument) must be a string and param1 (the count) numeric; the result
        /// is typed DT_WSTR.
        /// </summary>
        private static EvalItem TestReplicate(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            if (!param2.IsString() || !param1.IsNumeric())
            {
                throw (new Exception("Type error: REPLICATE(<stringExp>, <numericExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        private static EvalItem TestReverse(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsString())
            {
                throw (new Exception("Type error: REVERSE(<stringExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// Same rules as TestLeft: param2 is the string, param1 the number, and the result is an
        /// empty DT_WSTR item.
        /// </summary>
        private static EvalItem TestRight(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            if (!param2.IsString() || !param1.IsNumeric())
            {
                throw (new Exception("Type error: RIGHT(<stringExp>, <numericExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// Unlike most checks here, the result type is not fixed: it follows whatever numeric type
        /// the first argument has.
        /// </summary>
        private static EvalItem TestRound(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            if (!param2.IsNumeric() || !param1.IsNumeric())
            {
                throw (new Exception("Type error: ROUND(<numericExp>, <numericExp>)"));
            }

            // ROUND keeps the type of its first argument. With the reversed order, that is param2
            // in ROUND(<numericExp>, <numericExp>).
            return param2;
        }

        private static EvalItem TestRTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsString())
            {
                throw (new Exception("Type error: RTRIM(<stringExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// SIGN is typed DT_I4 whatever numeric type its argument has, so SIGN of a DT_R8 value is
        /// typed DT_I4.
        /// </summary>
        private static EvalItem TestSign(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
            {
                throw (new Exception("Type error: SIGN(<numericExp>)"));
            }

            return new EvalItem(0L, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
        }

        /// <summary>
        /// Any numeric argument passes, whatever its value, and the result is always typed DT_R8.
        /// </summary>
        private static EvalItem TestSqrt(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
            {
                throw (new Exception("Type error: SQRT(<numericExp>)"));
            }

            return new EvalItem(0d, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
        }

        /// <summary>
        /// Same as TestSqrt: only the numeric type is checked and the result is DT_R8.
        /// </summary>
        private static EvalItem TestSquare(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsNumeric())
            {
                throw (new Exception("Type error: SQUARE(<numericExp>)"));
            }

            return new EvalItem(0d, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
        }

        /// <summary>
        /// Reversed, param3 is the source string and param2 and param1 are the second and third
        /// arguments, both of which must be numeric.
        /// </summary>
        private static EvalItem TestSubString(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return new EvalItem();
            }

            if (!param3.IsString() || !param2.IsNumeric() || !param1.IsNumeric())
            {
                throw (new Exception("Type error: SUBSTRING(<stringExp>, <numericExp>, <numericExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// param3 and param2 are the first two arguments and must both be strings; param1, the
        /// third argument, must be numeric.
        /// </summary>
        private static EvalItem TestToken(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull() || param3.IsNull())
            {
                return new EvalItem();
            }

            if (!param3.IsString() || !param2.IsString() || !param1.IsNumeric())
            {
                throw (new Exception("Type error: TOKEN(<stringExp>, <stringExp>, <numericExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// Both arguments must be strings, and the count comes back typed DT_I4 and carried as a
        /// long.
        /// </summary>
        private static EvalItem TestTokenCount(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            if (!param2.IsString() || !param1.IsString())
            {
                throw (new Exception("Type error: TOKENCOUNT(<stringExp>, <stringExp>)"));
            }

            return new EvalItem(0L, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
        }

        private static EvalItem TestTrim(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsString())
            {
                throw (new Exception("Type error: TRIM(<stringExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        private static EvalItem TestUpper(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsString())
            {
                throw (new Exception("Type error: UPPER(<stringExp>)"));
            }

            return new EvalItem("", Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }

        /// <summary>
        /// Same shape as TestMonth: a date-time argument and a DT_I4 result carried as a long.
        /// </summary>
        private static EvalItem TestYear(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsDateTime())
            {
                throw (new Exception("Type error: YEAR(<dateTimeExp>)"));
            }

            return new EvalItem(0L, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4);
        }

        #endregion

        #region Variables
        /// <summary>
        /// Every number pattern is anchored with ^, so it matches only at the start of the text it
        /// is given, and IgnoreCase lets [e] match an upper-case E. For example 1.5e-3 and .2E+10
        /// match, but 1.5e does not, because at least one exponent digit is required.
        /// </summary>
        Regex sciNotRegEx = new Regex(@"^(?<VALUE>\d*\.?\d+[e][-+]?\d+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Needs a dot followed by at least one digit, so 12.5 and .5 match but 12. does not; 1.5e3
        /// would match here too as 1.5, which is why the scientific pattern is kept separate.
        /// </summary>
        Regex doubleRegEx = new Regex(@"^(?<VALUE>\d*\.\d+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Takes 0x with one to sixteen hex digits, at most 64 bits, and IgnoreCase also allows 0X
        /// and A-F; 0x1FFFF yields 0x1FFFF, and for seventeen digits only the first sixteen are
        /// matched.
        /// </summary>
        Regex hexIntRegEx = new Regex(@"^(?<VALUE>0x[0-9a-f]{1,16})", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Plain digit runs with no sign, so a leading minus has to be handled apart from this
        /// pattern.
        /// </summary>
        Regex intRegEx = new Regex(@"^(?<VALUE>\d+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Not anchored, so it finds escapes anywhere in a string. It needs exactly four hex digits
        /// after \x, so \x41 with only two digits is not matched.
        /// </summary>
        Regex hexEscapeRegEx = new Regex(@"\\x(?<HEXVALUE>[a-f0-9]{4})", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// A bracketed name may contain spaces but must begin with a letter or underscore; [Order
        /// Date] yields Order Date, and [1st] does not match.
        /// </summary>
        Regex delimitedColumnRegEx = new Regex(@"^\[(?<COLUMNNAME>[_a-z][ a-z0-9_]*)\]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Same first-character rule as the bracketed form but without spaces, so the match stops
        /// at the first space or symbol.
        /// </summary>
        Regex nondelimitedColumnRegEx = new Regex(@"^(?<COLUMNNAME>[_a-z][a-z0-9_]*)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Allows an optional ::name suffix, so User::Count matches whole. The part after :: must
        /// start with a letter, so User::_x matches only User.
        /// </summary>
        Regex variableRegEx = new Regex(@"^(?<VARIABLENAME>[_a-z][a-z0-9_]*(::[a-z][a-z0-9_]*)?)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Filled by ParseExpression; OptimizeColumnAndVariableLists only enumerates it, and
        /// enumerating a Stack leaves its items in place.
        /// </summary>
        Stack EvalStack = new Stack();

        /// <summary>
        /// One record per registered column, each holding an EvalItem of type Column whose value is
        /// replaced row by row. It shrinks to the referenced columns once
        /// OptimizeColumnAndVariableLists runs.
        /// </summary>
        public List<VariableRec> ColumnValues = new List<VariableRec>();
        /// <summary>
        /// Same structure for variables, keyed by the full name AddVariables builds, such as
        /// User::Count.
        /// </summary>
        public List<VariableRec> VariableValues = new List<VariableRec>();
        public string Name = "";
        public string Expression = "";

        #endregion

        #region Functions

        /// <summary>
        /// This must run after ParseExpression. Otherwise the stack holds nothing and every column
        /// and variable is removed. The matching here ignores case, like AddColumn and the
        /// lookups.
        /// </summary>
        public void OptimizeColumnAndVariableLists()
        {
            //Now let's optimize the columns and variables.  If there aren't
            //any used, we don't need these taking up lists where we will
            //have to iterate through them trying to find one.

            for (int ii = ColumnValues.Count - 1; ii >= 0; ii--)
            {
                // The outer loops run from the last index down, so RemoveAt never shifts an entry
                // not yet visited: with [A, B, C] and B unused, removing at index 1 moves only C,
                // which was already checked at index 2.
                bool foundit = false;

                // Each record is checked against the whole stack, so the cost grows as registered
                // names times stack items.
                foreach (EvalItem testItem in EvalStack)
                {
                    if (testItem.Type == EvalItem.eTypes.Column)
                    {
                        // Both sides are trimmed and compared without case, so a stack item for "
                        // amount" keeps a column registered as "Amount".
                        if (String.Compare(testItem.VariableName.Trim(), ColumnValues[ii].Name.Trim(), true) == 0)
                        {
                            foundit = true;
                            break;
                        }
                    }
                }

                if (!foundit)
                {
                    // A column no stack item references is dropped; after this, SetColumnValue by
                    // name for it throws and SetColumnValues no longer reads it.
                    ColumnValues.RemoveAt(ii);
                }
            }

            // Same downward walk for variables, matching only stack items of type Variable.
            for (int ii = VariableValues.Count - 1; ii >= 0; ii--)
            {
                bool foundit = false;

                foreach (EvalItem testItem in EvalStack)
                {
                    if (testItem.Type == EvalItem.eTypes.Variable)
                    {
                        if (String.Compare(testItem.VariableName.Trim(), VariableValues[ii].Name.Trim(), true) == 0)
                        {
                            foundit = true;
                            break;
                        }
                    }
                }

                if (!foundit)
                {
                    VariableValues.RemoveAt(ii);
                }
            }
            
        }

        /// <summary>
        /// Keeps the expression text, then builds EvalStack from it; OptimizeColumnAndVariableLists
        /// depends on that stack, so it has to be called after this method.
        /// </summary>
        public void ParseExpression(string expression)
        {
            //So I can debug
            this.Expression = expression;
            StringToStack(expression);
        }

        /// <summary>
        /// Registration happens only when no column of the same name exists, ignoring case, so the
        /// first data type given for a name wins and later calls with another type change nothing.
        /// Names are not trimmed here, so names that differ only by surrounding spaces are treated
        /// as different.
        /// </summary>
        public void AddColumn(string columnName,Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType)
        {
            if(ColumnValues.Find( m => string.Compare(m.Name,columnName,true) == 0 ) == null) {
               ColumnValues.Add(new VariableRec(columnName,new EvalItem(EvalItem.eTypes.Column,columnName,dataType)));
            }
        }

        /// <summary>
        /// Same first-wins rule as AddColumn, keyed by the full name passed in.
        /// </summary>
        public void AddVariable(string variableName,Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType)
        {
            if(VariableValues.Find( m => string.Compare(m.Name,variableName,true) == 0 ) == null) {
               VariableValues.Add(new VariableRec(variableName,new EvalItem(EvalItem.eTypes.Variable,variableName,dataType)));
            }
        }

        /// <summary>
        /// Before optimization this reports whether a column is registered; after it, whether the
        /// parsed expression refers to that column.
        /// </summary>
        public bool UsesColumn(string columnName)
        {
            return ColumnValues.Find (m => string.Compare(m.Name,columnName,true) == 0) != null;
        }


        /// <summary>
        /// Throws when the column is not registered or was pruned as unused; otherwise the record's
        /// EvalItem takes the value through SetValue.
        /// </summary>
        public void SetColumnValue(string columnName, object value)
        {
            VariableRec v = ColumnValues.Find(m => string.Compare(m.Name, columnName, true) == 0);

            if (v == null)
            {
                throw (new Exception(string.Format("Column \"{0}\" not found",columnName)));
            }

            v.Value.SetValue(value);
        }


        /// <summary>
        /// Same lookup and error as the two-argument form, but passes an explicit data type along
        /// with the value.
        /// </summary>
        public void SetColumnValue(string columnName, object value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType)
        {
            VariableRec v = ColumnValues.Find(m => string.Compare(m.Name, columnName, true) == 0);

            if (v == null)
            {
                throw (new Exception(string.Format("Column \"{0}\" not found", columnName)));
            }

            v.Value.SetValue(value, dataType);
        }

        /// <summary>
        /// Fills every remaining column record from the current row; each record goes through the
        /// buffer lookup below, which throws if its name is not among the input columns.
        /// </summary>
        public void SetColumnValues(PipelineBuffer buffer, IDTSBufferManager100 bufferManager, int bufferType, IDTSInputColumnCollection100 inputColumns)
        {
            for (int hh = 0; hh < ColumnValues.Count; hh++)
            {
                SetColumnValue(ColumnValues[hh], buffer, bufferManager, bufferType, inputColumns);
            }
        }

        /// <summary>
        /// Finds the input column by trimmed, case-free name, turns its lineage ID into a buffer
        /// index, and then reads the cell with the getter that matches the column's data type.
        /// </summary>
        public void SetColumnValue(VariableRec varRec, PipelineBuffer buffer, IDTSBufferManager100 bufferManager, int bufferType, IDTSInputColumnCollection100 inputColumns)
        {
            foreach (IDTSInputColumn100 inputColumn in inputColumns)
            {
                if (String.Compare(inputColumn.Name.Trim(), varRec.Name.Trim(), true) == 0)
                {
                    // Buffer positions come from the lineage ID, not from the column's place in
                    // inputColumns.
                    int colNum = bufferManager.FindColumnByLineageID(bufferType, inputColumn.LineageID);

                    // A null cell sets the item's type to DT_NULL with a null value and stops. The
                    // next non-null row sets the column's own type again further down.
                    if (buffer.IsNull(colNum))
                    {
                        varRec.Value.DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;
                        varRec.Value.Value = null;
                        return;
                    }

                    // Only a non-negative index reaches the typed read; otherwise the scan goes on
                    // to the remaining input columns.
                    if (colNum >= 0)
                    {
                        // The type is set before the switch, so a data type with no case below
                        // changes DataType but leaves Value as it was.
                        varRec.Value.DataType = inputColumn.DataType;
                        switch (inputColumn.DataType)
                        {
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL:
                                varRec.Value.Value = buffer.GetBoolean(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_CY:
                                varRec.Value.Value = buffer.GetDecimal(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DATE:
                                // Every date and time type goes through
                                // MDSSISDataStore.GetDateTimeFromBuffer with the column's type and
                                // index, not through a PipelineBuffer getter.
                                varRec.Value.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBDATE:
                                varRec.Value.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME:
                                varRec.Value.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME2:
                                varRec.Value.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP:
                                varRec.Value.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP2:
                                varRec.Value.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMPOFFSET:
                                varRec.Value.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL:
                                varRec.Value.Value = buffer.GetDecimal(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_FILETIME:
                                varRec.Value.Value = MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I1:
                                // Signed one-, two- and four-byte integers are widened to long, so
                                // a DT_I2 cell of -5 is stored as long -5 while DataType stays
                                // DT_I2.
                                varRec.Value.Value = (long)buffer.GetSByte(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I2:
                                varRec.Value.Value = (long)buffer.GetInt16(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4:
                                varRec.Value.Value = (long)buffer.GetInt32(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I8:
                                varRec.Value.Value = buffer.GetInt64(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT:
                                varRec.Value.Value = buffer.GetString(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL:
                                varRec.Value.Value = null;
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC:
                                varRec.Value.Value = buffer.GetDecimal(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4:
                                // DT_R4 stays a float and is not widened to double.
                                varRec.Value.Value = buffer.GetSingle(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8:
                                varRec.Value.Value = buffer.GetDouble(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR:
                                varRec.Value.Value = buffer.GetString(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT:
                                varRec.Value.Value = buffer.GetString(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI1:
                                // DT_UI1 is widened to ulong, while DT_UI2 and DT_UI4 below become
                                // long and DT_UI8 keeps the ulong from GetUInt64.
                                varRec.Value.Value = (ulong)buffer.GetByte(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2:
                                varRec.Value.Value = (long)buffer.GetUInt16(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI4:
                                varRec.Value.Value = (long)buffer.GetUInt32(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI8:
                                varRec.Value.Value = buffer.GetUInt64(colNum);
                                break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR:
                                varRec.Value.Value = buffer.GetString(colNum);
                                break;
                        }
                        // Stops at the first usable match, so a second input column with the same
                        // trimmed name is never read.
                        return;
                    }
                }
            }
            // Reached when no input column carries the record's name, or when every match had a
            // negative buffer index.
            throw (new Exception(string.Format("Column \"{0}\" not found", varRec.Name)));
        }

        /// <summary>
        /// Like UsesColumn, this answers "referenced by the expression" only after
        /// OptimizeColumnAndVariableLists has run.
        /// </summary>
        public bool UsesVariable(string variableName)
        {
            return VariableValues.Find (m => string.Compare(m.Name,variableName,true) == 0) != null;
        }

        /// <summary>
        /// Names must be given in the registered form, for example User::Count when registered
        /// through AddVariables. Case is ignored, and an unregistered or pruned name throws.
        /// </summary>
        public void SetVariableValue(string variableName, object value)
        {
            VariableRec v = VariableValues.Find(m => string.Compare(m.Name, variableName, true) == 0);

            if (v == null)
            {
                throw (new Exception(string.Format("Variable \"{0}\" not found", variableName)));
            }

            v.Value.SetValue(value);
        }

        /// <summary>
        /// Registers every virtual input column with its own data type; duplicate names, ignoring
        /// case, keep the first registration.
        /// </summary>
        public void AddColumns(IDTSVirtualInputColumnCollection100 virtualColumns)
        {
            foreach ( IDTSVirtualInputColumn100 virtualColumn in virtualColumns ) {
                AddColumn(virtualColumn.Name,virtualColumn.DataType);
            }
        }

        /// <summary>
        /// Maps each variable's .NET TypeCode to a pipeline data type and registers it as
        /// Namespace::Name.
        /// </summary>
        public void AddVariables(Microsoft.SqlServer.Dts.Runtime.Variables variables)
        {
            for ( int i = 0; i < variables.Count; i++ )
			{
                Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType svDataType;

                switch ( variables[i].DataType ) {
                    // Empty and DBNull both map to DT_NULL, as the default case does for any
                    // TypeCode not listed, such as Object.
                    case TypeCode.Empty:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;
                        break;
                    case TypeCode.DBNull:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;
                        break;
                    case TypeCode.Boolean:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL;
                        break;
                    case TypeCode.SByte:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I1;
                        break;
                    case TypeCode.Int16:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I2;
                        break;
                    case TypeCode.Int32:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4;
                        break;
                    case TypeCode.Int64:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I8;
                        break;
                    case TypeCode.Byte:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI1;
                        break;
                    case TypeCode.Char:
                        // Char is registered as DT_UI2, the same as UInt16.
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2;
                        break;
                    case TypeCode.UInt16:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2;
                        break;
                    case TypeCode.UInt32:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI4;
                        break;
                    case TypeCode.UInt64:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI8;
                        break;
                    case TypeCode.Decimal:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL;
                        break;
                    case TypeCode.Single:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4;
                        break;
                    case TypeCode.Double:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8;
                        break;
                    case TypeCode.DateTime:
                        // DateTime is registered as DT_DBDATE.
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBDATE;
                        break;
                    case TypeCode.String:
                        // String variables are registered as DT_NTEXT, not DT_WSTR.
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT;
                        break;
                    default:
                        svDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;
                        break;
                }
                // The name built here, such as User::Count, is the form variableRegEx matches and
                // the form SetVariableValue and UsesVariable need.
                AddVariable(string.Format("{0}::{1}", variables[i].Namespace, variables[i].Name), svDataType);
            }
        }

        /// <summary>
        /// Only stores the dispenser in VarDispenser; unlike the other AddVariables overload, it
        /// registers nothing in VariableValues.
        /// </summary>
        public void AddVariables(IDTSVariableDispenser100 varDispenser)
        {
            VarDispenser = varDispenser;
        }
        #endregion
    }
}
