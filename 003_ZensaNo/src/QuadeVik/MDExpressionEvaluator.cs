/*
 * Type-checks an Integration Services expression held as a postfix stack of EvalItem tokens,
 * together with the column and variable records that the expression can read. ParseExpression
 * stores the text and fills EvalStack. AddColumn(s) and AddVariable(s) register names with data
 * types, and OptimizeColumnAndVariableLists then drops the records that the stack never
 * references. SetColumnValue(s) and SetVariableValue load values from arguments or from a pipeline
 * buffer row. TestEvaluate replays the stack in push order; each operator or function pops its
 * arguments and pushes a result item, and the final item's data type is mapped to a default value
 * of the matching .NET type. The static Test* helpers check operand types for logical, comparison
 * and conditional operators without computing real values.
 */
using System;

namespace QuadeVik
{

#region "SSIS Expression Evaluator"
    #region "Class: SSIS Expression Evaluator"
    public partial class MDExpressionEvaluator
    {
        #region "Constants"
        /// <summary>
        /// Signed minimum, signed maximum and unsigned maximum for 1-byte integers: -128, 127 and
        /// 255. The groups below give the same three bounds for 2, 4 and 8 bytes.
        /// </summary>
        const long I1_MIN = -1 * 0x80;
        const long I1_MAX = 0x7F;
        const ulong UI1_MAX = 0xFF;

        const long I2_MIN = -1 * 0x8000;
        const long I2_MAX = 0x7FFF;
        const ulong UI2_MAX = 0xFFFF;

        /// <summary>
        /// Multiplying int -1 by the uint literal 0x80000000 promotes both to long, so the constant
        /// is -2147483648 rather than an overflowed int.
        /// </summary>
        const long I4_MIN = -1 * 0x80000000;
        const long I4_MAX = 0x7FFFFFFF;
        const ulong UI4_MAX = 0xFFFFFFFF;

        /// <summary>
        /// Equals -2^63, the long minimum, written as the long maximum negated minus one.
        /// </summary>
        const long I8_MIN = -9223372036854775807 - 1;
        const long I8_MAX = 9223372036854775807;
        const ulong UI8_MAX = 0xFFFFFFFFFFFFFFFF;
        #endregion
        /// <summary>
        /// Postfix token stack filled by StringToStack. TestEvaluate and
        /// OptimizeColumnAndVariableLists read it through ToArray and foreach without popping, so
        /// its contents survive both calls.
        /// </summary>
        private System.Collections.Stack EvalStack = new System.Collections.Stack();
        /// <summary>
        /// Assigned by the dispenser overload of AddVariables, which adds no records to
        /// VariableValues.
        /// </summary>
        private Microsoft.SqlServer.Dts.Runtime.Wrapper.IDTSVariableDispenser100 VarDispenser;
        /// <summary>
        /// One record per input column name the expression may read. Each record's Value is a
        /// Column-type EvalItem whose value and data type the SetColumnValue overloads overwrite
        /// for every row.
        /// </summary>
        public System.Collections.Generic.List<VariableRec> ColumnValues = new System.Collections.Generic.List<VariableRec>();
        /// <summary>
        /// One record per variable. When filled from a Variables collection, names take the form
        /// Namespace::Name, for example "User::Counter".
        /// </summary>
        public System.Collections.Generic.List<VariableRec> VariableValues = new System.Collections.Generic.List<VariableRec>();

        public string Name = "";
        /// <summary>
        /// Holds the last text passed to ParseExpression.
        /// </summary>
        public string Expression = ""; 

