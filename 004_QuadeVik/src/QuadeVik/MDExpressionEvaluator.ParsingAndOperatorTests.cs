/*
 * Splits an expression string into tokens and type-checks a compiled postfix sequence without
 * reading real data. CleanExpression first strips spaces outside quoted strings and bracketed
 * names and checks that delimiters and parentheses balance. ParseToken then reads one token from
 * the front of the cleaned text by trying the numeric, string, cast, operator, function, column
 * and variable parsers in that order. It returns the item, how many characters it used and an
 * updated unaryOk flag, which the caller carries from one call to the next. TestEvaluate replays
 * EvalStack through each item's test function, and the static Test methods check operand kinds and
 * return a placeholder of the result type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        #region Parsing

        /// <summary>
        /// Copies the expression without spaces, except inside "..." strings and [...] names, where
        /// every character is kept. Parentheses are counted only outside those delimiters. For
        /// example, a + "x y" becomes a+"x y". It throws on an empty result, an unclosed delimiter,
        /// or a non-zero parenthesis count.
        /// </summary>
        private string CleanExpression(string expression)
        {
            int parenthesisLevel = 0;
            // Holds the character that will close the open delimiter, or '\0' while outside any
            // delimiter. A '[' is closed by ']', and a '"' by another '"'.
            char delimiterChar = '\0';
            string outString = "";

            for (int index = 0; index < expression.Length; index++)
            {
                if (delimiterChar == '\0' && expression[index] != ' ')
                {
                    outString = outString + expression[index];
                    if (expression[index] == '"' || expression[index] == '[')
                    {
                        delimiterChar = (expression[index] == '[')? ']': expression[index];
                    }
                    else if (expression[index] == '(')
                        parenthesisLevel++;
                    else if (expression[index] == ')')
                        parenthesisLevel--;
                }
                else if (delimiterChar == expression[index])
                {
                    outString = outString + expression[index];
                    // A closing character preceded by a backslash does not close the delimiter, so
                    // an escaped quote \" stays inside the string. The index > 0 test is always
                    // true at this point, because the delimiter opened at an earlier index.
                    if (index > 0 && expression[index - 1] != '\\')
                        delimiterChar = '\0';
                }
                else if (delimiterChar ==  ']' && expression[index] == '[')
                    throw new Exception(string.Format("Doubly-nested square brackets",  new object[] { }));
                else if (delimiterChar != '\0')
                        outString = outString + expression[index];
            }

            if (outString == "")
                throw new Exception("Empty Expression");
            if (delimiterChar != '\0')
                throw new Exception("Unbalanced Delimiters");
            if (parenthesisLevel != 0)
                throw new Exception("Unbalanced Parenthesis");

            return outString;
        }

        /// <summary>
        /// Reads one token from the start of expression. The parsers are tried in a fixed order and
        /// the first match wins, so text that fits two kinds is taken by the earlier one: a cast is
        /// tried before an operator, and an operator before a function. Each branch sets unaryOk
        /// for the next token. Constants, columns and variables clear it, a function sets it, a
        /// cast leaves it as it was, and ParseOperator decides it for operators. Any text that no
        /// parser accepts throws a syntax error.
        /// </summary>
        private eTokenTypes ParseToken(string expression, out int length, ref EvalItem newItem, ref bool unaryOk)
        {
            if (expression == "")
            {
                length = 0;
                return eTokenTypes.EndOfExpression;
            }

            int tokenLength;
            EvalItem tokenItem;

            if (ParseNumeric(expression, out tokenItem, out tokenLength))
            {
                newItem = tokenItem;
                length = tokenLength;
                unaryOk = false;
                return eTokenTypes.Constant;
            }
            else if (ParseString(expression, out tokenItem, out tokenLength))
            {
                newItem = tokenItem;
                length = tokenLength;
                unaryOk = false;
                return eTokenTypes.Constant;
            }
            else if (ParseCast(expression, out tokenItem, out tokenLength))
            {
                newItem = tokenItem;
                length = tokenLength;
                return eTokenTypes.Cast;
            }
            else if (ParseOperator(expression, out tokenItem, out tokenLength, ref unaryOk))
            {
                newItem = tokenItem;
                length = tokenLength;
                // The token kind comes from the item, not the text, so a one-parameter operator
                // item such as the unary minus item is reported as Cast.
                return OperatorTokenType(newItem);
            }
            else if (ParseFunction(expression, out tokenItem, out tokenLength))
            {
                newItem = tokenItem;
                length = tokenLength;
                unaryOk = true;
                return eTokenTypes.Function;
            }
            else if (ParseColumnName(expression, out tokenItem, out tokenLength))
            {
                newItem = tokenItem;
                length = tokenLength;
                unaryOk = false;
                return eTokenTypes.Column;
            }
            else if (ParseVariableName(expression, out tokenItem, out tokenLength))
            {
                newItem = tokenItem;
                length = tokenLength;
                unaryOk = false;
                // A variable name is reported to the caller with the Constant token kind.
                return eTokenTypes.Constant;
            }
            else
            {
                throw new Exception(string.Format("Syntax error at: \"{0}\"",  new object[] { expression }));
            }
        }

        /// <summary>
        /// Classifies the token at the front of expression without keeping its item or length.
        /// unaryOk is passed by value, so the caller's own flag is unchanged, which lets a caller
        /// look ahead at a token.
        /// </summary>
        private eTokenTypes ParseToken(string expression, bool unaryOk)
        {
            int length;
            EvalItem item = new EvalItem();
            return ParseToken(expression, out length, ref item, ref unaryOk);
        }

        /// <summary>
        /// Rejects a token whose neighbours cannot follow or precede it. The token kinds are
        /// combined with &amp; as bit flags, so each test matches any of the listed kinds. For
        /// example, in "3 4" a Constant lies next to a Constant, which fails the first test. A
        /// binary operator fails when it comes first, comes last, or touches another operator.
        /// </summary>
        private void CheckSyntax(string expression, eTokenTypes prevTok, eTokenTypes thisTok, eTokenTypes nextTok)
        {
            if ((thisTok & eTokenTypes.Value) != 0)
            {
                if ((prevTok & eTokenTypes.Value) != 0 || (nextTok & eTokenTypes.Value) != 0)
                    throw new Exception(string.Format("Syntax error near \"{0}\"", new object[] { expression }));
            }
            if (thisTok == eTokenTypes.Operator)
            {
                if (prevTok == eTokenTypes.Operator || nextTok == eTokenTypes.Operator)
                    throw new Exception(string.Format("Syntax error near \"{0}\"", new object[] { expression }));
            }
            if (thisTok == eTokenTypes.Operator)
            {
                if (prevTok == eTokenTypes.BeginningOfExpression || nextTok == eTokenTypes.EndOfExpression)
                    throw new Exception(string.Format("Syntax error near \"{0}\"", new object[] { expression }));
            }
            if (thisTok == eTokenTypes.UnaryOperator && nextTok == eTokenTypes.Operator)
                throw new Exception(string.Format("Syntax error near \"{0}\"", new object[] { expression }));
            // A '(' may not follow a column, variable, constant or ')', and may not be followed by
            // the end, an operator or ')'. So "()" and "2(" are both rejected.
            if (thisTok == eTokenTypes.LeftParenthesis)
            {
                if ((prevTok & (eTokenTypes.Column | eTokenTypes.Variable | eTokenTypes.Constant | eTokenTypes.RightParenthesis)) != 0 ||
                    (nextTok & (eTokenTypes.EndOfExpression | eTokenTypes.Operator | eTokenTypes.RightParenthesis)) != 0)
                    throw new Exception(string.Format("Syntax error near \"{0}\"", new object[] { expression }));
            }
            // A ')' may not follow the start or an operator, and may not be followed by a value or
            // '('. For example, ")(" is rejected.
            if (thisTok == eTokenTypes.RightParenthesis)
            {
                if ((prevTok & (eTokenTypes.BeginningOfExpression | eTokenTypes.Operator)) != 0 ||
                    (nextTok & (eTokenTypes.Column | eTokenTypes.Variable | eTokenTypes.Constant | eTokenTypes.LeftParenthesis)) != 0)
                    throw new Exception(string.Format("Syntax error near \"{0}\"", new object[] { expression }));
            }
        }

        /// <summary>
        /// Parentheses map to their own token kinds. Any other item with ParameterCount 1 maps to
        /// Cast, and everything else maps to Operator.
        /// </summary>
        private eTokenTypes OperatorTokenType(EvalItem item)
        {
            if (item.Operator == EvalItem.eOperators.LeftParenthesis)
                return eTokenTypes.LeftParenthesis;
            else if (item.Operator == EvalItem.eOperators.RightParenthesis)
                return eTokenTypes.RightParenthesis;
            else if (item.ParameterCount == 1)
                return eTokenTypes.Cast;
            else
                return eTokenTypes.Operator;
        }

        /// <summary>
        /// Tries the four numeric patterns in order and takes the first that matches. Scientific
        /// notation comes before plain doubles, and doubles come before integers, so a longer form
        /// is tried before a shorter form that could cover its start. len is the length of the
        /// VALUE group, not of the whole match. Parse failures, such as an integer beyond the Int64
        /// range, become an "Invalid numeric constant" exception.
        /// </summary>
        private bool ParseNumeric(string str, out EvalItem retVal, out int len)
        {
            Match match;
            string matchStr;

            // Is it a scientific notation number? (e.g. 3.7E-2)
            if ((match = sciNotRegEx.Match(str)).Success)
            {
                double sciNotVal;
                matchStr = match.Groups["VALUE"].Value;

                try
                {
                    // double.Parse without a format provider uses the current culture's number
                    // format.
                    sciNotVal = double.Parse(matchStr);
                }
                catch
                {
                    throw new Exception(string.Format("Invalid numeric constant at: \"{0}\"",  new object[] { matchStr }));
                }

                retVal = new EvalItem(sciNotVal, DataType.DT_R8);
                len = matchStr.Length;
                return true;
            }
                
            // Is it a double number? (e.g. 3.7)
            else if ((match = doubleRegEx.Match(str)).Success)
            {
                double doubleVal;
                matchStr = match.Groups["VALUE"].Value;

                try
                {    
                    doubleVal = double.Parse(matchStr);
                }
                catch
                {
                    throw new Exception(string.Format("Invalid numeric constant at: \"{0}\"",  new object[] { matchStr }));
                }

                retVal = new EvalItem(doubleVal, DataType.DT_R8);
                len = matchStr.Length;
                return true;
            }

            // Is it a hex integer? (e.g. 0x1373)
            else if ((match = hexIntRegEx.Match(str)).Success)
            {
                long hexVal;
                matchStr = match.Groups["VALUE"].Value;

                try
                { 
                    // Substring(2) drops the two-character prefix before parsing the rest as hex.
                    // For example, 0x1373 gives 1373 hex, which is 4979. With HexNumber, sixteen
                    // hex digits are read as a two's-complement Int64, so FFFFFFFFFFFFFFFF gives
                    // -1.
                    hexVal = long.Parse(matchStr.Substring(2), NumberStyles.HexNumber);
                }
                catch
                {
                    throw new Exception(string.Format("Invalid numeric constant at: \"{0}\"",  new object[] { matchStr }));
                }

                retVal = new EvalItem(hexVal, DataType.DT_I8);
                len = matchStr.Length;
                return true;
            }

            // Is it an integer? (e.g. 1373)
            else if ((match = intRegEx.Match(str)).Success)
            {
                long intVal;
                matchStr = match.Groups["VALUE"].Value;

                try
                {    
                    intVal = long.Parse(matchStr);
                }
                catch
                {
                    throw new Exception(string.Format("Invalid numeric constant at: \"{0}\"",  new object[] { matchStr }));
                }

                retVal = new EvalItem(intVal, DataType.DT_I8);
                len = matchStr.Length;
                return true;
            }
            else
            {
                // An empty item and a length of 0 tell ParseToken to try the next parser.
                retVal = new EvalItem();
                len = 0;
                return false;
            }
        }

        /// <summary>
        /// Reads a double-quoted string constant from the start of str, stopping at the first quote
        /// not preceded by a backslash. It throws if no closing quote is found. len counts the raw
        /// characters, quotes and escapes included, because it is taken before the escapes are
        /// replaced. For example, the raw text "a\tb" gives len 6 and the value a, TAB, b.
        /// </summary>
        private bool ParseString(string str, out EvalItem retVal, out int len)
        {
            if (str[0] == '"')
            {
                string matchStr = str.Substring(0, 1);
                for (int i = 1; i < str.Length; i++)
                {
                    matchStr = matchStr + str.Substring(i, 1);

                    // Is there a terminating " that isn't a literal \"?
                    if (str[i] == '"' && str[i - 1] != '\\')
                        break;
                }

                // A lone quote, or text that runs out before a closing quote, leaves no closing
                // quote at the end of matchStr.
                if (matchStr.Length < 2 || matchStr[matchStr.Length - 1] != '"')
                    throw new Exception(string.Format("Invalid string constant at: \"{0}\"",  new object[] { str }));

                len = matchStr.Length;
                // Replaces the backslash escapes one after another, with \\ last. Because it comes
                // last, a backslash produced by \\ is not read again as the start of another
                // escape.
                matchStr = matchStr.Replace(@"\a", "\x07").
                                    Replace(@"\b", "\x08").
                                    Replace(@"\f", "\x0C").
                                    Replace(@"\n", "\n").
                                    Replace(@"\r", "\r").
                                    Replace(@"\t", "\t").
                                    Replace(@"\v", "\x0B").
                                    Replace(@"\""", "\"").
                                    Replace(@"\\", @"\");

                Match match;
                // Each pass rescans from the start and replaces the first hex escape match. The
                // four digits of HEXVALUE are split into two pairs, and each pair becomes its own
                // character. The loop ends when no match remains.
                while ((match = hexEscapeRegEx.Match(matchStr)).Success)
                {
                    char c1 = (char)int.Parse(match.Groups["HEXVALUE"].Value.Substring(0, 2), NumberStyles.HexNumber);
                    char c2 = (char)int.Parse(match.Groups["HEXVALUE"].Value.Substring(2, 2), NumberStyles.HexNumber);
                    matchStr = matchStr.Remove(match.Index, match.Length).Insert(match.Index, c1.ToString() + c2.ToString());
                }

                // Strips the surrounding quotes and types the value as DT_WSTR.
                retVal = new EvalItem(matchStr.Substring(1, matchStr.Length - 2), DataType.DT_WSTR);
                return true;
            }
            else
            {
                retVal = new EvalItem();
                len = 0;
                return false;
            }
        }

        /// <summary>
        /// Matches CastList entries against the upper-cased start of str, so entries only match if
        /// their CastStr is written in upper case. The first matching entry wins. For entries with
        /// more than one parameter, the text between index 1 and the first ')' is split on commas.
        /// For example, "(X,10,20)+1" gives three parts, castParam1 10, castParam2 20 and len 9. A
        /// wrong part count or a non-integer parameter throws.
        /// </summary>
        protected virtual bool ParseCast(string str, out EvalItem retVal, out int len)
        {
            for (int castIndex = 0; castIndex < CastList.Length; castIndex++)
            {
                if (str.Length >= CastList[castIndex].CastStr.Length &&
                    CastList[castIndex].CastStr == str.Substring(0, CastList[castIndex].CastStr.Length).ToUpper())
                {
                    int castParam1 = 0, castParam2 = 0;
		
                    if (CastList[castIndex].ParameterCount > 1)
                    {
                        if (!str.Contains(")"))
                            throw new Exception(string.Format("{0}): Syntax error", new object[] { CastList[castIndex].CastStr }));

                        string[] castParams = str.Substring(1, str.IndexOf(')') - 1).Split(new char[] { ',' });
                        if (castParams.Length != CastList[castIndex].ParameterCount)
                            throw new Exception(string.Format("{0}): Syntax error", new object[] { CastList[castIndex].CastStr }));
                        if (castParams.Length >= 2)
                        {
                            if (!int.TryParse(castParams[1], out castParam1))
                                throw new Exception(string.Format("{0}): Syntax error", new object[] { CastList[castIndex].CastStr }));
                        }
                        if (castParams.Length >= 3)
                        {
                            if (!int.TryParse(castParams[2], out castParam2))
                                throw new Exception(string.Format("{0}): Syntax error", new object[] { CastList[castIndex].CastStr }));
                        }

                        len = str.IndexOf(')') + 1;
                    }
                    else
                    {
                        len = CastList[castIndex].CastStr.Length;
                    }

                    // The item's display text is CastStr followed by ")". Unused cast parameters
                    // stay 0.
                    retVal = new EvalItem(CastList[castIndex].Function, CastList[castIndex].TestFunction, CastList[castIndex].CastStr + ")",
                                            CastList[castIndex].ParameterCount, castParam1, castParam2);
                    return true;
                }
            }
            retVal = null;
            len = 0;
            return false;
        }

        /// <summary>
        /// Matches OperatorList entries case-sensitively in list order, and the first entry whose
        /// text is a prefix of str wins. So an entry that is a prefix of another must come after
        /// it, or the longer one is never recognised. When unaryOk is false, the LogicalNot and
        /// BitwiseNot operators throw.
        /// </summary>
        protected virtual bool ParseOperator(string str, out EvalItem retVal, out int len, ref bool unaryOk)
        {
            for (int opIndex = 0; opIndex < OperatorList.Length; opIndex++)
            {
                if (str.Length >= OperatorList[opIndex].OperatorStr.Length &&
                    OperatorList[opIndex].OperatorStr == str.Substring(0, OperatorList[opIndex].OperatorStr.Length))
                {
                    if (!unaryOk)
                    {
                        if (OperatorList[opIndex].Operator == EvalItem.eOperators.LogicalNot || OperatorList[opIndex].Operator == EvalItem.eOperators.BitwiseNot)
                            throw new Exception(string.Format("Syntax Error at: \"{0}\"",  new object[] { str }));
                    }
                    // A minus in a unary position becomes a one-parameter Negative item. For
                    // example, at the start of "-2" it is unary, while after the 3 in "3-2"
                    // unaryOk is false and it stays the binary Minus.
                    if (unaryOk && OperatorList[opIndex].Operator == EvalItem.eOperators.Minus)
                    {
                        retVal = new EvalItem(EvalItem.eOperators.Negative, new EvalFunction(EvalUnaryMinus), 
                                                new EvalFunction(TestUnaryMinus), "-", 1);
                    }
                    else
                    {
                        retVal = new EvalItem(OperatorList[opIndex].Operator, OperatorList[opIndex].Function, OperatorList[opIndex].TestFunction, 
                                                OperatorList[opIndex].OperatorStr, OperatorList[opIndex].ParameterCount);
                    }

                    EvalItem.eOperators op = retVal.Operator;
                    // After most operators the next token may be unary. After LogicalNot,
                    // BitwiseNot, Negative or ')' it may not. So in "--x" the second '-' is read
                    // as binary Minus, and in "!!x" the second '!' throws.
                    unaryOk = !(op == EvalItem.eOperators.LogicalNot || op == EvalItem.eOperators.BitwiseNot ||
                                op == EvalItem.eOperators.Negative || op == EvalItem.eOperators.RightParenthesis);
                    len = OperatorList[opIndex].OperatorStr.Length;

                    return true;
                }
            }

            retVal = new EvalItem();
            len = 0;
            return false;
        }

        /// <summary>
        /// Matches FunctionList entries against the upper-cased start of str and takes the first
        /// match. The item's name drops the last character of FunctionStr, but len covers all of
        /// FunctionStr, so that character is consumed with the name.
        /// </summary>
        protected virtual bool ParseFunction(string str, out EvalItem retVal, out int len)
        {
            for (int funcIndex = 0; funcIndex < FunctionList.Length; funcIndex++)
            {
                if (str.Length >= FunctionList[funcIndex].FunctionStr.Length &&
                    FunctionList[funcIndex].FunctionStr == str.Substring(0, FunctionList[funcIndex].FunctionStr.Length).ToUpper())
                {
                    retVal = new EvalItem(FunctionList[funcIndex].Function, FunctionList[funcIndex].TestFunction, 
                                          FunctionList[funcIndex].FunctionStr.Substring(0, FunctionList[funcIndex].FunctionStr.Length - 1), 
                                          FunctionList[funcIndex].ParameterCount);
		            len = FunctionList[funcIndex].FunctionStr.Length;
		            return true;
                }
            }
            retVal = null;
            len = 0;
            return false;
        }

        /// <summary>
        /// Tries a delimited name before a non-delimited one, then looks the captured name up in
        /// ColumnValues ignoring case. The item takes the stored VariableName and DataType from the
        /// found record, and len is the full regex match length.
        /// </summary>
        protected virtual bool ParseColumnName(string str, out EvalItem retVal, out int len)
        {
            string colVal = "";
            Match match;

            if ((match = delimitedColumnRegEx.Match(str)).Success)
                colVal = match.Groups["COLUMNNAME"].Value;
            else if ((match = nondelimitedColumnRegEx.Match(str)).Success)
                colVal = match.Groups["COLUMNNAME"].Value;

            VariableRec foundValue = ColumnValues.Find(
                delegate(VariableRec pair)
                {
                    return string.Compare(pair.Name, colVal, true) == 0;
                }
            );

            if (foundValue != null)
            {
                len = match.Length;
                retVal = new EvalItem(EvalItem.eTypes.Column, foundValue.Value.VariableName, foundValue.Value.DataType);
                return true;
            }

            len = 0;
            retVal = new EvalItem();
            return false;
        }

        /// <summary>
        /// Resolves a variable name in one of two ways. With VarDispenser set, it locks the
        /// variable for reading, reads it and builds the item from the runtime type of its current
        /// value, then unlocks it. Any exception on this path is swallowed, and the method returns
        /// false. Without a dispenser, it looks the name up in VariableValues ignoring case.
        /// </summary>
        protected virtual bool ParseVariableName(string str, out EvalItem retVal, out int len)
        {
            string varVal = "";
            Match match = variableRegEx.Match(str);

            if ((match = variableRegEx.Match(str)).Success)
                varVal = match.Groups["VARIABLENAME"].Value;

            if (VarDispenser != null)
            {
                try
                {
                    IDTSVariables100 vars = null;
                    VarDispenser.LockForRead(varVal);
                    VarDispenser.GetVariables(out vars);
                    len = match.Length;
                    retVal = new EvalItem(EvalItem.eTypes.Variable, varVal, vars[varVal].Value.GetType());
                    vars.Unlock();
                    return true;
                }
                catch
                {
                }
            }
            else
            {
                VariableRec foundValue = VariableValues.Find(
                    delegate(VariableRec pair)
                    {
                        return string.Compare(pair.Name, varVal, true) == 0;
                    }
                );

                if (foundValue != null)
                {
                    len = match.Length;
                    retVal = new EvalItem(EvalItem.eTypes.Variable, foundValue.Value.VariableName, foundValue.Value.DataType);
                    return true;
                }
            }

            len = 0;
            retVal = new EvalItem();
            return false;
        }

        #endregion

        #region Testing

        /// <summary>
        /// Type-checks the postfix items in EvalStack without real data. The array is walked from
        /// its last element to its first, and each item is handled by kind. Values are pushed. A
        /// cast pops one item and pushes the result of its test cast function. Operators and
        /// functions pop ParameterCount items and push the result of their test function. Exactly
        /// one item must remain, and its DataType is mapped to a zero-like .NET value, or
        /// DateTime.Now for date types.
        /// </summary>
        public object TestEvaluate()
        {
            Stack testStack = new Stack();
            object[] postFix = EvalStack.ToArray();
            // The four slots are reused for every item, so slots beyond ParameterCount still hold
            // items from earlier steps. The test functions here read only the slots they need.
            EvalItem[] testItem = new EvalItem[4];

            for (int item = postFix.Length - 1; item >= 0; item--)
            {
                EvalItem evalItem = (EvalItem)postFix[item];

                if (evalItem.Type == EvalItem.eTypes.Column || evalItem.Type == EvalItem.eTypes.Variable || evalItem.Type == EvalItem.eTypes.Constant)
                {
                    testStack.Push(evalItem);
                }

                else if (evalItem.Type == EvalItem.eTypes.Operator && evalItem.Operator == EvalItem.eOperators.Cast)
                {
                    if (testStack.Count < 1)
                        throw new Exception(string.Format("{0}: Invalid number of arguments",  new object[] { (string)evalItem.Value }));

                    testItem[0] = (EvalItem)testStack.Pop();
                    testStack.Push(evalItem.TestCastFunction(testItem[0], evalItem.CastParam1, evalItem.CastParam2));
                }
		
                else if (evalItem.Type == EvalItem.eTypes.Operator)
                {
                    if (testStack.Count < evalItem.ParameterCount)
                        throw new Exception(string.Format("{0}: Invalid number of arguments",  new object[] { (string)evalItem.Value }));

                    // testItem[0] is the item popped first, which is the one pushed last. For
                    // postfix "a b -" this gives param1 = b and param2 = a.
                    for (int param = 0; param < evalItem.ParameterCount; param++)
                        testItem[param] = (EvalItem)testStack.Pop();

                    testStack.Push(evalItem.TestFunction(testItem[0], testItem[1], testItem[2], testItem[3]));
                }

                else if (evalItem.Type == EvalItem.eTypes.Function)
                {
                    if (testStack.Count < evalItem.ParameterCount)
                        throw new Exception(string.Format("{0}: Invalid number of arguments",  new object[] { (string)evalItem.Value }));

                    for (int param = 0; param < evalItem.ParameterCount; param++)
                        testItem[param] = (EvalItem)testStack.Pop();

                    testStack.Push(evalItem.TestFunction(testItem[0], testItem[1], testItem[2], testItem[3]));
                }
            }

            // Leftover values, as when two operands are never combined, or an empty stack both
            // fail here.
            if (testStack.Count != 1)
                throw new Exception("Syntax error");

            EvalItem retVal = (EvalItem)testStack.Pop();
            switch (retVal.DataType)
            {
                case DataType.DT_BOOL:
                    return false;

                case DataType.DT_I1:
                case DataType.DT_I2:
                case DataType.DT_I4:
                case DataType.DT_I8:
                    return (Int64)0;

                case DataType.DT_UI1:
                case DataType.DT_UI2:
                case DataType.DT_UI4:
                case DataType.DT_UI8:
                    return (UInt64)0;

                case DataType.DT_R4:
                case DataType.DT_R8:
                    return (double)0;

                case DataType.DT_CY:
                case DataType.DT_NUMERIC:
                case DataType.DT_DECIMAL:
                    return Decimal.Zero;

                case DataType.DT_STR:
                case DataType.DT_WSTR:
                case DataType.DT_TEXT:
                case DataType.DT_NTEXT:
                    return "";

                case DataType.DT_DATE:
                case DataType.DT_DBDATE:
                case DataType.DT_DBTIME:
                case DataType.DT_DBTIME2:
                case DataType.DT_DBTIMESTAMP:
                case DataType.DT_DBTIMESTAMP2:
                case DataType.DT_DBTIMESTAMPOFFSET:
                case DataType.DT_FILETIME:
                    return DateTime.Now;

                // Any DataType not listed yields null.
                default:
                    return null;
            }
        }

        #endregion

        #region Test Methods

        /// <summary>
        /// Like TestLogicalAnd below, this returns an empty item only when both operands are null.
        /// A single null next to a boolean still yields a DT_BOOL placeholder. A non-null,
        /// non-boolean operand throws.
        /// </summary>
        private static EvalItem TestLogicalOr(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() && param2.IsNull())
                return new EvalItem();
            if ((!param1.IsNull() && !param1.IsBoolean()) || (!param2.IsNull() && !param2.IsBoolean()))
                throw new Exception("Type error: <booleanExp> || <booleanExp>");

            return new EvalItem(false, DataType.DT_BOOL);
        }

        private static EvalItem TestLogicalAnd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() && param2.IsNull())
                return new EvalItem();
            if ((!param1.IsNull() && !param1.IsBoolean()) || (!param2.IsNull() && !param2.IsBoolean()))
                throw new Exception("Type error: <booleanExp> && <booleanExp>");

            return new EvalItem(false, DataType.DT_BOOL);
        }

        /// <summary>
        /// Returns an empty item if either operand is null. The type check compares param2 against
        /// param1's kind, rejecting a pair when param1 is numeric, date, string or boolean and
        /// param2 is not the same kind. Dates must also pass CanDatesBeCompared. TestNotEqual
        /// applies the same rules.
        /// </summary>
        private static EvalItem TestEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if ((param1.IsNumeric() && !param2.IsNumeric()) || (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || (param1.IsBoolean() && !param2.IsBoolean()))
                throw new Exception("Type error: <exp> == <exp>");
            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2))
                throw new Exception("Type error: <exp> == <exp>");

            return new EvalItem(false, DataType.DT_BOOL);
        }   

        private static EvalItem TestNotEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if ((param1.IsNumeric() && !param2.IsNumeric()) || (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || (param1.IsBoolean() && !param2.IsBoolean()))
                throw new Exception("Type error: <exp> != <exp>");
            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2))
                throw new Exception("Type error: <exp> != <exp>");

            return new EvalItem(false, DataType.DT_BOOL);
        }  

        /// <summary>
        /// Unlike equality, ordering comparisons reject a boolean on either side, so true &gt;=
        /// false throws. TestLessEqual and TestGreater follow the same rules.
        /// </summary>
        private static EvalItem TestGreaterEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if ((param1.IsNumeric() && !param2.IsNumeric()) || (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || (param1.IsBoolean() || param2.IsBoolean()))
                throw new Exception("Type error: <exp> >= <exp>");
            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2))
                throw new Exception("Type error: <exp> >= <exp>");

            return new EvalItem(false, DataType.DT_BOOL);
        }

        private static EvalItem TestLessEqual(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if ((param1.IsNumeric() && !param2.IsNumeric()) || (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || (param1.IsBoolean() || param2.IsBoolean()))
                throw new Exception("Type error: <exp> <= <exp>");
            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2))
                throw new Exception("Type error: <exp> <= <exp>");

            return new EvalItem(false, DataType.DT_BOOL);
        }

        /// <summary>
        /// Passes its first operand through unchanged, so the result type is that operand's type.
        /// </summary>
        private static EvalItem TestTernary1(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            return param1;
        }

        /// <summary>
        /// param3 is the item popped last, which is the one pushed first, and it must be boolean
        /// even when the other operands are null. The result takes param1's type, so both branches
        /// must be of the same kind.
        /// </summary>
        private static EvalItem TestTernary3(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (!param3.IsBoolean())
                throw new Exception("Type error: <boolExp> ? <exp> : <exp>");

            if (param1.IsNull() || param2.IsNull())
                return param1;
            if ((param1.IsNumeric() && !param2.IsNumeric()) || (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || (param1.IsBoolean() && !param2.IsBoolean()))
                throw new Exception("Type error: <boolExp> ? <exp> : <exp>");

            return param1;
        }

        /// <summary>
        /// A null operand gives an empty item, and any other non-boolean throws.
        /// </summary>
        private static EvalItem TestLogicalNot(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull())
                return new EvalItem();
            if (!param1.IsBoolean())
                throw new Exception("Type error: ! <boolExp>");

            return new EvalItem(false, DataType.DT_BOOL);
        }
 
        /// <summary>
        /// Both operands must be numeric. The result placeholder is always DT_I8, whatever the
        /// operand widths. The bitwise AND and exclusive OR checks below follow the same rules.
        /// </summary>
        private static EvalItem TestBitwiseOr(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if (!param1.IsNumeric() || !param2.IsNumeric())
                throw new Exception("Type error: <numericExp> | <numericExp>");

            return new EvalItem(0L, DataType.DT_I8);
        }

        private static EvalItem TestBitwiseAnd(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if (!param1.IsNumeric() || !param2.IsNumeric())
                throw new Exception("Type error: <numericExp> & <numericExp>");

            return new EvalItem(0L, DataType.DT_I8);
        }

        private static EvalItem TestBitwiseExclusiveOr(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if (!param1.IsNumeric() || !param2.IsNumeric())
                throw new Exception("Type error: <numericExp> ^ <numericExp>");

            return new EvalItem(0L, DataType.DT_I8);
        }

        private static EvalItem TestGreater(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4)
        {
            if (param1.IsNull() || param2.IsNull())
                return new EvalItem();
            if ((param1.IsNumeric() && !param2.IsNumeric()) || (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) || (param1.IsBoolean() || param2.IsBoolean()))
                throw new Exception("Type error: <exp> > <exp>");
            if (param1.IsDateTime() && !CanDatesBeCompared(param1, param2))
                throw new Exception("Type error: <exp> > <exp>");

            return new EvalItem(false, DataType.DT_BOOL);
        }
        #endregion
    }
}
