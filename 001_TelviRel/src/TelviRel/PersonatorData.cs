/*
 * Holds the whole configuration and run-time state of a pipeline transform that sends input rows
 * to PersonatorService batches and routes each returned record to one of four outputs. Five nested
 * stores, each an MDSSISDataStore, own one part each: input column mappings, action and process
 * options, the selected result fields, pass-through columns and the output filters. The outer
 * class fans every load, save and Validate call out to them in a fixed order. PrimeOutput and
 * PreExecute must run before the ProcessInput call for each row. FinalizeInput then closes the
 * batches and PostExecute follows; all of them share Settings, the Services array, the wait
 * handles and the pin-to-buffer maps.
 */
using System;
using System.Reflection;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using System.Xml;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Threading;
using TalriRex.Resources;
using QuadeVik;

namespace TelviRel
{
    public class PersonatorData : QuadeVik.MDSSISDataStore
    {
        #region Enumerations

        /// <summary>
        /// Status of the input column selection, held in InputFieldStatus and set outside these
        /// classes. Validation compares it with &gt;= Selected, so only Selected and Warning,
        /// declared last, count as ready; reordering members changes which statuses pass those
        /// checks. InitState is the first member, so a comparison &gt;= InitState holds for every
        /// declared status.
        /// </summary>
        public enum eInputFieldStatus
        {
            InitState,
            NoneSelected,
            MissingFirstName,
            MissingLastName,
            MissingState,
            MissingCity,
            NoNameField,
            MissingAddress,
            MissingFullAddress,
            NoAddressField,
            Selected,
            Warning
        }

        /// <summary>
        /// Status of the result field selection; OutputObject.Validate turns NoneSelected and
        /// NoOutputAddress into messages and adds nothing for Selected.
        /// </summary>
        public enum eOutputFieldStatus
        {
            NoneSelected,
            NoOutputAddress,
            Selected
        }

        #endregion

        #region Output Filters

        /// <summary>
        /// Routes each returned record to one of four output slots. Each slot has a filter type and
        /// an expression. PreExecute compiles the active slots into MDBinaryEvaluator objects,
        /// FilterOutput picks the first slot that accepts the record's result codes, and
        /// ProcessOutput writes the result code into that output's ResultCode column. A slot index
        /// is also the index into the parent's OutputPinNames and OutputPins.
        /// </summary>
        public class Filtering : QuadeVik.MDSSISDataStore
        {
            #region Enumerations

            /// <summary>
            /// Kind of filter held by a slot. NoFilter has value 0, which the constructor relies on
            /// when it sets every slot to 0, and FilterOutput returns (int)NoFilter, 0, when no
            /// slot accepts a record. Slot types are saved by member name through ToString, so
            /// renaming a member changes the stored text.
            /// </summary>
            public enum eFilterTypes
            {
                NoFilter,
                PreBuiltFilter,
                CustomFilter
            }

            /// <summary>
            /// Columns this class adds to the outputs; a member's value is its index into
            /// OutputFields and into the second dimension of OutputMappings, so the single member
            /// ResultCode is index 0.
            /// </summary>
            public enum eOutputFields
            {
                ResultCode,
            }

            #endregion

            #region Constructor

            private PersonatorData Parent;
            /// <summary>
            /// Set by PreExecute; FilterOutput reads and writes the ResultCodes array held here, so
            /// FilterOutput must not run before PreExecute.
            /// </summary>
            private PersonatorSettings Settings;

            /// <summary>
            /// Reads Parent.OutputDataType while constructing, so the ResultCode column starts with
            /// whatever output type the parent holds at that moment; ChangeCharacterFieldType
            /// changes it later. Every slot starts as NoFilter (0) with empty expression strings.
            /// </summary>
            public Filtering(PersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(PersonatorLoc));

                Parent = parent_;

                OutputFields[(int)eOutputFields.ResultCode] = new OutputField(Parent.OutputDataType, 100);

                for (int i = 0; i < FilterTypes.Length; ++i) FilterTypes[i] = 0;
                for (int i = 0; i < PreBuiltFilters.Length; ++i) PreBuiltFilters[i] = "";
                for (int i = 0; i < CustomFilters.Length; ++i) CustomFilters[i] = "";
            }

            #endregion

            #region Data

            /// <summary>
            /// Slot arrays indexed 0 to 3; the stored names add 1, so slot 0 is saved as
            /// FilterType1, PreBuiltFilter1 and CustomFilter1.
            /// </summary>
            public eFilterTypes[] FilterTypes = new eFilterTypes[4];
            public string[] PreBuiltFilters = new string[4];
            public string[] CustomFilters = new string[4];

            public OutputField[] OutputFields = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];
            /// <summary>
            /// Not assigned by these classes; OutputObject.Validate reads it, and when it is
            /// non-empty and the request action contains Verify, the error for no selected output
            /// fields becomes a warning.
            /// </summary>
            public string ResultOutColumnName = "";
            /// <summary>
            /// Buffer column index for each of this class's columns: the first index is the output
            /// position (0 to 3), the second the eOutputFields value. MapOutputFieldsFromMetaData
            /// fills it in PreExecute.
            /// </summary>
            private int[,] OutputMappings = new int[4,Enum.GetValues(typeof(eOutputFields)).Length];

            /// <summary>
            /// One compiled filter per slot, rebuilt by PreExecute. A null entry marks a NoFilter
            /// slot, and FilterOutput treats it as accepting every record.
            /// </summary>
            private QuadeVik.MDBinaryEvaluator[] Evaluators = new QuadeVik.MDBinaryEvaluator[4];

            #endregion

            /// <summary>
            /// Applies a new character data type to the ResultCode column; the parent's
            /// ChangeCharacterFieldType calls this together with the one on OutputObject.
            /// </summary>
            public void ChangeCharacterFieldType(DataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }

            #region Data Storage

            /// <summary>
            /// Each slot value is read from a component custom property with the current value as
            /// the fallback. A property that SaveFilters removed because its text was empty
            /// therefore leaves the slot as it already is, normally NoFilter or an empty string.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                for (int i = 0; i < 4; ++i)
                {
                    FilterTypes[i] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(properties, string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
                    PreBuiltFilters[i] = GetStringPropertyFromMetaData(properties, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
                    CustomFilters[i] = GetStringPropertyFromMetaData(properties, string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
                }

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                // Writes the ResultCode column definitions. The parent calls this only when
                // OutputChanged is set, while SaveFiltersToMetaData runs on every save.
                SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001);

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Writes the twelve slot properties, three for each of the four slots. FilterType
            /// values go out as member names, so a NoFilter slot is stored as the text NoFilter.
            /// </summary>
            public bool SaveFiltersToMetaData(IDTSComponentMetaData100 componentMetaData_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                for (int i = 0; i < 4; ++i)
                {
                    SaveFilters(properties, string.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
                    SaveFilters(properties, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
                    SaveFilters(properties, string.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
                }

                return true;
            }

            /// <summary>
            /// Removes any existing property of that name first, so an empty value deletes the
            /// stored property instead of leaving an older expression behind.
            /// </summary>
            private void SaveFilters(IDTSCustomPropertyCollection100 properties, string field, string value)
            {
                ClearCustomPropertiesByIndex(properties, field);

                if (!string.IsNullOrEmpty(value))
                {
                    SetCustomProperty(properties, field, value);
                }
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // Finds the first Filtering element anywhere in the document rather than under
                // xmlSection_. If there is none, the XmlNodeList indexer yields null and the
                // helpers below receive a null section.
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("Filtering")[0];

                LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < 4; ++i)
                {
                    FilterTypes[i] = (eFilterTypes)GetEnumerationFromXml(section, String.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
                    PreBuiltFilters[i] = GetStringFromXml(section, String.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
                    CustomFilters[i] = GetStringFromXml(section, String.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
                }

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // Builds a Filtering child element of xmlSection_. Blank slot values are not
                // written, so when the file is loaded again those slots keep whatever the object
                // already holds.
                XmlElement section = xmlDoc_.CreateElement("Filtering");

                SaveOutputFieldsToXml(xmlDoc_, section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < 4; ++i)
                {
                    SaveFilteredFieldsToXML_DSN(xmlDoc_, section, null, String.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
                    SaveFilteredFieldsToXML_DSN(xmlDoc_, section, null, String.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
                    SaveFilteredFieldsToXML_DSN(xmlDoc_, section, null, String.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
                }

                xmlSection_.AppendChild(section);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                // Reads the output column settings and every slot value from the setup table under
                // the Filtering section name, using the same per-slot names as the metadata and
                // XML paths.
                LoadOutputFieldsFromDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < 4; ++i)
                {
                    FilterTypes[i] = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Filtering", String.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
                    PreBuiltFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", String.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
                    CustomFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", String.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
                }

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Passes the OleDbConnection and table name as the first two arguments of the shared
            /// writer. setup_ must be non-null here, because a null setup_ sends that writer down
            /// its XML branch, which casts these arguments to XmlDocument and XmlElement.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SaveOutputFieldsToDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < 4; ++i)
                {
                    SaveFilteredFieldsToXML_DSN(connection_, table_, setup_, String.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
                    SaveFilteredFieldsToXML_DSN(connection_, table_, setup_, String.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
                    SaveFilteredFieldsToXML_DSN(connection_, table_, setup_, String.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Serves both storage paths. A non-null setup_ selects the DSN writer and casts the
            /// two object arguments to a connection and a table name; a null one selects the XML
            /// writer and casts them to a document and an element. Null or empty values are not
            /// written at all.
            /// </summary>
            private void SaveFilteredFieldsToXML_DSN(Object connectDoc, Object tableSection, string setup_, string field_, string value_)
            {
                if (!String.IsNullOrEmpty(value_))
                {
                    if (setup_ != null)
                        SetStringInDSN((OleDbConnection)connectDoc, (string)tableSection, setup_, "Filtering", field_, value_);
                    else
                        SetStringInXml((XmlDocument)connectDoc, (XmlElement)tableSection, field_, value_);
                }
            }

            #endregion

            #region Process

            /// <summary>
            /// Must run before FilterOutput. It maps this class's columns on each output, keeps the
            /// settings whose ResultCodes the evaluators test, and builds one evaluator for each
            /// PreBuiltFilter or CustomFilter slot. Both of those types take their expression from
            /// CustomFilters[i]; NoFilter slots keep a null evaluator.
            /// </summary>
            public bool PreExecute(PersonatorSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

                Settings = settings_;

                for (int i = 0; i < Evaluators.Length; ++i)
                {
                    Evaluators[i] = null;

                    if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter)
                    {
                        Evaluators[i] = new QuadeVik.MDBinaryEvaluator(CustomFilters[i], Settings.ResultCodes);
                        Evaluators[i].InitializeLocalizedResources(typeof(QuadeVikLoc));
                    }
                }

                return true;
            }

            /// <summary>
            /// First sets the Value flag of every known result code by testing it against the
            /// returned code string, then returns the index of the first slot that accepts.
            /// Example: slots [CustomFilter, NoFilter, NoFilter, NoFilter] send matching records to
            /// 0 and every other record to 1, because slot 1's null evaluator accepts everything.
            /// When all four slots hold filters and none accepts, the result is 0. An evaluator
            /// that throws counts as not accepting, and the search moves on.
            /// </summary>
            public int FilterOutput(string resultCode_)
            {
                for (int i = 0; i < Settings.ResultCodes.Length; ++i)
                {
                    // Contains is a plain substring test, so a code is flagged whenever its text
                    // appears anywhere in resultCode_, including inside a longer code.
                    Settings.ResultCodes[i].Value = resultCode_.Contains(Settings.ResultCodes[i].Code);
                }

                for (int i = 0; i < Evaluators.Length; ++i)
                {
                    try
                    {
                        if (Evaluators[i] == null || Evaluators[i].Evaluate(Settings.ResultCodes))
                        {
                            return i;
                        }
                    }
                    catch { }
                }

                return (int)eFilterTypes.NoFilter;
            }

            /// <summary>
            /// outPin_ is a position in the output collection, the same index OutputMappings was
            /// filled with. Only the ResultCode column, OutputFields[0], is written here.
            /// </summary>
            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_, string resultCode_)
            {
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.ResultCode], OutputFields[0], resultCode_);

                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
            {
                return true;
            }

            #endregion

            #region Validation

            /// <summary>
            /// Collects errors and warnings for the filter setup: expressions that fail to compile
            /// or evaluate, gaps before active slots, the lack of a catch-all slot, name clashes of
            /// the ResultCode column, and its data type. Returns null when nothing is found.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, PersonatorSettings settings_)
            {
                ErrorInfo[] validation = null;

                if (Parent.InputFieldStatus >= eInputFieldStatus.InitState)
                {
                    #region Build Filters

                    // Builds and runs each active expression once against the settings' result
                    // codes, only to turn parse or evaluation exceptions into an error on that
                    // slot's expression control.
                    for (int i = 0; i < FilterTypes.Length; ++i)
                    {
                        try
                        {
                            if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter)
                            {
                                QuadeVik.MDBinaryEvaluator evaluator = new QuadeVik.MDBinaryEvaluator(CustomFilters[i], settings_.ResultCodes);
                                evaluator.InitializeLocalizedResources(typeof(QuadeVikLoc));
                                evaluator.Evaluate(settings_.ResultCodes);
                            }
                        }
                        catch (Exception ex)
                        {
                            validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), String.Format("edOFCustom{0}", i + 1), String.Format(GetLocalizedString("vldFilterError1"), CustomFilters[i], ex.Message), GetLocalizedString("vldFilterError1t")));
                        }
                    }

                    // A NoFilter slot accepts every record in FilterOutput, so an active slot
                    // after it is never reached. One error is added for each such later slot, all
                    // placed on the empty slot's control. Example: [CustomFilter, NoFilter,
                    // CustomFilter, CustomFilter] gives two errors, both naming slot 2.
                    for (int i = 0; i < FilterTypes.Length; ++i)
                    {
                        if (FilterTypes[i] == eFilterTypes.NoFilter)
                        {
                            for (int j = i + 1; j < FilterTypes.Length; ++j)
                            {
                                if (FilterTypes[j] != eFilterTypes.NoFilter)
                                {
                                    validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), String.Format("cbOFPreBuilt{0}", i + 1), String.Format(GetLocalizedString("vldFilterError2"), i + 1), GetLocalizedString("vldFilterError2t")));
                                }
                            }
                        }
                    }

                    // When no slot is NoFilter, a record that matches no filter falls back to slot
                    // 0 in FilterOutput. This case is reported only as a warning.
                    bool openSlot = false;

                    for (int i = 0; i < FilterTypes.Length; ++i)
                    {
                        openSlot |= FilterTypes[i] == eFilterTypes.NoFilter;
                    }

                    if (!openSlot)
                    {
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldFilterError"), "cbOFPreBuilt1", GetLocalizedString("vldFilterError3"), GetLocalizedString("vldFilterError3t")));
                    }
                    #endregion


                    #region Filter Overlap

                    // The ResultCode column name is checked against the pass-through list,
                    // case-insensitively, and against the selected result fields; each clash adds
                    // an error.
                    for (int i = 0; i < OutputFields.Length; ++i)
                    {
                        if (Parent.PassThru.IsPassThroughField(OutputFields[i].FieldName))
                        {
                            validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), "ResultCode", String.Format(GetLocalizedString("vldFilterError7"), OutputFields[i].FieldName), GetLocalizedString("vldFilterError7t")));
                        }

                        if (Parent.Output.IsOutputField(OutputFields[i].FieldName))
                        {
                            validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), "ResultCode", String.Format(GetLocalizedString("vldFilterError8"), OutputFields[i].FieldName), GetLocalizedString("vldFilterError7t")));
                        }
                    }
                    #endregion
                    #region Mapping

