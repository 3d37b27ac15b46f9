/*
 * Configures and runs an SSIS pipeline transform that sends input rows in batches to a business
 * lookup service and writes the answers to up to five outputs. BusinessCoderData owns five parts
 * (InputObject, OutputObject, PassThrough, Options and Filtering) and passes each load, save,
 * PreExecute, PostExecute and Validate call on to them in a fixed order; settings persist to
 * component metadata, an XML file or a DSN table. At run time ProcessInput turns the buffer's
 * current row into an InputRecord and a PassThroughRow numbered by the same counter and queues the
 * record; on its first call it also starts the consumer threads and one writer thread. Consumers
 * take batches from the input queue and post service responses to a second queue, and the writer
 * routes each result record to the pin chosen by Filtering.FilterOutput and fills its
 * pass-through, result, contact and result-code columns. FinalizeInput closes both queues in turn,
 * joins the threads and ends every output rowset.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Collections.Concurrent;
using System.Reflection;

using QuadeVik;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace IxsaTec
{
    #region Public Classes

    /// <summary>
    /// The single state holder of the component: each sub-object gets this instance as its parent
    /// in the constructor and reads shared state such as OutputDataType, InputFieldStatus and the
    /// output object through it. The static ReturnVal and InitState are shared by every instance in
    /// the process, so the one-time Validate checks of one instance govern what later Validate
    /// calls on any instance return.
    /// </summary>
    public class BusinessCoderData : MDSSISDataStore
    {
        #region Public Enums

        /// <summary>
        /// Bit flags from GetCustomerPackages; each value is a power of two so flags can be
        /// combined with OR. For example Enabled|Contacts is 0x3, and PreExecute tests the Contacts
        /// bit with a bitwise AND, which gives 0x2 (true) for 0x3 and 0x0 (false) for 0x1.
        /// </summary>
        public enum eAction
        {
            None     = 0x0,
            Enabled     = 0x1,
            Contacts    = 0x2,
        }

        /// <summary>
        /// Declaration order matters because the Validate methods compare these values:
        /// OutputObject.Validate tests InputFieldStatus &gt;= Selected, which only Selected meets,
        /// and Filtering.Validate tests &gt; InitState, which every other member meets.
        /// </summary>
        public enum eInputFieldStatus
        {
            InitState,
            NoneSelected,
            Dupfound,
            Selected,
        }

        /// <summary>
        /// OutputObject.Validate turns NoneSelected and Dupfound into one error each and
        /// Filtering.Validate turns ResultCodeDupfound into one; Selected raises no error in
        /// either.
        /// </summary>
        public enum eOutputFieldStatus
        {
            NoneSelected,
            Dupfound,
            ResultCodeDupfound,
            Selected,
        }

        #endregion Public Enums


        #region Private Data Members

        /// <summary>
        /// Metadata index of the output named "Contacts Output", found by LoadFromMetaData; it
        /// stays 0 when no output has that name. ProcessJsonResponse writes contact rows to the
        /// buffer at this index, and LoadFromMetaData reads the contact columns' OutputType
        /// properties from that output.
        /// </summary>
        private int contactPinNo;

        #endregion Private Data Members


        #region Public Data Members

        /// <summary>
        /// Data type given to every generated output column; OutputObject reads this field through
        /// its Parent reference when it builds columns, so this value, not Options.OutputDataType,
        /// decides the column types it creates.
        /// </summary>
        public DataType OutputDataType = DataType.DT_WSTR;
        public DataType OutputLatLongDataType = DataType.DT_WSTR;

        /// <summary>
        /// Filled by LoadFromMetaData: Version from the saved BusinessCoderVersion property (empty
        /// when absent), SQLVersion and LogVersion from the data store helpers.
        /// </summary>
        public string Version;
        public string SQLVersion;
        public string LogVersion;

        /// <summary>
        /// Built by LoadFromMetaData from the gathered metadata property fields plus OutputType
        /// entries read from the contact columns, then handed to every sub-object's load and save
        /// calls.
        /// </summary>
        public MDSSISDataStore.PropertyField[] propertyFields;

        #endregion Public Data Members


        #region Private Data Members

        /// <summary>
        /// Read by the Validate methods of InputObject, OutputObject and Filtering through their
        /// parent reference; this class reads them but does not assign them.
        /// </summary>
        public eInputFieldStatus InputFieldStatus;
        public eOutputFieldStatus OutputFieldStatus;
        /// <summary>
        /// Errors from the one-time license, service and pin checks in Validate. Being static, they
        /// survive across Validate calls and across instances, and Validate returns them unchanged
        /// on every call until InitState is set true again.
        /// </summary>
        public static ErrorInfo[] ReturnVal;
        /// <summary>
        /// Set true by every constructor; the next Validate call runs the one-time checks and sets
        /// it false.
        /// </summary>
        public static bool InitState;
        private object sync_ = new object();

        /// <summary>
        /// Maps a pin number, as returned by Filtering.FilterOutput, to a metadata output index.
        /// PrimeOutput resets all five slots to -1 and fills those whose output name it can match,
        /// and ProcessJsonResponse drops records whose pin maps to -1.
        /// </summary>
        private int[] outputPins = new int[5];

        public string inputPinName = "BusinessCoder Source Input";

        /// <summary>
        /// Output names in metadata order, copied by LoadFromMetaData; PrimeOutput matches buffer
        /// outputs against them, and Validate checks them for blank and duplicate names.
        /// </summary>
        public string[] outputPinNames = new string[5];
        
        /// <summary>
        /// Buffers handed to PrimeOutput, stored at the metadata index of their output rather than
        /// at their position in the buffers_ array, so outputPins values index it directly.
        /// </summary>
        private PipelineBuffer[] outputBuffers = new PipelineBuffer[5];

        /// <summary>
        /// Copied from settings in PreExecute; transmissionThreads sets how many consumer threads
        /// ProcessInput starts.
        /// </summary>
        private int transmissionThreads;
        private int retries;
        private bool abortOnfailure;
        /// <summary>
        /// Created on demand by Validate for the customer service check; run-time requests go
        /// through the per-thread instances in threadServiceDictionary instead.
        /// </summary>
        private BusinessCoderService webService;
        private BusinessCoderSettings settings;
        /// <summary>
        /// Makes ProcessInput start the consumer threads only on its first call; it is set true
        /// right after they start.
        /// </summary>
        private bool allThreadsRunning;
        private Thread[] consumerThreads;
        private Thread outputWriterThread;
        /// <summary>
        /// Queue from ProcessInput, which adds one record per row, to the consumer threads, which
        /// take records in batches. It has no capacity limit, and FinalizeInput marks it complete
        /// so consumers drain what remains and leave their loops.
        /// </summary>
        private readonly BlockingCollection<BusinessCoderService.InputRecord> inputBlockingCollection;
        /// <summary>
        /// Queue from the consumer threads, which add one response per successful transaction, to
        /// the writer thread, which drains it. FinalizeInput marks it complete only after every
        /// consumer has joined.
        /// </summary>
        private readonly BlockingCollection<BusinessCoderService.BusinessCoderJsonResponse> jsonResponseCollection;
        /// <summary>
        /// Keyed by the hash code of each consumer Thread object, so every consumer thread finds
        /// its own BusinessCoderService and with it its own jsonResponse. Entries are added before
        /// the thread starts, so the thread's first lookup always finds its entry.
        /// </summary>
        private Dictionary<int, BusinessCoderService> threadServiceDictionary;
        /// <summary>
        /// Held while one consumer takes a batch from the input queue, so records of concurrent
        /// batches do not interleave within one take.
        /// </summary>
        private readonly object lockObject = new object();

        #endregion Private Data Members


        #region Classes

        /// <summary>
        /// Sub-objects created in the constructor, each holding this instance as its parent.
        /// </summary>
        public OutputObject output;
        public InputObject input;
        public PassThrough passThru;
        public Options Opts;
        public Filtering filter;

        #region Output Object

        /// <summary>
        /// Describes the regular output columns and the contact columns, keeps a static catalog of
        /// known result columns with their widths and descriptions, and at run time maps those
        /// columns to buffer indexes and writes result records into them.
        /// </summary>
        public class OutputObject : MDSSISDataStore
        {
            #region Private Constants

            /// <summary>
            /// Width used for placeholder columns, for contact properties missing from
            /// ContactsFields, and as the fallback width when a DSN-loaded column is not in the
            /// catalog.
            /// </summary>
            private const int DEFAULT_SIZE = 100;

            #endregion Private Constants


            #region Private Fields
            /// <summary>
            /// Static catalog shared by all instances and built once by the static constructor:
            /// group key to its column list, field name without the MD_ prefix to its description,
            /// and group key to the group description.
            /// </summary>
            private static Dictionary<string, List<OutputData>> groupToFieldsDict;
            private static Dictionary<string, string> fieldNamestoDescriptionDic;
            private static Dictionary<string, string> groupNamesToDescriptionDict;
            #endregion Private Fields

            #region Public Data Members

            /// <summary>
            /// Selected regular output columns, with the MD_ prefix. The XML and DSN load paths
            /// clear it after outputFields has been filled, so on those paths outputFields alone
            /// holds the selection, while LoadFromMetaData leaves it holding the selected names.
            /// </summary>
            public List<string> OutputColumnNames;
            public OutputField[] outputFields;
            public OutputField[] contactOutputFields;
            /// <summary>
            /// Must be non-null before SaveToMetaData, which adds no columns to any output while it
            /// is empty; Validate also passes it to HasDuplicateField when reporting a duplicate
            /// output.
            /// </summary>
            public Dictionary<string, string> PostOutPutList;
            /// <summary>
            /// Contact column widths. Its Count sizes contactOutputFields, InitContactsOutputs
            /// takes widths from it, and InitRegularOutputColumnsFields skips any name found here,
            /// so a contact column never becomes a regular output field.
            /// </summary>
            public Dictionary<string, int> ContactsFields = new Dictionary<string, int>
            {
                {"MD_RecordID", 50},
                {"MD_NameFirst", 80},
                {"MD_NameLast", 80},
                {"MD_Gender", 1},
                {"MD_Title", 60},
                {"MD_ContactPhone", 30},
                {"MD_Email", 255},
            };

            /// <summary>
            /// Buffer column index per [output index, field index], -1 when the column is not in
            /// that output's buffer. The first dimension of 5 matches the five output slots the
            /// outer class handles.
            /// </summary>
            private int[,] outputMappings;

            /// <summary>
            /// Length of the input column mapped to ContactRecordID, set by
            /// InputObject.LoadFromMetaData; 0 means unset, and InitContactsOutputs then uses the
            /// 50 given for MD_RecordID in ContactsFields.
            /// </summary>
            public int Input_RecordIdSize;

            /// <summary>
            /// Saved and loaded with the other options; every load path falls back to 5 when the
            /// value is missing.
            /// </summary>
            public int MaxContactCount;

            /// <summary>
            /// Turns contact output on. The outer PreExecute forces it off when the customer
            /// package flags lack Contacts, and PreExecute and ProcessContactsOutput of this class
            /// then skip contacts.
            /// </summary>
            public bool OutputContacts;

            public bool BusinessDominantInfoWanted;

            private BusinessCoderData Parent;

            #endregion Public Data Members

            #region Constructors
            /// <summary>
            /// Read-only from outside; the setter is private and the static constructor assigns the
            /// backing field directly.
            /// </summary>
            public static Dictionary<string, List<OutputData>> GroupNamesToFieldsDict
            {
                get { return groupToFieldsDict; }
                private set { groupToFieldsDict = value; }
            }

            public static Dictionary<string, string> FieldNamestoDescriptionDic
            {
                get { return fieldNamestoDescriptionDic; }
                private set { fieldNamestoDescriptionDic = value; }
            }

            public static Dictionary<string, string> GroupNamesToDescriptionDict
            {
                get { return groupNamesToDescriptionDict; }
                private set { groupNamesToDescriptionDict = value; }
            }
           

            /// <summary>
            /// Only stores the parent and loads resources; both field arrays and OutputColumnNames
            /// stay null until a load or init method builds them.
            /// </summary>
            public OutputObject(BusinessCoderData parent_)
            {
                base.InitializeLocalizedResources(typeof(TalriRex.Resources.BusinessCoderLoc));
                Parent = parent_;
            }

            #endregion Constructors

            #region Private Methods

            /// <summary>
            /// Leaves an empty, non-null name list, so IsOutputField and the count checks keep
            /// working, while both field arrays become null.
            /// </summary>
            public void ClearAllOutputFields()
            {
                outputFields = null;
                contactOutputFields = null;
                OutputColumnNames = new List<string>();
            }

            /// <summary>
            /// Runs once before the first use of OutputObject; the ContainsKey guards in the three
            /// mappers make a repeated call add nothing.
            /// </summary>
            static OutputObject()
            {
                groupToFieldsDict = new Dictionary<string, List<OutputData>>();
                groupNamesToDescriptionDict = new Dictionary<string, string>();
                fieldNamestoDescriptionDic = new Dictionary<string, string>();
                InitializeOutputData();
            }


            /// <summary>
            /// A failure in any of the three mappers is replaced by a plain Exception with a fixed
            /// message; thrown from the static constructor it reaches callers as a
            /// TypeInitializationException on first use of the type.
            /// </summary>
            private static void InitializeOutputData()
            {
                try
                {
                    MapGroupToFields();
                    MapGroupToDescription();
                    MapFieldToDesc();
                }
                catch
                {
                    throw new Exception("Could not Initialize output column data");
                }
            }
            /// <summary>
            /// Each OutputData carries a short name, a display name, the MD_-prefixed column name
            /// that GetFieldSize matches on, and the column width. Every group key added here has a
            /// matching key in MapGroupToDescription.
            /// </summary>
            private static void MapGroupToFields()
            {
                var noGroupFields = new List<OutputData>
                {
                    new OutputData("LocationType", "Location Type", "MD_LocationType", 1),
                    new OutputData("Phone", "Phone", "MD_Phone", 30),
                    new OutputData("StockTicker", "Stock Ticker", "MD_StockTicker", 6),
                    new OutputData("WebAddress", "Web Address", "MD_WebAddress", 50),
                    new OutputData("EmployeesEstimate", "Employee Estimate", "MD_EmployeesEstimate", 10),
                    new OutputData("SalesEstimate", "Sales Estimate", "MD_SalesEstimate", 15)


                };

                // The guard keeps each key added once; Dictionary.Add would throw
                // ArgumentException on a second add of the same key.
                if (!GroupNamesToFieldsDict.ContainsKey("noGroupFields"))
                {
                    GroupNamesToFieldsDict.Add("noGroupFields", noGroupFields);
                }

                var DefaultFields = new List<OutputData>
                {
                    new OutputData("CompanyName", "Company Name", "MD_CompanyName", 250),
                    new OutputData("AddressLine1", "Address Line 1", "MD_AddressLine1", 50),
                    new OutputData("Suite", "Suite", "MD_Suite", 20),
                    new OutputData("City", "City", "MD_City", 35),
                    new OutputData("State", "State", "MD_State", 15),
                    new OutputData("PostalCode", "Postal Code", "MD_PostalCode", 10),
                    new OutputData("TotalContacts", "Total Contacts", "MD_TotalContacts", 4)
                };

                if (!GroupNamesToFieldsDict.ContainsKey("DefaultFields"))
                {
                    GroupNamesToFieldsDict.Add("DefaultFields", DefaultFields);
                }

                var AddressDetails = new List<OutputData>
                {
                    new OutputData("Plus4", "Plus 4", "MD_Plus4", 4),
                    new OutputData("DeliveryIndicator", "Delivery Indicator", "MD_DeliveryIndicator", 1),
                    new OutputData("NorviraAddressKey", "Norvira Data AddressKey", "MD_NorviraAddressKey", 11),
                    new OutputData("NorviraAddressKeyBase", "Norvira Data Address KeyBase", "MD_NorviraAddressKeyBase", 11),
                    new OutputData("NorviraEnterpriseKey", "Unique Key assigned to a business.", "MD_NorviraEnterpriseKey", 11),
                };

                if (!GroupNamesToFieldsDict.ContainsKey("AddressDetails"))
                {
                    GroupNamesToFieldsDict.Add("AddressDetails", AddressDetails);
                }

                var BusinessCodes = new List<OutputData>
                {
                    new OutputData("SICCode1", "SIC Code1", "MD_SICCode1", 8),
                    new OutputData("SICCode2", "SIC Code2", "MD_SICCode2", 8),
                    new OutputData("SICCode3", "SIC Code3", "MD_SICCode3", 8),
                    new OutputData("NAICSCode1", "NAICS Code1", "MD_NAICSCode1", 8),
                    new OutputData("NAICSCode2", "NAICS Code2", "MD_NAICSCode2", 8),
                    new OutputData("NAICSCode3", "NAICS Code3", "MD_NAICSCode3", 8),
                };

                if (!GroupNamesToFieldsDict.ContainsKey("BusinessCodes"))
                {
                    GroupNamesToFieldsDict.Add("BusinessCodes", BusinessCodes);
                }

                var BusinessDescription = new List<OutputData>
                {
                    new OutputData("SICDescription1", "SIC Description1", "MD_SICDescription1", 255),
                    new OutputData("SICDescription2", "SIC Description2", "MD_SICDescription2", 255),
                    new OutputData("SICDescription3", "SIC Description3", "MD_SICDescription3", 255),
                    new OutputData("NAICSDescription1", "NAICS Description1", "MD_NAICSDescription1", 255),
                    new OutputData("NAICSDescription2", "NAICS Description2", "MD_NAICSDescription2", 255),
                    new OutputData("NAICSDescription3", "NAICS Description3", "MD_NAICSDescription3", 255),
                    new OutputData("EIN", "Employer Identification Number", "MD_EIN", 9)

                };

                if (!GroupNamesToFieldsDict.ContainsKey("BusinessDescription"))
                {
                    GroupNamesToFieldsDict.Add("BusinessDescription", BusinessDescription);
                }


                var Geocode = new List<OutputData>
                {
                    new OutputData("Latitude", "Latitude", "MD_Latitude", 12),
                    new OutputData("Longitude","Longitude", "MD_Longitude", 12)
                };

                // The local is named Geocode but the dictionary key is GeoCode, the spelling
                // MapGroupToDescription also uses.
                if (!GroupNamesToFieldsDict.ContainsKey("GeoCode"))
                {
                    GroupNamesToFieldsDict.Add("GeoCode", Geocode);
                }

                var Census = new List<OutputData>
                {
                    new OutputData("CountyName", "County Name", "MD_CountyName", 25),
                    new OutputData("CountyFIPS", "County FIPS", "MD_CountyFIPS", 5),
                    new OutputData("CensusTract", "Census Tract", "MD_CensusTract", 6),
                    new OutputData("CensusBlock", "Census Block", "MD_CensusBlock", 4),
                    new OutputData("PlaceCode","Place Code", "MD_PlaceCode", 7),
                    new OutputData("PlaceName", "Place Name", "MD_PlaceName", 60),

                };

                if (!GroupNamesToFieldsDict.ContainsKey("Census"))
                {
                    GroupNamesToFieldsDict.Add("Census", Census);
                }

            }

            /// <summary>
            /// Keys mirror the seven group keys of MapGroupToFields one to one; noGroupFields gets
            /// an empty description.
            /// </summary>
            private static void MapGroupToDescription()
            {
               
                if (!GroupNamesToDescriptionDict.ContainsKey("noGroupFields"))
                {
                    GroupNamesToDescriptionDict.Add("noGroupFields", "");
                }

                if (!GroupNamesToDescriptionDict.ContainsKey("DefaultFields"))
                {
                    GroupNamesToDescriptionDict.Add("DefaultFields", "These fields will always be returned.");
                }

                if (!GroupNamesToDescriptionDict.ContainsKey("AddressDetails"))
                {
                    GroupNamesToDescriptionDict.Add("AddressDetails", "Address Details.");
                }

                if (!GroupNamesToDescriptionDict.ContainsKey("BusinessDescription"))
                {
                    GroupNamesToDescriptionDict.Add("BusinessDescription", "Business Description.");
                }

                if (!GroupNamesToDescriptionDict.ContainsKey("BusinessCodes"))
                {
                    GroupNamesToDescriptionDict.Add("BusinessCodes", "Business Codes.");
                }

                if (!GroupNamesToDescriptionDict.ContainsKey("GeoCode"))
                {
                    GroupNamesToDescriptionDict.Add("GeoCode", "Geo Code.");
                }
                if (!GroupNamesToDescriptionDict.ContainsKey("Census"))
                {
                    GroupNamesToDescriptionDict.Add("Census", "Census information");
                }

            }


            /// <summary>
            /// Keys are column names without the MD_ prefix. InitOutputColumnsFromDSN walks these
            /// keys and reads MD_ plus each key from the DSN, so a column missing here cannot be
            /// restored from a DSN. AddressLine2 has a description but no catalog entry, so
            /// GetFieldSize returns its fallback for MD_AddressLine2.
            /// </summary>
            private static void MapFieldToDesc()
            {
                if (!FieldNamestoDescriptionDic.ContainsKey("Phone"))
                {
                    FieldNamestoDescriptionDic.Add("Phone", "10-Digit Phone Number.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("LocationType"))
                {
                    FieldNamestoDescriptionDic.Add("LocationType", "The code denoting whether the business is a headquarter, a branch, or a subsidiary headquarter. If the business is none of these, the field will be blank.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("CompanyName"))
                {
                    FieldNamestoDescriptionDic.Add("CompanyName", "Name of the Business.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("AddressLine1"))
                {
                    FieldNamestoDescriptionDic.Add("AddressLine1", "AddressLine1 of the business.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("AddressLine2"))
                {
                    FieldNamestoDescriptionDic.Add("AddressLine2", "AddressLine2 of the business.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("Suite"))
                {
                    FieldNamestoDescriptionDic.Add("Suite", "Business suite.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("City"))
                {
                    FieldNamestoDescriptionDic.Add("City", "City of the business.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("State"))
                {
                    FieldNamestoDescriptionDic.Add("State", "State of the business.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("PostalCode"))
                {
                    FieldNamestoDescriptionDic.Add("PostalCode", "Zip/Postal code of the business.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("Plus4"))
                {
                    FieldNamestoDescriptionDic.Add("Plus4", "Plus4 of the business Address.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("DeliveryIndicator"))
                {
                    FieldNamestoDescriptionDic.Add("DeliveryIndicator", "RBDI Indicator based on the Address");
                }
                if(!FieldNamestoDescriptionDic.ContainsKey("NorviraAddressKey"))
                {
                    FieldNamestoDescriptionDic.Add("NorviraAddressKey", "Unique key assigned to an Address Record");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("NorviraAddressKeyBase"))
                {
                    FieldNamestoDescriptionDic.Add("NorviraAddressKeyBase", "Unique Key assigned to the base address of a complex with apartments or suites.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("NorviraEnterpriseKey"))
                {
                    FieldNamestoDescriptionDic.Add("NorviraEnterpriseKey", "Unique Key assigned to a business.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("EmployeesEstimate"))
                {
                    FieldNamestoDescriptionDic.Add("EmployeesEstimate", "Number of employees who work at this particular business location.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("SalesEstimate"))
                {
                    FieldNamestoDescriptionDic.Add("SalesEstimate", "Sales volume and/or assets in thousands.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("StockTicker"))
                {
                    FieldNamestoDescriptionDic.Add("StockTicker", "Assigned stock exchange symbol."); 
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("WebAddress"))
                {
                    FieldNamestoDescriptionDic.Add("WebAddress", "Web address/domain of the business.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("SICCode1"))
                {
                    FieldNamestoDescriptionDic.Add("SICCode1", "6-digit SIC code for the business's primary activity (line of business).");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("SICCode2"))
                {
                    FieldNamestoDescriptionDic.Add("SICCode2", "Second SIC Code.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("SICCode3"))
                {
                    FieldNamestoDescriptionDic.Add("SICCode3", "Third SIC Code.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("NAICSCode1"))
                {
                    FieldNamestoDescriptionDic.Add("NAICSCode1", "North American Industry Classification System code. This field is related to the Primary SIC only.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("NAICSCode2"))
                {
                    FieldNamestoDescriptionDic.Add("NAICSCode2", "Second NAICS Code, related to SIC Code 2.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("NAICSCode3"))
                {
                    FieldNamestoDescriptionDic.Add("NAICSCode3", "Third NAICS Code, related to SIC Code 3.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("SICDescription1"))
                {
                    FieldNamestoDescriptionDic.Add("SICDescription1", "SIC Code Description.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("SICDescription2"))
                {
                    FieldNamestoDescriptionDic.Add("SICDescription2", "Second SIC Code Description.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("SICDescription3"))
                {
                    FieldNamestoDescriptionDic.Add("SICDescription3", "Third SIC Code Description.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("NAICSDescription1"))
                {
                    FieldNamestoDescriptionDic.Add("NAICSDescription1", "NAICS Code Description.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("NAICSDescription2"))
                {
                    FieldNamestoDescriptionDic.Add("NAICSDescription2", "Second NAICS Code Description.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("NAICSDescription3"))
                {
                    FieldNamestoDescriptionDic.Add("NAICSDescription3", "Third NAICS Code Description.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("EIN"))
                {
                    FieldNamestoDescriptionDic.Add("EIN", "Employer Identification Number.");
                }
                                   
                if(!FieldNamestoDescriptionDic.ContainsKey("Latitude"))
                {
                    FieldNamestoDescriptionDic.Add("Latitude", "Latitude Geographic Coordinate.");
                }
                if(!FieldNamestoDescriptionDic.ContainsKey("Longitude"))
                {
                    FieldNamestoDescriptionDic.Add("Longitude", "Longitude Geographic Coordinate.");
                }
                if(!FieldNamestoDescriptionDic.ContainsKey("CountyName"))
                {
                    FieldNamestoDescriptionDic.Add("CountyName", "Name of the County.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("CountyFIPS"))
                {
                    FieldNamestoDescriptionDic.Add("CountyFIPS", " FIPS of the County.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("CensusTract"))
                {
                    FieldNamestoDescriptionDic.Add("CensusTract", "Census Tract number for the address.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("CensusBlock"))
                {
                    FieldNamestoDescriptionDic.Add("CensusBlock", "Census Block number for the address.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("PlaceCode"))
                {
                    FieldNamestoDescriptionDic.Add("PlaceCode", "Census Bureau Place Code.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("PlaceName"))
                {
                    FieldNamestoDescriptionDic.Add("PlaceName", "Census Bureau Place Name.");
                }

                if(!FieldNamestoDescriptionDic.ContainsKey("TotalContacts"))
                {
                    FieldNamestoDescriptionDic.Add("TotalContacts", "The total number of contacts associated with each record.");
                }

            }

            /// <summary>
            /// Writes the three options as component properties, then, when PostOutPutList is not
            /// empty, adds columns to every output: contact columns or a placeholder on the output
            /// named Contacts Output, and regular columns or a placeholder on each other output.
            /// The outer SaveToMetaData removes all output columns before this runs, so every
            /// column here is a fresh addition.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, MDSSISDataStore.PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                BusinessCoderData.SetCustomProperty(properties, "BusinessDominantInfo", BusinessDominantInfoWanted.ToString());
                BusinessCoderData.SetCustomProperty(properties, "MaxContactCount", MaxContactCount.ToString());
                BusinessCoderData.SetCustomProperty(properties, "OutputContacts", OutputContacts.ToString());
                if (PostOutPutList.Count > 0)
                {
                    foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                    {
                        if (output.Name.Equals("Contacts Output"))
                        {
                            // With contacts off the contacts output still gets one DEFAULT_SIZE
                            // column, tagged NCAType instead of OutputType, so neither metadata
                            // load that looks for OutputType takes it for a data column.
                            if (!OutputContacts)
                            {
                                IDTSOutputColumn100 outputColumn = output.OutputColumnCollection.New();
                                outputColumn.Name = "No Contacts Available";
                                outputColumn.SetDataTypeProperties(Parent.OutputDataType, DEFAULT_SIZE, 0, 0, 0);
                                BusinessCoderData.SetCustomProperty(outputColumn.CustomPropertyCollection, "NCAType", "As the name says, NO CONTACTS AVAILABLE");
                            }

                            else
                            {
                                for (int i = 0; i < contactOutputFields.Length; i++)
                                {
                                    IDTSOutputColumn100 outputColumn = output.OutputColumnCollection.New();
                                    outputColumn.Name = contactOutputFields[i].FieldName;
                                    // The width applies only to DT_STR and DT_WSTR, so DT_WSTR
                                    // with MD_Email gives 255 while DT_TEXT gives 0. The code page
                                    // is 65001 for DT_STR and DT_TEXT and 0 for other types, as
                                    // wide-character types carry no code page.
                                    int size = (Parent.OutputDataType == DataType.DT_STR ||
                                        Parent.OutputDataType == DataType.DT_WSTR) ? contactOutputFields[i].Size : 0;

                                    int codePage = (Parent.OutputDataType == DataType.DT_STR ||
                                        Parent.OutputDataType == DataType.DT_TEXT) ? 65001 : 0;

                                    outputColumn.SetDataTypeProperties(Parent.OutputDataType, size, outputColumn.Precision, outputColumn.Scale, codePage);
                                    // OutputType True is the tag OutputObject.LoadFromMetaData
                                    // looks for when it rebuilds the selected column names.
                                    BusinessCoderData.SetCustomProperty(outputColumn.CustomPropertyCollection, "OutputType", "True");
                                }
                            }
                        }
                        else
                        {
                            // With no regular fields but contacts on, each non-contacts output
                            // gets one placeholder column tagged NOSType; with neither, the output
                            // gets no column from this object.
                            if (outputFields != null)
                            {
                                for (int i = 0; i < outputFields.Length; i++)
                                {
                                    IDTSOutputColumn100 outputColumn = output.OutputColumnCollection.New();
                                    outputColumn.Name = outputFields[i].FieldName;
                                    int size = (Parent.OutputDataType == DataType.DT_STR ||
                                        Parent.OutputDataType == DataType.DT_WSTR) ? outputFields[i].Size : 0;

                                    int codePage = (Parent.OutputDataType == DataType.DT_STR ||
                                        Parent.OutputDataType == DataType.DT_TEXT) ? 65001 : 0;

                                    outputColumn.SetDataTypeProperties(Parent.OutputDataType, size, outputColumn.Precision, outputColumn.Scale, codePage);
                                    BusinessCoderData.SetCustomProperty(outputColumn.CustomPropertyCollection, "OutputType", "True");
                                }
                            }
                            else if (OutputContacts)
                            {
                                IDTSOutputColumn100 outputColumn = output.OutputColumnCollection.New();
                                outputColumn.Name = "No General Output Selected";
                                outputColumn.SetDataTypeProperties(Parent.OutputDataType, DEFAULT_SIZE, 0, 0, 0);
                                BusinessCoderData.SetCustomProperty(outputColumn.CustomPropertyCollection, "NOSType", "NO DEFAULT OUTPUT SELECTED");
                            }
                        }
                    }
                }
                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Case-insensitive search of OutputColumnNames; usage_ receives the stored spelling,
            /// so md_city matches MD_City and returns MD_City. An empty or unmatched list gives
            /// false and an empty usage_.
            /// </summary>
            public bool IsOutputField(string fieldName_, out string usage_)
            {
                if (OutputColumnNames.Count > 0)
                {
                    foreach (string outName in OutputColumnNames)
                    {
                        if (string.Compare(outName, fieldName_, true) == 0)
                        {
                            usage_ = outName;
                            return true;
                        }
                    }
                }
                usage_ = "";
                return false;
            }

            /// <summary>
            /// Builds one OutputField for MD_RecordID and one per public property of
            /// RecordContacts, each named MD_ plus the property name and sized from ContactsFields
            /// or DEFAULT_SIZE. The array has ContactsFields.Count slots, seven, so RecordContacts
            /// may expose at most six properties before the index runs past the end.
            /// </summary>
            public void InitContactsOutputs()
            {
                //Initialize the Contacts output
                BusinessCoderService.RecordContacts recordContacts = new BusinessCoderService.RecordContacts();
                contactOutputFields = new OutputField[ContactsFields.Count];
                PropertyInfo[] properties = recordContacts.GetType().GetProperties();
                int num = 0;

                DataType type = Parent.OutputDataType;
                // InputObject.LoadFromMetaData sets Input_RecordIdSize from the mapped input
                // column; the outer LoadFromMetaData loads input before output so that size is in
                // place by the time this runs.
                if (Input_RecordIdSize == 0)
                {
                    Input_RecordIdSize = ContactsFields["MD_RecordID"];
                }
                contactOutputFields[num++] = new OutputField("MD_RecordID", type, Input_RecordIdSize);

                foreach (PropertyInfo property in properties)
                {
                    string name = "MD_" + property.Name;
                    int len = DEFAULT_SIZE;
                    if (ContactsFields.ContainsKey(name))
                    {
                        len = ContactsFields[name];
                    }

                    contactOutputFields[num++] = new OutputField(name, type, len);
                }
            }

            /// <summary>
            /// Builds outputFields from OutputColumnNames: the three key columns become DT_UI8, all
            /// others take the parent's OutputDataType, and widths come from the catalog with 0 as
            /// fallback, so MD_PostalCode gets 10. A null or empty list returns without change,
            /// leaving outputFields as it was.
            /// </summary>
            public void InitRegularOutputColumnsFields()
            {
                if (OutputColumnNames == null)
                {
                    return;
                }
                if (OutputColumnNames.Count > 0)
                {
                    //Intialize the regular output columns
                    outputFields = new OutputField[OutputColumnNames.Count];

                    DataType type = DataType.DT_NULL;
                    int pos = 0;
                    foreach (string name in OutputColumnNames)
                    {
                        type = Parent.OutputDataType;

                        // Names that are ContactsFields keys get no regular field and do not
                        // advance pos.
                        if (!ContactsFields.ContainsKey(name))
                        {
                            if (name.Equals("MD_NorviraAddressKey") || name.Equals("MD_NorviraAddressKeyBase") ||
                                name.Equals("MD_NorviraEnterpriseKey"))
                            {
                                type = DataType.DT_UI8;
                            }

                            outputFields[pos] = new OutputField(OutputColumnNames[pos], type, GetFieldSize(OutputColumnNames[pos],0));
                            pos++;
                        }
                    }
                }
            }


            /// <summary>
            /// Lists MD_ plus each public property name of BusinessCoderRespnseRecord, leaving out
            /// Results, Contacts and RecordID; the result is the set of columns that may appear on
            /// a regular output.
            /// </summary>
            public void GetRegularOutputColumnsNames()
            {
                OutputColumnNames = new List<string>();
                BusinessCoderService.BusinessCoderRespnseRecord record = new BusinessCoderService.BusinessCoderRespnseRecord();
                PropertyInfo[] properties = record.GetType().GetProperties();

                foreach (PropertyInfo property in properties)
                {
                    if (!property.Name.Equals("Results")
                       &&
                       !property.Name.Equals("Contacts") &&
                        !property.Name.Equals("RecordID") &&
                       !OutputColumnNames.Contains(property.Name))
                    {
                        OutputColumnNames.Add("MD_" + property.Name);
                    }
                }
            }

            /// <summary>
            /// Reads the three options, then rebuilds the column lists only while OutputColumnNames
            /// is still null, so a second call keeps what the first built. A column of output 0
            /// counts as selected when its name is a known response column and it carries
            /// OutputType True; when output 0 is the contacts output, no column is collected.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, MDSSISDataStore.PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                MaxContactCount = GetIntPropertyFromMetaData(properties,
                   "MaxContactCount", 5);
                OutputContacts = GetBoolPropertyFromMetaData(properties,
                    "OutputContacts", false);
                BusinessDominantInfoWanted = GetBoolPropertyFromMetaData(properties,
                    "BusinessDominantInfo", false);

                if (OutputColumnNames == null)
                {                    
                    GetRegularOutputColumnsNames();

                    List<string> outputColumns = new List<string>();
                    IDTSOutput100 output = componentMetaData_.OutputCollection[0];

                    if (!output.Name.Equals("Contacts Output"))
                    {
                        //Populate the OutputColumnNames from the metadata.
                        foreach (IDTSOutputColumn100 outCol in output.OutputColumnCollection)
                        {
                            // A name already collected is skipped only once at least two names
                            // have been collected; the first two names pass without that check.
                            if (OutputColumnNames.Contains(outCol.Name) &&
                                ((outputColumns.Count <= 1) || !outputColumns.Contains(outCol.Name)))
                            {
                                foreach (IDTSCustomProperty100 customProperty in outCol.CustomPropertyCollection)
                                {
                                    if (customProperty.Name.Equals("OutputType") &&
                                        customProperty.Value.ToString().Equals("True"))
                                    {
                                        outputColumns.Add(outCol.Name);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The catalog list is cleared before being replaced, so when no column
                    // qualified OutputColumnNames ends empty and outputFields keeps its previous
                    // value.
                    OutputColumnNames.Clear();
                    
                    if (outputColumns.Count > 0)
                    {
                        OutputColumnNames = outputColumns;
                        InitRegularOutputColumnsFields();
                    }
                    // Contact fields are built whether or not OutputContacts is set; PreExecute
                    // indexes contactOutputFields when contacts are on.
                    InitContactsOutputs();

                    // The second dimension has to cover the longest field list mapped for any
                    // output; with 12 selected columns and contacts on it is 12 + 7 = 19.
                    int count = OutputColumnNames.Count;
                    if (OutputContacts)
                    {
                        count += ContactsFields.Count;
                    }
                    outputMappings = new int[5, count];
                }

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Options come from the OutputFieldOptions element, found by tag name across the whole
            /// document rather than inside xmlSection_. Fields load in three steps: blank
            /// placeholders sized to the child count, names from the children, then
            /// LoadOutputFieldsFromXml fills the placeholders in order.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                //output fields
                XmlElement outputFieldsSection = (XmlElement)
                    xmlDoc_.GetElementsByTagName("OutputFields")[0];

                //output settings
                XmlElement outputOptsSection = (XmlElement)
                     xmlDoc_.GetElementsByTagName("OutputFieldOptions")[0];


                if (outputOptsSection != null)
                {
                    BusinessDominantInfoWanted = GetBoolFromXml(outputOptsSection,
                        "BusinessDominant", false);
                    MaxContactCount = GetIntFromXml(outputOptsSection,
                        "MaxContactCount", 5);
                    OutputContacts = GetBoolFromXml(outputOptsSection,
                        "OutputContacts", false);
                }

                if (outputFieldsSection != null)
                {
                    LoadOuputFieldsFromXML(outputFieldsSection);
                    InitOuputColumns(outputFieldsSection);
                    LoadOutputFieldsFromXml(outputFieldsSection, outputFields, OutputColumnNames.ToArray());
                    // With the list cleared, InitRegularOutputColumnsFields returns at once, so
                    // outputFields keeps what LoadOutputFieldsFromXml filled in.
                    OutputColumnNames.Clear();
                    InitRegularOutputColumnsFields();
                    if (OutputContacts)
                    {
                        InitContactsOutputs();
                    }
                }

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// OutputColumnNames must be non-null here because its array is passed as the field
            /// names to save.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                //output fields
                XmlElement outputFieldsSection = xmlDoc_.CreateElement("OutputFields");
                SaveOutputFieldsToXml(xmlDoc_, outputFieldsSection, outputFields, OutputColumnNames.ToArray());
                xmlSection_.AppendChild(outputFieldsSection);

                //output settings
                XmlElement outputOptsSection = xmlDoc_.CreateElement("OutputFieldOptions");
                BusinessCoderData.SetStringInXml(xmlDoc_, outputOptsSection,
                    "BusinessDominant", BusinessDominantInfoWanted.ToString());
                BusinessCoderData.SetStringInXml(xmlDoc_, outputOptsSection,
                    "MaxContactCount", MaxContactCount.ToString());
                BusinessCoderData.SetStringInXml(xmlDoc_, outputOptsSection,
                    "OutputContacts", OutputContacts.ToString());
                xmlSection_.AppendChild(outputOptsSection);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Takes the text before the first comma of each child as a column name, so a child
            /// reading MD_City followed by comma-separated values yields MD_City. Children with
            /// empty text are skipped, so the name list can be shorter than the placeholder array.
            /// </summary>
            private void InitOuputColumns(XmlElement section_)
            {
                List<string> cols = new List<string>();
                for (int i = 0; i < section_.ChildNodes.Count; i++)
                {
                    string[] arrData = section_.ChildNodes[i].InnerText.Split(',');
                    if (arrData.Length >= 0 && !string.IsNullOrEmpty(arrData[0]))
                    {
                        cols.Add(arrData[0]);
                    }
                }

                OutputColumnNames = cols;
            }

            /// <summary>
            /// Leaves outputFields untouched when the section is null or has no children; otherwise
            /// replaces it with one blank DT_NULL field per child for LoadOutputFieldsFromXml to
            /// fill.
            /// </summary>
            private void LoadOuputFieldsFromXML(XmlElement section_)
            {
                if (section_ == null || !section_.HasChildNodes)
                {
                    return;
                }
                outputFields = new OutputField[section_.ChildNodes.Count];
                for (int i = 0; i < section_.ChildNodes.Count; i++)
                {
                    outputFields[i] = new OutputField("", DataType.DT_NULL, 0);
                }
            }
            
            /// <summary>
            /// Options go under OutputFieldOptions and fields under OutputFields, the same section
            /// names LoadFromDSN and InitOutputColumnsFromDSN read.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SetStringInDSN(connection_, table_, setup_, "OutputFieldOptions",
                   "BusinessDominant", BusinessDominantInfoWanted.ToString());
                SetStringInDSN(connection_, table_, setup_, "OutputFieldOptions",
                  "MaxContactCount", MaxContactCount.ToString());
                SetStringInDSN(connection_, table_, setup_, "OutputFieldOptions",
                   "OutputContacts", OutputContacts.ToString());

                SaveOutputFieldsToDSN(connection_, table_, setup_, "OutputFields", outputFields, OutputColumnNames.ToArray());

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// InitOutputColumnsFromDSN rebuilds OutputColumnNames and outputFields; the list is
            /// then cleared, so InitRegularOutputColumnsFields returns at once and outputFields
            /// stays as the DSN built it.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                BusinessDominantInfoWanted = GetBoolFromDSN(connection_, table_, setup_,
                    "OutputFieldOptions", "BusinessDominant", false);
                MaxContactCount = GetIntFromDSN(connection_, table_, setup_,
                    "OutputFieldOptions", "MaxContactCount", 5);
                OutputContacts = GetBoolFromDSN(connection_, table_, setup_,
                    "OutputFieldOptions", "OutputContacts", false);

                InitOutputColumnsFromDSN(connection_, table_, setup_);
                OutputColumnNames.Clear();
                InitRegularOutputColumnsFields();
                if (OutputContacts)
                {
                    InitContactsOutputs();
                }
                return base.LoadFromDSN(connection_, table_, setup_);
            }


            /// <summary>
            /// Each stored value is a comma list whose first item is the column name and whose
            /// second is a DataType member name; MD_City,DT_WSTR gives a DT_WSTR field 35 wide from
            /// the catalog. A value with only a name adds to the name list but not to outputFields,
            /// and Enum.Parse throws ArgumentException on an unknown type name.
            /// </summary>
            private void InitOutputColumnsFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                var outCols = new List<string>();
                var outFields = new List<OutputField>();
                foreach (string col in FieldNamestoDescriptionDic.Keys)
                {
                    string data = GetStringFromDSN(connection_, table_, setup_, "OutputFields", "MD_" + col, string.Empty);

                    if (!string.IsNullOrEmpty(data))
                    {
                        var fields = data.Split(',');

                        if (fields.Length != 0)
                        {
                            outCols.Add(fields[0]);
                        }

                        if (fields.Length > 1)
                        {
                            var fld = new OutputField(fields[0], (DataType)Enum.Parse(typeof(DataType), fields[1]), GetFieldSize(fields[0], DEFAULT_SIZE));
                            outFields.Add(fld);
                        }
                    }
                }

                OutputColumnNames = outCols;
                outputFields = outFields.ToArray();
            }

            /// <summary>
            /// Searches every group for an exact, case-sensitive MDColumnName match and returns the
            /// first found width; MD_Latitude gives 12, while an unknown, null or empty name gives
            /// defaultSize.
            /// </summary>
            private int GetFieldSize(string columnName, int defaultSize)
            {
                if (string.IsNullOrEmpty(columnName))
                    return defaultSize;

                foreach (var subDictionary in GroupNamesToFieldsDict.Values)
                {
                    if (subDictionary.Any(outputData => outputData.MDColumnName == columnName))
                    {                      
                        var outputdata = subDictionary.First(outputData => outputData.MDColumnName == columnName);
                        return outputdata.ColumnSize;
                    }
                }
                return defaultSize;
            }

            /// <summary>
            /// Visits outputs in metadata order and uses the position as the first index of
            /// outputMappings. Every slot starts at -1; for outputs with a buffer, each column
            /// whose trimmed field name equals the column name, ignoring case, gets its buffer
            /// index from FindColumnByLineageID. The contacts output is mapped with
            /// contactOutputFields only while OutputContacts is set; otherwise it is mapped like
            /// the regular outputs.
            /// </summary>
            public bool PreExecute(BusinessCoderSettings settings,IDTSComponentMetaData100 componentMetaData_,IDTSBufferManager100 bufferManager_)
            {

                int outPin = 0;
                foreach (IDTSOutput100 output in  componentMetaData_.OutputCollection)
                {
                    if (OutputContacts && output.Name.Equals("Contacts Output"))
                    {
                        for (int i = 0; i < contactOutputFields.Length; i++)
                        {
                            outputMappings[outPin, i] = -1;
                        }
                        if (componentMetaData_.OutputCollection[outPin].Buffer != 0)
                        {
                            foreach (IDTSOutputColumn100 outputColumn in componentMetaData_.OutputCollection[outPin]. OutputColumnCollection)
                            {
                                for (int i = 0; i < contactOutputFields.Length; i++)
                                {
                                    if (string.Compare(contactOutputFields[i].FieldName.Trim(), outputColumn.Name, true) == 0)
                                    {
                                        outputMappings[outPin, i] = bufferManager_.
                                            FindColumnByLineageID(componentMetaData_.OutputCollection[outPin].Buffer, outputColumn.LineageID);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (outputFields != null)
                        {
                            for (int i = 0; i < outputFields.Length; i++)
                            {
                                outputMappings[outPin, i] = -1;
                            }
                            if (componentMetaData_.OutputCollection[outPin].Buffer != 0)
                            {
                                foreach (IDTSOutputColumn100 outputColumn in componentMetaData_.OutputCollection[outPin].OutputColumnCollection)
                                {
                                    for (int i = 0; i < outputFields.Length; i++)
                                    {
                                        if (string.Compare(outputFields[i].FieldName.Trim(), outputColumn.Name, true) == 0)
                                        {
                                            outputMappings[outPin, i] = bufferManager_.
                                                FindColumnByLineageID(componentMetaData_.OutputCollection[outPin].Buffer, outputColumn.LineageID);
                                            break;
                                        }
                                    }
                                }
                            }   
                        }
                    }
                    outPin++;                    
                }
                return true;
            }

            /// <summary>
            /// Writes one result record into the row the caller has just added: each field looks up
            /// its value by exact name in recordData, null values become empty, five named fields
            /// go through SetNumericInBuffer and the rest through SetStringInBuffer. With no
            /// regular fields it writes Record: and the number into buffer column 0, for example
            /// Record:17, and returns false.
            /// </summary>
            public bool ProcessOutput(int outputPin_, PipelineBuffer outBuffer_, BusinessCoderService.OutputRecord record_)
            {
                if (outputFields == null)
                {
                    string val = string.Format("Record:{0}", record_.RecordNumber);
                    outBuffer_.SetString(0, val);
                    return false;
                }
                for (int i = 0; i < outputFields.Length; i++)
                {
                    RecField recField =
                        record_.recordData.Find(item => item.Field == outputFields[i].FieldName);

                    // An entry whose Field is null counts as missing and leaves that column
                    // untouched.
                    if (recField.Field != null)
                    {
                        //missing data check
                        if (recField.Value == null)
                        {
                            recField.Value = string.Empty;
                        }

                        switch (outputFields[i].FieldName)
                        {
                            case "Latitude":
                            case "Longitude":
                            case "NorviraAddressKey":
                            case "NorviraAddressKeyBase":
                            case "NorviraEnterpriseKey":
                                {
                                    SetNumericInBuffer(outBuffer_, outputMappings[outputPin_, i], outputFields[i], recField.Value);
                                }
                                break;
                            default:
                                {
                                    SetStringInBuffer(outBuffer_, outputMappings[outputPin_, i], outputFields[i], recField.Value);
                                }
                                break;
                        }
                    }
                }
                return true;
            }
            /// <summary>
            /// Adds one row per contact to outBuffer_, which the writer passes as the buffer at
            /// contactPinNo, and fills each contact field by name; a record with three contacts
            /// adds three rows. Returns false only for null contactsData; with contacts off, a null
            /// buffer or zero contacts it writes nothing and returns true.
            /// </summary>
            public bool ProcessContactsOutput(int outputPin_, PipelineBuffer outBuffer_, BusinessCoderService.OutputRecord record_)
            {
                if (record_.contactsData == null)
                {
                    return false;
                }
                if (outBuffer_ != null && OutputContacts && record_.contactsData.Count > 0)
                {
                    foreach (var recField in record_.contactsData)
                    {
                        outBuffer_.AddRow();
                        for (int i = 0; i < contactOutputFields.Length; i++)
                        {
                            RecField contactField =
                                recField.Find(item => item.Field == contactOutputFields[i].FieldName);

                            if (contactField.Field != null)
                            {
                                //missing data check
                                if (contactField.Value == null)
                                {
                                    contactField.Value = string.Empty;
                                }

                                SetStringInBuffer(outBuffer_, outputMappings[outputPin_, i],
                                    contactOutputFields[i], contactField.Value);
                            }
                        }
                    }
                }
                return true;
            }
            public bool PostExecute(IDTSComponentMetaData100 componentMetaData)
            {
                return true;
            }

            /// <summary>
            /// Retypes only fields named Latitude or Longitude, compared ignoring case; other
            /// fields keep their type, and a null array returns at once.
            /// </summary>
            public void ChangeNumericFieldType(DataType dataType_)
            {
                if (outputFields == null)
                {
                    return;
                }

                for (int i = 0; i < outputFields.Length; i++)
                {
                    if (string.Compare(outputFields[i].FieldName, "Latitude", true) == 0 ||
                        string.Compare(outputFields[i].FieldName, "Longitude", true) == 0)
                    {
                        ChangeFieldType(outputFields[i], dataType_);
                    }
                }
            }

            /// <summary>
            /// Checks run only while InputFieldStatus is Selected; no output columns is checked
            /// before duplicates, and each rule returns at once with a single error. The retVal
            /// argument is reset to null first, so its incoming value does not reach the result.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, BusinessCoderSettings settings_, ErrorInfo[] retVal)
            {
                retVal = null;
                string fieldName = null;
                string fieldUsage = null;
                string objectName = null;

                if (Parent.InputFieldStatus >= eInputFieldStatus.Selected)
                {
                    // Rule #5: No Output Fields
                    if (Parent.OutputFieldStatus == eOutputFieldStatus.NoneSelected)
                    {
                        retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputError"), "tvOutputCol",
                        GetLocalizedString("vldInsufficientOutput"), "No Output Columns Selected"));

                        return retVal;
                    }

                    // Rule #6: Duplicate Output
                    if (Parent.OutputFieldStatus == eOutputFieldStatus.Dupfound)
                    {
                        // HasDuplicateField fills the field name, usage and control name for the
                        // message from PostOutPutList.
                        HasDuplicateField(PostOutPutList, ref fieldName, ref fieldUsage, ref objectName);
                        retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputError"), objectName,
                        string.Format(GetLocalizedString("vldOutputRule"), fieldName, fieldUsage, objectName),
                            GetLocalizedString("vldOutputRule1t")));
                        return retVal;
                    }
                }
                return retVal;
            }

            #endregion Private Methods
        }

        /// <summary>
        /// Immutable description of one catalog column; GetFieldSize reads it through MDColumnName
        /// and ColumnSize.
        /// </summary>
        public struct OutputData
        {
            #region Private Fields
            private string columnName;
            private string longName;
            private int size;
            private string mdColumnName;
            #endregion Private Fields

            #region Public properties
            public string OutputColName
            {
                get { return columnName; }
                private set { columnName = value; }
            }

            public string LongName
            {
                get { return longName; }
                private set { longName = value; }
            }

            public Int32 ColumnSize
            {
                get { return size; }
                private set { size = value; }
            }

            public String MDColumnName
            {
                get { return mdColumnName; }
                private set { mdColumnName = value; }
            }


            #endregion Public properties


            #region Constructors
            /// <summary>
            /// The backing fields are set to defaults before the property setters run, because a
            /// struct constructor must assign every field before it can call members on itself.
            /// </summary>
            public OutputData(string name_, string longName_, string mdColName_, int size_)
            {
                columnName = "";
                longName = "";
                mdColumnName = "";
                size = 0;

                OutputColName = name_;
                ColumnSize = size_;
                LongName = longName_;
                MDColumnName = mdColName_;

            }
            #endregion
        }
        #endregion Output Object


        #region Input Object

        /// <summary>
        /// Maps InputRecord property names (keys) to input column names (values), persists that
        /// map, and at run time turns the buffer's current row into an InputRecord by reflection.
        /// </summary>
        public class InputObject : MDSSISDataStore
        {
            #region Public Data Members

            public Dictionary<string, string> InputFields;
            /// <summary>
            /// Passed to HasDuplicateField when Validate reports a duplicate input.
            /// </summary>
            public Dictionary<string, string> SelectedInputFields;

            #endregion Public Data Members


            #region Private Data Members

            /// <summary>
            /// Property name to buffer column index, built by PreExecute and read by ProcessInput.
            /// </summary>
            private Dictionary<string, int> FieldPos;

            private BusinessCoderData parent;

            /// <summary>
            /// Public property names of InputRecord; the XML and DSN loaders read one entry per
            /// name, so only these keys can be restored.
            /// </summary>
            private List<string> InFieldNameList;

            /// <summary>
            /// Reset by PreExecute and incremented per row; its value becomes the record number,
            /// which PassThrough uses to index the stored row of the same input row.
            /// </summary>
            private int RecordCount;

            #endregion Private Data Members


            #region Constructors

            public InputObject(BusinessCoderData parent_)
            {
                parent = parent_;
                InitializeLocalizedResources(typeof(TalriRex.Resources.BusinessCoderLoc));
                InputFields = new Dictionary<string, string>();
                SelectedInputFields = new Dictionary<string, string>();
                InitInputFieldNameList();
            }

            #endregion Constructors


            #region Object Methods

            private void InitInputFieldNameList()
            {
                // populate InFieldNameList with BusinessCoderService.InputRecord parameter list
                BusinessCoderService.InputRecord rec = new BusinessCoderService.InputRecord();
                PropertyInfo[] pi = rec.GetType().GetProperties();
                InFieldNameList = new List<string>();
                foreach (PropertyInfo p in pi)
                {
                    InFieldNameList.Add(p.Name);
                }
            }

            /// <summary>
            /// Reverse lookup by column name, ignoring case; usage_ receives the key the column
            /// feeds, so a column mapped to key K returns K, and no match gives false with an empty
            /// usage_.
            /// </summary>
            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (var kvp in InputFields)
                    {
                        if (string.Compare(kvp.Value, field_, true) == 0)
                        {
                            usage_ = kvp.Key;
                            return true;

                        }
                    }
                }
                usage_ = "";
                return false;
            }

            /// <summary>
            /// With no mappings it returns true without calling the base, so the base save step is
            /// skipped too.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (InputFields.Count == 0)
                {
                    return true;
                }

                SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields);

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Only fills an empty map, so a map already loaded is kept. The first InputType
            /// property on each input column whose value is not True names one key, or several
            /// comma-separated keys that all map to that column: value A,B on column X adds A to X
            /// and B to X. A key repeated across columns makes Dictionary.Add throw
            /// ArgumentException, and the ContactRecordID key also sets the output's
            /// Input_RecordIdSize to the column length.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                // search input columns for the InputType custom property
                // load properties
                if (InputFields.Count == 0)
                {
                    foreach (IDTSInputColumn100 col in componentMetaData_.InputCollection[0].InputColumnCollection)
                    {
                        foreach (IDTSCustomProperty100 prop in col.CustomPropertyCollection)
                        {
                            if (prop.Name.Equals("InputType") &&
                                !(prop.Value.ToString().Equals("True")))
                            {
                                string dictKey = prop.Value.ToString();
                                if (dictKey.Contains(","))
                                {
                                    string[] keyArray = dictKey.Split(',');
                                    foreach (string key in keyArray)
                                    {
                                        InputFields.Add(key, col.Name);
                                        if (key.Equals("ContactRecordID"))
                                        {
                                           parent.output.Input_RecordIdSize = col.Length;
                                        }
                                    }
                                }
                                else
                                {
                                    InputFields.Add(dictKey, col.Name);
                                    if (dictKey.Equals("ContactRecordID"))
                                    {
                                        parent.output.Input_RecordIdSize = col.Length;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement inputSection = xmlDoc_.CreateElement("InputFields");
                if (InputFields.Count > 0)
                {
                    foreach (var kvp in InputFields)
                    {
                        SetStringInXml(xmlDoc_, inputSection, kvp.Key, kvp.Value);
                    }
                }
                xmlSection_.AppendChild(inputSection);
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Clears the map and adds one entry per InputRecord property whose element holds a
            /// non-empty column name; the InputFields section is found by tag name across the whole
            /// document.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement inputSection = (XmlElement)
                    xmlDoc_.GetElementsByTagName("InputFields")[0];
                InputFields.Clear();
                foreach (string field in InFieldNameList)
                {
                    string mapField = GetStringFromXml(inputSection, field, "");
                    if(mapField != "")
                    {
                        InputFields.Add(field, mapField);
                    }
                }
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Same rule as LoadFromXml, reading each InputRecord property name from the
            /// InputFields section of the DSN setup.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {

                InputFields.Clear();
                foreach (string field in InFieldNameList)
                {
                    string mapField = GetStringFromDSN(connection_, table_, setup_, "InputFields", field, "");
                    if (mapField != "")
                    {
                        InputFields.Add(field, mapField);
                    }
                }
                
                return base.LoadFromDSN(connection_, table_, setup_);
            }


            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (var kvp in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "InputFields", kvp.Key, kvp.Value);
                    }
                }
                
                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Returns false when nothing is mapped, which stops the outer PreExecute chain.
            /// Matching against input columns is exact and case-sensitive; a key whose column is
            /// absent gets no FieldPos entry and is never read.
            /// </summary>
            public bool PreExecute(BusinessCoderSettings settings,IDTSComponentMetaData100 componentMetadata_, IDTSBufferManager100 bufferManager_)
            {
                // map input fields
                IDTSInput100 input = componentMetadata_.InputCollection[0];
                if (InputFields.Count == 0)
                {
                    return false;
                }

                FieldPos = new Dictionary<string, int>();
                foreach (var kvp in InputFields)
                {
                    foreach (IDTSInputColumn100 col in input.InputColumnCollection)
                    {
                        if (kvp.Value.Equals(col.Name))
                        {
                            FieldPos.Add(kvp.Key, bufferManager_.FindColumnByLineageID(input.Buffer, col.LineageID));
                            break;
                        }
                    }
                }

                RecordCount = 0;

                return true;
            }

            /// <summary>
            /// Reads the buffer's current row into a new InputRecord numbered by RecordCount. A
            /// null or empty string leaves the property at its default; other text is converted
            /// with Convert.ChangeType, so 42 fills an int property with 42, and text that does not
            /// convert throws FormatException to the caller. Keys must be InputRecord property
            /// names, since GetProperty returns null for any other name.
            /// </summary>
            public bool ProcessInput(int inputID_, PipelineBuffer buffer_, ref BusinessCoderService.InputRecord inputRecord_)
            {
                inputRecord_ = new BusinessCoderService.InputRecord();
                inputRecord_.RecordNumber = RecordCount++;
                foreach (var inputKvp in InputFields)
                {
                    foreach (var fieldPosKvp in FieldPos)
                    {
                        if (fieldPosKvp.Key.Equals(inputKvp.Key))
                        {
                            string input = GetStringFromBuffer(buffer_, fieldPosKvp.Value);
                            if (string.IsNullOrEmpty(input))
                            {
                                break;
                            }
                            var propInfo = inputRecord_.GetType().GetProperty(inputKvp.Key);
                            propInfo.SetValue(inputRecord_, Convert.ChangeType(input, propInfo.PropertyType), null);
                            break;
                        }
                    }
                }
                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData)
            {
                return true;
            }

            /// <summary>
            /// InitState reports nothing, NoneSelected and Dupfound each return one error, and
            /// Selected checks that every mapped column is DT_STR, DT_WSTR, DT_TEXT or DT_NTEXT,
            /// adding one error per column of another type.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, BusinessCoderSettings settings_)
            {
                ErrorInfo[] retVal = null;
                string fieldName = null;
                string fieldUsage = null;
                string objectName = null;


                switch (parent.InputFieldStatus)
                {
                    case eInputFieldStatus.InitState:
                        {
                            // rule:(startup)
                            // error:no error checking happens at startup
                            return retVal;
                        }
                    case eInputFieldStatus.NoneSelected:
                        {
                            // rule 2: No Input
                            // error: no input fields selected (red group box)
                            retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputError"),
                            "cbAddressLine1", GetLocalizedString("vldInsufficientInput"), "No Input Columns Specified"));
                            return retVal;
                        }
                    case eInputFieldStatus.Dupfound:
                        {
                            // rule: 3) duplicate input selected

                            HasDuplicateField(SelectedInputFields, ref fieldName, ref fieldUsage, ref objectName);
                            retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputError"),
                            objectName, string.Format(GetLocalizedString("vldInputRule"), fieldName,
                                fieldUsage, objectName),
                              GetLocalizedString("vldInputRule1t")));
                            return retVal;
                        }
                    default:
                        {
                            // rule:4) requirements met: valid state!
                            // verify fields are string types
                            // check metadata type
                            DataType fieldType;
                            foreach (var kvp in InputFields)
                            {
                                // FieldDataType is given the key, the InputRecord property name,
                                // together with the input columns of the first input.
                                if (FieldDataType(kvp.Key, metaData_.InputCollection[0].InputColumnCollection, out fieldType))
                                {
                                    if (fieldType != DataType.DT_STR && fieldType != DataType.DT_WSTR &&
                                        fieldType != DataType.DT_TEXT && fieldType != DataType.DT_NTEXT)
                                    {
                                        retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, kvp.Key,
                                        GetLocalizedString("vldInputError"),
                                        string.Format(GetLocalizedString("vldInputError1"), kvp.Key, fieldType.ToString()),
                                        GetLocalizedString("vldInputError11t")));
                                    }
                                }
                            }
                        }
                        break;
                }
                return retVal;
            }

            #endregion
        }

        #endregion Input Object


        #region Pass Through

        /// <summary>
        /// Copies chosen input columns unchanged to every non-contacts output: during execution it
        /// stores each input row in Buffer, and the writer thread copies the row whose index equals
        /// the record's number into the current output row.
        /// </summary>
        public class PassThrough : MDSSISDataStore
        {
            #region Public Data Members

            public InputField[] passThroughFields;

            #endregion Public Data Members


            #region Private Data Members

            private BusinessCoderData parent;

            /// <summary>
            /// Grows by one PassThroughRow per ProcessInput call; index n holds the row of record
            /// number n, because both Buffer and the input record counter start over in PreExecute
            /// and advance together.
            /// </summary>
            private System.Collections.ArrayList Buffer;

            /// <summary>
            /// Buffer column per [output index, pass-through field]; entries below 0 are skipped in
            /// ProcessOutput.
            /// </summary>
            private int[,] outputMappings;

            #endregion Private Data Members


            #region Constructors

            public PassThrough(BusinessCoderData parent_)
            {
                parent = parent_;
                InitializeLocalizedResources(typeof(TalriRex.Resources.BusinessCoderLoc));
            }

            #endregion Constructors


            /// <summary>
            /// Snapshot of one input row: one PassThroughColumn per pass-through field, read from
            /// that field's buffer position.
            /// </summary>
            private class PassThroughRow
            {
                #region Public Data Members

                public PassThroughColumn[] Columns;

                #endregion Public Data Members

                public PassThroughRow(PipelineBuffer buffer_, InputField[] inputFields_)
                {
                    Columns = new PassThroughColumn[inputFields_.Length];
                    for (int i = 0; i < inputFields_.Length; i++)
                    {
                        Columns[i] = new PassThroughColumn(buffer_, inputFields_[i].Position);
                    }
                }
            }


            #region Object Methods

            public void ClearPassThroughFields()
            {
                passThroughFields = null;
            }

            /// <summary>
            /// Copies into an array one longer, so two fields become three with the new one last; a
            /// name already present is added again.
            /// </summary>
            public void AddPassThroughField(string fieldName_)
            {
                int count = (passThroughFields == null) ? 0 : passThroughFields.Length;
                InputField[] tmp = new InputField[count + 1];
                if (count > 0)
                {
                    Array.Copy(passThroughFields, tmp, count);
                }
                tmp[count] = new InputField(fieldName_);
                passThroughFields = tmp;
            }

            /// <summary>
            /// Case-insensitive; a null array means no pass-through fields.
            /// </summary>
            public bool IsPassThroughField(string fieldName_)
            {
                if (passThroughFields == null)
                {
                    return false;
                }
                for (int i = 0; i < passThroughFields.Length; i++)
                {
                    if (string.Compare(passThroughFields[i].FieldName, fieldName_, true) == 0)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// usage_ echoes the queried name as given, not the stored spelling.
            /// </summary>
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

            /// <summary>
            /// For each field, marks the matching virtual input column read-write and tags the
            /// resulting input column PassThrough, then adds a same-named output column to every
            /// non-contacts output with the input column's type, length, precision, scale and code
            /// page. inputColumns is captured before SetUsageType runs, so a column that call newly
            /// selects is not in it, and its type then comes from the virtual column.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designComponent_, PropertyField[] propertyFields_)
            {
                if (passThroughFields != null)
                {
                    IDTSInput100 input = componentMetaData_.InputCollection[0];
                    IDTSVirtualInput100 vInput = input.GetVirtualInput();

                    List<InputField> fields = new List<InputField>();
                    fields = new List<InputField>(passThroughFields);
                    
                    List<IDTSVirtualInputColumn100> virtualColumns = new List<IDTSVirtualInputColumn100>();
                    foreach (IDTSVirtualInputColumn100 virtualColumn in vInput.VirtualInputColumnCollection)
                    {
                        virtualColumns.Add(virtualColumn);
                    }

                    List<IDTSInputColumn100> inputColumns = new List<IDTSInputColumn100>();
                    foreach (IDTSInputColumn100 inputColumn in input.InputColumnCollection)
                    {
                        inputColumns.Add(inputColumn);
                    }

                    foreach (var passThru in fields)
                    {                      
                        IDTSVirtualInputColumn100 virtualColumn = virtualColumns.Find(delegate(IDTSVirtualInputColumn100 col)
                        { return (passThru.FieldName.Equals(col.Name)); });
                        if (virtualColumn != null)
                        {
                            designComponent_.SetUsageType(input.ID, vInput, virtualColumn.LineageID, DTSUsageType.UT_READWRITE);
                            SetCustomProperty(input.InputColumnCollection.GetInputColumnByName("",passThru.FieldName).CustomPropertyCollection,
                                "PassThrough", "True");
                        }

                        foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                        {
                            if (!output.Name.Equals("Contacts Output"))
                            {
                                IDTSOutputColumn100 outCol = output.OutputColumnCollection.New();
                                outCol.Name = passThru.FieldName;

                                IDTSInputColumn100 inCol = inputColumns.Find(delegate(IDTSInputColumn100 col)
                                { return (outCol.Name.Equals(col.Name)); });

                                if (inCol != null)
                                {
                                    outCol.SetDataTypeProperties(inCol.DataType, inCol.Length, inCol.Precision,
                                        inCol.Scale, inCol.CodePage);
                                }
                                else
                                {
                                    outCol.SetDataTypeProperties(virtualColumn.DataType, virtualColumn.Length, virtualColumn.Precision,
                                        virtualColumn.Scale, virtualColumn.CodePage);
                                }
                                SetCustomProperty(outCol.CustomPropertyCollection, "PassThrough", "True");
                            }
                        }
                    }
                }

                return base.SaveToMetaData(componentMetaData_, designComponent_, propertyFields_);
            }

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                LoadPassThroughFieldsFromMetaData(componentMetaData_, propertyFields_, ref passThroughFields);
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Keeps the current fields when the document has no PassThrough element; otherwise
            /// replaces them with the loaded list.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement passSection = (XmlElement)
                    xmlDoc_.GetElementsByTagName("PassThrough")[0];
                if (passSection != null)
                {
                    passThroughFields = null;
                    LoadPassThroughFieldsFromXml(passSection, "Field", ref passThroughFields);
                }
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement passSection = xmlDoc_.CreateElement("PassThrough");
                if (passThroughFields != null)
                {
                    SavePassThroughFieldsToXml(xmlDoc_, passSection, "Field", passThroughFields);
                }
                xmlSection_.AppendChild(passSection);
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Always clears the fields before loading, unlike the XML path.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                passThroughFields = null;
                LoadPassThroughFieldsFromDSN(connection_, table_, setup_, "PassThrough", "Field", ref passThroughFields);
                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (passThroughFields != null)
                {
                    SavePassThroughFieldsToDSN(connection_, table_, setup_, "PassThrough", "Field", passThroughFields);
                }
                return base.SaveToDSN(connection_, table_, setup_);
            }

            public bool PreExecute(BusinessCoderSettings settings_,IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, int nThreads_)
            {
                // A new list per run makes row 0 line up with record number 0, since
                // InputObject.PreExecute resets its counter in the same outer PreExecute call.
                Buffer = new System.Collections.ArrayList();
                // LoadFromMetaData runs first and leaves passThroughFields an empty array when no
                // pass-through field is saved.
                outputMappings = new int[5, passThroughFields.Length];
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref passThroughFields);
                MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, passThroughFields, ref outputMappings);
                return true;
            }

            public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
            {
                Buffer.Add(new PassThroughRow(inBuffer_, passThroughFields));
                return true;
            }

            /// <summary>
            /// row_ is the record number, which indexes Buffer in the order ProcessInput stored
            /// rows.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, int row_)
            {
                for (int i = 0; i < passThroughFields.Length; i++)
                {
                    if (outputMappings[outPin_, i] >= 0)
                    {
                        PassThroughColumn col = ((PassThroughRow)Buffer[row_]).Columns[i];
                        PassThroughField(col, outBuffer_, outputMappings[outPin_, i]);
                    }
                }
                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData)
            {
                return true;
            }
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, BusinessCoderSettings settings_)
            {
                // Only the base checks apply to pass-through fields.
                return base.Validate(metaData_);
            }

            #endregion
        }
        #endregion Pass Through



        #region Options

        /// <summary>
        /// Holds the general and lat/long output data type settings and persists them to metadata,
        /// XML and DSN. OutputObject reads the outer class's OutputDataType, not the one here.
        /// </summary>
        public class Options : MDSSISDataStore
        {
            #region Public Data Members

            public DataType OutputDataType = DataType.DT_WSTR;
            public DataType OutputLatLongDataType = DataType.DT_WSTR;

            #endregion Public Data Members


            #region Private Data Members

            private BusinessCoderData Parent;

            public Options(BusinessCoderData parent_)
            {
                InitializeLocalizedResources(typeof(TalriRex.Resources.BusinessCoderLoc));
                Parent = parent_;
            }

            #endregion Private Data Members


            #region Object Methods

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_,
                PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                OutputDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties,
                    "OutputDataType",
                    typeof(DataType),
                    (int)OutputDataType);

                // When the property is missing the lat/long type falls back to the OutputDataType
                // just loaded, while the XML and DSN paths fall back to the current lat/long
                // value.
                OutputLatLongDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties,
                    "OutputLatLongDataType",
                    typeof(DataType),
                    (int)OutputDataType);

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,
                IDTSDesigntimeComponent100 designtimeComponent_,
                PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                SetCustomProperty(properties,
                    "OutputDataType",
                    OutputDataType.ToString());
                SetCustomProperty(properties,
                    "OutputLatLongDataType",
                    OutputLatLongDataType.ToString());

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_,
                XmlElement xmlSection_)
            {
                XmlElement optSection = (XmlElement)xmlDoc_.GetElementsByTagName("Options")[0];
                OutputDataType = (DataType)GetEnumerationFromXml(optSection,
                    "OutputDataType",
                    typeof(DataType),
                    (int)OutputDataType);
                OutputLatLongDataType = (DataType)GetEnumerationFromXml(optSection,
                    "OutputLatLongDataType",
                    typeof(DataType),
                    (int)OutputLatLongDataType);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_,
                XmlElement xmlSection_)
            {
                XmlElement optSection = xmlDoc_.CreateElement("Options");

                SetStringInXml(xmlDoc_, optSection,
                    "OutputDataType",
                    OutputDataType.ToString());
                SetStringInXml(xmlDoc_, optSection,
                    "OutputLatLongDataType",
                    OutputLatLongDataType.ToString());

                xmlSection_.AppendChild(optSection);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_,
                string table_, string setup_)
            {
                OutputDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options",
                    "OutputDataType",
                    typeof(DataType),
                    (int)OutputDataType);

                OutputLatLongDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options",
                    "OutputLatLongDataType",
                    typeof(DataType),
                    (int)OutputLatLongDataType);

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_,
                string table_, string setup_)
            {
                SetStringInDSN(connection_, table_, setup_, "Options",
                    "OutputDataType",
                    OutputDataType.ToString());
                SetStringInDSN(connection_, table_, setup_, "Options",
                    "OutputLatLongDataType",
                    OutputLatLongDataType.ToString());

                return base.SaveToDSN(connection_, table_, setup_);
            }

            #endregion
        }

        #endregion Options


        #region Filtering

        /// <summary>
        /// Holds up to four filter expressions, one per routing pin, and the single result-code
        /// output column. FilterOutput picks the first pin whose filter passes, and ProcessOutput
        /// writes the sorted result codes to that column.
        /// </summary>
        public class Filtering : MDSSISDataStore
        {
            #region Public Enums

            public enum eOutputFields
            {
                ResultCode,
            }

            public enum eFilterTypes
            {
                NoFilter,
                PreBuiltFilter,
                CustomFilter,
            }

            #endregion Public Enums

            #region Public Data Members

            /// <summary>
            /// One-element array for the result-code column, or null after a metadata load that
            /// found none; the constructor's default has no name, DT_WSTR and width 100.
            /// </summary>
            public MDSSISDataStore.OutputField[] outputFields = new OutputField[1];
            public string resultOutColumnName = "";

            /// <summary>
            /// Index i belongs to pin i; metadata, XML and DSN names use i + 1, so index 0 is
            /// stored as FilterType1, PreBuiltFilter1 and CustomFilter1.
            /// </summary>
            public eFilterTypes[] filterTypes = new eFilterTypes[4];
            public string[] preBuiltFilters = new string[4];
            public string[] customFilters = new string[4];

            #endregion Public Data Members

            #region Private Data Members

            private BusinessCoderData parent;

            /// <summary>
            /// One result-code column per output, for up to five outputs.
            /// </summary>
            private int[,] outputMappings = new int[5, 1];

            private BusinessCoderSettings settings = new BusinessCoderSettings();
            /// <summary>
            /// Built by PreExecute; a null entry means the pin has no filter and accepts every
            /// record that reaches it.
            /// </summary>
            private MDBinaryEvaluator[] evaluators = new MDBinaryEvaluator[4];

            #endregion Private Data Members

            #region Constructor

            public Filtering(BusinessCoderData parent_)
            {
                InitializeLocalizedResources(typeof(TalriRex.Resources.BusinessCoderLoc));

                parent = parent_;

                outputFields[0] = new OutputField(DataType.DT_WSTR, 100);

                for (int i = 0; i < filterTypes.Length; i++)
                {
                    filterTypes[i] = eFilterTypes.NoFilter;
                }

                for (int i = 0; i < preBuiltFilters.Length; i++)
                {
                    preBuiltFilters[i] = "";
                }

                for (int i = 0; i < customFilters.Length; i++)
                {
                    customFilters[i] = "";
                }

            }

            #endregion Constructor

            #region Public Filtering

            public bool IsOutputField(string field_, out string usage_)
            {
                usage_ = "";

                if(outputFields == null)
                {
                    return false;
                }

                // Compares only the single result-code field, ignoring case; usage_ echoes the
                // queried name.
                if (string.Compare(outputFields[0].FieldName, field_, true) == 0)
                {
                    usage_ = field_;
                    return true;
                }
                return false;
            }

            public void ChangeNumericFieldType(DataType dataType_)
            {
                ChangeFieldTypes(outputFields, dataType_);
            }

            /// <summary>
            /// Replaces the field with a named DT_WSTR field of width 100, whatever type or width
            /// it had.
            /// </summary>
            public void SetOutputResultCodeField(string fldname)
            {
                outputFields = new OutputField[1];
                outputFields[0] = new OutputField(fldname, DataType.DT_WSTR, 100); 
            }

            #endregion Public Filtering


            #region Filtering Methods

            /// <summary>
            /// Writes three properties per pin; empty strings are not written, so on load those
            /// properties are missing and the current values are kept.
            /// </summary>
            public bool SaveFiltersToMetaData(IDTSComponentMetaData100 componentMetaData_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                for(int i = 0 ; i < 4 ; i++)
                {
                    SaveFilters(properties, string.Format("FilterType{0}", i + 1), filterTypes[i].ToString());
                    SaveFilters(properties, string.Format("PreBuiltFilter{0}", i + 1), preBuiltFilters[i].ToString());
                    SaveFilters(properties, string.Format("CustomFilter{0}", i + 1), customFilters[i].ToString());
                }
                return true;
            }
            #endregion Filtering Methods

            #region Object Methods

            /// <summary>
            /// Adds the result-code column to every non-contacts output and tags it with OutputType
            /// equal to its own name; LoadFromMetaData tells it apart from regular columns, tagged
            /// True, by that equality.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, MDSSISDataStore.PropertyField[] propertyFields_)
            {
                if (outputFields != null)
                {             

                    foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
                    {
                        if (!output.Name.Equals("Contacts Output"))
                        {
                            IDTSOutputColumn100 outputColumn = output.OutputColumnCollection.New();
                            outputColumn.Name = outputFields[0].FieldName;
                            outputColumn.SetDataTypeProperties(outputFields[0].DataType,
                                outputFields[0].Size, outputColumn.Precision, outputColumn.Scale, 0);
                            BusinessCoderData.SetCustomProperty(outputColumn.CustomPropertyCollection, "OutputType", outputColumn.Name);
                        }
                    }
                }
                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// The property is cleared before writing, so an empty value leaves no property behind.
            /// </summary>
            private void SaveFilters(IDTSCustomPropertyCollection100 properties, string field, string value)
            {
                ClearCustomPropertiesByIndex(properties, field);

                if (!string.IsNullOrEmpty(value))
                {
                    BusinessCoderData.SetCustomProperty(properties, field, value);
                }
            }

            /// <summary>
            /// Takes the first column of output 0 whose OutputType value equals its own name as the
            /// result-code field; with none, outputFields stays null. Each filter setting keeps its
            /// current value when its property is missing.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, MDSSISDataStore.PropertyField[] propertyFields_)
            {

                outputFields = null;
                foreach (IDTSOutputColumn100 outCol in componentMetaData_.OutputCollection[0].OutputColumnCollection)
                {
                    foreach (IDTSCustomProperty100 customProperty in outCol.CustomPropertyCollection)
                    {
                        if (customProperty.Name.Equals("OutputType") &&
                            (customProperty.Value.ToString().Equals(outCol.Name)))
                        {
                            outputFields = new OutputField[1];
                            outputFields[0] = new OutputField(outCol.Name, outCol.DataType, outCol.Length);
                            break;
                        }
                    }
                    if (outputFields != null)
                    {
                        break;
                    }
                }


                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                for (int i = 0; i < 4; i++)
                {
                    filterTypes[i] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(properties,
                       string.Format("FilterType{0}", i + 1), typeof(eFilterTypes),
                       (int)filterTypes[i]);

                    preBuiltFilters[i] = GetStringPropertyFromMetaData(properties,
                      string.Format("PreBuiltFilter{0}", i + 1),
                      preBuiltFilters[i]);

                    customFilters[i] = GetStringPropertyFromMetaData(properties,
                      string.Format("CustomFilter{0}", i + 1),
                      customFilters[i]);
                }

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement filterSection = (XmlElement)
               xmlDoc_.GetElementsByTagName("Filtering")[0];

                // Metadata without a result-code column leaves no field to load into.
                if (outputFields == null)
                    outputFields = new OutputField[] { new OutputField(DataType.DT_WSTR, 100) };
                // The field names passed are the eOutputFields names, so the single field is
                // stored and read under ResultCode.
                LoadOutputFieldsFromXml(filterSection, outputFields, Enum.GetNames(typeof(eOutputFields)));
                for (int i = 0; i < filterTypes.Length; i++)
                {
                    filterTypes[i] = (eFilterTypes)GetEnumerationFromXml(filterSection,
                        string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)filterTypes[i]);
                }
                for (int i = 0; i < preBuiltFilters.Length; i++)
                {
                    preBuiltFilters[i] = GetStringFromXml(filterSection,
                      string.Format("PreBuiltFilter{0}", i + 1),
                      preBuiltFilters[i]);
                }
                for (int i = 0; i < customFilters.Length; i++)
                {
                    customFilters[i] = GetStringFromXml(filterSection,
                      string.Format("CustomFilter{0}", i + 1),
                      customFilters[i]);
                }

                return base.LoadFromXml(xmlDoc_, xmlSection_); 
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement filterSection = xmlDoc_.CreateElement("Filtering");
                if (outputFields != null)
                {
                    SaveOutputFieldsToXml(xmlDoc_, filterSection, outputFields, Enum.GetNames(typeof(eOutputFields)));
                }
                for (int i = 0; i < filterTypes.Length; i++)
                {
                    SetStringInXml(xmlDoc_, filterSection, string.Format("FilterType{0}", i + 1), filterTypes[i].ToString());
                }
                for (int i = 0; i < preBuiltFilters.Length; i++)
                {
                    SetStringInXml(xmlDoc_, filterSection, string.Format("PreBuiltFilter{0}", i + 1), preBuiltFilters[i]);
                }
                for (int i = 0; i < customFilters.Length; i++)
                {
                    SetStringInXml(xmlDoc_, filterSection, string.Format("CustomFilter{0}", i + 1), customFilters[i]);
                }

                xmlSection_.AppendChild(filterSection);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Reads the result-code field and the twelve filter settings from the Filtering
            /// section; each setting keeps its current value when absent.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                LoadOutputFieldsFromDSN(connection_, table_, setup_, "Filtering", outputFields, Enum.GetNames(typeof(eOutputFields)));
                for (int i = 0; i < filterTypes.Length; i++)
                {
                    filterTypes[i] = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Filtering",
                        string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)filterTypes[i]);
                }
                for (int i = 0; i < preBuiltFilters.Length; i++)
                {
                    preBuiltFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering",
                      string.Format("PreBuiltFilter{0}", i + 1),
                      preBuiltFilters[i]);
                }
                for (int i = 0; i < customFilters.Length; i++)
                {
                    customFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering",
                      string.Format("CustomFilter{0}", i + 1),
                      customFilters[i]);
                }

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (outputFields != null)
                {
                    SaveOutputFieldsToDSN(connection_, table_, setup_, "Filtering", outputFields, Enum.GetNames(typeof(eOutputFields)));
                }
                for (int i = 0; i < filterTypes.Length; i++)
                {
                    SetStringInDSN(connection_, table_, setup_, "Filtering",
                        string.Format("FilterType{0}", i + 1), filterTypes[i].ToString());
                }
                for (int i = 0; i < preBuiltFilters.Length; i++)
                {
                    SetStringInDSN(connection_, table_, setup_, "Filtering",
                         string.Format("PreBuiltFilter{0}", i + 1), preBuiltFilters[i]);
                }
                for (int i = 0; i < customFilters.Length; i++)
                {
                    SetStringInDSN(connection_, table_, setup_, "Filtering",
                        string.Format("CustomFilter{0}", i + 1), customFilters[i]);
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Maps the result-code column, keeps settings_ for FilterOutput, and builds an
            /// evaluator for every pin set to PreBuiltFilter or CustomFilter; both kinds take their
            /// expression from customFilters[i]. Evaluators are rebuilt on every call.
            /// </summary>
            public bool PreExecute(BusinessCoderSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                if (outputFields != null)
                {
                    MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, outputFields, ref outputMappings);
                }
                settings = settings_;

                for (int i = 0; i < evaluators.Length; i++)
                {
                    evaluators[i] = null;
                    if (filterTypes[i] == eFilterTypes.PreBuiltFilter ||
                        filterTypes[i] == eFilterTypes.CustomFilter)
                    {
                        evaluators[i] = new MDBinaryEvaluator(customFilters[i], settings.ResultCodes);
                        evaluators[i].InitializeLocalizedResources(typeof(TalriRex.Resources.QuadeVikLoc));
                    }
                }
                
                return true;
            }

            // Checks if there is a match in the resultCodes.
            public int FilterOutput(string resultCode_)
            {
                // First sets each result code flag to whether resultCode_ contains its code as a
                // substring, then returns the first pin whose evaluator is null or true; with
                // filters Custom, NoFilter, NoFilter, NoFilter and the first false, it returns 1.
                // An evaluator that throws is passed over, and 0 is returned when none matches.
                // The flags live in the shared settings object, so calls must not overlap; here
                // only the writer thread makes them.
                for (int i = 0; i < settings.ResultCodes.Length; i++)
                {
                    settings.ResultCodes[i].Value = resultCode_.Contains(settings.ResultCodes[i].Code);
                }

                for (int i = 0; i < evaluators.Length; i++)
                {
                    try
                    {
                        if (evaluators[i] == null || evaluators[i].Evaluate(settings.ResultCodes))
                        {
                            return i;
                        }
                    }
                    catch { }
                }

                return 0;
            }

            /// <summary>
            /// Sorts the comma-separated codes before writing, so B2,A1 becomes A1,B2; List.Sort
            /// compares strings with the current culture's ordering.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, string resultCode)
            {
                if (outputFields != null)
                {
                    List<string> data = new List<string>(resultCode.Split(','));
                    data.Sort();
                    resultCode = string.Join(",", data.ToArray());
                    SetStringInBuffer(outBuffer_, outputMappings[outPin_, 0], outputFields[0], resultCode);
                }
                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData)
            {
                return true;
            }

            /// <summary>
            /// Checks run once input leaves InitState: a result-code name clash returns one error
            /// at once; otherwise every filter expression is test-evaluated, a warning follows when
            /// no pin uses NoFilter, and an error follows for each filter placed after a NoFilter
            /// pin.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, BusinessCoderSettings settings_)
            {
                ErrorInfo[] retVal = null;

                if (parent.InputFieldStatus > eInputFieldStatus.InitState)
                {
                    // Rule_BC8: The output field name perfectly matches the output results code field and send Error
                    if (parent.OutputFieldStatus == eOutputFieldStatus.ResultCodeDupfound)
                    {
                        retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, "Output Filter", "edResultsCode",
                            "Duplicate name used for Result Code and as Pass-Through output",
                            "Duplicate Output name found for Result Code"));

                        return retVal;
                    }

                    // Each expression is built and evaluated once against settings_.ResultCodes;
                    // any exception becomes an Invalid Expression error on that pin.
                    for (int i = 0; i < filterTypes.Length; i++)
                    {
                        try
                        {
                            if (filterTypes[i] == eFilterTypes.PreBuiltFilter ||
                                filterTypes[i] == eFilterTypes.CustomFilter)
                            {

                                MDBinaryEvaluator eval = new MDBinaryEvaluator(customFilters[i], settings_.ResultCodes);
                                eval.Evaluate(settings_.ResultCodes);
                               
                            }
                        }
                        catch (Exception e)
                        {
                            retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, "Output Filter", string.Format("edOFCustom{0}", i + 1),
                                string.Format("Expression \"{0}\" has an error: {1}", customFilters[i], e.Message),
                                "Invalid Expression"));
                        }
                    }

                    // Without any NoFilter pin, a record that passes no filter still goes to pin 0
                    // by FilterOutput's fallback; the warning is raised in that case.
                    bool foundNoFilter = false;
                    for (int i = 0; i < filterTypes.Length; i++)
                    {
                        foundNoFilter = foundNoFilter || (filterTypes[i] == eFilterTypes.NoFilter);
                    }
                    if (!foundNoFilter)
                    {
                        retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Warning, "Output Filter", "cbOFPreBuilt1",
                            "You haven't specified '(No Filter)' for any of your output pins. Records that do not satisfy any of the specified filters will not be output (this may be your intention).",
                            "Invalid Filter Placement"));
                    }

                    // One error per later filtered pin, so NoFilter, Custom, Custom, NoFilter
                    // gives two errors for pin 1 and none for pins 3 and 4.
                    for (int i = 0; i < filterTypes.Length; i++)
                    {
                        if (filterTypes[i] == eFilterTypes.NoFilter)
                        {
                            for (int j = i + 1; j < filterTypes.Length; j++)
                            {
                                if (filterTypes[j] != eFilterTypes.NoFilter)
                                {
                                    retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, "Output Filter", string.Format("cbOFPreBuilt{0}", i + 1),
                                        string.Format("You have specified to use no filter for the {0} output pin, but then specified to use a filter on a later output pin. Filters are evaluated in order, the later filter will never be evaluated.",
                                        Cardinal(i + 1)), "Invalid Filter Placement"));
                                }
                            }
                        }
                    }
                }

                return retVal;
            }

            #endregion Object Methods
        }

        #endregion Filtering


        #endregion Classes


        #region Object Methods

        /// <summary>
        /// Creates the five parts with this as parent, unbounded queues and loaded settings, and
        /// sets the static InitState so the next Validate call runs the one-time checks.
        /// </summary>
        public BusinessCoderData()
        {
            input  = new InputObject(this);
            output = new OutputObject(this);
            passThru = new PassThrough(this);
            Opts = new Options(this);
            filter = new Filtering(this);
            allThreadsRunning = false;
            settings = new BusinessCoderSettings();
            // PreExecute, the per-thread services and DisplayCreditInfo read this settings
            // instance; Validate works on the settings_ passed to it instead.
            settings.Load(null);
            inputBlockingCollection = new BlockingCollection<BusinessCoderService.InputRecord>();
            jsonResponseCollection = new BlockingCollection<BusinessCoderService.BusinessCoderJsonResponse>();
            InitializeLocalizedResources(typeof(TalriRex.Resources.BusinessCoderLoc));
            threadServiceDictionary = new Dictionary<int, BusinessCoderService>();
            outputWriterThread = null;
            ReturnVal = null;
            InitState = true;
        }

        /// <summary>
        /// Reads the versions, records output names and the contacts pin, collects property fields,
        /// then loads input, output, pass-through and filter in that order; Options is not loaded
        /// on this path. Input comes before output because it sets Input_RecordIdSize, which
        /// output's InitContactsOutputs reads, and the || chain stops at the first part that
        /// returns false.
        /// </summary>
        public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 variableDisp_)
        {
            SQLVersion = MDSSISDataStore.GetSQLVersion();
            LogVersion = MDSSISDataStore.GetVersion();
            Version = MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection,
                    "BusinessCoderVersion", "");
            bool outputContacts = GetBoolPropertyFromMetaData(componentMetaData_.CustomPropertyCollection,
                    "OutputContacts", false);

            // The loop indexes OutputCollection once per pin slot, so the metadata must hold at
            // least five outputs.
            for (int i = 0; i < outputPins.Length; i++)
            {
                IDTSOutput100 output = componentMetaData_.OutputCollection[i];
                if (output.Name.Equals("Contacts Output"))
                {
                    contactPinNo = i;
                }

                outputPinNames[i] = output.Name;
            }

            List<MDSSISDataStore.PropertyField> fields = new List<PropertyField>();
            fields = new List<PropertyField>(MDSSISDataStore.GatherMetaDataPropertyInFields(componentMetaData_));

            // extra preloading step to assist with Custom properties
            // load OutputType custom properties from the contacts output columns
            if (outputContacts)
            {
                string outType = "OutputType";
                foreach (IDTSOutputColumn100 outCol in componentMetaData_.OutputCollection[contactPinNo].OutputColumnCollection)
                {
                    if (IsCustomProperty(outCol.CustomPropertyCollection, outType))
                    {
                        string str    = GetStringPropertyFromMetaData(outCol.CustomPropertyCollection, outType, "");
                        int strLength = outCol.Length;
                        // Numeric and decimal columns use precision as their length, so DT_NUMERIC
                        // with precision 18 records 18.
                        if (outCol.DataType == DataType.DT_NUMERIC || outCol.DataType == DataType.DT_DECIMAL)
                        {
                            strLength = outCol.Precision;
                        }

                        if (!string.IsNullOrEmpty(str))
                        {
                            fields.Add(new PropertyField(outCol.Name, outCol.MappedColumnID, outType,
                                str, strLength));
                        }
                    }

                }
            }
            propertyFields = fields.ToArray();

            if (input.LoadFromMetaData(componentMetaData_, propertyFields) == false ||
                output.LoadFromMetaData(componentMetaData_, propertyFields) == false ||
                passThru.LoadFromMetaData(componentMetaData_, propertyFields) == false ||
                filter.LoadFromMetaData(componentMetaData_, propertyFields) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears component properties and every output column, then lets each part add back its
        /// properties and columns. The call order fixes the column order on each regular output:
        /// pass-through columns, then result columns, then the result-code column. Instantiate
        /// supplies the design-time interface PassThrough needs for SetUsageType.
        /// </summary>
        public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            IDTSDesigntimeComponent100 designComponent_ = componentMetaData_.Instantiate();
            MDSSISDataStore.ClearCustomProperties(componentMetaData_.CustomPropertyCollection);
            MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection,
                "BusinessCoderVersion", MDSSISDataStore.GetVersion());
            MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection,
                "InputPinName", componentMetaData_.InputCollection[0].Name);

            foreach(IDTSOutput100 output in componentMetaData_.OutputCollection)
            {
                output.OutputColumnCollection.RemoveAll();
            }

            if (input.SaveToMetaData(componentMetaData_, designComponent_, propertyFields) == false ||
                passThru.SaveToMetaData(componentMetaData_, designComponent_, propertyFields) == false ||
                output.SaveToMetaData(componentMetaData_, designComponent_, propertyFields) == false ||
                filter.SaveToMetaData(componentMetaData_, designComponent_, propertyFields) == false ||
                filter.SaveFiltersToMetaData(componentMetaData_) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any exception yields false; the parts' own return values are ignored, and each part
        /// finds its section by tag name across the whole document.
        /// </summary>
        public bool LoadFromXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(xmlFile_);
                XmlElement xmlSection = (XmlElement)xmlDoc.GetElementsByTagName("BusinessCoder")[0];

                input.LoadFromXml(xmlDoc, xmlSection);
                output.LoadFromXml(xmlDoc, xmlSection);              
                passThru.LoadFromXml(xmlDoc, xmlSection);
                filter.LoadFromXml(xmlDoc, xmlSection);
                Opts.LoadFromXml(xmlDoc, xmlSection);
              
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a BusinessCoder root with a Version entry, lets the parts append their sections
        /// in input, pass-through, output, filter and options order, appends the root and saves;
        /// any exception yields false.
        /// </summary>
        public bool SaveToXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                XmlElement xmlSection = xmlDoc.CreateElement("BusinessCoder");
                SetStringInXml(xmlDoc, xmlSection, "Version", GetVersion());

                input.SaveToXml(xmlDoc, xmlSection);
                passThru.SaveToXml(xmlDoc, xmlSection);
                output.SaveToXml(xmlDoc, xmlSection);
                filter.SaveToXml(xmlDoc, xmlSection);                              
                Opts.SaveToXml(xmlDoc, xmlSection);
                               
                xmlDoc.AppendChild(xmlSection);
                xmlDoc.Save(xmlFile_);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads input, output, pass-through, filter and options in that order and closes the
        /// connection on both the pass and fail paths; an exception yields false.
        /// </summary>
        public bool LoadFromDSN(string connectionString_, string table_, string setup_)
        {
            OleDbConnection connection;
            if (OpenDSNSource(connectionString_, table_, setup_, out connection) == false)
            {
                return false;
            }
            try
            {
                if (input.LoadFromDSN(connection, table_, setup_) == false ||
                    output.LoadFromDSN(connection, table_, setup_) == false ||
                    passThru.LoadFromDSN(connection, table_, setup_) == false ||
                    filter.LoadFromDSN(connection, table_, setup_) == false ||
                    Opts.LoadFromDSN(connection, table_, setup_) == false)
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
        /// Saves in input, pass-through, output, filter and options order, closing the connection
        /// on both the pass and fail paths; an exception yields false.
        /// </summary>
        public bool SaveToDSN(string connectionString_, string table_, string setup_)
        {
            OleDbConnection connection;
            if (CreateDSNSource(connectionString_, table_, setup_, out connection) == false)
            {
                return false;
            }
            try
            {
                if (input.SaveToDSN(connection, table_, setup_) == false ||
                     passThru.SaveToDSN(connection, table_, setup_) == false ||
                    output.SaveToDSN(connection, table_, setup_) == false ||
                    filter.SaveToDSN(connection, table_, setup_) == false ||                                
                    Opts.SaveToDSN(connection, table_, setup_) == false)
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
        /// Copies the thread, retry and abort settings and clears OutputContacts when the package
        /// flags lack Contacts, so packages 0x1 turns contacts off while 0x3 keeps them. It then
        /// sizes the consumer thread array, shows credit info, and runs the parts' PreExecute in
        /// input, pass-through, output, filter order, stopping at the first false.
        /// </summary>
        public bool PreExecute(PipelineComponent pipelineComponent_,
            IDTSComponentMetaData100 componentMetadata_,
            IDTSBufferManager100 bufferManager_)
        {
            transmissionThreads = settings.WSTransmissionThreads;
            retries = settings.WSRetries;
            abortOnfailure = settings.WSAbortOnFailure;

            // Handle package restrictions
            BusinessCoderTokenService tokenService = new BusinessCoderTokenService();
            eAction packages = BusinessCoderTokenService.GetCustomerPackages(settings);
            if (!Convert.ToBoolean(packages & eAction.Contacts) && output.OutputContacts == true)
            {
                output.OutputContacts = false;
            }

            consumerThreads = new Thread[transmissionThreads];
            List<string> fieldList = new List<string>();
            BusinessCoderService.InputRecord rec = new BusinessCoderService.InputRecord();
            PropertyInfo[] properties = rec.GetType().GetProperties();

            foreach (PropertyInfo prop in properties)
            {
                fieldList.Add(prop.Name);
            }

            DisplayCreditInfo(componentMetadata_);

            if (input.PreExecute(settings, componentMetadata_, bufferManager_) &&
                passThru.PreExecute(settings, componentMetadata_, bufferManager_, transmissionThreads) &&
                output.PreExecute(settings,componentMetadata_, bufferManager_) &&
                filter.PreExecute(settings, componentMetadata_, bufferManager_))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets every pin to -1, then for each buffer the pipeline hands over stores it at the
        /// metadata index of its output and points every pin with that output's name at that index;
        /// if output 2 is named like outputPinNames[2], outputPins[2] becomes 2. Outputs without a
        /// buffer keep their pins at -1.
        /// </summary>
        public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            for (int i = 0; i < outputPins.Length; i++)
            {
                outputPins[i] = -1;
            }

            for (int i = 0; i < outputs_ && i < outputBuffers.Length; i++)
            {
                for (int j = 0; j < componentMetaData_.OutputCollection.Count; j++)
                {
                    if (componentMetaData_.OutputCollection[j].ID == outputIDs_[i])
                    {
                        outputBuffers[j] = buffers_[i];
                       
                        for (int k = 0; k < outputPinNames.Length; k++)
                        {
                            if (componentMetaData_.OutputCollection[j].Name == outputPinNames[k])
                            {
                                outputPins[k] = j;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Turns the buffer's current row into one queued record and one stored pass-through row.
        /// On the first call it starts transmissionThreads consumer threads and, if none is
        /// running, the writer thread; later calls only queue.
        /// </summary>
        public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
        {
            BusinessCoderService.InputRecord rec = new BusinessCoderService.InputRecord();
            input.ProcessInput(inputID_, inBuffer_, ref rec);
            passThru.ProcessInput(componentMetaData_, inputID_, inBuffer_);

            try
            {
                // TryAdd on an unbounded collection returns true unless adding is complete, when
                // it throws InvalidOperationException; the catch reports bcError1 and returns
                // false.
                inputBlockingCollection.TryAdd(rec);
            }
            catch
            {
                bool cancel = false;
                componentMetaData_.FireError(0, componentMetaData_.Name,
                    string.Format(GetLocalizedString("bcError1")),
                    "", 0, out cancel);
                return false;
            }

            if (allThreadsRunning == false)
            {
                for (var i = 0; i < consumerThreads.Length; i++)
                {
                    // The lambda captures only componentMetaData_, so every consumer runs the same
                    // loop and finds its service through its own thread's hash code.
                    consumerThreads[i] = new Thread(() =>
                    {
                        SendJsonRequest(componentMetaData_);
                    });

                    // Dictionary of Threads and BusinessCoderService instances.
                    threadServiceDictionary.Add(consumerThreads[i].GetHashCode(), new BusinessCoderService(this, settings));
                    consumerThreads[i].Start();
                }

                allThreadsRunning = true;

                if (outputWriterThread == null || outputWriterThread.ThreadState != ThreadState.Running)
                {
                    outputWriterThread = new Thread(() =>
                    {
                        ProcessJsonResponse(componentMetaData_, inBuffer_);
                    });
                    outputWriterThread.Start();
                }
            }

            return true;
        }

        /// <summary>
        /// Polls the response queue with non-blocking TryTake until it is marked complete and
        /// empty. For each output record it picks a pin with FilterOutput and, when that pin maps
        /// to a primed buffer, adds a row and fills pass-through, result and result-code columns,
        /// while contact rows go to the contacts buffer. A failure on one response is reported as
        /// bcError1 and the loop goes on.
        /// </summary>
        private void ProcessJsonResponse(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
        {
            try
            {
                // IsCompleted turns true only after CompleteAdding has been called and the queue
                // is empty, so the loop keeps spinning on TryTake until FinalizeInput closes the
                // queue.
                while (jsonResponseCollection.IsCompleted == false)
                {
                    try
                    {
                        int outPin;
                        BusinessCoderService.BusinessCoderJsonResponse collection;
                        if (jsonResponseCollection.TryTake(out collection))
                        {
                            List<BusinessCoderService.OutputRecord> outRecords = BusinessCoderService.GetOutputRecords(collection);

                            if (outRecords != null)
                            {
                                foreach (BusinessCoderService.OutputRecord outRecord in outRecords)
                                {
                                    outPin = filter.FilterOutput(outRecord.ResultCode);

                                    // AddRow must come first because the setters below write into
                                    // the current row; a record whose pin is unmapped is dropped
                                    // without any output.
                                    if (outputPins[outPin] >= 0 && outputBuffers[outputPins[outPin]] != null)
                                    {
                                        outputBuffers[outputPins[outPin]].AddRow();
                                        passThru.ProcessOutput(outputPins[outPin], outputBuffers[outputPins[outPin]], outRecord.RecordNumber);

                                        bool fireAgain = true;
                                        // An information event is fired once per routed record.
                                        componentMetaData_.FireInformation(0,componentMetaData_.Name,
                                        "Buisnesscoder finished process output.",
                                        "", 0, ref fireAgain);

                                        output.ProcessOutput(outputPins[outPin], outputBuffers[outputPins[outPin]], outRecord);

                                        // Contacts are written for every routed record, whichever
                                        // pin was chosen, into the buffer at contactPinNo.
                                        output.ProcessContactsOutput(contactPinNo, outputBuffers[contactPinNo], outRecord);

                                        filter.ProcessOutput(outputPins[outPin], outputBuffers[outputPins[outPin]], outRecord.ResultCode);

                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        bool cancel = false;
                        componentMetaData_.FireError(0, componentMetaData_.Name,
                            string.Format(GetLocalizedString("bcError1")),
                            "", 0, out cancel);
                    }
                }
            } 

            catch
            {
                bool cancel = false;
                componentMetaData_.FireError(0, componentMetaData_.Name,
                    string.Format(GetLocalizedString("bcError1")),
                    "", 0, out cancel);
            }
        }

        /// <summary>
        /// Closes the input queue so consumers finish their drain loops, joins them, and only then
        /// closes the response queue, because a TryAdd after CompleteAdding throws and the
        /// consumer's catch would drop that response. The writer leaves its loop once the response
        /// queue is complete and empty; after it joins, each primed buffer gets SetEndOfRowset, so
        /// no row is added after a rowset ends.
        /// </summary>
        public bool FinalizeInput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
        {
            inputBlockingCollection.CompleteAdding();

            // The loop stops at the first null slot, which is the first slot when ProcessInput
            // never ran.
            for (int i = 0; i < consumerThreads.Length && consumerThreads[i] != null; i++)
            {
                consumerThreads[i].Join();
            }
            jsonResponseCollection.CompleteAdding();
            if(outputWriterThread != null) outputWriterThread.Join();

            for (int i = 0; i < outputBuffers.Length; i++)
            {
                if (outputBuffers[i] != null)
                {
                    outputBuffers[i].SetEndOfRowset();
                }
            }
            return true;
        }

        /// <summary>
        /// While input is still arriving, sends a batch whenever at least WSRecordsPerTransmission
        /// records wait; after CompleteAdding it sends the remaining full batches and then one
        /// partial batch, so 100 per transmission and 250 left gives 100, 100 and 50. Several
        /// consumers run this loop, so records counted here can be taken by another thread first
        /// and a batch may come out smaller or empty.
        /// </summary>
        public void SendJsonRequest(IDTSComponentMetaData100 componentMetaData_)
        {
            try
            {
                while (inputBlockingCollection.IsAddingCompleted == false)
                {
                    try
                    {
                        // A failure in one send is swallowed and the loop keeps polling.
                        if (inputBlockingCollection.Count >= settings.WSRecordsPerTransmission)
                        {
                            SendRecords(componentMetaData_, settings.WSRecordsPerTransmission);
                        }
                    }
                    catch
                    {
                    }
                }

                while (inputBlockingCollection.Count >= settings.WSRecordsPerTransmission)
                {
                    SendRecords(componentMetaData_, settings.WSRecordsPerTransmission);
                }

                if (inputBlockingCollection.Count > 0)
                {
                    SendRecords(componentMetaData_, inputBlockingCollection.Count);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes up to recordCount records under lockObject and turns each into a request record
        /// with this thread's service; TryTake fails without waiting once the queue is empty, so
        /// the batch may be short. The send itself happens outside the lock, so other threads can
        /// take their next batch meanwhile, and an empty batch is not sent.
        /// </summary>
        private void SendRecords(IDTSComponentMetaData100 componentMetaData_, int recordCount)
        {
            List<BusinessCoderService.BusinessCoderJsonRequestRecord> recordQueue = new List<BusinessCoderService.BusinessCoderJsonRequestRecord>();
            try
            {
                lock (lockObject)
                {
                    for (int i = 0; i < recordCount; i++)
                    {
                        BusinessCoderService.InputRecord input;


                        if (inputBlockingCollection.TryTake(out input))
                        {
                            recordQueue.Add(threadServiceDictionary[Thread.CurrentThread.GetHashCode()].BuildRequestRecord(input));
                        }
                    }
                }

                if (recordQueue.Count > 0)
                {
                    SendRecords(componentMetaData_, recordQueue);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the batch through this thread's service and, when TryTransaction succeeds, queues
        /// that service's jsonResponse; each thread has its own service, so the response read here
        /// is the one this call produced. A failed transaction queues nothing.
        /// </summary>
        private void SendRecords(IDTSComponentMetaData100 componentMetaData_, List<BusinessCoderService.BusinessCoderJsonRequestRecord> jsonRequestRecords)
        {
            if (threadServiceDictionary[Thread.CurrentThread.GetHashCode()].TryTransaction(componentMetaData_,jsonRequestRecords))
            {
                try
                {
                    // TryAdd throws once the response queue is complete; the catch then drops the
                    // response.
                    jsonResponseCollection.TryAdd(threadServiceDictionary[Thread.CurrentThread.GetHashCode()].jsonResponse);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs the parts' PostExecute in input, pass-through, output, filter order, stopping at
        /// the first false, then shows credit info.
        /// </summary>
        public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
        {
            if (input.PostExecute(componentMetaData_) == false ||
                passThru.PostExecute(componentMetaData_) == false ||
                output.PostExecute(componentMetaData_) == false ||
                filter.PostExecute(componentMetaData_) == false)
            {
                return false;
            }
            DisplayCreditInfo(componentMetaData_);
            return true;
        }

        public bool IsInputField(string field_, out string usage_)
        {
            if (input.IsInputField(field_, out usage_))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks output, then filter, then pass-through; usage_ holds the answer of the first part
        /// that matches, or an empty string from the pass-through check when none does.
        /// </summary>
        public bool IsOutputField(string field_, out string usage_)
        {
            if (output.IsOutputField(field_, out usage_)
                || filter.IsOutputField(field_, out usage_)
                || passThru.IsOutputField(field_, out usage_)
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Retypes the Latitude and Longitude result fields and the result-code field to the given
        /// type.
        /// </summary>
        public void ChangeNumericFieldType(DataType dataType_)
        {
            output.ChangeNumericFieldType(dataType_);
            filter.ChangeNumericFieldType(dataType_);
        }

        /// <summary>
        /// Shows credit info only when credits are in use; PreExecute and PostExecute both call it,
        /// so the amount shows before and after the run.
        /// </summary>
        private void DisplayCreditInfo(IDTSComponentMetaData100 componentMetaData_)
        {
            if (settings.OptsUseCredits)
            {
                QuadeVik.CheckCreditInfo ci = new CheckCreditInfo();
                ci.ShowCreditAvailableInProcess(componentMetaData_, settings.License);
            }
        }

        // validate is a take all/return all method..
        // ignoring that there may be multiple errors/issues with each field, we truncate processing after each field's validation
        // descriptions of what happens per error scenario below
        public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, BusinessCoderSettings settings_)
        {
            // Holds each part's result before it is appended to retVal.
            ErrorInfo[] rvInputObjectCombinations;
            ErrorInfo[] retVal = null;
            // Rule_BC6 license tester
     
            BusinessCoderSettings.eLicenseTest licenseStatus;
            licenseStatus = new BusinessCoderSettings.eLicenseTest();
            DateTime licenseExpirationDate;
            licenseExpirationDate = new DateTime();
       

            // The license, service and pin-name checks run once per InitState; license and service
            // errors go to the static ReturnVal, which is returned on this and every later call
            // until InitState is set again, while pin-name errors go to the local retVal and join
            // the part results.
            if (InitState) // Reset errors to allow user not to have next steps after error type problems
            {
                InitState = false;
                ReturnVal = null;

                // A blank license stops here with one error before TestLicense runs.
                if (settings_.License == "")
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"),
                         "edLicense", GetLocalizedString("vldAdvancedError1"),
                         GetLocalizedString("vldAdvancedError1t")));
                    return ReturnVal;
                }             
                int remainingRecords; 
                licenseStatus = settings_.TestLicense(settings_.License, out licenseExpirationDate, out remainingRecords);

                if (licenseStatus == BusinessCoderSettings.eLicenseTest.LicenseMissing)
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"),
                        "edLicense", GetLocalizedString("vldAdvancedError2"),
                        GetLocalizedString("vldAdvancedError2t")));
                    return ReturnVal;
                }

                if (licenseStatus == BusinessCoderSettings.eLicenseTest.LicenseExpired)
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"),
                        "edLicense", GetLocalizedString("vldAdvancedError3"),
                        GetLocalizedString("vldAdvancedError3t")));
                    return ReturnVal;
                }


               
                if (webService == null)
                {
                    webService = new BusinessCoderService(this, settings_);
                }
                string messageOut;
                // Any customer status other than the enum's default value counts as a failed check
                // and is reported with the message the service returned.
                if (webService.CheckService(out messageOut) != default(BusinessCoderService.eCustomerStatus))
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edCustomerId",
                        string.Format("BusinessCoder Customer ID check failed: {0}", messageOut), "Invalid Customer Id"));
                    return ReturnVal;
                }

                // Rule_BC7: Check for Any Blank Output Pins
                for (int i = 0; i < outputPinNames.Length; i++)
                {
                    // LoadFromMetaData must have filled every name before this runs; each blank
                    // name gives one error pointing at that pin's name box.
                    if (outputPinNames[i].Equals(""))
                    {
                        retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), 
                            string.Format("edOFName{0}", i + 1),
                            string.Format(GetLocalizedString("vldFilterError9"), i + 1),
                            GetLocalizedString("vldFilterError9t")));
                    }
                }

                // Rule_BC5: Check for Duplicate Output Names
                for (int i = 0; i < outputPinNames.Length; i++)
                {
                    for (int j = i + 1; j < outputPinNames.Length; j++)
                    {
                        // Compared ignoring case, so Valid and VALID collide; the error points at
                        // the later pin of the pair.
                        if (string.Compare(outputPinNames[i], outputPinNames[j], true) == 0 )
                        {
                            retVal = AppendErrorInfo(retVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"),                              
                                string.Format("edOFName{0}", j + 1),
                                string.Format(GetLocalizedString("vldFilterError10"), outputPinNames[i], i + 1, j + 1),
                                GetLocalizedString("vldFilterError10t")));
                        }
                    }
                }
            }

            // truncating every error session
            if (ReturnVal != null) { return ReturnVal; }

            // input
            if ((rvInputObjectCombinations = input.Validate(metaData_, settings_)) != null)
            {
                // Parts run in input, output, pass-through, filter order and every non-null result
                // is appended, so several parts can report in one pass.
                retVal = AppendErrorInfo(retVal, rvInputObjectCombinations);
            }

            // output
            if ((rvInputObjectCombinations = output.Validate(metaData_, settings_, retVal)) != null)
            {
                retVal = AppendErrorInfo(retVal, rvInputObjectCombinations);
            }

            // passthrough
            if ((rvInputObjectCombinations = passThru.Validate(metaData_, settings_)) != null)
            {
                retVal = AppendErrorInfo(retVal, rvInputObjectCombinations);
            }

            // filter
            if ((rvInputObjectCombinations = filter.Validate(metaData_, settings_)) != null)
            {
                retVal = AppendErrorInfo(retVal, rvInputObjectCombinations);
            }

            return retVal;

        }
        #endregion Object Methods
    }

    #endregion Public Classes
}
