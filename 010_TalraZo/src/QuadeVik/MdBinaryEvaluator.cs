using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    /// <summary>
    /// Parses a logical expression over bracketed field codes once into a postfix stack, then
    /// evaluates it against field values as often as needed.
    /// </summary>
    public class MDBinaryEvaluator
    {

    #region parameters
        // Define a strucure so we can set up expression strings
        // which cause us to call the forms "Assign" method.
        // Note the Value is bool as Assign sets all fields as checked.
        public struct EvalField
        {
            public int Product;
            public string Code;
            public string Description;
            public bool Value;

            public EvalField(int product_, string code_, string desc_)
            {
                Product = product_;
                Code = code_;
                Description = desc_;
                Value = false;  //default value when creating field
            }
        }
        // Private enumerations
        [Flags]
        private enum eTokenTypes
        {
            BeginningOfExpression = 1,
            EndOfExpression = 2,
            Field = 4,
            And = 8,
            Or = 16,
            Not = 32,
            LeftParenthesis = 64,
            RightParenthesis = 128,
            InvalidToken = 256
        }

        private class EvalItem
        {
            public enum eOperators { Or, And, Not, LeftParenthesis, RightParenthesis }
            public enum eTypes { Field, WildcardField, Operator, Value }

            public eTypes Type;             // Type == Field or Operator, for stacking the 
            public eOperators Operator;     //   & and ( and ) operators
            public int Field;               // Index to the field
            public Regex WildCardField;
            public bool Value;              // Evaluated value

            public EvalItem(int field_)
            {
                Type = eTypes.Field;
                Field = field_;
            }

            public EvalItem(eOperators operator_)
            {
                Type = eTypes.Operator;
                Operator = operator_;
            }

            public EvalItem(bool value_)
            {
                Type = eTypes.Value;
                Value = value_;
            }

            public EvalItem(string field_)
            {
                Type = eTypes.WildcardField;
                WildCardField = new Regex("^" + Regex.Escape(field_).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
            }
        }

        private enum eStackOperations
        {
            PushToken, MoveToken, ForgetToken, Error
        }

    #endregion

        // Member variables
        private MDForm.SingleAssemblyComponentResourceManager LocalizedResources;
        private Stack EvalStack = new Stack();

        // Constructor
        public MDBinaryEvaluator(string expression_, EvalField[] fields_)
        {
            StringToStack(expression_, fields_);
        }

        public void InitializeLocalizedResources(Type type_)
        {
            LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(type_);
        }

        /// <summary>
        /// Convert the expession strings to eval type stack.
        /// </summary>
        private void StringToStack(string expression_, EvalField[] fields_)
        {
            Stack operatorStack = new Stack();
            // Rows are the operator on top of the operator stack, columns the incoming operator,
            // both indexed by eOperators order (Or, And, Not, "(", ")"), not by the header labels.
            // MoveToken pops the top to the output and re-checks, PushToken stacks the new one,
            // and ForgetToken discards a "(" matched by ")".
            eStackOperations[,] stackMoves = new eStackOperations[5,5] {
                                // next token
                                // And, Or, Not, (, )  Item 
                { eStackOperations.MoveToken,   eStackOperations.PushToken,   eStackOperations.PushToken,   eStackOperations.PushToken,   eStackOperations.MoveToken },        // Stack 1
                { eStackOperations.MoveToken,   eStackOperations.MoveToken,   eStackOperations.PushToken,   eStackOperations.PushToken,   eStackOperations.MoveToken },        // Stack 2
                { eStackOperations.MoveToken,   eStackOperations.MoveToken,   eStackOperations.MoveToken,   eStackOperations.PushToken,   eStackOperations.MoveToken },        // Stack 3
                { eStackOperations.PushToken,   eStackOperations.PushToken,   eStackOperations.PushToken,   eStackOperations.PushToken,   eStackOperations.ForgetToken },      // Stack 4
                { eStackOperations.Error,       eStackOperations.Error,       eStackOperations.Error,       eStackOperations.Error,       eStackOperations.Error }            // Stack 5
                                };


            // Expand parenthesis into tokens
            expression_ = expression_.Replace("(", " ( ").Replace(")", " ) ");

            // Splitting on single spaces leaves empty entries where spaces repeat, including those
            // added around parentheses; they are dropped below.
            string[] tokens = expression_.Split(' ');

            // Check for empty expression
            if( expression_.Trim() == "" || tokens.Length == 0 )
                throw new Exception(GetLocalizedString("expError1", "Empty Expression"));

            // Remove any entries caused by multiple blank spaces between tokens
            tokens = RemoveEmptyTokens(tokens);
            
            // Check for Unbalanced parenthesis
            int level = 0;

            // The count runs over characters, so a ")" before its "(" still balances to zero here;
            // order errors are caught by the neighbour rules below.
            for( int i = 0; i < expression_.Length; ++i )
            {
                if( expression_[i] == '(' )
                    level++;
                else if( expression_[i] == ')' )
                    level--;
            }

            if( level != 0 )
                throw new Exception(GetLocalizedString("expError2", "Unbalanced Parenthesis"));

            // Loop through tokens
                // Confirm syntax of expression 
                // Stack for execution order
            eTokenTypes lastTokenType = eTokenTypes.BeginningOfExpression;
            for( int i = 0; i < tokens.Length; ++i )
            {
                // Confirm expression syntax as we go
                int fltFieldNumber;
                eTokenTypes tokenType = TokenType(tokens, i, out fltFieldNumber, fields_);
                int nextFltFld;
                // Looking one token ahead lets each rule check both neighbours; past the last
                // token this yields EndOfExpression.
                eTokenTypes nextTokenType = TokenType(tokens, i + 1, out nextFltFld, fields_);

                #region Confirm syntax of expression. Throws an exception on an error.
                // Field name cannot be preceeded by a field name, and not, or, (
                // Field name cannot be followed by a field name or ) or not
                if( tokenType == eTokenTypes.Field && ( ( lastTokenType & ( eTokenTypes.Field | eTokenTypes.RightParenthesis ) ) != 0 || ( nextTokenType & ( eTokenTypes.Field | eTokenTypes.LeftParenthesis ) ) != 0 ) )
                    throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), tokens[i]));

                // and/or
                    // Previous token cannot be: And, Or, Not, (, Beginning (Cannot start with with a logical operator: and/or/not)
                    // Next token cannot be: ), And, Or, End  (Cannot end with with a logical operator: and/or)
                if( ( tokenType & ( eTokenTypes.And | eTokenTypes.Or ) ) != 0 && ( ( lastTokenType & ( eTokenTypes.BeginningOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.Not | eTokenTypes.LeftParenthesis ) ) != 0 || ( nextTokenType & ( eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis ) ) != 0 ) )
                    throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), tokens[i]));

                // Not
                    // Previous token cannot be: Field name, (.
                    // Next token cannot be: ), and, or, End. (You cannot have a logical expression without operands being on both sides.)
                if( tokenType == eTokenTypes.Not && ( ( lastTokenType & ( eTokenTypes.Field | eTokenTypes.RightParenthesis ) ) != 0 || ( nextTokenType & ( eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis ) ) != 0 ) )
                    throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), tokens[i]));

                // (
                    // Previous token cannot be: Field name, ).
                    // Next token cannot be: ), and, or, End. (You cannot have a logical expression without operands being on both sides.)
                if( tokenType == eTokenTypes.LeftParenthesis && ( ( lastTokenType & ( eTokenTypes.Field | eTokenTypes.RightParenthesis ) ) != 0 || ( nextTokenType & ( eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis ) ) != 0 ) )
                    throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), tokens[i]));

                // )
                    // Previous token cannot be: Beginning, and, or, not, (. (No operands are present.)
                    // Next token cannot be: Field name, not, (. (Missing logical operator and/or.)
                if( tokenType == eTokenTypes.RightParenthesis && ( ( lastTokenType & ( eTokenTypes.BeginningOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.Not | eTokenTypes.LeftParenthesis ) ) != 0 || ( nextTokenType & ( eTokenTypes.Field | eTokenTypes.Not | eTokenTypes.LeftParenthesis ) ) != 0 ) )
                    throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), tokens[i]));
                #endregion

                // Stack token
                EvalItem newItem;
                
                switch( tokenType )
                {
                    // A wildcard token is reported with index -1, so the raw token text becomes a
                    // regex; an exact code keeps its array index.
                    case eTokenTypes.Field:
                        if (fltFieldNumber >= 0)
                            newItem = new EvalItem(fltFieldNumber);
                        else
                            newItem = new EvalItem(tokens[i].Trim().ToUpper());
                        break;
                    case eTokenTypes.And:
                        newItem = new EvalItem(EvalItem.eOperators.And);
                        break;
                    case eTokenTypes.Or:
                        newItem = new EvalItem(EvalItem.eOperators.Or);
                        break;
                    case eTokenTypes.Not:
                        newItem = new EvalItem(EvalItem.eOperators.Not);
                        break;
                    case eTokenTypes.LeftParenthesis:
                        newItem = new EvalItem(EvalItem.eOperators.LeftParenthesis);
                        break;
                    case eTokenTypes.RightParenthesis:
                        newItem = new EvalItem(EvalItem.eOperators.RightParenthesis);
                        break;
                    default:
                        throw new Exception(string.Format(GetLocalizedString("expError5", "Unidentified identifier: \"{0}\""), tokens[i]));
                }

                // Field names and values directly to eval stack
                if( newItem.Type == EvalItem.eTypes.Field || newItem.Type == EvalItem.eTypes.WildcardField )
                {
                    EvalStack.Push(newItem);
                    lastTokenType = tokenType;
                    continue;
                }


                // If there is something in operator stack, use the operator grid to swap items
                bool done = false;
                while( !done ) // pop only once in every loop
                {
                    if( operatorStack.Count == 0 )
                    {
                        operatorStack.Push(newItem);
                        break;   // empty stack, take it and go to next item
                    }
                    

                    // The cast indexes the grid by enum ordinal, so reordering eOperators changes
                    // precedence. For "[A] or [B] and [C]" the top Or meets And, gets PushToken,
                    // and the output becomes A B C And Or.
                    switch( stackMoves[(int) ( ( EvalItem ) operatorStack.Peek() ).Operator, (int) newItem.Operator] )
                    {
                            case eStackOperations.ForgetToken:              // ignore " )("
                                operatorStack.Pop();
                                done = true;
                                break;
                            case eStackOperations.Error:                    // invalid combination
                                throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near: \"{0}\""), tokens[i]));
                            case eStackOperations.PushToken:                // put it in top of the stack
                                operatorStack.Push(newItem);
                                done = true;
                                break;
                            case eStackOperations.MoveToken:                // Move and process previous token
                                EvalStack.Push(operatorStack.Pop());
                                break;
                            default:
                                done = true;
                                break;
                    }
                }
                
                lastTokenType = tokenType;
            }

            // Empty operator stack into evaluation stack
            while( operatorStack.Count > 0 )
                EvalStack.Push(operatorStack.Pop());
        }

            /// <summary>
            /// Get the expession string Eval Stack and go through them pythag. style
            /// </summary>
            /// <param name="fields_">array of values corresponding to field display codes</param>
            /// <remarks>Called many times, optimization here!!</remarks>
        public bool Evaluate( EvalField[] fields_ )
        {
            Stack answer = new Stack();

            object[] EvalArray = EvalStack.ToArray();
            //Loop for calculations
            for( int i = EvalArray.Length - 1; i >= 0; --i )
            {
                EvalItem item = ( EvalItem ) EvalArray[i];

                if( item.Type == EvalItem.eTypes.Field )   // Replace if a field item
                    answer.Push(new EvalItem(fields_[item.Field].Value));
                else if( item.Type == EvalItem.eTypes.WildcardField )
                    answer.Push(new EvalItem(EvaluateWildcard(item.WildCardField, fields_)));
                else if( item.Operator == EvalItem.eOperators.Not )
                {
                    if( answer.Count < 1 )
                        throw new Exception(GetLocalizedString("expError4", "Syntax error"));

                    EvalItem term = ( EvalItem ) answer.Pop();
                    // A not applies to the single operand nearest it; "not [A] and [B]" negates A
                    // only because Not outranks And in the grid.
                    term.Value = !term.Value;
                    answer.Push(term);
                }
                else if( item.Operator == EvalItem.eOperators.And || item.Operator == EvalItem.eOperators.Or )
                {
                    if( answer.Count < 2 )
                        throw new Exception(GetLocalizedString("expError4", "Syntax error"));

                    EvalItem term = ( EvalItem ) answer.Pop();
                    // And and Or are symmetric, so the order in which the two operands are popped
                    // does not matter.
                    EvalItem other = ( EvalItem ) answer.Pop();

                    if( item.Operator == EvalItem.eOperators.And )
                        term.Value = term.Value && other.Value;
                    else
                        term.Value = term.Value || other.Value;

                    answer.Push(term);
                }
                
            }

            // Anything other than exactly one result means operands and operators did not pair up.
            if( answer.Count != 1 )
                throw new Exception(GetLocalizedString("expError4", "Syntax error"));

            return ( ( EvalItem ) answer.Pop() ).Value;
        }

        /// <summary>
        /// Check if last character of token created two empty strings
        /// </summary>
        private string[] RemoveEmptyTokens( string[] tokens_ )
        {
            int nCount = 0;
            
            for( int i = 0; i < tokens_.Length; ++i ) 
            {
                if (tokens_[i].Trim() != "")
                    nCount++;
            }    

            string[] newtokens = new string[nCount];
            nCount = 0;
            
            for( int i = 0; i < tokens_.Length; ++i ) 
            {
                if (tokens_[i].Trim() != "")
                    newtokens[nCount++] = tokens_[i];
            }

            return newtokens;
        }

        /// <summary>
        /// Check the expression field to determine if a field is present
        /// </summary>
        private bool IsFieldName( EvalField[] fields_, string token_, out int fldName_ )
        {
            // Only bracketed tokens longer than "[]" can be fields. The caller upper-cases the
            // token, so an exact name is compared with the code ignoring case.
            if( token_.Length > 2 && token_.Substring(0, 1) == "[" && token_.Substring(token_.Length - 1, 1) == "]" )
            {
                if (token_.Contains("*") || token_.Contains("?"))
                {
                    // The escaped brackets become literal, while * matches any run of characters
                    // and ? a single one. "[A*]" matches "[AB]" and "[A]".
                    Regex r = new Regex(@"^"+ Regex.Escape(token_).Replace(@"\*", ".*").Replace(@"\?", ".") + @"$");

                    for( int i = 0; i < fields_.Length; ++i )
                    {
                        // A wildcard is accepted if it could match any defined code; at evaluation
                        // only fields with Value set count.
                        if( r.Match("[" + fields_[i].Code + "]").Success )
                        {
                            fldName_ = -1;
                            return true;
                        }
                    }
                }
                else
                {
                    for( int i = 0; i < fields_.Length; ++i )
                    {
                        if( string.Equals( token_, "[" + fields_[i].Code + "]", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            fldName_ = i;
                            return true;
                        }
                    }
                }

            }

            fldName_ = -1;
            return false;
        }

        /// <summary>
        /// Function will evaluate as true if any set field matches the wildcard
        /// </summary>
        private bool EvaluateWildcard(Regex regEx_, EvalField[] fields_)
        {
            // A wildcard is true if at least one set field matches, and false when none are set or
            // none match.
            for (int i = 0; i < fields_.Length; ++i)
            {
                if (fields_[i].Value)
                {
                    if (regEx_.Match("[" + fields_[i].Code + "]").Success)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Identifies what type of token we are dealing with
        /// </summary>
        private eTokenTypes TokenType(string[] tokens_, int index_, out int fldNo_, EvalField[] fields_ )
        {
            string tokenUpper;
            fldNo_ = 0;

            if( index_ >= tokens_.Length )
                return eTokenTypes.EndOfExpression;

            // Upper-casing lets operators be written in any case; exact field names are matched
            // ignoring case.
            tokenUpper = tokens_[index_].Trim().ToUpper();

            if (IsFieldName(fields_, tokenUpper, out fldNo_))
                return eTokenTypes.Field;
            else if (tokenUpper == "AND" || tokenUpper == "&&")
                return eTokenTypes.And;
            else if (tokenUpper == "OR" || tokenUpper == "||")
                return eTokenTypes.Or;
            else if (tokenUpper == "NOT" || tokenUpper == "!")
                return eTokenTypes.Not;
            else if (tokenUpper == "(")
                return eTokenTypes.LeftParenthesis;
            else if (tokenUpper == ")")
                return eTokenTypes.RightParenthesis;
            else
                return eTokenTypes.InvalidToken;
        }

        /// <summary>
        /// Get the localized string.  If none is found give back the default string.
        /// </summary>
        /// <param name="property_">Property to look for see if it is localized.</param>
        /// <param name="default_">Text to use it localization isn't there.</param>
        private string GetLocalizedString(string property_, string default_)
        {
            if (LocalizedResources != null)
            {
                try
                {
                    // Any failure in the resource lookup falls back to the built-in English text.
                    return LocalizedResources.GetString(property_);
                }
                catch
                {
                    return default_;
                }
            }
            else
                return default_;
        }
}
}
