/*
 * Compiles a boolean expression over named fields into postfix order once, then evaluates that
 * order against field values as often as needed. Fields are written as bracketed codes and joined
 * by AND, OR and NOT (or &&, || and !) and by parentheses. The constructor splits the text into
 * tokens and rejects bad neighbours and unbalanced parentheses. It then runs a shunting-yard pass:
 * a precedence table decides when operators move from a holding stack into EvalStack. Evaluate
 * replays EvalStack oldest-first on a value stack, and because a field is stored by its index in
 * the constructor's array, the array passed to Evaluate must list the same fields in the same
 * order.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using MDForm;

namespace QuadeVik
{
	public class MDBinaryEvaluator
	{
		/// <summary>
		/// Describes one field the expression can name: Code is matched against bracketed tokens,
		/// and Value is the truth value Evaluate reads.
		/// </summary>
		public struct EvalField
		{
			public int Product;
			public string Code;
			public string Description;
			public bool Value;

			/// <summary>
			/// Value starts false; the caller sets it on the array element before calling Evaluate.
			/// </summary>
			public EvalField(int product_, string code_, string desc_)
			{
				Product = product_;
				Code = code_;
				Description = desc_;
				Value = false;
			}
		}

		/// <summary>
		/// One entry of the compiled postfix sequence, or of the value stack during evaluation;
		/// Type says which of the other fields is meaningful.
		/// </summary>
		private class EvalItem
		{
			public enum eTypes { Field, WildcardField, Operator, Value }
			/// <summary>
			/// The order of these members is used as the row and column index into the precedence
			/// table in StringToStack, so rearranging them changes operator precedence.
			/// </summary>
			public enum eOperators { Or, And, Not, LeftParenthesis, RightParenthesis }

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

			public EvalItem(bool value_)
			{
				Type = eTypes.Value;
				Value = value_;
			}

			/// <summary>
			/// Builds an anchored, case-insensitive pattern from a bracketed token with wildcards:
			/// after escaping, the escaped * becomes .* and the escaped ? becomes a single
			/// any-character, so [Prod*] matches [ProdA] or [PROD12].
			/// </summary>
			public EvalItem(string field_)
			{
				Type = eTypes.WildcardField;
				WildCardField = new Regex("^" + Regex.Escape(field_).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
			}
		}

		/// <summary>
		/// Actions the precedence table can pick for an incoming operator against the operator on
		/// top of the holding stack.
		/// </summary>
		private enum eStackOperations { PushToken, MoveToken, ForgetToken, Error }
		/// <summary>
		/// Bit values let the syntax checks test a neighbouring token against a whole set of
		/// allowed kinds with a single mask.
		/// </summary>
		[Flags]
		private enum eTokenTypes
		{
			BeginningOfExpression = 1, EndOfExpression = 2, Field = 4, And = 8, Or = 16, Not = 32, LeftParenthesis = 64,
			RightParenthesis = 128, InvalidToken = 256,
		}

		/// <summary>
		/// Stays null until InitializeLocalizedResources is called, which can only happen after the
		/// constructor, so errors thrown while parsing use the built-in English text.
		/// </summary>
		private MDForm.SingleAssemblyComponentResourceManager LocalizedResources = null;
		/// <summary>
		/// Compiled postfix sequence; the first item pushed is the first one evaluated.
		/// </summary>
		private Stack EvalStack = new Stack();

		public MDBinaryEvaluator(string expression_, EvalField[] fields_)
		{
			StringToStack(expression_, fields_);
		}

		public void InitializeLocalizedResources(Type type_)
		{
			LocalizedResources = new SingleAssemblyComponentResourceManager(type_);
		}

		/// <summary>
		/// Fields go straight to EvalStack, while operators pass through OpStack, where the table
		/// decides whether they wait or are moved out. For [A] AND NOT [B] OR [C] the result is A B
		/// NOT AND C OR: when OR arrives, NOT and then AND are moved out before OR itself is
		/// pushed.
		/// </summary>
		private void StringToStack(string expression_, EvalField[] fields_)
		{
			eTokenTypes LastToken, Token, NextToken;
			Stack OpStack = new Stack();

			// Rows are the operator on top of OpStack and columns the incoming one, both in
			// eOperators order (Or, And, Not, LeftParenthesis, RightParenthesis). PushToken means
			// the incoming operator binds tighter, MoveToken pops the top to EvalStack and
			// retries, ForgetToken pairs a right parenthesis with its left one and drops both, and
			// a right parenthesis on top is an error.
			eStackOperations[,] StackOperations = new eStackOperations[5,5]
			{
				{	eStackOperations.MoveToken,		eStackOperations.PushToken,		eStackOperations.PushToken,		eStackOperations.PushToken,		eStackOperations.MoveToken		},
				{	eStackOperations.MoveToken,		eStackOperations.MoveToken,		eStackOperations.PushToken,		eStackOperations.PushToken,		eStackOperations.MoveToken		},
				{	eStackOperations.MoveToken,		eStackOperations.MoveToken,		eStackOperations.MoveToken,		eStackOperations.PushToken,		eStackOperations.MoveToken		},
				{	eStackOperations.PushToken,		eStackOperations.PushToken,		eStackOperations.PushToken,		eStackOperations.PushToken,		eStackOperations.ForgetToken		},
				{	eStackOperations.Error,			eStackOperations.Error,			eStackOperations.Error,			eStackOperations.Error,			eStackOperations.Error		}
			};
			string[] Tokens;
			int Ptr, TokenIndex = 0, ParenthesisCtr = 0;
			EvalItem EvalItem;

			// Padding parentheses with spaces splits them off even when written against a field;
			// since only spaces split tokens, a field code containing a space cannot be named, and
			// ! must stand apart from its operand.
			expression_ = expression_.Replace("(", " ( ").Replace(")", " ) ");

			Tokens = expression_.Split(new Char[] { ' ' });
			if (expression_.Trim() == "" || Tokens.Length == 0)
			{
				throw new Exception(GetLocalizedString("expError1", "Empty Expression"));
			}
			// Split yields empty strings for repeated spaces; dropping them keeps the neighbour
			// lookups below pointing at real tokens.
			Tokens = RemoveEmptyTokens(Tokens);

			// Only the net count is checked here; a wrong order such as ) ( is caught by the
			// neighbour rules below.
			for (int i=0; i<expression_.Length; i++)
			{
				if (expression_[i] == '(') ParenthesisCtr++;
				else if (expression_[i] == ')') ParenthesisCtr--;
			}

			if (ParenthesisCtr != 0)
			{
				throw new Exception(GetLocalizedString("expError2", "Unbalanced Parenthesis"));
			}

			LastToken = eTokenTypes.BeginningOfExpression;
			for (int i=0; i<Tokens.Length; i++)
			{
				// TokenIndex receives the field index for an exact match or -1 for a wildcard
				// match; the lookahead's index is discarded, and past the last token TokenType
				// returns EndOfExpression.
				Token = TokenType(Tokens, i, out TokenIndex, fields_);
				NextToken = TokenType(Tokens, i+1, out Ptr, fields_);

				// A field may not follow a field or ), nor be followed by a field or (.
				if (Token == eTokenTypes.Field)
				{
					if ((((LastToken & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0) || (((NextToken & (eTokenTypes.Field | eTokenTypes.LeftParenthesis)) != 0))))
					{
						throw new Exception(String.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));
					}
				}

				// A binary operator needs an operand on both sides: the token before it may not be
				// the start, another operator or (, and the one after it may not be the end, a
				// binary operator or ).
				if ((Token & (eTokenTypes.And | eTokenTypes.Or)) != 0)
				{
					if (((LastToken & (eTokenTypes.BeginningOfExpression | eTokenTypes.And | eTokenTypes.Or |
										eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0) ||
						((NextToken & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or |
										eTokenTypes.RightParenthesis)) != 0))
					{
						throw new Exception(String.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));
					}	
				}

				// NOT begins an operand, so it may not follow an operand and must be followed by
				// one.
				if (Token == eTokenTypes.Not)
				{
					if (((LastToken & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0) ||
						((NextToken & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or |
										eTokenTypes.RightParenthesis)) != 0))
					{
						throw new Exception(String.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));
					}	
				}

				// A left parenthesis obeys the same neighbour rule as NOT.
				if (Token == eTokenTypes.LeftParenthesis)
				{
					if (((LastToken & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0) ||
						((NextToken & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or |
										eTokenTypes.RightParenthesis)) != 0))
					{
						throw new Exception(String.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));
					}
				}

				// A right parenthesis must close an operand and may be followed only by a binary
				// operator, another ) or the end.
				if (Token == eTokenTypes.RightParenthesis)
				{
					if (((LastToken & (eTokenTypes.BeginningOfExpression | eTokenTypes.And | eTokenTypes.Or |
										eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0) ||
					    ((NextToken & (eTokenTypes.Field | eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0))
					{
						throw new Exception(String.Format(GetLocalizedString("expError3", "Syntax error near \"{0}\""), Tokens[i]));
					}
				}

				switch (Token)
				{
					case eTokenTypes.Field:
						// Exact matches keep the field index; wildcard tokens keep their original
						// text and are resolved again on each Evaluate.
						if (TokenIndex >= 0) EvalItem = new EvalItem(TokenIndex);
						else EvalItem = new EvalItem(Tokens[i]);
						break;

					case eTokenTypes.And:
						EvalItem = new EvalItem(EvalItem.eOperators.And);
						break;

					case eTokenTypes.Or:
						EvalItem = new EvalItem(EvalItem.eOperators.Or);
						break;

					case eTokenTypes.Not:
						EvalItem = new EvalItem(EvalItem.eOperators.Not);
						break;

					case eTokenTypes.LeftParenthesis:
						EvalItem = new EvalItem(EvalItem.eOperators.LeftParenthesis);
						break;

					case eTokenTypes.RightParenthesis:
						EvalItem = new EvalItem(EvalItem.eOperators.RightParenthesis);
						break;

					// Only a token that TokenType could not classify reaches this case.
					default:
						throw new Exception(String.Format(GetLocalizedString("expError5", "Unidentified identifier: \"{0}\""), Tokens[i]));
				}

				if (EvalItem.Type == EvalItem.eTypes.Field || EvalItem.Type == EvalItem.eTypes.WildcardField)
				{
					EvalStack.Push(EvalItem);
				}
				else
				{
					// Loops only while the table answers MoveToken; every other action ends the
					// loop after one step.
					while (true)
					{
						// An empty holding stack accepts any operator.
						if (OpStack.Count == 0)
						{
							OpStack.Push(EvalItem);
							break;
						}
						switch (StackOperations[(int)((EvalItem)OpStack.Peek()).Operator, (int)EvalItem.Operator])
						{
							case eStackOperations.MoveToken:
								EvalStack.Push(OpStack.Pop());
								continue;

							// The incoming ) is not stored and the ( it closes is removed, so
							// matched parentheses leave nothing in EvalStack.
							case eStackOperations.ForgetToken:
								OpStack.Pop();
								break;

							case eStackOperations.Error:
								throw new Exception(String.Format(GetLocalizedString("expError3", "Syntax error near: \"{0}\""), Tokens[i]));

							case eStackOperations.PushToken:
								OpStack.Push(EvalItem);
								break;
						}
						break;
					}
				}

				LastToken = Token;
			}

			// Operators still waiting are appended last, the most recently pushed first.
			while (OpStack.Count > 0)
			{
				EvalStack.Push(OpStack.Pop());
			}
		}

		/// <summary>
		/// Each field becomes a fresh value item, and NOT, AND and OR change only those fresh
		/// items, so EvalStack stays intact for later calls. With A true, B false and C false, the
		/// sequence A B NOT AND C OR gives true, false, then true after NOT. AND then gives true,
		/// and OR with false gives true.
		/// </summary>
		public bool Evaluate(EvalField[] fields_)
		{
			Stack Stack = new Stack();

			// ToArray lists a Stack from top to bottom, so walking it backwards visits the items
			// in the order they were pushed.
			object[] OpStackArray = EvalStack.ToArray();
			for (int i=OpStackArray.Length-1; i>=0; i--)
			{
				EvalItem OpStackItem = (EvalItem)OpStackArray[i];
				if (OpStackItem.Type == EvalItem.eTypes.Field)
				{
					// The index was fixed at parse time, so fields_ must match the constructor's
					// array in length and order.
					Stack.Push(new EvalItem(fields_[OpStackItem.Field].Value));
				}
				else if (OpStackItem.Type == EvalItem.eTypes.WildcardField)
				{
					// A wildcard counts as true when any matching field is true.
					Stack.Push(new EvalItem(EvaluateWildcard(OpStackItem.WildCardField, fields_)));
				}
				else if (OpStackItem.Operator == EvalItem.eOperators.Not)
				{
					if (Stack.Count < 1)
					{
						throw new Exception(GetLocalizedString("expError4", "Syntax error"));
					}

					EvalItem EvalItem = (EvalItem)Stack.Pop();
					EvalItem.Value = !EvalItem.Value;
					Stack.Push(EvalItem);
				}
				else if (OpStackItem.Operator == EvalItem.eOperators.And || OpStackItem.Operator == EvalItem.eOperators.Or)
				{
					if (Stack.Count < 2)
					{
						throw new Exception(GetLocalizedString("expError4", "Syntax error"));
					}
					// The result is written into the first popped item, which is pushed back as
					// the new operand.
					EvalItem EvalItem = (EvalItem)Stack.Pop();
					EvalItem EvalItem2 = (EvalItem)Stack.Pop();
					if (OpStackItem.Operator == EvalItem.eOperators.And)
						EvalItem.Value = EvalItem.Value && EvalItem2.Value;
					else
						EvalItem.Value = EvalItem.Value || EvalItem2.Value;
					Stack.Push(EvalItem);
				}
			}

			// Exactly one value must remain; any other count means the sequence did not reduce to
			// a single result.
			if (Stack.Count != 1)
			{
				throw new Exception(GetLocalizedString("expError4", "Syntax error"));
			}
			return ((EvalItem)Stack.Pop()).Value;
		}

		/// <summary>
		/// Counts the non-blank tokens first to size the result, then copies them in their original
		/// order.
		/// </summary>
		private string[] RemoveEmptyTokens(string[] tokens_)
		{
			int Ctr = 0;

			for (int i=0; i<tokens_.Length; i++)
			{
				if (tokens_[i].Trim() != "") Ctr++;
			}

			string[] Tokens = new string[Ctr];
			Ctr = 0;
			for (int i=0; i<tokens_.Length; i++)
			{
				if (tokens_[i].Trim() != "") Tokens[Ctr++] = tokens_[i];
			}

			return Tokens;
		}

		/// <summary>
		/// Accepts only bracketed tokens of at least three characters. With * or ?, success means
		/// some field code matches the pattern, and the index is -1. Otherwise the token names the
		/// first field whose bracketed code equals it, ignoring case. A wildcard matching no field
		/// is not a field name, so it ends as an unidentified identifier.
		/// </summary>
		private bool IsFieldName(EvalField[] fields_, string token_, out int fldName_)
		{
			if (token_.Length > 2 && token_.Substring(0,1) == "[" && token_.Substring(token_.Length-1,1) == "]")
			{
				if (token_.Contains("*") || token_.Contains("?"))
				{
					Regex regEx = new Regex("^" + Regex.Escape(token_).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
				
					for (int i=0; i<fields_.Length; i++)
					{
						if (regEx.Match("[" + fields_[i].Code + "]").Success)
						{
							fldName_ = -1;
							return true;
						}
					}
				}
				else
				{
					for (int i=0; i<fields_.Length; i++)
					{
						if (string.Equals(token_, "[" + fields_[i].Code + "]", StringComparison.CurrentCultureIgnoreCase))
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
		/// Returns true as soon as a true field matches the pattern, so a wildcard acts as an OR
		/// over all matching fields; it is false when none match or none of the matches is true.
		/// </summary>
		private bool EvaluateWildcard(Regex regEx_, EvalField[] fields_)
		{
			for (int i=0; i<fields_.Length; i++)
			{
				if (fields_[i].Value && regEx_.Match("[" + fields_[i].Code + "]").Success)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Trims and upper-cases the token, then checks field names before operator words; an index
		/// past the end gives EndOfExpression.
		/// </summary>
		private eTokenTypes TokenType(string[] tokens_, int index_, out int fldNo_, EvalField[] fields_)
		{
			fldNo_ = 0;
			if (index_ >= tokens_.Length) return eTokenTypes.EndOfExpression;
			string Token = tokens_[index_].Trim().ToUpper();
			if (IsFieldName(fields_, Token, out fldNo_)) return eTokenTypes.Field;
			if (Token == "AND" || Token == "&&") return eTokenTypes.And;
			if (Token == "OR" || Token == "||") return eTokenTypes.Or;
			if (Token == "NOT" || Token == "!") return eTokenTypes.Not;
			if (Token == "(") return eTokenTypes.LeftParenthesis;
			if (Token == ")") return eTokenTypes.RightParenthesis;
			return eTokenTypes.InvalidToken;
		}

		/// <summary>
		/// Falls back to default_ when no resource manager is set or the lookup throws.
		/// </summary>
		private string GetLocalizedString(string property_, string default_)
		{
			if (LocalizedResources == null) return default_;
			try { return LocalizedResources.GetString(property_); }
			catch { return default_; }
		}
	}
}
