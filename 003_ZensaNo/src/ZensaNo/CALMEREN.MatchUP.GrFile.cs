/*
 * Checks a MatchUP component's configuration before a run and writes Golden Record sort data for
 * each row. Validate creates the mdHybrid and mdMatchcode engines, checks their build and data
 * files, then checks input pins, source and lookup field mappings, output column types, what the
 * edition allows and the Golden Record settings, and collects every problem as an ErrorInfo.
 * InitializeGoldenRecord must run before SaveGoldenRecordData: it works out the input column
 * positions once and opens a temporary file whose stream, writer and reader live in shared fields.
 * SaveGoldenRecordData then appends one tab-separated record for each row and returns the record's
 * offset, using CalculateConfidence to turn result codes into scores.
 */
using System;
using System.IO;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace ZensaNo
{
    public partial class MatchUPData
    {
        public partial class MatchUPObject : QuadeVik.MDSSISDataStore
        {
            #region Exernally used functions
            /// <summary>
            /// Returns every problem found, or null when none is found, because r starts as null
            /// and changes only through AppendErrorInfo. Most checks add an error and go on, so one
            /// call can report many problems. It returns early only when an engine cannot be
            /// created, when the build is too old, or when either engine fails to initialize.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, MatchUPSettings settings_, IDTSVariableDispenser100 varDisp_)
            {
                // A value of -1 means no attached input with the expected name was found; later
                // checks test this before using the input.
                int source_input = -1, lookup_input = -1;
                QuadeVik.mdHybrid mdmp = null;
                QuadeVik.mdMatchcode mdmc = null;
                ErrorInfo[] r = null;

                // Creating both engines is the first point where the native library must load, so
                // a failure here becomes a single "Cannot Load DLL" error.
                try
                {
                    mdmp = new QuadeVik.mdHybrid();
                    mdmc = new QuadeVik.mdMatchcode();
                }
                catch (Exception ex)
                {
                    r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, string.Format("mdMatchUP.dll load error: {0}", ex.Message), "Cannot Load DLL"));
                    return r;
                }

                // The Lite and Community editions do not use the license the user entered; only
                // other editions pass settings_.License to the engine.
                if (settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Lite || settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Community)
                {
                    mdmp.SetLicenseString(QuadeVik.mdLicense.DecryptString(""));
                }
                else
                {
                    mdmp.SetLicenseString(settings_.License);
                }
                // The data path and matchcode name must be set before InitializeDataFiles, which
                // reads both.
                mdmp.SetPathToMatchUpFiles(settings_.DataPath);
                mdmp.SetMatchcodeName(MatchcodeName);

                QuadeVik.mdHybrid.ProgramStatus pStat = mdmp.InitializeDataFiles();
                const int REQUIRED_BUILD = 2628;
                // The build is checked before pStat is looked at, so an old DLL is reported as
                // such even when initialization also failed. For example, build 2627 gives
                // "Invalid DLL" and returns at once.
                int dllBuild = int.Parse(mdmp.GetBuildNumber());

                if (dllBuild < REQUIRED_BUILD)
                {
                    r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, string.Format("mdMatchUP.dll built must be {0} or greater, current build is: {1}.", REQUIRED_BUILD, dllBuild), "Invalid DLL"));
                    mdmp.Dispose();
                    mdmc.Dispose();
                    return r;
                }

                // The two matchcode-specific statuses point the message at the matchcode combo
                // box; any other failure points at the data path field.
                if (pStat == QuadeVik.mdHybrid.ProgramStatus.ErrorMatchcodeNotSpecified)
                {
                    r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Matchcode", "cbMatchcode", "Matchcode Name not specified.", "No Matchcode Name"));
                }
                else if (pStat == QuadeVik.mdHybrid.ProgramStatus.ErrorMatchcodeNotFound)
                {
                    r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Matchcode", "cbMatchcode", string.Format("Matchcode {0} does not exist.", MatchcodeName), "Invalid Matchcode Name"));
                }
                else if (pStat != QuadeVik.mdHybrid.ProgramStatus.Success)
                {
                    r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edDataPath", string.Format("MatchUP Object Initialize error: {0}", mdmp.GetInitializeErrorString()), "Initialization Error"));
                }

                // Every status other than Success stops validation here with the single error
                // added above.
                if (pStat != QuadeVik.mdHybrid.ProgramStatus.Success)
                {
                    mdmp.Dispose();
                    return r;
                }

                // mdmc gets its own data path and initialization because it is a separate engine
                // from mdmp.
                mdmc.SetPathToMatchUpFiles(settings_.DataPath);
                QuadeVik.mdMatchcode.ProgramStatus pStatmc = mdmc.InitializeDataFiles();
                if (pStatmc != QuadeVik.mdMatchcode.ProgramStatus.Success)
                {
                    r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edDataPath", "MatchUP Object Initialize error: Could not Initialize mdMatchcode.", "Initialization Error"));
                    mdmp.Dispose();
                    mdmc.Dispose();
                    return r;
                }

                // Selecting the matchcode sets what the later GetMappingItemCount,
                // GetMappingItemType and GetMappingItemLabel calls describe.
                mdmc.FindMatchcode(MatchcodeName);

                // Find Input pin IDs by name.
                source_input = lookup_input = -1;
                int i;
                // A pin counts only if its name matches exactly and it is attached. If two inputs
                // share a name, the later index wins.
                for (i = 0; i < metaData_.InputCollection.Count; i++)
                {
                    if (metaData_.InputCollection[i].Name == "MatchUP Source Input" && metaData_.InputCollection[i].IsAttached)
                        source_input = i;
                    else if (metaData_.InputCollection[i].Name == "MatchUP Lookup Input" && metaData_.InputCollection[i].IsAttached)
                        lookup_input = i;
                }

                // Verify existance of source input pin.
                if (source_input == -1)
                {
                    // A missing source pin is an error, but validation goes on so that other
                    // problems are reported in the same pass.
                    r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Matchcode", "", "The Source pin is not attached to any data source.", "No Source Data"));
                }

                // Validate Source Mapping Settings
                if (source_input != -1 && SourceMappings != null)
                {
                    // The virtual input lists the upstream columns, so a mapped name can be
                    // checked even if the column has not been selected.
                    IDTSVirtualInput100 vInput = metaData_.InputCollection[source_input].GetVirtualInput();

                    // Verify existance of required pins
                    for (i = 0; i < SourceMappings.Count && i < mdmc.GetMappingItemCount(); i++)
                    {
                        // An empty source field is an error unless the row's data type is Country
                        // or the matchcode item is Address2 to Address8. For example, an unmapped
                        // Address3 item is allowed, but an unmapped Address1 item is reported.
                        if (SourceMappings[i].InputField == "" && SourceMappings[i].DataType != QuadeVik.mdMatchcode.MatchcodeMapping.Country &&
                            mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address2Type &&
                            SourceMappings[i].InputField == "" && mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address3Type &&
                            SourceMappings[i].InputField == "" && mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address4Type &&
                            SourceMappings[i].InputField == "" && mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address5Type &&
                            SourceMappings[i].InputField == "" && mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address6Type &&
                            SourceMappings[i].InputField == "" && mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address7Type &&
                            SourceMappings[i].InputField == "" && mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address8Type &&
                            SourceMappings[i].InputField == "")
                        {
                            // The control string names a grid cell as row:column; column 1 holds
                            // the input field and column 2 holds the data type.
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Field Mapping", string.Format("dgSourceMapping:{0}:1", i), string.Format("No Source field has been mapped to {0}.", mdmc.GetMappingItemLabel(i + 1)), "No Mapping Specified"));
                        }
                    }

                    // Verify existance of mapped pins
                    for (i = 0; i < SourceMappings.Count && i < mdmc.GetMappingItemCount(); i++)
                    {
                        // Only mapped rows are checked here; empty rows were handled by the loop
                        // above.
                        if (SourceMappings[i].InputField != "" && !InputColumnExists(SourceMappings[i].InputField, vInput))
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Field Mapping", string.Format("dgSourceMapping:{0}:1", i), string.Format("Source field \"{0}\" mapped to {1} does not exist.", SourceMappings[i].InputField, mdmc.GetMappingItemLabel(i + 1)), "Field Does Not Exist"));
                        }
                    }

                    // The mappings are cleared so that AddMapping calls left from earlier
                    // validations do not affect the data-type check.
                    mdmp.ClearMappings();
                    // Verify proper mappings of some Mapped Input Columns
                    for (i = 0; i < SourceMappings.Count && i < mdmc.GetMappingItemCount(); i++)
                    {
                        // An unmapped Country row is still added to mdmp, but its return value is
                        // not checked, so it never raises an error.
                        if (SourceMappings[i].InputField == "" && SourceMappings[i].DataType == QuadeVik.mdMatchcode.MatchcodeMapping.Country)
                        {
                            mdmp.AddMapping((QuadeVik.mdHybrid.MatchcodeMapping)SourceMappings[i].DataType);
                        }
                        else if (SourceMappings[i].InputField != "" && mdmp.AddMapping((QuadeVik.mdHybrid.MatchcodeMapping)SourceMappings[i].DataType) == 0)
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Field Mapping", string.Format("dgSourceMapping:{0}:2", i), string.Format("Invalid Data Type has been mapped to {0}.", mdmc.GetMappingItemLabel(i + 1)), "Invalid Mapping Specified"));
                        }
                    }
                }

                // Validate Lookup Mapping Settings
                if (lookup_input != -1 && LookupMappings != null)
                {
                    IDTSVirtualInput100 vInput = metaData_.InputCollection[lookup_input].GetVirtualInput();

                    // Verify existance of required pins
                    for (i = 0; i < LookupMappings.Count && i < mdmc.GetMappingItemCount(); i++)
                    {
                        if (mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address2Type &&
                            mdmc.GetMappingItemType(i + 1) != QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address3Type &&
                            LookupMappings[i].InputField == "")
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Field Mapping", string.Format("dgLookupMapping:{0}:1", i), string.Format("No Lookup field has been mapped to {0}.", mdmc.GetMappingItemLabel(i + 1)), "No Mapping Specified"));
                        }
                    }

                    // Verify existance of mapped pins
                    for (i = 0; i < LookupMappings.Count && i < mdmc.GetMappingItemCount(); i++)
                    {
                        if (LookupMappings[i].InputField != "" && !InputColumnExists(LookupMappings[i].InputField, vInput))
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Field Mapping", string.Format("dgLookupMapping:{0}:1", i), string.Format("Lookup field \"{0}\" mapped to {1} does not exist.", LookupMappings[i].InputField, mdmc.GetMappingItemLabel(i + 1)), "Field Does Not Exist"));
                        }
                    }

                    // Clearing again keeps the source mappings added above out of the lookup
                    // data-type check.
                    mdmp.ClearMappings();
                    // Verify proper mappings of some Mapped Input Columns
                    for (i = 0; i < LookupMappings.Count && i < mdmc.GetMappingItemCount(); i++)
                    {
                        if (LookupMappings[i].InputField != "" && mdmp.AddMapping((QuadeVik.mdHybrid.MatchcodeMapping)LookupMappings[i].DataType) == 0)
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Field Mapping", string.Format("dgLookupMapping:{0}:2", i), string.Format("Invalid Data Type has been mapped to {0}.", mdmc.GetMappingItemLabel(i + 1)), "Invalid Mapping Specified"));
                        }
                    }
                }

                // Both engines are released here because the checks that follow use only the
                // component's own settings and metadata.
                mdmp.Dispose();
                mdmc.Dispose();

                // Check existance of input columns in Output Mapping section
                for (i = 0; source_input != -1 && i < SourceMappings.Count; i++)
                {
                    for (int j = 0; j < OutputFields.Length; j++)
                    {
                        // string.Compare with no options is case-sensitive, so "Name" and "name"
                        // are not treated as duplicates here.
                        if (SourceMappings[i].InputField != "" && string.Compare(SourceMappings[i].InputField, OutputFields[j].FieldName) == 0)
                        {
                            // Index j is used both in OutputFields and in the names of
                            // eOutputFields, so OutputFields must follow that enum's order.
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Options", Enum.GetNames(typeof(eOutputFields))[j], string.Format("\"{0}\" is being used as a Source Mapping and Output {1}.", SourceMappings[i].InputField, Enum.GetNames(typeof(eOutputFields))[j]), "Duplicate Columns Specified"));
                        }
                    }
                }
                // The same duplicate check is made for the lookup mappings, reported with "Lookup"
                // in the message.
                for (i = 0; lookup_input != -1 && i < LookupMappings.Count; i++)
                {
                    for (int j = 0; j < OutputFields.Length; j++)
                    {
                        if (LookupMappings[i].InputField != "" && string.Compare(LookupMappings[i].InputField, OutputFields[j].FieldName) == 0)
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Options", Enum.GetNames(typeof(eOutputFields))[j], string.Format("\"{0}\" is being used as a Lookup Mapping and Output {1}.", LookupMappings[i].InputField, Enum.GetNames(typeof(eOutputFields))[j]), "Duplicate Columns Specified"));
                        }
                    }
                }

                // Check Data Types for Output Fields
                for (i = 0; i < OutputFields.Length; i++)
                {
                    DataType dType;
                    // Only outputs that already exist in the first output's column collection are
                    // type-checked; FieldDataType supplies the type through dType.
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dType))
                    {
                        // Dupe Group and Dupe Count accept string, decimal, floating-point or
                        // integer types. For example, DT_I4 passes for OutDupeCount, but DT_BOOL
                        // fails.
                        if ((i == (int)eOutputFields.OutDupeGroup || i == (int)eOutputFields.OutDupeCount) &&
                            ( dType != DataType.DT_STR && dType != DataType.DT_WSTR && dType != DataType.DT_TEXT && dType != DataType.DT_NTEXT &&
                              dType != DataType.DT_DECIMAL && dType != DataType.DT_NUMERIC &&
                              dType != DataType.DT_R4 && dType != DataType.DT_R8 &&
                              dType != DataType.DT_I2 && dType != DataType.DT_UI2 && dType != DataType.DT_I4 && dType != DataType.DT_UI4 &&
                              dType != DataType.DT_I8 && dType != DataType.DT_UI8
                            ))
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Options", Enum.GetNames(typeof(eOutputFields))[i], string.Format("Output \"{0}\" has a {1} data type, which cannot store Dupe Group or Dupe Count information.", OutputFields[i].FieldName, dType.ToString()), "Incorrect Column Data Type"));
                        }
                        else if (i != (int)eOutputFields.OutDupeGroup && i != (int)eOutputFields.OutDupeCount &&
                                ( dType != DataType.DT_STR && dType != DataType.DT_WSTR && 
                                  dType != DataType.DT_TEXT && dType != DataType.DT_NTEXT ))
                        {
                            // All other outputs hold result codes or keys and must be one of the
                            // four string or text types, so DT_I4 fails for them.
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Options", Enum.GetNames(typeof(eOutputFields))[i], string.Format("Output \"{0}\" has a {1} data type, which cannot store Result Codes or Matchcode Keys.", OutputFields[i].FieldName, dType.ToString()), "Incorrect Column Data Type"));
                        }
                    }
                }

                // Validate MatchUP Version and use of allowed Matchcodes
                if (settings_.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
                {
                    // Editions other than Full may use only the matchcodes listed for them. A
                    // blank name is skipped because the earlier initialization check already
                    // covers it.
                    string[] allowedMCs = MatchcodeEditorForm.GetAllowedMatchcodes(settings_.MatchUPVersion);

                    if (MatchcodeName.Trim() != ""  && Array.IndexOf(allowedMCs, MatchcodeName) < 0)
                    {
                        r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Matchcode", "cbMatchcode", string.Format("Specified Matchcode not allowed in {0} version.", settings_.MatchUPVersion.ToString()), "Invalid Matchcode Name"));
                        
                    }
                    // Any enabled Golden Record algorithm is an error in these editions. The loop
                    // stops at the first one, so only one error is added.
                    for (int j = 0; j < GRAlgorithmEnabled.Length; j++)
                    {
                        if (GRAlgorithmEnabled[j] == true)
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Options", "dgGoldenRecord", string.Format("Golden Record options are not allowed in {0} version.", settings_.MatchUPVersion.ToString()), "Invalid Golden Record Selection"));
                            break;
                        }
                    }
                }

                // Full Version Golden Record Settings
                if (settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Full && source_input != -1)
                {
                    IDTSVirtualInput100 vInput = metaData_.InputCollection[source_input].GetVirtualInput();
                    if (GRAlgorithmEnabled[(int)eGRAlgorithm.LastUpdated])
                    {
                        // An empty column name and a name missing upstream are reported with
                        // different messages.
                        if (GRLastUpdatedColumn == "")
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Golden Record: Last Updated", "cbLastUpdated", "\"Last Updated\" Golden Record algorithm was selected, but no column specified.", "No Update Column Specified"));
                        }
                        else if (!InputColumnExists(GRLastUpdatedColumn, vInput))
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Golden Record: Last Updated", "cbLastUpdated", string.Format("\"Last Updated\" column \"{0}\" does not exist.", GRLastUpdatedColumn), "Update Column Does Not Exist"));
                        }
                    }

                    if (GRAlgorithmEnabled[(int)eGRAlgorithm.MostComplete])
                    {
                        // A null array and an empty array are treated alike, as no columns chosen.
                        if (GRMostCompleteColumns == null || GRMostCompleteColumns.Length == 0)
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Golden Record: Most Complete", "dgMostComplete", "\"Most Complete\" Golden Record algorith was selected, but no column(s) specified.", "No Most Complete Column(s) Specified"));
                        }
                        else
                        {
                            int c;
                            c = 0;
                            int j;
                            // c counts the chosen columns that still exist upstream.
                            for (j = 0; j < GRMostCompleteColumns.Length; j++)
                            {
                                if (InputColumnExists(GRMostCompleteColumns[j], vInput))
                                    c++;
                            }
                            // None existing is an error, while some missing is only a warning. For
                            // example, with three columns of which two exist, c is 2 and a warning
                            // is added.
                            if (c == 0 && GRMostCompleteColumns.Length > 0)
                            {
                                r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Golden Record: Most Complete", "dgMostComplete", "\"Most Complete\" Golden Record algorith was selected, but none of the column(s) specified exist.", "No Most Complete Columns Exist"));
                            }
                            else if (c != GRMostCompleteColumns.Length)
                            {
                                r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Warning, "Golden Record: Most Complete", "dgMostComplete", "Some of the columns specified for the \"Most Complete\" Golden Record algorith no longer exist, they will be omitted from the evaluation.", "Some Most Complete Columns Don't Exist"));
                            }
                        }
                    }

                    if (GRAlgorithmEnabled[(int)eGRAlgorithm.QualityScore])
                    {
                        int c = 0;
                        int j;
                        // The Data Quality Score needs at least one enabled rule.
                        for (j = 0; j < GRDataQualityRulesEnabled.Length; j++)
                        {
                            if (GRDataQualityRulesEnabled[j])
                                c++;
                        }

                        if (c == 0)
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Golden Record: Data Quality Score", "dgRules", "\"Data Quality Score\" Golden Record algorithm was selected, but no rules were specified.", "No Data Quality Rules Specified"));
                        }

                        // The result-code column is checked apart from the rule count, so both
                        // errors can appear together.
                        if (GRDataQualityColumn == "")
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Golden Record: Data Quality Score", "cbDataQuality", "\"Data Quality Score\" Golden Record algorithm was selected, but not column specified.", "No Result Code Column Specified"));
                        }
                        else if (!InputColumnExists(GRDataQualityColumn, vInput))
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Golden Record: Data Quality Score", "cbDataQuality", string.Format("\"Data Quality Score\" Result Code column \"{0}\" does not exist.", GRDataQualityColumn), "Result Code Column Does Not Exist"));
                        }
                    }

                    if (GRAlgorithmEnabled[(int)eGRAlgorithm.CustomExpression])
                    {
                        try
                        {
                            IDTSVirtualInputColumnCollection100 vicc = null;

                            // Parsing and a test evaluation run against the live upstream columns
                            // and variables. Any exception they throw becomes a single "Invalid
                            // Expression" error holding its message.
                            vicc = metaData_.InputCollection[source_input].GetVirtualInput().VirtualInputColumnCollection;
                            GRCustomExpression.AddColumns(vicc);
                            GRCustomExpression.AddVariables(varDisp_);
                            GRCustomExpression.ParseExpression(GRCustomExpression.Expression);
                            GRCustomExpression.TestEvaluate();
                        }
                        catch (Exception ex)
                        {
                            r = AppendErrorInfo(r, new ErrorInfo(eErrorType.Error, "Golden Record: Custom Expression", "edExpression", string.Format("Expression \"{0}\" has an error: {1}", GRCustomExpression.Expression, ex.Message), "Invalid Expression"));
                        }
                    }
                }

                // r is still null here if no check added an error or warning.
                return r;
            }
            #endregion

            #region GRFile

            /// <summary>
            /// Returns false only when the temporary file cannot be opened. Exceptions from the
            /// custom expression calls are not caught and pass to the caller. When no algorithm is
            /// enabled, the stream fields stay null and SaveGoldenRecordData then writes nothing.
            /// </summary>
            private bool InitializeGoldenRecord(MatchUPSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 varDisp_)
            {
                // The fields are reset first, so that a run with no Golden Record algorithm leaves
                // GRFileStream null.
                GRFileStream = null;
                GRWriter = null;
                GRReader = null;
                if (GRAlgorithmEnabled[(int)eGRAlgorithm.LastUpdated] || GRAlgorithmEnabled[(int)eGRAlgorithm.MostComplete] || GRAlgorithmEnabled[(int)eGRAlgorithm.QualityScore] || GRAlgorithmEnabled[(int)eGRAlgorithm.CustomExpression])
                {
                    IDTSVirtualInputColumnCollection100 vicc = null;
                    // Golden Record data always comes from the first input pin, InputPins[0].
                    vicc = componentMetaData_.InputCollection[InputPins[0]].GetVirtualInput().VirtualInputColumnCollection;

                    if (GRAlgorithmEnabled[(int)eGRAlgorithm.CustomExpression])
                    {
                        // Columns and variables must be added before parsing so that the
                        // expression can refer to them. The optimizing call comes last, after the
                        // test evaluation.
                        GRCustomExpression.AddColumns(vicc);
                        GRCustomExpression.AddVariables(varDisp_);
                        GRCustomExpression.ParseExpression(GRCustomExpression.Expression);
                        // The value returned by TestEvaluate is kept in typeGRCustomExpression.
                        typeGRCustomExpression = GRCustomExpression.TestEvaluate();
                        GRCustomExpression.OptimizeColumnAndVariableLists();
                    }

                    // Column positions are worked out once here so that SaveGoldenRecordData can
                    // read each row by position without looking up names again.
                    posGRLastUpdatedColumn = DetermineInputFieldPosition(GRLastUpdatedColumn, componentMetaData_, InputPins[0], BufferManager);
                    // The position array has the same length and order as GRMostCompleteColumns,
                    // and SaveGoldenRecordData indexes both with the same j.
                    posGRMostCompleteColumns = new int[GRMostCompleteColumns.Length];
                    int n;
                    for (n = 0; n < GRMostCompleteColumns.Length; n++)
                    {
                        posGRMostCompleteColumns[n] = DetermineInputFieldPosition(GRMostCompleteColumns[n], componentMetaData_, InputPins[0], BufferManager);
                    }
                    posGRDataQualityColumn = DetermineInputFieldPosition(GRDataQualityColumn, componentMetaData_, InputPins[0], BufferManager);

                    // The temporary file goes in the work path with the prefix "mr";
                    // FileMode.Create creates it or empties it if it exists.
                    GRFileName = QuadeVik.MDSSISSettings.GetTempFileName(settings_.WorkPath, "mr");
                    try
                    {
                        GRFileStream = new FileStream(GRFileName, FileMode.Create);
                        // The writer and reader share one stream, so both work from a single file
                        // position.
                        GRWriter = new BinaryWriter(GRFileStream);
                        GRReader = new BinaryReader(GRFileStream);
                    }
                    catch
                    {
                        // Any failure while opening the file or creating the writer or reader is
                        // reported only as false.
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Returns the file offset at which this row's record starts, or -1 when no Golden
            /// Record file is open. The record holds one tab-separated field for each enabled
            /// algorithm, in GRAlgorithmOrder order.
            /// </summary>
            long SaveGoldenRecordData(IDTSComponentMetaData100 componentMetaData_, int pin_, PipelineBuffer inBuffer_)
            {
                const long INVALID_POSITION = -1;
                long outPosition = INVALID_POSITION;

                if (GRFileStream != null)
                {
                    string strLine = "";
                    int i;
                    // Algorithms are visited in GRAlgorithmOrder, not enum order, so the order of
                    // fields in each record follows that setting.
                    for (i = 0; i < GRAlgorithmOrder.Length; i++)
                    {
                        if (GRAlgorithmEnabled[(int)GRAlgorithmOrder[i]])
                        {
                            switch (GRAlgorithmOrder[i])
                            {
                                case eGRAlgorithm.LastUpdated:
                                    // The Last Updated value is written as the buffer's string
                                    // form with no padding.
                                    strLine += String.Format("{0}\t", GetStringFromBuffer(inBuffer_, posGRLastUpdatedColumn));
                                    break;
                                case eGRAlgorithm.MostComplete:
                                    // NotEmpty counts the columns whose trimmed value is not
                                    // blank, and Length adds up their trimmed lengths.
                                    int NotEmpty = 0;
                                    int Length = 0;
                                    int j;
                                    for (j = 0; j < GRMostCompleteColumns.Length; j++)
                                    {
                                        string temp = GetStringFromBuffer(inBuffer_, posGRMostCompleteColumns[j]);
                                        if (temp.Trim() != "")
                                            NotEmpty++;
                                        Length += temp.Trim().Length;
                                    }
                                    // Each number is right-aligned to four characters. For
                                    // example, NotEmpty 3 and Length 27 give "   3  27" followed
                                    // by a tab. Values of equal width sort as text in numeric
                                    // order, up to 9999.
                                    strLine += String.Format("{0,4}{1,4}\t", NotEmpty, Length);
                                    break;
                                case eGRAlgorithm.QualityScore:
                                    // The same result-code string is scored once for each enabled
                                    // quality rule, in GRDataQualityRulesOrder order.
                                    string resultCode = GetStringFromBuffer(inBuffer_, posGRDataQualityColumn);
                                    for (int k = 0; k < GRDataQualityRulesOrder.Length; k++)
                                    {
                                        if (GRDataQualityRulesEnabled[(int)GRDataQualityRulesOrder[k]])
                                        {
                                            // The confidence is scaled by 1000 and cast to int,
                                            // which truncates toward zero. For example, 0.8567
                                            // becomes 856 and is written as " 856".
                                            strLine += String.Format("{0,4}", (int)(1000.0 * CalculateConfidence(resultCode, GRDataQualityRulesOrder[k])));
                                        }
                                    }
                                    // One tab ends the whole quality block, so all rule scores
                                    // share a single field.
                                    strLine += "\t";
                                    break;
                                case eGRAlgorithm.CustomExpression:
                                    // The row's column values are loaded into the expression
                                    // before each Evaluate call.
                                    GRCustomExpression.SetColumnValues(inBuffer_, BufferManager, componentMetaData_.InputCollection[pin_].Buffer, componentMetaData_.InputCollection[pin_].InputColumnCollection);
                                    object result = GRCustomExpression.Evaluate();
                                    // A null result gives an empty field. DateTime results use a
                                    // fixed year-first format with seven fractional digits, and
                                    // any other value uses its ToString form.
                                    if (result == null)
                                        strLine += "\t";
                                    else if (result.GetType() == typeof(DateTime))
                                        strLine += String.Format("{0}\t", ((DateTime)result).ToString("yyyy-MM-dd HH:mm:ss.fffffff"));
                                    else
                                        strLine += String.Format("{0}\t", result.ToString());
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // Only the final trailing tab is removed. For example, "   3  27\t 850\t"
                    // becomes "   3  27\t 850". A line that is only a tab is left as it is.
                    if (strLine.Length > 1)
                        strLine = strLine.Substring(0, strLine.Length - 1);

                    // The line is wrapped in a PassThroughColumn, whose Write method puts it in
                    // the file.
                    PassThroughColumn MR = new PassThroughColumn(strLine);

                    // The position is read before writing, so the returned offset points at the
                    // start of this record rather than its end.
                    outPosition = GRFileStream.Position;

                    MR.Write(GRWriter);
                }
                return outPosition;
            }
            #endregion

            #region Helper Functions
            /// <summary>
            /// The Data rule returns the sum of the Name, Address, GeoCode, Phone and Email scores.
            /// Every other rule takes a base score from the first matching entry in
            /// ConfidenceScores and then adds any matching deductions. A result code that matches
            /// no entry scores 0.
            /// </summary>
            private double CalculateConfidence(string resultCode, eGRQualityRules rule)
            {
                bool hasDeductions = false;
                double total = 0.0;
                // The five sub-scores are added with no cap, so a Data score can be greater than
                // any single rule's score.
                if (rule == eGRQualityRules.Data)
                {
                    total = CalculateConfidence(resultCode, eGRQualityRules.Name);
                    total += CalculateConfidence(resultCode, eGRQualityRules.Address);
                    total += CalculateConfidence(resultCode, eGRQualityRules.GeoCode);
                    total += CalculateConfidence(resultCode, eGRQualityRules.Phone);
                    total += CalculateConfidence(resultCode, eGRQualityRules.Email);

                    return total;
                }

                // Matching uses String.Contains, so a code matches if it appears anywhere in
                // resultCode. Because the loop stops at the first match, the order of entries
                // decides which score wins.
                for (int i = 0; i < ConfidenceScores[(int)rule].Length; i++)
                {
                    if (resultCode.Contains(ConfidenceScores[(int)rule][i].ResultCode))
                    {
                        total = ConfidenceScores[(int)rule][i].Score;
                        // Whether deductions apply is taken from the entry that matched. With no
                        // match, hasDeductions stays false.
                        hasDeductions = ConfidenceScores[(int)rule][i].UseDeductions;
                        break;
                    }
                }

                if (hasDeductions)
                {
                    // Every matching deduction entry is applied, not just the first, and each one
                    // is added to the total as stored.
                    for (int i = 0; i < ConfidenceDeductions[(int)rule].Length; i++)
                    {
                        if (resultCode.Contains(ConfidenceDeductions[(int)rule][i].ResultCode))
                        {
                            total += ConfidenceDeductions[(int)rule][i].Deduction;
                        }
                    }
                }

                // The total is returned unscaled; SaveGoldenRecordData multiplies it by 1000.
                return total;
            }
            #endregion
        }
    }
}
