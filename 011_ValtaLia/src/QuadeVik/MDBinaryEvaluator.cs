using System;
using System.Collections;
using System.Text.RegularExpressions;

using MDForm;

namespace QuadeVik
{

	/// <summary>
	/// MDBinaryEvaluator allows Booleans operations on an array of boolean values, using field names/number to perform the
	/// operation.  Example:
	/// [Field0] AND ([Field1] OR [Field2]) OR NOT([Field3] AND [Field4])
	/// Where Field*n* is derived from an array of EvalField structures and boolean values,
	/// AND, OR, NOT, ( and ) are operators to the Evaluate method.
	/// Operators may be in upper or lower case.  Tokens must be separated by one or more spaces.
	/// </summary>
	/// 
	public class MDBinaryEvaluator
	{
		#region Enumerations
		/// <summary>
		/// Values are distinct bits so neighbour checks can test several token kinds with one mask,
		/// e.g. (previous &amp; (Field | RightParenthesis)) != 0.
		/// </summary>
		[Flags]
		enum eTokenTypes
		{
			BeginningOfExpression	= 0x01,
			EndOfExpression			= 0x02,
			Field					= 0x04,
			And						= 0x08,
			Or						= 0x10,
			Not						= 0x20,
			LeftParenthesis			= 0x40,
			RightParenthesis		= 0x80,
			InvalidToken			= 0x100
		}
		#endregion
		#region Structures
		/// <summary>
		/// EvalField - Field to be evaluated/tested from evaluator string passed to constructor.  Example of field name: "Field4"
		/// </summary>
		public struct EvalField
		{
			/// <summary>
			/// Product - Internal usage to map data
			/// </summary>
			public int Product;
			/// <summary>
			/// Code - Name of the field referenced from the Expression in the constructor
			/// </summary>
			public string Code;
			/// <summary>
			/// Value - Value associated with the referenced field.  Could be a product classification with value = true
			/// </summary>
			public bool Value;
			/// <summary>
			/// Description - For UI application only, gives longer description of field
			/// </summary>
			public string Description;
			/// <summary>
			/// EvalField constructor
			/// </summary>
			/// <param name="product_">Internal usage to map voucher data</param>
			/// <param name="code_">Name of the field</param>
			/// <param name="desc_">Longer description of the field</param>
			public EvalField( int product_, string code_, string desc_ )
			{
				Product = product_;
				Code = code_;
				Description = desc_;
				Value = false;
			}
		}
		#endregion
		#region Private classes
		private class EvalItem
		{
			#region Enumerations
			/// <summary>
			/// Order matters: each value's integer is used as a row or column index into opTable in
			/// StringToStack.
			/// </summary>
			public enum eOperators
			{
				Or,
				And,
				Not,
				LeftParenthesis,
				RightParenthesis
			}
			public enum eTypes
			{
				Field,
				WildcardField,
				Operator,
				Value,
			}
			#endregion
			#region Public Members
			public eTypes Type;
			public int Field;
			public Regex WildCardField;
			public eOperators Operator;
			public bool Value;
			public EvalItem( int field_ )
			{
				Type = eTypes.Field;
				Field = field_;
			}
			public EvalItem( eOperators operator_ )
			{
				Type = eTypes.Operator;
				Operator = operator_;
			}
			public EvalItem( bool value_ )
			{
				Type = eTypes.Value;
				Value = value_;
			}

			/// <summary>
			/// Used for bracketed names holding * or ?; the pattern is built from the whole token,
			/// brackets included, so it is matched against "[" + Code + "]".
			/// </summary>
			public EvalItem(string field_ )
			{
				Type = eTypes.WildcardField;
				// Escaping first turns * into \* and ? into \?, which are then swapped for .* and
				// . so only those two act as wildcards.
				WildCardField = new Regex( "^" + Regex.Escape( field_ ).Replace( @"\*", ".*" ).Replace( @"\?", "." ) + "$", RegexOptions.IgnoreCase );
			}
			#endregion
		}
		#endregion
		#region Private Enumerations
		enum eStackOperations
		{
			PushToken,
			MoveToken,
			ForgetToken,
			Error
		}
		#endregion
		#region Private Members
		/// <summary>
		/// Holds the expression in postfix order; the first item pushed sits at the bottom, so
		/// Evaluate walks ToArray() backwards.
		/// </summary>
		private Stack EvalStack = new Stack();
		private MDForm.SingleAssemblyComponentResourceManager LocalizedResources = null;

