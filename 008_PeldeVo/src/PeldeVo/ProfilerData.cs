/*
 * Stores and runs a column-profiling data-flow component. ProfilerData owns a ProfilerObject
 * (per-column choices and run-time work), a ProfilerOptions (session options) and an OutputObject
 * (output pin names and file). It loads or saves all three, in that order, from component
 * metadata, an XML file or an OleDb DSN table. ProfilerObject and OutputObject reach shared state,
 * chiefly the SelectedProfileField list, through Parent. The host calls PreExecute, PrimeOutput,
 * ProcessInput per row, FinishProcessing, then PostExecute: PreExecute builds the mdProfiler
 * engine and position maps, ProcessInput feeds rows and fills the first output, and
 * FinishProcessing writes aggregate rows to the other outputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Dts;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Server;
using System.Data.OleDb;
using System.Xml;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.IO;
using PeldeVo;
using QuadeVik;
using ProfilerColumnType = QuadeVik.mdProfiler.ProfilerColumnType;

namespace PeldeVo
{
    /// <summary>
    /// Top-level settings store for the component. Each public load, save and run method hands off
    /// to the three sub-objects created in the constructor, and aggregates their results or errors.
    /// </summary>
    public class ProfilerData : MDSSISDataStore
    {
        /// <summary>
        /// Filled from the "ProfilerVersion" custom property in LoadFromMetaData. SaveToMetaData
        /// and SaveToXml write GetVersion() instead of this field, so changing this value is not
        /// what gets persisted.
        /// </summary>
        public string Version;
        public string InputPinName;
        /// <summary>
        /// Per-column settings plus the run-time profiling engine. Created in the constructor with
        /// this object as its parent, so it can read and replace SelectedProfileField, OutputInfo
        /// and OptionInfo.
        /// </summary>
        public ProfilerObject ProfilerFields;
        /// <summary>
        /// Output pin names and output file path. ProfilerObject reads OutputPinName both to locate
        /// outputs at design time and to locate them at run time.
        /// </summary>
        public OutputObject OutputInfo;
        /// <summary>
        /// Session-level options. PreExecute passes them to the engine, and Validate uses
        /// AppendMode and FileTimeStamp to decide whether an existing output file is an error.
        /// </summary>
        public ProfilerOptions OptionInfo;
        public eCheckedColStatus ColumnChecked;
        /// <summary>
        /// Shared list of the columns the user selected, one entry per column. Loaders replace the
        /// whole list rather than merging into it. Both ProfilerObject.SaveToMetaData and
        /// OutputObject.SaveToMetaData treat an empty list as "nothing loaded yet" and return
        /// without writing.
        /// </summary>
        public List<ProfilerFieldInfo> SelectedProfileField;
        public MDSSISDataStore.InputField[] ResultsFields;
        /// <summary>
        /// Counts successful ProcessInput calls for the progress message. It is never reset in the
        /// code shown, so it keeps counting across runs of the same instance.
        /// </summary>
        private int RecordsProcessed;
        
        /// <summary>
        /// Holds the per-column settings, persists them, and at run time drives the mdProfiler
        /// engine. It keeps the buffer column positions found in PreExecute and PrimeOutput, then
        /// uses them in ProcessInput and FinishProcessing.
        /// </summary>
        public class ProfilerObject : MDSSISDataStore
        {
            /// <summary>
            /// Back-reference to the owning ProfilerData. It is the only way this object reaches
            /// SelectedProfileField, OutputInfo and OptionInfo.
            /// </summary>
            private ProfilerData Parent;
            
            /// <summary>
            /// Name pattern for the per-row result column placed on the first output. For example,
            /// input column "City" gets a result column named "md_City". SaveToMetaData and
            /// PreExecute must build the name the same way, or PreExecute will not find the column.
            /// </summary>
            const string ResultFieldFormat = "md_{0}";
            /// <summary>
            /// Result columns are always wide strings. SaveToMetaData retypes any existing "md_"
            /// column that differs from this, and ProcessInput writes results with the same type.
            /// </summary>
            const Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType ResultFieldDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR;
            /// <summary>
            /// Width of each result column in characters. It is compared against the existing
            /// column length in SaveToMetaData and passed to SetStringInBuffer in ProcessInput.
            /// </summary>
            const int ResultFieldSize = 50;

            /// <summary>
            /// Describes one fixed column of an aggregate output pin: its name, SSIS data type and
            /// string length.
            /// </summary>
            private struct PinField
            {
                public string name;
                public Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType;
                public int length;

                /// <summary>
                /// Used for non-string columns. Length 0 is what SaveToMetaData passes to
                /// AdjustLength for numeric, date and real types.
                /// </summary>
                public PinField (string nm, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType type)
                {
                    name = nm;
                    dataType = type;
                    length = 0;
                }

                /// <summary>
                /// Used for string columns, where len is the character width given to the output
                /// column.
                /// </summary>
                public PinField (string nm, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType type, int len)
                {
                    name = nm;
                    dataType = type;
                    length = len;
                }
            }

            /// <summary>
            /// Fixed column layout of each output pin, indexed by the integer value of
            /// Profiler.eOutputPins. The pin at index 0 is empty because its columns come from the
            /// selected input fields. SaveToMetaData adds these columns only to an output that
            /// currently has none. PreExecute resolves each entry's buffer position in this order.
            /// The Populate methods then address values by array index, so reordering or inserting
            /// an entry must be matched in the corresponding Populate method.
            /// </summary>
            private static PinField[][] pinFields = {
                // Extended - Pin 0
                new PinField[]{},
                // Profile Session - Pin 1
                new PinField[]{ new PinField("BuildNo",DataType.DT_WSTR,10),
                                new PinField("ProfileStart",DataType.DT_DATE),
                                new PinField("ProfileEnd",DataType.DT_DATE),
                                new PinField("TableName",DataType.DT_WSTR,254),
                                new PinField("UserName",DataType.DT_WSTR,254),
                                new PinField("JobName",DataType.DT_WSTR,254),
                                new PinField("JobDescription",DataType.DT_WSTR,254)},
                // Overall Counts - Pin 2
                new PinField[]{ new PinField("RecordCount",DataType.DT_I4),
                                new PinField("EmptyCount",DataType.DT_I4),
                                new PinField("NullCount",DataType.DT_I4),
                                new PinField("ExactMatchDistinctCount",DataType.DT_I4),
                                new PinField("ExactMatchDupesCount",DataType.DT_I4),
                                new PinField("ExactMatchLargestGroup",DataType.DT_I4),
                                new PinField("ContactMatchDistinctCount",DataType.DT_I4),
                                new PinField("ContactMatchDupesCount",DataType.DT_I4),
                                new PinField("ContactMatchLargestGroup",DataType.DT_I4),
                                new PinField("HouseholdMatchDistinctCount",DataType.DT_I4),
                                new PinField("HouseholdMatchDupesCount",DataType.DT_I4),
                                new PinField("HouseholdMatchLargestGroup",DataType.DT_I4),
                                new PinField("AddressMatchDistinctCount",DataType.DT_I4),
                                new PinField("AddressMatchDupesCount",DataType.DT_I4),
                                new PinField("AddressMatchLargestGroup",DataType.DT_I4)},
                // Column Counts - Pin 3
                new PinField[]{ new PinField("ColumnName",DataType.DT_WSTR,254),
                                new PinField("ColumnType",DataType.DT_WSTR,32),
                                new PinField("DataType",DataType.DT_WSTR,32),
                                new PinField("ColumnSize",DataType.DT_I4),
                                new PinField("ColumnPrecision",DataType.DT_I4),
                                new PinField("ColumnScale",DataType.DT_I4),
                                new PinField("ValueRangeFrom",DataType.DT_WSTR,254),
                                new PinField("ValueRangeTo",DataType.DT_WSTR,254),
                                new PinField("DefaultValue",DataType.DT_WSTR,254),
                                new PinField("CustomPatterns",DataType.DT_WSTR,254),
                                new PinField("InferredDataType",DataType.DT_WSTR,40),
                                new PinField("InferredColumnType",DataType.DT_WSTR,40),
                                new PinField("Sortation",DataType.DT_WSTR,20),
                                new PinField("SortationPercent",DataType.DT_R8),
                                new PinField("MostPopularCount",DataType.DT_I4),
                                new PinField("DistinctCount",DataType.DT_I4),
                                new PinField("UniqueCount",DataType.DT_I4),
                                new PinField("DefaultValueCount",DataType.DT_I4),
                                new PinField("BelowRangeCount",DataType.DT_I4),
                                new PinField("AboveRangeCount",DataType.DT_I4),
                                new PinField("AboveSizeCount",DataType.DT_I4),
                                new PinField("AbovePrecisionCount",DataType.DT_I4),
                                new PinField("AboveScaleCount",DataType.DT_I4),
                                new PinField("InvalidRegExCount",DataType.DT_I4),
                                new PinField("EmptyCount",DataType.DT_I4),
                                new PinField("NullCount",DataType.DT_I4),
                                new PinField("InvalidDataCount",DataType.DT_I4),
                                new PinField("InvalidUTF8Count",DataType.DT_I4),
                                new PinField("NonPrintingCharCount",DataType.DT_I4),
                                new PinField("DiacriticCharCount",DataType.DT_I4),
                                new PinField("ForeignCharCount",DataType.DT_I4),
                                new PinField("AlphaOnlyCount",DataType.DT_I4),
                                new PinField("NumericOnlyCount",DataType.DT_I4),
                                new PinField("AlphaNumericCount",DataType.DT_I4),
                                new PinField("UpperCaseOnlyCount",DataType.DT_I4),
                                new PinField("LowerCaseOnlyCount",DataType.DT_I4),
                                new PinField("MixedCaseCount",DataType.DT_I4),
                                new PinField("SingleSpaceCount",DataType.DT_I4),
                                new PinField("MultiSpaceCount",DataType.DT_I4),
                                new PinField("LeadingSpaceCount",DataType.DT_I4),
                                new PinField("TrailingSpaceCount",DataType.DT_I4),
                                new PinField("MaxSpaces",DataType.DT_I4),
                                new PinField("MinSpaces",DataType.DT_I4),
                                new PinField("TotalSpaces",DataType.DT_I4),
                                new PinField("TotalWordBreaks",DataType.DT_I4),
                                new PinField("AvgSpaces",DataType.DT_R8),
                                new PinField("DecorationCharCount",DataType.DT_I4),
                                new PinField("ProfanityCount",DataType.DT_I4),
                                new PinField("InconsistentDataCount",DataType.DT_I4),
                                new PinField("StringMaxValue",DataType.DT_WSTR,254),
                                new PinField("StringMinValue",DataType.DT_WSTR,254),
                                new PinField("StringQ1Value",DataType.DT_WSTR,254),
                                new PinField("StringMedValue",DataType.DT_WSTR,254),
                                new PinField("StringQ3Value",DataType.DT_WSTR,254),
                                new PinField("StringMaxLength",DataType.DT_I4),
                                new PinField("StringMinLength",DataType.DT_I4),
                                new PinField("StringAvgLength",DataType.DT_R8),
                                new PinField("StringQ1Length",DataType.DT_I4),
                                new PinField("StringMedLength",DataType.DT_I4),
                                new PinField("StringQ3Length",DataType.DT_I4),
                                new PinField("WordMaxValue",DataType.DT_WSTR,254),
                                new PinField("WordMinValue",DataType.DT_WSTR,254),
                                new PinField("WordQ1Value",DataType.DT_WSTR,254),
                                new PinField("WordMedValue",DataType.DT_WSTR,254),
                                new PinField("WordQ3Value",DataType.DT_WSTR,254),
                                new PinField("WordMaxLength",DataType.DT_I4),
                                new PinField("WordMinLength",DataType.DT_I4),
                                new PinField("WordAvgLength",DataType.DT_R8),
                                new PinField("WordQ1Length",DataType.DT_I4),
                                new PinField("WordMedLength",DataType.DT_I4),
                                new PinField("WordQ3Length",DataType.DT_I4),
                                new PinField("MaxWords",DataType.DT_I4),
                                new PinField("MinWords",DataType.DT_I4),
                                new PinField("AvgWords",DataType.DT_R8),
                                new PinField("NumericMaxValue",DataType.DT_R8),
                                new PinField("NumericMinValue",DataType.DT_R8),
                                new PinField("NumericAvgValue",DataType.DT_R8),
                                new PinField("NumericQ1Value",DataType.DT_R8),
                                new PinField("NumericQ1IntValue",DataType.DT_R8),
                                new PinField("NumericMedValue",DataType.DT_R8),
                                new PinField("NumericMedIntValue",DataType.DT_R8),
                                new PinField("NumericQ3Value",DataType.DT_R8),
                                new PinField("NumericQ3IntValue",DataType.DT_R8),
                                new PinField("NumericStdDevValue",DataType.DT_R8),
                                new PinField("DateMaxValue",DataType.DT_WSTR,254),
                                new PinField("DateMinValue",DataType.DT_WSTR,254),
                                new PinField("DateAvgValue",DataType.DT_WSTR,254),
                                new PinField("DateQ1Value",DataType.DT_WSTR,254),
                                new PinField("DateMedValue",DataType.DT_WSTR,254),
                                new PinField("DateQ3Value",DataType.DT_WSTR,254),
                                new PinField("TimeMaxValue",DataType.DT_WSTR,254),
                                new PinField("TimeMinValue",DataType.DT_WSTR,254),
                                new PinField("TimeAvgValue",DataType.DT_WSTR,254),
                                new PinField("TimeQ1Value",DataType.DT_WSTR,254),
                                new PinField("TimeMedValue",DataType.DT_WSTR,254),
                                new PinField("TimeQ3Value",DataType.DT_WSTR,254),
                                new PinField("DateTimeNoCenturyCount",DataType.DT_I4),
                                new PinField("NameInconsistentOrderCount",DataType.DT_I4),
                                new PinField("NameMultipleNameCount",DataType.DT_I4),
                                new PinField("NameSuspiciousNameCount",DataType.DT_I4),
                                new PinField("StateCount",DataType.DT_I4),
                                new PinField("ProvinceCount",DataType.DT_I4),
                                new PinField("StateProvinceNonStandardCount",DataType.DT_I4),
                                new PinField("StateProvinceInvalidCount",DataType.DT_I4),
                                new PinField("ZipCodeCount",DataType.DT_I4),
                                new PinField("Plus4Count",DataType.DT_I4),
                                new PinField("ZipCodeInvalidCount",DataType.DT_I4),
                                new PinField("PostalCodeCount",DataType.DT_I4),
                                new PinField("PostalCodeInvalidCount",DataType.DT_I4),
                                new PinField("ZipCodePostalCodeInvalidCount",DataType.DT_I4),
                                new PinField("StateZipCodeMismatchCount",DataType.DT_I4),
                                new PinField("ProvincePostalCodeMismatchCount",DataType.DT_I4),
                                new PinField("CountryNonStandardCount",DataType.DT_I4),
                                new PinField("CountryInvalidCount",DataType.DT_I4),
                                new PinField("EmailSyntaxCount",DataType.DT_I4),
                                new PinField("EmailMobileDomainCount",DataType.DT_I4),
                                new PinField("EmailMisspelledDomainCount",DataType.DT_I4),
                                new PinField("EmailSpamtrapDomainCount",DataType.DT_I4),
                                new PinField("EmailDisposableDomainCount",DataType.DT_I4),
                                new PinField("PhoneInvalidCount",DataType.DT_I4)},
                // Value Frequency - Pin 4
                new PinField[]{ new PinField("ColumnName",DataType.DT_WSTR,254),
                                new PinField("Value",DataType.DT_WSTR,254),
                                new PinField("Count",DataType.DT_I4)},
                // Length Frequency - Pin 5
                new PinField[]{ new PinField("ColumnName",DataType.DT_WSTR,254),
                                new PinField("Length",DataType.DT_I4),
                                new PinField("Count",DataType.DT_I4)},
                // Pattern Frequency - Pin 6
                new PinField[]{ new PinField("ColumnName",DataType.DT_WSTR,254),
                                new PinField("Value",DataType.DT_WSTR,254),
                                new PinField("RegEx",DataType.DT_WSTR,254),
                                new PinField("Example",DataType.DT_WSTR,254),
                                new PinField("Count",DataType.DT_I4)},
                // SoundAlike Frequency - Pin 7
                new PinField[]{ new PinField("ColumnName",DataType.DT_WSTR,254),
                                new PinField("Value",DataType.DT_WSTR,254),
                                new PinField("Example",DataType.DT_WSTR,254),
                                new PinField("Count",DataType.DT_I4)},
                // DateTime Frequency - Pin 8
                new PinField[]{ new PinField("ColumnName",DataType.DT_WSTR,254),
                                new PinField("Value",DataType.DT_WSTR,254),
                                new PinField("Count",DataType.DT_I4)},
                // Word Value Frequency - Pin 9
                new PinField[]{ new PinField("ColumnName",DataType.DT_WSTR,254),
                                new PinField("Value",DataType.DT_WSTR,254),
                                new PinField("Count",DataType.DT_I4)},
                // Word Length Frequency - Pin 10
                new PinField[]{ new PinField("ColumnName",DataType.DT_WSTR,254),
                                new PinField("Length",DataType.DT_I4),
                                new PinField("Count",DataType.DT_I4)}
            };

            /// <summary>
            /// Snapshot of one existing column on the first output, keyed by name in
            /// SaveToMetaData. Entries whose used flag is still false after all selected fields are
            /// processed get removed by id.
            /// </summary>
            private class ColumnInfo
            {
                public int position;
                public int id;
                public Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType;
                public int size;
                public bool used;
            }

            /// <summary>
            /// Maps SSIS buffer types to the engine's column types for AddColumn. Any type missing
            /// here falls through to the variable MBCS string type in DataTypeToColumntype.
            /// </summary>
            private static Dictionary<Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType,QuadeVik.mdProfiler.ProfilerColumnType> profilerDataTypes = new Dictionary<Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType, ProfilerColumnType>{
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL,ProfilerColumnType.ColumnTypeBoolean},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BYTES,ProfilerColumnType.ColumnTypeBytes},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_CY,ProfilerColumnType.ColumnTypeCurrency},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DATE,ProfilerColumnType.ColumnTypeDate},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBDATE,ProfilerColumnType.ColumnTypeDBDate},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME,ProfilerColumnType.ColumnTypeDBTime},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP,ProfilerColumnType.ColumnTypeDBTimeStamp},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME2,ProfilerColumnType.ColumnTypeDBTime2},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP2,ProfilerColumnType.ColumnTypeDBTimeStamp2},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMPOFFSET,ProfilerColumnType.ColumnTypeDBTimeStampOffset},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL,ProfilerColumnType.ColumnTypeDecimal},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_FILETIME,ProfilerColumnType.ColumnTypeFileTime},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_GUID,ProfilerColumnType.ColumnTypeGUID},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I1,ProfilerColumnType.ColumnTypeInt1},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I2,ProfilerColumnType.ColumnTypeInt2},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4,ProfilerColumnType.ColumnTypeInt4},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I8,ProfilerColumnType.ColumnTypeInt8},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC,ProfilerColumnType.ColumnTypeNumeric},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4,ProfilerColumnType.ColumnTypeReal4},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8,ProfilerColumnType.ColumnTypeReal8},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR,ProfilerColumnType.ColumnTypeFixedMBCSString},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI1,ProfilerColumnType.ColumnTypeUInt1},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2,ProfilerColumnType.ColumnTypeUInt2},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI4,ProfilerColumnType.ColumnTypeUInt4},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI8,ProfilerColumnType.ColumnTypeUInt8},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR,ProfilerColumnType.ColumnTypeFixedUnicodeString},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_IMAGE,ProfilerColumnType.ColumnTypeImage},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT,ProfilerColumnType.ColumnTypeVariableMBCSString},
                {Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT,ProfilerColumnType.ColumnTypeVariableUnicodeString}
            };
            
            /// <summary>
            /// Run-time view of the selected fields, rebuilt by PreExecute. It holds only fields
            /// that are profiled or passed through, kept in SelectedProfileField order, and that
            /// order sets the row order on the column-counts and frequency outputs.
            /// </summary>
            private List<ProcessField> processFields = new List<ProcessField>();

            /// <summary>
            /// For each eOutputPins value, the index of that output in the buffers array given to
            /// PrimeOutput, or -1 when the output is not attached. Sizing by the enum's member
            /// count assumes the enum values run from 0 to count-1.
            /// </summary>
            private int[] outputPins = new int[Enum.GetValues(typeof(Profiler.eOutputPins)).Length];
            /// <summary>
            /// Set by LoadFromMetaData. LoadFromXml and LoadFromDSN read the virtual input through
            /// it, so LoadFromMetaData must have run first.
            /// </summary>
            IDTSComponentMetaData100 ComponentMetaData;
            /// <summary>
            /// Buffers handed over in PrimeOutput. ProcessInput adds rows to the first one, and
            /// FinishProcessing ends every rowset in it.
            /// </summary>
            PipelineBuffer[] outputBuffers;
            /// <summary>
            /// Per pin, the buffer column index for each pinFields entry, in the same order. Built
            /// in PreExecute; it stays null for the outputPinNone member and for pins whose output
            /// was not found.
            /// </summary>
            int[][] aggregateMappings;

            /// <summary>
            /// Path the engine writes to, chosen in PreExecute. PostExecute deletes it when no
            /// OutputFile was configured.
            /// </summary>
            string outputFile;
            /// <summary>
            /// Engine instance, created fresh in each PreExecute and disposed in PostExecute. Every
            /// call between those two relies on it.
            /// </summary>
            QuadeVik.mdProfiler profiler;

            /// <summary>
            /// Turns the user's "expected content" text into an engine data type by prefixing
            /// "DataType" and asking the engine to parse the name. For example, "Date" is looked up
            /// as "DataTypeDate". An empty or unrecognised value gives DataTypeUnknown, which is
            /// then replaced as below.
            /// </summary>
            private QuadeVik.mdProfiler.ProfilerDataType ExpectedContentToDataType(QuadeVik.mdProfiler profiler, string expectedContent)
            {
                QuadeVik.mdProfiler.ProfilerDataType pdt = profiler.ParseDataTypeDescription("DataType" + expectedContent);
                if (pdt == QuadeVik.mdProfiler.ProfilerDataType.DataTypeUnknown)
                {
                    // anything always used to be a trimString (even if it wasn't)
                    pdt = QuadeVik.mdProfiler.ProfilerDataType.DataTypeString;
                }
                return pdt;
            }

            /// <summary>
            /// Picks the engine column type for an SSIS buffer type using the profilerDataTypes
            /// table. ContainsKey is checked first, so an unmapped type never throws and becomes a
            /// variable MBCS string column.
            /// </summary>
            private QuadeVik.mdProfiler.ProfilerColumnType DataTypeToColumntype(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType)
            {
                if(profilerDataTypes.ContainsKey(dataType))
                {
                    return profilerDataTypes[dataType];
                }
                else
                {
                    return QuadeVik.mdProfiler.ProfilerColumnType.ColumnTypeVariableMBCSString;
                }
            }

            /// <summary>
            /// Only records the parent. All other state is filled by the load methods and
            /// PreExecute.
            /// </summary>
            public ProfilerObject(ProfilerData parent_)
            {
                Parent = parent_;
            }

            /// <summary>
            /// Rebuilds SelectedProfileField from the custom properties on the input's columns. A
            /// column counts as selected only when its "InputType" property is non-empty;
            /// SaveToMetaData writes the column name there. Type, length, scale and precision come
            /// from the live input column. The user-entered limits come from properties, falling
            /// back to the ProfilerFieldInfo defaults. It always returns true.
            /// </summary>
            public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_)
            {
                string fieldType;
                List<InputField> inputFields = new List<InputField>();
                ProfilerFieldInfo newField;
                eCheckedColStatus processFlags;
                
                // Kept so that a later LoadFromXml or LoadFromDSN can enumerate the virtual input
                // of the same component.
                ComponentMetaData = componentMetaData_;

                // clean up the info we have
                Parent.SelectedProfileField = new List<ProfilerFieldInfo>();

                // get info from the componet
                IDTSInput100 input = componentMetaData_.InputCollection[0];
                // Only input columns (those SaveToMetaData marked read-only) are seen here, not
                // every upstream column. Columns the user never selected therefore cannot appear
                // in the rebuilt list.
                foreach (IDTSInputColumn100 inputColumn in input.InputColumnCollection)
                {
                    // Holds the column name. An empty default means columns without the property
                    // are skipped.
                    fieldType = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection,"InputType", "");
                    if (!string.IsNullOrEmpty(fieldType))
                    {
                        // The name stored in InputType becomes the field's column name, which
                        // later lookups by name depend on.
                        newField = new ProfilerFieldInfo(fieldType);

                        // The flags are a bit mask of eCheckedColStatus. A missing property gives
                        // 0, which leaves profile, passThrough and results all false.
                        processFlags = (eCheckedColStatus)GetEnumeratedPropertyFromMetaData(inputColumn.CustomPropertyCollection, "ProcessingFlags", typeof(eCheckedColStatus), 0);
                        // Each flag is tested by masking. For example, a stored value of
                        // profile|results yields profile true, passThrough false and results true.
                        newField.profile = Convert.ToBoolean(processFlags & eCheckedColStatus.profile);
                        newField.passThrough = Convert.ToBoolean(processFlags & eCheckedColStatus.passThru);
                        if (newField.passThrough)
                        {
                            inputFields.Add(new InputField(fieldType));
                        }
                        // Results are only written when profile is also set; SaveToMetaData and
                        // Validate apply that combination.
                        newField.results = Convert.ToBoolean(processFlags & eCheckedColStatus.results);
                        
                        // Kept as text. PreExecute turns it into an engine data type, and Validate
                        // reports an error when it is empty for a profiled column.
                        newField.expectContent = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection,"ExpectContent", "");

                        // standard input field attributes
                        newField.dataType = inputColumn.DataType;
                        // These describe the actual input column and are read afresh on every
                        // load, unlike the max* limits below, which are user settings saved as
                        // strings.
                        newField.length = inputColumn.Length;
                        newField.scale = inputColumn.Scale;
                        newField.precision = inputColumn.Precision;

                        // get now saved values
                        newField.maxScale = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection,"FieldScale", newField.maxScale);
                        newField.maxLength = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection,"FieldLength", newField.maxLength);
                        newField.maxPrecision = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection, "FieldPrecision", newField.maxPrecision);
                        newField.defaultValue = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection,"DefaultValue", newField.defaultValue);
                        newField.upperBound = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection,"UpperBound", newField.upperBound);
                        newField.lowerBound = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection,"LowerBound", newField.lowerBound);
                        newField.regExValues = GetStringPropertyFromMetaData(inputColumn.CustomPropertyCollection, "RegExValues", newField.regExValues);

                        // add to our list
                        Parent.SelectedProfileField.Add(newField);
                    }
                }
                // There is no failure path; the caller's short-circuit never stops at this part.
                return true;
            }

            /// <summary>
            /// Writes SelectedProfileField back into the component. It resets column usage, stores
            /// each field's settings as input column properties, and reconciles the first output's
            /// pass-through and "md_" result columns. Stale columns are removed, and any empty
            /// aggregate output gets its fixed pinFields columns. Existing columns are reused by
            /// name so their lineage survives when only the type or length changes.
            /// </summary>
            public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,IDTSDesigntimeComponent100 designComponent_)
            {
                // An empty list means nothing was loaded. Returning here leaves the existing usage
                // and output columns untouched instead of stripping them all.
                if(Parent.SelectedProfileField.Count == 0)
                {
                    return true;
                }

                // All work uses the first input only. The component is handled as having exactly
                // one input.
                IDTSInput100 input = componentMetaData_.InputCollection[0];
                int inputID = input.ID;
                IDTSVirtualInput100 vInput = input.GetVirtualInput();
                IDTSVirtualInputColumnCollection100 vInputColumns = vInput.VirtualInputColumnCollection;

                //first, clear the usage for the virtual inputs just in case
                foreach (IDTSVirtualInputColumn100 vcol in vInputColumns)
                {
                    // Every upstream column is first set to ignored, so a column the user
                    // deselected stops being an input column. Selected ones are set back to
                    // read-only in the loop below.
                    designComponent_.SetUsageType(inputID, vInput, vcol.LineageID, DTSUsageType.UT_IGNORED);
                }

                // remove output columns not in list
                {
                    // The first output is found by its configured name under key "OutputPinName1".
                    // The rest of this block tests it for null before adding columns.
                    IDTSOutput100 output1 = FindOutputPinWithName(componentMetaData_.OutputCollection, Parent.OutputInfo.OutputPinName[String.Format("OutputPinName{0}", 1)], false);
                    // save column details so they are not lost when we have to re-add a column
                    Dictionary<string, ColumnInfo> outputColumns = new Dictionary<string, ColumnInfo>();
                    // Records every current column by name with its position, id, type and length,
                    // all marked unused. Dictionary.Add throws if two output columns share a name.
                    for (int ii = 0; output1 != null && ii < output1.OutputColumnCollection.Count; ii++)
                    {
                        outputColumns.Add(output1.OutputColumnCollection[ii].Name, new ColumnInfo { position = ii, id = output1.OutputColumnCollection[ii].ID, dataType = output1.OutputColumnCollection[ii].DataType, size = output1.OutputColumnCollection[ii].Length, used = false });
                    }

                    // add or update the pin columns as needed
                    foreach (ProfilerFieldInfo profileField in Parent.SelectedProfileField)
                    {
                        // pass through fields
                        IDTSVirtualInputColumn100 vColumn = vInputColumns.GetVirtualInputColumnByName("", profileField.columnName);
                        // Marking the column read-only makes it an input column. The
                        // GetInputColumnByName call that follows depends on this step running
                        // first.
                        designComponent_.SetUsageType(inputID, vInput, vColumn.LineageID, DTSUsageType.UT_READONLY);
                        IDTSInputColumn100 inputColumn = input.InputColumnCollection.GetInputColumnByName("", profileField.columnName);
                        
                        //clear settings before updating just in case
                        ClearCustomPropertiesByIndex(inputColumn.CustomPropertyCollection, profileField.columnName);

                        // remember settings
                        SetCustomProperty(inputColumn.CustomPropertyCollection, "InputType", profileField.columnName);
                        // The three booleans are packed back into one eCheckedColStatus mask by
                        // ProfilerFieldInfo.
                        SetCustomProperty(inputColumn.CustomPropertyCollection, "ProcessingFlags", profileField.GetProfileFieldProcessFlags());
                        SetCustomProperty(inputColumn.CustomPropertyCollection, "ExpectContent", profileField.expectContent);
                        // Optional limits are written only when non-empty. An unset limit leaves
                        // no property behind, and a later load falls back to the field's default.
                        if (!string.IsNullOrEmpty(profileField.maxLength))
                            SetCustomProperty(inputColumn.CustomPropertyCollection, "FieldLength", profileField.maxLength);
                        if (!string.IsNullOrEmpty(profileField.maxPrecision))
                            SetCustomProperty(inputColumn.CustomPropertyCollection, "FieldPrecision", profileField.maxPrecision);
                        if (!string.IsNullOrEmpty(profileField.maxScale))
                            SetCustomProperty(inputColumn.CustomPropertyCollection, "FieldScale", profileField.maxScale);
                        if (!string.IsNullOrEmpty(profileField.defaultValue))
                            SetCustomProperty(inputColumn.CustomPropertyCollection, "DefaultValue", profileField.defaultValue);
                        if (!string.IsNullOrEmpty(profileField.upperBound))
                            SetCustomProperty(inputColumn.CustomPropertyCollection, "UpperBound", profileField.upperBound);
                        if (!string.IsNullOrEmpty(profileField.lowerBound))
                            SetCustomProperty(inputColumn.CustomPropertyCollection, "LowerBound", profileField.lowerBound);
                        if (!string.IsNullOrEmpty(profileField.regExValues))
                            SetCustomProperty(inputColumn.CustomPropertyCollection, "RegExValues", profileField.regExValues);

                        // first pin fields (if needed)
                        if (output1 != null && profileField.passThrough)
                        {
                            // An existing pass-through column keeps its identity. It is retyped
                            // only when the input type or length changed; for example, an input
                            // widened from 30 to 60 characters gets SetDataTypeProperties with the
                            // new length.
                            if (outputColumns.ContainsKey(profileField.columnName))
                            {
                                outputColumns[profileField.columnName].used = true;
                                if (outputColumns[profileField.columnName].dataType != inputColumn.DataType || outputColumns[profileField.columnName].size != inputColumn.Length)
                                {
                                    // Length, precision, scale and code page are passed through
                                    // the Adjust helpers together with the data type before being
                                    // set.
                                    output1.OutputColumnCollection[outputColumns[profileField.columnName].position].SetDataTypeProperties(inputColumn.DataType, AdjustLength(inputColumn.DataType,inputColumn.Length),AdjustPrecision(inputColumn.DataType,inputColumn.Precision),AdjustScale(inputColumn.DataType,inputColumn.Scale),AdjustCodePage(inputColumn.DataType,inputColumn.CodePage));
                                }
                            }
                            else
                            {
                                // A missing pass-through column is appended at the end. Its
                                // ColumnInfo only needs used = true, since it must not be picked
                                // up by the removal pass.
                                IDTSOutputColumn100 outcol = designComponent_.InsertOutputColumnAt(output1.ID, output1.OutputColumnCollection.Count, profileField.columnName, "");
                                outcol.SetDataTypeProperties(inputColumn.DataType, AdjustLength(inputColumn.DataType,inputColumn.Length), AdjustPrecision(inputColumn.DataType,inputColumn.Precision), AdjustScale(inputColumn.DataType,inputColumn.Scale), AdjustCodePage(inputColumn.DataType,inputColumn.CodePage));
                                outputColumns.Add(profileField.columnName, new ColumnInfo { used = true});
                            }
                        }
                        
                        // add the result fields to the first pin
                        string outColName = String.Format(ResultFieldFormat, profileField.columnName);
                        // A result column exists only for fields that are both profiled and have
                        // results enabled; ProcessInput writes the engine's per-row result into
                        // it.
                        if (output1 != null && profileField.profile && profileField.results)
                        {
                            // remember the column position, may need it for possible values
                            if (outputColumns.ContainsKey(outColName))
                            {
                                outputColumns[outColName].used = true;
                                // An existing result column is compared against the fixed
                                // wide-string type and width of 50, and reset if either differs.
                                if (outputColumns[outColName].dataType != ResultFieldDataType || outputColumns[outColName].size != ResultFieldSize)
                                {
                                    output1.OutputColumnCollection[outputColumns[outColName].position].SetDataTypeProperties(ResultFieldDataType, AdjustLength(ResultFieldDataType, ResultFieldSize), AdjustPrecision(ResultFieldDataType, 0), AdjustScale(ResultFieldDataType, 0), AdjustCodePage(ResultFieldDataType, 0));
                                }
                            }
                            else
                            {
                                // New result columns go after all existing ones, so pass-through
                                // and result columns interleave in selection order only for newly
                                // added columns.
                                IDTSOutputColumn100 outcol = designComponent_.InsertOutputColumnAt(output1.ID, output1.OutputColumnCollection.Count, outColName, "");
                                outcol.SetDataTypeProperties(ResultFieldDataType, AdjustLength(ResultFieldDataType, ResultFieldSize), AdjustPrecision(ResultFieldDataType, 0), AdjustScale(ResultFieldDataType, 0), AdjustCodePage(ResultFieldDataType, 0));
                                outputColumns.Add(outColName, new ColumnInfo { used = true});
                            }
                        }
                    }

                    // remove columns that are no longer used
                    foreach (KeyValuePair<string, ColumnInfo> kvp in outputColumns)
                    {
                        if (!kvp.Value.used)
                        {
                            output1.OutputColumnCollection.RemoveObjectByID(kvp.Value.id);
                        }
                    }

                    // make sure our outputs have at least one column
                    // - parsing causes a failure if any pins have 0 columns
                    {
                        // handle pin 0
                        if (output1.OutputColumnCollection.Count == 0)
                        {
                            IDTSOutputColumn100 outCol = designComponent_.InsertOutputColumnAt(output1.ID, 0, "__DEFAULT__", "");
                            outCol.SetDataTypeProperties(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL, 0, 0, 0, 0);
                        }
                        // handle the other pins
                        foreach (Profiler.eOutputPins outPin in Enum.GetValues(typeof(Profiler.eOutputPins)))
                        {
                            if (outPin != Profiler.eOutputPins.outputPinNone)
                            {
                                IDTSOutput100 outPinData = FindOutputPinWithName(componentMetaData_.OutputCollection, Parent.OutputInfo.OutputPinName[String.Format("OutputPinName{0}", (int)outPin + 1)], false);
                                if (outPinData != null && outPinData.OutputColumnCollection.Count == 0)
                                {
                                    foreach (PinField pf in pinFields[(int)outPin])
                                    {
                                        IDTSOutputColumn100 outCol = designComponent_.InsertOutputColumnAt(outPinData.ID, outPinData.OutputColumnCollection.Count, pf.name, "");
                                        // Precision and scale are passed as 0 because these fixed
                                        // columns are strings, integers, reals or dates.
                                        outCol.SetDataTypeProperties(pf.dataType, AdjustLength(pf.dataType, pf.length), 0, 0, AdjustCodePage(pf.dataType, 0));
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Rebuilds the selection from an XML settings file. For every upstream column, not
            /// only the connected ones, it takes the first element anywhere in the document whose
            /// tag equals the column name. The list is replaced only if at least one column
            /// matched, so a file with no matching columns keeps the current selection.
            /// ComponentMetaData must have been set by LoadFromMetaData first.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                List<ProfilerFieldInfo> newFieldInfo = new List<ProfilerFieldInfo>();

                // get info from the XML file
                IDTSVirtualInput100 vInput = ComponentMetaData.InputCollection[0].GetVirtualInput();  //need all the input fields not just the connected ones
                IDTSVirtualInputColumnCollection100 vInputColumns = vInput.VirtualInputColumnCollection;
                foreach (IDTSVirtualInputColumn100 vInputCol in vInputColumns)
                {
                    // GetElementsByTagName searches the whole document, not just the
                    // ProfilerFields element that SaveToXml writes; indexing [0] on an empty
                    // result gives null, handled just below.
                    XmlElement fieldInfo = (XmlElement)xmlDoc_.GetElementsByTagName(vInputCol.Name)[0];
                    if (fieldInfo != null)
                    {
                        ProfilerFieldInfo profileCol = new ProfilerFieldInfo(vInputCol.Name);

                        // Flags default to 0, so a column element without ProcessingFlags is
                        // loaded but neither profiled, passed through nor given results.
                        eCheckedColStatus ccs = (eCheckedColStatus)GetEnumerationFromXml(fieldInfo, "ProcessingFlags", typeof(eCheckedColStatus), 0);
                        profileCol.profile = Convert.ToBoolean(ccs & eCheckedColStatus.profile);
                        profileCol.passThrough = Convert.ToBoolean(ccs & eCheckedColStatus.passThru);
                        profileCol.results = Convert.ToBoolean(ccs & eCheckedColStatus.results);
                        profileCol.expectContent = GetStringFromXml(fieldInfo, "ExpectContent", "");
                        profileCol.maxScale = GetStringFromXml(fieldInfo, "FieldScale", profileCol.maxScale);
                        profileCol.maxPrecision = GetStringFromXml(fieldInfo, "FieldPrecision", profileCol.maxPrecision);
                        profileCol.maxLength = GetStringFromXml(fieldInfo, "FieldLength", profileCol.maxLength);
                        // Unlike the max* limits, which keep the ProfilerFieldInfo defaults,
                        // default value, bounds and patterns fall back to the empty string when
                        // absent.
                        profileCol.defaultValue = GetStringFromXml(fieldInfo, "DefaultValue", "");
                        profileCol.upperBound =  GetStringFromXml(fieldInfo, "UpperBound", "");
                        profileCol.lowerBound = GetStringFromXml(fieldInfo, "LowerBound", "");
                        profileCol.regExValues = GetStringFromXml(fieldInfo, "RegExValues", "");
                        newFieldInfo.Add(profileCol);
                    }
                }
                if (newFieldInfo.Count > 0)
                {
                    // The loaded list replaces the shared one wholesale. Columns that were
                    // selected before but are absent from the file are dropped.
                    Parent.SelectedProfileField = newFieldInfo;
                }

                // read parent class info
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Writes one child element per selected field under a new "ProfilerFields" element,
            /// using the column name as the element tag. XmlDocument.CreateElement throws for a
            /// name that is not a valid XML name; ProfilerData.SaveToXml catches that and reports
            /// failure.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // turn profile fields into XML
                XmlElement profilerFieldNode = xmlDoc_.CreateElement("ProfilerFields");
                foreach (ProfilerFieldInfo fieldInfo in Parent.SelectedProfileField)
                {
                    XmlElement fieldNode = xmlDoc_.CreateElement(fieldInfo.columnName);
                    // Always written, so LoadFromXml can rebuild the three booleans.
                    SetStringInXml(xmlDoc_, fieldNode, "ProcessingFlags", fieldInfo.GetProfileFieldProcessFlags());
                    SetStringInXml(xmlDoc_, fieldNode, "ExpectContent", fieldInfo.expectContent);
                    // Limits are written only when non-empty, matching the metadata save, so empty
                    // values do not round-trip as empty strings.
                    if (!string.IsNullOrEmpty(fieldInfo.maxLength))
                        SetStringInXml(xmlDoc_, fieldNode, "FieldLength", fieldInfo.maxLength);
                    if (!string.IsNullOrEmpty(fieldInfo.maxPrecision))
                        SetStringInXml(xmlDoc_, fieldNode, "FieldPrecision", fieldInfo.maxPrecision);
                    if (!string.IsNullOrEmpty(fieldInfo.maxScale))
                        SetStringInXml(xmlDoc_, fieldNode, "FieldScale", fieldInfo.maxScale);
                    if (!string.IsNullOrEmpty(fieldInfo.defaultValue))
                        SetStringInXml(xmlDoc_, fieldNode, "DefaultValue", fieldInfo.defaultValue);
                    if (!string.IsNullOrEmpty(fieldInfo.upperBound))
                        SetStringInXml(xmlDoc_, fieldNode, "UpperBound", fieldInfo.upperBound);
                    if (!string.IsNullOrEmpty(fieldInfo.lowerBound))
                        SetStringInXml(xmlDoc_, fieldNode, "LowerBound", fieldInfo.lowerBound);
                    if (!string.IsNullOrEmpty(fieldInfo.regExValues))
                        SetStringInXml(xmlDoc_, fieldNode, "RegExValues", fieldInfo.regExValues);
                    // Each field element is attached before the next is built, so the document
                    // order matches SelectedProfileField order.
                    profilerFieldNode.AppendChild(fieldNode);
                }
                // The whole block hangs under the section element the caller created (named
                // "Profiler" in ProfilerData.SaveToXml).
                xmlSection_.AppendChild(profilerFieldNode);

                // return result from parent
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Rebuilds the selection from a DSN table. For each upstream column it reads key
            /// &lt;column name&gt; in section "ProfilerFields"; a non-empty value marks the column
            /// as saved and names the section that holds its settings. As with XML, the list is
            /// replaced only when something matched, and ComponentMetaData must already be set.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                List<ProfilerFieldInfo> newFieldInfo = new List<ProfilerFieldInfo>();

                // get info from the DSN
                IDTSVirtualInput100 vInput = ComponentMetaData.InputCollection[0].GetVirtualInput();  //need all the input fields not just the connected ones
                IDTSVirtualInputColumnCollection100 vInputColumns = vInput.VirtualInputColumnCollection;
                foreach (IDTSVirtualInputColumn100 vInputCol in vInputColumns)
                {
                    // SaveToDSN writes the column name as both the key and the value here, so the
                    // value read back is normally the column name itself.
                    string section = GetStringFromDSN(connection_, table_, setup_, "ProfilerFields", vInputCol.Name, "");
                    if (!string.IsNullOrEmpty(section))
                    {
                        // The field is named after the section value rather than vInputCol.Name.
                        // The two differ only if the stored index entry points somewhere else.
                        ProfilerFieldInfo profileCol = new ProfilerFieldInfo(section);

                        // Each remaining setting is read from the column's own section, and
                        // missing flags default to 0.
                        eCheckedColStatus ccs = (eCheckedColStatus)GetEnumerationFromDSN(connection_, table_, setup_, section, "ProcessingFlags", typeof(eCheckedColStatus), 0);
                        profileCol.profile = Convert.ToBoolean(ccs & eCheckedColStatus.profile);
                        profileCol.passThrough = Convert.ToBoolean(ccs & eCheckedColStatus.passThru);
                        profileCol.results = Convert.ToBoolean(ccs & eCheckedColStatus.results);
                        profileCol.expectContent = GetStringFromDSN(connection_, table_, setup_, section, "ExpectContent", "");
                        profileCol.maxLength = GetStringFromDSN(connection_, table_, setup_, section, "FieldLength", profileCol.maxLength);
                        profileCol.maxPrecision = GetStringFromDSN(connection_, table_, setup_, section, "FieldPrecision", profileCol.maxPrecision);
                        profileCol.maxScale = GetStringFromDSN(connection_, table_, setup_, section, "FieldScale", profileCol.maxScale);
                        profileCol.defaultValue = GetStringFromDSN(connection_, table_, setup_, section, "DefaultValue", "");
                        profileCol.upperBound = GetStringFromDSN(connection_, table_, setup_, section, "UpperBound", "");
                        profileCol.lowerBound = GetStringFromDSN(connection_, table_, setup_, section, "LowerBound", "");
                        profileCol.regExValues = GetStringFromDSN(connection_, table_, setup_, section, "RegExValues", "");
                        newFieldInfo.Add(profileCol);
                    }
                }
                if (newFieldInfo.Count > 0)
                {
                    Parent.SelectedProfileField = newFieldInfo;
                }

                // read parent class info
                return base.LoadFromDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Writes an index entry per field (section "ProfilerFields", key and value both the
            /// column name) followed by the field's own section. That is the two-step layout
            /// LoadFromDSN reads back.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                // turn profile fields into DSN
                foreach (ProfilerFieldInfo fieldInfo in Parent.SelectedProfileField)
                {
                    SetStringInDSN(connection_, table_, setup_, "ProfilerFields", fieldInfo.columnName, fieldInfo.columnName);
                    // Flags are always written so the load can rebuild the three booleans.
                    SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "ProcessingFlags", fieldInfo.GetProfileFieldProcessFlags());
                    SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "ExpectContent", fieldInfo.expectContent);
                    // Optional limits follow the same rule as the XML and metadata saves and are
                    // skipped when empty.
                    if (!string.IsNullOrEmpty(fieldInfo.maxLength))
                        SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "FieldLength", fieldInfo.maxLength);
                    if (!string.IsNullOrEmpty(fieldInfo.maxPrecision))
                        SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "FieldPrecision", fieldInfo.maxPrecision);
                    if (!string.IsNullOrEmpty(fieldInfo.maxScale))
                        SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "FieldScale", fieldInfo.maxScale);
                    if (!string.IsNullOrEmpty(fieldInfo.defaultValue))
                        SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "DefaultValue", fieldInfo.defaultValue);
                    if (!string.IsNullOrEmpty(fieldInfo.upperBound))
                        SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "UpperBound", fieldInfo.upperBound);
                    if (!string.IsNullOrEmpty(fieldInfo.lowerBound))
                        SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "LowerBound", fieldInfo.lowerBound);
                    if (!string.IsNullOrEmpty(fieldInfo.regExValues))
                        SetStringInDSN(connection_, table_, setup_, fieldInfo.columnName, "RegExValues", fieldInfo.regExValues);
                }

                // return result from parent
                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Prepares a run. It locates every output by name, records buffer positions for input,
            /// pass-through, result and aggregate columns, and creates and configures the engine.
            /// It then picks the output file, registers the profiled columns with their limits, and
            /// starts profiling. The engine calls are ordered: settings first, then
            /// InitializeDataFiles, then AddColumn and the column setters, and StartProfiling last.
            /// It throws if InitializeDataFiles fails.
            /// </summary>
            public bool PreExecute(ProfilerSettings settings_, IDTSComponentMetaData100 metaData_, IDTSBufferManager100 bufferManager_)
            {
                // determine which pins to use
                int[] outputPinNum = new int[Enum.GetValues(typeof(Profiler.eOutputPins)).Length];
                foreach (Profiler.eOutputPins outPin in Enum.GetValues(typeof(Profiler.eOutputPins)))
                {
                    // The pin with value n is looked up under key "OutputPinName{n+1}"; for
                    // example, value 0 uses "OutputPinName1", the first output.
                    outputPinNum[(int)outPin] = FindOutputPinIndexWithName(metaData_.OutputCollection, Parent.OutputInfo.OutputPinName[String.Format("OutputPinName{0}", (int)outPin + 1)]);
                }

                // set up so we know handle the pass through and results fields easily
                processFields.Clear();
                foreach (ProfilerFieldInfo field in Parent.SelectedProfileField)
                {
                    // Fields that are neither profiled nor passed through need no buffer work at
                    // all and are left out of processFields.
                    if (field.profile || field.passThrough)
                    {
                        // -1 marks "no column". ProcessInput tests inputPos < 0, passThruPos >= 0
                        // and resultPos >= 0 before using them.
                        ProcessField procField = new ProcessField { name = field.columnName, inputPos = -1, passThruPos = -1, resultPos = -1 };
                        // All profiling happens using data from the default output
                        procField.inputPos = DetermineInputFieldPosition(field.columnName, metaData_, 0, bufferManager_);
                        // Only the default output has passthrough
                        if (field.passThrough && outputPinNum[0] >= 0)
                        {
                            // The pass-through column has the same name as the input column, so it
                            // is located by that name on the first output.
                            procField.passThruPos = DetermineOutputFieldPosition(metaData_.OutputCollection[outputPinNum[0]], field.columnName, bufferManager_);
                        }
                        // Only the default output has results
                        if (field.results && outputPinNum[0] >= 0)
                        {
                            // The result column is found by the same "md_" name that
                            // SaveToMetaData created.
                            procField.resultPos = DetermineOutputFieldPosition(metaData_.OutputCollection[outputPinNum[0]], String.Format(ResultFieldFormat, field.columnName), bufferManager_);
                        }
                        // data for all output pins
                        procField.profileInfo = field;
                        processFields.Add(procField);
                    }
                }

                // One slot per enum member. Slots for the outputPinNone member and for missing
                // outputs stay null.
                aggregateMappings = new int[Enum.GetValues(typeof(Profiler.eOutputPins)).Length][];
                // All output pins except for the first and (last can be) have output fields that profile each field
                foreach (Profiler.eOutputPins outPin in Enum.GetValues(typeof(Profiler.eOutputPins)))
                {
                    if (outPin != Profiler.eOutputPins.outputPinNone && outputPinNum[(int)outPin] != -1)
                    {
                        // Positions are resolved in pinFields order. Each Populate method relies
                        // on index j here meaning the same column as pinFields[pin][j].
                        aggregateMappings[(int)outPin] = new int[pinFields[(int)outPin].Length];
                        for (int j = 0; j < pinFields[(int)outPin].Length; j++)
                        {
                            aggregateMappings[(int)outPin][j] = DetermineOutputFieldPosition(metaData_.OutputCollection[outputPinNum[(int)outPin]], pinFields[(int)outPin][j].name, bufferManager_);
                        }
                    }
                }

                // Create the profiler object
                profiler = new QuadeVik.mdProfiler();
                profiler.SetLicenseString(settings_.License);
                profiler.SetPathToProfilerDataFiles(settings_.DataPath);

                // determine if the user wants an empty output or a specific file
                if (Parent.OutputInfo.OutputFile.Trim() == "")
                {
                    // no file specified, determine temp file and mark for deletion afterwards
                    outputFile = Path.GetTempFileName();
                }
                else
                {
                    // file name specified, determine time stamp if needed
                    if (Parent.OptionInfo.FileTimeStamp)
                    {
                        // Inserts a timestamp between name and extension in the file's directory.
                        // For example, OutputFile "out/report.xml" becomes "<full
                        // dir>/report_yyyyMMddHHmmss.xml", filled from DateTime.Now. Each run
                        // therefore writes a new file, which is why Validate does not flag an
                        // existing file when FileTimeStamp is set.
                        outputFile = String.Format("{0}/{1}_{2:yyyyMMddHHmmss}{3}", Path.GetDirectoryName(Path.GetFullPath(Parent.OutputInfo.OutputFile)), Path.GetFileNameWithoutExtension(Parent.OutputInfo.OutputFile), DateTime.Now, Path.GetExtension(Parent.OutputInfo.OutputFile));
                    }
                    else
                    {
                        // GetFullPath resolves a relative OutputFile against the current directory
                        // of the running process.
                        outputFile = Path.GetFullPath(Parent.OutputInfo.OutputFile);
                    }
                }
                profiler.SetFileName(outputFile);

                // show file name
                bool fireAgain = true;
                // The resolved path is reported, which is the only place a temporary file name
                // becomes visible.
                metaData_.FireInformation(0, metaData_.Name, String.Format("Output file name is: {0}", outputFile), "", 0, ref fireAgain);

                // options
                profiler.SetAppendMode((Parent.OutputInfo.OutputFile.Trim()=="") ? QuadeVik.mdProfiler.AppendMode.Overwrite : Parent.OptionInfo.AppendMode);
                profiler.SetUserName(Parent.OptionInfo.UserName);
                profiler.SetTableName(Parent.OptionInfo.TableName);
                profiler.SetJobName(Parent.OptionInfo.JobName);
                profiler.SetJobDescription(Parent.OptionInfo.JobDescription);
                // The engine takes these switches as integers: 1 for on, 0 for off.
                profiler.SetSortAnalysis(Parent.OptionInfo.SortAnalysis ? 1 : 0);
                profiler.SetMatchUpAnalysis(Parent.OptionInfo.MatchUpAnalysis ? 1 : 0);
                profiler.SetRightFielderAnalysis(Parent.OptionInfo.RightFielderAnalysis ? 1 : 0);
                profiler.SetDataAggregation(Parent.OptionInfo.DataAggregation ? 1 : 0);

                // show build number
                metaData_.FireInformation(0, metaData_.Name, String.Format("Profiler build: {0}", profiler.GetBuildNumber()), "", 0, ref fireAgain);

                // initialize profiler objects
                if (profiler.InitializeDataFiles() != QuadeVik.mdProfiler.ResultCode.ProSuccess)
                {
                    // fire information about the error
                    metaData_.FireInformation(0, metaData_.Name, String.Format("Profiler initialize error: {0}", profiler.GetInitializeErrorString()), "", 0, ref fireAgain);
                    throw new Exception("Error detected in PreExecute");
                }

                // Only profiled fields are registered. Pass-through-only fields stay in
                // processFields solely for copying in ProcessInput.
                foreach (ProcessField procFld in processFields)
                {
                    if (procFld.profileInfo.profile)
                    {
                        // The engine's column type comes from the SSIS buffer type, and its
                        // expected data type comes from the user's expected content.
                        profiler.AddColumn(procFld.name, DataTypeToColumntype(procFld.profileInfo.dataType), ExpectedContentToDataType(profiler, procFld.profileInfo.expectContent));
                        // Only null skips the default. An empty string, which the XML and DSN
                        // loaders assign when absent, is passed on to the engine.
                        if (procFld.profileInfo.defaultValue != null)
                        {
                            profiler.SetColumnDefaultValue(procFld.name, procFld.profileInfo.defaultValue);
                        }
                        // If either bound is set, both are passed, with a null bound replaced by
                        // the empty string. For example, lower "1" and upper null become the range
                        // ("1", "").
                        if (procFld.profileInfo.lowerBound != null || procFld.profileInfo.upperBound != null)
                        {
                            profiler.SetColumnValueRange(procFld.name, procFld.profileInfo.lowerBound ?? "", procFld.profileInfo.upperBound ?? "");
                        }
                        int maxLength;
                        // A limit is applied only if it is non-null, not the literal "0" and
                        // parses as an integer. For example, "40" sets size 40, while "0", "" or
                        // "abc" leave the engine default.
                        if (procFld.profileInfo.maxLength != null && procFld.profileInfo.maxLength != "0" && Int32.TryParse(procFld.profileInfo.maxLength, out maxLength))
                        {
                            profiler.SetColumnSize(procFld.name, maxLength);
                        }
                        int maxScale;
                        if (procFld.profileInfo.maxScale != null && procFld.profileInfo.maxScale != "0" && Int32.TryParse(procFld.profileInfo.maxScale, out maxScale))
                        {
                            profiler.SetColumnScale(procFld.name, maxScale);
                        }
                        int maxPrecision;
                        if (procFld.profileInfo.maxPrecision != null && procFld.profileInfo.maxPrecision != "0" && Int32.TryParse(procFld.profileInfo.maxPrecision, out maxPrecision))
                        {
                            profiler.SetColumnPrecision(procFld.name, maxPrecision);
                        }
                        // Patterns are stored as one tab-separated string. For example, two
                        // patterns joined by a tab give two SetColumnCustomPattern calls, and a
                        // trailing tab adds an empty pattern.
                        if (procFld.profileInfo.regExValues != null && procFld.profileInfo.regExValues != "")
                        {
                            string[] regExPatterns = procFld.profileInfo.regExValues.Split(new char[] { '\t' });
                            for (int regExCount = 0; regExCount < regExPatterns.Length; regExCount++)
                            {
                                profiler.SetColumnCustomPattern(procFld.name, regExPatterns[regExCount]);
                            }
                        }
                    }
                }

                // signal profiler to start
                profiler.StartProfiling();
                return true;
            }

            /// <summary>
            /// Maps each eOutputPins value to its position in outputIDs_, which is also its
            /// position in buffers_. A pin whose output is not found, or is not among the attached
            /// IDs, stays -1, and both ProcessInput and FinishProcessing skip it.
            /// </summary>
            public void PrimeOutput(IDTSComponentMetaData100 metaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
            {
                // find the outputs the pins
                foreach (Profiler.eOutputPins outPin in Enum.GetValues(typeof(Profiler.eOutputPins)))
                {
                    // Reset first so a pin that is found by name but not attached this run reads
                    // as missing rather than keeping a stale index.
                    outputPins[(int)outPin] = -1;
                    IDTSOutput100 output = FindOutputPinWithName(metaData_.OutputCollection, Parent.OutputInfo.OutputPinName[String.Format("OutputPinName{0}", (int)outPin + 1)], true);
                    // A linear scan over the attached IDs. For example, if the output's ID is
                    // outputIDs_[2], the pin is mapped to buffers_[2].
                    for (int oNum = 0; output != null && oNum < outputIDs_.Length; oNum++)
                    {
                        if (output.ID == outputIDs_[oNum])
                            outputPins[(int)outPin] = oNum;
                    }
                }

                // save the buffers
                outputBuffers = buffers_;
            }

            /// <summary>
            /// Handles the buffer's current row. Each profiled field's value, or a null, is handed
            /// to the engine, and the record is committed. If any field needs output, one row is
            /// added to the first output with pass-through values and per-row results. The buffer
            /// is not advanced here. It always returns true.
            /// </summary>
            public bool ProcessInput(IDTSComponentMetaData100 metaData_, PipelineBuffer buffer_)
            {
                // Set to true by any field that is passed through, or profiled with results. If it
                // stays false, no row goes to the first output.
                bool passOn = false;
                foreach (ProcessField procFld in processFields)
                {
                    passOn |= (procFld.profileInfo.passThrough || (procFld.profileInfo.profile && procFld.profileInfo.results));

                    // data info
                    if (procFld.profileInfo.profile)
                    {
                        // process fields
                        if (procFld.inputPos < 0 || buffer_.IsNull(procFld.inputPos))
                        {
                            profiler.SetColumnNull(procFld.name);
                        }
                        else
                        {
                            GetStringFromBuffer(buffer_, procFld.inputPos);
                            // Values are handed to the engine as strings whatever the buffer type;
                            // the engine's column type set in PreExecute tells it how to interpret
                            // them.
                            profiler.SetColumn(procFld.name, GetStringFromBuffer(buffer_, procFld.inputPos));
                        }
                    }
                }
                // add record
                profiler.AddRecord();

                // Each input row yields at most one row on the first output, and none when that
                // output is not attached.
                if (passOn && outputPins[0] >= 0)
                {
                    // get the first detail output buffer
                    outputBuffers[outputPins[0]].AddRow();
                    foreach (ProcessField procFld in processFields)
                    {
                        // passthrough fields
                        if (procFld.profileInfo.passThrough && procFld.passThruPos >= 0)
                        {
                            // The pass-through copy uses the input column's own buffer type, so
                            // the output column must have been created with the same type, as
                            // SaveToMetaData arranges.
                            BufferColumn bc = buffer_.GetColumnInfo(procFld.inputPos);
                            PassThroughField(bc.DataType, buffer_, procFld.inputPos, outputBuffers[outputPins[0]], procFld.passThruPos);
                        }

                        // results fields
                        if (procFld.profileInfo.results && procFld.resultPos >= 0)
                        {
                            // The engine's result string for this record is written as a
                            // 50-character wide string, the same shape SaveToMetaData gives the
                            // "md_" column.
                            SetStringInBuffer(outputBuffers[outputPins[0]], procFld.resultPos, ResultFieldDataType, ResultFieldSize, profiler.GetResults(procFld.name));
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Called after the last input row. ProfileData lets the engine compute its statistics,
            /// then each attached aggregate output receives its rows. Finally every buffer,
            /// including the first output, is given SetEndOfRowset, so no rows can be added
            /// afterwards.
            /// </summary>
            public bool FinishProcessing()
            {
                // signal end of profiler data
                profiler.ProfileData();

                // Output the profiling results
                //   - Profile session pin
                if (outputPins[(int)Profiler.eOutputPins.outputPinProfileSession] >= 0)
                {
                    // The Populate methods index buffers through outputPins and columns through
                    // aggregateMappings, so they run only for pins attached in PrimeOutput.
                    PopulateProfileSession();
                }
                //   - Data counts pin
                if (outputPins[(int)Profiler.eOutputPins.outputPinDataCounts] >= 0)
                {
                    PopulateOverallCounts();
                }
                //   - Column counts pin
                if (outputPins[(int)Profiler.eOutputPins.outputPinColumnCounts] >= 0)
                {
                    PopulateColumnCounts();
                }
                //   - Extended column data pin
                if (outputPins[(int)Profiler.eOutputPins.outputPinValueFrequency] >= 0)
                {
                    PopulateValueFrequencies();
                }
                if (outputPins[(int)Profiler.eOutputPins.outputPinLengthFrequency] >= 0)
                {
                    PopulateLengthFrequencies();
                }
                if (outputPins[(int)Profiler.eOutputPins.outputPinPatternFrequency] >= 0)
                {
                    PopulatePatternFrequencies();
                }
                if (outputPins[(int)Profiler.eOutputPins.outputPinSoundAlikeFrequency] >= 0)
                {
                    PopulateSoundAlikeFrequencies();
                }
                if (outputPins[(int)Profiler.eOutputPins.outputPinDateTimeFrequency] >= 0)
                {
                    PopulateDateTimeFrequencies();
                }
                if (outputPins[(int)Profiler.eOutputPins.outputPinWordValueFrequency] >= 0)
                {
                    PopulateWordValueFrequencies();
                }
                if (outputPins[(int)Profiler.eOutputPins.outputPinWordLengthFrequency] >= 0)
                {
                    PopulateWordLengthFrequencies();
                }

                // signal end of profiler results
                for (int ii = 0; ii < outputBuffers.Length; ii++)
                {
                    outputBuffers[ii].SetEndOfRowset();
                }

                return true;
            }

            /// <summary>
            /// Releases the engine and, when no output file was configured, deletes the temporary
            /// file PreExecute created. A failed delete is ignored, so cleanup never fails the run.
            /// It always returns true.
            /// </summary>
            public bool PostExecute(IDTSComponentMetaData100 metaData_)
            {
                profiler.Dispose();

                // delete use temp output file
                if (Parent.OutputInfo.OutputFile.Trim() == "")
                {
                    try { File.Delete(outputFile); }
                    catch { }
                }

                return true;
            }

            /// <summary>
            /// Checks the selection. It reports an error when no column is marked for profiling,
            /// and one error when any profiled column has an expectContent equal to the empty
            /// string. Results start from null and grow through AppendErrorInfo, so a null return
            /// means no problems. Both errors can be returned together.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_,ProfilerSettings settings_)
            {
                ErrorInfo[] validRet = null;

                bool needExpectMessage = false;
                int columnsForProfile = 0;
                foreach (ProfilerFieldInfo field in Parent.SelectedProfileField)
                {
                    if (field.profile)
                    {
                        columnsForProfile++;
                        // The check compares against the empty string. A profiled column loaded
                        // with no ExpectContent gets "" from every loader shown, so it is flagged.
                        if (field.expectContent == "")
                        {
                            needExpectMessage = true;
                        }
                    }
                }

                // Reported as an Error, not a Warning, because without a profiled column the
                // engine would get no AddColumn calls.
                if (columnsForProfile == 0)
                {
                    validRet = AppendErrorInfo(validRet, new ErrorInfo(eErrorType.Error, "Input Field", "dgInputField", "No columns have been selected for profiling", "No columns have been selected for profiling"));

                }

                if (needExpectMessage)
                {
                    validRet = AppendErrorInfo(validRet, new ErrorInfo(eErrorType.Error, "Input Field", "dgInputField", "'Expected' not specified", "The 'Expected' setting was not specified for one or more of the columns you are profiling"));
                }

                return validRet;
            }

            /// <summary>
            /// Writes the single profile-session row. Start and end come back from the engine as
            /// strings and are parsed with DateTime.TryParse; a string that does not parse leaves
            /// DateTime.MinValue. Columns are addressed by indexes 0 to 6, matching the order of
            /// the session entry in pinFields.
            /// </summary>
            private void PopulateProfileSession()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinProfileSession;
                outputBuffers[outputPins[pinNum]].AddRow();

                // Profile start
                DateTime startDateTimeTemp;
                DateTime.TryParse(profiler.GetProfileStartDateTime(), out startDateTimeTemp);
                DateTime endDateTimeTemp;
                DateTime.TryParse(profiler.GetProfileEndDateTime(), out endDateTimeTemp);
                // BuildNum
                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, profiler.GetBuildNumber());
                // Profile start
                PutDateTimeIntoBuffer(outputBuffers[outputPins[pinNum]], pinFields[pinNum][1].dataType, aggregateMappings[pinNum][1], startDateTimeTemp);
                // Profile end
                PutDateTimeIntoBuffer(outputBuffers[outputPins[pinNum]], pinFields[pinNum][2].dataType, aggregateMappings[pinNum][2], endDateTimeTemp);
                // Table name
                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][3], pinFields[pinNum][3].dataType, pinFields[pinNum][3].length, profiler.GetTableName());
                // User name
                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][4], pinFields[pinNum][4].dataType, pinFields[pinNum][4].length, profiler.GetUserName());
                // Job name
                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][5], pinFields[pinNum][5].dataType, pinFields[pinNum][5].length, profiler.GetJobName());
                // Job desc
                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][6], pinFields[pinNum][6].dataType, pinFields[pinNum][6].length, profiler.GetJobDescription());
            }

            /// <summary>
            /// Writes the single overall-counts row: fifteen integers at indexes 0 to 14, in the
            /// order of the counts entry in pinFields. Every value uses SetIntegerInBuffer because
            /// every column in that layout is a four-byte integer.
            /// </summary>
            private void PopulateOverallCounts()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinDataCounts;
                outputBuffers[outputPins[pinNum]].AddRow();

                // Record count
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, profiler.GetTableRecordCount());
                // Empty record count
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetTableRecordEmptyCount());
                // Null record count
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetTableRecordNullCount());
                // Exact match distinct
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][3], pinFields[pinNum][3].dataType, pinFields[pinNum][3].length, profiler.GetTableExactMatchDistinctCount());
                // Exact match dupes
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][4], pinFields[pinNum][4].dataType, pinFields[pinNum][4].length, profiler.GetTableExactMatchDupesCount());
                // Exact match largest group
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][5], pinFields[pinNum][5].dataType, pinFields[pinNum][5].length, profiler.GetTableExactMatchLargestGroup());
                // Contact match distinct
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][6], pinFields[pinNum][6].dataType, pinFields[pinNum][6].length, profiler.GetTableContactMatchDistinctCount());
                // Contact match dupes
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][7], pinFields[pinNum][7].dataType, pinFields[pinNum][7].length, profiler.GetTableContactMatchDupesCount());
                // Contact match largest group
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][8], pinFields[pinNum][8].dataType, pinFields[pinNum][8].length, profiler.GetTableContactMatchLargestGroup());
                // Household match distinct
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][9], pinFields[pinNum][9].dataType, pinFields[pinNum][9].length, profiler.GetTableHouseholdMatchDistinctCount());
                // Household match dupes
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][10], pinFields[pinNum][10].dataType, pinFields[pinNum][10].length, profiler.GetTableHouseholdMatchDupesCount());
                // Household match largest group
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][11], pinFields[pinNum][11].dataType, pinFields[pinNum][11].length, profiler.GetTableHouseholdMatchLargestGroup());
                // Address match distinct
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][12], pinFields[pinNum][12].dataType, pinFields[pinNum][12].length, profiler.GetTableAddressMatchDistinctCount());
                // Address match dupes
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][13], pinFields[pinNum][13].dataType, pinFields[pinNum][13].length, profiler.GetTableAddressMatchDupesCount());
                // Address match largest group
                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][14], pinFields[pinNum][14].dataType, pinFields[pinNum][14].length, profiler.GetTableAddressMatchLargestGroup());
            }

            /// <summary>
            /// Writes one row per profiled column to the column-counts output, filling indexes 0
            /// through 119 of that pin's layout. Each setter (string, integer or numeric) must
            /// match the type at the same index in pinFields. Rows come out in processFields order,
            /// and fields that are only passed through produce no row.
            /// </summary>
            private void PopulateColumnCounts()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinColumnCounts;
                foreach (ProcessField field in processFields)
                {
                    if (field.profileInfo.profile)
                    {
                        // A row is added before any of its values are set; all setters below write
                        // into this newest row.
                        outputBuffers[outputPins[pinNum]].AddRow();

                        // Column Name
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, field.name);
                        // Column Type
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetColumnTypeDescription(profiler.GetColumnColumnType(field.name)));
                        // Column Data Type
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetDataTypeDescription(profiler.GetColumnDataType(field.name)));
                        // Column Size
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][3], pinFields[pinNum][3].dataType, pinFields[pinNum][3].length, profiler.GetColumnSize(field.name));
                        // Column Precision
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][4], pinFields[pinNum][4].dataType, pinFields[pinNum][4].length, profiler.GetColumnPrecision(field.name));
                        // Column Scale
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][5], pinFields[pinNum][5].dataType, pinFields[pinNum][5].length, profiler.GetColumnScale(field.name));
                        // Value Range From
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][6], pinFields[pinNum][6].dataType, pinFields[pinNum][6].length, profiler.GetColumnValueRangeFrom(field.name));
                        //   - To
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][7], pinFields[pinNum][7].dataType, pinFields[pinNum][7].length, profiler.GetColumnValueRangeTo(field.name));
                        // Default Value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][8], pinFields[pinNum][8].dataType, pinFields[pinNum][8].length, profiler.GetColumnDefaultValue(field.name));
                        // Custom Patterns
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][9], pinFields[pinNum][9].dataType, pinFields[pinNum][9].length, profiler.GetColumnCustomPatterns(field.name));
                        // Inferred Data Type
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][10], pinFields[pinNum][10].dataType, pinFields[pinNum][10].length, profiler.GetDataTypeDescription(profiler.GetColumnInferredDataType(field.name)));
                        // Inferred Column Type
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][11], pinFields[pinNum][11].dataType, pinFields[pinNum][11].length, profiler.GetColumnTypeDescription(profiler.GetColumnInferredColumnType(field.name)));
                        // Sortation
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][12], pinFields[pinNum][12].dataType, pinFields[pinNum][12].length, profiler.GetColumnSortation(field.name).ToString());
                        // Sortation Percent
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][13], pinFields[pinNum][13].dataType, pinFields[pinNum][13].length, profiler.GetColumnSortationPercent(field.name));
                        // Most popular value
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][14], pinFields[pinNum][14].dataType, pinFields[pinNum][14].length, profiler.GetColumnMostPopularCount(field.name));
                        // Distinct Count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][15], pinFields[pinNum][15].dataType, pinFields[pinNum][15].length, profiler.GetColumnDistinctCount(field.name));
                        // Unique Count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][16], pinFields[pinNum][16].dataType, pinFields[pinNum][16].length, profiler.GetColumnUniqueCount(field.name));
                        // Default Value Count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][17], pinFields[pinNum][17].dataType, pinFields[pinNum][17].length, profiler.GetColumnDefaultValueCount(field.name));
                        // Below range count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][18], pinFields[pinNum][18].dataType, pinFields[pinNum][18].length, profiler.GetColumnBelowRangeCount(field.name));
                        // Above range count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][19], pinFields[pinNum][19].dataType, pinFields[pinNum][19].length, profiler.GetColumnAboveRangeCount(field.name));
                        // Above size count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][20], pinFields[pinNum][20].dataType, pinFields[pinNum][20].length, profiler.GetColumnAboveSizeCount(field.name));
                        // Above precision count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][21], pinFields[pinNum][21].dataType, pinFields[pinNum][21].length, profiler.GetColumnAbovePrecisionCount(field.name));
                        // Above scale count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][22], pinFields[pinNum][22].dataType, pinFields[pinNum][22].length, profiler.GetColumnAboveScaleCount(field.name));
                        // Invalid RegEx count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][23], pinFields[pinNum][23].dataType, pinFields[pinNum][23].length, profiler.GetColumnInvalidRegExCount(field.name));
                        // Empty count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][24], pinFields[pinNum][24].dataType, pinFields[pinNum][24].length, profiler.GetColumnEmptyCount(field.name));
                        // Null count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][25], pinFields[pinNum][25].dataType, pinFields[pinNum][25].length, profiler.GetColumnNullCount(field.name));
                        // Invalid data count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][26], pinFields[pinNum][26].dataType, pinFields[pinNum][26].length, profiler.GetColumnInvalidDataCount(field.name));
                        // Invalid UTF-8 count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][27], pinFields[pinNum][27].dataType, pinFields[pinNum][27].length, profiler.GetColumnInvalidUTF8Count(field.name));
                        // Non printing character count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][28], pinFields[pinNum][28].dataType, pinFields[pinNum][28].length, profiler.GetColumnNonPrintingCharCount(field.name));
                        // Diacritic character count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][29], pinFields[pinNum][29].dataType, pinFields[pinNum][29].length, profiler.GetColumnDiacriticCharCount(field.name));
                        // Foreign character count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][30], pinFields[pinNum][30].dataType, pinFields[pinNum][30].length, profiler.GetColumnForeignCharCount(field.name));
                        // Alpha only count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][31], pinFields[pinNum][31].dataType, pinFields[pinNum][31].length, profiler.GetColumnAlphaOnlyCount(field.name));
                        // Numeric only count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][32], pinFields[pinNum][32].dataType, pinFields[pinNum][32].length, profiler.GetColumnNumericOnlyCount(field.name));
                        // Alpha-numeric count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][33], pinFields[pinNum][33].dataType, pinFields[pinNum][33].length, profiler.GetColumnAlphaNumericCount(field.name));
                        // Upper-case only count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][34], pinFields[pinNum][34].dataType, pinFields[pinNum][34].length, profiler.GetColumnUpperCaseOnlyCount(field.name));
                        // Lower-case only count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][35], pinFields[pinNum][35].dataType, pinFields[pinNum][35].length, profiler.GetColumnLowerCaseOnlyCount(field.name));
                        // Mixed-case count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][36], pinFields[pinNum][36].dataType, pinFields[pinNum][36].length, profiler.GetColumnMixedCaseCount(field.name));
                        // Single space count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][37], pinFields[pinNum][37].dataType, pinFields[pinNum][37].length, profiler.GetColumnSingleSpaceCount(field.name));
                        // Multi-space count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][38], pinFields[pinNum][38].dataType, pinFields[pinNum][38].length, profiler.GetColumnMultiSpaceCount(field.name));
                        // Leading space count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][39], pinFields[pinNum][39].dataType, pinFields[pinNum][39].length, profiler.GetColumnLeadingSpaceCount(field.name));
                        // Trailing space count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][40], pinFields[pinNum][40].dataType, pinFields[pinNum][40].length, profiler.GetColumnTrailingSpaceCount(field.name));
                        // Max spaces
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][41], pinFields[pinNum][41].dataType, pinFields[pinNum][41].length, profiler.GetColumnMaxSpaces(field.name));
                        // Min spaces
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][42], pinFields[pinNum][42].dataType, pinFields[pinNum][42].length, profiler.GetColumnMinSpaces(field.name));
                        // Total spaces
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][43], pinFields[pinNum][43].dataType, pinFields[pinNum][43].length, profiler.GetColumnTotalSpaces(field.name));
                        // Total word breaks
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][44], pinFields[pinNum][44].dataType, pinFields[pinNum][44].length, profiler.GetColumnTotalWordBreaks(field.name));
                        // Avg spaces
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][45], pinFields[pinNum][45].dataType, pinFields[pinNum][45].length, profiler.GetColumnAvgSpaces(field.name));
                        // Decoration char count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][46], pinFields[pinNum][46].dataType, pinFields[pinNum][46].length, profiler.GetColumnDecorationCharCount(field.name));
                        // Profanity count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][47], pinFields[pinNum][47].dataType, pinFields[pinNum][47].length, profiler.GetColumnProfanityCount(field.name));
                        // Inconsistent data count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][48], pinFields[pinNum][48].dataType, pinFields[pinNum][48].length, profiler.GetColumnInconsistentDataCount(field.name));
                        // String max value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][49], pinFields[pinNum][49].dataType, pinFields[pinNum][49].length, profiler.GetColumnStringMaxValue(field.name));
                        // String min value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][50], pinFields[pinNum][50].dataType, pinFields[pinNum][50].length, profiler.GetColumnStringMinValue(field.name));
                        // String Q1 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][51], pinFields[pinNum][51].dataType, pinFields[pinNum][51].length, profiler.GetColumnStringQ1Value(field.name));
                        // String Q2 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][52], pinFields[pinNum][52].dataType, pinFields[pinNum][52].length, profiler.GetColumnStringMedValue(field.name));
                        // String Q3 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][53], pinFields[pinNum][53].dataType, pinFields[pinNum][53].length, profiler.GetColumnStringQ3Value(field.name));
                        // String Max length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][54], pinFields[pinNum][54].dataType, pinFields[pinNum][54].length, profiler.GetColumnStringMaxLength(field.name));
                        // String min length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][55], pinFields[pinNum][55].dataType, pinFields[pinNum][55].length, profiler.GetColumnStringMinLength(field.name));
                        // String Avg length
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][56], pinFields[pinNum][56].dataType, pinFields[pinNum][56].length, profiler.GetColumnStringAvgLength(field.name));
                        // String Q1 length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][57], pinFields[pinNum][57].dataType, pinFields[pinNum][57].length, profiler.GetColumnStringQ1Length(field.name));
                        // String med length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][58], pinFields[pinNum][58].dataType, pinFields[pinNum][58].length, profiler.GetColumnStringMedLength(field.name));
                        // String Q3 length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][59], pinFields[pinNum][59].dataType, pinFields[pinNum][59].length, profiler.GetColumnStringQ3Length(field.name));
                        // Word max value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][60], pinFields[pinNum][60].dataType, pinFields[pinNum][60].length, profiler.GetColumnWordMaxValue(field.name));
                        // Word min value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][61], pinFields[pinNum][61].dataType, pinFields[pinNum][61].length, profiler.GetColumnWordMinValue(field.name));
                        // Word Q1 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][62], pinFields[pinNum][62].dataType, pinFields[pinNum][62].length, profiler.GetColumnWordQ1Value(field.name));
                        // Word med value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][63], pinFields[pinNum][63].dataType, pinFields[pinNum][63].length, profiler.GetColumnWordMedValue(field.name));
                        // Word Q3 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][64], pinFields[pinNum][64].dataType, pinFields[pinNum][64].length, profiler.GetColumnWordQ3Value(field.name));
                        // Word max length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][65], pinFields[pinNum][65].dataType, pinFields[pinNum][65].length, profiler.GetColumnWordMaxLength(field.name));
                        // Word Min length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][66], pinFields[pinNum][66].dataType, pinFields[pinNum][66].length, profiler.GetColumnWordMinLength(field.name));
                        // Word avg length
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][67], pinFields[pinNum][67].dataType, pinFields[pinNum][67].length, profiler.GetColumnWordAvgLength(field.name));
                        // Word Q1 length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][68], pinFields[pinNum][68].dataType, pinFields[pinNum][68].length, profiler.GetColumnWordQ1Length(field.name));
                        // Word med length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][69], pinFields[pinNum][69].dataType, pinFields[pinNum][69].length, profiler.GetColumnWordMedLength(field.name));
                        // Word Q3 length
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][70], pinFields[pinNum][70].dataType, pinFields[pinNum][70].length, profiler.GetColumnWordQ3Length(field.name));
                        // Max words
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][71], pinFields[pinNum][71].dataType, pinFields[pinNum][71].length, profiler.GetColumnMaxWords(field.name));
                        // Min words
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][72], pinFields[pinNum][72].dataType, pinFields[pinNum][72].length, profiler.GetColumnMinWords(field.name));
                        // Avg words
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][73], pinFields[pinNum][73].dataType, pinFields[pinNum][73].length, profiler.GetColumnAvgWords(field.name));
                        // Num max value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][74], pinFields[pinNum][74].dataType, pinFields[pinNum][74].length, profiler.GetColumnNumericMaxValue(field.name));
                        // Num min value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][75], pinFields[pinNum][75].dataType, pinFields[pinNum][75].length, profiler.GetColumnNumericMinValue(field.name));
                        // Num Avg value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][76], pinFields[pinNum][76].dataType, pinFields[pinNum][76].length, profiler.GetColumnNumericAvgValue(field.name));
                        // Num Q1 value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][77], pinFields[pinNum][77].dataType, pinFields[pinNum][77].length, profiler.GetColumnNumericQ1Value(field.name));
                        // Num Q1 Int value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][78], pinFields[pinNum][78].dataType, pinFields[pinNum][78].length, profiler.GetColumnNumericQ1IntValue(field.name));
                        // Num med value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][79], pinFields[pinNum][79].dataType, pinFields[pinNum][79].length, profiler.GetColumnNumericMedValue(field.name));
                        // Num med Int value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][80], pinFields[pinNum][80].dataType, pinFields[pinNum][80].length, profiler.GetColumnNumericMedIntValue(field.name));
                        // Num Q3 value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][81], pinFields[pinNum][81].dataType, pinFields[pinNum][81].length, profiler.GetColumnNumericQ3Value(field.name));
                        // Num Q3 Int value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][82], pinFields[pinNum][82].dataType, pinFields[pinNum][82].length, profiler.GetColumnNumericQ3IntValue(field.name));
                        // Num StdDev value
                        SetNumericInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][83], pinFields[pinNum][83].dataType, pinFields[pinNum][83].length, profiler.GetColumnNumericStdDevValue(field.name));
                        // Date max value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][84], pinFields[pinNum][84].dataType, pinFields[pinNum][84].length, profiler.GetColumnDateMaxValue(field.name));
                        // Date min value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][85], pinFields[pinNum][85].dataType, pinFields[pinNum][85].length, profiler.GetColumnDateMinValue(field.name));
                        // Date Avg value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][86], pinFields[pinNum][86].dataType, pinFields[pinNum][86].length, profiler.GetColumnDateAvgValue(field.name));
                        // Date Q1 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][87], pinFields[pinNum][87].dataType, pinFields[pinNum][87].length, profiler.GetColumnDateQ1Value(field.name));
                        // Date med value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][88], pinFields[pinNum][88].dataType, pinFields[pinNum][88].length, profiler.GetColumnDateMedValue(field.name));
                        // Date Q3 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][89], pinFields[pinNum][89].dataType, pinFields[pinNum][89].length, profiler.GetColumnDateQ3Value(field.name));
                        // Time max value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][90], pinFields[pinNum][90].dataType, pinFields[pinNum][90].length, profiler.GetColumnTimeMaxValue(field.name));
                        // Time min value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][91], pinFields[pinNum][91].dataType, pinFields[pinNum][91].length, profiler.GetColumnTimeMinValue(field.name));
                        // Time Avg value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][92], pinFields[pinNum][92].dataType, pinFields[pinNum][92].length, profiler.GetColumnTimeAvgValue(field.name));
                        // Time Q1 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][93], pinFields[pinNum][93].dataType, pinFields[pinNum][93].length, profiler.GetColumnTimeQ1Value(field.name));
                        // Time med value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][94], pinFields[pinNum][94].dataType, pinFields[pinNum][94].length, profiler.GetColumnTimeMedValue(field.name));
                        // Time Q3 value
                        SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][95], pinFields[pinNum][95].dataType, pinFields[pinNum][95].length, profiler.GetColumnTimeQ3Value(field.name));
                        // DateTime no century count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][96], pinFields[pinNum][96].dataType, pinFields[pinNum][96].length, profiler.GetColumnDateNoCenturyCount(field.name));
                        // Name inconsistent order count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][97], pinFields[pinNum][97].dataType, pinFields[pinNum][97].length, profiler.GetColumnNameInconsistentOrderCount(field.name));
                        // Name multiple name count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][98], pinFields[pinNum][98].dataType, pinFields[pinNum][98].length, profiler.GetColumnNameMultipleNameCount(field.name));
                        // Name suspicious name count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][99], pinFields[pinNum][99].dataType, pinFields[pinNum][99].length, profiler.GetColumnNameSuspiciousNameCount(field.name));
                        // State count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][100], pinFields[pinNum][100].dataType, pinFields[pinNum][100].length, profiler.GetColumnStateCount(field.name));
                        // Province count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][101], pinFields[pinNum][101].dataType, pinFields[pinNum][101].length, profiler.GetColumnProvinceCount(field.name));
                        // State/province non-standard count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][102], pinFields[pinNum][102].dataType, pinFields[pinNum][102].length, profiler.GetColumnStateProvinceNonStandardCount(field.name));
                        // State/province invalid count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][103], pinFields[pinNum][103].dataType, pinFields[pinNum][103].length, profiler.GetColumnStateProvinceInvalidCount(field.name));
                        // ZipCode count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][104], pinFields[pinNum][104].dataType, pinFields[pinNum][104].length, profiler.GetColumnZipCodeCount(field.name));
                        // ZipCode + 4 count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][105], pinFields[pinNum][105].dataType, pinFields[pinNum][105].length, profiler.GetColumnPlus4Count(field.name));
                        // ZipCode invalid count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][106], pinFields[pinNum][106].dataType, pinFields[pinNum][106].length, profiler.GetColumnZipCodeInvalidCount(field.name));
                        // Postal count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][107], pinFields[pinNum][107].dataType, pinFields[pinNum][107].length, profiler.GetColumnPostalCodeCount(field.name));
                        // Postal invalid count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][108], pinFields[pinNum][108].dataType, pinFields[pinNum][108].length, profiler.GetColumnPostalCodeInvalidCount(field.name));
                        // ZipCode/Postal invalid count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][109], pinFields[pinNum][109].dataType, pinFields[pinNum][109].length, profiler.GetColumnZipCodePostalCodeInvalidCount(field.name));
                        // State/ZipCode mismatch count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][110], pinFields[pinNum][110].dataType, pinFields[pinNum][110].length, profiler.GetColumnStateZipCodeMismatchCount(field.name));
                        // Province/Postal mismatch count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][111], pinFields[pinNum][111].dataType, pinFields[pinNum][111].length, profiler.GetColumnProvincePostalCodeMismatchCount(field.name));
                        // Country non-standard count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][112], pinFields[pinNum][112].dataType, pinFields[pinNum][112].length, profiler.GetColumnCountryNonStandardCount(field.name));
                        // Country invalid count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][113], pinFields[pinNum][113].dataType, pinFields[pinNum][113].length, profiler.GetColumnCountryInvalidCount(field.name));
                        // EMail syntax count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][114], pinFields[pinNum][114].dataType, pinFields[pinNum][114].length, profiler.GetColumnEmailSyntaxCount(field.name));
                        // EMail mobile domain count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][115], pinFields[pinNum][115].dataType, pinFields[pinNum][115].length, profiler.GetColumnEmailMobileDomainCount(field.name));
                        // EMail misspelled domain count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][116], pinFields[pinNum][116].dataType, pinFields[pinNum][116].length, profiler.GetColumnEmailMisspelledDomainCount(field.name));
                        // EMail spamtrap domain count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][117], pinFields[pinNum][117].dataType, pinFields[pinNum][117].length, profiler.GetColumnEmailSpamtrapDomainCount(field.name));
                        // EMail disposable domain count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][118], pinFields[pinNum][118].dataType, pinFields[pinNum][118].length, profiler.GetColumnEmailDisposableDomainCount(field.name));
                        // Phone invalid count
                        SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][119], pinFields[pinNum][119].dataType, pinFields[pinNum][119].length, profiler.GetColumnPhoneInvalidCount(field.name));
                    }
                }
            }

            /// <summary>
            /// Writes the value-frequency table of every profiled column. StartDataFrequency
            /// positions on the first entry in ascending value order. The do-while reads the
            /// current entry before moving on and stops when GetNextDataFrequency returns 0.
            /// Entries with a count of 0 produce no row, so a column with no values adds nothing.
            /// For example, "A" seen 3 times and "B" once gives rows (name, "A", 3) and (name, "B",
            /// 1).
            /// </summary>
            private void PopulateValueFrequencies()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinValueFrequency;
                foreach (ProcessField field in processFields)
                {
                    if (field.profileInfo.profile)
                    {
                        profiler.StartDataFrequency(field.name, QuadeVik.mdProfiler.Order.OrderValueAscending);
                        do
                        {
                            int dataCount = profiler.GetDataFrequencyCount(field.name);
                            if (dataCount > 0)
                            {
                                outputBuffers[outputPins[pinNum]].AddRow();

                                // Column Name
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, field.name);
                                // Value
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetDataFrequencyValue(field.name));
                                // Count
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetDataFrequencyCount(field.name));
                            }
                        } while (profiler.GetNextDataFrequency(field.name) != 0);
                    }
                }
            }

            /// <summary>
            /// Same walk as PopulateValueFrequencies over the length-frequency table, writing each
            /// length and its count as integers. For example, three values of length 5 give one row
            /// (name, 5, 3).
            /// </summary>
            private void PopulateLengthFrequencies()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinLengthFrequency;
                foreach (ProcessField field in processFields)
                {
                    if (field.profileInfo.profile)
                    {
                        profiler.StartLengthFrequency(field.name, QuadeVik.mdProfiler.Order.OrderValueAscending);
                        do
                        {
                            int dataCount = profiler.GetLengthFrequencyCount(field.name);
                            if (dataCount > 0)
                            {
                                outputBuffers[outputPins[pinNum]].AddRow();

                                // Column Name
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, field.name);
                                // Length
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetLengthFrequencyValue(field.name));
                                // Count
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetLengthFrequencyCount(field.name));
                            }
                        } while (profiler.GetNextLengthFrequency(field.name) != 0);
                    }
                }
            }

            /// <summary>
            /// Same walk over the pattern-frequency table. Each row carries the pattern value, its
            /// regular expression, one example and the count, at indexes 0 to 4 of the pattern pin.
            /// </summary>
            private void PopulatePatternFrequencies()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinPatternFrequency;
                foreach (ProcessField field in processFields)
                {
                    if (field.profileInfo.profile)
                    {
                        profiler.StartPatternFrequency(field.name, QuadeVik.mdProfiler.Order.OrderValueAscending);
                        do
                        {
                            int dataCount = profiler.GetPatternFrequencyCount(field.name);
                            if (dataCount > 0)
                            {
                                outputBuffers[outputPins[pinNum]].AddRow();

                                // Column Name
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, field.name);
                                // Value
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetPatternFrequencyValue(field.name));
                                // RegEx
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetPatternFrequencyRegEx(field.name));
                                // Example
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][3], pinFields[pinNum][3].dataType, pinFields[pinNum][3].length, profiler.GetPatternFrequencyExample(field.name));
                                // Count
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][4], pinFields[pinNum][4].dataType, pinFields[pinNum][4].length, profiler.GetPatternFrequencyCount(field.name));
                            }
                        } while (profiler.GetNextPatternFrequency(field.name) != 0);
                    }
                }
            }

            /// <summary>
            /// Feeds the sound-alike output from the engine's SoundEx frequency table with the same
            /// walk, writing the key, one example value and the count.
            /// </summary>
            private void PopulateSoundAlikeFrequencies()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinSoundAlikeFrequency;
                foreach (ProcessField field in processFields)
                {
                    if (field.profileInfo.profile)
                    {
                        profiler.StartSoundExFrequency(field.name, QuadeVik.mdProfiler.Order.OrderValueAscending);
                        do
                        {
                            int dataCount = profiler.GetSoundExFrequencyCount(field.name);
                            if (dataCount > 0)
                            {
                                outputBuffers[outputPins[pinNum]].AddRow();

                                // Column Name
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, field.name);
                                // Value
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetSoundExFrequencyValue(field.name));
                                // Example
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetSoundExFrequencyExample(field.name));
                                // Count
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][3], pinFields[pinNum][3].dataType, pinFields[pinNum][3].length, profiler.GetSoundExFrequencyCount(field.name));
                            }
                        } while (profiler.GetNextSoundExFrequency(field.name) != 0);
                    }
                }
            }

            /// <summary>
            /// Same walk over the date frequency table, with entries grouped at day granularity
            /// (DateSpanDay). Each value is written as a string, not a date.
            /// </summary>
            private void PopulateDateTimeFrequencies()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinDateTimeFrequency;
                foreach (ProcessField field in processFields)
                {
                    if (field.profileInfo.profile)
                    {
                        profiler.StartDateFrequency(field.name, QuadeVik.mdProfiler.Order.OrderValueAscending, QuadeVik.mdProfiler.DateSpan.DateSpanDay);
                        do
                        {
                            int dataCount = profiler.GetDateFrequencyCount(field.name);
                            if (dataCount > 0)
                            {
                                outputBuffers[outputPins[pinNum]].AddRow();

                                // Column Name
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, field.name);
                                // Value
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetDateFrequencyValue(field.name));
                                // Count
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetDateFrequencyCount(field.name));
                            }
                        } while (profiler.GetNextDateFrequency(field.name) != 0);
                    }
                }
            }

            /// <summary>
            /// Same walk over the word-value frequency table. Rows name the column, the word and
            /// its count.
            /// </summary>
            private void PopulateWordValueFrequencies()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinWordValueFrequency;
                foreach (ProcessField field in processFields)
                {
                    if (field.profileInfo.profile)
                    {
                        profiler.StartWordFrequency(field.name, QuadeVik.mdProfiler.Order.OrderValueAscending);
                        do
                        {
                            int dataCount = profiler.GetWordFrequencyCount(field.name);
                            if (dataCount > 0)
                            {
                                outputBuffers[outputPins[pinNum]].AddRow();

                                // Column Name
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, field.name);
                                // Value
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetWordFrequencyValue(field.name));
                                // Count
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetWordFrequencyCount(field.name));
                            }
                        } while (profiler.GetNextWordFrequency(field.name) != 0);
                    }
                }
            }

            /// <summary>
            /// Same walk over the word-length frequency table, writing each word length and its
            /// count as integers.
            /// </summary>
            private void PopulateWordLengthFrequencies()
            {
                int pinNum = (int)Profiler.eOutputPins.outputPinWordLengthFrequency;
                foreach (ProcessField field in processFields)
                {
                    if (field.profileInfo.profile)
                    {
                        profiler.StartWordLengthFrequency(field.name, QuadeVik.mdProfiler.Order.OrderValueAscending);
                        do
                        {
                            int dataCount = profiler.GetWordLengthFrequencyCount(field.name);
                            if (dataCount > 0)
                            {
                                outputBuffers[outputPins[pinNum]].AddRow();

                                // Column Name
                                SetStringInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][0], pinFields[pinNum][0].dataType, pinFields[pinNum][0].length, field.name);
                                // Length
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][1], pinFields[pinNum][1].dataType, pinFields[pinNum][1].length, profiler.GetWordLengthFrequencyValue(field.name));
                                // Count
                                SetIntegerInBuffer(outputBuffers[outputPins[pinNum]], aggregateMappings[pinNum][2], pinFields[pinNum][2].dataType, pinFields[pinNum][2].length, profiler.GetWordLengthFrequencyCount(field.name));
                            }
                        } while (profiler.GetNextWordLengthFrequency(field.name) != 0);
                    }
                }
            }

            /// <summary>
            /// Run-time record for one selected field: its name and three buffer positions. -1
            /// means that column was not found or is not used.
            /// </summary>
            private class ProcessField
            {
                /// <summary>
                /// Used both as the engine's column key and as the ColumnName value on the
                /// aggregate outputs.
                /// </summary>
                public string name;
                /// <summary>
                /// Position of the field in the input buffer, resolved by
                /// DetermineInputFieldPosition.
                /// </summary>
                public int inputPos;
                /// <summary>
                /// Position of the same-named column on the first output, or -1 when the field is
                /// not passed through or that output is missing.
                /// </summary>
                public int passThruPos;
                /// <summary>
                /// Position of the "md_" result column on the first output, or -1 when not
                /// requested.
                /// </summary>
                public int resultPos;
                /// <summary>
                /// The saved settings for this field. Its profile, passThrough and results flags
                /// decide every per-row step.
                /// </summary>
                public ProfilerFieldInfo profileInfo;
            }
        }

        /// <summary>
        /// Session-level options, stored as component-level properties, under an "Options" element
        /// in XML, or in an "Options" section in the DSN table. Enums and booleans are saved
        /// through ToString and parsed back by the matching Get helpers.
        /// </summary>
        public class ProfilerOptions : MDSSISDataStore
        {
            public string TableName = "";
            public String UserName = "";
            public string JobName = "";
            public string JobDescription = "";
            /// <summary>
            /// Default used until a load supplies a value. With it, Validate rejects an existing
            /// output file unless FileTimeStamp is set.
            /// </summary>
            public QuadeVik.mdProfiler.AppendMode AppendMode = QuadeVik.mdProfiler.AppendMode.MustNotExist;
            public bool FileTimeStamp = false;
            public bool SortAnalysis = false;
            /// <summary>
            /// Analyses default to on except SortAnalysis. PreExecute passes each flag to the
            /// engine as 1 or 0.
            /// </summary>
            public bool MatchUpAnalysis = true;
            public bool RightFielderAnalysis = true;
            public bool DataAggregation = true;

            public ProfilerOptions(ProfilerData parent_)
            {
            }

            /// <summary>
            /// Reads each option from the component's custom properties, passing the current value
            /// as the default. A missing property therefore keeps the field initialiser's value. It
            /// always returns true.
            /// </summary>
            public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_)
            {
                IDTSCustomPropertyCollection100 customProperties = componentMetaData_.CustomPropertyCollection;

                TableName = GetStringPropertyFromMetaData(customProperties, "TableName", TableName);
                UserName = GetStringPropertyFromMetaData(customProperties, "UserName", UserName);
                JobName = GetStringPropertyFromMetaData(customProperties, "JobName", JobName);
                JobDescription = GetStringPropertyFromMetaData(customProperties, "JobDescription", JobDescription);
                // The enum is read with its current integer value as the default, then cast back.
                AppendMode = (QuadeVik.mdProfiler.AppendMode)GetEnumeratedPropertyFromMetaData(customProperties, "AppendMode", typeof(QuadeVik.mdProfiler.AppendMode), (int)AppendMode);
                FileTimeStamp = GetBoolPropertyFromMetaData(customProperties, "FileTimeStamp", FileTimeStamp);
                SortAnalysis = GetBoolPropertyFromMetaData(customProperties, "SortAnalysis", SortAnalysis);
                MatchUpAnalysis = GetBoolPropertyFromMetaData(customProperties, "MatchUpAnalysis", MatchUpAnalysis);
                RightFielderAnalysis = GetBoolPropertyFromMetaData(customProperties, "RightFielderAnalysis", RightFielderAnalysis);
                DataAggregation = GetBoolPropertyFromMetaData(customProperties, "DataAggregation", DataAggregation);
                return true;
            }

            /// <summary>
            /// Writes every option unconditionally, booleans as "True"/"False" and AppendMode by
            /// member name. It always returns true.
            /// </summary>
            public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designComponent_)
            {
                IDTSCustomPropertyCollection100 customProperties = componentMetaData_.CustomPropertyCollection;

                // save the setup and address info
                SetCustomProperty(customProperties, "TableName", TableName);
                SetCustomProperty(customProperties, "UserName", UserName);
                SetCustomProperty(customProperties, "JobName", JobName);
                SetCustomProperty(customProperties, "JobDescription", JobDescription);
                SetCustomProperty(customProperties, "AppendMode", AppendMode.ToString());
                SetCustomProperty(customProperties, "FileTimeStamp", FileTimeStamp.ToString());
                SetCustomProperty(customProperties, "SortAnalysis", SortAnalysis.ToString());
                SetCustomProperty(customProperties, "MatchUpAnalysis", MatchUpAnalysis.ToString());
                SetCustomProperty(customProperties, "RightFielderAnalysis", RightFielderAnalysis.ToString());
                SetCustomProperty(customProperties, "DataAggregation", DataAggregation.ToString());
                return true;
            }

            /// <summary>
            /// Reads the first "Options" element anywhere in the document. Text options fall back
            /// to the empty string, while AppendMode and the booleans fall back to their current
            /// values.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement options = (XmlElement)xmlDoc_.GetElementsByTagName("Options")[0];
                TableName = GetStringFromXml(options, "TableName", "");
                UserName = GetStringFromXml(options, "UserName", "");
                JobName = GetStringFromXml(options, "JobName", "");
                JobDescription = GetStringFromXml(options, "JobDescription", "");
                AppendMode = (QuadeVik.mdProfiler.AppendMode)GetEnumerationFromXml(options, "AppendMode", typeof(QuadeVik.mdProfiler.AppendMode), (int)AppendMode);
                FileTimeStamp = GetBoolFromXml(options, "FileTimeStamp", FileTimeStamp);
                SortAnalysis = GetBoolFromXml(options, "SortAnalysis", SortAnalysis);
                MatchUpAnalysis = GetBoolFromXml(options, "MatchUpAnalysis", MatchUpAnalysis);
                RightFielderAnalysis = GetBoolFromXml(options, "RightFielderAnalysis", RightFielderAnalysis);
                DataAggregation = GetBoolFromXml(options, "DataAggregation", DataAggregation);

                // before we get the others
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Builds an "Options" element holding all ten settings and appends it to the caller's
            /// section before the base class writes its part.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // project info
                XmlElement options = xmlDoc_.CreateElement("Options");
                SetStringInXml(xmlDoc_, options, "TableName", TableName);
                SetStringInXml(xmlDoc_, options, "UserName", UserName);
                SetStringInXml(xmlDoc_, options, "JobName", JobName);
                SetStringInXml(xmlDoc_, options, "JobDescription", JobDescription);
                SetStringInXml(xmlDoc_, options, "AppendMode", AppendMode.ToString());
                SetStringInXml(xmlDoc_, options, "FileTimeStamp", FileTimeStamp.ToString());
                SetStringInXml(xmlDoc_, options, "SortAnalysis", SortAnalysis.ToString());
                SetStringInXml(xmlDoc_, options, "MatchUpAnalysis", MatchUpAnalysis.ToString());
                SetStringInXml(xmlDoc_, options, "RightFielderAnalysis", RightFielderAnalysis.ToString());
                SetStringInXml(xmlDoc_, options, "DataAggregation", DataAggregation.ToString());
                xmlSection_.AppendChild(options);

                // have our base save to the XML document
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Reads the "Options" section of the DSN table, using the same fallbacks as
            /// LoadFromXml: empty string for text, current values for the enum and booleans.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                TableName = GetStringFromDSN(connection_, table_, setup_, "Options", "TableName", "");
                UserName = GetStringFromDSN(connection_, table_, setup_, "Options", "UserName", "");
                JobName = GetStringFromDSN(connection_, table_, setup_, "Options", "JobName", "");
                JobDescription = GetStringFromDSN(connection_, table_, setup_, "Options", "JobDescription", "");
                AppendMode = (QuadeVik.mdProfiler.AppendMode)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "AppendMode", typeof(QuadeVik.mdProfiler.AppendMode), (int)AppendMode);
                FileTimeStamp = GetBoolFromDSN(connection_, table_, setup_, "Options", "FileTimeStamp", FileTimeStamp);
                SortAnalysis = GetBoolFromDSN(connection_, table_, setup_, "Options", "SortAnalysis", SortAnalysis);
                MatchUpAnalysis = GetBoolFromDSN(connection_, table_, setup_, "Options", "MatchUpAnalysis", MatchUpAnalysis);
                RightFielderAnalysis = GetBoolFromDSN(connection_, table_, setup_, "Options", "RightFielderAnalysis", RightFielderAnalysis);
                DataAggregation = GetBoolFromDSN(connection_, table_, setup_, "Options", "DataAggregation", DataAggregation);

                // before we get the others
                return base.LoadFromDSN(connection_, table_, setup_);
            }
            /// <summary>
            /// Writes all ten options to the "Options" section, every value as a string.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SetStringInDSN(connection_, table_, setup_, "Options", "TableName", TableName);
                SetStringInDSN(connection_, table_, setup_, "Options", "UserName", UserName);
                SetStringInDSN(connection_, table_, setup_, "Options", "JobName", JobName);
                SetStringInDSN(connection_, table_, setup_, "Options", "JobDescription", JobDescription);
                SetStringInDSN(connection_, table_, setup_, "Options", "AppendMode", AppendMode.ToString());
                SetStringInDSN(connection_, table_, setup_, "Options", "FileTimeStamp", FileTimeStamp.ToString());
                SetStringInDSN(connection_, table_, setup_, "Options", "SortAnalysis", SortAnalysis.ToString());
                SetStringInDSN(connection_, table_, setup_, "Options", "MatchUpAnalysis", MatchUpAnalysis.ToString());
                SetStringInDSN(connection_, table_, setup_, "Options", "RightFielderAnalysis", RightFielderAnalysis.ToString());
                SetStringInDSN(connection_, table_, setup_, "Options", "DataAggregation", DataAggregation.ToString());

                // before we get the others
                return base.SaveToDSN(connection_, table_, setup_);
            }

        }

        /// <summary>
        /// Output pin names and output file path. Only component metadata holds them; the XML and
        /// DSN overrides below only call the base class.
        /// </summary>
        public class OutputObject : MDSSISDataStore
        {
            private ProfilerData Parent;
            /// <summary>
            /// Keys "OutputPinName1" to "OutputPinNameN", one per entry of
            /// Profiler.DefaultOutputPins. Values are the output names that ProfilerObject uses to
            /// find each pin, with key n+1 belonging to eOutputPins value n.
            /// </summary>
            public Dictionary<string, string> OutputPinName;
            /// <summary>
            /// Empty means "use a temporary file that is deleted after the run", as decided in
            /// PreExecute and PostExecute.
            /// </summary>
            public string OutputFile = "";

            public OutputObject(ProfilerData parent_)
            {
                Parent = parent_;
                OutputPinName = new Dictionary<string, string>();
                for (int i = 0; i < Profiler.DefaultOutputPins.Length; i++)
                {
                    // Seeds each key with its default name. For example, i = 0 gives key
                    // "OutputPinName1" with DefaultOutputPins[0]. String.Format receives no
                    // placeholders here, so the concatenated text passes through unchanged.
                    OutputPinName.Add(String.Format("OutputPinName" + (i + 1).ToString()), Profiler.DefaultOutputPins[i]);
                }
            }

            /// <summary>
            /// Reads OutputFile and each pin name from the component properties. An empty or
            /// missing pin property keeps the current name. The names are collected into a new
            /// dictionary and swapped in afterwards, because changing a Dictionary's entries while
            /// a foreach is enumerating it makes the enumeration throw. It always returns true.
            /// </summary>
            public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_)
            {
                // get our variables alone
                IDTSCustomPropertyCollection100 customProperties = componentMetaData_.CustomPropertyCollection;
                OutputFile = GetStringPropertyFromMetaData(customProperties, "OutputFile", OutputFile);
                Dictionary<string, string> tempPinName = new Dictionary<string, string>();
                string pinValue;
                foreach (var pin in OutputPinName)
                {
                    pinValue = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, pin.Key, "");
                    if (pinValue != "")
                    {
                        tempPinName.Add(pin.Key, pinValue);
                    }
                    else
                    {
                        tempPinName.Add(pin.Key, pin.Value);
                    }
                }
                // The count equals the number of existing keys, so the swap happens whenever the
                // dictionary was not empty.
                if (tempPinName.Count > 0)
                {
                    OutputPinName = tempPinName;
                }
                return true;
            }

            /// <summary>
            /// Writes only OutputFile. The pin names are written by ProfilerData.SaveToMetaData,
            /// which also renames the outputs.
            /// </summary>
            public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_)
            {
                // don't save if we never initialized
                if (Parent.SelectedProfileField.Count == 0)
                {
                    return true;
                }

                // get our variables
                IDTSCustomPropertyCollection100 customProperties = componentMetaData_.CustomPropertyCollection;
                // An empty OutputFile is not written, so a later load keeps the default "" and
                // runs with a temporary file.
                if (!string.IsNullOrEmpty(OutputFile))
                {
                    SetCustomProperty(customProperties, "OutputFile", OutputFile);
                }
                return true;
            }

            /// <summary>
            /// Nothing of OutputFile or OutputPinName is read here; only the base class load runs.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // don't read settings from XML
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Nothing of this object is written to the XML document; only the base class save
            /// runs.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc, XmlElement xmlSection_)
            {
                // don't write settings to XML
                return base.SaveToXml(xmlDoc, xmlSection_);
            }

            /// <summary>
            /// Only the base class load runs, so pin names and the output file keep their current
            /// values.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                // don't read settings from DSN
                return base.LoadFromDSN(connection_, table_, setup_);
            }
            /// <summary>
            /// Only the base class save runs against the DSN table.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                // don't write settings to DSN
                return base.SaveToDSN(connection_, table_, setup_);
            }
        }

        /// <summary>
        /// Loads the localised strings used by GetLocalizedString, then creates the three parts
        /// with this object as parent. SelectedProfileField starts empty, so the metadata saves do
        /// nothing until some load has filled it.
        /// </summary>
        public ProfilerData()
            : base()
        {
            // port the resources
            this.InitializeLocalizedResources(typeof(TalriRex.Resources.ProfilerLoc));

            // Create sublevel info
            ProfilerFields = new ProfilerObject(this);
            OutputInfo = new OutputObject(this);
            OptionInfo = new ProfilerOptions(this);

            // Create data info
            SelectedProfileField = new List<ProfilerFieldInfo>();
        }

        /// <summary>
        /// Collects licence, output-file and column problems. The licence mode gives an error when
        /// unlicensed and a warning for the demo licence. An existing output file is an error under
        /// MustNotExist and a warning under Overwrite, and neither applies when FileTimeStamp makes
        /// a new name each run. A blank OutputFile gives a warning. The ProfilerObject errors are
        /// appended last, and null means nothing was found.
        /// </summary>
        public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_,ProfilerSettings settings_)
        {
            ErrorInfo[] errorInfo;
            ErrorInfo[] validRet = null;

            if (settings_.LicenseMode == ProfilerSettings.eLicenseMode.NoLicense)
            {
                validRet = AppendErrorInfo(validRet, new ErrorInfo(MDSSISDataStore.eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError2"), GetLocalizedString("vldAdvancedError2t")));
            }
            else if(settings_.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense)
            {
                validRet = AppendErrorInfo(validRet, new ErrorInfo(MDSSISDataStore.eErrorType.Warning, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError4"), GetLocalizedString("vldAdvancedError4t")));
            }

            // Check the output settings
            bool exists = File.Exists(OutputInfo.OutputFile);
            if (exists && OptionInfo.AppendMode == QuadeVik.mdProfiler.AppendMode.MustNotExist && !OptionInfo.FileTimeStamp)
            {
                validRet = AppendErrorInfo(validRet, new ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output", "edOutPutFile", "Output file exists, but user opted to not overwrite an existing file.", "Output File Already Exists"));
            }
            // For example, an existing file with AppendMode Overwrite and FileTimeStamp off gives
            // one warning and no error.
            if (exists && OptionInfo.AppendMode == QuadeVik.mdProfiler.AppendMode.Overwrite && !OptionInfo.FileTimeStamp)
            {
                validRet = AppendErrorInfo(validRet, new ErrorInfo(MDSSISDataStore.eErrorType.Warning, "Output", "edOutPutFile", "Output file exists, user has opted to overwrite it.", "Output File Will Be Overwritten"));
            }
            if (OutputInfo.OutputFile.Trim() == "")
            {
                validRet = AppendErrorInfo(validRet, new ErrorInfo(MDSSISDataStore.eErrorType.Warning, "Output", "edOutPutFile", "No output file was specified, a temporary file will be used.", "No Output File Specified"));
            }

            // The column checks are appended after the licence and file checks, so they appear
            // last in the returned array.
            if ((errorInfo = ProfilerFields.Validate(metaData_,settings_)) != null)
            {
                validRet = AppendErrorInfo(validRet, errorInfo);
            }

            return validRet;
        }

        /// <summary>
        /// Reads the stored version and then the three parts. ProfilerFields goes first because it
        /// also records the metadata that later XML or DSN loads need. The || chain stops at the
        /// first part that returns false. It returns true only when all three succeed.
        /// </summary>
        public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 variableDisp_)
        {
            // get our variables alone
            Version = MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "ProfilerVersion", "");

            // start getting parts of settings
            if (!ProfilerFields.LoadFromMetaData(componentMetaData_) || 
                !OptionInfo.LoadFromMetaData(componentMetaData_) ||
                !OutputInfo.LoadFromMetaData(componentMetaData_))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pushes the in-memory settings into the component. It creates a design-time instance,
        /// clears the old custom properties, writes the version and input name, and renames each
        /// output from OutputPinName. It then clears the column properties and lets the three parts
        /// write their own properties and columns. ProfilerFields must run after the column clear,
        /// because it writes the per-column properties again.
        /// </summary>
        public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            // get the design time instance
            IDTSDesigntimeComponent100 designInstance = componentMetaData_.Instantiate();

            // remove extra properties
            MDSSISDataStore.ClearCustomProperties(componentMetaData_.CustomPropertyCollection);

            // Add version
            SetCustomProperty(componentMetaData_.CustomPropertyCollection, "ProfilerVersion", GetVersion());

            // Set the new pin name in the pipeline component
            SetCustomProperty(componentMetaData_.CustomPropertyCollection, "InputPinName", componentMetaData_.InputCollection[0].Name);
            // Pins are matched to outputs by position, in the dictionary's enumeration order;
            // entries beyond the number of existing outputs are skipped.
            int pinIndex = 0;
            foreach (var pin in OutputInfo.OutputPinName)
            {
                if (pinIndex < componentMetaData_.OutputCollection.Count)
                {
                    SetCustomProperty(componentMetaData_.CustomPropertyCollection, pin.Key, pin.Value);
                    componentMetaData_.OutputCollection[pinIndex].Name = pin.Value;
                    // An empty configured name still gets stored as the property, but the output
                    // itself falls back to the default name at the same position.
                    if (pin.Value == "")
                    {
                        componentMetaData_.OutputCollection[pinIndex].Name = Profiler.DefaultOutputPins[pinIndex];
                    }
                }
                ++pinIndex;
            }

            // remove extra column properties
            MDSSISDataStore.ClearColumnCustomProperties(componentMetaData_);

            // start getting parts of settings
            if (!ProfilerFields.SaveToMetaData(componentMetaData_,designInstance) || 
                !OptionInfo.SaveToMetaData(componentMetaData_,designInstance) ||
                !OutputInfo.SaveToMetaData(componentMetaData_,designInstance))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads settings from an XML file. With XmlResolver set to null, external DTDs and
        /// entities are not fetched while loading. The parts read from the "Profiler" element. Any
        /// exception, including a missing file or malformed XML, returns false. The parts' own
        /// return values are not checked.
        /// </summary>
        public bool LoadFromXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(xmlFile_);
                XmlElement profilerSection = (XmlElement)xmlDoc.GetElementsByTagName("Profiler")[0];

                // read items specific to each part
                ProfilerFields.LoadFromXml(xmlDoc, profilerSection);
                OptionInfo.LoadFromXml(xmlDoc, profilerSection);
                OutputInfo.LoadFromXml(xmlDoc, profilerSection);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the settings to a new XML document whose root is a "Profiler" element holding a
        /// Version value and the three sections. XmlDocument.Save replaces any existing file. Any
        /// exception returns false.
        /// </summary>
        public bool SaveToXml(string xmlFile_)
        {
            // setup a new blank document
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                // create the parent node
                XmlElement profilerSection = xmlDoc.CreateElement("Profiler");

                // Add version
                MDSSISDataStore.SetStringInXml(xmlDoc, profilerSection, "Version", GetVersion());

                // setup the sections
                ProfilerFields.SaveToXml(xmlDoc, profilerSection);
                OptionInfo.SaveToXml(xmlDoc, profilerSection);
                OutputInfo.SaveToXml(xmlDoc, profilerSection);

                // attach to the root node
                xmlDoc.AppendChild(profilerSection);

                // save the info
                xmlDoc.Save(xmlFile_);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the DSN source and loads the three parts in order, closing the connection on both
        /// the success and the failure path. OpenDSNSource failing and an exception in a part both
        /// return false. When an exception is thrown, the connection is not closed here.
        /// </summary>
        public bool LoadFromDSN(string connectionString_, string table_, string setup_)
        {

            // open the database or create it
            OleDbConnection connection;
            if (!MDSSISDataStore.OpenDSNSource(connectionString_, table_, setup_, out connection))
            {
                return false;
            }

            // read in sections
            try
            {
                if (!ProfilerFields.LoadFromDSN(connection, table_, setup_) ||
                    !OptionInfo.LoadFromDSN(connection, table_, setup_) ||
                    !OutputInfo.LoadFromDSN(connection, table_, setup_))
                {
                    connection.Close();
                    return false;
                }
                connection.Close();
            }
            catch (Exception)
            {
                return false;
            }

            // return success
            return true;
        }

        /// <summary>
        /// Creates or opens the DSN source and saves the three parts in order. It uses the same
        /// close-and-return pattern as LoadFromDSN, and returns false on any failure or exception.
        /// </summary>
        public bool SaveToDSN(string connectionString_, string table_, string setup_)
        {
            // open the database or create it
            OleDbConnection connection;
            if (!MDSSISDataStore.CreateDSNSource(connectionString_, table_, setup_, out connection))
            {
                return false;
            }

            // save the sections
            try
            {
                if (!ProfilerFields.SaveToDSN(connection, table_, setup_) ||
                    !OptionInfo.SaveToDSN(connection, table_, setup_) ||
                    !OutputInfo.SaveToDSN(connection, table_, setup_))
                {
                    connection.Close();
                    return false;
                }
                connection.Close();
            }
            catch (Exception)
            {
                return false;
            }

            // return success for each module
            return true;
        }

        /// <summary>
        /// Loads the stored settings, which supply the licence string, data path and licence mode,
        /// then starts ProfilerFields.PreExecute. The demo licence only triggers an information
        /// message in this method.
        /// </summary>
        public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
        {
            ProfilerSettings settings = new ProfilerSettings();
            settings.Load();

            if (settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense)
            {
                bool fireAgain = true;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, "Community Edition. Profiling will be capped at 50000 records.", "", 0, ref fireAgain);
            }

            return ProfilerFields.PreExecute(settings, componentMetaData_, bufferManager_);
        }

        /// <summary>
        /// Passes straight to ProfilerFields, which records which buffers belong to which output
        /// pins.
        /// </summary>
        public void PrimeOutput(IDTSComponentMetaData100 componentMetaData, int outputs, int[] outputIDs, PipelineBuffer[] buffers)
        {
            ProfilerFields.PrimeOutput(componentMetaData, outputs, outputIDs, buffers);
        }

        /// <summary>
        /// Processes one row and counts it. Every 1000th counted call, for example the 1000th and
        /// the 2000th, fires a progress message with the running total.
        /// </summary>
        public bool ProcessInput(IDTSComponentMetaData100 componentMetaData, PipelineBuffer inBuffer)
        {
            if (!ProfilerFields.ProcessInput(componentMetaData, inBuffer))
            {
                return false;
            }

            if (++RecordsProcessed % 1000 == 0)
            {
                bool fireAgain = true;
                componentMetaData.FireInformation(0, componentMetaData.Name, String.Format("Processing Record: {0}", RecordsProcessed), "", 0, ref fireAgain);
            }

            return true;
        }

        /// <summary>
        /// Writes all aggregate rows and ends every output rowset. It must come after the last
        /// ProcessInput call.
        /// </summary>
        public bool FinishProcessing()
        {
            return ProfilerFields.FinishProcessing();
        }

        /// <summary>
        /// Disposes the engine and removes a temporary output file. Another run needs a new
        /// PreExecute before any further processing.
        /// </summary>
        public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
        {
            return ProfilerFields.PostExecute(componentMetaData_);
        }
    }
}
