/*
 * Holds the output-filter and survivorship settings of the component, and uses them at run time to
 * pick an output pin for each record. Filtering builds one evaluator per output slot in
 * PreExecute. FilterOutput and FilterLookupOutput then set the shared Settings.ResultCodes flags
 * from a record's result-code string and test those evaluators, so PreExecute must run first.
 * Validate checks the filter expressions and where they sit in the slot order. Survivorship keeps
 * a per-column list of consolidation and prioritization settings and keeps stack groups
 * consistent. It reads and writes that list to component metadata, to XML and to an OLE DB table.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace ZensaNo {
    public partial class MatchUPData {

        public partial class Filtering : QuadeVik.MDSSISDataStore {
            /// <summary>
            /// Both PreBuiltFilter and CustomFilter are handled the same way in this class: the
            /// slot's text in CustomFilters is compiled into an evaluator. A NoFilter slot gets no
            /// evaluator and so accepts every record.
            /// </summary>
            public enum eFilterTypes {
                NoFilter = 0,
                PreBuiltFilter = 1,
                CustomFilter = 2,
            }

            /// <summary>
            /// Must run before any FilterOutput or FilterLookupOutput call, because those methods
            /// read Settings and Evaluators. Evaluators, FilterTypes and CustomFilters are indexed
            /// together, so they must have the same length. Each slot is reset to null first, so a
            /// slot changed to NoFilter does not keep an evaluator from an earlier run.
            /// </summary>
            public bool PreExecute(MatchUPSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_) {
                Settings = settings_;
                for (int i = 0; i != Evaluators.Length; ++i) {
                    Evaluators[i] = null;
                    if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter) {
                        // The evaluator is built over Settings.ResultCodes, the same array whose
                        // Value flags FilterOutput overwrites for each record.
                        Evaluators[i] = new QuadeVik.MDBinaryEvaluator(CustomFilters[i], Settings.ResultCodes);
                    }
                }
                return true;
            }
            /// <summary>
            /// Returns the index of the first output slot that accepts the record, so slot order
            /// sets priority. For example, with slots [Custom, NoFilter, Custom, lookup], a record
            /// that fails slot 0's expression goes to slot 1, because a null evaluator accepts
            /// everything, and slot 2 is never reached.
            /// </summary>
            public int FilterOutput(string resultCode_) {
                // Each flag is set by a substring test. A code "XX01" is true for the input
                // "XX01,YY02" and false for "YY02".
                for (int i = 0; i != Settings.ResultCodes.Length; ++i) {
                    Settings.ResultCodes[i].Value = resultCode_.Contains(Settings.ResultCodes[i].Code);
                }
                // The last slot holds the lookup filter. It is left out here and only tested
                // through FilterLookupOutput.
                for (int i = 0; i != Evaluators.Length - 1; ++i) {
                    // An evaluator that throws counts as not matching, and the search moves on to
                    // the next slot.
                    try {
                        if (Evaluators[i] == null || Evaluators[i].Evaluate(Settings.ResultCodes)) {
                            return i;
                        }
                    }
                    catch {
                    }
                }
                // When no slot accepts the record, the result is 0, the same index as the first
                // slot.
                return 0;
            }
            /// <summary>
            /// Tests a single slot, usually the lookup filter, against the record's result codes.
            /// Unlike FilterOutput, an exception from Evaluate is not caught and reaches the
            /// caller.
            /// </summary>
            public bool FilterLookupOutput(string resultCode_, int evalNum) {
                for (int i = 0; i != Settings.ResultCodes.Length; ++i) {
                    Settings.ResultCodes[i].Value = resultCode_.Contains(Settings.ResultCodes[i].Code);
                }
                // A NoFilter slot has a null evaluator and accepts the record.
                if (Evaluators[evalNum] == null || Evaluators[evalNum].Evaluate(Settings.ResultCodes)) {
                    return true;
                }
                return false;
            }
            public bool PostExecute(IDTSComponentMetaData100 componentMetaData_) {
                return true;
            }

            /// <summary>
            /// Checks three things: that every filter expression compiles and evaluates, that no
            /// filter comes after a NoFilter slot, and that at least one output slot is NoFilter.
            /// The lookup slot is only part of the first check.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, MatchUPSettings settings_) {
                // Stays null unless a problem is appended.
                ErrorInfo[] ret = null;
                int i;
                for (i = 0; i != FilterTypes.Length; ++i) {
                    try {
                        if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter) {
                            // A fresh evaluator is built from settings_ rather than reusing
                            // Evaluators. It is evaluated against whatever Value flags the result
                            // codes currently hold, only so that errors surface as exceptions. The
                            // result itself is discarded.
                            QuadeVik.MDBinaryEvaluator evaluator = new QuadeVik.MDBinaryEvaluator(CustomFilters[i], settings_.ResultCodes);
                            evaluator.Evaluate(settings_.ResultCodes);
                        }
                    }
                    catch (Exception e_) {
                        // Control names are 1-based. For example, slot 0 reports against
                        // edSourceCustom1; the last slot is the lookup filter's edLookUpCustom.
                        ret = AppendErrorInfo(ret, new QuadeVik.MDSSISDataStore.ErrorInfo(eErrorType.Error, "Output Filter", i < FilterTypes.Length - 1 ? string.Format("edSourceCustom{0}", i + 1) : "edLookUpCustom", string.Format("Expression \"{0}\" has an error: {1}", CustomFilters[i], e_.Message), "Invalid Expression"));
                    }
                }
                // A filter after a NoFilter slot is unreachable, because FilterOutput stops at the
                // first NoFilter slot.
                for (i = 0; i != FilterTypes.Length - 1; ++i) {
                    if (FilterTypes[i] == eFilterTypes.NoFilter) {
                        // One error is added for each NoFilter/filtered pair. For example,
                        // [NoFilter, NoFilter, Custom, lookup] yields two errors: slot 0 against
                        // slot 2 and slot 1 against slot 2.
                        for (int j = i + 1; j != FilterTypes.Length - 1; ++j) {
                            if (FilterTypes[j] != eFilterTypes.NoFilter) {
                                ret = AppendErrorInfo(ret, new QuadeVik.MDSSISDataStore.ErrorInfo(eErrorType.Error, "Output Filter", string.Format("cbSourcePreBuilt{0}", i + 1), string.Format("You have specified to use no filter for the {0} output pin, but then specified to use a filter on a later output pin. Filters are evaluated in order, the later filter will never be evaluated.", Cardinal(i + 1)), "Invalid Filter Placement"));
                            }
                        }
                    }
                }
                // Is true when some output slot, excluding the lookup slot, is NoFilter. That slot
                // catches every record the earlier filters reject.
                bool filter = false;
                for (int i_ = 0; i_ != FilterTypes.Length - 1; ++i_) {
                    filter |= FilterTypes[i_] == eFilterTypes.NoFilter;
                }
                if (!filter) {
                    // The format string has no placeholder, so the control name is always
                    // cbSourcePreBuilt1.
                    ret = AppendErrorInfo(ret, new ErrorInfo(eErrorType.Warning, "Output Filter", string.Format("cbSourcePreBuilt1", 1), "You haven't specified '(No Filter)' for any of your output pins. Records that do not satisfy any of the specified filters will not be output (this may be your intention).", "Invalid Filter Placement"));
                }
                return ret;
            }
        };

        public partial class Survivorship : QuadeVik.MDSSISDataStore {
            /// <summary>
            /// LoadFromMetaData reads this flag. When it is false, Columns is rebuilt as a simple
            /// pass-through of the input columns.
            /// </summary>
            public bool UseSurvivorship;

            /// <summary>
            /// Order matters. The first column of a stack group supplies the settings for the rest
            /// of that group, and StackPosition is counted in list order.
            /// </summary>
            public List<Column> Columns = new List<Column>();

            private List<InputData> inputColumnData = new List<InputData>();

            /// <summary>
            /// Only its Version is read, in LoadFromMetaData, to decide whether older pass-through
            /// settings must be migrated.
            /// </summary>
            private MatchUPData Parent;

            private bool DeletePassThroughFile;
            private string StorageFileName;
            private FileStream StorageFile;
            private BinaryWriter StorageWriter;
            private BinaryReader StorageReader;
            private bool SurvivorshipToAll = false;

            private IDTSVariableDispenser100 variableDispenser = null;

            public Survivorship(MatchUPData parent_) {
                Parent = parent_;
            }

            /// <summary>
            /// Indexes ConsolidationNames by the enum's numeric value, so that array must list
            /// names in the same order as eConsolidation.
            /// </summary>
            public static string ConsolidationName(eConsolidation value_) {
                return ConsolidationNames[(int)value_];
            }
            /// <summary>
            /// Matches case-insensitively and returns the position as the enum value. An
            /// unrecognised name falls back to FirstData instead of failing.
            /// </summary>
            public static eConsolidation ParseConsolidationName(string value_) {
                for (int i = 0; i != ConsolidationNames.Length; ++i) {
                    if (string.Compare(value_, ConsolidationNames[i], true) == 0) {
                        return (eConsolidation)i;
                    }
                }
                return eConsolidation.FirstData;
            }

            /// <summary>
            /// For each stack group A to H, the first column in that group becomes the leader. Its
            /// source and prioritization settings are copied onto every later column in the same
            /// group. For example, with [X(StackGroupA), Y(Copy), Z(StackGroupA)], Z takes X's
            /// settings and Y is untouched. The loop relies on StackGroupA through StackGroupH
            /// being consecutive enum values.
            /// </summary>
            public void UpdateStackExpressions() {
                for (eConsolidation cstack = eConsolidation.StackGroupA; cstack <= eConsolidation.StackGroupH; ++cstack) {
                    // -1 means the group has no column yet. The search stops at the first match.
                    int i = -1;
                    for (int j = 0; i == -1 && j != Columns.Count; ++j) {
                        if (Columns[j].Consolidation == cstack) {
                            i = j;
                        }
                    }
                    if (i >= 0) {
                        for (int j = i + 1; j < Columns.Count; ++j) {
                            if (Columns[j].Consolidation == cstack) {
                                Columns[j].SurvivorshipSource = Columns[i].SurvivorshipSource;
                                Columns[j].SourceColumn = Columns[i].SourceColumn;
                                // Only the Expression strings are copied into each column's own
                                // evaluator objects, so the Name properties are left unchanged.
                                Columns[j].SourceExpression.Expression = Columns[i].SourceExpression.Expression;
                                Columns[j].Prioritization = Columns[i].Prioritization;
                                Columns[j].PrioritizationExpression.Expression = Columns[i].PrioritizationExpression.Expression;
                                Columns[j].PrioritizationOrder = Columns[i].PrioritizationOrder;
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Gives each stacked column its zero-based position within its group, in Columns
            /// order. For example, groups [A, B, A, A] give positions 0, 0, 1, 2. Columns outside
            /// the stack groups keep their existing StackPosition.
            /// </summary>
            public void CalculateStackPositions() {
                // One counter for each of the eight groups StackGroupA through StackGroupH,
                // indexed by the offset from StackGroupA.
                int[] stackCount = new int[8];
                Populate<int>(stackCount, 0);
                for (int i = 0; i < Columns.Count; ++i) {
                    if (Columns[i].Consolidation >= eConsolidation.StackGroupA && Columns[i].Consolidation <= eConsolidation.StackGroupH) {
                        Columns[i].StackPosition = stackCount[Columns[i].Consolidation - eConsolidation.StackGroupA];
                        ++stackCount[Columns[i].Consolidation - eConsolidation.StackGroupA];
                    }
                }
            }

            /// <summary>
            /// Marks every current column for output. The metadata argument is not read.
            /// </summary>
            public void ConvertToComplexSurvivorship(IDTSComponentMetaData100 metaData_) {
                foreach (Column column_ in Columns) {
                    column_.Output = true;
                }
            }
            /// <summary>
            /// Replaces Columns with one Copy column for each virtual column of the first input,
            /// each sourced from the input column of the same name. Columns with no matching input
            /// are dropped. Apart from Output, earlier settings of matching columns are discarded.
            /// </summary>
            public void ConvertToSimplePassThrough(IDTSComponentMetaData100 metaData_) {
                // Add (and default) any new columns that may not match what we have.
                List<Column> newColumns = new List<Column>();
                foreach (IDTSVirtualInputColumn100 virtualColumn in metaData_.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection) {
                    // DT_STR, DT_TEXT and DT_NTEXT inputs are declared as DT_WSTR. Other types
                    // keep their input type.
                    Column newColumn_ = new Column() {
                        Output = false,
                        Name = virtualColumn.Name,
                        DataType = (virtualColumn.DataType == DataType.DT_STR || virtualColumn.DataType == DataType.DT_TEXT || virtualColumn.DataType == DataType.DT_NTEXT) ? DataType.DT_WSTR : virtualColumn.DataType,
                        Length = virtualColumn.Length,
                        Precision = virtualColumn.Precision,
                        Scale = virtualColumn.Scale,
                        CodePage = virtualColumn.CodePage,
                        Consolidation = eConsolidation.Copy,
                        SurvivorshipSource = eOutputSource.Column,
                        SourceColumn = virtualColumn.Name,
                        SourceExpression = new MatchUPEvaluator(),
                        Prioritization = ePrioritization.Default,
                        PrioritizationExpression = new MatchUPEvaluator(),
                        PrioritizationOrder = QuadeVik.MDExpressionBuilderForm.eOrder.Ascending
                    };
                    // The case-insensitive name match only decides whether the new column is
                    // output. LoadFromMetaData relies on this to keep columns it has just added
                    // marked for output.
                    Column matchColumn = Columns.Find(delegate(Column c) { return string.Compare(c.Name, virtualColumn.Name, true) == 0; });
                    if (matchColumn != null) {
                        newColumn_.Output = true;
                    }
                    newColumns.Add(newColumn_);
                }
                Columns = (List<Column>)newColumns;
            }

            /// <summary>
            /// Writes the survivorship settings onto the output columns of every listed pin.
            /// Missing columns are created, and columns whose type differs are retyped. Columns
            /// with Output false are skipped, and this method does not remove them from existing
            /// outputs.
            /// </summary>
            public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designTimeComponent_, int[] pins_) {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                SetCustomProperty(properties, "UseSurvivorship", UseSurvivorship.ToString());

                foreach (Column column_ in Columns) {
                    for (int i = 0; i < pins_.Length; ++i) {
                        // -1 marks a pin that is not in use.
                        if (pins_[i] != -1) {
                            IDTSOutput100 output = componentMetaData_.OutputCollection[pins_[i]];
                            IDTSOutputColumn100 outputColumn = null;

                            if (column_.Output) {
                                if (!OutputColumnExists(column_.Name, output, ref outputColumn)) {
                                    outputColumn = CreateNewOutputColumn(output, designTimeComponent_, output.OutputColumnCollection.Count, column_.Name, column_.DataType, column_.Length, column_.Precision, column_.Scale, column_.CodePage);
                                }
                                else if (outputColumn.DataType != column_.DataType || outputColumn.Length != column_.Length || outputColumn.Precision != column_.Precision || outputColumn.Scale != column_.Scale) {
                                    // The mismatch test ignores CodePage, and a retype always
                                    // passes 65001, the UTF-8 code page, through AdjustCodePage
                                    // rather than the column's own code page.
                                    outputColumn.SetDataTypeProperties(column_.DataType, AdjustLength(column_.DataType, column_.Length), AdjustPrecision(column_.DataType, column_.Precision), AdjustScale(column_.DataType, column_.Scale), AdjustCodePage(column_.DataType, 65001));
                                }
                                // The custom properties are rewritten on every save, for new and
                                // existing columns alike. LoadFromMetaData uses a non-empty
                                // Consolidation value to recognise these columns.
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "Consolidation", column_.Consolidation.ToString());
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "SurvivorshipSource", column_.SurvivorshipSource.ToString());
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "SourceColumn", column_.SourceColumn);
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "SourceExpressionName", column_.SourceExpression.Name);
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "SourceExpression", column_.SourceExpression.Expression);
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "Prioritization", column_.Prioritization.ToString());
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "PrioritizationExpressionName", column_.PrioritizationExpression.Name);
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "PrioritizationExpression", column_.PrioritizationExpression.Expression);
                                SetCustomProperty(outputColumn.CustomPropertyCollection, "PrioritizationOrder", column_.PrioritizationOrder.ToString());
                            }
                        }
                    }
                }
                return true;
            }
            /// <summary>
            /// Rebuilds Columns from the first output only, on the assumption that every pin
            /// carries the same settings. For old component versions it then migrates the input
            /// pass-through flags. If survivorship is off, it collapses the list to simple
            /// pass-through, and finally it renumbers the stack positions.
            /// </summary>
            public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_) {
                UseSurvivorship = GetBoolPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "UseSurvivorship", UseSurvivorship);

                Columns.Clear();
                foreach (IDTSOutputColumn100 outputColumn in componentMetaData_.OutputCollection[0].OutputColumnCollection) {
                    // Output columns without a Consolidation property were not written by
                    // SaveToMetaData and are ignored.
                    if (GetStringPropertyFromMetaData(outputColumn.CustomPropertyCollection, "Consolidation", "") != "") {
                        Columns.Add(new Column() {
                            Output = true,
                            Name = outputColumn.Name,
                            DataType = outputColumn.DataType,
                            Length = outputColumn.Length,
                            Precision = outputColumn.Precision,
                            Scale = outputColumn.Scale,
                            CodePage = outputColumn.CodePage,
                            Consolidation = (eConsolidation)GetEnumeratedPropertyFromMetaData(outputColumn.CustomPropertyCollection, "Consolidation", typeof(eConsolidation), 0),
                            SurvivorshipSource = (eOutputSource)GetEnumeratedPropertyFromMetaData(outputColumn.CustomPropertyCollection, "SurvivorshipSource", typeof(eOutputSource), 0),
                            SourceColumn = GetStringPropertyFromMetaData(outputColumn.CustomPropertyCollection, "SourceColumn", ""),
                            SourceExpression = new MatchUPEvaluator(),
                            Prioritization = (ePrioritization)GetEnumeratedPropertyFromMetaData(outputColumn.CustomPropertyCollection, "Prioritization", typeof(ePrioritization), 0),
                            PrioritizationExpression = new MatchUPEvaluator(),
                            PrioritizationOrder = (QuadeVik.MDExpressionBuilderForm.eOrder)GetEnumeratedPropertyFromMetaData(outputColumn.CustomPropertyCollection, "PrioritizationOrder", typeof(QuadeVik.MDExpressionBuilderForm.eOrder), 0)
                        });
                        // The evaluators are created empty in the initializer. Their Name and
                        // Expression are filled in here on the column that was just appended.
                        Columns[Columns.Count - 1].SourceExpression.Name = GetStringPropertyFromMetaData(outputColumn.CustomPropertyCollection, "SourceExpressionName", "");
                        Columns[Columns.Count - 1].SourceExpression.Expression = GetStringPropertyFromMetaData(outputColumn.CustomPropertyCollection, "SourceExpression", "");
                        Columns[Columns.Count - 1].PrioritizationExpression.Name = GetStringPropertyFromMetaData(outputColumn.CustomPropertyCollection, "PrioritizationExpressionName", "");
                        Columns[Columns.Count - 1].PrioritizationExpression.Expression = GetStringPropertyFromMetaData(outputColumn.CustomPropertyCollection, "PrioritizationExpression", "");
                    }
                }
                // Prior to version 2.2.0 we didn't have simple survivorship, this adds it in.
                if (Parent.Version == "" || string.Compare(Parent.Version, "2.2.0") < 0) {
                    // The input columns take over all pass through obligations, so automatically disable survivorship.
                    UseSurvivorship = false;

                    // Add in the pass through columns from all of the input columns.
                    foreach (IDTSInputColumn100 idtsInput in componentMetaData_.InputCollection[0].InputColumnCollection) {
                        // Only input columns whose SourcePassThrough property reads "TRUE",
                        // compared case-insensitively, are added.
                        if (IsCustomProperty(idtsInput.CustomPropertyCollection, "SourcePassThrough") && idtsInput.CustomPropertyCollection["SourcePassThrough"].Value.ToString().ToUpper() == "TRUE") {
                            Column newColumn_ = new Column() {
                                                    Output = true,
                                                    Name = idtsInput.Name,
                                                    DataType = (idtsInput.DataType == DataType.DT_STR || idtsInput.DataType == DataType.DT_TEXT || idtsInput.DataType == DataType.DT_NTEXT) ? DataType.DT_WSTR : idtsInput.DataType,
                                                    Length = idtsInput.Length,
                                                    Precision = idtsInput.Precision,
                                                    Scale = idtsInput.Scale,
                                                    CodePage = idtsInput.CodePage,
                                                    Consolidation = eConsolidation.Copy,
                                                    SurvivorshipSource = eOutputSource.Column,
                                                    SourceColumn = idtsInput.Name,
                                                    SourceExpression = new MatchUPEvaluator(),
                                                    Prioritization = ePrioritization.Default,
                                                    PrioritizationExpression = new MatchUPEvaluator(),
                                                    PrioritizationOrder = QuadeVik.MDExpressionBuilderForm.eOrder.Ascending
                                                };
                            Columns.Add(newColumn_);
                        }
                    }
                }
                // In the migration case UseSurvivorship is always false here.
                // ConvertToSimplePassThrough then replaces the columns just added, but their names
                // still mark the matching inputs for output.
                if (!UseSurvivorship) {
                    ConvertToSimplePassThrough(componentMetaData_);
                }
                // Runs last so that positions reflect the final column list.
                CalculateStackPositions();

                return true;
            }
            /// <summary>
            /// Reads from the whole document rather than from xmlSection_. GetElementsByTagName
            /// takes the first Survivorship element and the first Row_n element found anywhere.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_) {
                XmlElement dataStore = (XmlElement)(xmlDoc_.GetElementsByTagName("Survivorship")[0]);
                UseSurvivorship = GetBoolFromXml(dataStore, "UseSurvivorship", UseSurvivorship);

                Columns.Clear();
                // Rows must be numbered consecutively from Row_0. The first missing number ends
                // the list, so any rows after a gap are not read.
                for (int n = 0; ; ++n) {
                    string nodeName = string.Format("Row_{0}", n);
                    XmlElement section = (XmlElement)(xmlDoc_.GetElementsByTagName(nodeName)[0]);
                    if (section == null) {
                        break;
                    }
                    Column column_ = new Column();
                    column_.Output = GetBoolFromXml(section, "Output", column_.Output);
                    column_.Name = GetStringFromXml(section, "Name", "");
                    column_.DataType = (DataType)GetEnumerationFromXml(section, "DataType", typeof(DataType), (int)DataType.DT_WSTR);
                    column_.Length = GetIntFromXml(section, "Length", 0);
                    column_.Precision = GetIntFromXml(section, "Precision", 0);
                    column_.Scale = GetIntFromXml(section, "Scale", 0);
                    column_.CodePage = GetIntFromXml(section, "CodePage", 0);
                    column_.Consolidation = (eConsolidation)GetEnumerationFromXml(section, "Consolidation", typeof(eConsolidation), 0);
                    column_.SurvivorshipSource = (eOutputSource)GetEnumerationFromXml(section, "SurvivorshipSource", typeof(eOutputSource), 0);
                    column_.SourceColumn = GetStringFromXml(section, "SourceColumn", "");
                    column_.SourceExpression = new MatchUPEvaluator();
                    column_.SourceExpression.Name = GetStringFromXml(section, "SourceExpressionName", "");
                    column_.SourceExpression.Expression = GetStringFromXml(section, "SourceExpression", "");
                    column_.Prioritization = (ePrioritization)GetEnumerationFromXml(section, "Prioritization", typeof(ePrioritization), 0);
                    column_.PrioritizationOrder = (QuadeVik.MDExpressionBuilderForm.eOrder)GetEnumerationFromXml(section, "PrioritizationOrder", typeof(QuadeVik.MDExpressionBuilderForm.eOrder), 0);
                    column_.PrioritizationExpression = new MatchUPEvaluator();
                    column_.PrioritizationExpression.Name = GetStringFromXml(section, "PrioritizationExpressionName", "");
                    column_.PrioritizationExpression.Expression = GetStringFromXml(section, "PrioritizationExpression", "");
                    Columns.Add(column_);
                }
                // The base class loads its own settings after the columns are read.
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }
            /// <summary>
            /// Writes each column as a Row_n element directly under xmlSection_, beside the
            /// Survivorship element rather than inside it. Numbering starts at 0 with no gaps,
            /// which is what LoadFromXml's loop expects.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_) {
                XmlElement datastore = xmlDoc_.CreateElement("Survivorship");
                SetStringInXml(xmlDoc_, datastore, "UseSurvivorship", UseSurvivorship.ToString());
                for (int i = 0; i != Columns.Count; i++) {
                    Column column_ = Columns[i];
                    XmlElement section = xmlDoc_.CreateElement(string.Format("Row_{0}", i));
                    SetStringInXml(xmlDoc_, section, "Output", column_.Output.ToString());
                    SetStringInXml(xmlDoc_, section, "Name", column_.Name.ToString());
                    SetStringInXml(xmlDoc_, section, "DataType", column_.DataType.ToString());
                    SetStringInXml(xmlDoc_, section, "Length", column_.Length.ToString());
                    SetStringInXml(xmlDoc_, section, "Precision", column_.Precision.ToString());
                    SetStringInXml(xmlDoc_, section, "Scale", column_.Scale.ToString());
                    SetStringInXml(xmlDoc_, section, "CodePage", column_.CodePage.ToString());
                    SetStringInXml(xmlDoc_, section, "Consolidation", column_.Consolidation.ToString());
                    SetStringInXml(xmlDoc_, section, "SurvivorshipSource", column_.SurvivorshipSource.ToString());
                    SetStringInXml(xmlDoc_, section, "SourceColumn", column_.SourceColumn);
                    SetStringInXml(xmlDoc_, section, "SourceExpressionName", column_.SourceExpression.Name);
                    SetStringInXml(xmlDoc_, section, "SourceExpression", column_.SourceExpression.Expression);
                    SetStringInXml(xmlDoc_, section, "Prioritization", column_.Prioritization.ToString());
                    SetStringInXml(xmlDoc_, section, "PrioritizationExpressionName", column_.PrioritizationExpression.Name);
                    SetStringInXml(xmlDoc_, section, "PrioritizationExpression", column_.PrioritizationExpression.Expression);
                    SetStringInXml(xmlDoc_, section, "PrioritizationOrder", column_.PrioritizationOrder.ToString());
                    xmlSection_.AppendChild(section);
                }
                // The Survivorship element, holding only UseSurvivorship, is appended after the
                // rows.
                xmlSection_.AppendChild(datastore);
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// The "Survivorship" section works as an index. Key Survivorship_Row_n names the
            /// section that holds row n, and the first empty value ends the list.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_) {
                UseSurvivorship = GetBoolFromDSN(connection_, table_, setup_, "Survivorship", "UseSurvivorship", UseSurvivorship);

                Columns.Clear();
                for (int n = 0; ; ++n) {
                    // An empty string, the default for a missing key, ends the loop.
                    string nodeName = GetStringFromDSN(connection_, table_, setup_, "Survivorship", string.Format("Survivorship_Row_{0}", n), "");
                    if (nodeName == "") {
                        break;
                    }
                    Column column_ = new Column();
                    column_.Output = GetBoolFromDSN(connection_, table_, setup_, nodeName, "Output", column_.Output);
                    column_.Name = GetStringFromDSN(connection_, table_, setup_, nodeName, "Name", "");
                    column_.DataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, nodeName, "DataType", typeof(DataType), (int)DataType.DT_WSTR);
                    column_.Length = GetIntFromDSN(connection_, table_, setup_, nodeName, "Length", 0);
                    column_.Precision = GetIntFromDSN(connection_, table_, setup_, nodeName, "Precision", 0);
                    column_.Scale = GetIntFromDSN(connection_, table_, setup_, nodeName, "Scale", 0);
                    column_.CodePage = GetIntFromDSN(connection_, table_, setup_, nodeName, "CodePage", 0);
                    column_.Consolidation = (eConsolidation)GetEnumerationFromDSN(connection_, table_, setup_, nodeName, "Consolidation", typeof(eConsolidation), 0);
                    column_.SurvivorshipSource = (eOutputSource)GetEnumerationFromDSN(connection_, table_, setup_, nodeName, "SurvivorshipSource", typeof(eOutputSource), 0);
                    column_.SourceColumn = GetStringFromDSN(connection_, table_, setup_, nodeName, "SourceColumn", "");
                    column_.SourceExpression = new MatchUPEvaluator();
                    column_.SourceExpression.Name = GetStringFromDSN(connection_, table_, setup_, nodeName, "SourceExpressionName", "");
                    column_.SourceExpression.Expression = GetStringFromDSN(connection_, table_, setup_, nodeName, "SourceExpression", "");
                    column_.Prioritization = (ePrioritization)GetEnumerationFromDSN(connection_, table_, setup_, nodeName, "Prioritization", typeof(ePrioritization), 0);
                    column_.PrioritizationOrder = (QuadeVik.MDExpressionBuilderForm.eOrder)GetEnumerationFromDSN(connection_, table_, setup_, nodeName, "PrioritizationOrder", typeof(QuadeVik.MDExpressionBuilderForm.eOrder), 0);
                    column_.PrioritizationExpression = new MatchUPEvaluator();
                    column_.PrioritizationExpression.Name = GetStringFromDSN(connection_, table_, setup_, nodeName, "PrioritizationExpressionName", "");
                    column_.PrioritizationExpression.Expression = GetStringFromDSN(connection_, table_, setup_, nodeName, "PrioritizationExpression", "");
                    Columns.Add(column_);
                }
                return base.LoadFromDSN(connection_, table_, setup_);
            }
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_) {
                SetStringInDSN(connection_, table_, setup_, "Survivorship", "UseSurvivorship", UseSurvivorship.ToString());
                for (int i = 0; i != Columns.Count; i++) {
                    Column column_ = Columns[i];
                    string sectionKey = string.Format("Survivorship_Row_{0}", i);
                    // The index entry's key and value are both the section name, which LoadFromDSN
                    // reads back to find the row's section.
                    SetStringInDSN(connection_, table_, setup_, "Survivorship", sectionKey, sectionKey);
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "Output", column_.Output.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "Name", column_.Name.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "DataType", column_.DataType.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "Length", column_.Length.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "Precision", column_.Precision.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "Scale", column_.Scale.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "CodePage", column_.CodePage.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "Consolidation", column_.Consolidation.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "SurvivorshipSource", column_.SurvivorshipSource.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "SourceColumn", column_.SourceColumn);
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "SourceExpressionName", column_.SourceExpression.Name);
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "SourceExpression", column_.SourceExpression.Expression);
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "Prioritization", column_.Prioritization.ToString());
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "PrioritizationExpressionName", column_.PrioritizationExpression.Name);
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "PrioritizationExpression", column_.PrioritizationExpression.Expression);
                    SetStringInDSN(connection_, table_, setup_, sectionKey, "PrioritizationOrder", column_.PrioritizationOrder.ToString());
                }
                return base.SaveToDSN(connection_, table_, setup_);
            }
        };
    }
}