		#endregion
		#region Public Members
		/// <summary>
		/// MDBinaryEvaluater class constructor
		/// </summary>
		/// <param name="expression_">(Optional) Expression to Evaluate based on EvalField array.</param>
		/// <param name="fields_">(Optional) Array of EvalField structures that may be used in the expression_.</param>
		public MDBinaryEvaluator( string expression_, EvalField[] fields_ )
		{
			StringToStack( expression_, fields_ );
		}
		/// <summary>
		/// InitializeLocalizedResources - Used by foreign language installations to convert 
		/// </summary>
		/// <param name="type_">Object instance necessary to locate localized resources from a different assembly</param>
		public void InitializeLocalizedResources( Type type_ )
		{
			LocalizedResources = new SingleAssemblyComponentResourceManager( type_ );
		}
		#endregion
		#region Private Members
		private void StringToStack( string expression_, EvalField[] fields_ )
		{
			eTokenTypes previous, current, next;
			Stack opStack = new Stack();
			// Row is the operator on top of opStack, column is the incoming operator. MoveToken
			// pops the top to EvalStack and retries, PushToken stacks the new one, and ForgetToken
			// drops a matching "(" when ")" arrives.
			eStackOperations[,] opTable = new eStackOperations[,]
				{		/* And											Or											   Not										LeftParthensis                          RightParenthesis                    */
						{eStackOperations.MoveToken, eStackOperations.PushToken,  eStackOperations.PushToken, eStackOperations.PushToken,  eStackOperations.MoveToken	  },	/*And*/
						{eStackOperations.MoveToken, eStackOperations.MoveToken,  eStackOperations.PushToken, eStackOperations.PushToken,  eStackOperations.MoveToken	  },	/*Or*/
						{eStackOperations.MoveToken, eStackOperations.MoveToken,  eStackOperations.MoveToken,  eStackOperations.PushToken,  eStackOperations.MoveToken		},	/*Not*/
						{eStackOperations.PushToken, eStackOperations.PushToken,  eStackOperations.PushToken, eStackOperations.PushToken, eStackOperations.ForgetToken	  },	/*LeftParenthesis*/
						{eStackOperations.Error,	 eStackOperations.Error,      eStackOperations.Error,	    eStackOperations.Error,   eStackOperations.Error		  }		/*RightParenthesis*/
				};

			// Padding parentheses with spaces lets "([A]" split into "(" and "[A]", so brackets
			// need no spaces around them.
			expression_ = expression_.Replace( "(", " ( " ).Replace( ")", " ) " );
			string[] tokens = expression_.Split(' ');

			// A null expression throws before this check when Replace is called.
			if( expression_.Trim() == "" || tokens.Length == 0 )
				throw new Exception( GetLocalizedString( "expError1", "Empty Expression" ) );
			
			tokens = RemoveEmptyTokens( tokens );

			int indexFld, indexFldNext;
			int	parenthesisCount = 0;

			// Counts only the totals of "(" and ")"; order is left to the neighbour checks and
			// opTable below.
			for( int i = 0;  i < expression_.Length;  i++ )
			{
				if( expression_[i] == '(' )
					parenthesisCount++;
				else if( expression_[i] == ')' )
					parenthesisCount--;
			}
			if( parenthesisCount != 0 )
				throw new Exception( GetLocalizedString( "expError2", "Unbalanced Parenthesis" ) );

			previous = eTokenTypes.BeginningOfExpression;
			// Each token is checked against the kinds before and after it, e.g. "[A] [B]" fails
			// because a Field follows a Field.
			for( int i = 0;  i < tokens.Length;  i++ )
			{
				current = TokenType(tokens, i, out indexFld, fields_);
				// Past the last token this returns EndOfExpression, so i + 1 is safe.
				next = TokenType( tokens, i + 1, out indexFldNext, fields_ );

				if( current == eTokenTypes.Field )
				{
					if( (previous & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0	
						||
						(next & (eTokenTypes.Field | eTokenTypes.LeftParenthesis)) != 0 )
					{
						throw new Exception(string.Format( GetLocalizedString("expError3","Syntax error near \"{0}\"" ), tokens[i] ));
					}
				}

				if( (current & (eTokenTypes.And | eTokenTypes.Or)) != 0 )
				{
					if( (previous & (eTokenTypes.BeginningOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0
						||
						(next & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis)) != 0 )
					{
						throw new Exception(string.Format( GetLocalizedString("expError3","Syntax error near \"{0}\"" ), tokens[i] ));
					}
				}
				if( current == eTokenTypes.Not )
				{
					if( (previous & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0	
						||
						(next & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis)) != 0  )
					{
						throw new Exception(string.Format( GetLocalizedString("expError3","Syntax error near \"{0}\"" ), tokens[i] ));
					}
				}
				if( current == eTokenTypes.LeftParenthesis )
				{
					if( (previous & (eTokenTypes.Field | eTokenTypes.RightParenthesis)) != 0 
						||
						(next & (eTokenTypes.EndOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.RightParenthesis)) != 0 )
					{
						throw new Exception(string.Format( GetLocalizedString("expError3","Syntax error near \"{0}\"" ), tokens[i] ));
					}
				}
				if( current == eTokenTypes.RightParenthesis )
				{
					if( (previous & (eTokenTypes.BeginningOfExpression | eTokenTypes.And | eTokenTypes.Or | eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0
						||
						(next & (eTokenTypes.Field | eTokenTypes.Not | eTokenTypes.LeftParenthesis)) != 0 )
					{
						throw new Exception(string.Format( GetLocalizedString("expError3","Syntax error near \"{0}\"" ), tokens[i] ));
					}
				}

				EvalItem item;
				switch( current )
				{
					case eTokenTypes.Field:
						// A wildcard token gets -1 from IsFieldName and is stored as a pattern
						// instead of an index.
						if( indexFld >= 0 )
							item = new EvalItem( indexFld );
						else 
							item = new EvalItem( tokens[i] );
						break;
					case eTokenTypes.And:
						item = new EvalItem( EvalItem.eOperators.And );
						break;
					case eTokenTypes.Or:
						item = new EvalItem( EvalItem.eOperators.Or );
						break;
					case eTokenTypes.Not:
						item = new EvalItem( EvalItem.eOperators.Not );
						break;
					case eTokenTypes.LeftParenthesis:
						item = new EvalItem( EvalItem.eOperators.LeftParenthesis );
						break;
					case eTokenTypes.RightParenthesis:
						item = new EvalItem( EvalItem.eOperators.RightParenthesis );
						break;
					default:
						throw new Exception(string.Format( GetLocalizedString("expError5","Unidentified identifier: \"{0}\"" ), tokens[i] ));
				}
				// Indexed and wildcard fields both go straight to the evaluation stack; only
				// operators pass through opStack.
				if( item.Type == EvalItem.eTypes.Field || item.Type == EvalItem.eTypes.WildcardField )
				{
					EvalStack.Push( item );
				}
				else while( true )
					{
						if( opStack.Count == 0 )
						{
							opStack.Push( item );
							break;
						}
						switch( opTable[(int)((EvalItem)opStack.Peek()).Operator, (int)item.Operator] )
						{
							case eStackOperations.PushToken:
								opStack.Push( item );
								break;

							case eStackOperations.MoveToken:
								EvalStack.Push( opStack.Pop() );
								continue;

							case eStackOperations.ForgetToken:
								opStack.Pop();
								break;

							case eStackOperations.Error:
								throw new Exception(string.Format( GetLocalizedString("expError3","Syntax error near: \"{0}\"" ), tokens[i] ));

						}
						// Leaves the loop after PushToken or ForgetToken; only MoveToken loops
						// again.
						break;
					}
				previous = current;
			}
			//Transfer the remaining operators to the final evaluation stack
			while( opStack.Count > 0 )
			{
				EvalStack.Push( opStack.Pop() );
			}

		}
		private string[] RemoveEmptyTokens(string[] tokens_)
		{
			int iCount = 0;

			for( int i =0;  i < tokens_.Length; i++ )
			{
				if( tokens_[i].Trim() != "" )
					iCount++;
			}
			string[] ret = new string[iCount];

			iCount = 0;
			for( int i =0;  i < tokens_.Length; i++ )
			{
				if( tokens_[i].Trim() != "" )
					ret[iCount++] = tokens_[i];
			}
			return ret;
		}
		/// <summary>
		/// Tokens arrive upper-cased from TokenType, so Codes are compared without regard to
		/// case. A wildcard only counts as a field if at least one Code matches it.
		/// </summary>
		private bool IsFieldName(EvalField[] fields_, string token_, out int fldName_ )
		{
			// Length > 2 rejects "[]", so a name needs at least one character inside the brackets.
			if( token_.Length > 2 && token_.Substring(0,1) == "[" && token_.Substring(token_.Length-1,1) == "]" )
			{
				if ( token_.Contains("*") || token_.Contains("?")) // We did a wildcard
				{
					Regex regEx = new Regex("^" + Regex.Escape(token_)
						.Replace(@"\*", ".*")
						.Replace(@"\?", ".")
						+ "$", RegexOptions.IgnoreCase);
					for (int i = 0; i < fields_.Length; i++)
					{
						if ( regEx.Match( "[" + fields_[i].Code + "]" ).Success )
						{
							fldName_ = -1;
							return true;
						}
					}
				}
				else // Ok go old school here for a single
				{
					for( int i =0; i < fields_.Length; i++ )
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
		/// A wildcard is true if any field whose Code matches it has Value set, and false when none
		/// match.
		/// </summary>
		private bool EvaluateWildcard(Regex regEx_, EvalField[] fields_)
		{
			for (int i = 0; i < fields_.Length; i++)
			{
				if (fields_[i].Value && regEx_.Match("[" + fields_[i].Code + "]").Success)
				{
					return true;
				}
			}
			return false;
		}

		private eTokenTypes TokenType(string[] tokens_, int index_, out int fldNo_, MDBinaryEvaluator.EvalField[] fields_)
		{
			fldNo_ = 0;

			if( index_ >= tokens_.Length )
				return eTokenTypes.EndOfExpression;

			// Upper-casing makes operators case-insensitive and also applies to field names.
			string token = tokens_[index_].Trim().ToUpper();

			if( IsFieldName( fields_, token, out fldNo_ ) )
				return eTokenTypes.Field;
			else if( token == "AND" || token == "&&" )
				return eTokenTypes.And;
			else if( token == "OR" || token == "||" )
				return eTokenTypes.Or;
			else if( token == "NOT" || token == "!" )
				return eTokenTypes.Not;
			else if( token == "(" )
				return eTokenTypes.LeftParenthesis;
			else if( token == ")" )
				return eTokenTypes.RightParenthesis;
			else 
				return eTokenTypes.InvalidToken;
		}

		private string GetLocalizedString( string property_, string default_ ) 
		{ 
			if( LocalizedResources == null ) return default_;
			try { return LocalizedResources.GetString( property_ ); }
			catch { return default_; }
		}
		#endregion
		#region Methods
		/// <summary>
		/// Evaluate - Perform the operation on the expression and the EvalFields passed in.  EvalFields 
		/// passed in must match the EvalFields passed to the constructor.
		/// </summary>
		/// <param name="fields_">Arrays of EvalFields with values that must be passed to the evaluator</param>
		/// <returns>bool result of the expression evaluated</returns>
		public bool Evaluate( EvalField[] fields_ )
		{
			Stack valueStack = new Stack();
			object[] arr = EvalStack.ToArray();

			// Walking from the bottom of EvalStack reads the postfix items in the order they were
			// pushed.
			for( int i = arr.Length - 1;  i >= 0; i-- )
			{
				EvalItem item = (EvalItem)arr[i];
				if( item.Type == EvalItem.eTypes.Field )
				{
					valueStack.Push( new EvalItem( fields_[item.Field].Value ) );
				}
				else if (item.Type == EvalItem.eTypes.WildcardField)
				{
					valueStack.Push(new EvalItem(EvaluateWildcard(item.WildCardField, fields_)));
				}
				else if( item.Operator == EvalItem.eOperators.Not )
				{
					if( valueStack.Count < 1 )
						throw new Exception( GetLocalizedString( "expError4", "Syntax error" ) );
					EvalItem val = (EvalItem)valueStack.Pop();
					// EvalItem is a class, so this changes the item popped from valueStack; it was
					// created fresh in this call.
					val.Value = ! val.Value;
					valueStack.Push( val );
				}
				else if( item.Operator == EvalItem.eOperators.And
						 || item.Operator == EvalItem.eOperators.Or )
				{
					if( valueStack.Count < 2 )
						throw new Exception( GetLocalizedString( "expError4", "Syntax error" ) );
					EvalItem val1 = (EvalItem)valueStack.Pop();
					EvalItem val2 = (EvalItem)valueStack.Pop();
					if( item.Operator == EvalItem.eOperators.And )
					{
						val1.Value = val1.Value && val2.Value;
					}
					else
						val1.Value = val1.Value || val2.Value;
					valueStack.Push( val1 );
				}
			}
			// More than one value left means operands were not joined by operators.
			if( valueStack.Count != 1 )
				throw new Exception( GetLocalizedString( "expError4", "Syntax error" ) );
			else 
				return ((EvalItem)valueStack.Pop()).Value;
		}
		#endregion
	}
}