                    // Only output 0's columns are checked. An existing ResultCode column must be
                    // one of the four string types, because ProcessOutput writes the result code
                    // as a string.
                    for (int i = 0; i < OutputFields.Length; ++i)
                    {
                        DataType dataType;

                        if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType))
                        {
                            if (dataType != DataType.DT_WSTR && dataType != DataType.DT_STR && dataType != DataType.DT_NTEXT && dataType != DataType.DT_TEXT)
                            {
                                validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), Enum.GetNames(typeof(eOutputFields))[i], String.Format(GetLocalizedString("vldFilterError4"), OutputFields[i].FieldName, dataType.ToString()), GetLocalizedString("vldFilterError4t")));
                            }
                        }
                    }
                    #endregion
                }
                return validation;
            }

            #endregion
        }
        #endregion

        #region Action Options

        /// <summary>
        /// Holds the service action and the processing options. Every option is stored in three
        /// forms: component custom properties, the Action-Options and Process-Options XML sections,
        /// and the matching DSN sections. Some of the values live on the parent (RequestAction,
        /// RequestOptions and the two output data types) but are loaded and saved here with the
        /// rest.
        /// </summary>
        public class ActionOpts : QuadeVik.MDSSISDataStore
        {
            #region Enumerations

            /// <summary>
            /// Bit flags, one per package, combined with |; LicensedPackages uses the same type,
            /// and Validate treats a value &lt;= None as no licence. Values are saved through
            /// ToString, and without a Flags attribute a combination that is not a single member is
            /// written as its number.
            /// </summary>
            public enum eAction
            {
                None = 0,
                Check = 1 << 0,
                Verify = 1 << 1,
                MoveUpdate = 1 << 2,
                Append = 1 << 3,
                GeoCode = 1 << 4,
                GeoPoint = 1 << 5,
                Demographics = 1 << 6
            }

            /// <summary>
            /// Bit flags in hexadecimal steps, stored through ToString like eAction, so
            /// combinations that match no single member are written as numbers.
            /// </summary>
            public enum eActionOptions
            {
                None = 0x0000,
                Blank = 0x0001,
                Always = 0x0002,
                CheckError = 0x0004
            }

            /// <summary>
            /// Powers of two with Auto as 0, the default; the option is stored by member name.
            /// </summary>
            public enum eCentricHints
            {
                Auto = 0,
                SSN = 1,
                Address = 2,
                Phone = 4,
                Email = 8,
                Name = 16
            }

            /// <summary>
            /// Numbered from 1 upwards in declaration order; the default, Varying, is 4.
            /// </summary>
            public enum eNameOrderHints
            {
                DefinitelyFull = 1,
                VeryLikelyFull,
                ProbablyFull,
                Varying,
                ProbablyInverse,
                VeryLikelyInverse,
                DefinitelyInverse,
                MixedFirstName,
                MixedLastName,
            }

            public enum eGenderAggressions
            {
                Aggressive = 1,
                Neutral = 2,
                Conservative = 3
            }

            public enum eGenderPopulations
            {
                Male = 1,
                Mixed = 2,
                Female = 3
            }

            public enum eMiddleNameLogic
            {
                ParseLogic,
                HyphenatedLast,
                MiddleName
            }

            public enum eSalutationTypes
            {
                Formal,
                Informal,
                FirstLast
            }

            public enum ePhoneFormats
            {
                ParensAndDashes,
                ParensAndSpaces,
                Dashes,
                Spaces,
                Periods,
                None
            }

            /// <summary>
            /// auto is 0 and the default even though it is declared last; on is 1 and off is 2. The
            /// mode is stored by member name.
            /// </summary>
            public enum eDiacriticModes
            {
                on = 1,
                off = 2,
                auto = 0
            }
            #endregion

            public PersonatorData Parent;
            public eAction Action = eAction.Check;
            /// <summary>
            /// Packages the licence allows, as eAction flags. LoadFromMetaData fills it either from
            /// the token server or from the saved property, depending on IsMoreRecentBuild.
            /// </summary>
            public eAction LicensedPackages;
            public eActionOptions ActOptions = eActionOptions.Blank;
            public bool CorrectFirstName = true;
            public bool StandardizeCompanyName = true;
            public eNameOrderHints NameOrderHint = eNameOrderHints.Varying;
            public eMiddleNameLogic MiddleNameLogic = eMiddleNameLogic.ParseLogic;
            public eGenderAggressions GenderAggression = eGenderAggressions.Neutral;
            public eGenderPopulations GenderPopulation = eGenderPopulations.Mixed;
            public bool CorrectSyntax = true;
            public bool UpdateDomain = true;
            public bool AdvAddressCorrection = false;
            public bool PreferredCity = false;
            public bool DatabaseLookUp = true;
            public bool StandardizeCasing = true;
            public eSalutationTypes SalutationFormat = eSalutationTypes.Formal;
            public eCentricHints CentricHint = eCentricHints.Auto;
            /// <summary>
            /// Not assigned by these classes; Validate warns when it is empty. The ProcessAction
            /// property itself is loaded into the parent's RequestAction.
            /// </summary>
            public string ProcessAction = String.Empty;
            public string ProcessOptions = String.Empty;
            public ePhoneFormats PhoneFormat = ePhoneFormats.ParensAndDashes;
            public eDiacriticModes Diacritics = eDiacriticModes.auto;
            public bool SSNCascade;

            #region Constructor

            public ActionOpts(PersonatorData parent_)
            {
                Parent = parent_;
                InitializeLocalizedResources(typeof(PersonatorLoc));
            }

            #endregion

            #region Data Storage

            /// <summary>
            /// Reads every option from the component custom properties, falling back to the current
            /// field value when a property is absent. The parent's request strings and output data
            /// types are loaded here too, before base.LoadFromMetaData runs.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                Action = (eAction)GetEnumeratedPropertyFromMetaData(properties, "ActionFlags", typeof(eAction), (int)Action);

                // When the running build is newer than the one that saved the component,
                // LicensedPackages comes from PersonatorTokenServer using freshly loaded settings
                // instead of from the saved property; the info text returned with it is not used.
                if (IsMoreRecentBuild())
                {
                    string info = "";
                    PersonatorSettings settings = new PersonatorSettings();
                    settings.Load(null);
                    PersonatorTokenServer.QueryCustomerInfo(settings, out LicensedPackages, ref info);
                }
                else
                {
                    LicensedPackages = (eAction)GetEnumeratedPropertyFromMetaData(properties, "LicensedPackages", typeof(eAction), (int)LicensedPackages);
                }

                ActOptions = (eActionOptions)GetEnumeratedPropertyFromMetaData(properties, "ActOptionFlags", typeof(eActionOptions), (int)ActOptions);

                Parent.RequestOptions = GetStringPropertyFromMetaData(properties, "ProcessOptions", Parent.RequestOptions);
                Parent.RequestAction = GetStringPropertyFromMetaData(properties, "ProcessAction", Parent.RequestAction);
                Parent.OutputDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);
                // When the property is absent this falls back to Parent.OutputDataType, not to the
                // current latitude/longitude type.
                Parent.OutputLatLongDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputLatLongDataType", typeof(DataType), (int)Parent.OutputDataType);
                CentricHint = (eCentricHints)GetEnumeratedPropertyFromMetaData(properties, "CentricHint", typeof(eCentricHints), (int)CentricHint);
                NameOrderHint = (eNameOrderHints)GetEnumeratedPropertyFromMetaData(properties, "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
                MiddleNameLogic = (eMiddleNameLogic)GetEnumeratedPropertyFromMetaData(properties, "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
                GenderAggression = (eGenderAggressions)GetEnumeratedPropertyFromMetaData(properties, "GenderAggression", typeof(eGenderAggressions), (int)GenderAggression);
                GenderPopulation = (eGenderPopulations)GetEnumeratedPropertyFromMetaData(properties, "GenderPopulation", typeof(eGenderPopulations), (int)GenderPopulation);
                SalutationFormat = (eSalutationTypes)GetEnumeratedPropertyFromMetaData(properties, "SalutationFormat", typeof(eSalutationTypes), (int)SalutationFormat);
                PhoneFormat = (ePhoneFormats)GetEnumeratedPropertyFromMetaData(properties, "PhoneFormat", typeof(ePhoneFormats), (int)PhoneFormat);
                Diacritics = (eDiacriticModes)GetEnumeratedPropertyFromMetaData(properties, "Diacritics", typeof(eDiacriticModes), (int)Diacritics);
                AdvAddressCorrection = GetBoolPropertyFromMetaData(properties, "AdvAddressCorrection", AdvAddressCorrection);
                CorrectFirstName = GetBoolPropertyFromMetaData(properties, "CorrectFirstName", CorrectFirstName);
                StandardizeCompanyName = GetBoolPropertyFromMetaData(properties, "StandardizeCompanyName", StandardizeCompanyName);
                PreferredCity = GetBoolPropertyFromMetaData(properties, "PreferredCity", PreferredCity);
                CorrectSyntax = GetBoolPropertyFromMetaData(properties, "CorrectSyntax", CorrectSyntax);
                UpdateDomain = GetBoolPropertyFromMetaData(properties, "UpdateDomain", UpdateDomain);
                DatabaseLookUp = GetBoolPropertyFromMetaData(properties, "DatabaseLookUp", DatabaseLookUp);
                StandardizeCasing = GetBoolPropertyFromMetaData(properties, "StandardizeCasing", StandardizeCasing);
                SSNCascade = GetBoolPropertyFromMetaData(properties, "SSNCascade", SSNCascade);

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Writes every option under the same property names LoadFromMetaData reads. The parent
            /// clears all custom properties before calling this, so an option that is not written
            /// here is lost from the component.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                SetCustomProperty(properties, "ActionFlags", Action.ToString());
                SetCustomProperty(properties, "LicensedPackages", LicensedPackages.ToString());
                SetCustomProperty(properties, "ActOptionFlags", ActOptions.ToString());
                SetCustomProperty(properties, "ProcessOptions", Parent.RequestOptions);
                SetCustomProperty(properties, "ProcessAction", Parent.RequestAction);
                SetCustomProperty(properties, "OutputDataType", Parent.OutputDataType.ToString());
                SetCustomProperty(properties, "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());
                SetCustomProperty(properties, "CentricHint", CentricHint.ToString());
                SetCustomProperty(properties, "NameOrderHint", NameOrderHint.ToString());
                SetCustomProperty(properties, "MiddleNameLogic", MiddleNameLogic.ToString());
                SetCustomProperty(properties, "GenderAggression", GenderAggression.ToString());
                SetCustomProperty(properties, "GenderPopulation", GenderPopulation.ToString());
                SetCustomProperty(properties, "PhoneFormat", PhoneFormat.ToString());
                SetCustomProperty(properties, "Diacritics", Diacritics.ToString());
                SetCustomProperty(properties, "SalutationFormat", SalutationFormat.ToString());
                SetCustomProperty(properties, "AdvAddressCorrection", AdvAddressCorrection.ToString());
                SetCustomProperty(properties, "CorrectFirstName", CorrectFirstName.ToString());
                SetCustomProperty(properties, "StandardizeCompanyName", StandardizeCompanyName.ToString());
                SetCustomProperty(properties, "PreferredCity", PreferredCity.ToString());
                SetCustomProperty(properties, "CorrectSyntax", CorrectSyntax.ToString());
                SetCustomProperty(properties, "UpdateDomain", UpdateDomain.ToString());
                SetCustomProperty(properties, "DatabaseLookUp", DatabaseLookUp.ToString());
                SetCustomProperty(properties, "StandardizeCasing", StandardizeCasing.ToString());
                SetCustomProperty(properties, "SSNCascade", SSNCascade.ToString());

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Takes Action and ActOptions from the first Action-Options element and the process
            /// settings from the first Process-Options element, wherever they sit in the document.
            /// The request strings and LicensedPackages are not part of the XML form.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section;

                section = (XmlElement)xmlDoc_.GetElementsByTagName("Action-Options")[0];
                Action = (eAction)GetEnumerationFromXml(section, "ActionFlags", typeof(eAction), (int)Action);
                ActOptions = (eActionOptions)GetEnumerationFromXml(section, "ActOptionFlags", typeof(eActionOptions), (int)ActOptions);

                section = (XmlElement)xmlDoc_.GetElementsByTagName("Process-Options")[0];
                Parent.OutputDataType = (DataType)GetEnumerationFromXml(section, "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);
                Parent.OutputLatLongDataType = (DataType)GetEnumerationFromXml(section, "OutputLatLongDataType", typeof(DataType), (int)Parent.OutputLatLongDataType);
                CentricHint = (eCentricHints)GetEnumerationFromXml(section, "CentricHint", typeof(eCentricHints), (int)CentricHint);
                NameOrderHint = (eNameOrderHints)GetEnumerationFromXml(section, "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
                MiddleNameLogic = (eMiddleNameLogic)GetEnumerationFromXml(section, "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
                GenderAggression = (eGenderAggressions)GetEnumerationFromXml(section, "GenderAggression", typeof(eGenderAggressions), (int)GenderAggression);
                GenderPopulation = (eGenderPopulations)GetEnumerationFromXml(section, "GenderPopulation", typeof(eGenderPopulations), (int)GenderPopulation);
                SalutationFormat = (eSalutationTypes)GetEnumerationFromXml(section, "SalutationFormat", typeof(eSalutationTypes), (int)SalutationFormat);
                PhoneFormat = (ePhoneFormats)GetEnumerationFromXml(section, "PhoneFormat", typeof(ePhoneFormats), (int)PhoneFormat);
                Diacritics = (eDiacriticModes)GetEnumerationFromXml(section, "Diacritics", typeof(eDiacriticModes), (int)Diacritics);
                AdvAddressCorrection = GetBoolFromXml(section, "AdvAddressCorrection", AdvAddressCorrection);
                CorrectFirstName = GetBoolFromXml(section, "CorrectFirstName", CorrectFirstName);
                StandardizeCompanyName = GetBoolFromXml(section, "StandardizeCompanyName", StandardizeCompanyName);
                PreferredCity = GetBoolFromXml(section, "PreferredCity", PreferredCity);
                CorrectSyntax = GetBoolFromXml(section, "CorrectSyntax", CorrectSyntax);
                UpdateDomain = GetBoolFromXml(section, "UpdateDomain", UpdateDomain);
                DatabaseLookUp = GetBoolFromXml(section, "DatabaseLookUp", DatabaseLookUp);
                StandardizeCasing = GetBoolFromXml(section, "StandardizeCasing", StandardizeCasing);
                SSNCascade = GetBoolFromXml(section, "SSNCascade", SSNCascade);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Appends two sibling sections to xmlSection_, matching the two sections LoadFromXml
            /// looks up by tag name.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = xmlDoc_.CreateElement("Action-Options");
                
                SetStringInXml(xmlDoc_, section, "ActionFlags", Action.ToString());
                SetStringInXml(xmlDoc_, section, "ActOptionFlags", ActOptions.ToString());
                xmlSection_.AppendChild(section);

                section = xmlDoc_.CreateElement("Process-Options");
                SetStringInXml(xmlDoc_, section, "OutputDataType", Parent.OutputDataType.ToString());
                SetStringInXml(xmlDoc_, section, "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());
                SetStringInXml(xmlDoc_, section, "CentricHint", CentricHint.ToString());
                SetStringInXml(xmlDoc_, section, "NameOrderHint", NameOrderHint.ToString());
                SetStringInXml(xmlDoc_, section, "MiddleNameLogic", MiddleNameLogic.ToString());
                SetStringInXml(xmlDoc_, section, "GenderAggression", GenderAggression.ToString());
                SetStringInXml(xmlDoc_, section, "GenderPopulation", GenderPopulation.ToString());
                SetStringInXml(xmlDoc_, section, "PhoneFormat", PhoneFormat.ToString());
                SetStringInXml(xmlDoc_, section, "Diacritics", Diacritics.ToString());
                SetStringInXml(xmlDoc_, section, "SalutationFormat", SalutationFormat.ToString());
                SetStringInXml(xmlDoc_, section, "AdvAddressCorrection", AdvAddressCorrection.ToString());
                SetStringInXml(xmlDoc_, section, "CorrectFirstName", CorrectFirstName.ToString());
                SetStringInXml(xmlDoc_, section, "StandardizeCompanyName", StandardizeCompanyName.ToString());
                SetStringInXml(xmlDoc_, section, "PreferredCity", PreferredCity.ToString());
                SetStringInXml(xmlDoc_, section, "CorrectSyntax", CorrectSyntax.ToString());
                SetStringInXml(xmlDoc_, section, "UpdateDomain", UpdateDomain.ToString());
                SetStringInXml(xmlDoc_, section, "DatabaseLookUp", DatabaseLookUp.ToString());
                SetStringInXml(xmlDoc_, section, "StandardizeCasing", StandardizeCasing.ToString());
                SetStringInXml(xmlDoc_, section, "SSNCascade", SSNCascade.ToString());

                xmlSection_.AppendChild(section);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Same split as the XML path: the action flags are stored under Action-Options and
            /// every other setting under Process-Options.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                Action = (eAction)GetEnumerationFromDSN(connection_, table_, setup_, "Action-Options", "ActionFlags", typeof(eAction), (int)Action);
                ActOptions = (eActionOptions)GetEnumerationFromDSN(connection_, table_, setup_, "Action-Options", "ActOptionFlags", typeof(eActionOptions), (int)ActOptions);

                Parent.OutputDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);
                Parent.OutputLatLongDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "OutputLatLongDataType", typeof(DataType), (int)Parent.OutputLatLongDataType);
                CentricHint = (eCentricHints)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "CentricHint", typeof(eCentricHints), (int)CentricHint);
                NameOrderHint = (eNameOrderHints)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
                MiddleNameLogic = (eMiddleNameLogic)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
                GenderAggression = (eGenderAggressions)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "GenderAggression", typeof(eGenderAggressions), (int)GenderAggression);
                GenderPopulation = (eGenderPopulations)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "GenderPopulation", typeof(eGenderPopulations), (int)GenderPopulation);
                SalutationFormat = (eSalutationTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "SalutationFormat", typeof(eSalutationTypes), (int)SalutationFormat);
                PhoneFormat = (ePhoneFormats)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "PhoneFormat", typeof(ePhoneFormats), (int)PhoneFormat);
                Diacritics = (eDiacriticModes)GetEnumerationFromDSN(connection_, table_, setup_, "Process-Options", "Diacritics", typeof(eDiacriticModes), (int)Diacritics);

                AdvAddressCorrection = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "AdvAddressCorrection", AdvAddressCorrection);
                CorrectFirstName = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "CorrectFirstName", CorrectFirstName);
                StandardizeCompanyName = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "StandardizeCompanyName", StandardizeCompanyName);
                PreferredCity = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "PreferredCity", PreferredCity);
                CorrectSyntax = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "CorrectSyntax", CorrectSyntax);
                UpdateDomain = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "UpdateDomain", UpdateDomain);
                DatabaseLookUp = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "DatabaseLookUp", DatabaseLookUp);
                StandardizeCasing = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "StandardizeCasing", StandardizeCasing);
                SSNCascade = GetBoolFromDSN(connection_, table_, setup_, "Process-Options", "SSNCascade", SSNCascade);

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SetStringInDSN(connection_, table_, setup_, "Action-Options", "ActionFlags", Action.ToString());
                SetStringInDSN(connection_, table_, setup_, "Action-Options", "ActOptionFlags", ActOptions.ToString());

                SetStringInDSN(connection_, table_, setup_, "Process-Options", "OutputDataType", Parent.OutputDataType.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "CentricHint", CentricHint.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "NameOrderHint", NameOrderHint.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "MiddleNameLogic", MiddleNameLogic.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "GenderAggression", GenderAggression.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "GenderPopulation", GenderPopulation.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "PhoneFormat", PhoneFormat.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "Diacritics", Diacritics.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "SalutationFormat", SalutationFormat.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "AdvAddressCorrection", AdvAddressCorrection.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "CorrectFirstName", CorrectFirstName.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "StandardizeCompanyName", StandardizeCompanyName.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "PreferredCity", PreferredCity.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "CorrectSyntax", CorrectSyntax.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "UpdateDomain", UpdateDomain.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "DatabaseLookUp", DatabaseLookUp.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "StandardizeCasing", StandardizeCasing.ToString());
                SetStringInDSN(connection_, table_, setup_, "Process-Options", "SSNCascade", SSNCascade.ToString());

                return base.SaveToDSN(connection_, table_, setup_);
            }

            private bool IsMoreRecentBuild()
            {
                if (String.IsNullOrEmpty(Parent.Version) || GetVersion() == Parent.Version)
                    return false;

                int savedBuild = 0;
                int curBuild = 0;
                if (!Int32.TryParse(GetVersion().Split('.')[3], out curBuild) || !Int32.TryParse(Parent.Version.Split('.')[3], out savedBuild))
                    return false;
                if (curBuild > savedBuild)
                    return true;

                return false;
            }

            #endregion

            #region Validation

            /// <summary>
            /// Turns the settings' TokenResult into licence errors: connectivity and internal
            /// failures share one message, missing and invalid customer IDs share another, and
            /// other results add nothing. The action and licensed-package checks run only once the
            /// inputs reach Selected or Warning.
            /// </summary>
            public ErrorInfo[] Validate(PersonatorSettings settings_)
            {
                ErrorInfo[] validation = null;

                switch (settings_.TokenResult)
                {
                    case PersonatorTokenServer.eTokenServerResult.Connectivity:
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldTokenResult"), "edLicense", GetLocalizedString("prcError3"), GetLocalizedString("advWebServiceError")));
                        break;
                    case PersonatorTokenServer.eTokenServerResult.InternalError:
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldTokenResult"), "edLicense", GetLocalizedString("prcError3"), GetLocalizedString("advWebServiceError")));
                        break;
                    case PersonatorTokenServer.eTokenServerResult.MissingCustomerId:
                        validation = AppendErrorInfo(validation,
                            new ErrorInfo(eErrorType.Error,
                                          GetLocalizedString("vldTokenResult"), "edLicense",
                                          GetLocalizedString("advMissingCustomerId1"),
                                          GetLocalizedString("advMissingCustomerId2")));
                        break;
                    case PersonatorTokenServer.eTokenServerResult.InvalidCustomerId:
                        validation = AppendErrorInfo(validation,
                            new ErrorInfo(eErrorType.Error,
                                          GetLocalizedString("vldTokenResult"), "edLicense",
                                          GetLocalizedString("advMissingCustomerId1"),
                                          GetLocalizedString("advMissingCustomerId2")));
                        break;
                }

                if (Parent.InputFieldStatus >= eInputFieldStatus.Selected)
                {
                    if (String.IsNullOrEmpty(ProcessAction))
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldActionError"), "gbPersonatorActions", GetLocalizedString("vldActionError1"), GetLocalizedString("vldActionError1t")));

                    // LicensedPackages is an enum, so <= None catches zero and any negative value;
                    // this error is attached to no control.
                    if (LicensedPackages <= eAction.None)
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldLicPkgs"), "", GetLocalizedString("vldLicPkgs1"), GetLocalizedString("")));
                }
                return validation;
            }
            #endregion
        }
        #endregion

        #region Output Object

        /// <summary>
        /// Manages the result fields a user can send to the outputs. The field catalog comes from
        /// an embedded JSON resource. FieldSelected holds the chosen fields, keyed by MD_-prefixed
        /// column name, and InitOutputFields turns it into OutputFields and FieldPos. At run time
        /// ProcessOutput copies each returned field into the matching column of the chosen output.
        /// </summary>
        public class OutputObject : QuadeVik.MDSSISDataStore
        {
            #region Data
            
            /// <summary>
            /// Default field names without the MD_ prefix, each mapped to its description;
            /// LoadFromMetaData selects these when nothing else is found.
            /// </summary>
            public Dictionary<string, string> BasicFields;
            /// <summary>
            /// Each group name mapped to its display label, followed by that group's MD_ field keys
            /// mapped to the same label.
            /// </summary>
            public Dictionary<string, string> FieldNodes;
            public Dictionary<string, string> FieldDescription;
            public Dictionary<string, string> GroupDescription;
            /// <summary>
            /// Index into OutputFields for each selected field; InitOutputFields rebuilds it
            /// whenever OutputFields is rebuilt.
            /// </summary>
            public Dictionary<string, int> FieldPos;
            public Dictionary<string, int> FieldSize;
            public Dictionary<string, string> FieldSelected;
            public Dictionary<string, string> AllOutputFields;
            /// <summary>
            /// Number of fields the catalog lists for each group, including fields skipped as
            /// duplicates.
            /// </summary>
            public Dictionary<string, int> FieldCount;
            public OutputField[] OutputFields;
            /// <summary>
            /// Output column index with the output position (0 to 3) as first index and the
            /// OutputFields index as second; filled by PreExecute.
            /// </summary>
            private int[,] OutputMappings;
            private PersonatorData Parent;
            /// <summary>
            /// Names taken from the property fields of components saved before the version
            /// threshold in LoadFromMetaData; SaveToMetaData looks selected names up in it.
            /// </summary>
            List<string> CompatibleList;
            #endregion

            #region Constructor

            /// <summary>
            /// AllOutputFields starts empty and is filled from the catalog on the first
            /// LoadFromMetaData, which also creates FieldSelected. Until then LoadFromXml and
            /// LoadFromDSN find no fields to select.
            /// </summary>
            public OutputObject(PersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(PersonatorLoc));

                Parent = parent_;
                AllOutputFields = new Dictionary<string, string>();
            }

            #endregion

            #region OutputField Methods
            /// <summary>
            /// With no group list, maps each default field name to the description of its MD_ key
            /// and drops defaults missing from the catalog. With a group list, adds each group name
            /// mapped to its display label and then every field of that group mapped to the same
            /// label. Fields are matched to groups because the values of sortedFldList are group
            /// names.
            /// </summary>
            private Dictionary<string, string> SortNodes(SortedDictionary<string, string> sortedFldList, Dictionary<string, string> sortedGrpList)
            {
                Dictionary<string, string> sortedNodes = new Dictionary<string, string>();
                if (sortedGrpList == null)
                {
                    foreach (KeyValuePair<string, string> p in sortedFldList)
                    {
                        string fieldKey = string.Format("MD_{0}", p.Key);

                        if (FieldDescription.ContainsKey(fieldKey))
                            sortedNodes.Add(p.Key, FieldDescription[fieldKey]);
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, string> g in sortedGrpList)
                    {
                        sortedNodes.Add(g.Key, g.Value);
                        foreach (KeyValuePair<string, string> f in sortedFldList)
                        {
                            if (f.Value.Equals(g.Key))
                                sortedNodes.Add(f.Key, g.Value);
                        }
                    }
                }
                return sortedNodes;
            }

            /// <summary>
            /// Rebuilds the catalog from the embedded personatorOutFields JSON. It clears
            /// AllOutputFields, recreates the size, description, count and group maps, and then
            /// derives BasicFields and FieldNodes through SortNodes.
            /// </summary>
            private void GetOutputFieldsFromFile()
            {
                AllOutputFields.Clear();
                FieldSize = new Dictionary<string, int>();
                FieldDescription = new Dictionary<string, string>();
                FieldCount = new Dictionary<string, int>();
                GroupDescription = new Dictionary<string, string>();
                SortedDictionary<string, string> groups = new SortedDictionary<string, string>();
                SortedDictionary<string, string> defaultFields = new SortedDictionary<string, string>();
                SortedDictionary<string, string> allFields = new SortedDictionary<string, string>();

                JsonOutputFields oFields = new JsonOutputFields();
                byte[] jsonByteArray = TalriRex.Properties.Resources.personatorOutFields;
                Stream outputFields = new MemoryStream(jsonByteArray);
                using (StreamReader reader = new StreamReader(outputFields))
                {
                    string jsonString = reader.ReadToEnd();
                    // MaxJsonLength is raised to Int32.MaxValue so the JavaScriptSerializer length
                    // limit cannot reject a large catalog.
                    JavaScriptSerializer jss = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
                    oFields = jss.Deserialize<JsonOutputFields>(jsonString);
                }

                if (oFields.DefaultsFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> df in oFields.DefaultsFields)
                    {
                        if (!defaultFields.ContainsKey(df.Key))
                            defaultFields.Add(df.Key, df.Value);
                    }
                }
                // Groups are keyed by display label, so a later group whose label was already seen
                // is skipped together with all its fields. Field keys get the MD_ prefix, and a
                // field already listed in an earlier group stays with that first group.
                foreach (GroupList g in oFields.Groups)
                {
                    if (!groups.ContainsKey(g.grpDisplayLabel))
                    {
                        groups.Add(g.grpDisplayLabel, g.grpName);
                        GroupDescription.Add(g.grpName, g.grpDescription);
                        FieldCount.Add(g.grpName, g.fldList.Count);
                        foreach (FieldList fld in g.fldList)
                        {
                            string fieldKey = string.Format("MD_{0}", fld.fldName);
                            if (!string.IsNullOrEmpty(fieldKey) && !allFields.ContainsKey(fieldKey))
                            {
                                allFields.Add(fieldKey, g.grpName);
                                FieldDescription.Add(fieldKey, fld.fldDescription);
                                FieldSize.Add(fieldKey, fld.fldSize);
                                AllOutputFields.Add(fieldKey, g.grpName);
                            }
                        }
                    }
                }
                // Inverts groups into a map from group name to display label. It is filled in
                // display-label order because groups is a SortedDictionary.
                Dictionary<string, string> sortedDisplayGroups = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> g in groups)
                    sortedDisplayGroups.Add(g.Value, g.Key);

                BasicFields = SortNodes(defaultFields, null);
                FieldNodes = SortNodes(allFields, sortedDisplayGroups);
            }

            /// <summary>
            /// Builds OutputFields from FieldSelected, one entry per selected field in enumeration
            /// order, sized from FieldSize, and records each position in FieldPos. Names ending in
            /// _Latitude or _Longitude get OutputLatLongDataType and the rest OutputDataType. Every
            /// selected key must be in FieldSize, which holds exactly the catalog keys.
            /// OutputMappings is reallocated with four rows, one per output position.
            /// </summary>
            private void InitOutputFields()
            {
                OutputMappings = new int[4, FieldSelected.Count];
                OutputFields = new OutputField[FieldSelected.Count];
                FieldPos = new Dictionary<string, int>();
                int i = 0;
                foreach (KeyValuePair<string, string> p in FieldSelected)
                {
                    OutputFields[i] = new OutputField(p.Key, Parent.OutputDataType, FieldSize[p.Key]);
                    //Lattitude and Longitude fields
                    if (p.Key.EndsWith("_Latitude") || p.Key.EndsWith("_Longitude"))
                        ChangeFieldType(OutputFields[i], Parent.OutputLatLongDataType);
                    FieldPos.Add(p.Key, i);
                    ++i;
                }
            }
            /// <summary>
            /// Sets the given type on every selected field, latitude and longitude fields included.
            /// </summary>
            public void ChangeCharacterFieldType(DataType dataType_)
            {
                for (int i = 0; i < OutputFields.Length; ++i)
                {
                    ChangeFieldType(OutputFields[i], dataType_);
                }
            }

            /// <summary>
            /// Changes only the fields whose names end in _Latitude or _Longitude.
            /// </summary>
            public void ChangeNumericFieldType(DataType dataType_)
            {
                for (int i = 0; i < OutputFields.Length; ++i)
                {
                    //Lattitude and Longitude fields
                    if (OutputFields[i].FieldName.EndsWith("_Latitude") || OutputFields[i].FieldName.EndsWith("_Longitude"))
                        ChangeFieldType(OutputFields[i], dataType_);
                }
            }

            /// <summary>
            /// Exact, case-sensitive key lookup in FieldSelected; LoadFromMetaData must have run
            /// first, since it creates FieldSelected.
            /// </summary>
            public bool IsOutputField(string fieldName_)
            {
                if (string.IsNullOrEmpty(fieldName_))
                    return false;
                return (FieldSelected.Count > 0 && FieldSelected.ContainsKey(fieldName_));
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                if (IsOutputField(field_))
                {
                    usage_ = field_;
                    return true;
                }
                usage_ = "";
                return false;
            }
            #endregion
            #region Data Storage

            /// <summary>
            /// Reloads the catalog and rebuilds FieldSelected. The selection comes from the
            /// property fields for older saves, otherwise from the output columns, and from the
            /// catalog defaults when neither yields a field. OutputFields is then rebuilt through
            /// InitOutputFields. RequestColumns is read into the parent here as well.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                if (AllOutputFields != null)
                {
                    GetOutputFieldsFromFile();
                    FieldSelected = new Dictionary<string, string>();
                    CompatibleList = new List<string>();

                    IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                    IDTSOutput100 output = componentMetaData_.OutputCollection[0];

                    Parent.RequestColumns = GetStringPropertyFromMetaData(properties, "ProcessColumns", Parent.RequestColumns);

                    // The saved version is compared as a version number. An empty or unreadable
                    // version counts as older. Older packages take their selection from the
                    // property fields and record the names in CompatibleList.
                    Version savedVersion;
                    if (!System.Version.TryParse(Parent.Version, out savedVersion) || savedVersion < new Version(1, 0, 0, 2362))
                    {
                        for (int i = 0; i < propertyFields_.Length; ++i)
                        {
                            if (AllOutputFields.ContainsKey(propertyFields_[i].FieldName))
                            {
                                CompatibleList.Add(propertyFields_[i].FieldName);
                                FieldSelected.Add(propertyFields_[i].FieldName, "");
                            }
                        }
                    }
                    else
                    {
                        // Walks output 0 only. A column's properties are scanned until one holds
                        // the value ResultCode, which ends the scan for that column. A property
                        // that IsPropertyType reports as OutputType, or one whose value equals the
                        // column name, selects the column when its name is a catalog key.
                        foreach (IDTSOutputColumn100 outputCol in output.OutputColumnCollection)
                        {
                            foreach (IDTSCustomProperty100 prop in outputCol.CustomPropertyCollection)
                            {
                                if (prop.Value.ToString().Equals("ResultCode"))
                                    break;
                                if (IsPropertyType(prop, "OutputType") || String.Equals(prop.Value.ToString(), outputCol.Name))
                                {
                                    string columnName = outputCol.Name;

                                    if (AllOutputFields.ContainsKey(columnName))
                                        FieldSelected.Add(columnName, AllOutputFields[columnName]);

                                }

                            }
                        }
                    }
                    // BasicFields keys lack the prefix, so it is added back. SortNodes kept only
                    // defaults that have a catalog description, so each prefixed name is present
                    // in AllOutputFields.
                    if (FieldSelected.Count == 0)
                    {
                        foreach (KeyValuePair<string, string> bf in BasicFields)
                        {
                            string fieldName = string.Format("MD_{0}", bf.Key);
                            FieldSelected.Add(fieldName, AllOutputFields[fieldName]);
                        }
                    }
                    InitOutputFields();
                }
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Runs only when fields are selected. It rebuilds OutputFields, writes ProcessColumns,
            /// and adds a new column for each selected field to every output, setting OutputType to
            /// the column name so LoadFromMetaData can recognise it later. The parent calls this
            /// only when OutputChanged is set, after clearing the column properties.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (FieldSelected.Count > 0)
                {
                    InitOutputFields();
                    IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                    SetCustomProperty(properties, "ProcessColumns", Parent.RequestColumns);

                    foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                    {
                        foreach (KeyValuePair<string, string> f in FieldSelected)
                        {
                            string colName = f.Key;
                            int index = FieldPos[colName];
                            // Looks for a legacy name that contains colName; when one is found it
                            // replaces colName. The column is then created only if that name
                            // equals OutputFields[index].FieldName, which holds the catalog key.
                            int compat = CompatibleList.FindIndex(delegate(string a) { return a.Contains(colName); });
                            if (compat >= 0)
                                colName = CompatibleList[compat];
                            if (OutputFields[index].FieldName.Equals(colName))
                            {
                                IDTSOutputColumn100 outputCol = output.OutputColumnCollection.New();
                                outputCol.Name = colName;

                                // A length is passed only for DT_STR and DT_WSTR, and a code page
                                // only for DT_STR and DT_TEXT; other types get 0 for both.
                                // Example: a DT_WSTR field of size 50 gets length 50 and code page
                                // 0.
                                int len = OutputFields[index].DataType == DataType.DT_STR || OutputFields[index].DataType == DataType.DT_WSTR ? OutputFields[index].Size : 0;
                                int codePage = OutputFields[index].DataType == DataType.DT_STR || OutputFields[index].DataType == DataType.DT_TEXT ? 65001 : 0;

                                outputCol.SetDataTypeProperties(OutputFields[index].DataType, len, outputCol.Precision, outputCol.Scale, codePage);

                                SetCustomProperty(outputCol.CustomPropertyCollection, "OutputType", colName);
                            }
                        }
                    }
                }

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Selects each catalog field whose entry in the first OutputFields element is
            /// non-empty. When at least one is found FieldSelected is replaced; otherwise the
            /// current selection is kept. OutputFields is not rebuilt here but on the next
            /// InitOutputFields call.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc, XmlElement xmlSection)
            {
                Dictionary<string, string> compFields = new Dictionary<string, string>();

                XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("OutputFields")[0];

                foreach (KeyValuePair<string, string> f in AllOutputFields)
                {
                    string temp = GetStringFromXml(section, f.Key, "");
                    if (!String.IsNullOrEmpty(temp))
                    {
                        if (!compFields.ContainsKey(f.Key))
                            compFields.Add(f.Key, f.Value);
                    }
                }
                if (compFields.Count > 0)
                {
                    FieldSelected.Clear();
                    FieldSelected = compFields;
                }
                return base.LoadFromXml(xmlDoc, xmlSection);
            }

            /// <summary>
            /// Writes each selected key with the group name stored as its value; keys of an empty
            /// selection produce an empty section.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc, XmlElement xmlSection)
            {
                XmlElement section = xmlDoc.CreateElement("OutputFields");

                if (FieldSelected.Count > 0)
                {
                    foreach (KeyValuePair<string, string> p in FieldSelected)
                    {
                        SetStringInXml(xmlDoc, section, p.Key, p.Value);
                    }
                }

                xmlSection.AppendChild(section);


                return base.SaveToXml(xmlDoc, xmlSection);
            }

            /// <summary>
            /// Same rule as LoadFromXml, read from the OutputFields section of the setup table:
            /// only non-empty entries select a field, and an empty result keeps the current
            /// selection.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                Dictionary<string, string> compFields = new Dictionary<string, string>();

                foreach (KeyValuePair<string, string> f in AllOutputFields)
                {
                    string temp = GetStringFromDSN(connection_, table_, setup_, "OutputFields", f.Key, "");
                    if (!String.IsNullOrEmpty(temp) && !compFields.ContainsKey(f.Key))
                    {
                        compFields.Add(f.Key, f.Value);
                    }
                }
                if (compFields.Count > 0)
                {
                    FieldSelected.Clear();
                    FieldSelected = compFields;
                }

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (FieldSelected.Count > 0)
                {
                    foreach (KeyValuePair<string, string> p in FieldSelected)
                    {
                        SetStringInDSN(connection_, table_, setup_, "OutputFields", p.Key, p.Value);
                    }
                }
                return base.SaveToDSN(connection_, table_, setup_);
            }
            #endregion

            #region Process

            /// <summary>
            /// Fills OutputMappings for every output position from the fields LoadFromMetaData
            /// selected.
            /// </summary>
            public bool PreExecute(PersonatorSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

                return true;
            }

            /// <summary>
            /// For each returned field, finds the selected column named MD_ plus the field name and
            /// writes the value into the current row of outBuffer_; fields that are not selected
            /// are ignored. The PhoneNumber value is reformatted in place inside the record,
            /// because passing a field of a foreach variable by ref requires RecField to be a
            /// class.
            /// </summary>
            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer buffer_, int outPin_, PipelineBuffer outBuffer_, PersonatorService.OutputRecord record_)
            {
                foreach (RecField r in record_.OutputFields)
                {
                    for (int i = 0; i < this.OutputFields.Length; ++i)
                    {
                        if (OutputFields[i].FieldName == ("MD_" + r.Field))
                        {
                            if (r.Field == "PhoneNumber")
                                FormatPhoneNumber(ref r.Value);
                            SetStringInBuffer(outBuffer_, OutputMappings[outPin_, i], OutputFields[i], r.Value);
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// After trimming, a value of exactly 10 characters is split 3-3-4, and a longer one is
            /// split 3-3-4 with the remainder as extension; shorter values stay unchanged. Example:
            /// 1112223333 with ParensAndDashes becomes (111) 222-3333, and 1112223333x5 becomes
            /// (111) 222-3333 x5.
            /// </summary>
            private void FormatPhoneNumber(ref string phone)
            {
                phone = phone.Trim();

                if (phone.Length == 10)
                {
                    phone = BuildPhone(phone.Substring(0,3), phone.Substring(3,3), phone.Substring(6), "");
                    return;
                }
                if (phone.Length > 10)
                {
                    phone = BuildPhone(phone.Substring(0, 3), phone.Substring(3, 3), phone.Substring(6, 4), phone.Substring(10));
                    return;
                }
            }

            /// <summary>
            /// When area code, prefix and suffix are all non-blank, the chosen format includes the
            /// area code. With only prefix and suffix it uses the seven-digit form, in which both
            /// parens styles drop the parens. The extension is appended after a space, or stands
            /// alone when no number was built; with nothing present the result is empty.
            /// </summary>
            private string BuildPhone(string areaCode, string prefix, string suffix, string extension)
            {
                string phoneNumber = "";

                if (areaCode.Trim() != "" && prefix.Trim() != "" && suffix.Trim() != "")
                {
                    switch (Parent.ActOpts.PhoneFormat)
                    {
                        case ActionOpts.ePhoneFormats.ParensAndDashes:
                            //(111) 222-3333
                            phoneNumber = String.Format("({0}) {1}-{2}", areaCode, prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.ParensAndSpaces:
                            //(111) 222 3333
                            phoneNumber = String.Format("({0}) {1} {2}", areaCode, prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.Dashes:
                            //111-222-3333
                            phoneNumber = String.Format("{0}-{1}-{2}", areaCode, prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.Spaces:
                            //111 222 3333
                            phoneNumber = String.Format("{0} {1} {2}", areaCode, prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.Periods:
                            //111.222.3333
                            phoneNumber = String.Format("{0}.{1}.{2}", areaCode, prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.None:
                            //1112223333
                            phoneNumber = String.Format("{0}{1}{2}", areaCode, prefix, suffix);
                            break;
                    }
                }
                else if (prefix.Trim() != "" && suffix.Trim() != "")
                {
                    switch (Parent.ActOpts.PhoneFormat)
                    {
                        case ActionOpts.ePhoneFormats.ParensAndDashes:
                            //222-3333
                            phoneNumber = String.Format("{0}-{1}", prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.ParensAndSpaces:
                            //222 3333
                            phoneNumber = String.Format("{0} {1}", prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.Dashes:
                            //222-3333
                            phoneNumber = String.Format("{0}-{1}", prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.Spaces:
                            //222 3333
                            phoneNumber = String.Format("{0} {1}", prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.Periods:
                            //222.3333
                            phoneNumber = String.Format("{0}.{1}", prefix, suffix);
                            break;
                        case ActionOpts.ePhoneFormats.None:
                            //2223333
                            phoneNumber = String.Format("{0}{1}", prefix, suffix);
                            break;
                    }
                }

                if (extension.Trim() != "" && phoneNumber.Trim() != "")
                    phoneNumber += String.Format(" {0}", extension);
                else if (extension.Trim() != "")
                    phoneNumber = String.Format("{0}", extension);

                return phoneNumber;
            }

            /// <summary>
            /// Runs only once the inputs reach Selected or Warning. No selected output fields is an
            /// error, unless the request action contains Verify and the filter's
            /// ResultOutColumnName is set, in which case it is only a warning.
            /// </summary>
            public ErrorInfo[] Validate()
            {
                ErrorInfo[] validation = null;

                if (Parent.InputFieldStatus >= eInputFieldStatus.Selected)
                {
                    switch(Parent.OutputFieldStatus)
                    {
                        case eOutputFieldStatus.NoneSelected:
                            if (Parent.RequestAction.Contains("Verify") && !String.IsNullOrEmpty(Parent.Filter.ResultOutColumnName))
                            {
                                validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldOutputWarning"), "tvOutputCol", GetLocalizedString("vldOutputWarning1"), GetLocalizedString("vldOutputWarning1t")));
                                break;
                            }
                            validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputError"), "tvOutputCol", GetLocalizedString("vldOutputError1"), GetLocalizedString("vldOutputError1t")));
                            break;
                        case eOutputFieldStatus.NoOutputAddress:
                            validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputError"), "tvOutputCol", GetLocalizedString("vldOutputError2"), GetLocalizedString("vldOutputError2t")));
                            break;
                    }
                }
                return validation;
            }

            #endregion
        }
        #endregion

        #region Personator Object

        /// <summary>
        /// Maps input usage names (keys) to input column names (values) in InputFields. PreExecute
        /// turns the column names into buffer positions, and ProcessInput reads the current row
        /// into a list of RecField pairs for the service request.
        /// </summary>
        public class PersonatorObject : QuadeVik.MDSSISDataStore
        {
            #region Data

            public Dictionary<string, string> InputFields;
            /// <summary>
            /// Usage key to input buffer column index, built by PreExecute.
            /// </summary>
            private Dictionary<string, int> FieldPos;
            private PersonatorData Parent;
            #endregion

            #region Constructor

            public PersonatorObject(PersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(PersonatorLoc));
                Parent = parent_;
                InputFields = new Dictionary<string, string>();
            }

            #endregion
            /// <summary>
            /// Reverse lookup: returns the first usage key whose column name equals field_,
            /// ignoring case.
            /// </summary>
            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> fields in InputFields)
                    {
                        if (String.Compare(fields.Value, field_, true) == 0)
                        {
                            usage_ = fields.Key;
                            return true;
                        }
                    }
                }
                usage_ = "";
                return false;
            }


            #region Data Storage

            /// <summary>
            /// Runs only while InputFields is empty, so later calls keep the first mapping. For
            /// each input column, the first custom property whose value equals the column name
            /// supplies the key as its property name; otherwise an InputType property whose value
            /// is not True supplies the key as its value. Dictionary.Add throws if two columns
            /// yield the same key.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                if (InputFields.Count == 0)
                {
                    IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                    Parent.EnableFreeForm = GetBoolPropertyFromMetaData(properties, "FreeForm", Parent.EnableFreeForm);

                    IDTSInput100 input = componentMetaData_.InputCollection[0];

                    foreach (IDTSInputColumn100 inputCol in input.InputColumnCollection)
                    {
                        foreach (IDTSCustomProperty100 prop in inputCol.CustomPropertyCollection)
                        {
                            if (String.Equals(prop.Value.ToString(), inputCol.Name))
                            {
                                InputFields.Add(prop.Name, inputCol.Name);
                                break;
                            }
                            else if (prop.Name.Equals("InputType") && !prop.Value.ToString().Equals("True"))
                            {
                                InputFields.Add(prop.Value.ToString(), inputCol.Name);
                                break;
                            }

                        }
                    }
                }
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// When no input is mapped it writes nothing and skips base.SaveToMetaData; otherwise
            /// it saves the FreeForm flag and the mappings.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (InputFields.Count == 0)
                    return true;

                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                SetCustomProperty(properties, "FreeForm", Parent.EnableFreeForm.ToString());

                SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields);

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Reads only the names in the parent's InFieldNameList, so a mapping stored under any
            /// other key is ignored, and an empty entry leaves that name unmapped.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("InputFields")[0];

                Parent.EnableFreeForm = GetBoolFromXml(section, "FreeForm", Parent.EnableFreeForm);

                InputFields.Clear();
                foreach (String fieldName in Parent.InFieldNameList)
                {
                    string temp = GetStringFromXml(section, fieldName, "");
                    if (temp != "")
                        InputFields.Add(fieldName, temp);
                }

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = xmlDoc_.CreateElement("InputFields");

                SetStringInXml(xmlDoc_, section, "FreeForm", Parent.EnableFreeForm.ToString());

                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> p in InputFields)
                    {
                        SetStringInXml(xmlDoc_, section, p.Key, p.Value);
                    }
                }

                xmlSection_.AppendChild(section);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Same rule as LoadFromXml, read from the InputFields section of the setup table.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                Parent.EnableFreeForm = GetBoolFromDSN(connection_, table_, setup_, "InputFields", "FreeForm", Parent.EnableFreeForm);

                InputFields.Clear();
                foreach (String fieldName in Parent.InFieldNameList)
                {
                    string temp = GetStringFromDSN(connection_, table_, setup_, "InputFields", fieldName, "");
                    if (temp != "")
                        InputFields.Add(fieldName, temp);
                }

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SetStringInDSN(connection_, table_, setup_, "InputFields", "FreeForm", Parent.EnableFreeForm.ToString());

                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> p in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "InputFields", p.Key, p.Value);
                    }
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }


            #endregion

            #region Process


            /// <summary>
            /// Returns false when no inputs are mapped, which makes the parent's PreExecute fail.
            /// Each usage key gets the buffer index of the input column with the same name, found
            /// through its lineage ID; a key whose column no longer exists gets no position and is
            /// skipped later.
            /// </summary>
            public bool PreExecute(PersonatorSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                IDTSInput100 input = componentMetaData_.InputCollection[0];

                if (InputFields.Count == 0)
                    return false;

                FieldPos = new Dictionary<string, int>();

                foreach (KeyValuePair<string, string> f in InputFields)
                {
                    foreach (IDTSInputColumn100 inputCol in input.InputColumnCollection)
                    {
                        if (f.Value.Equals(inputCol.Name))
                        {
                            FieldPos.Add(f.Key, bufferManager_.FindColumnByLineageID(input.Buffer, inputCol.LineageID));
                            break;
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Adds one RecField per mapped key that has a position, holding the current row's
            /// value as a string, to the caller's list.
            /// </summary>
            public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_, ref List<RecField> records)
            {
                foreach (KeyValuePair<string, string> inName in InputFields)
                {
                    foreach (KeyValuePair<string, int> f in FieldPos)
                    {
                        if (f.Key.Equals(inName.Key))
                        {
                            records.Add(new RecField(f.Key, GetStringFromBuffer(buffer_, f.Value)));
                            break;
                        }
                    }
                }
                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
            {
                return true;
            }

            #endregion

            #region Validation

            /// <summary>
            /// Stops at the first licence problem: empty licence text, a missing licence or an
            /// expired one. Otherwise each mapping is type-checked against the input columns, and
            /// InputFieldStatus then adds at most one rule message; statuses without a case, such
            /// as Selected, add nothing.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, PersonatorSettings settings_)
            {
                ErrorInfo[] validation = null;
                if (settings_.License == "")
                {
                    validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError1"), GetLocalizedString("vldAdvancedError1t")));
                    return validation;
                }


                DateTime expirationDate;
                int days;

                PersonatorSettings.eLicenseTest licTest = settings_.TestLicense(settings_.License, out expirationDate, out days);

                if (licTest == PersonatorSettings.eLicenseTest.LicenseMissing)
                {
                    validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError2"), GetLocalizedString("vldAdvancedError2t")));
                    return validation;
                }

                if (licTest == PersonatorSettings.eLicenseTest.LicenseExpired)
                {
                    validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError3"), GetLocalizedString("vldAdvancedError3t")));
                    return validation;
                }


                // FieldDataType is given the usage key; when it finds a type outside the four
                // string types, an error is added for that key.
                foreach (KeyValuePair<string, string> inName in InputFields)
                {
                    DataType dataType;
                    if (FieldDataType(inName.Key, metaData_.InputCollection[0].InputColumnCollection, out dataType))
                    {
                        if (dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
                            validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, inName.Key, GetLocalizedString("vldInputError"), String.Format(GetLocalizedString("vldInputError1"), inName.Key, dataType.ToString()), GetLocalizedString("vldInputError1t")));
                    }
                }
                switch (Parent.InputFieldStatus)
                {
                    case eInputFieldStatus.InitState:
                        break;
                    case eInputFieldStatus.NoneSelected:
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputRule"), "gbInNameFields", GetLocalizedString("vldInputRule1"), GetLocalizedString("vldInputRule1t")));
                        break;
                    case eInputFieldStatus.MissingAddress:
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputRule"), "cbInAddressLine1", GetLocalizedString("vldInputRule4"), GetLocalizedString("vldInputRule4t")));
                        break;
                    case eInputFieldStatus.MissingFullAddress:
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputRule"), "cbInZipCode", GetLocalizedString("vldInputRule5"), GetLocalizedString("vldInputRule5t")));
                        break;
                    // GetDupInput reports the duplicated mapping, and its resultingColumns text
                    // both names the control, with a cbIn prefix, and fills the message.
                    case eInputFieldStatus.Warning:
                        string outFieldName;
                        string inFieldName;
                        string resultingColumns;
                        PersonatorForm.GetDupInput(InputFields, out outFieldName, out inFieldName, out resultingColumns);
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldInputRule"), "cbIn" + resultingColumns, String.Format(GetLocalizedString("vldInputRule6"), outFieldName, inFieldName, resultingColumns), GetLocalizedString("vldInputRule6t")));
                        break;
                    case eInputFieldStatus.NoAddressField:
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputRule"), "gbInAddressFields", GetLocalizedString("vldInputRule8"), GetLocalizedString("vldInputRule8t")));
                        break;


                }
                return validation;
            }
            #endregion
        }
        #endregion

        #region Pass Through

        /// <summary>
        /// Copies chosen input columns unchanged to the outputs. Records come back from the service
        /// later and on worker threads, so ProcessInput stores a snapshot of each row's
        /// pass-through values in that thread's list, and ProcessOutput copies the row at the
        /// returned record index into the output buffer.
        /// </summary>
        public class PassThrough : QuadeVik.MDSSISDataStore
        {
            #region Helper Buffer

            /// <summary>
            /// One row's pass-through values in PassThroughFields order; each field's Position is
            /// the input buffer index set by MapPassThroughFieldsFromMetaData.
            /// </summary>
            private class PassThroughRow
            {
                public PassThroughColumn[] Columns;

                public PassThroughRow(PipelineBuffer buffer_, InputField[] inputFields_)
                {
                    Columns = new PassThroughColumn[inputFields_.Length];

                    for (int i = 0; i < inputFields_.Length; ++i)
                    {
                        Columns[i] = new PassThroughColumn(buffer_, inputFields_[i].Position);
                    }
                }
            }

            #endregion

            #region Constructor

            public PassThrough(PersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(PersonatorLoc));

                Parent = parent_;
            }

            #endregion

            #region Data

            public InputField[] PassThroughFields;

            /// <summary>
            /// One list of rows per transmission thread. A row's index in the list must equal the
            /// record Id the service returns for that batch, and ClearBuffer empties the list once
            /// the batch has been written.
            /// </summary>
            private ArrayList[] Buffers;

            /// <summary>
            /// Output column index with the output position as first index and the pass-through
            /// field as second; a negative entry means the column is absent on that output and is
            /// skipped.
            /// </summary>
            private int[,] OutputMappings;

            private PersonatorData Parent;

            #endregion

            public void ClearPassThroughFields()
            {
                PassThroughFields = null;
            }

            /// <summary>
            /// Grows the array by one by copying the old entries into a new array; the new field's
            /// buffer position is set later by the mapping step in PreExecute.
            /// </summary>
            public void AddPassThroughField(string fieldName_)
            {
                int len = PassThroughFields == null ? 0 : PassThroughFields.Length;
                InputField[] fields = new InputField[len + 1];

                if (len > 0)
                    Array.Copy(PassThroughFields, fields, len);

                fields[len] = new InputField(fieldName_);
                PassThroughFields = fields;
            }

            /// <summary>
            /// Case-insensitive name search; returns false while the list is null.
            /// </summary>
            public bool IsPassThroughField(string fieldName_)
            {
                if (PassThroughFields == null)
                    return false;

                for (int i = 0; i < PassThroughFields.Length; ++i)
                {
                    if (string.Compare(PassThroughFields[i].FieldName, fieldName_, true) == 0)
                        return true;
                }

                return false;
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                if (IsPassThroughField(field_))
                {
                    usage_ = field_;
                    return true;
                }
                usage_ = "";
                return false;
            }

            #region Data Storage

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                LoadPassThroughFieldsFromMetaData(componentMetaData_, propertyFields_, ref PassThroughFields);

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                SavePassThroughFieldsToMetaData(designtimeComponent_, componentMetaData_, propertyFields_, PassThroughFields, Parent.OutputChanged, "");

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("PassThrough")[0];

                LoadPassThroughFieldsFromXml(section, "Field", ref PassThroughFields);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = xmlDoc_.CreateElement("PassThrough");

                if (PassThroughFields != null)
                {
                    SavePassThroughFieldsToXml(xmlDoc_, section, "Field", PassThroughFields);
                }

                xmlSection_.AppendChild(section);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                LoadPassThroughFieldsFromDSN(connection_, table_, setup_, "PassThrough", "Field", ref PassThroughFields);

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (PassThroughFields != null)
                {
                    SavePassThroughFieldsToDSN(connection_, table_, setup_, "PassThrough", "Field", PassThroughFields);
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            #endregion

            #region Process

            /// <summary>
            /// Creates one empty row list per transmission thread and maps every pass-through field
            /// for all four output positions; PassThroughFields must be non-null here because its
            /// length sizes OutputMappings.
            /// </summary>
            public bool PreExecute(PersonatorSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, int nThreads_)
            {
                Buffers = new ArrayList[nThreads_];
                for (int thread = 0; thread < nThreads_; ++thread)
                {
                    Buffers[thread] = new ArrayList();
                }

                OutputMappings = new int[4, PassThroughFields.Length];

                MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, ref PassThroughFields, ref OutputMappings);

                return true;
            }

            /// <summary>
            /// thread_ is the slot chosen by the parent's ProcessInput; rows are appended in the
            /// same order the records are put into that slot's service.
            /// </summary>
            public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_, int thread_)
            {
                Buffers[thread_].Add(new PassThroughRow(buffer_, PassThroughFields));

                return true;
            }

            /// <summary>
            /// row_ is the record Id returned by the service, used as the index into the thread's
            /// row list.
            /// </summary>
            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_, int row_, int thread_)
            {
                for (int i = 0; i < PassThroughFields.Length; ++i)
                {
                    if (OutputMappings[outPin_, i] >= 0)
                        PassThroughField(((PassThroughRow)Buffers[thread_][row_]).Columns[i], outBuffer_, OutputMappings[outPin_, i]);
                }

                return true;
            }

            public bool ClearBuffer(int thread_)
            {
                Buffers[thread_].Clear();

                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
            {
                return true;
            }

            #endregion

            #region Validation

            /// <summary>
            /// A pass-through column with the same name as a selected result field is an error.
            /// </summary>
            public ErrorInfo[] Validate()
            {
                ErrorInfo[] validation = null;

                if (Parent.InputFieldStatus >= eInputFieldStatus.InitState)
                {
                    if (PassThroughFields != null)
                    {
                        for (int i = 0; i < PassThroughFields.Length; ++i)
                        {
                            if (Parent.Output.IsOutputField(PassThroughFields[i].FieldName))
                            {
                                validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldPassThroughError"), "dgPTPassThrough", String.Format(GetLocalizedString("vldFilterError8"), PassThroughFields[i].FieldName), GetLocalizedString("vldFilterError7t")));
                            }
                        }
                    }
                }
                return validation;
            }
            #endregion
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Default pin names are numbered from 1, and the five stores are created with this
        /// instance as their parent; InFieldNameList is filled last.
        /// </summary>
        public PersonatorData()
        {
            InitializeLocalizedResources(typeof(PersonatorLoc));

            for (int i = 0; i < InputPinNames.Length; ++i)
                InputPinNames[i] = String.Format("Personator Input {0}", i + 1);
            for (int i = 0; i < OutputPinNames.Length; ++i)
                OutputPinNames[i] = String.Format("Personator Output {0}", i + 1);

            Personator = new PersonatorObject(this);
            ActOpts = new ActionOpts(this);
            Output = new OutputObject(this);
            PassThru = new PassThrough(this);
            Filter = new Filtering(this);

            OutputChanged = false;
            InitInputFieldNameList();
        }

        #endregion

        /// <summary>
        /// Builds the usage names from the public properties of garvaVia.RequestRecord, skipping
        /// RecordID, Reserved and FreeForm and prefixing In; a property X gives InX. The XML and
        /// DSN input loaders read only these names.
        /// </summary>
        private void InitInputFieldNameList()
        {
            if (InFieldNameList.Count > 0)
                InFieldNameList.Clear();


            garvaVia.RequestRecord rec = new garvaVia.RequestRecord();

            Type recType = rec.GetType();
            PropertyInfo[] info = recType.GetProperties();

            foreach (PropertyInfo prop in info)
            {
                if (!(prop.Name.Equals("RecordID") || prop.Name.Equals("Reserved") || prop.Name.Equals("FreeForm")))
                    InFieldNameList.Add("In" + prop.Name);
            }
        }


        #region Data

        /// <summary>
        /// Version string read from the PersonatorVersion property. LoadFromMetaData treats a
        /// non-empty value as the mark that loading has already happened, and the stores compare it
        /// with the running build.
        /// </summary>
        public string Version;
        public string SQLVersion;
        public string LogVersion;
        public PersonatorObject Personator;
        public ActionOpts ActOpts;
        public PassThrough PassThru;
        public OutputObject Output;
        public Filtering Filter;

        /// <summary>
        /// When true, SaveToMetaData clears and recreates the output columns;
        /// PassThrough.SaveToMetaData also receives it.
        /// </summary>
        public bool OutputChanged;
        public bool EnableFreeForm;
        public eInputFieldStatus InputFieldStatus;
        public eOutputFieldStatus OutputFieldStatus;
        /// <summary>
        /// Gathered in LoadFromMetaData and passed to each store's save, so SaveToMetaData depends
        /// on an earlier load.
        /// </summary>
        private PropertyField[] PropertyFields;
        public List<string> InFieldNameList = new List<string>();

        #endregion

        #region Validation

        /// <summary>
        /// Checks pin names and community mode here, then appends the results of each store's
        /// Validate in a fixed order. Returns null when there are no findings.
        /// </summary>
        public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, PersonatorSettings settings_)
        {
            ErrorInfo[] validation = null;
            ErrorInfo[] objInfo;

            //Output Pin check
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                if(OutputPinNames[i] == "")
                    validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, Filter.GetLocalizedString("vldFilterError"), String.Format("edOFName{0}", i + 1), String.Format(Filter.GetLocalizedString("vldFilterError5"), i+1), Filter.GetLocalizedString("vldFilterError5t")));
            }

            // Every pair of pin names is compared, ignoring case, and the error goes on the later
            // pin's name control; a name used three times gives one error per pair.
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                for (int j = i+1; j < OutputPinNames.Length; ++j)
                {
                    if(String.Compare(OutputPinNames[i], OutputPinNames[j], true) == 0)
                        validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, Filter.GetLocalizedString("vldFilterError"), String.Format("edOFName{0}", j + 1), String.Format(Filter.GetLocalizedString("vldFilterError6"), OutputPinNames[i], i + 1, j + 1), Filter.GetLocalizedString("vldFilterError6t")));
                }
            }
            //Community Mode check
            if (settings_.IsCommunityMode)
            {
                validation = AppendErrorInfo(validation, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError4"), GetLocalizedString("vldAdvancedError4t")));
            }
            //gather validation from other classes
            if ((objInfo = Personator.Validate(metaData_, settings_)) != null)
                validation = AppendErrorInfo(validation, objInfo);

            if ((objInfo = ActOpts.Validate(settings_)) != null)
                validation = AppendErrorInfo(validation, objInfo);

            if ((objInfo = Output.Validate()) != null)
                validation = AppendErrorInfo(validation, objInfo);

            if ((objInfo = PassThru.Validate()) != null)
                validation = AppendErrorInfo(validation, objInfo);

            if ((objInfo = Filter.Validate(metaData_, settings_)) != null)
                validation = AppendErrorInfo(validation, objInfo);

            return validation;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Only PersonatorObject's mappings are consulted.
        /// </summary>
        public bool IsInputField(string field_, out string usage_)
        {
            if (Personator.IsInputField(field_, out usage_))
                return true;

            return false;
        }

        /// <summary>
        /// Checks the filter's ResultCode column and then the pass-through columns; selected result
        /// fields are not consulted here.
        /// </summary>
        public bool IsOutputField(string field_, out string usage_)
        {
            if (Filter.IsOutputField(field_, out usage_) || PassThru.IsOutputField(field_, out usage_))
                return true;

            return false;
        }

        public void ChangeCharacterFieldType(DataType dataType_)
        {
            Output.ChangeCharacterFieldType(dataType_);
            Filter.ChangeCharacterFieldType(dataType_);
        }

        public void ChangeNumericFieldType(DataType dataType_)
        {
            Output.ChangeNumericFieldType(dataType_);
        }

        #endregion

        #region Data Storage

        /// <summary>
        /// Loads once per instance: a non-empty Version returns true without reading anything. Pin
        /// names come from the InputPinName and OutputPinName properties, numbered from 0, falling
        /// back to the existing input or output names. The stores then load in order, stopping at
        /// the first failure.
        /// </summary>
        public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            if (!String.IsNullOrEmpty(Version))
                return true;

            SQLVersion = GetSQLVersion();
            LogVersion = QuadeVik.MDSSISDataStore.GetVersion();
            Version = QuadeVik.MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "PersonatorVersion", "");
            
            for (int i = 0; i < InputPinNames.Length; ++i)
            {
                string inputName = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), "");
                if (inputName == "" && componentMetaData_.InputCollection.Count > i)
                    InputPinNames[i] = componentMetaData_.InputCollection[i].Name;
                else if (inputName != "")
                    InputPinNames[i] = inputName;
            }

            for (int i = 0; i < OutputPins.Length; ++i)
            {
                string outputName = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), "");
                if (outputName == "" && componentMetaData_.OutputCollection.Count > i)
                    OutputPinNames[i] = componentMetaData_.OutputCollection[i].Name;
                else if (outputName != "")
                    OutputPinNames[i] = outputName;
            }

            PropertyFields = QuadeVik.MDSSISDataStore.GatherMetaDataPropertyInFields(componentMetaData_, "InputType", "OutputType", "PassThrough");

            if (!Personator.LoadFromMetaData(componentMetaData_, PropertyFields) ||
                !Output.LoadFromMetaData(componentMetaData_, PropertyFields) ||
                !PassThru.LoadFromMetaData(componentMetaData_, PropertyFields) ||
                !Filter.LoadFromMetaData(componentMetaData_, PropertyFields) ||
                !ActOpts.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;

            return true;
        }

        /// <summary>
        /// Rebuilds the component's custom properties from scratch. It clears them and writes the
        /// running version, the request columns and the pin names, also renaming inputs and outputs
        /// at the same positions. Each store then writes its part. Output columns are recreated
        /// only when OutputChanged is set.
        /// </summary>
        public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            IDTSDesigntimeComponent100 designtimeComponent = componentMetaData_.Instantiate();

            ClearCustomProperties(componentMetaData_.CustomPropertyCollection);
            QuadeVik.MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, "PersonatorVersion", QuadeVik.MDSSISDataStore.GetVersion());
            QuadeVik.MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, "ProcessColumns", RequestColumns);

            for (int i = 0; i < InputPinNames.Length; ++i)
            {
                SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), InputPinNames[i]);
                if (InputPinNames[i] != "" && i < componentMetaData_.InputCollection.Count)
                    componentMetaData_.InputCollection[i].Name = InputPinNames[i];
            }

            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), OutputPinNames[i]);
                if (OutputPinNames[i] != "" && i < componentMetaData_.OutputCollection.Count)
                    componentMetaData_.OutputCollection[i].Name = OutputPinNames[i];
            }
            
            // Forced when output 0 has no custom properties although fields are selected, or when
            // the saved Version differs from the running one. In both cases the column properties
            // are cleared before Filter and Output add their columns again.
            if ((componentMetaData_.OutputCollection[0].CustomPropertyCollection.Count == 0 && Output.FieldSelected.Count > 0) ||
                String.Compare(Version, QuadeVik.MDSSISDataStore.GetVersion()) != 0)
            {
                OutputChanged = true;
            }

            if (OutputChanged)
            {
                ClearColumnCustomProperties(componentMetaData_);
            }

            // Filter settings are written on every save, while the ResultCode and result field
            // columns are written only in the OutputChanged branch below.
            if (!Personator.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields) ||
                !PassThru.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields) ||
                !ActOpts.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields) ||
                !Filter.SaveFiltersToMetaData(componentMetaData_))
                return false;
            
            if (OutputChanged)
            {
                Filter.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Output.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                DeleteUnusedMetaDataColumns(componentMetaData_, designtimeComponent, PropertyFields);
            }

            return true;
        }

        /// <summary>
        /// Any exception, a missing file included, returns false, and stores loaded before it keep
        /// their new values. Each store finds its own section by tag name, and the Version element
        /// written by SaveToXml is not read back.
        /// </summary>
        public bool LoadFromXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(xmlFile_);

                XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("Personator")[0];

                Personator.LoadFromXml(xmlDoc, section);
                ActOpts.LoadFromXml(xmlDoc, section);
                Output.LoadFromXml(xmlDoc, section);
                PassThru.LoadFromXml(xmlDoc, section);
                Filter.LoadFromXml(xmlDoc, section);

            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a document with a single Personator root holding Version and each store's
        /// sections, then writes it to xmlFile_; any exception returns false.
        /// </summary>
        public bool SaveToXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                XmlElement section = xmlDoc.CreateElement("Personator");

                SetStringInXml(xmlDoc, section, "Version", GetVersion());

                Personator.SaveToXml(xmlDoc, section);
                ActOpts.SaveToXml(xmlDoc, section);
                Output.SaveToXml(xmlDoc, section);
                PassThru.SaveToXml(xmlDoc, section);
                Filter.SaveToXml(xmlDoc, section);

                xmlDoc.AppendChild(section);

                xmlDoc.Save(xmlFile_);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the connection, loads the stores in order until one returns false, and closes it;
        /// an exception returns false.
        /// </summary>
        public bool LoadFromDSN(string connectionString_, string table_, string setup_)
        {
            OleDbConnection connection;

            if (!OpenDSNSource(connectionString_, table_, setup_, out connection))
            {
                return false;
            }

            try
            {
                if (!Personator.LoadFromDSN(connection, table_, setup_) ||
                    !ActOpts.LoadFromDSN(connection, table_, setup_) ||
                    !Output.LoadFromDSN(connection, table_, setup_) ||
                    !PassThru.LoadFromDSN(connection, table_, setup_) ||
                    !Filter.LoadFromDSN(connection, table_, setup_))
                {
                    connection.Close();
                    return false;
                }

                connection.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// CreateDSNSource prepares the target table before the stores write; the stores save in
        /// the same order they load.
        /// </summary>
        public bool SaveToDSN(string connectionString_, string table_, string setup_)
        {
            OleDbConnection connection;

            if (!CreateDSNSource(connectionString_, table_, setup_, out connection))
            {
                return false;
            }

            try
            {
                if (!Personator.SaveToDSN(connection, table_, setup_) ||
                    !ActOpts.SaveToDSN(connection, table_, setup_) ||
                    !Output.SaveToDSN(connection, table_, setup_) ||
                    !PassThru.SaveToDSN(connection, table_, setup_) ||
                    !Filter.SaveToDSN(connection, table_, setup_))
                {
                    connection.Close();
                    return false;
                }
                
                connection.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Initialization

        public string RequestOptions;
        public string RequestAction;
        public string RequestColumns;
        
        //Add and remove input/output pins here
        
        public String[] InputPinNames = new String[1];
        /// <summary>
        /// Four names, one per filter slot; the slot index returned by FilterOutput is an index
        /// both here and in OutputPins.
        /// </summary>
        public String[] OutputPinNames = new String[4];

        /// <summary>
        /// For each pin name index, the position in the output collection of the attached output
        /// carrying that name, or -1; set by PrimeOutput.
        /// </summary>
        private int[] OutputPins = new int[4];
        /// <summary>
        /// Attached output buffers by position in the output collection; an entry stays null where
        /// no buffer was given.
        /// </summary>
        private PipelineBuffer[] OutputBuffers = new PipelineBuffer[4];

        #endregion

        #region Process

        /// <summary>
        /// Example: four outputs named like the four pins in the same positions, with buffers
        /// attached only to the first and third, give OutputPins [0, -1, 2, -1]. Records filtered
        /// to pins 1 and 3 are then not written anywhere by SubmitTransaction.
        /// </summary>
        public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            for (int i = 0; i < OutputPins.Length; ++i)
                OutputPins[i] = -1;

            //Loop output collection buffers
            for (int i = 0; i < outputs_ && i < OutputBuffers.Length; ++i)
            {
                //Loop outputs
                for (int j = 0; j < componentMetaData_.OutputCollection.Count; ++j)
                {
                    //Check if the output collection buffer is attached
                    if (componentMetaData_.OutputCollection[j].ID == outputIDs_[i])
                    {
                        // OutputBuffers and OutputPins both use the position in the output
                        // collection, the index the output mappings use too.
                        OutputBuffers[j] = buffers_[i];
                        //Check to assign outputs to their corresponding buffer in order to change to correct buffer when the result code returns
                        for (int k = 0; k < OutputPinNames.Length; ++k)
                        {
                            if (componentMetaData_.OutputCollection[j].Name == OutputPinNames[k])
                                OutputPins[k] = j;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads settings from the package variables, creates one PersonatorService per
        /// transmission thread, resets the thread bookkeeping, and prepares the stores; any store
        /// returning false fails the whole call. Must run before ProcessInput.
        /// </summary>
        public bool PreExecute(PipelineComponent pipelineComponent_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
        {
            //Necessary for multi-threading
            System.Net.ServicePointManager.DefaultConnectionLimit = 25;

            // Settings must be loaded first, because the number of transmission threads read from
            // them sizes the Services array and the pass-through row lists.
            Settings.Load(pipelineComponent_.VariableDispenser);
            TransmissionThreads = Settings.TransmissionThreads;
            Retries = Settings.Retries;
            AbortOnFailure = Settings.AbortOnFailure;

            Services = new PersonatorService[TransmissionThreads];

            for (int i = 0; i < TransmissionThreads; ++i)
                Services[i] = new PersonatorService(this, Settings);

            WaitHandles = new List<WaitHandle>();

            CurrentThread = -1;

            DisplayCreditInfo(componentMetaData_);

            if (Personator.PreExecute(Settings, componentMetaData_, bufferManager_) &&
                Output.PreExecute(Settings, componentMetaData_, bufferManager_) &&
                PassThru.PreExecute(Settings, componentMetaData_, bufferManager_, TransmissionThreads) &&
                Filter.PreExecute(Settings, componentMetaData_, bufferManager_))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs in both PreExecute and PostExecute, and only when the settings say credits are
        /// used.
        /// </summary>
        private void DisplayCreditInfo(IDTSComponentMetaData100 componentMetaData_)
        {
            if (Settings.OptsUseCredits)
            {
                QuadeVik.CheckCreditInfo creditInfo = new QuadeVik.CheckCreditInfo();
                creditInfo.ShowCreditAvailableInProcess(componentMetaData_, Settings.License);
            }
        }

        /// <summary>
        /// Default data type of the result fields and, separately, of latitude and longitude
        /// fields; ActionOpts loads and saves both values.
        /// </summary>
        public Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType OutputDataType = DataType.DT_WSTR;
        public Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType OutputLatLongDataType = DataType.DT_WSTR;

        //Settings
        PersonatorSettings Settings = new PersonatorSettings();
        /// <summary>
        /// One service per transmission thread; a slot number indexes Services, WaitHandles and the
        /// pass-through row lists alike.
        /// </summary>
        PersonatorService[] Services;
        List<WaitHandle> WaitHandles = new List<WaitHandle>();
        /// <summary>
        /// Slot collecting the current batch, or -1 when ProcessInput must pick a slot for the next
        /// record.
        /// </summary>
        int CurrentThread;
        int TransmissionThreads;
        int Retries;
        bool AbortOnFailure;

        /// <summary>
        /// Called once per input row. It gathers the mapped values, picks a slot, stores the
        /// pass-through row and adds the record to that slot's service. A new slot is opened while
        /// fewer than TransmissionThreads exist; otherwise the first finished slot is reused after
        /// checking its result. When PutRecord returns true the batch is submitted on a new thread.
        /// Example with three threads: batches 1 to 3 take slots 0, 1 and 2, and batch 4 waits for
        /// the first of those to finish.
        /// </summary>
        public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
        {
            PersonatorService.InputRecord input = new PersonatorService.InputRecord();
            input.InputFields = new List<RecField>();

            Personator.ProcessInput(componentMetaData_, inputID_, inBuffer_, ref input.InputFields);

            //Attempt to grab an available thread
            if (CurrentThread == -1 && WaitHandles.Count < TransmissionThreads)
            {
                CurrentThread = WaitHandles.Count;
            }
            else if (CurrentThread == -1)
            {
                // WaitAny returns the index of a set handle, meaning that slot's thread has
                // finished. Its handle is replaced below when the slot's next batch starts, so the
                // slot is not picked again while it is busy.
                CurrentThread = WaitHandle.WaitAny(WaitHandles.ToArray());
                if (!Services[CurrentThread].GetSubmissionResult())
                    throw new Exception(Personator.GetLocalizedString("prcError1"));
            }

            //Process the passthrough fields for this record
            PassThru.ProcessInput(componentMetaData_, inputID_, inBuffer_, CurrentThread);

            //Put the record to the threads record set
            if (Services[CurrentThread].PutRecord(input))
            {
                // ManualReset keeps the handle set after the thread ends, so FinalizeInput's
                // WaitAll still sees it. curThread copies the slot because the lambda captures
                // variables, and CurrentThread is reset to -1 before the thread may read it.
                EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.ManualReset);
                int curThread = CurrentThread;
                Thread thread = new Thread(() =>
                {
                    SubmitTransaction(componentMetaData_, inBuffer_, curThread);
                    //triggers another thread to start
                    handle.Set();
                });
                //Add thread handle to wait list
                if (WaitHandles.Count < TransmissionThreads)
                {
                    WaitHandles.Add(handle);
                }
                else
                {
                    WaitHandles[CurrentThread] = handle;
                }
                thread.Start();
                
                //Reset thread to grab another
                CurrentThread = -1;
            }
            return true;
        }

        /// <summary>
        /// Runs on a worker thread for full batches and on the calling thread for the final partial
        /// one. It sends the slot's records, writes each returned record to the output chosen by
        /// the filters with its pass-through values, result fields and result code, and then drops
        /// the slot's stored rows. The thread lambda ignores the return value; callers read
        /// GetSubmissionResult instead.
        /// </summary>
        private bool SubmitTransaction(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int currentThread_)
        {
            bool retval;

            int outPin;
            PersonatorService.OutputRecord outRec = new PersonatorService.OutputRecord();

            // An empty slot returns true without submitting and without clearing its pass-through
            // list.
            if (Services[currentThread_].RecordCount == 0)
            {
                return true;
            }
            
            retval = Services[currentThread_].SubmitRecordSet(componentMetaData_);

            while (Services[currentThread_].GetRecord(ref outRec))
            {
                // The returned pin number is an index into OutputPins, not an output ID. It runs 0
                // to 3, in the order of the filter slots. FilterOutput sets flags on the shared result
                // codes, so batches finishing on other threads wait their turn.
                lock (this)
                    outPin = Filter.FilterOutput(outRec.ResultCode);

                //Add output codes - check if the pin is attached
                if (OutputPins[outPin] >= 0 && OutputBuffers[OutputPins[outPin]] != null)
                {
                    //Add new member for each row
                    lock (this)
                    {
                        // AddRow and the three writers share one lock, so another thread cannot
                        // add a row before this one is filled; each writer fills the row AddRow
                        // just made current.
                        OutputBuffers[OutputPins[outPin]].AddRow();

                        PassThru.ProcessOutput(componentMetaData_, inBuffer_, OutputPins[outPin], OutputBuffers[OutputPins[outPin]], outRec.Id, currentThread_);
                        Output.ProcessOutput(componentMetaData_, inBuffer_, OutputPins[outPin], OutputBuffers[OutputPins[outPin]], outRec);
                        Filter.ProcessOutput(componentMetaData_, inBuffer_, OutputPins[outPin], OutputBuffers[OutputPins[outPin]], outRec.ResultCode);
                    }
                }
            }

            //Clear the transaction.  We're finished w/ the data
            PassThru.ClearBuffer(currentThread_);

            return retval;
        }

        /// <summary>
        /// Called after the last row. A slot still collecting records is submitted synchronously on
        /// this thread, then every worker is awaited and every used slot's result is checked,
        /// throwing on failure. Each attached output finally gets SetEndOfRowset, so all rows must
        /// have been added before that point.
        /// </summary>
        public bool FinalizeInput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
        {
            //Finish the partial set
            if (CurrentThread != -1)
            {
                SubmitTransaction(componentMetaData_, inBuffer_, CurrentThread);
                if (!Services[CurrentThread].GetSubmissionResult())
                    throw new Exception(Personator.GetLocalizedString("prcError1"));
            }
           
            //Wait until all threads are finished
            if (WaitHandles.Count > 0)
                WaitHandle.WaitAll(WaitHandles.ToArray());

            //One more check for any that failed
            for (int i = 0; i < WaitHandles.Count; ++i)
            {
                // WaitHandles.Count is the number of slots ever used, so only services that
                // submitted at least one batch are checked.
                if (!Services[i].GetSubmissionResult())
                    throw new Exception(Personator.GetLocalizedString("prcError1"));
            }
            
            //Notify the end of the rowset
            for (int i = 0; i < OutputBuffers.Length; ++i)
            {
                if (OutputBuffers[i] != null)
                    OutputBuffers[i].SetEndOfRowset();
            }
            return true;
        }

        /// <summary>
        /// Shows credit information again after processing, then lets the Personator, pass-through
        /// and filter stores finish, returning false if any of them does.
        /// </summary>
        public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
        {
            DisplayCreditInfo(componentMetaData_);

            if (!Personator.PostExecute(componentMetaData_) ||
                !PassThru.PostExecute(componentMetaData_) ||
                !Filter.PostExecute(componentMetaData_))
                return false;

            return true;
        }

        #endregion
    }
}