        /// <summary>
        /// Anchored at the start, so it only matches a token at the front of the remaining text,
        /// such as "1.5e-3" or ".5E10". IgnoreCase lets the e be upper case.
        /// </summary>
        private System.Text.RegularExpressions.Regex sciNotRegEx = new System.Text.RegularExpressions.Regex(@"^(?<VALUE>\d*\.?\d+[e][-+]?\d+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Requires a dot followed by at least one digit: "3.14" and ".5" match, but "3." does not.
        /// </summary>
        private System.Text.RegularExpressions.Regex doubleRegEx = new System.Text.RegularExpressions.Regex(@"^(?<VALUE>\d*\.\d+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches 0x followed by 1 to 16 hex digits, e.g. "0x1F". Since intRegEx also matches the
        /// leading "0" of "0x1F" or the "1" of "1.5", the longer patterns have to be tried before
        /// it to keep the whole token.
        /// </summary>
        private System.Text.RegularExpressions.Regex hexIntRegEx = new System.Text.RegularExpressions.Regex(@"^(?<VALUE>0x[0-9a-f]{1,16})", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        private System.Text.RegularExpressions.Regex intRegEx = new System.Text.RegularExpressions.Regex(@"^(?<VALUE>\d+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Not anchored, so it finds a backslash-x escape with exactly four hex digits anywhere in
        /// a string, e.g. "\x0041".
        /// </summary>
        private System.Text.RegularExpressions.Regex hexEscapeRegEx = new System.Text.RegularExpressions.Regex(@"\\x(?<HEXVALUE>[a-f0-9]{4})", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Bracketed column name that starts with a letter or underscore and may contain spaces,
        /// e.g. "[Order Date]". The brackets stay outside the captured name.
        /// </summary>
        private System.Text.RegularExpressions.Regex delimitedColumnRegEx = new System.Text.RegularExpressions.Regex(@"^\[(?<COLUMNNAME>[_a-z][ a-z0-9_]*)\]", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Bare identifier without spaces. IgnoreCase makes the a-z classes cover capitals too.
        /// </summary>
        private System.Text.RegularExpressions.Regex nondelimitedColumnRegEx = new System.Text.RegularExpressions.Regex(@"^(?<COLUMNNAME>[_a-z][a-z0-9_]*)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Identifier with an optional ::name part. The part after :: must start with a letter, so
        /// "User::Counter" matches whole, while "User::_x" matches only "User".
        /// </summary>
        private System.Text.RegularExpressions.Regex variableRegEx = new System.Text.RegularExpressions.Regex(@"^(?<VARIABLENAME>[_a-z][a-z0-9_]*(::[a-z][a-z0-9_]*)?)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        /// <summary>
        /// The lists and patterns are all set up by field initializers, so nothing else runs here.
        /// </summary>
        public MDExpressionEvaluator()
        {
        }
        #region "Methods"
        /// <summary>
        /// Drops every column and variable record that no Column or Variable item in EvalStack
        /// names. It must run after ParseExpression: with an empty stack it removes every record.
        /// </summary>
        public void OptimizeColumnAndVariableLists()
        {
            // Walks backwards so that RemoveAt(i) shifts only entries already visited and no index
            // is skipped.
            for (int i = ColumnValues.Count - 1; i >= 0; i--)
            {
                bool used = false;
                foreach (EvalItem EI in EvalStack)
                {
                    // Names are trimmed and compared case-sensitively here. AddColumn, UsesColumn
                    // and the name-based setters compare case-insensitively without trimming, so a
                    // record added as "amount" is removed if the expression writes "Amount".
                    if (EI.Type == EvalItem.eTypes.Column 
                        && string.Compare(EI.VariableName.Trim(), ColumnValues[i].Name.Trim()) == 0)
                    {
                        used = true;
                        break;
                    }
                }
                // Here no stack item referenced this record, so it is dropped and later lookups
                // for that name fail.
                if (!used)
                {
                    ColumnValues.RemoveAt(i);
                }
            }
            for (int i = VariableValues.Count - 1; i >= 0; i--)
            {
                bool used = false;
                foreach (EvalItem EI in EvalStack)
                {
                    if (EI.Type == EvalItem.eTypes.Variable
                        && string.Compare(EI.VariableName.Trim(), VariableValues[i].Name.Trim()) == 0)
                    {
                        used = true;
                        break;
                    }
                }
                if (!used)
                {
                    VariableValues.RemoveAt(i);
                }
            }

        }
        /// <summary>
        /// Stores the text and tokenizes it into EvalStack. TestEvaluate and
        /// OptimizeColumnAndVariableLists depend on this having run first.
        /// </summary>
        public void ParseExpression(string expression)
        {
            this.Expression = expression;
            this.StringToStack(expression);
        }
        public void AddColumn(string columnName, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType)
        {
            // Skips names already present, ignoring case, so the first registration wins.
            // AddColumn("Amount", DT_I4) followed by AddColumn("AMOUNT", DT_R8) keeps DT_I4.
            if (this.ColumnValues.Find(delegate(VariableRec m) { return string.Compare(m.Name, columnName, true) == 0; }) == null)
            {
                this.ColumnValues.Add(new VariableRec(columnName, new EvalItem(EvalItem.eTypes.Column, columnName, dataType)));
            }
        }
        public void AddVariable(string variableName, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType)
        {
            // Applies the same first-wins, case-insensitive duplicate rule as AddColumn.
            if (this.VariableValues.Find(delegate(VariableRec m) { return string.Compare(m.Name, variableName, true) == 0; }) == null)
            {
                this.VariableValues.Add(new VariableRec(variableName, new EvalItem(EvalItem.eTypes.Variable, variableName, dataType)));
            }
        }
        /// <summary>
        /// Reports whether a record exists, ignoring case. After OptimizeColumnAndVariableLists
        /// this means the parsed expression references the column.
        /// </summary>
        public Boolean UsesColumn(string columnName)
        {
            return this.ColumnValues.Find(delegate(VariableRec m) { return string.Compare(m.Name, columnName, true) == 0; }) != null;
        }
        /// <summary>
        /// Looks the record up ignoring case and lets its EvalItem take the value through SetValue.
        /// </summary>
        public void SetColumnValue(string columnName, Object value)
        {
            VariableRec f = this.ColumnValues.Find(delegate(VariableRec m) { return string.Compare(m.Name, columnName, true) == 0; });
            // An unknown name, including one removed by OptimizeColumnAndVariableLists, raises an
            // exception instead of being added.
            if (f == null) throw new Exception(string.Format("Column \"{0}\" not found", columnName));
            f.Value.SetValue(value);
        }
        /// <summary>
        /// Same lookup as the overload above, but passes an explicit data type along with the value
        /// to SetValue.
        /// </summary>
        public void SetColumnValue(string columnName, Object value, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType)
        {
            VariableRec f = this.ColumnValues.Find(delegate(VariableRec m) { return string.Compare(m.Name, columnName, true) == 0; });
            if (f == null) throw new Exception(string.Format("Column \"{0}\" not found", columnName));
            f.Value.SetValue(value, dataType);
        }
        /// <summary>
        /// Loads the current buffer row into every remaining column record. Any record without a
        /// matching input column makes the helper throw and stops the loop.
        /// </summary>
        public void SetColumnValues(Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer buffer, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100 bufferManager, int bufferType, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumnCollection100 inputColumns)
        {
            for (int i = 0; i < this.ColumnValues.Count; i++)
            {
                this.SetColumnValue(this.ColumnValues[i], buffer, bufferManager, bufferType, inputColumns);
            }
        }
        /// <summary>
        /// Finds the input column whose trimmed name matches the record ignoring case, maps its
        /// lineage ID to a buffer index and copies the cell into the record's EvalItem, converted
        /// to the type this evaluator expects.
        /// </summary>
        public void SetColumnValue(VariableRec varRec, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer buffer, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100 bufferManager, int bufferType, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumnCollection100 inputColumns)
        {
            foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100 inputColumn in inputColumns)
            {
                if (string.Compare(inputColumn.Name.Trim(), varRec.Name.Trim(), true) == 0)
                {
                    // Buffer column positions are looked up by lineage ID for the given buffer
                    // type, not by the input column's position in the collection.
                    int bufferColumnIndex = bufferManager.FindColumnByLineageID(bufferType, inputColumn.LineageID);

                    // A null cell turns the record into DT_NULL with a null value, whatever the
                    // column's declared type is, and stops the search.
                    if (buffer.IsNull(bufferColumnIndex))
                    {
                        varRec.Value.DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL;
                        varRec.Value.Value = null;
                        return;
                    }

                    if (bufferColumnIndex >= 0)
                    {
                        // DataType is set from the input column before the switch runs. A type
                        // with no case below gets its DataType updated but keeps the Value from
                        // the previous row.
                        varRec.Value.DataType = inputColumn.DataType;
                        switch (inputColumn.DataType)
                        {
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL: varRec.Value.Value = null; break;
                            // Signed integers of every width are widened to Int64, so operators
                            // see one signed representation.
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I1: varRec.Value.Value = (Int64)buffer.GetSByte(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I2: varRec.Value.Value = (Int64)buffer.GetInt16(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4: varRec.Value.Value = (Int64)buffer.GetInt32(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I8: varRec.Value.Value = (Int64)buffer.GetInt64(bufferColumnIndex); break;
                            // DT_UI1 and DT_UI8 are stored as UInt64, while DT_UI2 and DT_UI4 are
                            // stored as Int64; values up to 0xFFFFFFFF fit in Int64 without loss.
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI1: varRec.Value.Value = (UInt64)buffer.GetByte(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2: varRec.Value.Value = (Int64)buffer.GetUInt16(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI4: varRec.Value.Value = (Int64)buffer.GetUInt32(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI8: varRec.Value.Value = (UInt64)buffer.GetUInt64(bufferColumnIndex); break;
                            // Single stays a float here, and DT_R8 stays a double.
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4: varRec.Value.Value = buffer.GetSingle(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8: varRec.Value.Value = buffer.GetDouble(bufferColumnIndex); break;
                            // Currency, decimal and numeric columns are all read as
                            // System.Decimal.
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_CY: varRec.Value.Value = buffer.GetDecimal(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL: varRec.Value.Value = buffer.GetDecimal(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC: varRec.Value.Value = buffer.GetDecimal(bufferColumnIndex); break;
                            // Every date and time type is read through
                            // MDSSISDataStore.GetDateTimeFromBuffer, which receives the column's
                            // data type to pick the right accessor.
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME: varRec.Value.Value = QuadeVik.MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP: varRec.Value.Value = QuadeVik.MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP2: varRec.Value.Value = QuadeVik.MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMPOFFSET: varRec.Value.Value = QuadeVik.MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DATE: varRec.Value.Value = QuadeVik.MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBDATE: varRec.Value.Value = QuadeVik.MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_FILETIME: varRec.Value.Value = QuadeVik.MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME2: varRec.Value.Value = QuadeVik.MDSSISDataStore.GetDateTimeFromBuffer(buffer, inputColumn.DataType, bufferColumnIndex); break;
                            // All four string types, ANSI or Unicode and short or long text, are
                            // read with GetString.
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR: varRec.Value.Value = buffer.GetString(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR: varRec.Value.Value = buffer.GetString(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT: varRec.Value.Value = buffer.GetString(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT: varRec.Value.Value = buffer.GetString(bufferColumnIndex); break;
                            case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL: varRec.Value.Value = buffer.GetBoolean(bufferColumnIndex); break;
                        }
                        // Only the first input column with a matching name is used.
                        return;
                    }
                }
            }
            // Reached when no input column matches by name, or when a match had a negative buffer
            // index and no later column matched.
            throw new Exception(string.Format("Column \"{0}\" not found", varRec.Name));
        }
        public Boolean UsesVariable(string variableName)
        {
            // Case-insensitive existence check, the same as UsesColumn.
            return this.VariableValues.Find(delegate(VariableRec m) { return string.Compare(m.Name, variableName, true) == 0; }) != null;
        }
        public void SetVariableValue(string variableName, Object value)
        {
            // The name must match a registered record ignoring case, including the namespace part,
            // e.g. "User::Counter".
            VariableRec f = this.VariableValues.Find(delegate(VariableRec m) { return string.Compare(m.Name, variableName, true) == 0; });
            if (f == null) throw new Exception(string.Format("Variable \"{0}\" not found", variableName));
            f.Value.SetValue(value);
        }

        /// <summary>
        /// Registers each virtual input column with its data type. AddColumn's first-wins rule
        /// skips duplicates.
        /// </summary>
        public void AddColumns(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns)
        {
            foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 virtualColumn in virtualColumns)
            {
                this.AddColumn(virtualColumn.Name, virtualColumn.DataType);
            }
        }
        /// <summary>
        /// Registers each package variable under Namespace::Name, with its .NET TypeCode mapped to
        /// an Integration Services data type.
        /// </summary>
        public void AddVariables(Microsoft.SqlServer.Dts.Runtime.Variables variables)
        {
            for (int i = 0; i < variables.Count; i++)
            {
                Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType;
                switch (variables[i].DataType)
                {
                    case System.TypeCode.Empty: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL; break;
                    case System.TypeCode.DBNull: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL; break;
                    case System.TypeCode.Boolean: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL; break;
                    case System.TypeCode.SByte: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I1; break;
                    case System.TypeCode.Int16: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I2; break;
                    case System.TypeCode.Int32: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4; break;
                    case System.TypeCode.Int64: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I8; break;
                    case System.TypeCode.Byte: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI1; break;
                    // Char maps to the 2-byte unsigned type.
                    case System.TypeCode.Char: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2; break;
                    case System.TypeCode.UInt16: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2; break;
                    case System.TypeCode.UInt32: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI4; break;
                    case System.TypeCode.UInt64: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI8; break;
                    case System.TypeCode.Decimal: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL; break;
                    case System.TypeCode.Single: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4; break;
                    case System.TypeCode.Double: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8; break;
                    // DateTime maps to DT_DBDATE, and String maps to DT_NTEXT.
                    case System.TypeCode.DateTime: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBDATE; break;
                    case System.TypeCode.String: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT; break;
                    // TypeCode.Object and any other unlisted code register the variable as
                    // DT_NULL.
                    default: dataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NULL; break;
                }

                // With namespace "User" and name "Counter" the key becomes "User::Counter", the
                // form variableRegEx accepts in expressions.
                this.AddVariable(string.Format("{0}::{1}", variables[i].Namespace, variables[i].Name), dataType);
            }
        }
        /// <summary>
        /// Only keeps the dispenser; VariableValues is left unchanged.
        /// </summary>
        public void AddVariables(Microsoft.SqlServer.Dts.Runtime.Wrapper.IDTSVariableDispenser100 varDispenser)
        {
            this.VarDispenser = varDispenser;
        }
        /// <summary>
        /// Runs the postfix stack to find the result type, then returns a default value of the
        /// matching .NET type instead of a computed value.
        /// </summary>
        public object TestEvaluate()
        {
            // Holds operands and intermediate results while the tokens are replayed.
            System.Collections.Stack resultStack = new System.Collections.Stack();
            object[] myStack;

            // Stack.ToArray returns items top first, so index 0 is the last token pushed.
            myStack = this.EvalStack.ToArray();

            // Argument slots, reused for every operator. Slots past an item's ParameterCount still
            // hold items from earlier steps, or null.
            EvalItem[] OutOfStack = new EvalItem[4];

            // Iterating from the end of the array visits tokens in the order they were pushed,
            // which is postfix order.
            for (int i = myStack.Length - 1; i >= 0; i--)
            {
                EvalItem item = (EvalItem)myStack[i];

                // Operands go straight onto the result stack. Items of any other unhandled type
                // are skipped.
                if (item.Type == EvalItem.eTypes.Column || item.Type == EvalItem.eTypes.Variable || item.Type == EvalItem.eTypes.Constant)
                {
                    resultStack.Push(item);
                }
                else if (item.Type == EvalItem.eTypes.Operator && item.Operator == EvalItem.eOperators.Cast)
                {
                    // A cast needs exactly one operand. Its target type comes from CastParam1 and
                    // CastParam2, not from the stack.
                    if (resultStack.Count < 1) throw new Exception(string.Format("{0}: Invalid number of arguments", (string)item.Value));

                    OutOfStack[0] = (EvalItem)resultStack.Pop();

                    resultStack.Push(item.TestCastFunction(OutOfStack[0], item.CastParam1, item.CastParam2));

                }
                else if (item.Type == EvalItem.eTypes.Operator)
                {
                    // The error message uses the operator's Value as its display text.
                    if (resultStack.Count < item.ParameterCount) throw new Exception(string.Format("{0}: Invalid number of arguments", (string)item.Value));

                    // Pops ParameterCount items, so OutOfStack[0] is the operand pushed last. For
                    // tokens pushed as A, B, op, OutOfStack[0] is B and OutOfStack[1] is A.
                    for (int j = 0; j < item.ParameterCount; j++)
                    {
                        OutOfStack[j] = (EvalItem)resultStack.Pop();
                    }

                    // The result item is pushed back so later operators can take it as an operand.
                    resultStack.Push(item.TestFunction(OutOfStack[0], OutOfStack[1], OutOfStack[2], OutOfStack[3]));

                }
                else if (item.Type == EvalItem.eTypes.Function)
                {
                    // Functions follow the same pop-and-push rule as operators.
                    if (resultStack.Count < item.ParameterCount) throw new Exception(string.Format("{0}: Invalid number of arguments", (string)item.Value));

                    for (int j = 0; j < item.ParameterCount; j++)
                    {
                        OutOfStack[j] = (EvalItem)resultStack.Pop();
                    }

                    resultStack.Push(item.TestFunction(OutOfStack[0], OutOfStack[1], OutOfStack[2], OutOfStack[3]));
                }
            }

            // Exactly one item must remain. Two operands with no operator leave two items, and an
            // empty stack leaves none; both count as a syntax error.
            if (resultStack.Count != 1) throw new Exception("Syntax error");

            EvalItem result = (EvalItem)resultStack.Pop();

            // Maps the result type to a sample value: every integer becomes 0 as Int64 or UInt64,
            // floats become a double 0, and decimal types become decimal 0.
            switch (result.DataType)
            {
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I1: return (Int64)0;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I2: return (Int64)0;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4: return (Int64)0;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I8: return (Int64)0;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI1: return (UInt64)0;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2: return (UInt64)0;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI4: return (UInt64)0;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI8: return (UInt64)0;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4: return 0d;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8: return 0d;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_CY: return new Decimal(0);
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL: return new Decimal(0);
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC: return new Decimal(0);
                // Every date or time type returns the current time as a sample DateTime.
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DATE: return System.DateTime.Now;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_FILETIME: return System.DateTime.Now;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBDATE: return System.DateTime.Now;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME: return System.DateTime.Now;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP: return System.DateTime.Now;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP2: return System.DateTime.Now;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMPOFFSET: return System.DateTime.Now;
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME2: return System.DateTime.Now;
                // String types return an empty string, and DT_BOOL returns false.
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR: return "";
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR: return "";
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT: return "";
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT: return "";
                case Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL: return false;
                // DT_NULL and any unlisted type return null.
                default: return null;
            }
        }
        #endregion

        #region "Testing Methods"

        /// <summary>
        /// The result is null only when both operands are null. Otherwise each non-null side must
        /// be boolean, so NULL || true yields a boolean and NULL || 5 throws.
        /// </summary>
        private static EvalItem TestLogicalOr(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() && param2.IsNull()) return new EvalItem();

            if ((!param1.IsNull() && !param1.IsBoolean()) 
                || (!param2.IsNull() && !param2.IsBoolean())) 
                throw new Exception("Type error: <booleanExp> || <booleanExp>");

            // The false value is only a placeholder. Just the DT_BOOL type is used by callers of
            // TestEvaluate.
            return new EvalItem(false, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL);
        }
        private static EvalItem TestLogicalAnd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // Applies the same null and boolean rules as TestLogicalOr, with the && message.
            if (param1.IsNull() && param2.IsNull()) return new EvalItem();

            if ((!param1.IsNull() && !param1.IsBoolean()) 
                || (!param2.IsNull() && !param2.IsBoolean())) 
                throw new Exception("Type error: <booleanExp> && <booleanExp>");

            return new EvalItem(false, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL);
        }
        private static EvalItem TestEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // Unlike the logical operators, a single null operand makes the result null without
            // any type check.
            if (param1.IsNull() || param2.IsNull()) return new EvalItem();

            // param1's category decides which check applies: a numeric left item with a string
            // right item throws, and so does the reverse through the IsString test.
            if ((param1.IsNumeric() && !param2.IsNumeric())
                || (param1.IsDateTime() && !param2.IsDateTime())
                || (param1.IsString() && !param2.IsString())
                || (param1.IsBoolean() && !param2.IsBoolean()))
                throw new Exception("Type error: <exp> == <exp>");

            // Two date/time operands must also pass CanDatesBeCompared.
            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2)) throw new Exception("Type error: <exp> == <exp>");

            return new EvalItem(false, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL);
        }
        private static EvalItem TestNotEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // Follows the same null, category and date rules as TestEqual, with the != message.
            if (param1.IsNull() || param2.IsNull()) return new EvalItem();

            if ((param1.IsNumeric() && !param2.IsNumeric())
                || (param1.IsDateTime() && !param2.IsDateTime())
                || (param1.IsString() && !param2.IsString())
                || (param1.IsBoolean() && !param2.IsBoolean()))
                throw new Exception("Type error: <exp> != <exp>");

            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2)) throw new Exception("Type error: <exp> != <exp>");

            return new EvalItem(false, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL);
        }
        private static EvalItem TestGreaterEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // A single null operand short-circuits to a null result.
            if (param1.IsNull() || param2.IsNull()) return new EvalItem();

            // Besides the category match, booleans are rejected on either side, so true >= false
            // throws.
            if ((param1.IsNumeric() && !param2.IsNumeric())
                || (param1.IsDateTime() && !param2.IsDateTime())
                || (param1.IsString() && !param2.IsString())
                || (param1.IsBoolean() || param2.IsBoolean()))
                throw new Exception("Type error: <exp> >= <exp>");

            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2)) throw new Exception("Type error: <exp> >= <exp>");

            return new EvalItem(false, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL);
        }
        private static EvalItem TestLessEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // Applies the same rules as TestGreaterEqual, with the <= message.
            if (param1.IsNull() || param2.IsNull()) return new EvalItem();

            if ((param1.IsNumeric() && !param2.IsNumeric())
                || (param1.IsDateTime() && !param2.IsDateTime())
                || (param1.IsString() && !param2.IsString())
                || (param1.IsBoolean() || param2.IsBoolean()))
                throw new Exception("Type error: <exp> <= <exp>");

            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2)) throw new Exception("Type error: <exp> <= <exp>");

            return new EvalItem(false, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL);
        }
        /// <summary>
        /// Returns its first argument unchanged, so the item it pops is passed straight through as
        /// the result.
        /// </summary>
        private static EvalItem TestTernary1(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return param1;
        }
        /// <summary>
        /// param3 is the item popped last, i.e. pushed first, and acts as the condition. param1 and
        /// param2 are the two branches.
        /// </summary>
        private static EvalItem TestTernary3(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // The condition is checked before any null handling, so its type is validated even
            // when a branch is null.
            if (!param3.IsBoolean()) throw new Exception("Type error: <boolExp> ? <exp> : <exp>");

            // When either branch is null, the result takes param1, the branch pushed last.
            if (param1.IsNull() || param2.IsNull()) return param1;

            // The branch categories must agree, judged by param1's category, just as for ==.
            if ((param1.IsNumeric() && !param2.IsNumeric())
                || (param1.IsDateTime() && !param2.IsDateTime())
                || (param1.IsString() && !param2.IsString())
                || (param1.IsBoolean() && !param2.IsBoolean()))
                throw new Exception("Type error: <boolExp> ? <exp> : <exp>");
            // Returns param1 itself, so the result's type is the type of the branch pushed last.
            return param1;
        }
        private static EvalItem TestLogicalNot(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            // A null operand gives a null result. Otherwise the operand must be boolean and the
            // result is boolean.
            if (param1.IsNull()) return new EvalItem();

            if (!param1.IsBoolean()) throw new Exception("Type error: ! <boolExp>");

            return new EvalItem(false, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL);
        }

        #endregion
    }
    #endregion
#endregion
}
