/*
 * Converts an infix expression string into postfix order in the EvalStack field, using a temporary
 * operator stack and a 25 by 25 action table in the manner of a shunting-yard parser. Each pass
 * reads one token with ParseToken, peeks at the following token with a second ParseToken overload,
 * and has CheckSyntax inspect the previous, current and next token types. Operands go straight to
 * EvalStack. Each operator is compared with the top of the temporary stack, and the table cell
 * decides whether to push, pop, discard or fail. bColAbierta is shared by reference across
 * successive ParseToken calls, and any operators still stacked at the end are drained into
 * EvalStack.
 */
using System;
using Microsoft.SqlServer.Dts.Runtime;
using System.Collections;
using System.Windows.Forms;


namespace QuadeVik
{

	public partial class MDExpressionEvaluator
	{
	
		private void StringToStack(string expression)
		{
			// eDef is the enum member whose value is zero, and it fills every table cell that is
			// not set to something else.
			eStackOperations eDef = default(eStackOperations);
			eStackOperations eMove = eStackOperations.MoveAndRetry;
			eStackOperations eErr = eStackOperations.Error;

			// Rows are indexed by the operator on top of MiStack and columns by the incoming
			// operator, both as the int value of EvalItem.Operator. For example, with 1 on top and
			// 0 incoming, cell [1,0] is MoveAndRetry, so 1 is moved out. With 0 on top and 1
			// incoming, cell [0,1] is eDef. Rows 6 and 7 move each other out, as do rows 8 to 11.
			// Columns 22 and 23 move out every operator in rows 0 to 20. Rows 22 and 23 fail on
			// every column except 4.
			eStackOperations[,] aStackOperations = new eStackOperations[25, 25] 
					{
						{eMove,eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eDef, eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eDef, eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eDef,   eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eDef, eDef, eMove,eMove,eDef},
						{eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eMove,eMove,eMove,eMove,  eMove,eDef, eMove,eMove,eDef},
						{eDef, eDef, eDef, eDef, eMove,  eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eStackOperations.DeleteFromTemp, eStackOperations.Error, eDef},
						{eErr, eErr, eErr, eErr, eMove,  eErr, eErr, eErr, eErr, eErr,   eErr, eErr, eErr, eErr, eErr,   eErr, eErr, eErr, eErr, eErr,   eErr, eErr, eErr, eErr, eErr},
						{eErr, eErr, eErr, eErr, eMove,  eErr, eErr, eErr, eErr, eErr,   eErr, eErr, eErr, eErr, eErr,   eErr, eErr, eErr, eErr, eErr,   eErr, eErr, eErr, eErr, eErr},
						{eDef, eDef, eDef, eDef, eMove,  eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eDef, eDef, eDef,   eDef, eDef, eStackOperations.MoveAndDelete, eStackOperations.IgnoreToken, eDef}};

			// MiStack holds pending operators. EvalStack is cleared so that items from an earlier
			// call do not stay in the output.
			Stack MiStack= new Stack();
			EvalStack.Clear();
			string sExp = CleanExpression(expression);
			// ParseToken updates this through ref, so its state carries from one token to the next
			// and into the lookahead call.
			bool bColAbierta=true;
			// Gives CheckSyntax BeginningOfExpression as the previous type when it checks the
			// first token.
			eTokenTypes eTokenPrevio = eTokenTypes.BeginningOfExpression;
			int tam;
			int i = 0;
			while (i < sExp.Length)
			{
				// A fresh item is created on each pass so that items already pushed are not
				// overwritten.
				EvalItem miToken = new EvalItem();

				//aqui debo extraer mi token de la cadena, eso me devolvera la informacion del token.
				eTokenTypes eCurrentToken = ParseToken(sExp.Substring(i),out tam,ref miToken,ref bColAbierta);
                //aqui extraigo el token siguiente sin llegar a moverme de posisiion
				eTokenTypes eTokenEntrante = ParseToken(sExp.Substring(i+tam),bColAbierta);
				//verifico si existe un error grave de sintaxis
				CheckSyntax(sExp.Substring(i),eTokenPrevio,eCurrentToken,eTokenEntrante);

				//Aqui: Inicio prueba de algoritmo para convertir mis tokens a mi pila.
				// algortimo
				//Recibe una estructura de tipo EvalItem llamada miToken
				while (true)
				{
					//si el token que esta entrando es el tipo columna, constante o variable lo meto directamente a mi pila temporal y continuo
					if (miToken.Type == EvalItem.eTypes.Column || miToken.Type == EvalItem.eTypes.Constant || miToken.Type == EvalItem.eTypes.Variable)
					{
						// Operands never index the table; only items that reach the else branch
						// are looked up by Operator.
						EvalStack.Push(miToken);
						break;
					}
					//Rapidamente verifico si mi pila temporal esta vacia, si es asi, meto el operador y continuo.
					else if (MiStack.Count == 0)
					{
						// With nothing stacked there is nothing to compare against, so the
						// operator is stacked as it stands.
						MiStack.Push(miToken);
						break;
					}
					else
					{
						//implementacion de mis enum de operadores.
						eStackOperations byOLD = aStackOperations[(int)((EvalItem)MiStack.Peek()).Operator, (int)miToken.Operator];
						// Row 21 on top with column 22 incoming gives DeleteFromTemp; row 24 on
						// top gives MoveAndDelete for column 22 and IgnoreToken for column 23.
						switch (byOLD)
						{
							// The stacked operator is dropped, and the incoming token is not
							// pushed either, so both leave the output.
							case eStackOperations.DeleteFromTemp:
								MiStack.Pop();
								break;
							case eStackOperations.MoveAndDelete:
								// The stacked operator goes to the output, while the incoming
								// token is dropped.
								EvalStack.Push(MiStack.Pop());
								break;
							case eStackOperations.Error:
								// The message quotes only the current token's text, which starts
								// at i and is tam characters long.
								throw (new Exception(string.Format("Syntax error at: \"{0}\"", sExp.Substring(i, tam))));
							case eStackOperations.PushToTemp:
								MiStack.Push(miToken);
								break;
							case eStackOperations.MoveAndRetry:
								EvalStack.Push(MiStack.Pop());
								// Compares the same incoming token again with the new top. If the
								// stack is now empty, the Count == 0 branch stacks it.
								continue;
						}
						// Any value with no case above, such as IgnoreToken, leaves the loop
						// without storing the incoming token.
						break;
					}
				}

				// Remembered so that CheckSyntax can see it as the previous token type on the next
				// pass.
				eTokenPrevio = eCurrentToken;

				// tam is the number of characters the first ParseToken consumed. The lookahead
				// uses the same offset, so on the last token it parses an empty string.
				i += tam;
			}
			//Una vez procesado todos los elementos, mmovemos los que nos falten a EvalStack.

			while (MiStack.Count > 0)
			{
				// Drains from the top first, so the most recently stacked operator is emitted
				// first.
				EvalStack.Push(MiStack.Pop());
			}

			//Fin prueba de algoritmo para convertir mis tokens a mi pila.
			return;
		}
    }
}
