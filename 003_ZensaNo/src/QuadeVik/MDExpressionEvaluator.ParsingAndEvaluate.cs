/*
 * Turns expression text into tokens and evaluates a prepared sequence of items against current
 * column and variable values. CleanExpression strips spaces outside quoted strings and bracketed
 * names and checks their balance. ParseToken tries numeric, string, cast, operator, function,
 * column and variable recognizers in turn, threading a unaryOk flag that decides whether a minus
 * is subtraction or negation, and CheckSyntax rejects illegal neighbouring tokens. Evaluate
 * refreshes variable and column items through UpdateVariablesAndColumns and then reduces the items
 * with a value stack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Globalization;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        #region Private methods

        /// <summary>
        /// Copies the expression, dropping every space that lies outside a double-quoted string or
        /// a square-bracketed name, and checks that delimiters and parentheses balance.
        /// closeDelimiter holds the character that will end the current quoted or bracketed run,
        /// and is '\0' outside one. Example: [My Col] + "a b" becomes [My Col]+"a b". Only the
        /// space character is dropped; other whitespace is kept. It throws when nothing is left,
        /// for an unclosed quote or bracket, for a '[' inside a bracketed name, or for a nonzero
        /// net parenthesis count.
        /// </summary>
        private string CleanExpression( string expression )
        {
            string newExp = "";

            int parenthesisCount = 0;
            char closeDelimiter = '\0';
            for ( int i = 0; i < expression.Length; i++ )
            {
                // Outside any run, non-space characters are kept and openers are noted.
                // Parentheses are counted only here, so ones inside strings or bracketed names do
                // not affect the balance.
                if ( closeDelimiter == '\0' && expression[i] != ' ' )
                {
                    newExp += expression[i];
                    if ( expression[i] == '"' || expression[i] == '[' )
                    {
                        // A '[' run closes on ']', and a quote run closes on the next quote.
                        closeDelimiter = (expression[i] == '[' ? ']' : expression[i]);
                    }
                    else if ( expression[i] == '(' )
                    {
                        parenthesisCount++;
                    }
                    else if ( expression[i] == ')' )
                    {
                        parenthesisCount--;
                    }
                }
                else if ( closeDelimiter == expression[i] )
                {
                    newExp += expression[i];
                    // A backslash just before the closing character keeps the run open, so "a\"b"
                    // stays one string until its last quote. i > 0 always holds here, because the
                    // opener sits at an earlier index.
                    if ( i > 0 && expression[i - 1] != '\\' )
                    {
                        closeDelimiter = '\0';
                    }
                }
                else
                {
                    // Inside a bracketed name a second '[' is rejected, while a '[' inside a
                    // string is ordinary text.
                    if ( closeDelimiter == ']' && expression[i] == '[' )
                    {
                        throw new Exception( string.Format( "Doubly-nested square brackets" ) );
                    }
                    else
                    {
                        // This branch is reached for a space outside any run, which is dropped,
                        // and for any character inside a run, which is copied as is.
                        if ( closeDelimiter != '\0' )
                        {
                            newExp += expression[i];
                        }
                    }
                }
            }
            // The checks run after the scan, so input made only of spaces is caught as empty. An
            // unclosed run is reported before the parenthesis count.
            if ( newExp == "" )
            {
                throw new Exception( "Empty Expression" );
            }
            if ( closeDelimiter != '\0' )
            {
                throw new Exception( "Unbalanced Delimiters" );
            }
            if ( parenthesisCount != 0 )
            {
                throw new Exception( "Unbalanced Parenthesis" );
            }
            return newExp;
        }

        /// <summary>
        /// Reads one token from the start of expression, trying recognizers in a fixed order where
        /// the first match wins: numeric, string, cast, operator, function, column, then variable.
        /// length returns the characters consumed and newItem the built item. unaryOk records
        /// whether a minus at the next position is negation. It becomes false after a value and
        /// true after a function, a cast leaves it unchanged, and ParseOperator sets it for
        /// operators. When nothing matches, a syntax error is thrown.
        /// </summary>
        private eTokenTypes ParseToken( string expression, out int length, ref EvalItem newItem, ref bool unaryOk )
        {
            // An empty remainder is the normal end of input, so it is reported with zero length
            // rather than as an error.
            if ( expression == "" )
            {
                length = 0;
                return eTokenTypes.EndOfExpression;
            }

            int len;
            EvalItem item;

            if ( ParseNumeric( expression, out item, out len ) )
            {
                newItem = item;
                length = len;
                // A value has just been read, so a following minus is subtraction.
                unaryOk = false;
                return eTokenTypes.Constant;
            }
            if ( ParseString( expression, out item, out len ) )
            {
                newItem = item;
                length = len;
                unaryOk = false;
                return eTokenTypes.Constant;
            }
            // Casts are checked before the operator table, so text matching a cast entry never
            // reaches ParseOperator.
            if ( ParseCast( expression, out item, out len ) )
            {
                newItem = item;
                length = len;
                return eTokenTypes.Cast;
            }
            if ( ParseOperator( expression, out item, out len, ref unaryOk ) )
            {
                newItem = item;
                length = len;
                // OperatorTokenType picks the token kind, so parentheses and one-parameter
                // operators are not reported as plain operators.
                return OperatorTokenType( newItem );
            }
            if ( ParseFunction( expression, out item, out len ) )
            {
                newItem = item;
                length = len;
                // After a function name a minus begins an argument, so it is read as negation.
                unaryOk = true;
                return eTokenTypes.Function;
            }
            // When the text resolves as a column it is never tried as a variable.
            if ( ParseColumnName( expression, out item, out len ) )
            {
                newItem = item;
                length = len;
                unaryOk = false;
                return eTokenTypes.Column;
            }
            if ( ParseVariableName( expression, out item, out len ) )
            {
                newItem = item;
                length = len;
                unaryOk = false;
                // Variables are reported with the Constant token type rather than
                // eTokenTypes.Variable.
                return eTokenTypes.Constant;
            }
            throw new Exception( string.Format( "Syntax error at: \"{0}\"", expression ) );
        }

        /// <summary>
        /// Peeks at the type of the token at the start of expression, discarding its length and
        /// item. unaryOk is copied, so the look-ahead leaves the caller's flag unchanged.
        /// </summary>
        private eTokenTypes ParseToken( string expression, bool unaryOk )
        {
            bool localUnaryOk = unaryOk;
            int len;
            EvalItem item = new EvalItem();

            return ParseToken( expression, out len, ref item, ref localUnaryOk );
        }

        /// <summary>
        /// Checks one token against its neighbours and throws a syntax error for an illegal
        /// pairing; expression is used only in the message. Token types are tested as bit flags, so
        /// a mask such as eTokenTypes.Value matches any type sharing one of its bits.
        /// </summary>
        private void CheckSyntax( string expression, eTokenTypes prevTok, eTokenTypes thisTok, eTokenTypes nextTok )
        {
            // Two values may not be adjacent, for example a constant directly followed by a column
            // name.
            if ( (thisTok & eTokenTypes.Value) != 0 )
            {
                if ( (prevTok & eTokenTypes.Value) != 0 ||
                     (nextTok & eTokenTypes.Value) != 0 )
                {
                    throw new Exception( string.Format( "Syntax error near \"{0}\"", expression ) );
                }
            }
            // A binary operator needs an operand on each side, so it may not stand beside another
            // binary operator or at either end. These tests use equality, so they apply only to
            // the exact Operator type.
            if ( thisTok == eTokenTypes.Operator )
            {
                if ( prevTok == eTokenTypes.Operator ||
                     nextTok == eTokenTypes.Operator )
                {
                    throw new Exception( string.Format( "Syntax error near \"{0}\"", expression ) );
                }
            }
            if ( thisTok == eTokenTypes.Operator )
            {
                if ( prevTok == eTokenTypes.BeginningOfExpression ||
                     nextTok == eTokenTypes.EndOfExpression )
                {
                    throw new Exception( string.Format( "Syntax error near \"{0}\"", expression ) );
                }
            }
            // A unary operator may not be directly followed by a binary operator.
            if ( thisTok == eTokenTypes.UnaryOperator && nextTok == eTokenTypes.Operator )
            {
                throw new Exception( string.Format( "Syntax error near \"{0}\"", expression ) );
            }
            // A left parenthesis may not follow a value or a right parenthesis, and may not be
            // followed by the end, a binary operator or a right parenthesis, so 2(3) and () are
            // rejected.
            if ( thisTok == eTokenTypes.LeftParenthesis )
            {
                if ( (prevTok & (eTokenTypes.Column | eTokenTypes.Variable | eTokenTypes.Constant | eTokenTypes.RightParenthesis)) != 0 ||
                     (nextTok & (eTokenTypes.EndOfExpression | eTokenTypes.Operator | eTokenTypes.RightParenthesis)) != 0 )
                {
                    throw new Exception( string.Format( "Syntax error near \"{0}\"", expression ) );
                }
            }
            // A right parenthesis may not follow the start or a binary operator, and may not be
            // followed by a value or a left parenthesis, so (1+) and (1)2 are rejected.
            if ( thisTok == eTokenTypes.RightParenthesis )
            {
                if ( (prevTok & (eTokenTypes.BeginningOfExpression | eTokenTypes.Operator)) != 0 ||
                     (nextTok & (eTokenTypes.Column | eTokenTypes.Variable | eTokenTypes.Constant | eTokenTypes.LeftParenthesis)) != 0 )
                {
                    throw new Exception( string.Format( "Syntax error near \"{0}\"", expression ) );
                }
            }
        }

        /// <summary>
        /// Maps a parsed operator item to its token type. Any other item whose ParameterCount is 1,
        /// such as the negation ParseOperator builds, is reported as eTokenTypes.Cast.
        /// </summary>
        private eTokenTypes OperatorTokenType( EvalItem item )
        {
            if ( item.Operator == EvalItem.eOperators.LeftParenthesis )
            {
                return eTokenTypes.LeftParenthesis;
            }
            else if ( item.Operator == EvalItem.eOperators.RightParenthesis )
            {
                return eTokenTypes.RightParenthesis;
            }
            else if ( item.ParameterCount == 1 )
            {
                return eTokenTypes.Cast;
            }
            else
            {
                return eTokenTypes.Operator;
            }
        }

        /// <summary>
        /// Tries the patterns in the order scientific, double, hex, integer. The first two give a
        /// double (DT_R8) and the last two a long (DT_I8), and the first matching pattern decides
        /// the type. Matched text that fails to parse is rethrown as an invalid numeric constant,
        /// for example an integer beyond the range of long.
        /// </summary>
        private bool ParseNumeric( string str, out EvalItem retVal, out int len )
        {
            Match m;

            if ( (m = sciNotRegEx.Match( str )).Success || (m = doubleRegEx.Match( str )).Success )
            {
                string valStr = m.Groups["VALUE"].Value;
                double num;
                try
                {
                    // double.Parse without a format provider follows the current culture's number
                    // format.
                    num = double.Parse( valStr );
                }
                catch
                {
                    throw new Exception( string.Format( "Invalid numeric constant at: \"{0}\"", valStr ) );
                }
                retVal = new EvalItem( num, DataType.DT_R8 );
                // len is the length of the VALUE group, not necessarily of the whole match.
                len = valStr.Length;
                return true;
            }
            else if ( (m = hexIntRegEx.Match( str )).Success )
            {
                string valStr = m.Groups["VALUE"].Value;
                long num;
                try
                {
                    // The first two characters of the matched text are skipped before hex parsing.
                    // For example, a value text of 0x1F leaves 1F, which parses to 31.
                    num = long.Parse( valStr.Substring( 2 ), NumberStyles.HexNumber );
                }
                catch
                {
                    throw new Exception( string.Format( "Invalid numeric constant at: \"{0}\"", valStr ) );
                }
                retVal = new EvalItem( num, DataType.DT_I8 );
                len = valStr.Length;
                return true;
            }
            else if ( (m = intRegEx.Match( str )).Success )
            {
                string valStr = m.Groups["VALUE"].Value;
                long num;
                try
                {
                    num = long.Parse( valStr );
                }
                catch
                {
                    throw new Exception( string.Format( "Invalid numeric constant at: \"{0}\"", valStr ) );
                }
                retVal = new EvalItem( num, DataType.DT_I8 );
                len = valStr.Length;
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
        /// Reads a double-quoted literal from the start of str. str must be non-empty, which
        /// ParseToken ensures by handling the empty case first. Characters are copied up to the
        /// first quote not preceded by a backslash. len is taken before escape processing, so it
        /// counts the source characters, quotes included. The DT_WSTR result has its escapes
        /// resolved and its surrounding quotes removed. Text not starting with a quote returns
        /// false.
        /// </summary>
        private bool ParseString( string str, out EvalItem retVal, out int len )
        {
            bool retStatus = false;
            if ( str[0] == '"' )
            {
                string newStr = str.Substring( 0, 1 );
                int i;
                for ( i = 1; i < str.Length; i++ )
                {
                    newStr += str.Substring( i, 1 );
                    if ( str[i] == '"' && str[i - 1] != '\\' )
                    {
                        break;
                    }
                }
                // A lone quote gives a one-character newStr and is rejected here, just like a
                // literal that runs out without a closing quote.
                if ( newStr.Length < 2 || newStr[newStr.Length - 1] != '"' )
                {
                    throw new Exception( string.Format( "Invalid string constant at: \"{0}\"", str ) );
                }
                len = newStr.Length;
                // Handle escape representations;
                newStr = newStr.Replace( "\\a", "\a" )
                               .Replace( "\\b", "\b" )
                               .Replace( "\\f", "\f" )
                               .Replace( "\\n", "\n" )
                               .Replace( "\\r", "\r" )
                               .Replace( "\\t", "\t" )
                               .Replace( "\\v", "\v" )
                               .Replace( "\\\"", "\"" )
                               .Replace( "\\\\", "\\" );
                // Each hex escape match is replaced by two characters built from consecutive digit
                // pairs of its HEXVALUE group; for example, 4142 gives the characters with codes
                // 0x41 and 0x42. Each pass searches from the start again and removes the whole
                // match, and the loop stops when no match remains.
                Match m;
                while ( (m = hexEscapeRegEx.Match( newStr )).Success )
                {
                    char ch0 = (char)int.Parse( m.Groups["HEXVALUE"].Value.Substring( 0, 2 ), NumberStyles.HexNumber );
                    char ch1 = (char)int.Parse( m.Groups["HEXVALUE"].Value.Substring( 2, 2 ), NumberStyles.HexNumber );
                    newStr = newStr.Remove( m.Index, m.Length ).Insert( m.Index, ch0.ToString() + ch1.ToString() );
                }
                // Substring removes the opening and closing quotes, which escape processing left
                // in place.
                retVal = new EvalItem( newStr.Substring( 1, newStr.Length - 2 ), DataType.DT_WSTR );
                retStatus = true;
            }
            else
            {
                retVal = new EvalItem();
                len = 0;
            }
            return retStatus;
        }

        /// <summary>
        /// Compares the start of str, upper-cased, with each CastList entry in order, and the first
        /// match wins. For entries with more than one parameter, the text from the second character
        /// to the first ')' is split on commas. The count must equal ParameterCount, the second
        /// part is read as a length and the third as a code page. Example: (T,30,7) splits into T,
        /// 30 and 7, giving length 30, codePage 7 and len 8. No match returns null and false.
        /// </summary>
        protected virtual bool ParseCast( string str, out EvalItem retVal, out int len )
        {
            for ( int i = 0; i < CastList.Length; i++ )
            {
                if ( str.Length >= CastList[i].CastStr.Length &&
                     CastList[i].CastStr == (str.Substring( 0, CastList[i].CastStr.Length )).ToUpper() )
                {
                    int length = 0;
                    int codePage = 0;
                    if ( CastList[i].ParameterCount > 1 )
                    {
                        // The parameter list ends at the first ')' anywhere in the remaining text,
                        // so without one the cast is a syntax error.
                        if ( !str.Contains( ")" ) )
                        {
                            throw new Exception( string.Format( "{0}): Syntax error", CastList[i].CastStr ) );
                        }
                        string[] strList = str.Substring( 1, str.IndexOf( ')' ) - 1 ).Split( ',' );
                        if ( strList.Length != CastList[i].ParameterCount )
                        {
                            throw new Exception( string.Format( "{0}): Syntax error", CastList[i].CastStr ) );
                        }
                        if ( strList.Length >= 2 )
                        {
                            if ( !int.TryParse( strList[1], out length ) )
                            {
                                throw new Exception( string.Format( "{0}): Syntax error", CastList[i].CastStr ) );
                            }
                        }
                        if ( strList.Length >= 3 )
                        {
                            if ( !int.TryParse( strList[2], out codePage ) )
                            {
                                throw new Exception( string.Format( "{0}): Syntax error", CastList[i].CastStr ) );
                            }
                        }
                        // len runs up to and including that ')', so the parameters are consumed
                        // along with the cast name.
                        len = str.IndexOf( ')' ) + 1;
                    }
                    else
                    {
                        len = CastList[i].CastStr.Length;
                    }
                    // The item's name is the table string plus ')'. length and codePage stay 0
                    // when not supplied.
                    retVal = new EvalItem( CastList[i].Function, CastList[i].TestFunction, CastList[i].CastStr + ")", CastList[i].ParameterCount, length, codePage );
                    return true;
                }
            }
            retVal = null;
            len = 0;
            return false;
        }

        /// <summary>
        /// Finds the first OperatorList entry whose text is a prefix of str. Because the first
        /// match wins, an entry that is a prefix of a longer one must come after it, or the longer
        /// operator can never be read. When unaryOk is true, a minus becomes a one-parameter
        /// negation. Example: in 3-2 the minus follows a constant, so it is subtraction. In 3*-2 it
        /// follows *, so it is negation.
        /// </summary>
        protected virtual bool ParseOperator( string str, out EvalItem retVal, out int len, ref bool unaryOk )
        {
            for ( int i = 0; i < OperatorList.Length; i++ )
            {
                if ( str.Length >= OperatorList[i].OperatorStr.Length &&
                     OperatorList[i].OperatorStr == str.Substring( 0, OperatorList[i].OperatorStr.Length ) )
                {
                    // LogicalNot and BitwiseNot are rejected where the preceding token left
                    // unaryOk false, for example directly after a value.
                    if ( !unaryOk )
                    {
                        if ( OperatorList[i].Operator == EvalItem.eOperators.LogicalNot ||
                             OperatorList[i].Operator == EvalItem.eOperators.BitwiseNot )
                        {
                            throw new Exception( string.Format( "Syntax Error at: \"{0}\"", str ) );
                        }
                    }
                    if ( unaryOk && OperatorList[i].Operator == EvalItem.eOperators.Minus )
                    {
                        retVal = new EvalItem( EvalItem.eOperators.Negative,
                                               EvalUnaryMinus,
                                               TestUnaryMinus,
                                               "-", 1 );
                    }
                    else
                    {
                        retVal = new EvalItem( OperatorList[i].Operator,
                                               OperatorList[i].Function,
                                               OperatorList[i].TestFunction,
                                               OperatorList[i].OperatorStr,
                                               OperatorList[i].ParameterCount );
                    }
                    // Sets unaryOk for the next token. After a not, a negation or a right
                    // parenthesis, a following minus is subtraction; after any other operator,
                    // including a left parenthesis, it is negation.
                    switch ( retVal.Operator )
                    {
                        case EvalItem.eOperators.LogicalNot:
                        case EvalItem.eOperators.BitwiseNot:
                        case EvalItem.eOperators.Negative:
                        case EvalItem.eOperators.RightParenthesis:
                        {
                            unaryOk = false;
                            break;
                        }
                        default:
                        {
                            unaryOk = true;
                            break;
                        }
                    }
                    len = OperatorList[i].OperatorStr.Length;
                    return true;
                }
            }
            retVal = new EvalItem();
            len = 0;
            return false;
        }

        /// <summary>
        /// Compares the start of str, upper-cased, with each FunctionList entry, and the first
        /// match wins. The whole table string is consumed, but its last character is left out of
        /// the item's name.
        /// </summary>
        protected virtual bool ParseFunction( string str, out EvalItem retVal, out int len )
        {
            for ( int i = 0; i < FunctionList.Length; i++ )
            {
                if ( str.Length >= FunctionList[i].FunctionStr.Length &&
                     FunctionList[i].FunctionStr == (str.Substring( 0, FunctionList[i].FunctionStr.Length ).ToUpper()) )
                {
                    retVal = new EvalItem( FunctionList[i].Function,
                                           FunctionList[i].TestFunction,
                                           FunctionList[i].FunctionStr.Substring( 0, FunctionList[i].FunctionStr.Length - 1 ), 
                                           FunctionList[i].ParameterCount );
                    len = FunctionList[i].FunctionStr.Length;
                    return true;
                }
            }
            retVal = null;
            len = 0;
            return false;
        }

        /// <summary>
        /// Tries the delimited column pattern and then the non-delimited one, and looks the
        /// captured name up in ColumnValues ignoring case. len is the full match length, so
        /// delimiters are consumed too. The item carries the record's name and data type. An
        /// unknown name returns false, so ParseToken goes on to try a variable.
        /// </summary>
        protected virtual bool ParseColumnName( string str, out EvalItem retVal, out int len )
        {
            string colVal = "";
            Match m;

            if ( (m = delimitedColumnRegEx.Match( str )).Success )
            {
                colVal = m.Groups["COLUMNNAME"].Value;
            }
            else if ( (m = nondelimitedColumnRegEx.Match( str )).Success )
            {
                colVal = m.Groups["COLUMNNAME"].Value;
            }

            VariableRec item = ColumnValues.Find( m1 => string.Compare( m1.Name, colVal, true ) == 0 );

            if ( item != null )
            {
                len = m.Length;
                retVal = new EvalItem( EvalItem.eTypes.Column, item.Value.VariableName, item.Value.DataType );
                return true;
            }
            len = 0;
            retVal = new EvalItem();
            return false;
        }

        /// <summary>
        /// Captures a name with variableRegEx and resolves it in one of two sources. With a
        /// VarDispenser, the variable is locked for reading, its type is taken from the runtime
        /// type of its current value, and the lock is released. Any exception there is swallowed
        /// and treated as not found. Without a dispenser, VariableValues is searched ignoring case.
        /// A false result leads ParseToken to report a syntax error.
        /// </summary>
        protected virtual bool ParseVariableName( string str, out EvalItem retVal, out int len )
        {
            string varVal = "";
            Match m;

            if ( (m = this.variableRegEx.Match( str )).Success )
            {
                varVal = m.Groups["VARIABLENAME"].Value;
            }

            if ( VarDispenser != null )
            {
                try
                {
                    IDTSVariables100 vars = null;
                    VarDispenser.LockForRead(varVal);
                    VarDispenser.GetVariables( out vars );
                    // m.Length is the full match, not only the captured name.
                    len = m.Length;
                    retVal = new EvalItem( EvalItem.eTypes.Variable, varVal, vars[varVal].Value.GetType() );
                    vars.Unlock();
                    return true;
                }
                catch
                {
                    // Do nothing
                }
            }
            else
            {
                VariableRec item = this.VariableValues.Find( m1 => string.Compare( m1.Name, varVal, true ) == 0 );

                if ( item != null )
                {
                    len = m.Length;
                    retVal = new EvalItem( EvalItem.eTypes.Variable, item.Value.VariableName, item.Value.DataType );
                    return true;
                }
            }
            len = 0;
            retVal = new EvalItem();
            return false;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Computes the value of the items in EvalStack. Variable and column items are first
        /// replaced with current values, then the array is walked from its last element to its
        /// first. Values are pushed onto valStack. A cast pops one operand and applies CastFunction
        /// with its two cast parameters. Operators and functions pop ParameterCount operands and
        /// push the result of Function. Exactly one value must remain, and its raw Value is
        /// returned.
        /// </summary>
        public object Evaluate()
        {
            Stack valStack = new Stack();
            object[] evalArray = EvalStack.ToArray();
            // Operands pass through four slots, so an item with more than four parameters would
            // overrun this array. The array is reused from step to step.
            EvalItem[] parameter = new EvalItem[4];

            UpdateVariablesAndColumns( evalArray );

            for ( int i = evalArray.Length - 1; i >= 0; i-- )
            {
                EvalItem item = (EvalItem)evalArray[i];
                if ( item.Type == EvalItem.eTypes.Column || item.Type == EvalItem.eTypes.Variable || item.Type == EvalItem.eTypes.Constant )
                {
                    valStack.Push( item );
                }
                else if ( item.Type == EvalItem.eTypes.Operator && item.Operator == EvalItem.eOperators.Cast )
                {
                    if ( valStack.Count < 1 )
                    {
                        throw new Exception( string.Format( "{0}: Invalid number of arguments", (string)item.Value ) );
                    }
                    parameter[0] = (EvalItem)valStack.Pop();
                    valStack.Push( item.CastFunction.Invoke( parameter[0], item.CastParam1, item.CastParam2 ) );
                }
                else if ( item.Type == EvalItem.eTypes.Operator )
                {
                    if ( valStack.Count < item.ParameterCount )
                    {
                        throw new Exception( string.Format( "{0}: Invalid number of arguments", (string)item.Value ) );
                    }
                    for ( int j = 0; j < item.ParameterCount; j++ )
                    {
                        // The first pop fills parameter[0], so parameter[0] holds the most
                        // recently pushed operand. The comparison helpers therefore test param2,
                        // which was pushed earlier, against param1.
                        parameter[j] = (EvalItem)valStack.Pop();
                    }
                    valStack.Push( item.Function.Invoke( parameter[0], parameter[1], parameter[2], parameter[3] ) );
                }
                else if ( item.Type == EvalItem.eTypes.Function )
                {
                    if ( valStack.Count < item.ParameterCount )
                    {
                        throw new Exception( string.Format( "{0}: Invalid number of arguments", (string)item.Value ) );
                    }
                    for ( int j = 0; j < item.ParameterCount; j++ )
                    {
                        parameter[j] = (EvalItem)valStack.Pop();
                    }
                    valStack.Push( item.Function.Invoke( parameter[0], parameter[1], parameter[2], parameter[3] ) );
                }
            }
            // A leftover or missing value means the items did not form one expression, for example
            // two constants with no operator between them.
            if ( valStack.Count != 1 )
            {
                throw new Exception( "Syntax error" );
            }
            return ((EvalItem)valStack.Pop()).Value;
        }

        #endregion

        /// <summary>
        /// Replaces each variable and column item in evalArray with an item holding its current
        /// value, so that evaluation sees the values at call time. Variables come from VarDispenser
        /// under a read lock when a dispenser is present, and from VariableValues otherwise.
        /// Columns always come from ColumnValues. Names are matched ignoring case, and any name
        /// that cannot be resolved throws a does-not-exist error.
        /// </summary>
        private void UpdateVariablesAndColumns( Object[] evalArray )
        {
            for ( int i = 0; i < evalArray.Length; i++ )
            {
                if ( ((EvalItem)evalArray[i]).Type == EvalItem.eTypes.Variable )
                {
                    if ( VarDispenser != null )
                    {
                        try
                        {
                            IDTSVariables100 vars = null;
                            string name = ((EvalItem)evalArray[i]).VariableName;
                            VarDispenser.LockForRead( name );
                            VarDispenser.GetVariables( out vars );
                            evalArray[i] = new EvalItem( EvalItem.eTypes.Variable, name, vars[name].Value );
                            vars.Unlock();
                        }
                        catch
                        {
                            // Any failure while locking or reading is reported as a missing
                            // variable, not only an unknown name.
                            throw new Exception( string.Format( "Variable {0} does not exist", ((EvalItem)evalArray[i]).VariableName ) );
                        }
                    }
                    else
                    {
                        VariableRec item = VariableValues.Find( m1 => string.Compare( m1.Name, ((EvalItem)evalArray[i]).VariableName, true ) == 0 );

                        if ( item == null )
                        {
                            throw new Exception( string.Format( "Variable {0} does not exist", ((EvalItem)evalArray[i]).VariableName ) );
                        }
                        // Without a dispenser, the record's stored item replaces the entry as is.
                        evalArray[i] = item.Value;
                    }
                }
                else if ( ((EvalItem)evalArray[i]).Type == EvalItem.eTypes.Column )
                {
                    VariableRec item = ColumnValues.Find( m1 => string.Compare( m1.Name, ((EvalItem)evalArray[i]).VariableName, true ) == 0 );

                    if ( item == null )
                    {
                        throw new Exception( string.Format( "Column {0} does not exist", ((EvalItem)evalArray[i]).VariableName ) );
                    }
                    evalArray[i] = item.Value;
                }
            }
        }

        #region Private static methods

        /// <summary>
        /// OR with null handling: two nulls give null, and a null with false gives null. true on
        /// either side gives true, even next to a null. A non-null, non-boolean operand throws.
        /// Example: null || true is true, null || false is null, and false || false is false.
        /// </summary>
        private static EvalItem EvalLogicalOr( EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4 )
        {
            if ( param1.IsNull() && param2.IsNull() )
            {
                return new EvalItem();
            }
            if ( (!param1.IsNull() && !param1.IsBoolean()) || (!param2.IsNull() && !param2.IsBoolean()) )
            {
                throw new Exception( "Type error: <booleanExp> || <booleanExp>" );
            }
            if ( (param1.IsNull() && param2.IsBoolean() && !(bool)param2.Value) ||
                 (param2.IsNull() && param1.IsBoolean() && !(bool)param1.Value) )
            {
                return new EvalItem();
            }
            if ( (param1.IsBoolean() && (bool)param1.Value) ||
                 (param2.IsBoolean() && (bool)param2.Value) )
            {
                return new EvalItem( true, DataType.DT_BOOL );
            }
            return new EvalItem( false, DataType.DT_BOOL );
        }

        /// <summary>
        /// AND with null handling: two nulls give null, and a null with true gives null. Both true
        /// gives true, and anything else gives false, including a null with false. A non-null,
        /// non-boolean operand throws.
        /// </summary>
        private static EvalItem EvalLogicalAnd( EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4 )
        {
            if ( param1.IsNull() && param2.IsNull() )
            {
                return new EvalItem();
            }
            if ( (!param1.IsNull() && !param1.IsBoolean()) || (!param2.IsNull() && !param2.IsBoolean()) )
            {
                throw new Exception( "Type error: <booleanExp> && <booleanExp>" );
            }
            if ( (param1.IsNull() && param2.IsBoolean() && (bool)param2.Value) ||
                 (param2.IsNull() && param1.IsBoolean() && (bool)param1.Value) )
            {
                return new EvalItem();
            }
            if ( (param1.IsBoolean() && (bool)param1.Value) &&
                 (param2.IsBoolean() && (bool)param2.Value) )
            {
                return new EvalItem( true, DataType.DT_BOOL );
            }
            return new EvalItem( false, DataType.DT_BOOL );
        }

        /// <summary>
        /// Equality that gives false, not null, when either side is null. An operand outside the
        /// category of param1 (numeric, date, string or boolean) is a type error, and dates must
        /// also pass CanDatesBeCompared. Numbers are compared as the first kind present in the
        /// order double, decimal, long, so 1 against 1.0 is compared as doubles and is true.
        /// Strings are compared ordinally with ==, and dates are equal when CompareDateTimes
        /// returns 0.
        /// </summary>
        private static EvalItem EvalEqual( EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4 )
        {
            if ( param1.IsNull() || param2.IsNull() )
            {
                return new EvalItem( false, DataType.DT_BOOL );
            }
            if ( (param1.IsNumeric() && !param2.IsNumeric()) ||
                 (param1.IsDateTime() && !param2.IsDateTime()) ||
                 (param1.IsString() && !param2.IsString()) ||
                 (param1.IsBoolean() && !param2.IsBoolean()) )
            {
                throw new Exception( "Type error: <exp> == <exp>" );
            }
            if ( param1.IsDateTime() && !CanDatesBeCompared( param1, param2 ) )
            {
                throw new Exception( "Type error: <exp> == <exp>" );
            }
            if ( param1.IsDouble() || param2.IsDouble() )
            {
                return new EvalItem( param2.GetDouble() == param1.GetDouble(), DataType.DT_BOOL );
            }
            if ( param1.IsDecimal() || param2.IsDecimal() )
            {
                return new EvalItem( param2.GetDecimal() == param1.GetDecimal(), DataType.DT_BOOL );
            }
            if ( param1.IsLong() || param2.IsLong() )
            {
                return new EvalItem( param2.GetLong() == param1.GetLong(), DataType.DT_BOOL );
            }
            if ( param1.IsString() || param2.IsString() )
            {
                return new EvalItem( (string)param2.Value == (string)param1.Value, DataType.DT_BOOL );
            }
            if ( param1.IsDateTime() || param2.IsDateTime() )
            {
                return new EvalItem( CompareDateTimes( param2, param1 ) == 0.0, DataType.DT_BOOL );
            }
            if ( param1.IsBoolean() || param2.IsBoolean() )
            {
                return new EvalItem( (bool)param2.Value == (bool)param1.Value, DataType.DT_BOOL );
            }
            // Fallthrough can't happen
            return new EvalItem();
        }

        /// <summary>
        /// Uses the same checks and promotion as EvalEqual with the result inverted, except that a
        /// null on either side also gives false. With a null operand, both == and != are therefore
        /// false.
        /// </summary>
        private static EvalItem EvalNotEqual( EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4 )
        {
            if ( param1.IsNull() || param2.IsNull() )
            {
                return new EvalItem( false, DataType.DT_BOOL );
            }
            if ( (param1.IsNumeric() && !param2.IsNumeric()) ||
                 (param1.IsDateTime() && !param2.IsDateTime()) ||
                 (param1.IsString() && !param2.IsString()) ||
                 (param1.IsBoolean() && !param2.IsBoolean()) )
            {
                throw new Exception( "Type error: <exp> != <exp>" );
            }
            if ( param1.IsDateTime() && !CanDatesBeCompared( param1, param2 ) )
            {
                throw new Exception( "Type error: <exp> != <exp>" );
            }
            if ( param1.IsDouble() || param2.IsDouble() )
            {
                return new EvalItem( param2.GetDouble() != param1.GetDouble(), DataType.DT_BOOL );
            }
            if ( param1.IsDecimal() || param2.IsDecimal() )
            {
                return new EvalItem( param2.GetDecimal() != param1.GetDecimal(), DataType.DT_BOOL );
            }
            if ( param1.IsLong() || param2.IsLong() )
            {
                return new EvalItem( param2.GetLong() != param1.GetLong(), DataType.DT_BOOL );
            }
            if ( param1.IsString() || param2.IsString() )
            {
                return new EvalItem( (string)param2.Value != (string)param1.Value, DataType.DT_BOOL );
            }
            if ( param1.IsDateTime() || param2.IsDateTime() )
            {
                return new EvalItem( CompareDateTimes( param2, param1 ) != 0.0, DataType.DT_BOOL );
            }
            if ( param1.IsBoolean() || param2.IsBoolean() )
            {
                return new EvalItem( (bool)param2.Value != (bool)param1.Value, DataType.DT_BOOL );
            }
            // Fallthrough can't happen
            return new EvalItem();
        }

        /// <summary>
        /// Tests param2 &gt;= param1 after the same category and date checks as EvalEqual, but a
        /// boolean on either side is rejected, and nulls give false. Numbers follow the double,
        /// decimal, long promotion. Strings use string.Compare, which is culture-sensitive and
        /// case-sensitive, and dates use CompareDateTimes. Example: a long 5 in param2 and a double
        /// 4.5 in param1 compare as 5.0 &gt;= 4.5, which is true.
        /// </summary>
        private static EvalItem EvalGreaterEqual( EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4 )
        {
            if ( param1.IsNull() || param2.IsNull() )
            {
                return new EvalItem( false, DataType.DT_BOOL );
            }
            if ( (param1.IsNumeric() && !param2.IsNumeric()) ||
                 (param1.IsDateTime() && !param2.IsDateTime()) ||
                 (param1.IsString() && !param2.IsString()) ||
                 param1.IsBoolean() || param2.IsBoolean() )
            {
                throw new Exception( "Type error: <exp> >= <exp>" );
            }
            if ( param1.IsDateTime() && !CanDatesBeCompared( param1, param2 ) )
            {
                throw new Exception( "Type error: <exp> >= <exp>" );
            }
            if ( param1.IsDouble() || param2.IsDouble() )
            {
                return new EvalItem( param2.GetDouble() >= param1.GetDouble(), DataType.DT_BOOL );
            }
            if ( param1.IsDecimal() || param2.IsDecimal() )
            {
                return new EvalItem( param2.GetDecimal() >= param1.GetDecimal(), DataType.DT_BOOL );
            }
            if ( param1.IsLong() || param2.IsLong() )
            {
                return new EvalItem( param2.GetLong() >= param1.GetLong(), DataType.DT_BOOL );
            }
            if ( param1.IsString() || param2.IsString() )
            {
                return new EvalItem( string.Compare( (string)param2.Value, (string)param1.Value ) >= 0, DataType.DT_BOOL );
            }
            if ( param1.IsDateTime() || param2.IsDateTime() )
            {
                return new EvalItem( CompareDateTimes( param2, param1 ) >= 0.0, DataType.DT_BOOL );
            }
            // Fallthrough can't happen
            return new EvalItem();
        }

        #endregion
    } // class MDExpressionEvaluator
}
