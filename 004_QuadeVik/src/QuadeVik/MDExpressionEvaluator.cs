/*
 * Evaluates an expression already stored as items in EvalStack and returns its value as a plain
 * object. Evaluate copies the items to an array and has UpdateVariablesAndColumns replace each
 * Variable and Column placeholder with a current value: from VarDispenser under a read lock when
 * that field is set, otherwise from VariableValues, and from ColumnValues for columns. It then
 * walks the array from its last element to its first, pushing operands and letting each operator
 * or function pop its arguments and push its result. The static Eval* methods take the same four
 * EvalItems that Evaluate passes to Function, and compute param2 op param1.
 */
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Collections;
using System.Collections.Generic;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        //Set type range values
        private const long I1_MIN = -128;
        /// <summary>
        /// Signed bounds are typed long and the unsigned maxima ulong, because UI8_MAX has all 64
        /// bits set and cannot be held in a long.
        /// </summary>
        private const long I1_MAX = 127;
        private const ulong UI1_MAX = 0xFF;
        private const long I2_MIN = -32768;
        private const long I2_MAX = 32767;
        private const ulong UI2_MAX = 0xFFFF;
        private const long I4_MIN = -2147483648;
        private const long I4_MAX = 2147483647;
        private const ulong UI4_MAX = 0xFFFFffff;
        private const long I8_MIN = -9223372036854775808;
        private const long I8_MAX = 9223372036854775807;
        private const ulong UI8_MAX = 0xFFFFffffFFFFffff;
        //
        IDTSVariableDispenser100 VarDispenser;

        /// <summary>
        /// Returns the raw Value of the single item left on the stack, not the EvalItem, so a null
        /// result comes back as whatever Value a default EvalItem holds.
        /// </summary>
        public object Evaluate()
        {
            //Create evaluation stack
            System.Collections.Stack strStack = new System.Collections.Stack();
            // Holds the items to evaluate; variable and column entries in it are overwritten with
            // values, so the placeholders in EvalStack are left for the next call.
            object[] evalArray;

            evalArray = EvalStack.ToArray();
            // Reused for every operator and function; slots beyond the current ParameterCount keep
            // whatever an earlier item popped into them.
            EvalItem[] param = new EvalItem[4];

            // Values must be filled in before the walk, since operands are pushed as they stand
            // and never looked up again.
            UpdateVariablesAndColumns(evalArray);

            //Process array objects backwards
            //since evaluation is done from right to left
            for (int i = evalArray.Length - 1; i >= 0; i--)
            {

                EvalItem curItem;

                // Every element is assumed to be an EvalItem; anything else throws an
                // InvalidCastException here.
                curItem = (EvalItem)evalArray[i];

                // Operands of all three kinds are pushed unchanged; by now variables and columns
                // already carry their values.
                if ((curItem.Type == EvalItem.eTypes.Column) ||
                     (curItem.Type == EvalItem.eTypes.Variable) ||
                     (curItem.Type == EvalItem.eTypes.Constant))
                {
                    strStack.Push(curItem);
                }
                else if ((curItem.Type == EvalItem.eTypes.Operator) &&
                        (curItem.Operator == EvalItem.eOperators.Cast))
                {
                    // A cast always takes exactly one operand, so only an empty stack is an error.
                    if (strStack.Count < 1)
                    {
                        throw new System.Exception(
                            string.Format("{0}: Invalid number of arguments", (string)curItem.Value));
                    }

                    param[0] = (EvalItem)strStack.Pop();
                    // The cast's target details travel on the operator item itself as CastParam1
                    // and CastParam2 rather than on the stack.
                    strStack.Push(curItem.CastFunction(param[0],
                        curItem.CastParam1,
                        curItem.CastParam2));
                }
                else if (curItem.Type == EvalItem.eTypes.Operator)
                {
                    // Checked before popping so that a short stack gives a named error instead of
                    // an InvalidOperationException from Pop.
                    if (strStack.Count < curItem.ParameterCount)
                    {
                        throw new System.Exception(
                            string.Format("{0}: Invalid number of arguments", (string)curItem.Value));
                    }

                    // The first pop lands in param[0], so param[0] is the operand pushed last; for
                    // a binary operator over [op, x, y] that is x, and y becomes param[1].
                    for (int j = 0; j < curItem.ParameterCount; j++)
                    {
                        param[j] = (EvalItem)strStack.Pop();
                    }

                    // All four slots are passed whatever ParameterCount is; the result item is
                    // pushed back so it can feed an enclosing operator.
                    strStack.Push(curItem.Function(param[0], param[1], param[2], param[3]));
                }
                else if (curItem.Type == EvalItem.eTypes.Function)
                {
                    // Functions follow the same argument rules as operators; they are kept as a
                    // separate type but evaluated identically.
                    if (strStack.Count < curItem.ParameterCount)
                    {
                        throw new System.Exception(
                            string.Format("{0}: Invalid number of arguments", (string)curItem.Value));
                    }

                    for (int j = 0; j < curItem.ParameterCount; j++)
                    {
                        param[j] = (EvalItem)strStack.Pop();
                    }

                    strStack.Push(curItem.Function(param[0], param[1], param[2], param[3]));
                }
            }

            // Zero items means an empty expression, more than one means operands with no operator
            // to join them; both are reported the same way.
            if (strStack.Count != 1)
            {
                throw new Exception("Syntax error");
            }
            return ((EvalItem)strStack.Pop()).Value;
        }

        /// <summary>
        /// Replaces, in place, each Variable item with a fresh Variable item holding the dispenser
        /// value, or with the stored EvalItem from VariableValues, and each Column item with the
        /// stored EvalItem from ColumnValues.
        /// </summary>
        private void UpdateVariablesAndColumns(object[] evalArray)
        {
            for (int i = 0; i < evalArray.Length; i++)
            {
                if (((EvalItem)evalArray[i]).Type == EvalItem.eTypes.Variable)
                {
                    // With a dispenser the value is read live; without one the values must have
                    // been placed in VariableValues beforehand.
                    if (VarDispenser != null)
                    {
                        // Starts as null so the finally block can tell whether GetVariables
                        // succeeded and a lock is held to release.
                        IDTSVariables100 vars = null;
                        string varName = ((EvalItem)evalArray[i]).VariableName;

                        try
                        {
                            // The lock must be taken before GetVariables, which returns the
                            // collection of variables locked so far.
                            VarDispenser.LockForRead(varName);
                            VarDispenser.GetVariables(out vars);
                            // A new item is built so the variable's name is kept alongside its
                            // current value.
                            evalArray[i] = new EvalItem(EvalItem.eTypes.Variable,
                                varName, vars[varName].Value);
                        }
                        catch
                        {
                            // Any failure in the try block, including a failed lock or an unknown
                            // name, is reported as a missing variable; evalArray[i] still holds
                            // the original item here because the assignment is the last step and
                            // did not complete.
                            throw new Exception(string.Format(
                                "Variable {0} does not exist",
                                ((EvalItem)evalArray[i]).VariableName));
                        }
                        finally
                        {
                            // Runs on success and on failure, so a lock obtained for one variable
                            // is never left held when the loop moves on or throws.
                            if (vars != null)
                            {
                                vars.Unlock();
                            }
                        }
                    }
                    else
                    {
                        // Names are matched with string ==, which is case-sensitive, so "Count"
                        // does not find "count".
                        VariableRec rec = VariableValues.Find(mbox => mbox.Name == ((EvalItem)evalArray[i]).VariableName);
                        if (rec == null)
                        {
                            throw new Exception(string.Format(
                                "Variable {0} does not exist",
                                ((EvalItem)evalArray[i]).VariableName));
                        }
                        // The record's Value is stored directly, so it must already be an EvalItem
                        // for the cast in Evaluate to succeed.
                        evalArray[i] = rec.Value;
                    }
                }
                else if (((EvalItem)evalArray[i]).Type == EvalItem.eTypes.Column)
                {
                    // Columns are only ever read from ColumnValues; the dispenser is not consulted
                    // for them.
                    VariableRec rec = ColumnValues.Find(mbox => mbox.Name == ((EvalItem)evalArray[i]).VariableName);

                    if (rec == null)
                    {
                        throw new Exception(string.Format(
                            "Column {0} does not exist",
                            ((EvalItem)evalArray[i]).VariableName));
                    }
                    evalArray[i] = rec.Value;
                }
            }
        }

        /// <summary>
        /// Three-valued OR: null || null is null, null || false is null, null || true is true,
        /// false || false is false.
        /// </summary>
        private static EvalItem EvalLogicalOr(
            EvalItem param1,
            EvalItem param2,
            EvalItem param3,
            EvalItem param4)
        {
            // Both operands unknown gives an unknown result.
            if (param1.IsNull() && param2.IsNull())
            {
                return new EvalItem();
            }

            // Null operands are allowed; any non-null operand must be Boolean.
            if ((!param1.IsNull() && !param1.IsBoolean()) ||
                (!param2.IsNull() && !param2.IsBoolean()))
            {
                throw new System.Exception(
                    "Type error: <booleanExp> || <booleanExp>");
            }

            // One null and one false leaves the result undecided, so null is returned.
            if ((param1.IsNull() &&
                 param2.IsBoolean() && (bool)param2.Value == false) ||
                (param2.IsNull() &&
                 param1.IsBoolean() && (bool)param1.Value == false))
            {
                return new EvalItem();
            }

            // A true on either side settles the result even when the other side is null.
            if ((param1.IsBoolean() && (bool)param1.Value) ||
                (param2.IsBoolean() && (bool)param2.Value))
            {
                return new EvalItem(true, DataType.DT_BOOL);
            }
            else
            {
                return new EvalItem(false, DataType.DT_BOOL);
            }
        }

        /// <summary>
        /// Three-valued AND: null &amp;&amp; null is null, null &amp;&amp; true is null, null
        /// &amp;&amp; false is false, true &amp;&amp; true is true.
        /// </summary>
        private static EvalItem EvalLogicalAnd(
            EvalItem param1,
            EvalItem param2,
            EvalItem param3,
            EvalItem param4)
        {

            // Both operands unknown gives an unknown result.
            if (param1.IsNull() && param2.IsNull())
            {
                return new EvalItem();
            }

            // Null operands are allowed; any non-null operand must be Boolean.
            if ((!param1.IsNull() && !param1.IsBoolean()) ||
                (!param2.IsNull() && !param2.IsBoolean()))
            {

                throw new System.Exception(
                    "Type error: <booleanExp> && <booleanExp>");
            }

            // One null and one true leaves the result undecided, so null is returned.
            if ((param1.IsNull() &&
                 param2.IsBoolean() && (bool)param2.Value) ||
                (param2.IsNull() &&
                 param1.IsBoolean() && (bool)param1.Value))
            {
                return new EvalItem();
            }

            // Reached with null && false as well, which falls to the else branch and gives false.
            if (param1.IsBoolean() && (bool)param1.Value &&
                param2.IsBoolean() && (bool)param2.Value)
            {
                return new EvalItem(true, DataType.DT_BOOL);
            }
            else
            {
                return new EvalItem(false, DataType.DT_BOOL);
            }
        }

        /// <summary>
        /// Equality across the four categories numeric, string, DateTime and Boolean; operands from
        /// different categories are rejected rather than converted.
        /// </summary>
        private static EvalItem EvalEqual(
            EvalItem param1,
            EvalItem param2,
            EvalItem param3,
            EvalItem param4)

        {
            //Check mixed nulls
            if (param1.IsNull() || param2.IsNull())
            {
                // A null on either side gives false, not null, so null == null is false.
                return new EvalItem(false, DataType.DT_BOOL);
            }

            //Check mixed types (Numeric, String, DateTime, Boolean)
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() &&
                    !param2.IsDateTime()) ||
                (param1.IsString() &&
                    !param2.IsString()) ||
                (param1.IsBoolean() &&
                    !param2.IsBoolean()))
            {
                // Each test looks at param1's category and requires the same of param2, so a
                // string and a number fail whichever side each is on.
                throw new System.Exception(
                        "Type error: <exp> == <exp>");
            }

            //DateTime can only be compared with
            //another DateTime that derives from it and has
            //the same assigned values for subordinate values
            if (param1.IsDateTime() &&
                !CanDatesBeCompared(param1, param2))
            {
                // Dates are checked again by CanDatesBeCompared, so two DateTime values can still
                // be rejected here.
                throw new System.Exception("Type error: <exp> == <exp>");
            }

            //Promote to Double, Decimal, Long, String, DateTime, Bool
            if (param1.IsDouble() ||
                param2.IsDouble())
            {
                // Promotion is tried in the order Double, Decimal, Long: comparing a long 3 with a
                // double 3.0 takes this branch and gives true.
                return new EvalItem
                           (param2.GetDouble() == param1.GetDouble(),
                            DataType.DT_BOOL);
            }
            else if (param1.IsDecimal() ||
                  param2.IsDecimal())
            {
                return new EvalItem
                           (param2.GetDecimal() == param1.GetDecimal(),
                            DataType.DT_BOOL);
            }
            else if (param1.IsLong() ||
                  param2.IsLong())
            {
                return new EvalItem
                           (param2.GetLong() == param1.GetLong(),
                            DataType.DT_BOOL);
            }
            else if (param1.IsString() ||
                  param2.IsString())
            {
                // Compared with string ==, an ordinal, case-sensitive test.
                return new EvalItem
                           ((string)param2.Value == (string)param1.Value,
                            DataType.DT_BOOL);
            }
            else if (param1.IsDateTime() ||
                     param2.IsDateTime())
            {
                // Equal when CompareDateTimes reports 0.
                return new EvalItem(
                             CompareDateTimes(param2, param1) == 0,
                             DataType.DT_BOOL);
            }
            else if (param1.IsBoolean() ||
                  param2.IsBoolean())
            {
                return new EvalItem
                           ((bool)param2.Value == (bool)param1.Value,
                            DataType.DT_BOOL);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Mirror of EvalEqual with each comparison negated; the null and type rules are identical.
        /// </summary>
        private static EvalItem EvalNotEqual(EvalItem param1,
            EvalItem param2,
            EvalItem param3,
            EvalItem param4)
        {
            //Check mixed nulls
            if (param1.IsNull() ||
                param2.IsNull())
            {
                // As with ==, a null on either side gives false, so a null operand makes both ==
                // and != false.
                return new EvalItem(false, DataType.DT_BOOL);
            }

            //Check mixed types (Numeric, String, DateTime, Boolean)
            if ((param1.IsNumeric() &&
                    !param2.IsNumeric()) ||
                (param1.IsDateTime() &&
                    !param2.IsDateTime()) ||
                (param1.IsString() &&
                    !param2.IsString()) ||
                (param1.IsBoolean() &&
                    !param2.IsBoolean()))
            {
                throw new System.Exception(
                    "Type error: <exp> != <exp>");
            }

            //DateTime can only be compared with
            //another DateTime that derives from it and has
            //the same assigned values for subordinate values
            if (param1.IsDateTime() &&
                !CanDatesBeCompared(param1, param2))
            {
                throw new System.Exception("Type error: <exp> != <exp>");
            }

            //Promote to Double, Decimal, Long, String, DateTime, Bool
            if (param1.IsDouble() ||
                param2.IsDouble())
            {
                return new EvalItem
                           (!(param2.GetDouble() == param1.GetDouble()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsDecimal() ||
                     param2.IsDecimal())
            {
                // Decimal inequality uses != directly, unlike the other branches, which negate ==;
                // the result is the same.
                return new EvalItem(param2.GetDecimal() != param1.GetDecimal(),
                                    DataType.DT_BOOL);
            }
            else if (param1.IsLong() ||
                     param2.IsLong())
            {
                return new EvalItem(!(param2.GetLong() == param1.GetLong()),
                                    DataType.DT_BOOL);
            }
            else if (param1.IsString() ||
                     param2.IsString())
            {
                return new EvalItem(
                             (string)param2.Value != (string)param1.Value,
                             DataType.DT_BOOL);
            }
            else if (param1.IsDateTime() ||
                     param2.IsDateTime())
            {
                return new EvalItem(
                             !(CompareDateTimes(param2, param1) == 0),
                             DataType.DT_BOOL);
            }
            else if (param1.IsBoolean() ||
                     param2.IsBoolean())
            {
                return new EvalItem(
                             !((bool)param2.Value == (bool)param1.Value),
                             DataType.DT_BOOL);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Tests param2 &gt;= param1 for numbers, strings and DateTimes; Booleans have no ordering
        /// here and are rejected.
        /// </summary>
        private static EvalItem EvalGreaterEqual(EvalItem param1,
                            EvalItem param2,
                            EvalItem param3,
                            EvalItem param4)
        {
            //Check mixed nulls
            if (param1.IsNull() ||
                param2.IsNull())
            {
                // A null on either side gives false.
                return new EvalItem(false, DataType.DT_BOOL);
            }

            //Check mixed types (Numeric, String, DateTime, Boolean)
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) ||
                (param1.IsBoolean() || param2.IsBoolean()))
            {
                // Unlike == and !=, any Boolean operand fails, not just a mismatched one.
                throw new System.Exception("Type error: <exp> >= <exp>");
            }

            //DateTime can only be compared with another DateTime that
            //derives from it and has the same assigned values for
            //subordinate values
            if (param1.IsDateTime() &&
                !CanDatesBeCompared(param1, param2))
            {
                throw new System.Exception("Type error: <exp> >= <exp>");
            }

            //Promote to Double, Decimal, Long, String, DateTime
            if (param1.IsDouble() ||
                param2.IsDouble())
            {
                // With param2 = 5 and param1 = 5.0 the Double branch gives 5.0 >= 5.0, which is
                // true.
                return new EvalItem((param2.GetDouble() >= param1.GetDouble()),
                                    DataType.DT_BOOL);
            }
            else if (param1.IsDecimal() ||
                     param2.IsDecimal())
            {
                return new EvalItem
                           ((param2.GetDecimal() >= param1.GetDecimal()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                return new EvalItem((param2.GetLong() >= param1.GetLong()),
                                    DataType.DT_BOOL);
            }
            else if (param1.IsString() || param2.IsString())
            {
                // string.Compare with two arguments is culture-sensitive and case-sensitive, so
                // ordering follows the current culture, not code points.
                return new EvalItem
                           ((string.Compare((string)param2.Value,
                                            (string)param1.Value) >= 0),
                            DataType.DT_BOOL);
            }
            else if (param1.IsDateTime() || param2.IsDateTime())
            {
                // True when CompareDateTimes places param2 at or after param1.
                return new EvalItem((CompareDateTimes(param2, param1) >= 0),
                                    DataType.DT_BOOL);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Tests param2 &lt;= param1 with the same null, type and promotion rules as
        /// EvalGreaterEqual.
        /// </summary>
        private static EvalItem EvalLessEqual(EvalItem param1,
                          EvalItem param2,
                          EvalItem param3,
                          EvalItem param4)
        {
            //Check mixed nulls
            if (param1.IsNull() || param2.IsNull())
            {
                // A null on either side gives false.
                return new EvalItem(false, DataType.DT_BOOL);
            }

            //Check mixed types (Numeric, String, DateTime, Boolean)
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) ||
                (param1.IsBoolean() || param2.IsBoolean()))
            {
                // Any Boolean operand is rejected, since Booleans have no ordering here.
                throw new System.Exception("Type error: <exp> <= <exp>");
            }

            //DateTime can only be compared with
            //another DateTime that derives from it and has
            //the same assigned values for subordinate values
            if (param1.IsDateTime() &&
                !CanDatesBeCompared(param1, param2))
            {
                throw new System.Exception("Type error: <exp> <= <exp>");
            }

            //Promote to Double, Decimal, Long, String, DateTime
            if (param1.IsDouble() || param2.IsDouble())
            {
                // Example: param2 = 2 (long), param1 = 2.5 (double) takes this branch and gives
                // 2.0 <= 2.5, true.
                return new EvalItem
                           ((param2.GetDouble() <= param1.GetDouble()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {
                return new EvalItem
                           ((param2.GetDecimal() <= param1.GetDecimal()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                return new EvalItem
                           ((param2.GetLong() <= param1.GetLong()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsString() || param2.IsString())
            {
                // Culture-sensitive, case-sensitive comparison; a result of 0 or less means param2
                // sorts first or equal.
                return new EvalItem
                           ((string.Compare((string)param2.Value,
                                            (string)param1.Value) <= 0),
                            DataType.DT_BOOL);
            }
            else if (param1.IsDateTime() || param2.IsDateTime())
            {
                return new EvalItem
                           ((CompareDateTimes(param2, param1) <= 0),
                            DataType.DT_BOOL);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Passes its single operand through unchanged, whatever its type, including null.
        /// </summary>
        private static EvalItem EvalTernary1(EvalItem param1,
                            EvalItem param2,
                            EvalItem param3,
                            EvalItem param4)
        {
            return param1;
        }

        /// <summary>
        /// param3 is the condition because it was popped third: false selects param1, true selects
        /// param2, so a prefix sequence [?, x, y, c] gives c ? y : x.
        /// </summary>
        private static EvalItem EvalTernary3(EvalItem param1,
                         EvalItem param2,
                         EvalItem param3,
                         EvalItem param4)
        {
            // A null condition is not Boolean and so reaches the throw below rather than giving
            // null.
            if (param3.IsBoolean())
            {
                if ((bool)param3.Value == false)
                {
                    return param1;
                }
                return param2;
            }
            throw new System.Exception("Type error: <boolExp> ? <exp> : <exp>");
        }

        /// <summary>
        /// Unary NOT: null stays null, true becomes false and false becomes true.
        /// </summary>
        private static EvalItem EvalLogicalNot(EvalItem param1,
                           EvalItem param2,
                           EvalItem param3,
                           EvalItem param4)
        {
            if (param1.IsNull())
            {
                return new EvalItem();
            }

            if (!param1.IsBoolean())
            {
                throw new System.Exception("Type error: ! <boolExp>");
            }

            return new EvalItem(!(bool)param1.Value, DataType.DT_BOOL);
        }

        /// <summary>
        /// Both operands are converted with GetLong and the result is always DT_I8, whatever the
        /// numeric types given; for example 12 | 3 gives 15.
        /// </summary>
        private static EvalItem EvalBitwiseOr(EvalItem param1,
                          EvalItem param2,
                          EvalItem param3,
                          EvalItem param4)
        {

            // A null on either side gives a null result before the type check runs.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }
            else if (!param1.IsNumeric() || !param2.IsNumeric())
            {
                throw new System.Exception("Type error: <numericExp> | <numericExp>");
            }

            // Operand order does not matter here since OR is commutative.
            return new EvalItem(param2.GetLong() | param1.GetLong(),
                                DataType.DT_I8);

        }

        /// <summary>
        /// Numeric operands are combined as longs into a DT_I8; for example 12 &amp; 10 gives 8.
        /// </summary>
        private static EvalItem EvalBitwiseAnd(EvalItem param1,
                           EvalItem param2,
                           EvalItem param3,
                           EvalItem param4)
        {
            // A null on either side gives a null result before the type check runs.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }
            else if (!param1.IsNumeric() || !param2.IsNumeric())
            {
                throw new System.Exception("Type error: <numericExp> & <numericExp>");
            }

            return new EvalItem(param2.GetLong() & param1.GetLong(),
                                    DataType.DT_I8);
        }

        /// <summary>
        /// Numeric operands are combined as longs into a DT_I8; for example 12 ^ 10 gives 6.
        /// </summary>
        private static EvalItem EvalBitwiseExclusiveOr(EvalItem param1,
                   EvalItem param2,
                   EvalItem param3,
                   EvalItem param4)
        {
            // A null on either side gives a null result before the type check runs.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }
            else if (!param1.IsNumeric() || !param2.IsNumeric())
            {
                throw new System.Exception("Type error: <numericExp> ^ <numericExp>");
            }

            return new EvalItem(param2.GetLong() ^ param1.GetLong(),
                                DataType.DT_I8);
        }

        /// <summary>
        /// Tests param2 &gt; param1 for numbers, strings and DateTimes under the same rules as the
        /// other ordering comparisons.
        /// </summary>
        private static EvalItem EvalGreater(EvalItem param1,
                        EvalItem param2,
                        EvalItem param3,
                        EvalItem param4)
        {
            //Check mixed nulls
            if (param1.IsNull() || param2.IsNull())
            {
                // A null on either side gives false.
                return new EvalItem(false, DataType.DT_BOOL);
            }

            //Check mixed types (Numeric, String, DateTime, Boolean)
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) ||
                (param1.IsBoolean() || param2.IsBoolean()))
            {
                // Any Boolean operand is rejected, since Booleans have no ordering here.
                throw new System.Exception("Type error: <exp> > <exp>");
            }

            //DateTime can only be compared with
            //another DateTime that derives from it and has
            //the same assigned values for subordinate values
            if (param1.IsDateTime() &&
                !CanDatesBeCompared(param1, param2))
            {
                throw new System.Exception("Type error: <exp> > <exp>");
            }

            //Promote to Double, Decimal, Long, String, DateTime
            if (param1.IsDouble() || param2.IsDouble())
            {
                // Example: param2 = 3 (long), param1 = 2.9 (double) gives 3.0 > 2.9, true.
                return new EvalItem((param2.GetDouble() > param1.GetDouble()),
                                    DataType.DT_BOOL);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {
                return new EvalItem
                           ((param2.GetDecimal() > param1.GetDecimal()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                return new EvalItem
                           ((param2.GetLong() > param1.GetLong()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsString() || param2.IsString())
            {
                // Culture-sensitive, case-sensitive comparison; a positive result means param2
                // sorts after param1.
                return new EvalItem
                           ((string.Compare((string)param2.Value,
                                            (string)param1.Value) > 0),
                            DataType.DT_BOOL);
            }
            else if (param1.IsDateTime() || param2.IsDateTime())
            {
                return new EvalItem
                           ((CompareDateTimes(param2, param1) > 0),
                            DataType.DT_BOOL);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Tests param2 &lt; param1 under the same rules as the other ordering comparisons.
        /// </summary>
        private static EvalItem EvalLess(EvalItem param1,
                     EvalItem param2,
                     EvalItem param3,
                     EvalItem param4)
        {
            //Check mixed nulls
            if (param1.IsNull() || param2.IsNull())
            {
                // A null on either side gives false.
                return new EvalItem(false, DataType.DT_BOOL);
            }

            //Check mixed types (Numeric, String, DateTime, Boolean)
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsDateTime() && !param2.IsDateTime()) ||
                (param1.IsString() && !param2.IsString()) ||
                (param1.IsBoolean() || param2.IsBoolean()))
            {
                // Any Boolean operand is rejected, since Booleans have no ordering here.
                throw new System.Exception("Type error: <exp> < <exp>");
            }

            //DateTime can only be compared with
            //another DateTime that derives from it and has
            //the same assigned values for subordinate values
            if (param1.IsDateTime() &&
                !CanDatesBeCompared(param1, param2))
            {
                throw new System.Exception("Type error: <exp> < <exp>");
            }

            //Promote to Double, Decimal, Long, String, DateTime
            if (param1.IsDouble() || param2.IsDouble())
            {
                return new EvalItem
                           ((param2.GetDouble() < param1.GetDouble()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {
                return new EvalItem
                           ((param2.GetDecimal() < param1.GetDecimal()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                // Example: param2 = 4, param1 = 7 (both long) gives 4 < 7, true.
                return new EvalItem
                           ((param2.GetLong() < param1.GetLong()),
                            DataType.DT_BOOL);
            }
            else if (param1.IsString() || param2.IsString())
            {
                // Culture-sensitive, case-sensitive comparison; a negative result means param2
                // sorts before param1.
                return new EvalItem
                           ((string.Compare((string)param2.Value,
                                            (string)param1.Value) < 0),
                            DataType.DT_BOOL);
            }
            else if (param1.IsDateTime() || param2.IsDateTime())
            {
                return new EvalItem
                           ((CompareDateTimes(param2, param1) < 0),
                            DataType.DT_BOOL);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Adds numbers or joins strings; the result type follows the promoted operand type.
        /// </summary>
        private static EvalItem EvalPlus(EvalItem param1,
                     EvalItem param2,
                     EvalItem param3,
                     EvalItem param4)
        {
            // A null on either side gives a null result.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            //Check mixed types (None, String, Others (numeric, DateTime, Boolean))
            if ((param1.IsNumeric() && !param2.IsNumeric()) ||
                (param1.IsString() && !param2.IsString()) ||
                (param1.IsDateTime() || param2.IsDateTime() || param1.IsBoolean() || param2.IsBoolean()))
            {
                throw new System.Exception("Type error: <exp> + <exp>");
            }

            //promote to Double,Decimal,Long, String

            if (param1.IsDouble() || param2.IsDouble())
            {
                // Any Double operand makes the sum a DT_R8: 1 (long) + 0.5 (double) gives 1.5.
                return new EvalItem(
                            (param2.GetDouble() + param1.GetDouble()),
                            DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {
                // Any Decimal operand, with no Double present, makes the sum a DT_NUMERIC.
                return new EvalItem(
                            (param2.GetDecimal() + param1.GetDecimal()),
                            DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                return new EvalItem(
                            (param2.GetLong() + param1.GetLong()),
                            DataType.DT_I8);
            }
            else if (param1.IsString() || param2.IsString())
            {
                // Strings are joined as param2 followed by param1 into a DT_WSTR; param2 "ab" and
                // param1 "cd" give "abcd".
                return new EvalItem(
                            (string)param2.Value + (string)param1.Value,
                            DataType.DT_WSTR);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Subtracts param1 from param2, accepting numeric operands only.
        /// </summary>
        private static EvalItem EvalMinus(EvalItem param1,
                                          EvalItem param2,
                                          EvalItem param3,
                                          EvalItem param4)
        {
            // A null on either side gives a null result.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            //Check mixed types (None, String, Non-Numerics )
            if (!param1.IsNumeric() || !param2.IsNumeric())
            {
                throw new System.Exception("Type error: <exp> - <exp>");
            }

            //promote to Double,Decimal,Long

            if (param1.IsDouble() || param2.IsDouble())
            {
                // The order matters: param2 = 10 and param1 = 3 give 7, not -7.
                return new EvalItem(
                            (param2.GetDouble() - param1.GetDouble()),
                            DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {
                // Decimal result when there is no Double operand.
                return new EvalItem(
                            (param2.GetDecimal() - param1.GetDecimal()),
                            DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                // Both converted by GetLong; the result is DT_I8.
                return new EvalItem(
                            (param2.GetLong() - param1.GetLong()),
                            DataType.DT_I8);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Multiplies two numeric operands, promoting in the order Double, Decimal, Long.
        /// </summary>
        private static EvalItem EvalMultiply(EvalItem param1,
                     EvalItem param2,
                     EvalItem param3,
                     EvalItem param4)
        {
            // A null on either side gives a null result.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            //Check mixed types (None, String, Non-Numerics )
            if (!param1.IsNumeric() || !param2.IsNumeric())
            {
                throw new System.Exception("Type error: <exp> * <exp>");
            }

            //promote to Double,Decimal,Long

            if (param1.IsDouble() || param2.IsDouble())
            {
                // Example: 2 (long) * 1.5 (double) takes this branch and gives 3.0 as DT_R8.
                return new EvalItem(
                            (param2.GetDouble() * param1.GetDouble()),
                            DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {
                return new EvalItem(
                            (param2.GetDecimal() * param1.GetDecimal()),
                            DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                // Two longs such as 6 and 7 give 42 as DT_I8.
                return new EvalItem(
                            (param2.GetLong() * param1.GetLong()),
                            DataType.DT_I8);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Divides param2 by param1; the divisor is param1, the operand popped first.
        /// </summary>
        private static EvalItem EvalDivide(EvalItem param1,
                     EvalItem param2,
                     EvalItem param3,
                     EvalItem param4)
        {
            // A null on either side gives a null result, and this test comes before the zero
            // check, so null / 0 is null.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            //Check mixed types (None, String, Non-Numerics )
            if (!param1.IsNumeric() || !param2.IsNumeric())
            {
                throw new System.Exception("Type error: <exp> / <exp>");
            }

            //Check divide by 0
            if (param1.GetDouble() == 0)
            {
                throw new System.Exception("/: Division by 0");
            }

            //promote to Double,Decimal,Long

            if (param1.IsDouble() || param2.IsDouble())
            {
                // With any Double operand, 7 / 2 gives 3.5.
                return new EvalItem(
                            (param2.GetDouble() / param1.GetDouble()),
                            DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {
                // Decimal division keeps the fraction: 7m / 2m gives 3.5.
                return new EvalItem(
                            (param2.GetDecimal() / param1.GetDecimal()),
                            DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                // Long division truncates toward zero: 7 / 2 gives 3 and -7 / 2 gives -3.
                return new EvalItem(
                            (param2.GetLong() / param1.GetLong()),
                            DataType.DT_I8);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

        /// <summary>
        /// Remainder of param2 divided by param1; in C# the sign follows param2, so -7 % 3 gives -1
        /// and 7 % -3 gives 1.
        /// </summary>
        private static EvalItem EvalModulus(EvalItem param1,
                    EvalItem param2,
                    EvalItem param3,
                    EvalItem param4)
        {
            // A null on either side gives a null result before the zero check.
            if (param1.IsNull() || param2.IsNull())
            {
                return new EvalItem();
            }

            //Check mixed types (None, String, Non-Numerics )
            if (!param1.IsNumeric() || !param2.IsNumeric())
            {
                throw new System.Exception("Type error: <exp> % <exp>");
            }

            //Check divide by 0
            if (param1.GetDouble() == 0)
            {
                throw new System.Exception("%: Division by 0");
            }

            //promote to Double,Decimal,Long

            if (param1.IsDouble() || param2.IsDouble())
            {
                // Floating remainder: 7.5 % 2 gives 1.5.
                return new EvalItem(
                            (param2.GetDouble() % param1.GetDouble()),
                            DataType.DT_R8);
            }
            else if (param1.IsDecimal() || param2.IsDecimal())
            {
                return new EvalItem(
                            (param2.GetDecimal() % param1.GetDecimal()),
                            DataType.DT_NUMERIC);
            }
            else if (param1.IsLong() || param2.IsLong())
            {
                // Two longs such as 17 and 5 (param2 = 17, param1 = 5) give 2.
                return new EvalItem(
                            (param2.GetLong() % param1.GetLong()),
                            DataType.DT_I8);
            }
            else
            {
                // Reached only if neither operand falls into any tested category; the result is a
                // null item.
                return new EvalItem();
            }
        }

    }
}
