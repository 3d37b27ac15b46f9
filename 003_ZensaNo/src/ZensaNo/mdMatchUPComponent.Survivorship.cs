/*
 * Consolidates groups of duplicate records into output rows for a data-flow component. PreExecute
 * builds the list of input fields that the columns, source expressions and prioritization
 * expressions need, and opens a temporary file. ProcessInput appends each incoming row's values
 * for those fields to that file and returns where the row starts. ProcessOutput takes a group of
 * dupe records carrying those offsets and seeks back to re-read the rows. It either copies fields
 * straight through or fills, sorts and consolidates every configured column for a survivor row.
 * The shared inputColumnData list fixes the field order of each stored row and holds the last row
 * read for expression evaluation, so PreExecute must run first and PostExecute, which closes the
 * file, last.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using DtsWrap = Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace ZensaNo {
    public partial class MatchUPData {
        public partial class Survivorship : QuadeVik.MDSSISDataStore {

            /// <summary>
            /// Prepares the row store and field layout before any rows arrive and returns false
            /// only when the temporary file cannot be opened. In that case the input list and
            /// positions are left unbuilt, so the other methods must not be called.
            /// </summary>
            public bool PreExecute(MatchUPSettings settings_, IDTSComponentMetaData100 metaData_, IDTSBufferManager100 bufferManager_, int inputPin_, int[] outputPins_, DtsWrap.IDTSVariableDispenser100 varDisp_) {
                StorageFileName = QuadeVik.MDSSISSettings.GetTempFileName(settings_.WorkPath, "ms");

                try {
                    // The writer and reader wrap the same stream, so setting StorageFile.Position
                    // moves both of them. ProcessInput relies on this to append rows, and the
                    // re-reads rely on it to seek.
                    StorageFile = new FileStream(StorageFileName, FileMode.Create);
                    StorageWriter = new BinaryWriter(StorageFile);
                    StorageReader = new BinaryReader(StorageFile);
                } catch (Exception) {
                    return false;
                }

                DeletePassThroughFile = settings_.DeletePassThroughFiles;
                SurvivorshipToAll = settings_.SurvivorshipToAll;
                // FireInformation takes this flag by reference, so it needs a variable even though
                // its value is not used afterwards.
                bool ignore = true;
                metaData_.FireInformation(0, metaData_.Name, String.Format("Survivorship File: \"{0}\"", StorageFileName), "", 0, ref ignore);

                variableDispenser = varDisp_;

                IDTSVirtualInputColumnCollection100 virtualCols = metaData_.InputCollection[inputPin_].GetVirtualInput().VirtualInputColumnCollection;
                // The list is rebuilt from scratch, so entries from an earlier run do not pile up.
                // Its order becomes the order in which fields are written for each row and read
                // back.
                inputColumnData.Clear();

                // Every column can add up to four kinds of field: its source column, the columns
                // its source expression uses, the columns its prioritization expression uses, and
                // its own name when that is an input column.
                foreach (Column col in Columns) {
                    if (col.SurvivorshipSource == Survivorship.eOutputSource.Column) {
                        // Duplicates are checked without regard to case, so SourceColumn values
                        // "City" and "city" add one entry.
                        if (inputColumnData.Find(i => { return String.Compare(i.FieldName, col.SourceColumn, true) == 0; }) == null)
                            inputColumnData.Add(new InputData(col.SourceColumn));
                    }

                    if (col.SurvivorshipSource == Survivorship.eOutputSource.Expression) {
                        AddExpressionColumns(inputColumnData, col.SourceExpression, virtualCols, variableDispenser);
                    }


                    if (col.Prioritization == ePrioritization.Expression) {
                        AddExpressionColumns(inputColumnData, col.PrioritizationExpression, virtualCols, variableDispenser);
                    }

                    // Adds the output column's own name only when a virtual input column has that
                    // name, which lets ProcessOutput's pass-through branch find it by name.
                    AddSourceField(inputColumnData, col.Name, virtualCols);
                }

                foreach (InputData field in inputColumnData) {
                    // Resolves each field's buffer position once here, so ProcessInput can read by
                    // index for each row.
                    field.InputPosition = DetermineInputFieldPosition(field.FieldName, metaData_, inputPin_, bufferManager_);
                }

                foreach (Column col in Columns) {
                    // Positions are looked up on the first output pin only, and ProcessOutput
                    // reuses them for whichever pin a row goes to.
                    col.OutputPosition = DetermineOutputFieldPosition(col.Name, metaData_, outputPins_[0]);
                }

                // Runs after the columns are known and before any survivorship work, because
                // StackGroupConsolidation is given each column's StackPosition.
                CalculateStackPositions();

                return true;
            }

            public long ProcessInput(IDTSComponentMetaData100 metaData_, int inputId_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer inBuffer_) {
                // The stream is at the end while rows are being appended, so this offset marks
                // where the row's first field begins. The caller keeps it on the dupe record for
                // seeking back later.
                long offset = StorageFile.Position;

                // Writes one value per entry in inputColumnData order. FillInputData and the
                // pass-through branch read them back in the same order, so the list must not
                // change between calls.
                foreach (InputData field in inputColumnData) {
                    PassThroughColumn col = new PassThroughColumn(inBuffer_, field.InputPosition);
                    col.Write(StorageWriter);
                }
                return offset;
            }

            public bool ProcessOutput(List<MatchUPObject.DupeRecord> dupeBuffer_) {
                bool firstSurvivorRecord = true;
                for (int i = 0; i < dupeBuffer_.Count; i ++) {
				    // Only Source records become output rows. Other record types in the group can
				    // still feed survivorship.
				    if (dupeBuffer_[i].RecordType == MatchUPObject.eRecordType.Source) {
                        // The result code is mapped by the filter to an output index, and
                        // OutputPins turns that index into a buffer pin.
                        int output = Parent.Filter.FilterOutput(Parent.MatchUP.CalculateResultCode(dupeBuffer_[i]));

					    int pin = Parent.OutputPins[output];
					    // A negative pin means this result has no output, so the record is dropped
					    // without adding a row.
					    if (pin >= 0) {
                            Parent.OutputBuffers[pin].AddRow();

						    // The first emitted Source record of the group gets consolidated
						    // values. With SurvivorshipToAll set, every later Source record gets
						    // them too; otherwise later rows take their own stored values.
						    if (firstSurvivorRecord && UseSurvivorship) {
                                ProcessSurvivorRecord(dupeBuffer_, i, pin);
                                firstSurvivorRecord = false;

                            } else if (SurvivorshipToAll && UseSurvivorship) {
                                ProcessSurvivorRecord(dupeBuffer_, i, pin);

                            } else {
						        PassThroughColumn col = new PassThroughColumn();
						        // Seeks to this record's stored row, then reads every field in
						        // order. The reads must not be skipped even for fields that are
						        // not copied, or later fields would come from the wrong bytes.
						        StorageFile.Position = dupeBuffer_[i].Offset;

						        foreach (InputData field in inputColumnData) {
							        col.Read(StorageReader);

							        // Only stored fields whose name matches a configured column,
							        // ignoring case, are copied to that column's output position.
							        Column colInfo = Columns.Find(r => { return String.Compare(r.Name, field.FieldName, true) == 0; });
							        if (colInfo != null) {
								        //pass through data to output buffer
								        PassThroughField(col, Parent.OutputBuffers[pin], colInfo.OutputPosition);
							        }
						        }
					        }

					        // Runs for every emitted row, whichever branch filled the columns, and
					        // passes the result code again.
					        Parent.MatchUP.ProcessOutput(pin, Parent.OutputBuffers[pin], dupeBuffer_[i], Parent.MatchUP.CalculateResultCode(dupeBuffer_[i]));
                        }
				    }
			    }
                // Returns true in every case; rows with no pin are dropped silently.
                return true;
            }

            /// <summary>
            /// Builds a working record for every member of the group, then produces one value per
            /// configured column and writes it to the row just added on outputPin_. Here
            /// firstRecord_ is the dupeBuffer_ index of the row being written, and the
            /// consolidation methods use it as a position in the sorted list.
            /// </summary>
            private void ProcessSurvivorRecord(List<MatchUPObject.DupeRecord> dupeBuffer_, int firstRecord_, int outputPin_) {
                

                List<SurvivorRecord> survivorRecs = new List<SurvivorRecord>();
                for (int i = 0; i < dupeBuffer_.Count; i ++) {
                    // Every dupe record is included, not only Source ones. The index i is kept so
                    // that diagnostics and status flags can still reach the right dupeBuffer_
                    // entry after sorting.
                    survivorRecs.Add(new SurvivorRecord(dupeBuffer_[i].RecordType, dupeBuffer_[i].Offset, i));
                }
                
                for (int i = 0; i < Columns.Count; i ++) {
                    FillSurvivorColumn(survivorRecs, Columns[i]);
                    // Sorting follows the fill, which sets each record's prioritization fields and
                    // values for this column. The order can therefore differ from one column to
                    // the next.
                    survivorRecs.Sort();

                    // If a consolidation type has no case below, the value stays null,
                    // ConvertToOutputDataType returns null, and null is written.
                    object column = null;
                    switch (Columns[i].Consolidation) {
                        case eConsolidation.Copy:
                            column = CopyConsolidation(Columns[i].Name, firstRecord_, survivorRecs, dupeBuffer_);
                            break;
                        case eConsolidation.FirstData:
                            column = FirstDataConsolidation(Columns[i].Name, firstRecord_, survivorRecs, dupeBuffer_);
                            break;
                        case eConsolidation.Join:
                            column = JoinConsolidation(Columns[i].Name, firstRecord_, survivorRecs, dupeBuffer_);
                            break;
                        case eConsolidation.JoinWithSpaces:
                            column = JoinWithSpacesConsolidation(Columns[i].Name, firstRecord_, survivorRecs, dupeBuffer_);
                            break;
                        case eConsolidation.Add:
                            column = AddConsolidation(Columns[i].Name, firstRecord_, survivorRecs, dupeBuffer_);
                            break;
                        case eConsolidation.Average:
                            column = AverageConsolidation(Columns[i].Name, firstRecord_, survivorRecs, dupeBuffer_);
                            // AverageConsolidation returns a double. For integer columns the
                            // fraction is dropped first, because the output conversion parses the
                            // text: 3.5 becomes 3, whose text "3" parses as an integer, while
                            // "3.5" would fail and give null. Math.Floor rounds down, so -3.5
                            // becomes -4.
                            if (column.GetType() == typeof(Double)) {
                                DtsWrap.DataType dataType = Columns[i].DataType;
                                if (dataType == DtsWrap.DataType.DT_I1 || dataType == DtsWrap.DataType.DT_I2 || dataType == DtsWrap.DataType.DT_I4 || dataType == DtsWrap.DataType.DT_I8
                                        || dataType == DtsWrap.DataType.DT_UI1 || dataType == DtsWrap.DataType.DT_UI2 || dataType == DtsWrap.DataType.DT_UI4 || dataType == DtsWrap.DataType.DT_UI8)
                                    column = Math.Floor((Double)column);
                            }

                            break;
                        case eConsolidation.Frequent:
                            column = FrequentConsolidation(Columns[i].Name, firstRecord_, survivorRecs, dupeBuffer_);
                            break;
                        case eConsolidation.StackGroupA:
                        case eConsolidation.StackGroupB:
                        case eConsolidation.StackGroupC:
                        case eConsolidation.StackGroupD:
                        case eConsolidation.StackGroupE:
                        case eConsolidation.StackGroupF:
                        case eConsolidation.StackGroupG:
                        case eConsolidation.StackGroupH:
                            // All eight stack groups share one method; the column's StackPosition,
                            // set by CalculateStackPositions, tells it which slot to take.
                            column = StackGroupConsolidation(Columns[i].Name, firstRecord_, survivorRecs, Columns[i].StackPosition, dupeBuffer_);
                            break;
                    }
                    // Converts the consolidated value to the column's declared type and writes it
                    // at the column's output position.
                    PassThroughField(new PassThroughColumn(ConvertToOutputDataType(column, Columns[i].DataType), Columns[i].DataType), Parent.OutputBuffers[outputPin_], Columns[i].OutputPosition);
                }
            }

            /// <summary>
            /// Loads, for every group member, the value and prioritization data that one column
            /// needs. Members with a negative Offset have no stored row and get nulls. Because
            /// FillInputData overwrites the shared inputColumnData, each record's expressions are
            /// evaluated right after its own row is read.
            /// </summary>
            void FillSurvivorColumn(List<SurvivorRecord> survivorRecs_, Column col_) {
                for (int i = 0; i < survivorRecs_.Count; i ++) {
                    if (survivorRecs_[i].Offset >= 0) {
                        FillInputData(survivorRecs_[i].Offset, inputColumnData);

                        survivorRecs_[i].Prioritization = col_.Prioritization;
                        survivorRecs_[i].PrioritizationOrder = col_.PrioritizationOrder;
                        // The prioritization value is computed only for expression prioritization;
                        // other modes leave whatever value the record already holds.
                        if (col_.Prioritization == ePrioritization.Expression) {
                            survivorRecs_[i].PrioritizationValue = EvaluateExpression(col_.PrioritizationExpression, inputColumnData);
                        }
                        
                        // Any source other than Column is evaluated as an expression. If the
                        // source column is not found, ColumnValue is left as it was.
                        if (col_.SurvivorshipSource == eOutputSource.Column) {
                            InputData field = inputColumnData.Find(r => { return String.Compare(r.FieldName, col_.SourceColumn, true) == 0; });
                            if (field != null)
                                survivorRecs_[i].ColumnValue = field.Data;
                        } else {
                            survivorRecs_[i].ColumnValue = EvaluateExpression(col_.SourceExpression, inputColumnData);
                        }
                    } else {
                        survivorRecs_[i].Prioritization = col_.Prioritization;
                        survivorRecs_[i].PrioritizationOrder = col_.PrioritizationOrder;
                        survivorRecs_[i].PrioritizationValue = null;
                        survivorRecs_[i].ColumnValue = null;
                    }
                }
            }

            /// <summary>
            /// Seeks to a stored row and reads one value per field, in the order ProcessInput wrote
            /// them. It overwrites the Data and DataType of every entry in inputColumns_.
            /// </summary>
            void FillInputData(long offset_, List<InputData> inputColumns_) {
                PassThroughColumn col = new PassThroughColumn();
                StorageFile.Position = offset_;

                foreach (InputData field in inputColumns_) {
                    col.Read(StorageReader);
                    field.Data = col.Value;
                    field.DataType = col.DataType;
                }
            }

            /// <summary>
            /// Passes the evaluator only the columns it reports using, with narrow integers widened
            /// first, and then evaluates with those values.
            /// </summary>
            object EvaluateExpression(MatchUPEvaluator evaluator_, List<InputData> inputColumns_) {
                foreach (InputData col in inputColumns_) {
                    if (evaluator_.UsesColumn(col.FieldName)) {
                        evaluator_.SetColumnValue(col.FieldName, ConvertIntTypes(col.Data), col.DataType);
                    }
                }

                return evaluator_.Evaluate();
            }

            /// <summary>
            /// Widens signed 8, 16 and 32-bit integers to long and unsigned ones to ulong. For
            /// example, (short)5 becomes 5L and (byte)7 becomes 7UL. The consolidations test only
            /// for Int64 and UInt64, so without this step narrow integers would not be summed or
            /// averaged. Null and all other types pass through unchanged.
            /// </summary>
            object ConvertIntTypes(object data) {
                if (data != null) {
                    if (data.GetType() == typeof(sbyte))
                        return (long)(sbyte)data;
                    if (data.GetType() == typeof(short))
                        return (long)(short)data;
                    if (data.GetType() == typeof(int))
                        return (long)(int)data;
                    if (data.GetType() == typeof(byte))
                        return (ulong)(byte)data;
                    if (data.GetType() == typeof(ushort))
                        return (ulong)(ushort)data;
                    if (data.GetType() == typeof(uint))
                        return (ulong)(uint)data;
                }
                return data;
            }

            /// <summary>
            /// Converts by formatting the value as text and parsing it back with the TryParse of
            /// the target type, which uses the current culture. When parsing fails the result is
            /// null rather than an exception. For example, a double 42.0 prints "42", which parses
            /// as DT_I4 42, and bool.TryParse accepts only "True" or "False" in any letter case, so
            /// an input of 1 gives null.
            /// </summary>
            object ConvertToOutputDataType(object data, DtsWrap.DataType dataType) {
                if (data == null) {
                    return data;
                }

                switch(dataType) {
                    case DtsWrap.DataType.DT_BOOL:
 {
                        bool result;
                        if (bool.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }
                    case DtsWrap.DataType.DT_NUMERIC:
                    case DtsWrap.DataType.DT_DECIMAL:
                    case DtsWrap.DataType.DT_CY:
 {
                        decimal result;
                        if (decimal.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }
                    case DtsWrap.DataType.DT_DBDATE:
                    case DtsWrap.DataType.DT_DBTIME:
                    case DtsWrap.DataType.DT_DBTIME2:
                    case DtsWrap.DataType.DT_DBTIMESTAMP:
                    case DtsWrap.DataType.DT_DBTIMESTAMP2:
                    case DtsWrap.DataType.DT_DBTIMESTAMPOFFSET:
                    case DtsWrap.DataType.DT_DATE:
                    case DtsWrap.DataType.DT_FILETIME:
 {
                        DateTime result;
                        if (DateTime.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }
                    case DtsWrap.DataType.DT_I1:
 {
                        sbyte result;
                        if (sbyte.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }
                    case DtsWrap.DataType.DT_I2:
 {
                        short result;
                        if (short.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }
                    case DtsWrap.DataType.DT_I4:
 {
                        int result;
                        if (int.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }
                    case DtsWrap.DataType.DT_I8:
 {
                        long result;
                        if (long.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }
                    // Any value can be written to a string column, using its ToString text.
                    case DtsWrap.DataType.DT_STR:
                    case DtsWrap.DataType.DT_WSTR:
                    case DtsWrap.DataType.DT_TEXT:
                    case DtsWrap.DataType.DT_NTEXT:
                        return data.ToString();
                    case DtsWrap.DataType.DT_R4:
 {
                        float result;
                        if (float.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    } 
                    case DtsWrap.DataType.DT_R8:
 {
                        double result;
                        if (double.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }    
                    case DtsWrap.DataType.DT_UI1:
 {
                        byte result;
                        if (byte.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    } 
                    case DtsWrap.DataType.DT_UI2:
 {
                        ushort result;
                        if (ushort.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    } 
                    case DtsWrap.DataType.DT_UI4:
 {
                        uint result;
                        if (uint.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    } 
                    case DtsWrap.DataType.DT_UI8:
 {
                        ulong result;
                        if (ulong.TryParse(data.ToString(), out result))
                            return result;
                        return null;
                    }
                }
                
                // Types without a case here, such as binary or GUID columns, always convert to
                // null.
                return null;
            }

            /// <summary>
            /// Closing the stream ends both the reader and the writer. Deletion is optional, and a
            /// failed delete is ignored, so PostExecute still returns true.
            /// </summary>
            public bool PostExecute(IDTSComponentMetaData100 metaData_) {
                StorageFile.Close();
                if (DeletePassThroughFile) {
                    try {
                        System.IO.File.Delete(StorageFileName);
                    } catch {
                    }
                }

                return true;
            }

            /// <summary>
            /// Registers the available input columns and variables with the evaluator, parses the
            /// expression and trims the lists to what it uses. Then it adds each referenced column
            /// to inputColumns_. The name check here is case-sensitive, unlike the one in
            /// PreExecute.
            /// </summary>
            void AddExpressionColumns(List<InputData> inputColumns_, MatchUPEvaluator expression_, IDTSVirtualInputColumnCollection100 virtualColumns_, DtsWrap.IDTSVariableDispenser100 varDisp_) {
                expression_.AddColumns(virtualColumns_);
                expression_.AddVariables(varDisp_);
                expression_.ParseExpression(expression_.Expression);
                expression_.OptimizeColumnAndVariableLists();
                foreach (var expCol in expression_.ColumnValues) { 
                    //do we already have this field - no dupe entries
                    if (inputColumns_.Find(i => { return String.Compare(i.FieldName, expCol.Name) == 0; }) == null) {
                        inputColumns_.Add(new InputData(expCol.Name));
                    }
                }
            }

            /// <summary>
            /// Adds a field only when fieldName_ matches a virtual input column, ignoring case, and
            /// stores the input column's own spelling. A name with no matching input column adds
            /// nothing.
            /// </summary>
            void AddSourceField(List<InputData> inputData_, string fieldName_, IDTSVirtualInputColumnCollection100 virtualColumns_) {
                foreach (IDTSVirtualInputColumn100 col in virtualColumns_) {
                    if (String.Compare(col.Name, fieldName_, true) == 0) {
                        if (inputData_.Find(i => { return String.Compare(i.FieldName, fieldName_) == 0; }) == null) {
                            inputData_.Add(new InputData(col.Name));
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Builds a comma-separated list. Adding "Name" to "" gives "Name", and then adding
            /// "City" gives "Name,City".
            /// </summary>
            void AddDiagnosticField(ref string diagString_, string columnName_) {
                diagString_ += (diagString_ != "" ? "," : "") + columnName_;
            }

            /// <summary>
            /// Takes the value at position firstRecord_ in the sorted list, whether or not it is
            /// null, and notes the column on that record's diagnostic.
            /// </summary>
            object CopyConsolidation(string columnName_, int firstRecord_, List<SurvivorRecord> survivorRecs_, List<MatchUPObject.DupeRecord> dupeBuffer_) {
                AddDiagnosticField(ref dupeBuffer_[survivorRecs_[firstRecord_].GRPosition].OutputDiagnostic, columnName_);

                return survivorRecs_[firstRecord_].ColumnValue;
            }

            object FirstDataConsolidation(string columnName_, int firstRecord_, List<SurvivorRecord> survivorRecs_, List<MatchUPObject.DupeRecord> dupeBuffer_) {
                // With SurvivorshipToAll and more than one record, the scan starts at the top of
                // the sorted list instead of at firstRecord_. The same rule appears in each
                // scanning consolidation below.
                if (survivorRecs_.Count > 1 && SurvivorshipToAll)
                    firstRecord_ = 0;

                // Returns the first value in priority order that is not null and whose text is not
                // empty or whitespace. Only that record is noted in the diagnostics and marked
                // SurvivorContributor. If no record qualifies, the result is null.
                for (int i = firstRecord_; i < survivorRecs_.Count; i ++) {
                    if (survivorRecs_[i].ColumnValue != null) {
                        if (survivorRecs_[i].ColumnValue.GetType() == typeof(Int64) && (Int64)survivorRecs_[i].ColumnValue != 0 
                                || survivorRecs_[i].ColumnValue.GetType() == typeof(UInt64) && (UInt64)survivorRecs_[i].ColumnValue != 0
                                || survivorRecs_[i].ColumnValue.GetType() == typeof(Double) && (Double)survivorRecs_[i].ColumnValue != 0
                                || survivorRecs_[i].ColumnValue.GetType() == typeof(Decimal) && (Decimal)survivorRecs_[i].ColumnValue != 0
                                || survivorRecs_[i].ColumnValue.ToString().Trim() != "") {


                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            dupeBuffer_[survivorRecs_[i].GRPosition].Status |= MatchUPObject.DupeRecord.eStatus.SurvivorContributor;
                            return survivorRecs_[i].ColumnValue;
                        }
                    }
                }

                return null;
            }

            /// <summary>
            /// Joins the text of every non-null value in sorted order with no separator, so "AB"
            /// and "C" give "ABC". Each contributor is noted in the diagnostics, and with no values
            /// the result is "" rather than null.
            /// </summary>
            object JoinConsolidation(string columnName_, int firstRecord_, List<SurvivorRecord> survivorRecs_, List<MatchUPObject.DupeRecord> dupeBuffer_) {
                String val = "";
                if (survivorRecs_.Count > 1 && SurvivorshipToAll)
                    firstRecord_ = 0;

                for (int i = firstRecord_; i < survivorRecs_.Count; i++) {
                    if (survivorRecs_[i].ColumnValue != null) {
                        AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                        val += survivorRecs_[i].ColumnValue.ToString();
                    }
                }

                return val;
            }

            /// <summary>
            /// Puts a single space between values, so "A" and "B" give "A B". No space is added
            /// while the joined text is still empty, so a leading empty value adds no extra space.
            /// </summary>
            object JoinWithSpacesConsolidation(string columnName_, int firstRecord_, List<SurvivorRecord> survivorRecs_, List<MatchUPObject.DupeRecord> dupeBuffer_) {
                String val = "";
                if (survivorRecs_.Count > 1 && SurvivorshipToAll)
                    firstRecord_ = 0;

                for (int i = firstRecord_; i < survivorRecs_.Count; i++) {
                    if (survivorRecs_[i].ColumnValue != null) {
                        AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                        val += (val != "" ? " " : "") + survivorRecs_[i].ColumnValue.ToString();
                    }
                }

                return val;
            }

            /// <summary>
            /// Sums the numeric values as a double and returns 0.0 when none qualify. For example,
            /// int 2 and double 3.5 give 5.5. Decimals are converted to double before adding, and
            /// only records that add a nonzero amount are noted in the diagnostics.
            /// </summary>
            object AddConsolidation(string columnName_, int firstRecord_, List<SurvivorRecord> survivorRecs_, List<MatchUPObject.DupeRecord> dupeBuffer_) {
                double add = 0;
                if (survivorRecs_.Count > 1 && SurvivorshipToAll)
                    firstRecord_ = 0;

                for (int i = firstRecord_; i < survivorRecs_.Count; i++) {
                    if (survivorRecs_[i].ColumnValue != null) {
                        // Narrow integer types are widened first, then only Int64, UInt64, Double
                        // and Decimal values are added, and zero values are skipped. Other types,
                        // such as strings, are ignored here.
                        survivorRecs_[i].ColumnValue = ConvertIntTypes(survivorRecs_[i].ColumnValue);
                        if (survivorRecs_[i].ColumnValue.GetType() == typeof(Int64) && (Int64)survivorRecs_[i].ColumnValue != 0) {
                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            add += (Int64)survivorRecs_[i].ColumnValue;
                        } else if (survivorRecs_[i].ColumnValue.GetType() == typeof(UInt64) && (UInt64)survivorRecs_[i].ColumnValue != 0) {
                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            add += (UInt64)survivorRecs_[i].ColumnValue;
                        } else if (survivorRecs_[i].ColumnValue.GetType() == typeof(Double) && (Double)survivorRecs_[i].ColumnValue != 0) {
                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            add += (Double)survivorRecs_[i].ColumnValue;
                        } else if (survivorRecs_[i].ColumnValue.GetType() == typeof(Decimal) && (Decimal)survivorRecs_[i].ColumnValue != 0) {
                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            add += (Double)(Decimal)survivorRecs_[i].ColumnValue;
                        }
                    }
                }

                return add;
            }

            /// <summary>
            /// Sums like AddConsolidation but divides by the count of every record in the group,
            /// including nulls, zeros, non-numeric values and records before the start index. For
            /// example, values 10, null and 20 give 30 / 3 = 10.
            /// </summary>
            object AverageConsolidation(string columnName_, int firstRecord_, List<SurvivorRecord> survivorRecs_, List<MatchUPObject.DupeRecord> dupeBuffer_) {
                double add = 0;
                if (survivorRecs_.Count > 1 && SurvivorshipToAll)
                    firstRecord_ = 0;

                for (int i = firstRecord_; i < survivorRecs_.Count; i++) {
                    if (survivorRecs_[i].ColumnValue != null) {
                        object val = ConvertIntTypes(survivorRecs_[i].ColumnValue);
                        if (val.GetType() == typeof(Int64) && (Int64)val != 0) {
                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            add += (Int64)val;
                        } else if (val.GetType() == typeof(UInt64) && (UInt64)val != 0) {
                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            add += (UInt64)val;
                        } else if (val.GetType() == typeof(Double) && (Double)val != 0) {
                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            add += (Double)val;
                        } else if (val.GetType() == typeof(Decimal) && (Decimal)val != 0) {
                            AddDiagnosticField(ref dupeBuffer_[survivorRecs_[i].GRPosition].OutputDiagnostic, columnName_);
                            add += (Double)(Decimal)val;
                        }
                    }
                }
                // The list always holds at least the record being written, so the count is never
                // zero here.
                return add / survivorRecs_.Count;
            }
        }
    }
}
