/*
 * Converts an infix expression string into EvalStack in postfix order, in the manner of a
 * shunting-yard pass. The string is cleaned, then read left to right one token at a time. Each
 * token is parsed, checked against the types of its neighbours, and then either pushed straight
 * onto EvalStack (operands) or routed through a temporary operator stack. For an operator, the
 * action comes from a precedence table indexed by the operator on top of the temporary stack and
 * the incoming one. Any operators still waiting at the end are moved to EvalStack.
 */
using System;
using System.Collections;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        private void StringToStack(string expression)
        {
            // Short aliases keep each row of the table below readable as a grid of 25 actions.
            const eStackOperations _r = eStackOperations.MoveAndRetry;
            const eStackOperations t = eStackOperations.PushToTemp;
            const eStackOperations _m = eStackOperations.MoveAndDelete;
            const eStackOperations _d = eStackOperations.DeleteFromTemp;
            const eStackOperations _i = eStackOperations.IgnoreToken;
            const eStackOperations _e = eStackOperations.Error;

            // The row is the Operator of the item on top of TempStack and the column is the
            // Operator of the incoming item, so each Operator value must fall in 0 to 24. With 6
            // on top and 7 arriving, [6,7] is MoveAndRetry, so 6 goes to EvalStack first. With 7
            // on top and 8 arriving, [7,8] is PushToTemp, so 8 stacks above 7. Rows 6 and 7 are
            // identical, so those two act as one level and are popped left to right.
            eStackOperations[,] m_precedenceTable =
                                        {
                                            { _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, t, _r, _r, t },
                                            { _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, _r, t, _r, _r, t },
                                            { t, t, t, t, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _d, _e, t },
                                            { _e, _e, _e, _e, _r, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e },
                                            { _e, _e, _e, _e, _r, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e, _e },
                                            { t, t, t, t, _r, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, t, _m, _i, t }
                                        };

            // Holds operators until an incoming operator or closing token ranks them out to
            // EvalStack.
            Stack TempStack = new Stack();
            string CurExpression;
            eTokenTypes CurType, NextType, PrevType;
            int SubStrLen;
            // ParseToken updates this through ref, and the lookahead parse receives the same
            // value.
            bool ContainsMDColumn = true;

            // EvalStack is a class member, so this discards the result of any earlier call.
            EvalStack.Clear();
            //Cleanup user entered string before parsing.
            CurExpression = CleanExpression(expression);

            // The first token is checked as if it followed the start of the expression.
            PrevType = eTokenTypes.BeginningOfExpression;
            // x advances only by SubStrLen, so progress depends on ParseToken consuming at least
            // one character per token.
            for (int x = 0; x < CurExpression.Length; )
            {
                EvalItem newEvalItem = new EvalItem();

                CurType = ParseToken(CurExpression.Substring(x), out SubStrLen, ref newEvalItem, ref ContainsMDColumn);
                // This is lookahead only: it yields the next token's type for the syntax check
                // without moving x or filling an item.
                NextType = ParseToken(CurExpression.Substring(x + SubStrLen), ContainsMDColumn);
                // Validates the current token against the types on both sides before it reaches
                // either stack.
                CheckSyntax(CurExpression.Substring(x), PrevType, CurType, NextType);

                do
                {
                    if ((newEvalItem.Type == EvalItem.eTypes.Column) ||
                        (newEvalItem.Type == EvalItem.eTypes.Constant) ||
                        (newEvalItem.Type == EvalItem.eTypes.Variable))
                    {
                        //Always put columns,constants and variables on stack
                        EvalStack.Push(newEvalItem);
                        break;
                    }
                    // With TempStack empty there is no row to look up, so the table is only
                    // consulted when TempStack holds an operator.
                    if (TempStack.Count == 0)
                    {
                        //First operator always put into temporary stack
                        TempStack.Push(newEvalItem);
                        break;
                    }

                    switch (m_precedenceTable[(int)((EvalItem)TempStack.Peek()).Operator, (int)newEvalItem.Operator])
                    {
                        // The top is popped and the incoming item is placed nowhere, so neither
                        // token reaches EvalStack.
                        case eStackOperations.DeleteFromTemp:
                            TempStack.Pop();
                            break;
                        // Unlike MoveAndRetry, there is no further lookup, and the incoming item
                        // is dropped after the top moves.
                        case eStackOperations.MoveAndDelete:
                            EvalStack.Push(TempStack.Pop());
                            break;
                        case eStackOperations.PushToTemp:
                            TempStack.Push(newEvalItem);
                            break;
                        // Continue repeats the lookup against the new top, or pushes onto an
                        // emptied TempStack, so one token can flush several operators.
                        case eStackOperations.MoveAndRetry:
                            EvalStack.Push(TempStack.Pop());
                            continue;
                        // The message shows only the current token's text.
                        case eStackOperations.Error:
                            throw (new Exception(String.Format("Syntax error at: \"{0}\"", CurExpression.Substring(x, SubStrLen))));
                    }
                    // Reached after every action except MoveAndRetry and Error. IgnoreToken has no
                    // case, so under it the incoming item is simply discarded.
                    break; //get out of do-while
                }
                while (true);


                // Becomes the left-hand context for the next token's syntax check.
                PrevType = CurType;
                //Move forward in the string
                x += SubStrLen;
            }

            //Copy the remaining Operators
            while (TempStack.Count > 0)
            {
                // Popping reverses order, so the most recently stacked operator reaches EvalStack
                // first.
                EvalStack.Push(TempStack.Pop());
            }
        }
    }
}
