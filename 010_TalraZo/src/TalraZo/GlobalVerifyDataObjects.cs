/*
 * Declares the option enums and helper types of the GlobalVerifyData SSIS data store, plus two
 * nested stores. One store carries pass-through columns from input rows to output buffers. The
 * other configures, persists and moves phone verification fields. Each store saves and loads its
 * settings through XML, a DSN table or component metadata, then hands off to the base class. At
 * run time PreExecute must run first, because it builds the position and mapping tables that
 * ProcessInput and ProcessOutput read. PhoneObject turns buffer values into RecField name/value
 * pairs and writes result values back into output columns by output pin.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Drawing.Design;
using System.Threading;
using System.Xml;
using Microsoft.SqlServer.Server;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;
using TalriRex.Resources;
using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;
using IDTSComponentMetaData100 = Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100;
using IDTSBufferManager100 = Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100;
using System.Collections.Generic;

namespace TalraZo
{
    public partial class GlobalVerifyData : MDSSISDataStore
    {
        #region SubTypes

        public enum eInputFieldStatus
        {
            NoneSelected,
            RequireNameAndAdress,
            MissingFirstName,
            MissingLastName,
            MissingState,
            MissingCity,
            MissingAddress,
            MissingFullAddress,
            Selected,
            Warning
        }

        /* Address Processing */
        public enum eAddressStyles
        {
            MultiLine,
            Delivery
        }

        public enum eOutputScript
        {
            NoChange,
            Latn,
            Native
        }
        /// <summary>
        /// Each member is a separate bit, so Express | Premium gives 3 and selects both. None is 0,
        /// and HasFlag(None) is true for any value.
        /// </summary>
        [Flags]
        public enum ePhoneVerificationOption
        {
            None = 0x00, // 0
            Express = 0x01, // 1
            Premium = 0x02  // 2
        }
        /// <summary>
        /// The members are distinct bits that can be combined, e.g. Express | Mixed gives 6. None
        /// (0) is different from Off (1), so an unset value and an explicit Off are not the same.
        /// </summary>
        [Flags]
        public enum eMailboxValidation
        {
            None = 0x00, // 0
            Off = 0x01, // 1
            Express = 0x02, // 2
            Mixed = 0x04, // 4
            Premium = 0x08   // 8
        }

        public enum eSalutation
        {
            Formal,
            Informal,
            FirstLast,
            Slug,
            Blank
        }

        public enum eLegacySalutation
        {
            On,
            Off
        }

        public enum eMiddleNameLogic
        {
            ParseLogic,
            HyphenatedLast,
            MiddleName
        }

        /// <summary>
        /// The values start at 1, so default(eGenderPopulation) is 0 and matches no named member.
        /// </summary>
        public enum eGenderPopulation
        {
            Male = 1,
            Mixed = 2,
            Female = 3
        }

        /// <summary>
        /// The numbering starts at 1 like eGenderPopulation, so a zero-initialised field holds no
        /// named member.
        /// </summary>
        public enum eGenderAggression
        {
            Aggressive = 1,
            Neutral = 2,
            Conservative = 3
        }

        /// <summary>
        /// Values 1 to 7 run along one scale from full to inverse order, and 8 and 9 sit outside
        /// that scale. As with the other 1-based enums here, 0 is unnamed.
        /// </summary>
        public enum eNameOrderHints
        {
            DefinitelyFull = 1,
            VeryLikelyFull = 2,
            ProbablyFull = 3,
            Varying= 4,
            ProbablyInverse = 5,
            VeryLikelyInverse = 6,
            DefinitelyInverse = 7,
            MixedFirstName = 8,
            MixedLastName = 9
        }

        /// <summary>
        /// The values are implicit and follow declaration order, with None as 0, so inserting a
        /// member shifts the number of every later one. PhoneObject.ProcessInput sends a member's
        /// ToString() text, e.g. "CAN", as the country value, and skips None.
        /// </summary>
        public enum eCountryOfOrigin
        {
            None,
            AFG,
            ALA,
            ALB,
            DZA,
            ASM,
            AND,
            AGO,
            AIA,
            ATA,
            ATG,
            ARG,
            ARM,
            ABW,
            AUS,
            AUT,
            AZE,
            BHS,
            BHR,
            BGD,
            BRB,
            BLR,
            BEL,
            BLZ,
            BEN,
            BMU,
            BTN,
            BOL,
            BIH,
            BWA,
            BVT,
            BRA,
            IOT,
            BRN,
            BGR,
            BFA,
            BDI,
            KHM,
            CMR,
            CAN,
            CPV,
            CYM,
            CAF,
            TCD,
            CHL,
            CHN,
            CXR,
            CCK,
            COL,
            COM,
            COG,
            COD,
            COK,
            CRI,
            HRV,
            CUB,
            CYP,
            CZE,
            DNK,
            DJI,
            DMA,
            DOM,
            ECU,
            EGY,
            SLV,
            GNQ,
            ERI,
            EST,
            ETH,
            FLK,
            FRO,
            FJI,
            FIN,
            FRA,
            GUF,
            PYF,
            ATF,
            GAB,
            GMB,
            GEO,
            DEU,
            GHA,
            GIB,
            GBR,
            GRC,
            GRL,
            GRD,
            GLP,
            GUM,
            GTM,
            GGY,
            GIN,
            GNB,
            GUY,
            HTI,
            HMD,
            VAT,
            HND,
            HKG,
            HUN,
            ISL,
            IND,
            IDN,
            IRN,
            IRQ,
            IRL,
            IMN,
            ISR,
            ITA,
            CIV,
            JAM,
            JPN,
            JEY,
            JOR,
            KAZ,
            KEN,
            KIR,
            PRK,
            KOR,
            KWT,
            KGZ,
            LAO,
            LBN,
            LVA,
            LSO,
            LBR,
            LBY,
            LIE,
            LTU,
            LUX,
            MAC,
            MKD,
            MDG,
            MWI,
            MYS,
            MDV,
            MLI,
            MLT,
            MHL,
            MTQ,
            MRT,
            MUS,
            MYT,
            MEX,
            FSM,
            MDA,
            MCO,
            MNG,
            MNE,
            MSR,
            MAR,
            MOZ,
            MMR,
            NAM,
            NRU,
            NPL,
            NLD,
            ANT,
            NCL,
            NZL,
            NIC,
            NER,
            NGA,
            NIU,
            NFK,
            MNP,
            NOR,
            OMN,
            PAK,
            PLW,
            PSE,
            PAN,
            PNG,
            PRY,
            PER,
            PHL,
            PCN,
            POL,
            PRT,
            PRI,
            QAT,
            REU,
            ROU,
            RUS,
            RWA,
            BLM,
            SHN,
            KNA,
            LCA,
            MAF,
            SPM,
            VCT,
            WSM,
            SMR,
            STP,
            SAU,
            SEN,
            SCG,
            SYC,
            SLE,
            SGP,
            SVK,
            SVN,
            SLB,
            SOM,
            ZAF,
            SGS,
            SSD,
            ESP,
            LKA,
            SDN,
            SUR,
            SJM,
            SWZ,
            SWE,
            CHE,
            SYR,
            TWN,
            TJK,
            TZA,
            THA,
            TLS,
            TGO,
            TKL,
            TON,
            TTO,
            TUN,
            TUR,
            TKM,
            TCA,
            TUV,
            UGA,
            UKR,
            ARE,
            USA,
            URY,
            UMI,
            UZB,
            VUT,
            VEN,
            VNM,
            VGB,
            VIR,
            WLF,
            ESH,
            YEM,
            ZMB,
            ZWE
        }

        public enum eUSStandardizationType
        {
            Auto,
            Short,
            Long
        }

        public enum eLineSeparator
        {
            Semicolon,
            Pipe,
            CR, //Carriage Return
            LF, //Line Feed
            CRLF, //Carriage Return and Line Feed
            Tab,
            Br
        }

        /// <summary>
        /// Groups what one submit call needs into a struct. Each copy carries the same
        /// ManualResetEvent reference, so waiting and signalling still meet on one event.
        /// </summary>
        protected struct SubmitArgs
        {
            public IDTSComponentMetaData100 CompMetaData;
            public ManualResetEvent EventStatus;
            public int CurrentThread;
            public object Obj;
            public bool IsOnPremiseRecords;
            public ArrayList PassThruFields;

            /// <summary>
            /// A struct constructor must assign every field, which is why Obj, PassThruFields and
            /// IsOnPremiseRecords get null/false here. Callers set them afterwards when they are
            /// needed.
            /// </summary>
            public SubmitArgs(IDTSComponentMetaData100 metaData_, ManualResetEvent eventstatus_, int curThrd_)
            {
                CompMetaData = metaData_;
                EventStatus = eventstatus_;
                CurrentThread = curThrd_;
                Obj = null;
                PassThruFields = null;
                IsOnPremiseRecords = false;
            }
        }

        #endregion

        #region Pass Though Columns

        public partial class PassThrough : MDSSISDataStore
        {
            /// <summary>
            /// Keeps the pass-through values of one input row so they can be written out later,
            /// after the buffer has moved on.
            /// </summary>
            private class PassThroughRow
            {
                public PassThroughColumn[] Columns;

                /// <summary>
                /// Builds one PassThroughColumn per field, read from the buffer at that field's
                /// Position. Columns[i] lines up with PassThroughFields[i], and ProcessOutput
                /// relies on that index match.
                /// </summary>
                public PassThroughRow(PipelineBuffer buffer_, InputField[] inputFields_)
                {
                    Columns = new PassThroughColumn[inputFields_.Length];
                    for (int i = 0; i < inputFields_.Length; i++)
                    {
                        Columns[i] = new PassThroughColumn(buffer_, inputFields_[i].Position);
                    }
                }
            }

            /// <summary>
            /// Creates the PassThrough element and appends it to the section even when there are no
            /// fields, so the section always contains the element. It then lets the base class add
            /// its own data.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement xmlSSISData = xmlDoc_.CreateElement("PassThrough");

                /* PassThrough fields */
                if (PassThroughFields != null)
                {
                    SavePassThroughFieldsToXml(xmlDoc_, xmlSSISData, "Field", PassThroughFields);
                }



                xmlSection_.AppendChild(xmlSSISData);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                // The fields array is passed by ref, so whatever the loader builds replaces
                // PassThroughFields.
                LoadPassThroughFieldsFromDSN(connection_, table_, setup_, "PassThrough", "Field", ref PassThroughFields);

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                /* PassThrough fields */
                if (PassThroughFields != null)
                {
                    SavePassThroughFieldsToDSN(connection_, table_, setup_, "PassThrough", "Field", PassThroughFields);
                }


                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// PassThroughFields must already be loaded, because its Length sizes the mapping
            /// table. The first dimension is indexed by output pin, so pins 0 to 4 fit. The helper
            /// then fills each pin/field cell with a buffer column index.
            /// </summary>
            public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {

                OutputMappings = new int[5, PassThroughFields.Length];

                MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, ref PassThroughFields,
                            ref OutputMappings);
                return true;


            }

            /// <summary>
            /// Appends one snapshot row to the caller's list. The list is shared with
            /// ProcessOutput, which reads from it.
            /// </summary>
            public bool ProcessInput(PipelineBuffer buffer_, ref ArrayList passThruBuffer)
            {
                passThruBuffer.Add(new PassThroughRow(buffer_, PassThroughFields));
                return true;
            }

            /// <summary>
            /// Reads only the first row in passThruBuffer_, so the caller must put the row for the
            /// record being written at index 0. A mapping below 0 means the field has no column on
            /// this pin: if OutputMappings[1,2] is -1, field 2 is skipped for pin 1.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, ArrayList passThruBuffer_)
            {

                for (int i = 0; i < PassThroughFields.Length; i++)
                {

                    if (OutputMappings[outPin_, i] >= 0)
                    {
                        PassThroughField(((PassThroughRow)passThruBuffer_[0]).Columns[i], outBuffer_,
                                                OutputMappings[outPin_, i]);
                    }
                }
                return true;
            }

            /// <summary>
            /// settings_ is ignored, and validation is left entirely to the base class.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalVerifySettings settings_)
            {
                return base.Validate(metaData_);
            }
        }

       

        #endregion

        #region Phone Data

        public class PhoneObject : MDSSISDataStore
        {
            

            /// <summary>
            /// Maps an eInputFields name, e.g. "PInPhoneNumber", to the input column the user
            /// chose. Unmapped inputs are absent rather than stored as empty strings.
            /// </summary>
            public Dictionary<string, string> InputFields;
            /// <summary>
            /// Indexed by the ordinal of eOutputFields, so
            /// OutputFields[(int)eOutputFields.POutCarrier] describes the carrier column.
            /// </summary>
            public OutputField[] OutputFields;

            /// <summary>
            /// Full eOutputFields names the user selected. The save methods and ProcessOutput
            /// iterate this list, so an output not listed is neither persisted nor filled.
            /// </summary>
            public List<string> SelectedOutputList;

            /// <summary>
            /// Built by PreExecute: maps each InputFields key to its buffer column position, and
            /// ProcessInput looks every key up here.
            /// </summary>
            private Dictionary<string, int> FieldPos;

            /// <summary>
            /// Indexed as [output pin, eOutputFields ordinal], giving the buffer column for that
            /// output on that pin.
            /// </summary>
            private int[,] OutputMappings;

            private GlobalVerifyData Parent;

            /// <summary>
            /// These names are the keys used in InputFields, in XML elements and in DSN entries.
            /// </summary>
            public enum eInputFields
            {
                PInPhoneNumber,
                PInCountry
            }

            /// <summary>
            /// Each name is "sz" plus an eOutputFields name, and its value is that column's string
            /// length. Several members share a value (30, 28, 80). Enum.GetNames still lists every
            /// name, and Enum.Parse by name returns the shared number, so the constructor's lookup
            /// works.
            /// </summary>
            private enum eOutputFieldSize
            {
                szPOutPhoneNumber = 30,
                szPOutPhoneSubscriberNumber = 30,
                szPOutPhoneInternationalPrefix = 28,
                szPOutPhoneNationPrefix = 28,
                szPOutPhoneCountryDialingCode = 6,
                szPOutPhoneNationalDestinationCode = 14,
                szPOutLocality = 80,
                szPOutAdministrativeArea = 80,
                szPOutCountryName = 80,
                szPOutDST = 5,
                szPOutUTC = 8,
                szPOutLanguage = 256,
                szPOutLatitude = 80,
                szPOutLongitude = 80,
                szPOutCarrier = 50,
                szPOutCountryAbbreviation = 10,
                szPOutInternationalPhoneNumber = 20,
                szPOutPostalCode = 10,
                szPOutCallerID = 30
            }

            /// <summary>
            /// The ordinal of each member indexes OutputFields and the second dimension of
            /// OutputMappings, so the order here defines those array positions.
            /// </summary>
            public enum eOutputFields
            {
                POutPhoneNumber,
                POutPhoneSubscriberNumber,
                POutPhoneInternationalPrefix,
                POutPhoneNationPrefix,
                POutPhoneCountryDialingCode,
                POutPhoneNationalDestinationCode,
                POutLocality,
                POutAdministrativeArea,
                POutCountryName,
                POutDST,
                POutUTC,
                POutLanguage,
                POutLatitude,
                POutLongitude,
                POutCarrier,
                POutCountryAbbreviation,
                POutInternationalPhoneNumber,
                POutPostalCode,
                POutCallerID
            }

            /// <summary>
            /// Builds a name-to-size table from eOutputFieldSize, then creates one DT_STR output
            /// field per eOutputFields member. For example, "szPOutDST" becomes "POutDST" with size
            /// 5, so OutputFields[(int)POutDST] is a 5-character string. An eOutputFields member
            /// without a matching "sz" entry makes the dictionary lookup throw
            /// KeyNotFoundException.
            /// </summary>
            public PhoneObject(GlobalVerifyData parent_)
            {
                InitializeLocalizedResources(typeof(GlobalVerifyLoc));

                Parent = parent_;

                //Setup Input Fields
                InputFields = new Dictionary<string, string>();
                Dictionary<string, int> tmpFldSize = new Dictionary<string, int>();

                foreach (string szName in Enum.GetNames(typeof(eOutputFieldSize)))
                {
                    var name = szName.Replace(@"sz", "");
                    tmpFldSize.Add(name, (int)Enum.Parse(typeof(eOutputFieldSize), szName));
                }
                /* Output Fields */
                Array arrName = Enum.GetNames(typeof(eOutputFields));
                int fldNum = arrName.Length;

                OutputFields = new OutputField[fldNum];

                // Five pin rows by 19 output columns. PreExecute fills the cells later.
                OutputMappings = new int[5, fldNum];

                for (int i = 0; i < fldNum; i++)
                {
                    var name = Enum.GetName(typeof(eOutputFields), i);
                    int size = tmpFldSize[name];
                    OutputFields[i] = new OutputField(DataType.DT_STR, size);
                }
            }


            /// <summary>
            /// Passes every output field to ChangeFieldTypes, Latitude and Longitude included.
            /// ChangeNumericFieldType touches only those two.
            /// </summary>
            public void ChangeCharacterFieldType(DataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }

            /// <summary>
            /// Only Latitude and Longitude are treated as numeric outputs. Both are looked up by
            /// enum ordinal.
            /// </summary>
            public void ChangeNumericFieldType(DataType dataType_)
            {
                ChangeFieldType(OutputFields[(int)eOutputFields.POutLatitude], dataType_);
                ChangeFieldType(OutputFields[(int)eOutputFields.POutLongitude], dataType_);
            }

            /// <summary>
            /// Searches the mapped column names, not the keys, ignoring case. On a match it returns
            /// the eInputFields key as usage_, e.g. "PInCountry". With no match it returns false
            /// and an empty usage_.
            /// </summary>
            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> item in InputFields)
                    {
                        if (string.Compare(item.Value, field_, true) == 0)
                        {
                            usage_ = item.Key;
                            return true;
                        }
                    }
                }
                usage_ = "";
                return false;
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof (eOutputFields), out usage_);
            }

            /// <summary>
            /// Enum.Parse throws on a name that is not in eOutputFields. A numeric string such as
            /// "-1" parses to -1 and is rejected by the check below. On success the column's name,
            /// type and length overwrite the stored field, and the name is added to the selection.
            /// </summary>
            public bool LoadOutputFields(IDTSOutputColumn100 outCol, string fldName)
            {
                var idx = (int) Enum.Parse(typeof(eOutputFields), fldName);
                if (idx >= 0)
                {
                    OutputFields[idx].FieldName = outCol.Name;
                    OutputFields[idx].DataType = outCol.DataType;
                    OutputFields[idx].Size = outCol.Length;
                    // The list keeps the full name, e.g. "POutCarrier", as the form stores it.
                    SelectedOutputList.Add(fldName);
                    return true;
                }
                return false;
            }

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_,
                PropertyField[] propertyFields_)
            {
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Output columns are written to metadata only when at least one output is selected,
            /// using the parent's OutputDataType. The base class then saves its own properties.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,
                IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {

                /* Ouput Columns */
                if (SelectedOutputList.Count > 0)
                {
                    SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof (eOutputFields)),
                        Parent.OutputDataType,65001);
                }


                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Takes the first PhoneObject element anywhere in the document, not just under
            /// xmlSection_. InputFields is cleared first, and empty values are skipped, so the
            /// dictionary holds only inputs that are actually mapped.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement xmlSSISData = (XmlElement)xmlDoc_.GetElementsByTagName("PhoneObject")[0];
                /* Input Fields */
                InputFields.Clear();
                foreach (string szName in Enum.GetNames(typeof(eInputFields)))
                {
                    string szValue = GetStringFromXml(xmlSSISData, szName, "");
                    if (szValue != "")
                    {
                        InputFields.Add(szName, szValue);
                    }
                }

                /* Output Fields */
                LoadOutputFieldsFromXml(xmlSSISData, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Writes inputs as key/value pairs and each selected output as
            /// "FieldName,DataType,Size", e.g. "PhoneOut,DT_STR,30". The element is appended before
            /// the base class saves, so both land in the same section.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement xmlSSISData = xmlDoc_.CreateElement("PhoneObject");

                /* Input Fields */
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> item in InputFields)
                    {
                        SetStringInXml(xmlDoc_, xmlSSISData, item.Key, item.Value);
                    }
                }

                /* Ouput Columns */
                if (SelectedOutputList.Count > 0)
                {
                    foreach (string item in SelectedOutputList)
                    {
                        int idx = (int) Enum.Parse(typeof(eOutputFields), item);
                        SetStringInXml(xmlDoc_, xmlSSISData, item,
                            string.Format(@"{0},{1},{2}",
                                OutputFields[idx].FieldName,
                                OutputFields[idx].DataType.ToString(),
                                OutputFields[idx].Size));
                    }
                }

                xmlSection_.AppendChild(xmlSSISData);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Mirrors LoadFromXml: it reads each eInputFields name from the PhoneObject entries
            /// and keeps only non-empty values. It then loads the output definitions and calls the
            /// base class.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                /* Input Fields */
                InputFields.Clear();
                foreach (string szName in Enum.GetNames(typeof(eInputFields)))
                {
                    string szValue = GetStringFromDSN(connection_, table_, setup_, "PhoneObject", szName, "");
                    if (szValue != "")
                    {
                        InputFields.Add(szName, szValue);
                    }
                }

                LoadOutputFieldsFromDSN(connection_, table_, setup_, "PhoneObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Uses the same "FieldName,DataType,Size" value format as SaveToXml, so both stores
            /// hold identical data.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                /* Input Fields */
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> item in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "PhoneObject", item.Key, item.Value);
                    }
                }

                /* Ouput Columns */
                if (SelectedOutputList.Count > 0)
                {
                    foreach (string item in SelectedOutputList)
                    {
                        int idx = (int) Enum.Parse(typeof(eOutputFields), item);
                        SetStringInDSN(connection_, table_, setup_, "PhoneObject", item,
                            string.Format(@"{0},{1},{2}",
                                OutputFields[idx].FieldName,
                                OutputFields[idx].DataType.ToString(),
                                OutputFields[idx].Size));
                    }
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Must run before ProcessInput and ProcessOutput, since it rebuilds FieldPos and fills
            /// OutputMappings from the runtime metadata and buffer layout.
            /// </summary>
            public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                FieldPos = new Dictionary<string, int>();

                /* Load Input Fields and Mapping */
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref FieldPos);

                /* Load Output Fields Mapping */
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
                return true;
            }

            /// <summary>
            /// Returns false without touching record_ when phone processing is off. A set
            /// CountryOfOrigin option is added first. If no country column is mapped, PInCountry
            /// comes from the PhoneCountry option, or is empty if that option is None. Keys other
            /// than PInCountry lose the "PIn" prefix. For example, with only a phone column mapped
            /// and PhoneCountry = CAN, the record gets ("PInCountry","CAN") and then
            /// ("PhoneNumber", the cell value).
            /// </summary>
            public bool ProcessInput(PipelineBuffer buffer_, ref List<RecField> record_)
            {
                if (!Parent.ProcessPhone) { return false; }

                if (Parent.Opts.PhoneCountryOfOrigin != GlobalVerifyData.eCountryOfOrigin.None) record_.Add(new RecField("CountryOfOrigin", Parent.Opts.PhoneCountryOfOrigin.ToString()));

                if (!InputFields.ContainsKey("PInCountry"))
                {
                    if (Parent.Opts.PhoneCountry != GlobalVerifyData.eCountryOfOrigin.None) record_.Add(new RecField("PInCountry", Parent.Opts.PhoneCountry.ToString()));
                    else record_.Add(new RecField("PInCountry", ""));
                }

                foreach (KeyValuePair<string, string> item in InputFields)
                {
                    // Throws if PreExecute did not map this key, so every InputFields entry needs
                    // a position.
                    int fldPos = FieldPos[item.Key];
                    string value = GetStringFromBuffer(buffer_, fldPos);

                    // PInCountry keeps its full name, unlike the other inputs. An empty or null
                    // cell falls back to the PhoneCountry option, so each row still carries a
                    // country when the option is set.
                    if (item.Key.Equals("PInCountry"))
                    {
                        if (value == null || value == "")
                        {
                            if (Parent.Opts.PhoneCountry != GlobalVerifyData.eCountryOfOrigin.None) record_.Add(new RecField(item.Key, Parent.Opts.PhoneCountry.ToString()));
                            else record_.Add(new RecField(item.Key, ""));
                        } else
                        {
                            record_.Add(new RecField(item.Key, value));
                        }
                    }
                    else
                    {
                        record_.Add(new RecField(item.Key.Replace("PIn", ""), value));
                    }
                }
                return true;
            }

            /// <summary>
            /// Returns false when phone processing is off. For each selected output it finds the
            /// value by name in the record and writes it to this pin's mapped column. A missing
            /// value is written as an empty string, so every selected column is set on every row.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, OutputRecord record)
            {
                if (!Parent.ProcessPhone) { return false; }

                foreach (string fld in SelectedOutputList)
                {
                    // The full name matches eOutputFields and the field names in the output record.
                    var fldName = fld;
                    int fldPos = (int)Enum.Parse(typeof(eOutputFields), fldName);
                    var f = record.OutputFields.Find(item => item.Field.Equals(fldName));
                    if (f != null)
                    {
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, fldPos], OutputFields[fldPos], f.Value);
                    }
                    else
                    {
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, fldPos], OutputFields[fldPos], string.Empty);
                    }
                }
                return true;
            }

            /// <summary>
            /// Returns null when phone processing is off or nothing is wrong; otherwise it returns
            /// the collected entries. Having no outputs selected is only a warning. Any mapped
            /// input or output column whose type is not DT_STR, DT_WSTR, DT_TEXT or DT_NTEXT is an
            /// error. Columns that FieldDataType cannot find are skipped.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalVerifySettings settings_)
            {
                ErrorInfo[] errorInfo = null;
                if (!Parent.ProcessPhone) { return errorInfo;}

                DataType fldDt;
                /* Make sure that we have some output fields selected */
                if (SelectedOutputList.Count == 0)
                {
                    errorInfo = AppendErrorInfo(errorInfo, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldPhoneError"), @"Phone", string.Format(GetLocalizedString("vldOutputWarning"), @"Phone"), GetLocalizedString("vldOutputWarningt")));
                }

                /* Check Input fields DataType */
                foreach (var item in InputFields)
                {
                    // The lookup uses the eInputFields key, e.g. "PInPhoneNumber", as the column
                    // name in the input collection.
                    if (FieldDataType(item.Key, metaData_.InputCollection[0].InputColumnCollection, out fldDt))
                    {
                        if (fldDt != DataType.DT_STR && fldDt != DataType.DT_WSTR && fldDt != DataType.DT_TEXT && fldDt != DataType.DT_NTEXT)
                        {
                            errorInfo = AppendErrorInfo(errorInfo, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldPhoneError"), item.Key, string.Format(GetLocalizedString("vldInputDTError"), item.Key, fldDt.ToString()), GetLocalizedString("vldInputDTErrort")));
                        }
                    }
                }

                /* Check that Output fields are an acceptable string DataType */
                for (int i = 0; i < OutputFields.Length; i++)
                {

                    // Output columns are looked up by their stored FieldName, and only in the
                    // first output's collection.
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out fldDt))
                    {
                        if (fldDt != DataType.DT_STR && fldDt != DataType.DT_WSTR && fldDt != DataType.DT_TEXT && fldDt != DataType.DT_NTEXT)
                        {
                            errorInfo = AppendErrorInfo(errorInfo, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldPhoneError"), Enum.GetNames(typeof(eOutputFields))[i], string.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, fldDt.ToString()), GetLocalizedString("vldOutputError2t")));
                        }
                    }
                }

                return errorInfo;
            }
        }

        #endregion
    }

    /// <summary>
    /// A name/value pair. PhoneObject.ProcessInput builds lists of these, one per value sent for a
    /// record.
    /// </summary>
    public class RecField
    {
        public string Field;
        public string Value;

        /// <summary>
        /// Leaves Field and Value null. The two-argument constructor is the one ProcessInput uses.
        /// </summary>
        public RecField()
        {

        }
        public RecField(string fld, string val)
        {
            Field = fld;
            Value = val;
        }
    }
}
