/*
 * Compiles a boolean expression over bracketed field codes, such as "[A] AND NOT ([B*] OR [C])",
 * into postfix form once in the constructor, then evaluates it against field values as often as
 * needed. StringToStack splits the text into tokens, classifies each with TokenType and
 * IsFieldName, rejects bad neighbour pairs, and uses an operator stack driven by a precedence
 * table to fill EvalStack in postfix order. Evaluate replays EvalStack from bottom to top on a
 * work stack, reading each exact field by the index found at parse time, or, for a wildcard token,
 * checking every field whose Value is true. Errors are thrown as exceptions whose messages come
 * from optional localized resources.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;

namespace QuadeVik
{
    public class MDBinaryEvaluator
    {
        /// <summary>
        /// One named boolean input: Code is matched as "[Code]" against expression tokens and Value
        /// is what Evaluate reads. Exact fields are stored by array index, so the array given to
        /// Evaluate must keep the order of the one given to the constructor.
        /// </summary>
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
                Value = false;
            }
        }

        #region " Private declarations "

        /// <summary>
        /// One entry of the compiled expression or of the evaluation work stack; Type says which of
        /// Field (an index into the fields array), WildCardField, Operator or Value is meaningful.
        /// </summary>
        private class EvalItem
        {
            public enum eTypes
            {
                Field,
                WildcardField,
                Operator,
                Value
            }
            /// <summary>
            /// The numeric order of these members is the row and column index of the precedence
            /// table in StringToStack, so reordering them changes parsing.
            /// </summary>
            public enum eOperators
            {
                Or,
                And,
                Not,
                LeftParenthesis,
                RightParenthesis
            }

            public eTypes Type;
            public eOperators Operator;
            public int Field;
            public Regex WildCardField;
            public bool Value;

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
            /// <summary>
            /// Created only by Evaluate, for intermediate and final results.
            /// </summary>
            public EvalItem(bool value_)
            {
                Type = eTypes.Value;
                Value = value_;
            }
            /// <summary>
            /// The brackets stay in the pattern and everything is escaped except * (any run) and ?
            /// (one character), and case is ignored. For example, "[AB*]" becomes ^\[AB.*]$, which
            /// matches "[AB12]" and "[ab12]" but not "[XAB]".
            /// </summary>
            public EvalItem(string field_)
            {
                Type = eTypes.WildcardField;
                WildCardField = new Regex("^" + Regex.Escape(field_).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            }
        }

        private MDForm.SingleAssemblyComponentResourceManager LocalizedResources;
        /// <summary>
        /// Holds the compiled expression in postfix order, first item at the bottom; filled once by
        /// StringToStack and only read by Evaluate.
        /// </summary>
        private Stack EvalStack = new Stack();

        #endregion

        #region " Public methods "

        /// <summary>
        /// Parsing happens here, so every syntax error is thrown from the constructor.
        /// </summary>
        public MDBinaryEvaluator(string expression_, EvalField[] fields_)
        {
            StringToStack( expression_, fields_);
        }
        /// <summary>
        /// Only messages from Evaluate can use these resources, because the constructor has already
        /// parsed and thrown any parse error before this can be called.
        /// </summary>
        public void InitializeLocalizedResources(Type type_)
        {
            LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(type_);
        }

        #endregion

        #region " Private Methods "

        private void StringToStack(string expression_, EvalField[] fields_)
        {
            Stack OpStack = new Stack();
            // Rows are the operator on top of OpStack and columns the incoming one, both in
            // eOperators order (Or, And, Not, LeftParenthesis, RightParenthesis). MoveToken pops
            // the top to EvalStack and retries, PushToken stacks the incoming operator,
            // ForgetToken drops a '(' when its ')' arrives, and Error fires when a ')' sits on
            // OpStack. This ranks Not above And above Or, and an equal And or Or is popped first,
            // so they group from the left.
            eStackOperations[,] StackOperations = new eStackOperations[,] {
                                            { eStackOperations.MoveToken,  eStackOperations.PushToken, eStackOperations.PushToken, eStackOperations.PushToken, eStackOperations.MoveToken  },
                                            { eStackOperations.MoveToken,  eStackOperations.MoveToken, eStackOperations.PushToken, eStackOperations.PushToken, eStackOperations.MoveToken  },
                                            { eStackOperations.MoveToken,  eStackOperations.MoveToken, eStackOperations.MoveToken, eStackOperations.PushToken, eStackOperations.MoveToken  },
                                            { eStackOperations.PushToken,  eStackOperations.PushToken, eStackOperations.PushToken, eStackOperations.PushToken, eStackOperations.ForgetToken },
                                            { eStackOperations.Error,      eStackOperations.Error,     eStackOperations.Error,     eStackOperations.Error,     eStackOperations.Error       }};
            // Net count of '(' minus ')'; afterwards reused only as a throwaway out argument for
            // the lookahead call.
            int LengthLeft = 0;
            int fldNo;

            // Padding parentheses with spaces lets "([A]" split into "(" and "[A]"; splitting on
            // single spaces leaves empty strings that RemoveEmptyTokens drops.
            expression_ = expression_.Replace("(", " ( ").Replace(")", " ) ");
            string[] Tokens = expression_.Split(' ');
            if (expression_.Trim() == "" || Tokens.Length == 0)
                throw new Exception(GetLocalizedString("expError1", "Empty Expression"));

            Tokens = RemoveEmptyTokens(Tokens);

            // Only the net count is checked, so ")(" passes here; the neighbour rules below reject
            // such orderings.
            for (int i = 0; i < expression_.Length; i++)
            {
                if (expression_[i] == '(')
                    LengthLeft ++;
                else if (expression_[i] == ')')
                    LengthLeft --;
            }

            if (LengthLeft != 0)
                throw new Exception(GetLocalizedString("expError2", "Unbalanced Parenthesis"));

            eTokenTypes LastTokenType = eTokenTypes.BeginningOfExpression;
            for (int i = 0; i < Tokens.Length; i++)
            {
                //see if the token is valid
                eTokenTypes TokenType = this.TokenType(Tokens, i, out fldNo, fields_);
                // The next token is classified too, so each rule below can check both neighbours,
                // with EndOfExpression past the last token. Each rule tests membership by a
                // bitwise AND with a flag set; an operand may not follow an operand or ')' nor
                // precede an operand or '('.
                eTokenTypes NextTokenType = this.TokenType(Tokens, i + 1, out LengthLeft, fields_);

                //check for syntax errors
                if (TokenType== eTokenTypes.Field)
                    if ((LastTokenType & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0 || (NextTokenType & (eTokenTypes.Field | eTokenTypes.LeftParenthesis)) != 0)
                        throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));

                // A binary operator needs an operand or ')' on its left and an operand, NOT or '('
                // on its right; for example "[A] AND OR [B]" throws at AND.
                if ((TokenType & (eTokenTypes.And | eTokenTypes.Or)) != 0)
                    if ((LastTokenType & (eTokenTypes.BeginningOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0 ||
                        (NextTokenType & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis )) != 0)
                        throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));

                // NOT may open the expression or follow an operator or '(', and must be followed
                // by something that can start an operand.
                if (TokenType == eTokenTypes.Not)
                    if ((LastTokenType & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0 ||
                        (NextTokenType & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis)) != 0)
                        throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));

                // '(' may not follow an operand or ')', nor end the expression or precede an
                // operator or ')', so "()" throws at the '('.
                if (TokenType == eTokenTypes.LeftParenthesis)
                    if ((LastTokenType & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0 ||
                        (NextTokenType & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis)) != 0)
                        throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));

                // ')' may not follow an operator or '(' and may not be directly followed by an
                // operand, NOT or '('.
                if (TokenType == eTokenTypes.RightParenthesis)
                    if ((LastTokenType & (eTokenTypes.BeginningOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0 ||
                        (NextTokenType & (eTokenTypes.Field | eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0)
                        throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));

                //create a stack item for evaluation
                EvalItem Item;
                // An InvalidToken passes every rule above and reaches the default branch here. For
                // fields, fldNo is an index for an exact code and -1 for a wildcard, which keeps
                // the token text as written.
                switch (TokenType)
                {
                    case eTokenTypes.Field:
                        if (fldNo >= 0)
                            Item = new EvalItem(fldNo);
                        else
                            Item = new EvalItem(Tokens[i]);
                        break;
                    case eTokenTypes.And:
                        Item = new EvalItem(EvalItem.eOperators.And);
                        break;
                    case eTokenTypes.Or:
                        Item = new EvalItem(EvalItem.eOperators.Or);
                        break;
                    case eTokenTypes.Not:
                        Item = new EvalItem(EvalItem.eOperators.Not);
                        break;
                    case eTokenTypes.LeftParenthesis:
                        Item = new EvalItem(EvalItem.eOperators.LeftParenthesis);
                        break;
                    case eTokenTypes.RightParenthesis:
                        Item = new EvalItem(EvalItem.eOperators.RightParenthesis);
                        break;
                    default:
                        throw new Exception(string.Format(GetLocalizedString("expError5", "Unidentified identifier: \"{0}\""), Tokens[i]));
                }

                //if a field, push to the evaluation stack
                if (Item.Type == EvalItem.eTypes.Field || Item.Type == EvalItem.eTypes.WildcardField)
                    EvalStack.Push(Item);
                else
                {
                    // Operators are popped to EvalStack while the table says MoveToken, then the
                    // incoming one is pushed or, for ')', discarded with its '('. For "[A] AND NOT
                    // [B] OR [C]", OR first moves NOT, then AND, then is pushed, giving [A] [B]
                    // NOT AND [C] OR.
                    while (true)
                    {
                        // A ')' arriving on an empty OpStack is pushed here, and any later
                        // operator then meets the Error row.
                        if (OpStack.Count == 0)
                        {
                            OpStack.Push(Item);
                            break;
                        }

                        //see what to do with the token
                        switch (StackOperations[(int)((EvalItem)OpStack.Peek()).Operator, (int)Item.Operator])
                        {
                            case eStackOperations.ForgetToken:
                                OpStack.Pop();
                                break;
                            case eStackOperations.Error:
                                throw new Exception(string.Format(GetLocalizedString("expError3", "Syntax error near: \"{0}\""), Tokens[i]));
                            case eStackOperations.PushToken:
                                OpStack.Push(Item);
                                break;
                            case eStackOperations.MoveToken:
                                EvalStack.Push(OpStack.Pop());
                                // continue rereads the new top with the same incoming token; the
                                // other cases leave the loop through the break below.
                                continue;
                        }
                        break;
                    }
                }

                LastTokenType = TokenType;
            }

            //move the remaining operators
            while (OpStack.Count > 0)
                EvalStack.Push(OpStack.Pop());
        }
        /// <summary>
        /// Stack.ToArray lists the top first, so walking the array backwards replays EvalStack in
        /// push order, which is postfix order. Operands enter WorkStack as new Value items, so
        /// EvalStack is never changed and the same instance can be evaluated again with other field
        /// values.
        /// </summary>
        public bool Evaluate(EvalField[] fields_)
        {
            Stack WorkStack = new Stack();

            object[] EvalStackArray = EvalStack.ToArray();
            for (int i = EvalStackArray.Length - 1; i >= 0; i--)
            {
                EvalItem Item = (EvalItem)EvalStackArray[i];
                // Exact fields read fields_ by the index found at parse time; a wildcard is true
                // when at least one field whose Value is true matches its pattern.
                if (Item.Type == EvalItem.eTypes.Field)
                    WorkStack.Push(new EvalItem(fields_[Item.Field].Value));
                else if (Item.Type == EvalItem.eTypes.WildcardField)
                    WorkStack.Push(new EvalItem(EvaluateWildcard(Item.WildCardField, fields_)));
                else
                {
                    if (Item.Operator == EvalItem.eOperators.Not)
                    {
                        if (WorkStack.Count < 1)
                            throw new Exception(GetLocalizedString("expError4", "Syntax error"));
                        EvalItem it1 = (EvalItem)WorkStack.Pop();
                        it1.Value = !it1.Value;
                        WorkStack.Push(it1);
                    }
                    else if (Item.Operator == EvalItem.eOperators.And || Item.Operator == EvalItem.eOperators.Or)
                    {
                        // it1 is the right operand and it2 the left; the result is written into
                        // it1 and pushed back.
                        if (WorkStack.Count < 2)
                            throw new Exception(GetLocalizedString("expError4", "Syntax error"));
                        EvalItem it1 = (EvalItem)WorkStack.Pop();
                        EvalItem it2 = (EvalItem)WorkStack.Pop();
                        if (Item.Operator == EvalItem.eOperators.And)
                            it1.Value = it1.Value && it2.Value;
                        else
                            it1.Value = it1.Value || it2.Value;
                        WorkStack.Push(it1);
                    }
                }
            }

            // A well-formed postfix sequence leaves exactly one value.
            if (WorkStack.Count != 1)
                throw new Exception(GetLocalizedString("expError4", "Syntax error"));
            EvalItem result = (EvalItem)WorkStack.Pop();
            return result.Value;
        }

        #endregion

        #region " Helpers "

        /// <summary>
        /// Counts the non-blank tokens first to size the array, then copies them in order; tokens
        /// are kept untrimmed and TokenType trims them.
        /// </summary>
        private string[] RemoveEmptyTokens(string[] tokens_)
        {
            int j = 0;

            for (int i = 0; i < tokens_.Length; i++)
                if (tokens_[i].Trim() != "")
                    j++;

            string[] tokensOut = new string[j];
            j = 0;
            for (int i = 0; i < tokens_.Length; i++)
                if (tokens_[i].Trim() != "")
                    tokensOut[j++] = tokens_[i];

            return tokensOut;
        }
        /// <summary>
        /// A token is a field only when wrapped in brackets and longer than two characters. With *
        /// or ? it is a wildcard, accepted only if at least one current code matches
        /// case-sensitively, and fldName_ is -1; so a wildcard matching nothing at parse time is
        /// reported as an unidentified identifier. Otherwise the first field whose "[Code]" equals
        /// the token gives its index.
        /// </summary>
        private bool IsFieldName(EvalField[] fields_, string token_, out int fldName_)
        {
            if (token_.Length > 2 && token_.Substring(0, 1) == "[" && token_.Substring(token_.Length - 1, 1) == "]")
            {
                if (token_.Contains("*") || token_.Contains("?"))
                {
                    Regex RegEx = new Regex("^" + Regex.Escape(token_).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
                    for (int i = 0; i < fields_.Length; i++)
                    {
                        if (RegEx.Match("[" + fields_[i].Code + "]").Success)
                        {
                            fldName_ = -1;
                            return true;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < fields_.Length; i++)
                    {
                        if (token_ == "[" + fields_[i].Code + "]")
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
        /// Acts as an OR over all fields the pattern matches: true at the first field that is set
        /// and matches, false if none do, including for an empty array.
        /// </summary>
        private bool EvaluateWildcard(Regex regEx_, EvalField[] fields_)
        {
            for (int i = 0; i < fields_.Length; i++)
                if (fields_[i].Value && regEx_.Match("[" + fields_[i].Code + "]").Success)
                    return true;

            return false;
        }


        #endregion

        #region " Private Types "

        /// <summary>
        /// Powers of two, so a set of allowed neighbours is one OR-ed value and membership is one
        /// bitwise AND.
        /// </summary>
        [Flags]
        private enum eTokenTypes
        {
            BeginningOfExpression = 1,
            EndOfExpression = 2,
            Field = 4 ,
            And = 8,
            Or = 16,
            Not = 32,
            LeftParenthesis = 64,
            RightParenthesis = 128,
            InvalidToken = 256
        };
        /// <summary>
        /// Actions looked up in the StackOperations table of StringToStack.
        /// </summary>
        private enum eStackOperations
        {
            PushToken,
            MoveToken,
            ForgetToken,
            Error
        }

        #endregion

        #region " Private methods for Expression Eval "

        /// <summary>
        /// Fields are tried first with the token as written and then uppercased, so a code stored
        /// in capitals also matches a lowercase token; keywords are compared uppercased. fldNo_ is
        /// 0 when the index is past the end.
        /// </summary>
        private eTokenTypes TokenType(string[] tokens_, int index_, out int fldNo_, EvalField[] fields_)
        {
            fldNo_ = 0;
            if (index_ >= tokens_.Length)
                return eTokenTypes.EndOfExpression;

            string token = tokens_[index_].Trim().ToUpper();
            if (IsFieldName(fields_, tokens_[index_].Trim(), out fldNo_) || IsFieldName(fields_, token, out fldNo_))
                return eTokenTypes.Field;

            // Keywords and symbols must stand as separate tokens, since only parentheses are
            // padded with spaces; "[A]&&[B]" is one token and is rejected unless it equals a
            // bracketed code.
            if (token == "AND" || token == "&&")
                return eTokenTypes.And;

            if (token == "OR" || token == "||")
                return eTokenTypes.Or;

            if (token == "NOT" || token == "!")
                return eTokenTypes.Not;

            if (token == "(")
                return eTokenTypes.LeftParenthesis;

            if (token == ")")
                return eTokenTypes.RightParenthesis;

            return eTokenTypes.InvalidToken;
        }

        #endregion

        #region " Localization "

        /// <summary>
        /// Falls back on default_ when no resources were set up or when the lookup throws.
        /// </summary>
        private string GetLocalizedString(string property_, string default_)
        {
            if (LocalizedResources == null)
                return default_;

            try
            {
                return LocalizedResources.GetString(property_);
            }
            catch
            {
                return default_;
            }
        }

        #endregion

    }
}
