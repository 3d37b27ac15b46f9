/*
 * Picks the surviving value of a column from a group of matching records, and checks the
 * survivorship settings before a run. FrequentConsolidation and StackGroupConsolidation each take
 * a list of SurvivorRecord entries and return one record's ColumnValue. They use the record's
 * GRPosition to find its entry in the dupe buffer and mark that entry with a diagnostic. Validate
 * walks the configured Columns against the SSIS virtual input, parses any expressions, and
 * collects ErrorInfo entries. SurvivorRecord implements IComparable so a list of records can be
 * sorted by group position or by a prioritization value.
 */
using System;
using System.Collections.Generic;

using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace ZensaNo
{
	public partial class MatchUPData
	{
		/// <summary>
		/// Stores any information relevant to creating a "Best-In-Breed configuration"
		/// </summary>
		public partial class Survivorship : QuadeVik.MDSSISDataStore
		{
			/// <summary>
			/// Holds one display name per eConsolidation member, in the same declaration order
			/// (fifteen of each), so the two must be changed together.
			/// </summary>
			private static string[] ConsolidationNames =
				new string[] { "First Data", "First non-empty Data", "Join", "Join with Spaces", "Add", "Average", "Most Frequent",
                               "Stack Group A", "Stack Group B", "Stack Group C", "Stack Group D", "Stack Group E", "Stack Group F", "Stack Group G", "Stack Group H" };

			/// <summary>
			/// Returns the most common non-null value among the records from firstRecord_ on, or
			/// among all records when SurvivorshipToAll is set and there is more than one. For
			/// values A, B, A, null with firstRecord_ 0, the counts are 1, 0, 0, 0, so record 0
			/// wins and A is returned.
			/// </summary>
			private object FrequentConsolidation(string columnName_, int firstRecord_, List<SurvivorRecord> survivorRecs_, List<MatchUPObject.DupeRecord> dupeBuffer_ )
			{
				// Holds one match counter per record, all starting at zero.
				int[] frequencyCount = new int[ survivorRecs_.Count ];
				QuadeVik.MDSSISDataStore.Populate<int>( frequencyCount, 0 );

				// only apply survivorship to all or just group - priority goes to survivorship
                if (survivorRecs_.Count > 1 && SurvivorshipToAll)
                {
                    // when consolidated to All, no single record gets more weight than another
					firstRecord_ = 0;
				}

				// determine number of occurrences of each record (ties go to first)
				for( int i=firstRecord_; i<survivorRecs_.Count; ++i )
				{
					// A null value is never counted and never matches anything.
					if( survivorRecs_[i].ColumnValue == null )
						continue;

					// Only later records are counted, so the earliest of several equal values gets
					// the largest count. For A, A, A the counts are 2, 1, 0.
					for( int j=i+1; j<survivorRecs_.Count; ++j )
					{
                        // Values match only when their runtime types are identical, so a long 5
                        // and a double 5.0 never count as equal. Numeric types are compared by
                        // value and everything else by trimmed string, and blank strings never
                        // match.
                        if (survivorRecs_[j].ColumnValue != null && survivorRecs_[i].ColumnValue.GetType() == survivorRecs_[j].ColumnValue.GetType())
                        {
                            if (survivorRecs_[i].ColumnValue.GetType() == typeof(long) && (long)survivorRecs_[i].ColumnValue == Convert.ToInt64(survivorRecs_[j].ColumnValue))
                                frequencyCount[i]++;
                            else if (survivorRecs_[i].ColumnValue.GetType() == typeof(ulong) && (ulong)survivorRecs_[i].ColumnValue == Convert.ToUInt64(survivorRecs_[j].ColumnValue))
                                frequencyCount[i]++;
                            else if (survivorRecs_[i].ColumnValue.GetType() == typeof(double) && (double)survivorRecs_[i].ColumnValue == Convert.ToDouble(survivorRecs_[j].ColumnValue))
                                frequencyCount[i]++;
                            else if (survivorRecs_[i].ColumnValue.GetType() == typeof(decimal) && (decimal)survivorRecs_[i].ColumnValue == Convert.ToDecimal(survivorRecs_[j].ColumnValue))
                                frequencyCount[i]++;
                            else if (survivorRecs_[i].ColumnValue.ToString().Trim() != "" && survivorRecs_[i].ColumnValue.ToString().Trim() == survivorRecs_[j].ColumnValue.ToString().Trim())
                                frequencyCount[i]++;
                        }
					}
				}

				// find highest frequency
				int maxFrequency = firstRecord_;
                // maxFrequency holds the index of the winning record, not its count.
                for (int i = firstRecord_; i < frequencyCount.Length; ++i)
                {
                    // The strict greater-than keeps the earliest index on a tie. If every count is
                    // zero, the first non-null record from firstRecord_ on wins.
                    if (frequencyCount[i] > frequencyCount[maxFrequency]
                        || (survivorRecs_[maxFrequency].ColumnValue == null && survivorRecs_[i].ColumnValue != null))
                        maxFrequency = i;
                }

                // The winner's GRPosition indexes the dupe buffer, so the diagnostic and the
                // SurvivorContributor flag land on the source record. The flag is OR'ed in, which
                // keeps any status bits already set. If every value from firstRecord_ on is null,
                // firstRecord_ stays the winner and null is returned, yet that record is still
                // flagged.
                AddDiagnosticField(ref dupeBuffer_[survivorRecs_[maxFrequency].GRPosition].OutputDiagnostic, columnName_);
                dupeBuffer_[survivorRecs_[maxFrequency].GRPosition].Status |= MatchUPObject.DupeRecord.eStatus.SurvivorContributor;
                return survivorRecs_[maxFrequency].ColumnValue;
			}

			/// <summary>
			/// Takes the record stackPosition_ places after firstRecord_, so the columns of one
			/// stack group with positions 0, 1 and 2 read successive records. Unlike
			/// FrequentConsolidation, it adds only the diagnostic field and sets no status flag.
			/// </summary>
			private object StackGroupConsolidation( string columnName_, int firstRecord_, List<SurvivorRecord> survivorRecs_, int stackPosition_, List<MatchUPObject.DupeRecord> dupeBuffer_ )
			{
				// only apply survivorship to all or just group - priority goes to survivorship
				if( SurvivorshipToAll && survivorRecs_.Count > 1 )
				{
					// when consolidated to All, no single record gets more weight than another
					firstRecord_ = 0;
				}

                // With four records, firstRecord_ 2 and stackPosition_ 2, the index is 4. That is
                // not below 4, so null is returned and no diagnostic is added.
                if (firstRecord_ + stackPosition_ < survivorRecs_.Count)
                {
                    AddDiagnosticField(ref dupeBuffer_[survivorRecs_[firstRecord_ + stackPosition_].GRPosition].OutputDiagnostic, columnName_);
                    return survivorRecs_[firstRecord_ + stackPosition_].ColumnValue;
                }
                else
					return null;
			}

			/// <summary>
			/// Returns the index of the first output column on output pin_ whose name matches
			/// name_, ignoring case, or -1 when none matches.
			/// </summary>
			private int DetermineOutputFieldPosition( string name_, IDTSComponentMetaData100 metaData_, int pin_ )
			{
				for (int i = 0; i < metaData_.OutputCollection[pin_].OutputColumnCollection.Count; ++i)
				{
					if (String.Compare(name_, metaData_.OutputCollection[pin_].OutputColumnCollection[i].Name, true) == 0)
						return i;
				}
				return -1;
			}

			/// <summary>
			/// Returns null when nothing is found, because errors starts as null and only
			/// AppendErrorInfo assigns to it. Nothing is checked when UseSurvivorship is false.
			/// Each error carries a key built from "dgSrvSurvivorship", the row index and a fixed
			/// column number.
			/// </summary>
			public ErrorInfo[] Validate( IDTSComponentMetaData100 metaData_, MatchUPSettings settings_, IDTSVariableDispenser100 varDisp_ )
			{
				ErrorInfo[] errors = null;

				// validate rows
				if( UseSurvivorship )
				{
					// make sure advanced survivorship is allowed for this version
					if( settings_.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full )
					{
						// Outside the Full version this single error is reported and the column
						// checks are skipped. base.Validate is called on this path only.
						errors = AppendErrorInfo( errors, new ErrorInfo(
							eErrorType.Error, 
							"Survivorship/Pass-Through", 
							"rbSrvSurvivorship",
							String.Format( "Advanced Survivorship not allowed in {0} version.", settings_.MatchUPVersion.ToString() ), 
							"Invalid Survivorship Selection" ) );

						base.Validate( metaData_ );
						return errors;
					}
					
					// check for valid input column selections
					IDTSVirtualInputColumnCollection100 virtualColumns = metaData_.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;

					// fill fieldPositions so that it's not recalculated for each group
					CalculateStackPositions();

					// The first three source checks are chained with else-if, so a column reports
					// at most one of them. The expression, duplicate and stack group checks below
					// run independently.
					for (int i = 0; i < Columns.Count; ++i)
					{
						// ensure mapped fields are specified
						if (Columns[i].SurvivorshipSource == eOutputSource.Column && Columns[i].SourceColumn.Trim() == "")
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error,
								"Survivorship/Pass-Through",
								string.Format("dgSrvSurvivorship:{0}:2", i),
                                string.Format("Output column \"{0}\" does not have a mapped Source.", Columns[i].Name),
								"No Source Specified"));
						}
						else if( Columns[i].SurvivorshipSource == eOutputSource.Column && !InputColumnExists(Columns[ i ].SourceColumn, virtualColumns ) )
						{
							errors = AppendErrorInfo( errors, new ErrorInfo(
								eErrorType.Error, 
								"Survivorship/Pass-Through",
								String.Format( "dgSrvSurvivorship:{0}:2", i ),
								String.Format( "Input column \"{0}\" does not exist.", Columns[ i ].SourceColumn ),
								"Source Column Does Not Exist" ) );
						}
						else if( Columns[ i ].SurvivorshipSource == eOutputSource.Expression && Columns[ i ].SourceExpression.Expression.Trim() == "" )
						{
							errors = AppendErrorInfo( errors, new ErrorInfo(
								eErrorType.Error, 
								"Survivorship/Pass-Through",
								String.Format( "dgSrvSurvivorship:{0}:2", i ),
								String.Format( "Source expression for column \"{0}\" not specified.", Columns[ i ].Name ),
								"No Source Expression Specified" ) );
						}
						
						// Columns and variables are registered on the evaluator before it parses
						// and test-evaluates the expression. Any exception becomes an error that
						// carries its message, so validation goes on with the remaining columns.
						if( Columns[ i ].SurvivorshipSource == eOutputSource.Expression && Columns[ i ].SourceExpression.Expression.Trim() != "" )
						{
							try
							{
								Columns[ i ].SourceExpression.AddColumns( virtualColumns );
								Columns[ i ].SourceExpression.AddVariables( varDisp_ );

								Columns[ i ].SourceExpression.ParseExpression( Columns[ i ].SourceExpression.Expression );
								Columns[ i ].SourceExpression.TestEvaluate();
							}
							catch( Exception ex )
							{
								errors = AppendErrorInfo( errors, new ErrorInfo(
									eErrorType.Error, 
									"Survivorship/Pass-Through",
									String.Format( "dgSrvSurvivorship:{0}:2", i ),
									String.Format( "Source expression for column \"{0}\" has an error: {1}.", Columns[ i ].Name, ex.Message ),
									"Invalid Source Expression" ) );
							}
						}

						// Prioritization expressions are checked the same way as source
						// expressions, but their errors use column number 3 in the key.
						if (Columns[i].Prioritization == ePrioritization.Expression && Columns[i].PrioritizationExpression.Expression.Trim() == "")
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error,
								"Survivorship/Pass-Through",
								string.Format("dgSrvSurvivorship:{0}:3", i),
                                string.Format("Prioritization expression for column \"{0}\" not specified.", Columns[i].Name),
								"No Prioritization Expression Specified"));
						}
						
						if (Columns[i].Prioritization == ePrioritization.Expression && Columns[i].PrioritizationExpression.Expression.Trim() != "" )
						{
							try
							{
								Columns[i].PrioritizationExpression.AddColumns(virtualColumns);
								Columns[i].PrioritizationExpression.AddVariables(varDisp_);

								Columns[i].PrioritizationExpression.ParseExpression(Columns[i].PrioritizationExpression.Expression);
								Columns[i].PrioritizationExpression.TestEvaluate();
							}
							catch (Exception ex)
                            {
                                errors = AppendErrorInfo(errors, new ErrorInfo(
                                    eErrorType.Error,
                                    "Survivorship/Pass-Through",
                                    String.Format("dgSrvSurvivorship:{0}:3", i),
                                    String.Format("Prioritization expression for column \"{0}\" has an error: {1}.", Columns[i].Name, ex.Message ),
                                    "Invalid Prioritization Expression" ) );
							}
						}
						
						// check for duplicate output fields
						for( int j=0; j<Parent.MatchUP.OutputFields.Length; ++j )
						{
							// Names the clashing MatchUP field by taking the j-th name of
							// eOutputFields.
							if( String.Compare( Columns[ i ].Name, Parent.MatchUP.OutputFields[ j ].FieldName, true ) == 0 )
							{
								errors = AppendErrorInfo( errors, new ErrorInfo( 
									eErrorType.Error,
									"Survivorship/Pass-Through", 
									String.Format( "dgSrvSurvivorship:{0}:0", i ),
									String.Format("\"{0}\" is being used as an Output and Output {1}.", Columns[i].Name, Enum.GetNames(typeof(MatchUPObject.eOutputFields))[j]),
                                    "Duplicate Columns Specified"));
							}
						}

						// Only later columns are compared, so each pair is reported once, on the
						// later row. Three columns with one name give errors on rows 1, 2 and 2.
						for( int j=i+1; j<Columns.Count; ++j )
						{
							if( String.Compare( Columns[ i ].Name, Columns[ j ].Name, true ) == 0 )
							{
								errors = AppendErrorInfo( errors, new ErrorInfo( 
									eErrorType.Error,
									"Survivorship/Pass-Through", 
									String.Format( "dgSrvSurvivorship:{0}:0", j ),
									String.Format( "\"{0}\" is specified for more than one output.", Columns[ i ].Name ),
									"Duplicate Columns Specified" ) );
							}
						}

						// The range test depends on StackGroupA through StackGroupH being
						// contiguous in eConsolidation. Only the group's position-0 column is
						// checked, and only later columns are searched for a partner. A lone
						// member gives a warning, not an error.
						if (Columns[i].Consolidation >= eConsolidation.StackGroupA
							&& Columns[i].Consolidation <= eConsolidation.StackGroupH
							&& Columns[i].StackPosition == 0)
						{
							bool hasOtherColumn = false;
							for (int j = i + 1; j < Columns.Count; ++j)
								hasOtherColumn |= (Columns[j].Consolidation == Columns[i].Consolidation && Columns[j].StackPosition > 0);

							if (!hasOtherColumn)
							{
								errors = AppendErrorInfo(errors, new ErrorInfo(
									eErrorType.Warning,
									"Survivorship/Pass-Through",
									String.Format("dgSrvSurvivorship:{0}:0", i),
									String.Format("\"{0}\" has only one output column.", ConsolidationName(Columns[i].Consolidation)),
									"Single Member Stack Group"));
							}
						}
					}
				}

				return errors;
			}

			/// <summary>
			/// Matches the name against the virtual input columns, ignoring case.
			/// </summary>
			private bool InputColumnExists( string columnName_, IDTSVirtualInputColumnCollection100 virtualColumns_ )
			{
				foreach( IDTSVirtualInputColumn100 column in virtualColumns_ )
				{
					if( String.Compare( columnName_, column.Name, true ) == 0 )
						return true;
				}

				return false;
			}

			#region class Column

			/// <summary>
			/// Holds the settings of one survivorship output column. These are its SSIS type
			/// metadata, how groups are consolidated, where the value comes from (a column or an
			/// expression) and how records are prioritized.
			/// </summary>
			public class Column
			{
				public bool Output;

				public string Name;
				public DataType DataType;
				public int Length;
				public int Precision;
				public int Scale;
				public int CodePage;

				public eConsolidation Consolidation;

				public eOutputSource SurvivorshipSource;
				public string SourceColumn;
				public MatchUPEvaluator SourceExpression;

				public ePrioritization Prioritization;
				public MatchUPEvaluator PrioritizationExpression;
				public QuadeVik.MDExpressionBuilderForm.eOrder PrioritizationOrder;

				public int StackPosition;
				public int OutputPosition;
			}

			#endregion

			/// <summary>
			/// Pairs a field name with an input position, a value and a type. The constructor sets
			/// only the name.
			/// </summary>
			class InputData
			{
				#region Member Variables

				public string FieldName;
				public int InputPosition;
				public object Data;
				public DataType DataType;

				#endregion

				#region Constructors

				public InputData( string fieldName_ )
				{	FieldName = fieldName_;	}

				#endregion
			}

			#region enum eConsolidation

			/// <summary>
			/// Validate tests StackGroupA through StackGroupH as a range, and ConsolidationNames
			/// follows this order, so members must not be reordered.
			/// </summary>
			public enum eConsolidation
			{
				Copy,
                FirstData,
				Join,
				JoinWithSpaces,
                Add,
				Average,
				Frequent,
                StackGroupA,
                StackGroupB,
                StackGroupC,
                StackGroupD,
                StackGroupE,
                StackGroupF,
                StackGroupG,
                StackGroupH
			}

			#endregion

			#region enum eOutputSource

			/// <summary>
			/// Says whether a column's value comes from SourceColumn or from SourceExpression.
			/// </summary>
			public enum eOutputSource
			{
				Column,
				Expression
			}

			#endregion

			#region enum ePrioritization

			/// <summary>
			/// Default orders records by group position, while Expression orders them by the
			/// PrioritizationExpression result.
			/// </summary>
			public enum ePrioritization
			{
				Default,
				Expression
			}

			#endregion

			/// <summary>
			/// Holds one record's value for a column, with the prioritization data that CompareTo
			/// needs to order it against the other records of its group.
			/// </summary>
			public class SurvivorRecord : IComparable
			{
				public ePrioritization Prioritization;
				public QuadeVik.MDExpressionBuilderForm.eOrder PrioritizationOrder;

				public long Offset;
				public object PrioritizationValue;
				public object ColumnValue;

				public int GRPosition;

				/// <summary>
				/// Lookup records get an Offset of -1, and all other records keep the offset passed
				/// in.
				/// </summary>
				public SurvivorRecord( MatchUPObject.eRecordType recType_, long offset_, int grPosition_ )
				{
					if (recType_ == MatchUPObject.eRecordType.Lookup)
						Offset = -1;
					else
						Offset = offset_;

					GRPosition = grPosition_;
				}

                /// <summary>
                /// A null or non-SurvivorRecord argument makes this record sort after it. Default
                /// prioritization orders by GRPosition ascending and ignores PrioritizationOrder. A
                /// null PrioritizationValue sorts first in ascending order and last in descending
                /// order.
                /// </summary>
                public int CompareTo(object obj)
				{
                    if (obj == null || obj.GetType() != typeof(SurvivorRecord))
						return 1;

					if( Prioritization == ePrioritization.Default )
						return GRPosition.CompareTo( ((SurvivorRecord)obj).GRPosition );

					// compare two null values
					object c = ((SurvivorRecord)obj).PrioritizationValue;
					if( PrioritizationValue == null )
					{
						if( PrioritizationOrder == QuadeVik.MDExpressionBuilderForm.eOrder.Descending ) return 1; else return -1;
					}
					
					// compare nonnull first to second null
					if( c == null )
					{
						if( PrioritizationOrder == QuadeVik.MDExpressionBuilderForm.eOrder.Descending ) return -1; else return 1;
					}

					// do datetime subtraction first
					int result = 0;
					// For two DateTime values, the sign of the difference gives the result, and
					// equal times give -1. Other types fall back to string comparison, so "10"
					// sorts before "9".
					if( PrioritizationValue.GetType() == typeof( DateTime ) && c.GetType() == typeof( DateTime ) )
						result = ((DateTime)PrioritizationValue - (DateTime)c).TotalMilliseconds > 0 ? 1 : -1;
					else					
						result = PrioritizationValue.ToString().CompareTo( c.ToString() );

					// handle booleans
					//  If one record has a null prioritization field then treat a blank string like a zero.
					//  int, ulong, double, decimal can be subtracted and return zero
					//  or testing for zero doesn't matter because booleans cannot be blank, except for NULL

					long longTest;
					ulong ulongTest;
					double doubleTest;
					decimal decimalTest;

					// Numeric values are subtracted after converting the other value, and the sign
					// gives 1 or -1. For 7 and 3 the difference is 4, so the result is 1, and
					// equal values give -1.
					if( PrioritizationValue.GetType() == typeof( long ) )
					{
						longTest = (long)PrioritizationValue - Convert.ToInt64( c ); result = longTest > 0 ? 1 : -1;
					}
					else if( PrioritizationValue.GetType() == typeof( ulong ) )
					{
						ulongTest = (ulong)PrioritizationValue - Convert.ToUInt64( c ); result = (long)ulongTest > 0 ? 1 : -1;	
					}
					else if( PrioritizationValue.GetType() == typeof( double ) )
					{
						doubleTest = (double)PrioritizationValue - Convert.ToDouble( c ); result = doubleTest > 0 ? 1 : -1;	
					}
					else if( PrioritizationValue.GetType() == typeof( decimal ) )
					{
						decimalTest = (decimal)PrioritizationValue - Convert.ToDecimal( c ); result = decimalTest > 0 ? 1 : -1;	
					}
					else if( PrioritizationValue.GetType() == typeof( bool ) )
					{
						// bool ordering should have true first
						if( (bool)PrioritizationValue )
							/* cannot be null, so one field is true */ Convert.ToBoolean( c );
						// For booleans this negates the string comparison. "True" against "False"
						// compares as positive, so it becomes -1 and true sorts first in ascending
						// order.
						result = -result;
					}

					// Descending order flips the sign of every typed result computed above.
					if( PrioritizationOrder == QuadeVik.MDExpressionBuilderForm.eOrder.Descending )
						return -result;
					
					return result;
				}
			}
		}
	}
}
