/*
 * Configures and runs a SQL Server Integration Services data-flow component that hands name,
 * address, phone and email values from each input row to per-thread GlobalPersonatorService
 * objects and routes their results to up to four outputs. Nested section classes keep their own
 * column mappings and options, and the parent fans load, save, validate and PreExecute calls out
 * to them in a fixed order. ProcessInput queues one InputRecord per row with a running Id.
 * Consumer threads forward responses to a second queue, which one writer thread drains, picking a
 * pin through Filtering. FinalizeInput must run last to complete both queues, join the threads and
 * end the rowsets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Net;
using System.Linq;
using System.Threading;
using System.Collections.Concurrent;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;
using TalriRex.Resources;

namespace DorbeTec
{
    /// <summary>
    /// Acts as the root data store. Its own fields hold pin names, process flags, threading state
    /// and the two queues. The public section objects (Name, Address, Phone, Email, PassThru, Opts,
    /// Filter) each receive this instance as Parent and read its flags and shared output data types
    /// through it.
    /// </summary>
    public class GlobalPersonatorData : MDSSISDataStore
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process. Validate stores license errors
        /// here and returns them on every later call once InitState has been cleared, without
        /// testing the license again.
        /// </summary>
        public static ErrorInfo[] ReturnVal;
        /// <summary>
        /// Static flag that makes only the first Validate call after construction run the license
        /// test. The constructor sets it back to true, which re-arms the test for all instances at
        /// once.
        /// </summary>
        public static bool InitState;

        /// <summary>
        /// Seeded by the constructor with the placeholder key "InitKey". When no process group is
        /// selected, Validate treats the presence of that key as a reason not to raise the
        /// selection error. Validate also copies this dictionary as the starting list for its
        /// duplicate-column check.
        /// </summary>
        public Dictionary<string, string> OutputColumnList;

        /// <summary>
        /// When true, SaveToMetaData rewrites every section's output column definitions and deletes
        /// unused columns. When false, only inputs, options, pass-through settings and filters are
        /// saved. SaveToMetaData forces it on while Address is still in backward-compatible mode.
        /// </summary>
        public bool OutputChanged = false;

        /// <summary>
        /// Read from and written to the "ProcessAction" custom property by Options.
        /// </summary>
        public string RequestAction = string.Empty;

        /// <summary>
        /// Type given to character output columns when the sections save their output definitions
        /// to metadata. Options persists it as "OutputDataType".
        /// </summary>
        public DataType OutputDataType = DataType.DT_WSTR;
        /// <summary>
        /// Separate type for latitude and longitude outputs, persisted by Options as
        /// "OutputLatLongDataType".
        /// </summary>
        public DataType OutputLatLongDataType = DataType.DT_WSTR;

        /// <summary>
        /// Gates whether Options saves the name-parsing settings (order hint, gender options,
        /// middle-name logic, first-name correction).
        /// </summary>
        public bool ProcessNameOpts = false;
        /// <summary>
        /// Each ProcessX flag switches one section on. When a flag is false, that section's
        /// ProcessInput and ProcessOutput return false without touching the row, and its Validate
        /// returns null. LoadInputsFromMetaData sets a flag true as soon as a mapped input of that
        /// group is found. Options.LoadFromMetaData can then override it from a stored property.
        /// </summary>
        public bool ProcessName = false;
        public bool ProcessAddr = false;
        public bool ProcessPhone = false;
        public bool ProcessEmail = false;
        public bool OnPremiseOnly = false;

        // Version used in metadata
        public string Version;

        /// <summary>
        /// Custom property fields gathered from the metadata in LoadFromMetaData and handed
        /// unchanged to every section's metadata load and save.
        /// </summary>
        PropertyField[] PropertyFields = null;
        /// <summary>
        /// One service object per transmission thread, created in InitializeServicesSelected only
        /// when at least one process group is on.
        /// </summary>
        GlobalPersonatorService[] GlobalPersnatorSrv = null;
        /// <summary>
        /// Indexed as [service, thread]. GetResultsFromServices reads record counts and output
        /// records from it, and SubmitTransaction picks each service of a thread from here.
        /// </summary>
        GlobalCloudServices[,] WebServies = null;
        /// <summary>
        /// PreExecute resets this list to empty and both thread counters below to -1 before each
        /// run.
        /// </summary>
        List<ManualResetEvent> WaitHandles;
        int CurrentThread, LastThreadNum;
        /// <summary>
        /// Starts at 1 and is used as the first dimension of WebServies inside
        /// InitializeServicesSelected before PreExecute overwrites it with that method's result.
        /// The array is therefore built with room for one service per thread.
        /// </summary>
        int TotalServices = 1;
        /// <summary>
        /// Number of request threads started on the first input row. PreExecute copies it from
        /// settings, and it also sizes the per-thread service arrays.
        /// </summary>
        int TransmissionThreads = 0;
        /// <summary>
        /// RecordsPerBatch, Retries and AbortOnFailure are copied from the loaded settings in
        /// PreExecute.
        /// </summary>
        int RecordsPerBatch;
        /// <summary>
        /// Running record counter. ProcessInput assigns its current value as the record Id and then
        /// increments it, so Ids start at 0 and match the position of the record's pass-through row
        /// in PassThru's row list. PreExecute resets it to 0 for each run.
        /// </summary>
        int nRecords;
        /// <summary>
        /// One list per transmission thread, created in InitializeServicesSelected. ProcessInput
        /// appends one ArrayList per row to the first list only.
        /// </summary>
        ArrayList[] WebServPassThru = null;
        int Retries;
        bool AbortOnFailure;
        /// <summary>
        /// Shared by every SubmitToService call of a run. Once any service fails it stays true
        /// until PreExecute resets it, and GetResultsFromServices returns null for every batch
        /// checked while it is set.
        /// </summary>
        bool BatchError = false;
        List<string> LastBatchSubmitted = null;

        // Version used in logs
        public string SQLVersion;
        /// <summary>
        /// Both version strings are filled from GetSQLVersion and GetVersion each time
        /// LoadInputsFromMetaData runs.
        /// </summary>
        public string LogVersion;

        /// <summary>
        /// Sections are created once in the constructor and keep a reference to this instance. The
        /// parent calls them in the order Name, Address, Phone, Email, PassThru, Filter, Opts for
        /// metadata, XML and DSN persistence.
        /// </summary>
        public NameObject Name;
        public EmailObject Email;
        public PhoneObject Phone;
        public AddressObject Address;
        public PassThrough PassThru;
        public Options Opts;
        public Filtering Filter;

        public eInputFieldStatus InputFieldStatus;

        /// <summary>
        /// One input pin name and four output pin names. The constructor fills defaults, and
        /// LoadFromMetaData replaces them with stored names or with the actual pin names.
        /// </summary>
        public string[] InputPinNames = new string[1];
        public string[] OutputPinNames = new string[4];

        /// <summary>
        /// For pin name k, OutputPins[k] holds the position in OutputCollection of the matching
        /// output, or -1. OutputBuffers holds the pipeline buffer at that position. PrimeOutput
        /// sets both, and the writer thread reads them.
        /// </summary>
        private int[] OutputPins = new int[4];
        private PipelineBuffer[] OutputBuffers = new PipelineBuffer[4];

        /// <summary>
        /// Set by the first ProcessInput call after it starts the request threads, so later rows
        /// only enqueue.
        /// </summary>
        bool allThreadsRunning;

        /// <summary>
        /// Request threads, one per transmission thread. Entries stay null until the first input
        /// row arrives, and FinalizeInput stops joining at the first null entry.
        /// </summary>
        private Thread[] consumerThreads;

        /// <summary>
        /// Single thread that drains jsonResponseCollection and writes output rows. In the queued
        /// path it is the only thread that calls AddRow on the output buffers.
        /// </summary>
        private Thread outputWriterThread;
        
        /// <summary>
        /// Unbounded queue of records from ProcessInput to the request threads. FinalizeInput calls
        /// CompleteAdding on it, after which TryTake returns false once the queue is empty and the
        /// request loops end.
        /// </summary>
        private readonly BlockingCollection<InputRecord> inputBlockingCollection;
        /// <summary>
        /// Queue of responses from the request threads to the writer thread. It is completed only
        /// after every request thread has been joined, so no TryAdd runs against a completed
        /// collection.
        /// </summary>
        private readonly BlockingCollection<OutputRecord> jsonResponseCollection;

        /// <summary>
        /// Maps each request thread, by the hash code of its Thread object, to its own
        /// GlobalPersonatorService. Entries are added before the thread starts, so the lookup in
        /// SendRequest through Thread.CurrentThread finds the entry.
        /// </summary>
        private Dictionary<int, GlobalPersonatorService> threadServiceDictionary;

        /// <summary>
        /// Resource manager used to look up the run-time error texts (gpError1, bcError1) fired
        /// through FireError.
        /// </summary>
        private MDForm.SingleAssemblyComponentResourceManager LocalizedResources;

        /// <summary>
        /// Settings loaded in PreExecute from the package variables. Every request thread's
        /// service, Address and Filter receive this same instance.
        /// </summary>
        GlobalPersonatorSettings settings;

        public GlobalPersonatorData()
        {
            InitializeLocalizedResources(typeof(GlobalPersonatorLoc));

            // Default names are 1-based: InputPinNames[0] becomes "Personator World Input 1" and
            // OutputPinNames[3] becomes "Personator World Output 4".
            for (int i = 0; i < InputPinNames.Length; ++i)
                InputPinNames[i] = string.Format("Personator World Input {0}", i + 1);

            for (int i = 0; i < OutputPinNames.Length; ++i)
                OutputPinNames[i] = string.Format("Personator World Output {0}", i + 1);

            // Each section keeps this instance as Parent and reads the process flags, Opts and
            // OutputDataType through it.
            PassThru = new PassThrough(this);
            Phone = new PhoneObject(this);
            Email = new EmailObject(this);
            Opts = new Options(this);
            Name = new NameObject(this);
            Address = new AddressObject(this);
            Filter = new Filtering(this);

            OutputColumnList = new Dictionary<string, string>();
            // Placeholder entry checked by Validate. While "InitKey" is present, a configuration
            // with no process group selected does not raise the selection error.
            OutputColumnList.Add("InitKey", "Value");

            // These two are static, so creating any instance clears the stored license errors and
            // re-arms the license test for all instances.
            ReturnVal = null;
            InitState = true;
            OutputChanged = false;
            allThreadsRunning = false;

            // Both queues are unbounded BlockingCollections, which use a ConcurrentQueue by
            // default. Records are taken in the order they were added, though several request
            // threads may finish them in a different order.
            inputBlockingCollection = new BlockingCollection<InputRecord>();
            jsonResponseCollection = new BlockingCollection<OutputRecord>();

            LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(typeof(GlobalPersonatorLoc));

            // Filled by ProcessInput as each request thread is created.
            threadServiceDictionary = new Dictionary<int, GlobalPersonatorService>();
            outputWriterThread = null;
        }

        public enum eInputFieldStatus
        {
            NoneSelected = 0,
            RequireNameAndAdress = 1,
            MissingFirstName = 2,
            MissingLastName = 3,
            MissingState = 4,
            MissingCity = 5,
            MissingAddress = 6,
            MissingFullAddress = 7,
            Selected = 8,
            Warning = 9,
        }

        /// <summary>
        /// Persisted by Options as "ActionFlags". Metadata and XML store the member name.
        /// </summary>
        public enum eAction
        {
            None = 0,
            Check = 1,
            Verify = 2
        }

        /// <summary>
        /// Options stores this under the property name "DeliveryLines".
        /// </summary>
        public enum eAddressStyles
        {
            MultiLine = 0,
            Delivery = 1
        }

        /// <summary>
        /// Three-letter country codes in ISO 3166-1 alpha-3 form, with None (0) meaning no country.
        /// Later members take consecutive values from 1 in declaration order. The member name is
        /// what gets sent: Address and Phone ProcessInput put Opts country values into records with
        /// ToString.
        /// </summary>
        public enum eCountryOfOrigin
        {
            None = 0,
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
        /// <summary>
        /// Starts at 1, so default(eGenderAggression) is 0 and matches no member. Options therefore
        /// initializes its field to Neutral explicitly.
        /// </summary>
        public enum eGenderAggression
        {
            Aggressive = 1,
            Neutral = 2,
            Conservative = 3
        }

        /// <summary>
        /// Also starts at 1, and Options initializes GenderPopulation to Mixed.
        /// </summary>
        public enum eGenderPopulation
        {
            Male = 1,
            Mixed = 2,
            Female = 3
        }

        /// <summary>
        /// Starts at 0, so an Options field without an initializer reads as Semicolon.
        /// </summary>
        public enum eLineSeparator
        {
            Semicolon = 0,
            Pipe = 1,
            CR = 2,
            LF = 3,
            CRLF = 4,
            Tab = 5,
            Br = 6
        }

        /// <summary>
        /// Flag values are powers of two so they can be combined. ToString on a combined value
        /// yields comma-separated names, which is the form Options writes to metadata, XML and DSN.
        /// </summary>
        [Flags]
        public enum eMailboxValidation
        {
            None = 0,
            Off = 1,
            Express = 2,
            Mixed = 4,
            Premium = 8
        }

        /// <summary>
        /// ParseLogic is 0 and is therefore the default of Options.MiddleNameLogic, which has no
        /// initializer.
        /// </summary>
        public enum eMiddleNameLogic
        {
            ParseLogic = 0,
            HyphenatedLast = 1,
            MiddleName = 2
        }

        /// <summary>
        /// Starts at 1, and Options initializes NameOrderHint to Varying.
        /// </summary>
        public enum eNameOrderHints
        {
            DefinitelyFull = 1,
            VeryLikelyFull = 2,
            ProbablyFull = 3,
            Varying = 4,
            ProbablyInverse = 5,
            VeryLikelyInverse = 6,
            DefinitelyInverse = 7,
            MixedFirstName = 8,
            MixedLastName = 9
        }

        /// <summary>
        /// NoChange (0) is the default of Options.OutputScript.
        /// </summary>
        public enum eOutputScript
        {
            NoChange = 0,
            Latn = 1,
            Native = 2
        }

        /// <summary>
        /// Combinable like eMailboxValidation. Options defaults PhoneVerificationOption to Express.
        /// </summary>
        [Flags]
        public enum ePhoneVerificationOption
        {
            None = 0,
            Express = 1,
            Premium = 2
        }

        /// <summary>
        /// Address section. It maps up to thirteen address input roles to input columns, builds the
        /// address part of each request record, and copies the selected address fields of a
        /// response into an output buffer. While IsBackwardCompat is on, it translates older field
        /// names (InAddress1, OutCountry, OutISO3166_2 and others) to current ones.
        /// </summary>
        public class AddressObject : MDSSISDataStore
        {
            /// <summary>
            /// Role keys stored in InputFields. Each member name is also the key under which XML
            /// and DSN settings store the mapped column.
            /// </summary>
            public enum eInputFields
            {
                InOrganization,
                InAddressLine1,
                InAddressLine2,
                InAddressLine3,
                InAddressLine4,
                InAddressLine5,
                InAddressLine6,
                InAddressLine7,
                InAddressLine8,
                InLocality,
                InAdministrativeArea,
                InPostalCode,
                InCountry
            }

            /// <summary>
            /// Member order matters. A member's value is its index into OutputFields and its column
            /// index in OutputMappings, and ChangeCharacterFieldType and Validate pick latitude and
            /// longitude by these indexes.
            /// </summary>
            public enum eOutputFields
            {
                OutFormattedAddress,
                OutOrganization,
                OutAddressLine1,
                OutAddressLine2,
                OutAddressLine3,
                OutAddressLine4,
                OutAddressLine5,
                OutAddressLine6,
                OutAddressLine7,
                OutAddressLine8,
                OutSubPremises,
                OutDoubleDependentLocality,
                OutDependentLocality,
                OutLocality,
                OutSubAdministrativeArea,
                OutAdministrativeArea,
                OutPostalCode,
                OutSubNationalArea,
                OutCountryName,
                OutCountryCode,
                OutCountryISO3,
                OutCountryNumber,
                OutCountrySubdivisionCode,
                OutAddressType,
                OutAddressKey,
                OutBuilding,
                OutPremisesType,
                OutPremisesNumber,
                OutSubPremisesType,
                OutSubPremisesNumber,
                OutThoroughfare,
                OutThoroughfarePreDirection,
                OutThoroughfareLeadingType,
                OutThoroughfareName,
                OutThoroughfareTrailingType,
                OutThoroughfarePostDirection,
                OutDependentThoroughfare,
                OutDependentThoroughfarePreDirection,
                OutDependentThoroughfareLeadingType,
                OutDependentThoroughfareName,
                OutDependentThoroughfareTrailingType,
                OutDependentThoroughfarePostDirection,
                OutPostBox,
                OutLatitude,
                OutLongitude
            }

            /// <summary>
            /// One entry per eOutputFields member, holding the bound column name, data type and
            /// size.
            /// </summary>
            public OutputField[] OutputFields;
            /// <summary>
            /// Maps a role key, for example "InLocality", to the name of the input column mapped to
            /// it.
            /// </summary>
            public Dictionary<string, string> InputFields;
            /// <summary>
            /// Names of the outputs the user chose. It must be non-null before SaveToMetaData,
            /// SaveToXml, SaveToDSN or Validate, since those read Count. LoadOutputsFromMetaData or
            /// LoadFromXml creates it.
            /// </summary>
            public List<string> SelectedOutputList;

            /// <summary>
            /// Buffer position of each mapped input column, keyed by current role name. PreExecute
            /// builds it and ProcessInput reads it.
            /// </summary>
            public Dictionary<string, int> FieldPos;
            /// <summary>
            /// Holds a buffer column index for each [pin, field] pair across the four outputs,
            /// filled by MapOutputFieldsFromMetaData.
            /// </summary>
            int[,] OutputMappings;

            GlobalPersonatorData Parent;

            /// <summary>
            /// Starts true, so old names are translated until SetBackwardCompatibility runs. Within
            /// this class, only LoadFromXml calls SetBackwardCompatibility.
            /// </summary>
            public bool IsBackwardCompat = true;
            /// <summary>
            /// Maps each older name to its current name and is filled by AssignCompatibleFields.
            /// ReverseCompatibleFields maps the other way. It exists only after
            /// SetBackwardCompatibility has seen a non-empty version.
            /// </summary>
            public Dictionary<string, string> CompatibleFields;
            public Dictionary<string, string> ReverseCompatibleFields;

            /// <summary>
            /// Settings handed in by PreExecute.
            /// </summary>
            GlobalPersonatorSettings Settings;

            /// <summary>
            /// Column lengths for the initial DT_STR outputs. Each name is "sz" plus an
            /// eOutputFields name, and the constructor relies on that: removing "sz" must give
            /// exactly the eOutputFields name, or the size lookup there throws
            /// KeyNotFoundException.
            /// </summary>
            enum eOutputFieldSize
            {
                szOutFormattedAddress = 160,
                szOutOrganization = 80,
                szOutAddressLine1 = 80,
                szOutAddressLine2 = 80,
                szOutAddressLine3 = 80,
                szOutAddressLine4 = 80,
                szOutAddressLine5 = 80,
                szOutAddressLine6 = 80,
                szOutAddressLine7 = 80,
                szOutAddressLine8 = 80,
                szOutSubPremises = 80,
                szOutDoubleDependentLocality = 80,
                szOutDependentLocality = 80,
                szOutLocality = 80,
                szOutSubAdministrativeArea = 80,
                szOutAdministrativeArea = 80,
                szOutPostalCode = 80,
                szOutSubNationalArea = 80,
                szOutCountryName = 80,                
                szOutCountrySubdivisionCode = 81,
                szOutCountryCode = 2,
                szOutCountryISO3 = 3,
                szOutCountryNumber = 3,                
                szOutAddressType = 1,
                szOutAddressKey = 11,
                szOutBuilding =	40,
                szOutPremisesType = 1,
                szOutPremisesNumber = 10,
                szOutSubPremisesType = 10,
                szOutSubPremisesNumber = 10,
                szOutThoroughfare = 80,
                szOutThoroughfarePreDirection = 5,
                szOutThoroughfareLeadingType = 10,
                szOutThoroughfareName = 40,
                szOutThoroughfareTrailingType = 10,
                szOutThoroughfarePostDirection = 5,
                szOutDependentThoroughfare = 80,
                szOutDependentThoroughfarePreDirection = 5,
                szOutDependentThoroughfareLeadingType =	10,
                szOutDependentThoroughfareName = 40,
                szOutDependentThoroughfareTrailingType = 10,
                szOutDependentThoroughfarePostDirection = 5,
                szOutPostBox = 40,
                szOutLatitude = 12,
                szOutLongitude = 12
            }

            public AddressObject(GlobalPersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(GlobalPersonatorLoc));

                Parent = parent_;

                InputFields = new Dictionary<string, string>();
                AssignCompatibleFields();

                // Builds a name-to-size table by stripping "sz". For example, szOutPostalCode
                // becomes OutPostalCode with size 80.
                Dictionary<string, int> outFieldSizes = new Dictionary<string, int>();

                foreach (string nm in Enum.GetNames(typeof(eOutputFieldSize)))
                {
                    string outFld = nm.Replace("sz", "");
                    outFieldSizes.Add(outFld, (int)Enum.Parse(typeof(eOutputFieldSize), nm));
                }

                // Arrays are sized from the enum, so adding a member to eOutputFields needs only a
                // matching size entry. OutputMappings has one row per output pin (four).
                int outFieldCount = Enum.GetNames(typeof(eOutputFields)).Length;
                OutputFields = new OutputField[outFieldCount];
                OutputMappings = new int[4, outFieldCount];

                for (int i = 0; i < outFieldCount; ++i)
                {
                    string nm = Enum.GetName(typeof(eOutputFields), i);
                    int size = outFieldSizes[nm];

                    // Every output starts as DT_STR of its table size. ChangeCharacterFieldType
                    // and ChangeNumericFieldType retype them later.
                    OutputFields[i] = new OutputField(DataType.DT_STR, size);
                }
            }

            /// <summary>
            /// Retypes every output except latitude and longitude, which get their own type through
            /// ChangeNumericFieldType.
            /// </summary>
            public void ChangeCharacterFieldType(DataType dataType_)
            {
                for (int i = 0; i < OutputFields.Length; ++i)
                    if (i != (int)eOutputFields.OutLongitude && i != (int)eOutputFields.OutLatitude)
                        ChangeFieldType(OutputFields[i], dataType_);
            }

            public void ChangeNumericFieldType(DataType dataType_)
            {
                ChangeFieldType(OutputFields[(int)eOutputFields.OutLatitude], dataType_);
                ChangeFieldType(OutputFields[(int)eOutputFields.OutLongitude], dataType_);
            }

            /// <summary>
            /// Reports whether a column is already used as an address input. It compares field_
            /// case-insensitively with each mapped column and returns the role of the first match
            /// in usage_. When nothing matches or nothing is mapped, usage_ is empty and the result
            /// is false.
            /// </summary>
            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        if (string.Compare(field.Value, field_, true) == 0)
                        {
                            // A match has been made, so issue a warning.
                            usage_ = field.Key;

                            return true;
                        }
                    }
                }

                usage_ = "";

                return false;
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }

            /// <summary>
            /// Each key is an older name and each value the current one. OutCountryCode,
            /// OutCountryISO3 and OutCountryNumber each have two older names, so the map is not
            /// one-to-one.
            /// </summary>
            private void AssignCompatibleFields()
            {
                CompatibleFields = new Dictionary<string, string>();

                CompatibleFields.Add("InAddress1", "InAddressLine1");
                CompatibleFields.Add("InAddress2", "InAddressLine2");
                CompatibleFields.Add("InAddress3", "InAddressLine3");
                CompatibleFields.Add("InAddress4", "InAddressLine4");
                CompatibleFields.Add("InAddress5", "InAddressLine5");
                CompatibleFields.Add("InAddress6", "InAddressLine6");
                CompatibleFields.Add("InAddress7", "InAddressLine7");
                CompatibleFields.Add("InAddress8", "InAddressLine8");
                CompatibleFields.Add("OutAddress1", "OutAddressLine1");
                CompatibleFields.Add("OutAddress2", "OutAddressLine2");
                CompatibleFields.Add("OutAddress3", "OutAddressLine3");
                CompatibleFields.Add("OutAddress4", "OutAddressLine4");
                CompatibleFields.Add("OutAddress5", "OutAddressLine5");
                CompatibleFields.Add("OutAddress6", "OutAddressLine6");
                CompatibleFields.Add("OutAddress7", "OutAddressLine7");
                CompatibleFields.Add("OutAddress8", "OutAddressLine8");
                CompatibleFields.Add("OutCountry", "OutCountryName");
                CompatibleFields.Add("OutISO3166_2", "OutCountryCode");
                CompatibleFields.Add("OutISO3166_3", "OutCountryISO3");
                CompatibleFields.Add("OutISO3166_N", "OutCountryNumber");
                CompatibleFields.Add("OutCountryISO3166_1_Alpha2", "OutCountryCode");
                CompatibleFields.Add("OutCountryISO3166_1_Alpha3", "OutCountryISO3");
                CompatibleFields.Add("OutCountryISO3166_1_Numeric", "OutCountryNumber");
            }

            /// <summary>
            /// Decides from a saved version string whether stored names use the older layout. An
            /// empty version marks new component data: IsBackwardCompat stays false and no reverse
            /// map is built.
            /// </summary>
            public void SetBackwardCompatibility(string version)
            {
                IsBackwardCompat = false;

                if (string.IsNullOrEmpty(version)) //New component data
                    return;

                ReverseCompatibleFields = new Dictionary<string, string>();

                version = version.Substring(0, 3);
                if (string.Compare("2.0", version) != 0) //Older format, values will be moved to new standards
                {
                    //Reverse the order so that we move old Keys to new Values; a current name with
                    //two old names is read under the later one.
                    foreach (KeyValuePair<string, string> kvp in CompatibleFields)
                        ReverseCompatibleFields[kvp.Value] = kvp.Key;
                    IsBackwardCompat = true;
                }
            }

            /// <summary>
            /// Binds one metadata output column to its field. An older name is translated first,
            /// then the column's name, type and length are copied into OutputFields and the field
            /// is recorded as selected. Enum.Parse throws ArgumentException for a name that is not
            /// an eOutputFields member, and that exception reaches the caller.
            /// </summary>
            public bool LoadOutputFields(IDTSOutputColumn100 outCol, string fldName)
            {
                if (IsBackwardCompat && CompatibleFields.ContainsKey(fldName))
                    fldName = CompatibleFields[fldName];

                int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), fldName);

                if (outFieldIndex >= 0)
                {
                    OutputFields[outFieldIndex].FieldName = outCol.Name;
                    OutputFields[outFieldIndex].DataType = outCol.DataType;
                    OutputFields[outFieldIndex].Size = outCol.Length;

                    // Strip "Out" off the field name.
                    SelectedOutputList.Add(fldName.Replace("Out", ""));

                    return true;
                }

                return false;
            }

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Writes output definitions only when at least one address output is selected, using
            /// the parent's OutputDataType for character columns.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (SelectedOutputList.Count > 0)
                    SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001); // Store the output fields as UTF-8.

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Reads the selected outputs from the AddressObject element. For each current field
            /// name it looks under the older name when translation is on. A non-empty value has the
            /// form "column,DataType,Size", and each part present overwrites the matching
            /// OutputField. A malformed part (unknown data type, non-numeric size) ends that
            /// field's handling in the empty catch, keeping the parts already applied.
            /// </summary>
            private void LoadOutputFieldsFromXml(XmlElement section_)
            {
                SelectedOutputList = new List<string>();

                foreach (string nm in Enum.GetNames(typeof(eOutputFields)))
                {
                    string fldName = nm;
                    if (IsBackwardCompat && ReverseCompatibleFields.ContainsKey(fldName))
                        fldName = ReverseCompatibleFields[fldName];

                    int outFldIndex = (int)Enum.Parse(typeof(eOutputFields), nm);

                    try
                    {
                        string outFldInfo = GetStringFromXml(section_, fldName, "");

                        if (outFldInfo != "" && outFldIndex >= 0)
                        {
                            string[] outputFldParams = outFldInfo.Split(',');

                            if (outputFldParams.Length > 0)
                            {
                                OutputFields[outFldIndex].FieldName = outputFldParams[0];

                                SelectedOutputList.Add(nm);
                            }

                            if (outputFldParams.Length > 1)
                            {
                                OutputFields[outFldIndex].DataType = (DataType)Enum.Parse(typeof(DataType), outputFldParams[1]);
                            }

                            if (outputFldParams.Length > 2)
                            {
                                OutputFields[outFldIndex].Size = int.Parse(outputFldParams[2]);
                            }
                        }
                    }
                    catch { }
                }
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                string version = GetStringFromXml(xmlSection_, "Version", "1.0.0.0");
                SetBackwardCompatibility(version);

                // The section is found by tag name anywhere in the document, not under
                // xmlSection_. Only roles with a non-empty stored column are added.
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("AddressObject")[0];

                InputFields.Clear();

                foreach (string nm in Enum.GetNames(typeof(eInputFields)))
                {
                    string fldName = GetStringFromXml(section, nm, "");

                    if (fldName != "")
                        InputFields.Add(nm, fldName);
                }

                LoadOutputFieldsFromXml(section);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Writes roles as child elements named by role key, writes each selected output as
            /// "column,DataType,Size", then appends the section under the root.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement addrSection = xmlDoc_.CreateElement("AddressObject");

                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        SetStringInXml(xmlDoc_, addrSection, field.Key, field.Value);
                    }
                }

                if (SelectedOutputList.Count > 0)
                {
                    foreach (string field in SelectedOutputList)
                    {
                        int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

                        SetStringInXml(xmlDoc_, addrSection, field,
                        string.Format("{0},{1},{2}", OutputFields[outFieldIndex].FieldName, OutputFields[outFieldIndex].DataType.ToString(), OutputFields[outFieldIndex].Size));
                    }
                }


                xmlSection_.AppendChild(addrSection);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Same shape as LoadFromXml, reading entries tagged "AddressObject" from the DSN
            /// table. Output fields are loaded by the base helper.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                InputFields.Clear();

                foreach (string names in Enum.GetNames(typeof(eInputFields)))
                {
                    string fldName = GetStringFromDSN(connection_, table_, setup_, "AddressObject", names, "");

                    if (fldName != "")
                        InputFields.Add(names, fldName);
                }

                LoadOutputFieldsFromDSN(connection_, table_, setup_, "AddressObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Stores roles and selections as entries tagged "AddressObject", using the same
            /// "column,DataType,Size" form as the XML.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "AddressObject", field.Key, field.Value);
                    }
                }

                if (SelectedOutputList.Count > 0)
                {
                    foreach (string field in SelectedOutputList)
                    {
                        int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

                        SetStringInDSN(connection_, table_, setup_, "AddressObject", field,
                        string.Format("{0},{1},{2}", OutputFields[outFieldIndex].FieldName, OutputFields[outFieldIndex].DataType.ToString(), OutputFields[outFieldIndex].Size));
                    }
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Resolves buffer positions for the run. Input positions come back under their stored
            /// names and are re-keyed to current names when translation is on. ProcessInput can
            /// then look them up with the keys in InputFields, which LoadInputsFromMetaData
            /// translated the same way. Every key in InputFields must end up in FieldPos, or
            /// ProcessInput throws KeyNotFoundException.
            /// </summary>
            public bool PreExecute(GlobalPersonatorSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                IDTSInput100 input = componentMetaData_.InputCollection[0];

                Settings = settings_;

                FieldPos = new Dictionary<string, int>();
                Dictionary<string, int> tmpPos = new Dictionary<string, int>();
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref tmpPos);
                foreach (KeyValuePair<string, int> kvp in tmpPos)
                    if (IsBackwardCompat && CompatibleFields.ContainsKey(kvp.Key))
                        FieldPos.Add(CompatibleFields[kvp.Key], kvp.Value);
                    else
                        FieldPos.Add(kvp.Key, kvp.Value);

                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

                return true;
            }

            /// <summary>
            /// Appends the address part of one row to record_ as RecField pairs whose names have
            /// "In" removed, so InLocality becomes Locality. Country is sent on every call. When no
            /// column is mapped to InCountry, or the mapped cell is null or empty, the default
            /// country from Opts is used, or an empty string when that default is None. For
            /// example, AddrDefaultCountry = USA and a blank country cell give Country = "USA".
            /// </summary>
            public bool ProcessInput(PipelineBuffer buffer_, ref List<RecField> record_)
            {
                if (!Parent.ProcessAddr)
                    return false;

                if (!InputFields.ContainsKey("InCountry"))
                    if (Parent.Opts.AddrDefaultCountry != GlobalPersonatorData.eCountryOfOrigin.None)
                        record_.Add(new RecField("Country", Parent.Opts.AddrDefaultCountry.ToString()));
                    else
                        record_.Add(new RecField("Country", ""));

                foreach (KeyValuePair<string, string> field in InputFields)
                {
                    int fldpos = FieldPos[field.Key];

                    string val = GetStringFromBuffer(buffer_, fldpos);

                    if (field.Key.Equals("InCountry"))
                    {
                        if (string.IsNullOrEmpty(val))
                        {
                            if (Parent.Opts.AddrDefaultCountry != GlobalPersonatorData.eCountryOfOrigin.None)
                                record_.Add(new RecField("Country", Parent.Opts.AddrDefaultCountry.ToString()));
                            else
                                record_.Add(new RecField("Country", ""));
                        }
                        else
                            record_.Add(new RecField("Country", val));
                    }
                    else
                        record_.Add(new RecField(field.Key.Replace("In", ""), val));

                }

                return true;
            }

            /// <summary>
            /// Copies each selected address field from the response into the row just added to
            /// outBuffer_. The response field is looked up by exact name, for example
            /// "OutLocality". A field missing from the response leaves that cell unset, unlike
            /// PhoneObject, which writes an empty string.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, OutputRecord record_)
            {
                if (!Parent.ProcessAddr)
                    return false;

                foreach (string fldName in SelectedOutputList)
                {
                    string srcFldName = "Out" + fldName;

                    int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), srcFldName);

                    // Find the corresponding output field in the response
                    RecField outField = record_.OutputFields.Find(delegate (RecField item) { return item.Field.Equals(srcFldName); });
                    if (outField != null)
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, outFieldIndex], OutputFields[outFieldIndex], outField.Value);
                }

                return true;
            }

            /// <summary>
            /// Returns null when the address group is off. Otherwise it collects a warning when no
            /// output is selected, and an error for any mapped input or bound output whose column
            /// type is not a string type (DT_STR, DT_WSTR, DT_TEXT, DT_NTEXT).
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalPersonatorSettings settings_)
            {
                if (!Parent.ProcessAddr)
                    return null;

                ErrorInfo[] returnVal = null;

                // Give warning if no output fields selected.
                if (SelectedOutputList.Count == 0)
                    returnVal = AppendErrorInfo(returnVal,
                        new ErrorInfo(eErrorType.Warning,
                            GetLocalizedString("vldAddressError"),
                            "Address",
                            string.Format(GetLocalizedString("vldOutputWarning"), "Address"),
                            GetLocalizedString("vldOutputWarningt")));

                // Validate that all input fields are proper data types.
                DataType dataType;

                foreach (KeyValuePair<string, string> field in InputFields)
                {
                    // Check input fields to see if they are the proper data type.
                    if (FieldDataType(field.Key, metaData_.InputCollection[0].InputColumnCollection, out dataType))
                    {
                        if (dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
                            returnVal = AppendErrorInfo(returnVal,
                                new ErrorInfo(eErrorType.Error,
                                    field.Key,
                                    GetLocalizedString("vldAddressError"),
                                    string.Format(GetLocalizedString("vldInputDTError"), field.Key, dataType.ToString()),
                                    GetLocalizedString("vldInputDTErrort")));
                    }
                }

                // Validate that all output fields are proper data types.
                for (int i = 0; i < OutputFields.Length; ++i)
                {
                    // Fields for which FieldDataType reports no column in the first output are not
                    // checked.
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType))
                    {
                        // Check latitude and longitude fields.
                        if (i == (int)eOutputFields.OutLongitude || i == (int)eOutputFields.OutLatitude)
                        {
                            // Latitude and longitude may also be numeric (DT_DECIMAL, DT_NUMERIC,
                            // DT_R4, DT_R8), since ChangeNumericFieldType can give them a numeric
                            // type.
                            if (dataType != DataType.DT_STR &&
                                dataType != DataType.DT_WSTR &&
                                dataType != DataType.DT_TEXT &&
                                dataType != DataType.DT_NTEXT &&
                                dataType != DataType.DT_DECIMAL &&
                                dataType != DataType.DT_NUMERIC &&
                                dataType != DataType.DT_R4 &&
                                dataType != DataType.DT_R8)
                            {
                                returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error,
                                    GetLocalizedString("vldAddressError"),
                                    Enum.GetNames(typeof(eOutputFields))[i],
                                    string.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, dataType.ToString()),
                                    GetLocalizedString("vldOutputError2t")));
                            }
                        }
                        else if (dataType != DataType.DT_STR
                            && dataType != DataType.DT_WSTR
                            && dataType != DataType.DT_TEXT
                            && dataType != DataType.DT_NTEXT)
                        {
                            returnVal = AppendErrorInfo(returnVal,
                                new ErrorInfo(eErrorType.Error,
                                    GetLocalizedString("vldAddressError"),
                                    Enum.GetNames(typeof(eOutputFields))[i],
                                    string.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, dataType.ToString()),
                                    GetLocalizedString("vldOutputError2t")));
                        }
                    }
                }

                return returnVal;
            }
        }

        /// <summary>
        /// Email section. It has one input role (EInEmail) and six output fields. Its "EIn" and
        /// "EOut" prefixes are what route its keys by the first letter 'E' in
        /// LoadInputsFromMetaData and LoadOutputsFromMetaData. It works like AddressObject, without
        /// name translation or default values.
        /// </summary>
        public class EmailObject : MDSSISDataStore
        {
            public enum eInputFields
            {
                EInEmail
            }

            public enum eOutputFields
            {
                EOutEmailAddress,
                EOutMailboxName,
                EOutDomainName,
                EOutTopLevelDomain,
                EOutTopLevelDomainName,
                EOutDateChecked
            }

            public Dictionary<string, string> InputFields;
            public OutputField[] OutputFields;
            public List<string> SelectedOutputList;

            Dictionary<string, int> FieldPos;
            int[,] OutputMappings;

            GlobalPersonatorData Parent;

            /// <summary>
            /// Same "sz"-prefix rule as AddressObject: each name minus "sz" must equal an
            /// eOutputFields member.
            /// </summary>
            enum eOutputFieldSize
            {
                szEOutDomainName = 50,
                szEOutEmailAddress = 75,
                szEOutMailboxName = 25,
                szEOutTopLevelDomain = 10,
                szEOutTopLevelDomainName = 50,
                szEOutDateChecked = 50,
            }

            public EmailObject(GlobalPersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(GlobalPersonatorLoc));

                Parent = parent_;

                InputFields = new Dictionary<string, string>();

                Dictionary<string, int> outFieldSizes = new Dictionary<string, int>();

                foreach (string nm in Enum.GetNames(typeof(eOutputFieldSize)))
                {
                    string outFld = nm.Replace("sz", "");
                    outFieldSizes.Add(outFld, (int)Enum.Parse(typeof(eOutputFieldSize), nm));
                }

                int outFieldCount = Enum.GetNames(typeof(eOutputFields)).Length;
                OutputFields = new OutputField[outFieldCount];
                OutputMappings = new int[4, outFieldCount];

                for (int i = 0; i < outFieldCount; ++i)
                {
                    string nm = Enum.GetName(typeof(eOutputFields), i);
                    int size = outFieldSizes[nm];

                    OutputFields[i] = new OutputField(DataType.DT_STR, size);
                }
            }

            /// <summary>
            /// Every email output is character data, so all fields are retyped, unlike
            /// AddressObject.
            /// </summary>
            public void ChangeCharacterFieldType(DataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }

            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        if (string.Compare(field.Value, field_, true) == 0)
                        {
                            // A match has been made, so issue a warning.
                            usage_ = field.Key;

                            return true;
                        }
                    }
                }

                usage_ = "";

                return false;
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }

            /// <summary>
            /// Binds a metadata output column to its field. The recorded selection drops "EOut", so
            /// "EOutDomainName" is kept as "DomainName".
            /// </summary>
            public bool LoadOutputFields(IDTSOutputColumn100 outCol, string fldName)
            {
                int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), fldName);

                if (outFieldIndex >= 0)
                {
                    OutputFields[outFieldIndex].FieldName = outCol.Name;
                    OutputFields[outFieldIndex].DataType = outCol.DataType;
                    OutputFields[outFieldIndex].Size = outCol.Length;

                    // Strip "Out" off the field name.
                    SelectedOutputList.Add(fldName.Replace("EOut", ""));

                    return true;
                }

                return false;
            }

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (SelectedOutputList.Count > 0)
                    SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001); // Store the output fields as UTF-8.

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Reads inputs by role name, and outputs through the base helper, from the EmailObject
            /// element found anywhere in the document.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("EmailObject")[0];

                InputFields.Clear();

                foreach (string nm in Enum.GetNames(typeof(eInputFields)))
                {
                    string fldName = GetStringFromXml(section, nm, "");

                    if (fldName != "")
                        InputFields.Add(nm, fldName);
                }

                LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement emailSection = xmlDoc_.CreateElement("EmailObject");

                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        SetStringInXml(xmlDoc_, emailSection, field.Key, field.Value);
                    }
                }

                if (SelectedOutputList.Count > 0)
                {
                    foreach (string field in SelectedOutputList)
                    {
                        int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

                        SetStringInXml(xmlDoc_, emailSection, field,
                        string.Format("{0},{1},{2}", OutputFields[outFieldIndex].FieldName, OutputFields[outFieldIndex].DataType.ToString(), OutputFields[outFieldIndex].Size));
                    }
                }

                xmlSection_.AppendChild(emailSection);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                InputFields.Clear();

                foreach (string names in Enum.GetNames(typeof(eInputFields)))
                {
                    string fldName = GetStringFromDSN(connection_, table_, setup_, "EmailObject", names, "");

                    if (fldName != "")
                        InputFields.Add(names, fldName);
                }

                LoadOutputFieldsFromDSN(connection_, table_, setup_, "EmailObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "EmailObject", field.Key, field.Value);
                    }
                }

                if (SelectedOutputList.Count > 0)
                {
                    foreach (string field in SelectedOutputList)
                    {
                        int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

                        SetStringInDSN(connection_, table_, setup_, "EmailObject", field,
                        string.Format("{0},{1},{2}", OutputFields[outFieldIndex].FieldName, OutputFields[outFieldIndex].DataType.ToString(), OutputFields[outFieldIndex].Size));
                    }
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Builds FieldPos and OutputMappings for the run. Keys are used as stored, because
            /// email names have no older forms.
            /// </summary>
            public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                FieldPos = new Dictionary<string, int>();
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref FieldPos);

                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

                return true;
            }

            /// <summary>
            /// Adds one RecField per mapped role with "EIn" removed, so the address travels as
            /// "Email". Nothing is added when no column is mapped.
            /// </summary>
            public bool ProcessInput(PipelineBuffer buffer_, ref List<RecField> record)
            {
                if (!Parent.ProcessEmail)
                    return false;

                foreach (KeyValuePair<string, string> field in InputFields)
                {
                    int fldpos = FieldPos[field.Key];

                    record.Add(new RecField(field.Key.Replace("EIn", ""), GetStringFromBuffer(buffer_, fldpos)));

                }

                return true;
            }

            /// <summary>
            /// Rebuilds "EOut" plus the name for each selected field and writes the response value
            /// when the response holds that field. Absent fields leave the cell unset.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, OutputRecord record)
            {
                if (!Parent.ProcessEmail)
                    return false;

                foreach (string fldName in SelectedOutputList)
                {
                    string srcFldName = "EOut" + fldName;

                    int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), srcFldName);

                    // Find the corresponding output field in the response
                    RecField outField = record.OutputFields.Find(delegate (RecField item) { return item.Field.Equals(srcFldName); });
                    if (outField != null)
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, outFieldIndex], OutputFields[outFieldIndex], outField.Value);
                }

                return true;
            }

            /// <summary>
            /// Same checks as AddressObject.Validate, with every mapped input and bound output
            /// required to be a string type.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalPersonatorSettings settings_)
            {
                if (!Parent.ProcessEmail)
                    return null;

                ErrorInfo[] returnVal = null;

                // Give warning if no output fields selected.
                if (SelectedOutputList.Count == 0)
                    returnVal = AppendErrorInfo(returnVal,
                        new ErrorInfo(eErrorType.Warning,
                            GetLocalizedString("vldEmailError"),
                            "Email",
                            string.Format(GetLocalizedString("vldOutputWarning"), "Email"),
                            GetLocalizedString("vldOutputWarningt")));

                // Validate that all input fields are proper data types.
                DataType dataType;

                foreach (KeyValuePair<string, string> field in InputFields)
                {
                    // Check input fields to see if they are the proper data type.
                    if (FieldDataType(field.Key, metaData_.InputCollection[0].InputColumnCollection, out dataType))
                    {
                        if (dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
                            returnVal = AppendErrorInfo(returnVal,
                                new ErrorInfo(eErrorType.Error,
                                    field.Key,
                                    GetLocalizedString("vldEmailError"),
                                    string.Format(GetLocalizedString("vldInputDTError"), field.Key, dataType.ToString()),
                                    GetLocalizedString("vldInputDTErrort")));
                    }
                }
                // Validate that all output fields are proper data types.
                for (int i = 0; i < OutputFields.Length; ++i)
                {
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType))
                    {
                        if (dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
                            returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldEmailError"), Enum.GetNames(typeof(eOutputFields))[i], string.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, dataType.ToString()), GetLocalizedString("vldOutputError2t")));
                    }
                }
                return returnVal;
            }
        }

        /// <summary>
        /// Output routing. It has four filter slots, one per output pin, each set to NoFilter,
        /// PreBuiltFilter or CustomFilter. FilterOutput returns the first slot whose filter matches
        /// a response's result codes, where a NoFilter slot matches anything, and the row goes to
        /// that pin. It also owns the single ResultCode output column.
        /// </summary>
        public class Filtering : MDSSISDataStore
        {
            GlobalPersonatorData Parent;

            public enum eOutputFields
            {
                ResultCode,
            }

            public enum eFilterTypes
            {
                NoFilter,
                PreBuiltFilter,
                CustomFilter
            }

            /// <summary>
            /// Slot i belongs to output pin i. Names in metadata, XML and DSN are 1-based
            /// (FilterType1 to FilterType4).
            /// </summary>
            public eFilterTypes[] FilterTypes = new eFilterTypes[4];
            public string[] PreBuiltFilters = new string[4];
            public string[] CustomFilters = new string[4];
            /// <summary>
            /// A single ResultCode column, created by the constructor as DT_STR of length 100.
            /// </summary>
            public OutputField[] OutputFields = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];

            private int[,] OutputMappings = new int[4, Enum.GetValues(typeof(eOutputFields)).Length];

            /// <summary>
            /// Replaced in PreExecute with the run's settings. FilterOutput updates that settings'
            /// ResultCodes array on every call.
            /// </summary>
            private GlobalPersonatorSettings Settings = new GlobalPersonatorSettings();

            /// <summary>
            /// One evaluator per slot. A null entry marks a NoFilter slot.
            /// </summary>
            private MDBinaryEvaluator[] Evaluators = new MDBinaryEvaluator[4];

            public Filtering(GlobalPersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(GlobalPersonatorLoc));

                Parent = parent_;

                // Every slot starts as NoFilter with empty filter texts, so an unconfigured
                // component sends every response to slot 0.
                OutputFields[0] = new OutputField(DataType.DT_STR, 100);

                for (int i = 0; i < FilterTypes.Length; ++i)
                    FilterTypes[i] = eFilterTypes.NoFilter;
                for (int i = 0; i < PreBuiltFilters.Length; ++i)
                    PreBuiltFilters[i] = "";
                for (int i = 0; i < CustomFilters.Length; ++i)
                    CustomFilters[i] = "";
            }

            public void ChangeCharacterFieldType(DataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }

            /// <summary>
            /// Filtering has no input columns, so it never claims one.
            /// </summary>
            public bool IsInputField(string field_, out string usage_)
            {
                usage_ = "";
                return false;
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }

            /// <summary>
            /// Reads the ResultCode column and the 1-based filter properties, keeping the current
            /// value for any property that is absent.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < FilterTypes.Length; ++i)
                    FilterTypes[i] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(properties, string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
                for (int i = 0; i < PreBuiltFilters.Length; ++i)
                    PreBuiltFilters[i] = GetStringPropertyFromMetaData(properties, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
                for (int i = 0; i < CustomFilters.Length; ++i)
                    CustomFilters[i] = GetStringPropertyFromMetaData(properties, string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001); // Store the output fields as UTF-8.

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Writes all three settings for each of the four slots. SaveFilters clears the old
            /// property first, so an emptied filter string leaves no stale value behind.
            /// </summary>
            public void SaveFiltersToMetaData(IDTSCustomPropertyCollection100 properties_)
            {
                for (int i = 0; i < 4; ++i)
                {
                    SaveFilters(properties_, string.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
                    SaveFilters(properties_, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
                    SaveFilters(properties_, string.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
                }
            }

            private void SaveFilters(IDTSCustomPropertyCollection100 properties, string field, string value)
            {
                ClearCustomPropertiesByIndex(properties, field);

                // An enum name is never empty, so FilterTypeN is always written. PreBuiltFilterN
                // and CustomFilterN are written only when non-empty.
                if (!string.IsNullOrEmpty(value))
                {
                    SetCustomProperty(properties, field, value);
                }
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("Filtering")[0];

                LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < FilterTypes.Length; ++i)
                    FilterTypes[i] = (eFilterTypes)GetEnumerationFromXml(section, string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
                for (int i = 0; i < PreBuiltFilters.Length; ++i)
                    PreBuiltFilters[i] = GetStringFromXml(section, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
                for (int i = 0; i < CustomFilters.Length; ++i)
                    CustomFilters[i] = GetStringFromXml(section, string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Empty filter strings are not written. On load, their entries keep the values the
            /// instance already holds.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement filteringSection = xmlDoc_.CreateElement("Filtering");

                SaveOutputFieldsToXml(xmlDoc_, filteringSection, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < 4; ++i)
                {
                    if (!string.IsNullOrEmpty(FilterTypes[i].ToString()))
                        SetStringInXml(xmlDoc_, filteringSection, string.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());

                    if (!string.IsNullOrEmpty(PreBuiltFilters[i].ToString()))
                        SetStringInXml(xmlDoc_, filteringSection, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());

                    if (!string.IsNullOrEmpty(CustomFilters[i].ToString()))
                        SetStringInXml(xmlDoc_, filteringSection, string.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
                }

                xmlSection_.AppendChild(filteringSection);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                LoadOutputFieldsFromDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < FilterTypes.Length; ++i)
                    FilterTypes[i] = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Filtering", string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
                for (int i = 0; i < PreBuiltFilters.Length; ++i)
                    PreBuiltFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
                for (int i = 0; i < CustomFilters.Length; ++i)
                    CustomFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SaveOutputFieldsToDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < 4; ++i)
                {
                    if (!string.IsNullOrEmpty(FilterTypes[i].ToString()))
                        SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());

                    if (!string.IsNullOrEmpty(PreBuiltFilters[i].ToString()))
                        SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());

                    if (!string.IsNullOrEmpty(CustomFilters[i].ToString()))
                        SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Prepares routing for a run. It maps the ResultCode column and builds a fresh
            /// evaluator over settings_.ResultCodes for every PreBuiltFilter or CustomFilter slot.
            /// Settings must be assigned before the loop, because the evaluators and FilterOutput
            /// share its ResultCodes array.
            /// </summary>
            public bool PreExecute(GlobalPersonatorSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
                Settings = settings_;

                for (int i = 0; i < Evaluators.Length; ++i)
                {
                    Evaluators[i] = null;
                    if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter)
                    {
                        Evaluators[i] = new MDBinaryEvaluator(CustomFilters[i], Settings.ResultCodes);
                        Evaluators[i].InitializeLocalizedResources(typeof(QuadeVikLoc));
                    }
                }

                return true;
            }

            /// <summary>
            /// Chooses the output slot for one response. Every known result code is first marked
            /// true or false by testing whether resultCode_ contains it. Slots are then tried in
            /// order, and a null evaluator (NoFilter) or one that evaluates true wins. An evaluator
            /// that throws is passed over, and slot 0 is returned when none match. Because this
            /// writes the shared ResultCodes array, callers must not run it concurrently.
            /// </summary>
            public int FilterOutput(string resultCode_)
            {
                // Contains is an ordinal substring test on the comma-separated code list.
                for (int i = 0; i < Settings.ResultCodes.Length; ++i)
                    Settings.ResultCodes[i].Value = resultCode_.Contains(Settings.ResultCodes[i].Code);

                // Example: with types [CustomFilter, NoFilter, NoFilter, NoFilter], a response
                // goes to slot 0 when the expression holds and to slot 1 otherwise.
                for (int i = 0; i < Evaluators.Length; ++i)
                {
                    try
                    {
                        if (Evaluators[i] == null || Evaluators[i].Evaluate(Settings.ResultCodes))
                            return i;
                    }
                    catch { }
                }
                return 0;
            }

            /// <summary>
            /// Writes the combined result-code string into the ResultCode column of the chosen pin.
            /// </summary>
            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, int outPin_, PipelineBuffer outBuffer_, string resultCode_)
            {
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 0], OutputFields[0], resultCode_);
                return true;
            }

            /// <summary>
            /// Checks the filter settings. Each filtered slot's expression is built and evaluated
            /// once, so expression errors surface at design time. A NoFilter slot may not come
            /// before a filtered one, and a warning is raised when no slot is NoFilter.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalPersonatorSettings settings_)
            {
                ErrorInfo[] returnVal = null;

                #region Code Checking
                for (int i = 0; i < FilterTypes.Length; ++i)
                {
                    try
                    {
                        if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter)
                        {
                            MDBinaryEvaluator evaluator = new MDBinaryEvaluator(CustomFilters[i], settings_.ResultCodes);
                            evaluator.InitializeLocalizedResources(typeof(QuadeVikLoc));
                            evaluator.Evaluate(settings_.ResultCodes);
                        }
                    }
                    catch (Exception ex)
                    {
                        returnVal = AppendErrorInfo(returnVal,
                            new ErrorInfo(eErrorType.Error,
                                GetLocalizedString("vldFilterError"), string.Format("edOFCustom{0}", i + 1),
                                string.Format(GetLocalizedString("vldFilterError1"), CustomFilters[i], ex.Message),
                                GetLocalizedString("vldFilterError1t")));
                    }
                }

                // Reports an error for slot i once for each later filtered slot. For example,
                // [NoFilter, CustomFilter, CustomFilter, NoFilter] gives two errors for slot 1.
                for (int i = 0; i < FilterTypes.Length; ++i)
                {
                    if (FilterTypes[i] == eFilterTypes.NoFilter)
                        for (int j = i + 1; j < FilterTypes.Length; ++j)
                            if (FilterTypes[j] != eFilterTypes.NoFilter)
                                returnVal = AppendErrorInfo(returnVal,
                                    new ErrorInfo(eErrorType.Error,
                                        GetLocalizedString("vldFilterError"), string.Format("cbOFPreBuilt{0}", i + 1),
                                        string.Format(GetLocalizedString("vldFilterError2"), i + 1),
                                        GetLocalizedString("vldFilterError2t")));
                }

                // Without any NoFilter slot, a response that matches no filter falls back to slot
                // 0 in FilterOutput.
                bool hasDefault = false;
                for (int i = 0; i < FilterTypes.Length; ++i)
                    hasDefault |= FilterTypes[i] == eFilterTypes.NoFilter;

                if (!hasDefault)
                    returnVal = AppendErrorInfo(returnVal,
                        new ErrorInfo(eErrorType.Warning,
                            GetLocalizedString("vldFilterError"), "cbOFPreBuilt1",
                            GetLocalizedString("vldFilterError3"),
                            GetLocalizedString("vldFilterError3t")));
                #endregion

                // Validate that all output fields are proper data types.
                DataType dataType;

                for (int i = 0; i < OutputFields.Length; ++i)
                {
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType))
                    {
                        if (
                            dataType != DataType.DT_STR &&
                            dataType != DataType.DT_WSTR &&
                            dataType != DataType.DT_TEXT &&
                            dataType != DataType.DT_NTEXT)
                        {
                            returnVal = AppendErrorInfo(returnVal,
                                new ErrorInfo(eErrorType.Error,
                                    GetLocalizedString("vldFilterError"),
                                    Enum.GetNames(typeof(eOutputFields))[i],
                                    string.Format(GetLocalizedString("vldFilterError4"),
                                        OutputFields[i].FieldName,
                                        dataType.ToString()),
                                    GetLocalizedString("vldFilterError4t")));
                        }
                    }
                }

                return returnVal;
            }
        }

        /// <summary>
        /// Name section. It has full-name and company inputs ("NIn" prefix) and thirteen outputs
        /// ("NOut" prefix) covering two parsed names and their genders. It follows the same bind,
        /// persist, map and copy steps as EmailObject.
        /// </summary>
        public class NameObject : MDSSISDataStore
        {
            public enum eInputFields
            {
                NInFullName,
                NInCompany
            }

            public enum eOutputFields
            {
                NOutCompany,
                NOutNamePrefix,
                NOutNameFirst,
                NOutNameMiddle,
                NOutNameLast,
                NOutNameSuffix,
                NOutGender,
                NOutNamePrefix2,
                NOutNameFirst2,
                NOutNameMiddle2,
                NOutNameLast2,
                NOutNameSuffix2,
                NOutGender2,
            }

            /// <summary>
            /// Highest output filter index: the editor keeps one filter row per output (four).
            /// </summary>
            public static class eFilter
            {
                public const int Max = 3;
            }

            public Dictionary<string, string> InputFields;
            public OutputField[] OutputFields;
            public List<string> SelectedOutputList;

            Dictionary<string, int> FieldPos;
            int[,] OutputMappings;

            GlobalPersonatorData Parent;

            /// <summary>
            /// Same "sz"-prefix rule as the other sections. Gender fields are one character wide.
            /// </summary>
            enum eOutputFieldSize
            {
                szNOutCompany = 128,
                szNOutNamePrefix = 20,
                szNOutNameFirst = 35,
                szNOutNameMiddle = 20,
                szNOutNameLast = 35,
                szNOutNameSuffix = 20,
                szNOutGender = 1,
                szNOutNamePrefix2 = 20,
                szNOutNameFirst2 = 35,
                szNOutNameMiddle2 = 20,
                szNOutNameLast2 = 35,
                szNOutNameSuffix2 = 20,
                szNOutGender2 = 1,
            }

            public NameObject(GlobalPersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(GlobalPersonatorLoc));

                Parent = parent_;

                InputFields = new Dictionary<string, string>();

                Dictionary<string, int> outFieldSizes = new Dictionary<string, int>();

                foreach (string nm in Enum.GetNames(typeof(eOutputFieldSize)))
                {
                    string outFld = nm.Replace("sz", "");
                    outFieldSizes.Add(outFld, (int)Enum.Parse(typeof(eOutputFieldSize), nm));
                }

                int outFieldCount = Enum.GetNames(typeof(eOutputFields)).Length;
                OutputFields = new OutputField[outFieldCount];
                OutputMappings = new int[4, outFieldCount];

                for (int i = 0; i < outFieldCount; ++i)
                {
                    string nm = Enum.GetName(typeof(eOutputFields), i);
                    int size = outFieldSizes[nm];

                    OutputFields[i] = new OutputField(DataType.DT_STR, size);
                }
            }

            public void ChangeCharacterFieldType(DataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }

            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        if (string.Compare(field.Value, field_, true) == 0)
                        {
                            // A match has been made, so issue a warning.
                            usage_ = field.Key;

                            return true;
                        }
                    }
                }

                usage_ = "";

                return false;
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }

            /// <summary>
            /// Drops "NOut" from the recorded selection, so "NOutNameFirst2" becomes "NameFirst2".
            /// </summary>
            public bool LoadOutputFields(IDTSOutputColumn100 outCol, string fldName)
            {
                int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), fldName);

                if (outFieldIndex >= 0)
                {
                    OutputFields[outFieldIndex].FieldName = outCol.Name;
                    OutputFields[outFieldIndex].DataType = outCol.DataType;
                    OutputFields[outFieldIndex].Size = outCol.Length;

                    // Strip "Out" off the field name.
                    SelectedOutputList.Add(fldName.Replace("NOut", ""));

                    return true;
                }

                return false;
            }

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (SelectedOutputList.Count > 0)
                    SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001); // Store the output fields as UTF-8.

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("NameObject")[0];

                InputFields.Clear();

                foreach (string nm in Enum.GetNames(typeof(eInputFields)))
                {
                    string fldName = GetStringFromXml(section, nm, "");

                    if (fldName != "")
                        InputFields.Add(nm, fldName);
                }

                LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement nameSection = xmlDoc_.CreateElement("NameObject");

                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        SetStringInXml(xmlDoc_, nameSection, field.Key, field.Value);
                    }
                }

                if (SelectedOutputList.Count > 0)
                {
                    foreach (string field in SelectedOutputList)
                    {
                        int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

                        SetStringInXml(xmlDoc_, nameSection, field,
                        string.Format("{0},{1},{2}", OutputFields[outFieldIndex].FieldName, OutputFields[outFieldIndex].DataType.ToString(), OutputFields[outFieldIndex].Size));
                    }
                }

                xmlSection_.AppendChild(nameSection);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                InputFields.Clear();

                foreach (string names in Enum.GetNames(typeof(eInputFields)))
                {
                    string fldName = GetStringFromDSN(connection_, table_, setup_, "NameObject", names, "");

                    if (fldName != "")
                        InputFields.Add(names, fldName);
                }

                LoadOutputFieldsFromDSN(connection_, table_, setup_, "NameObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "NameObject", field.Key, field.Value);
                    }
                }

                if (SelectedOutputList.Count > 0)
                {
                    foreach (string field in SelectedOutputList)
                    {
                        int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

                        SetStringInDSN(connection_, table_, setup_, "NameObject", field,
                        string.Format("{0},{1},{2}", OutputFields[outFieldIndex].FieldName, OutputFields[outFieldIndex].DataType.ToString(), OutputFields[outFieldIndex].Size));
                    }
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Builds FieldPos and OutputMappings for the run, keyed by the stored role names.
            /// </summary>
            public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                FieldPos = new Dictionary<string, int>();
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref FieldPos);

                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

                return true;
            }

            /// <summary>
            /// Sends "FullName" and "Company", named by dropping "NIn" from the role key, only for
            /// roles that have a mapped column.
            /// </summary>
            public bool ProcessInput(PipelineBuffer buffer_, ref List<RecField> record)
            {
                if (!Parent.ProcessName)
                    return false;

                foreach (KeyValuePair<string, string> field in InputFields)
                {
                    int fldpos = FieldPos[field.Key];

                    record.Add(new RecField(field.Key.Replace("NIn", ""), GetStringFromBuffer(buffer_, fldpos)));

                }

                return true;
            }

            /// <summary>
            /// Rebuilds "NOut" plus the name for each selected field and writes only the fields
            /// present in the response.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, OutputRecord record)
            {
                if (!Parent.ProcessName)
                    return false;

                foreach (string fldName in SelectedOutputList)
                {
                    string srcFldName = "NOut" + fldName;

                    int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), srcFldName);

                    // Find the corresponding output field in the response
                    RecField outField = record.OutputFields.Find(delegate (RecField item) { return item.Field.Equals(srcFldName); });
                    if (outField != null)
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, outFieldIndex], OutputFields[outFieldIndex], outField.Value);
                }

                return true;
            }

            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalPersonatorSettings settings_)
            {
                if (!Parent.ProcessName)
                    return null;

                ErrorInfo[] returnVal = null;

                // Give warning if no output fields selected.
                if (SelectedOutputList.Count == 0)
                    returnVal = AppendErrorInfo(returnVal,
                        new ErrorInfo(eErrorType.Warning,
                            GetLocalizedString("vldNameError"),
                            "Name",
                            string.Format(GetLocalizedString("vldOutputWarning"), "Name"),
                            GetLocalizedString("vldOutputWarningt")));

                // Validate that all input fields are proper data types.
                DataType dataType;

                foreach (KeyValuePair<string, string> field in InputFields)
                {
                    // Check input fields to see if they are the proper data type.
                    if (FieldDataType(field.Key, metaData_.InputCollection[0].InputColumnCollection, out dataType))
                    {
                        if (dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
                            returnVal = AppendErrorInfo(returnVal,
                                new ErrorInfo(eErrorType.Error,
                                    field.Key,
                                    GetLocalizedString("vldNameError"),
                                    string.Format(GetLocalizedString("vldInputDTError"), field.Key, dataType.ToString()),
                                    GetLocalizedString("vldInputDTErrort")));
                    }
                }
                // Validate that all output fields are proper data types.
                for (int i = 0; i < OutputFields.Length; ++i)
                {
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType))
                    {
                        if (dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
                            returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldNameError"), Enum.GetNames(typeof(eOutputFields))[i], string.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, dataType.ToString()), GetLocalizedString("vldOutputError2t")));
                    }
                }
                return returnVal;
            }
        }

        /// <summary>
        /// Processing options for every section, plus the parent's output data types and process
        /// flags. Saving writes a group's options only when that group is switched on. The parent
        /// clears all custom properties before saving, so the options of a switched-off group
        /// disappear from metadata, and a later load keeps whatever values this instance already
        /// holds.
        /// </summary>
        public class Options : MDSSISDataStore
        {
            private GlobalPersonatorData Parent;

            public eNameOrderHints NameOrderHint = eNameOrderHints.Varying;
            public eGenderPopulation GenderPopulation = eGenderPopulation.Mixed;
            public eGenderAggression GenderAggression = eGenderAggression.Neutral;
            public eMiddleNameLogic MiddleNameLogic;
            public bool FirstNameCorrection;

            public eLineSeparator LineSeparator;
            public eOutputScript OutputScript;
            /// <summary>
            /// AddrDefaultCountry fills the country for rows that have none (see
            /// AddressObject.ProcessInput).
            /// </summary>
            public eCountryOfOrigin AddrCountryOfOrigin = eCountryOfOrigin.USA;
            public eCountryOfOrigin AddrDefaultCountry = eCountryOfOrigin.USA;
            public eAddressStyles AddressStyle;

            public bool DomainCorrection = true;
            public eMailboxValidation MailboxValidation = eMailboxValidation.Express;

            /// <summary>
            /// DefaultCallingCode falls back to an empty string on metadata and XML loads rather
            /// than keeping its current value.
            /// </summary>
            public string DefaultCallingCode = string.Empty;
            public ePhoneVerificationOption PhoneVerificationOption = ePhoneVerificationOption.Express;
            /// <summary>
            /// PhoneCountryOfOrigin is sent as CountryOfOrigin when not None. PhoneCountry fills a
            /// missing phone country.
            /// </summary>
            public eCountryOfOrigin PhoneCountryOfOrigin = eCountryOfOrigin.USA;
            public eCountryOfOrigin PhoneCountry = eCountryOfOrigin.USA;
            public bool CallerID;

            public eAction Action = eAction.Check;

            public int PhoneTimeToWait = 2;
            public int EmailTimeToWait = 25;
            public string ProcessAction = string.Empty;

            public Options(GlobalPersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(GlobalPersonatorLoc));

                Parent = parent_;
            }

            /// <summary>
            /// Reads each option from the component's custom properties, passing the current value
            /// as the fallback. The process flags read here override those inferred from mapped
            /// inputs, because the parent loads Opts last.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                Parent.OutputDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);
                Parent.OutputLatLongDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputLatLongDataType", typeof(DataType), (int)Parent.OutputDataType);

                Parent.ProcessName = GetBoolPropertyFromMetaData(properties, "ProcessName", Parent.ProcessName);
                Parent.ProcessNameOpts = GetBoolPropertyFromMetaData(properties, "ProcessNameOpts", Parent.ProcessNameOpts);
                NameOrderHint = (eNameOrderHints)GetEnumeratedPropertyFromMetaData(properties, "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
                GenderAggression = (eGenderAggression)GetEnumeratedPropertyFromMetaData(properties, "GenderAggression", typeof(eGenderAggression), (int)GenderAggression);
                GenderPopulation = (eGenderPopulation)GetEnumeratedPropertyFromMetaData(properties, "GenderPopulation", typeof(eGenderPopulation), (int)GenderPopulation);
                MiddleNameLogic = (eMiddleNameLogic)GetEnumeratedPropertyFromMetaData(properties, "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
                FirstNameCorrection = GetBoolPropertyFromMetaData(properties, "FirstNameCorrection", FirstNameCorrection);

                Parent.ProcessAddr = GetBoolPropertyFromMetaData(properties, "ProcessAddr", Parent.ProcessAddr);
                LineSeparator = (eLineSeparator)GetEnumeratedPropertyFromMetaData(properties, "LineSeparator", typeof(eLineSeparator), (int)LineSeparator);
                OutputScript = (eOutputScript)GetEnumeratedPropertyFromMetaData(properties, "OutputScript", typeof(eOutputScript), (int)OutputScript);
                AddrCountryOfOrigin = (eCountryOfOrigin)GetEnumeratedPropertyFromMetaData(properties, "AddrCountryOfOrigin", typeof(eCountryOfOrigin), (int)AddrCountryOfOrigin);
                AddrDefaultCountry = (eCountryOfOrigin)GetEnumeratedPropertyFromMetaData(properties, "AddrDefaultCountry", typeof(eCountryOfOrigin), (int)AddrDefaultCountry);
                AddressStyle = (eAddressStyles)GetEnumeratedPropertyFromMetaData(properties, "DeliveryLines", typeof(eAddressStyles), (int)AddressStyle);

                Parent.ProcessPhone = GetBoolPropertyFromMetaData(properties, "ProcessPhone", Parent.ProcessPhone);
                PhoneCountry = (eCountryOfOrigin)GetEnumeratedPropertyFromMetaData(properties, "PhoneCountry", typeof(eCountryOfOrigin), (int)PhoneCountry);
                PhoneCountryOfOrigin = (eCountryOfOrigin)GetEnumeratedPropertyFromMetaData(properties, "PhoneCountryOfOrigin", typeof(eCountryOfOrigin), (int)PhoneCountryOfOrigin);
                PhoneVerificationOption = (ePhoneVerificationOption)GetEnumeratedPropertyFromMetaData(properties, "PhoneVerification", typeof(ePhoneVerificationOption), (int)PhoneVerificationOption);
                DefaultCallingCode = GetStringPropertyFromMetaData(properties, "DefaultCallingCode", string.Empty);
                PhoneTimeToWait = GetIntPropertyFromMetaData(properties, "PhoneTimeToWait", PhoneTimeToWait);
                CallerID = GetBoolPropertyFromMetaData(properties, "CallerID", CallerID);

                Parent.ProcessEmail = GetBoolPropertyFromMetaData(properties, "ProcessEmail", Parent.ProcessEmail);
                MailboxValidation = (eMailboxValidation)GetEnumeratedPropertyFromMetaData(properties, "MailboxValidation", typeof(eMailboxValidation), (int)MailboxValidation);
                DomainCorrection = GetBoolPropertyFromMetaData(properties, "DomainCorrection", DomainCorrection);
                EmailTimeToWait = GetIntPropertyFromMetaData(properties, "EmailTimeToWait", EmailTimeToWait);

                Action = (eAction)GetEnumeratedPropertyFromMetaData(properties, "ActionFlags", typeof(eAction), (int)Action);
                Parent.RequestAction = GetStringPropertyFromMetaData(properties, "ProcessAction", Parent.RequestAction);

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// ProcessName is written only when true, so a false flag is simply absent.
            /// ProcessNameOpts, not ProcessName, gates the name options.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

                SetCustomProperty(properties, "OutputDataType", Parent.OutputDataType.ToString());
                SetCustomProperty(properties, "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());
                if (Parent.ProcessName)
                {
                    SetCustomProperty(properties, "ProcessName", Parent.ProcessName.ToString());
                }
                if (Parent.ProcessNameOpts)
                {
                    SetCustomProperty(properties, "ProcessNameOpts", Parent.ProcessNameOpts.ToString());
                    SetCustomProperty(properties, "NameOrderHint", NameOrderHint.ToString());
                    SetCustomProperty(properties, "GenderAggression", GenderAggression.ToString());
                    SetCustomProperty(properties, "GenderPopulation", GenderPopulation.ToString());
                    SetCustomProperty(properties, "MiddleNameLogic", MiddleNameLogic.ToString());
                    SetCustomProperty(properties, "FirstNameCorrection", FirstNameCorrection.ToString());
                }
                if (Parent.ProcessAddr)
                {
                    SetCustomProperty(properties, "ProcessAddr", Parent.ProcessAddr.ToString());
                    SetCustomProperty(properties, "LineSeparator", LineSeparator.ToString());
                    SetCustomProperty(properties, "OutputScript", OutputScript.ToString());
                    SetCustomProperty(properties, "AddrCountryOfOrigin", AddrCountryOfOrigin.ToString());
                    SetCustomProperty(properties, "AddrDefaultCountry", AddrDefaultCountry.ToString());
                    SetCustomProperty(properties, "DeliveryLines", AddressStyle.ToString());
                }
                if (Parent.ProcessPhone)
                {
                    SetCustomProperty(properties, "ProcessPhone", Parent.ProcessPhone.ToString());
                    SetCustomProperty(properties, "PhoneCountryOfOrigin", PhoneCountryOfOrigin.ToString());
                    SetCustomProperty(properties, "PhoneCountry", PhoneCountry.ToString());
                    SetCustomProperty(properties, "PhoneVerification", PhoneVerificationOption.ToString());
                    SetCustomProperty(properties, "DefaultCallingCode", DefaultCallingCode);
                    SetCustomProperty(properties, "PhoneTimeToWait", PhoneTimeToWait.ToString());
                    SetCustomProperty(properties, "CallerID", CallerID.ToString());
                    
                }
                if (Parent.ProcessEmail)
                {
                    SetCustomProperty(properties, "ProcessEmail", Parent.ProcessEmail.ToString());
                    SetCustomProperty(properties, "MailboxValidation", MailboxValidation.ToString());
                    SetCustomProperty(properties, "DomainCorrection", DomainCorrection.ToString());
                    SetCustomProperty(properties, "EmailTimeToWait", EmailTimeToWait.ToString());
                }
                // Action and ProcessAction are written whichever groups are on.
                SetCustomProperty(properties, "ActionFlags", Action.ToString());
                SetCustomProperty(properties, "ProcessAction", Parent.RequestAction);

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Reads options from the Options element found anywhere in the document. Process flags
            /// are not read here.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("Options")[0];

                Parent.OutputDataType = (DataType)GetEnumerationFromXml(section, "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);
                Parent.OutputLatLongDataType = (DataType)GetEnumerationFromXml(section, "OutputLatLongDataType", typeof(DataType), (int)Parent.OutputLatLongDataType);

                NameOrderHint = (eNameOrderHints)GetEnumerationFromXml(section, "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
                MiddleNameLogic = (eMiddleNameLogic)GetEnumerationFromXml(section, "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
                FirstNameCorrection = GetBoolFromXml(section, "FirstNameCorrection", FirstNameCorrection);
                GenderAggression = (eGenderAggression)GetEnumerationFromXml(section, "GenderAggression", typeof(eGenderAggression), (int)GenderAggression);
                GenderPopulation = (eGenderPopulation)GetEnumerationFromXml(section, "GenderPopulation", typeof(eGenderPopulation), (int)GenderPopulation);

                LineSeparator = (eLineSeparator)GetEnumerationFromXml(section, "LineSeparator", typeof(eLineSeparator), (int)LineSeparator);
                OutputScript = (eOutputScript)GetEnumerationFromXml(section, "OutputScript", typeof(eOutputScript), (int)OutputScript);
                AddrCountryOfOrigin = (eCountryOfOrigin)GetEnumerationFromXml(section, "AddrCountryOfOrigin", typeof(eCountryOfOrigin), (int)AddrCountryOfOrigin);
                AddrDefaultCountry = (eCountryOfOrigin)GetEnumerationFromXml(section, "AddrDefaultCountry", typeof(eCountryOfOrigin), (int)AddrDefaultCountry);
                AddressStyle = (eAddressStyles)GetEnumerationFromXml(section, "DeliveryLines", typeof(eAddressStyles), (int)AddressStyle);

                PhoneCountryOfOrigin = (eCountryOfOrigin)GetEnumerationFromXml(section, "PhoneCountryOfOrigin", typeof(eCountryOfOrigin), (int)PhoneCountryOfOrigin);
                PhoneCountry = (eCountryOfOrigin)GetEnumerationFromXml(section, "PhoneCountry", typeof(eCountryOfOrigin), (int)PhoneCountry);
                PhoneVerificationOption = (ePhoneVerificationOption)GetEnumerationFromXml(section, "PhoneVerification", typeof(ePhoneVerificationOption), (int)PhoneVerificationOption);
                DefaultCallingCode = GetStringFromXml(section, "DefaultCallingCode", "");
                PhoneTimeToWait = GetIntFromXml(section, "PhoneTimeToWait", PhoneTimeToWait);
                CallerID = GetBoolFromXml(section, "CallerID", CallerID);

                MailboxValidation = (eMailboxValidation)GetEnumerationFromXml(section, "MailboxValidation", typeof(eMailboxValidation), (int)MailboxValidation);
                DomainCorrection = GetBoolFromXml(section, "DomainCorrection", DomainCorrection);
                EmailTimeToWait = GetIntFromXml(section, "EmailTimeToWait", EmailTimeToWait);

                Action = (eAction)GetEnumerationFromXml(section, "ActionFlags", typeof(eAction), (int)Action);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// The XML form follows the metadata form. Each option group is written only when its
            /// flag is on (ProcessNameOpts for names), and ActionFlags is always written.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement options = xmlDoc_.CreateElement("Options");

                SetStringInXml(xmlDoc_, options, "OutputDataType", Parent.OutputDataType.ToString());
                SetStringInXml(xmlDoc_, options, "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());
                if (Parent.ProcessNameOpts)
                {
                    SetStringInXml(xmlDoc_, options, "NameOrderHint", NameOrderHint.ToString());
                    SetStringInXml(xmlDoc_, options, "MiddleNameLogic", MiddleNameLogic.ToString());
                    SetStringInXml(xmlDoc_, options, "FirstNameCorrection", FirstNameCorrection.ToString());
                    SetStringInXml(xmlDoc_, options, "GenderAggression", GenderAggression.ToString());
                    SetStringInXml(xmlDoc_, options, "GenderPopulation", GenderPopulation.ToString());
                }
                if (Parent.ProcessAddr)
                {
                    SetStringInXml(xmlDoc_, options, "LineSeparator", LineSeparator.ToString());
                    SetStringInXml(xmlDoc_, options, "OutputScript", OutputScript.ToString());
                    SetStringInXml(xmlDoc_, options, "AddrCountryOfOrigin", AddrCountryOfOrigin.ToString());
                    SetStringInXml(xmlDoc_, options, "AddrDefaultCountry", AddrDefaultCountry.ToString());
                    SetStringInXml(xmlDoc_, options, "DeliveryLines", AddressStyle.ToString());
                }
                if (Parent.ProcessPhone)
                {
                    SetStringInXml(xmlDoc_, options, "PhoneCountryOfOrigin", PhoneCountryOfOrigin.ToString());
                    SetStringInXml(xmlDoc_, options, "PhoneCountry", PhoneCountry.ToString());
                    SetStringInXml(xmlDoc_, options, "PhoneVerification", PhoneVerificationOption.ToString());
                    SetStringInXml(xmlDoc_, options, "DefaultCallingCode", DefaultCallingCode);
                    SetStringInXml(xmlDoc_, options, "PhoneTimeToWait", PhoneTimeToWait.ToString());
                    SetStringInXml(xmlDoc_, options, "CallerID", CallerID.ToString());
                }
                if (Parent.ProcessEmail)
                {
                    SetStringInXml(xmlDoc_, options, "MailboxValidation", MailboxValidation.ToString());
                    SetStringInXml(xmlDoc_, options, "DomainCorrection", DomainCorrection.ToString());
                    SetStringInXml(xmlDoc_, options, "EmailTimeToWait", EmailTimeToWait.ToString());

                }
                SetStringInXml(xmlDoc_, options, "ActionFlags", Action.ToString());

                xmlSection_.AppendChild(options);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Reads options from entries tagged "Options", except ActionFlags, which both load and
            /// save keep under "Action-Options".
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                Parent.OutputDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);
                Parent.OutputLatLongDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputLatLongDataType", typeof(DataType), (int)Parent.OutputLatLongDataType);

                NameOrderHint = (eNameOrderHints)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
                MiddleNameLogic = (eMiddleNameLogic)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
                FirstNameCorrection = GetBoolFromDSN(connection_, table_, setup_, "Options", "FirstNameCorrection", FirstNameCorrection);

                LineSeparator = (eLineSeparator)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "LineSeparator", typeof(eLineSeparator), (int)LineSeparator);
                OutputScript = (eOutputScript)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputScript", typeof(eOutputScript), (int)OutputScript);
                AddrCountryOfOrigin = (eCountryOfOrigin)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "AddrCountryOfOrigin", typeof(eCountryOfOrigin), (int)AddrCountryOfOrigin);
                AddrDefaultCountry = (eCountryOfOrigin)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "AddrDefaultCountry", typeof(eCountryOfOrigin), (int)AddrDefaultCountry);
                AddressStyle = (eAddressStyles)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "DeliveryLines", typeof(eAddressStyles), (int)AddressStyle);

                PhoneCountryOfOrigin = (eCountryOfOrigin)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "PhoneCountryOfOrigin", typeof(eCountryOfOrigin), (int)PhoneCountryOfOrigin);
                PhoneCountry = (eCountryOfOrigin)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "PhoneCountry", typeof(eCountryOfOrigin), (int)PhoneCountry);
                PhoneVerificationOption = (ePhoneVerificationOption)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "PhoneVerification", typeof(ePhoneVerificationOption), (int)PhoneVerificationOption);
                DefaultCallingCode = GetStringFromDSN(connection_, table_, setup_, "Options", "DefaultCallingCode", DefaultCallingCode);
                PhoneTimeToWait = GetIntFromDSN(connection_, table_, setup_, "Options", "PhoneTimeToWait", PhoneTimeToWait);
                CallerID = GetBoolFromDSN(connection_, table_, setup_, "Options", "CallerID", CallerID);
                
                MailboxValidation = (eMailboxValidation)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "MailboxValidation", typeof(eMailboxValidation), (int)MailboxValidation);
                DomainCorrection = GetBoolFromDSN(connection_, table_, setup_, "Options", "DomainCorrection", DomainCorrection);
                EmailTimeToWait = GetIntFromDSN(connection_, table_, setup_, "Options", "EmailTimeToWait", EmailTimeToWait);

                Action = (eAction)GetEnumerationFromDSN(connection_, table_, setup_, "Action-Options", "ActionFlags", typeof(eAction), (int)Action);

                return base.LoadFromDSN(connection_, table_, setup_);
            }
            
            /// <summary>
            /// Section names must stay in step with LoadFromDSN, which reads ActionFlags from
            /// "Action-Options".
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SetStringInDSN(connection_, table_, setup_, "Options", "OutputDataType", Parent.OutputDataType.ToString());
                SetStringInDSN(connection_, table_, setup_, "Options", "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());
                if (Parent.ProcessNameOpts)
                {
                    SetStringInDSN(connection_, table_, setup_, "Options", "NameOrderHint", NameOrderHint.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "MiddleNameLogic", MiddleNameLogic.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "FirstNameCorrection", FirstNameCorrection.ToString());
                }
                if (Parent.ProcessAddr)
                {
                    SetStringInDSN(connection_, table_, setup_, "Options", "LineSeparator", LineSeparator.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "OutputScript", OutputScript.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "AddrCountryOfOrigin", AddrCountryOfOrigin.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "AddrDefaultCountry", AddrDefaultCountry.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "DeliveryLines", AddressStyle.ToString());
                }
                if (Parent.ProcessPhone)
                {
                    SetStringInDSN(connection_, table_, setup_, "Options", "PhoneCountryOfOrigin", PhoneCountryOfOrigin.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "PhoneCountry", PhoneCountry.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "PhoneVerification", PhoneVerificationOption.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "DefaultCallingCode", DefaultCallingCode);
                    SetStringInDSN(connection_, table_, setup_, "Options", "PhoneTimeToWait", PhoneTimeToWait.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "CallerID", CallerID.ToString());
                }
                if (Parent.ProcessEmail)
                {
                    SetStringInDSN(connection_, table_, setup_, "Options", "MailboxValidation", MailboxValidation.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "DomainCorrection", DomainCorrection.ToString());
                    SetStringInDSN(connection_, table_, setup_, "Options", "EmailTimeToWait", EmailTimeToWait.ToString());

                }
                SetStringInDSN(connection_, table_, setup_, "Action-Options", "ActionFlags", Action.ToString());

                return base.SaveToDSN(connection_, table_, setup_);
            }
        }

        /// <summary>
        /// Phone section. It has phone-number and country inputs ("PIn") and nineteen outputs
        /// ("POut"). Besides the mapped columns, it adds the country-of-origin option to each
        /// record and falls back to Opts.PhoneCountry when no country is given. On output it writes
        /// every selected field and blanks those absent from the response.
        /// </summary>
        public class PhoneObject : MDSSISDataStore
        {
            public enum eInputFields
            {
                /// <summary>
                /// PInCountry is the only role sent under its own key. ProcessInput strips "PIn"
                /// from the others.
                /// </summary>
                PInPhoneNumber,
                PInCountry
            }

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

            public Dictionary<string, string> InputFields;
            public OutputField[] OutputFields;
            public List<string> SelectedOutputList;

            Dictionary<string, int> FieldPos;
            int[,] OutputMappings;

            GlobalPersonatorData Parent;

            /// <summary>
            /// Same "sz"-prefix rule as the other sections.
            /// </summary>
            enum eOutputFieldSize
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
                szPOutCallerID = 30,
            }

            public PhoneObject(GlobalPersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(GlobalPersonatorLoc));

                Parent = parent_;

                InputFields = new Dictionary<string, string>();

                Dictionary<string, int> outFieldSizes = new Dictionary<string, int>();

                foreach (string nm in Enum.GetNames(typeof(eOutputFieldSize)))
                {
                    string outFld = nm.Replace("sz", "");
                    outFieldSizes.Add(outFld, (int)Enum.Parse(typeof(eOutputFieldSize), nm));
                }

                int outFieldCount = Enum.GetNames(typeof(eOutputFields)).Length;
                OutputFields = new OutputField[outFieldCount];
                OutputMappings = new int[4, outFieldCount];

                for (int i = 0; i < outFieldCount; ++i)
                {
                    string nm = Enum.GetName(typeof(eOutputFields), i);
                    int size = outFieldSizes[nm];

                    OutputFields[i] = new OutputField(DataType.DT_STR, size);
                }
            }

            /// <summary>
            /// Retypes all outputs, latitude and longitude included.
            /// </summary>
            public void ChangeCharacterFieldType(DataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }

            /// <summary>
            /// Latitude and longitude are also retyped by ChangeCharacterFieldType, so whichever of
            /// the two runs last decides their type.
            /// </summary>
            public void ChangeNumericFieldType(DataType dataType_)
            {
                ChangeFieldType(OutputFields[(int)eOutputFields.POutLatitude], dataType_);
                ChangeFieldType(OutputFields[(int)eOutputFields.POutLongitude], dataType_);
            }

            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        if (string.Compare(field.Value, field_, true) == 0)
                        {
                            // A match has been made, so issue a warning.
                            usage_ = field.Key;

                            return true;
                        }
                    }
                }

                usage_ = "";

                return false;
            }

            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }

            /// <summary>
            /// Drops "POut" from the recorded selection, so "POutCarrier" becomes "Carrier".
            /// </summary>
            public bool LoadOutputFields(IDTSOutputColumn100 outCol, string fldName)
            {
                int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), fldName);

                if (outFieldIndex >= 0)
                {
                    OutputFields[outFieldIndex].FieldName = outCol.Name;
                    OutputFields[outFieldIndex].DataType = outCol.DataType;
                    OutputFields[outFieldIndex].Size = outCol.Length;

                    // Strip "Out" off the field name.
                    SelectedOutputList.Add(fldName.Replace("POut", ""));

                    return true;
                }

                return false;
            }

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (SelectedOutputList.Count > 0)
                    SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001); // Store the output fields as UTF-8.

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("PhoneObject")[0];

                InputFields.Clear();

                foreach (string nm in Enum.GetNames(typeof(eInputFields)))
                {
                    string fldName = GetStringFromXml(section, nm, "");

                    if (fldName != "")
                        InputFields.Add(nm, fldName);
                }

                LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement phoneSection = xmlDoc_.CreateElement("PhoneObject");

                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        SetStringInXml(xmlDoc_, phoneSection, field.Key, field.Value);
                    }
                }

                if (SelectedOutputList.Count > 0)
                {
                    foreach (string field in SelectedOutputList)
                    {
                        int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

                        SetStringInXml(xmlDoc_, phoneSection, field,
                        string.Format("{0},{1},{2}", OutputFields[outFieldIndex].FieldName, OutputFields[outFieldIndex].DataType.ToString(), OutputFields[outFieldIndex].Size));
                    }
                }

                xmlSection_.AppendChild(phoneSection);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                InputFields.Clear();

                foreach (string names in Enum.GetNames(typeof(eInputFields)))
                {
                    string fldName = GetStringFromDSN(connection_, table_, setup_, "PhoneObject", names, "");

                    if (fldName != "")
                        InputFields.Add(names, fldName);
                }

                LoadOutputFieldsFromDSN(connection_, table_, setup_, "PhoneObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> field in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "PhoneObject", field.Key, field.Value);
                    }
                }

                if (SelectedOutputList.Count > 0)
                {
                    foreach (string field in SelectedOutputList)
                    {
                        int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

                        SetStringInDSN(connection_, table_, setup_, "PhoneObject", field,
                        string.Format("{0},{1},{2}", OutputFields[outFieldIndex].FieldName, OutputFields[outFieldIndex].DataType.ToString(), OutputFields[outFieldIndex].Size));
                    }
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Builds FieldPos and OutputMappings for the run, keyed by the stored role names.
            /// </summary>
            public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                FieldPos = new Dictionary<string, int>();
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref FieldPos);

                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

                return true;
            }

            /// <summary>
            /// Adds CountryOfOrigin when Opts.PhoneCountryOfOrigin is not None. It then adds a
            /// country entry under the key "PInCountry", taken from the row; when the cell is empty
            /// or the role is unmapped, it uses Opts.PhoneCountry, or "" when that option is None.
            /// The number itself travels as "PhoneNumber".
            /// </summary>
            public bool ProcessInput(PipelineBuffer buffer_, ref List<RecField> record_)
            {
                if (!Parent.ProcessPhone)
                    return false;

                //Add Options
                if (Parent.Opts.PhoneCountryOfOrigin != GlobalPersonatorData.eCountryOfOrigin.None)
                    record_.Add(new RecField("CountryOfOrigin", Parent.Opts.PhoneCountryOfOrigin.ToString()));

                if (!InputFields.ContainsKey("PInCountry"))
                    if (Parent.Opts.PhoneCountry != GlobalPersonatorData.eCountryOfOrigin.None)
                        record_.Add(new RecField("PInCountry", Parent.Opts.PhoneCountry.ToString()));
                    else
                        record_.Add(new RecField("PInCountry", ""));


                foreach (KeyValuePair<string, string> field in InputFields)
                {
                    int fldpos = FieldPos[field.Key];

                    string val = GetStringFromBuffer(buffer_, fldpos);

                    if (field.Key.Equals("PInCountry"))
                    {

                        if (string.IsNullOrEmpty(val))
                        {
                            if (Parent.Opts.PhoneCountry != GlobalPersonatorData.eCountryOfOrigin.None)
                                record_.Add(new RecField(field.Key, Parent.Opts.PhoneCountry.ToString()));
                            else
                                record_.Add(new RecField(field.Key, ""));
                        }
                        else
                            record_.Add(new RecField(field.Key, val));
                    }
                    else
                        record_.Add(new RecField(field.Key.Replace("PIn", ""), val));

                }
                return true;
            }

            /// <summary>
            /// A selected field missing from the response is written as an empty string rather than
            /// left unset, unlike the other sections.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, OutputRecord record)
            {
                if (!Parent.ProcessPhone)
                    return false;

                foreach (string fldName in SelectedOutputList)
                {
                    string srcFldName = "POut" + fldName;

                    int outFieldIndex = (int)Enum.Parse(typeof(eOutputFields), srcFldName);

                    // Find the corresponding output field in the response
                    RecField outField = record.OutputFields.Find(delegate (RecField item) { return item.Field.Equals(srcFldName); });
                    if (outField != null)
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, outFieldIndex], OutputFields[outFieldIndex], outField.Value);
                    else
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, outFieldIndex], OutputFields[outFieldIndex], string.Empty);
                }

                return true;
            }

            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalPersonatorSettings settings_)
            {
                if (!Parent.ProcessPhone)
                    return null;

                ErrorInfo[] returnVal = null;

                // Give warning if no output fields selected.
                if (SelectedOutputList.Count == 0)
                    returnVal = AppendErrorInfo(returnVal,
                        new ErrorInfo(eErrorType.Warning,
                            GetLocalizedString("vldPhoneError"),
                            "Phone",
                            string.Format(GetLocalizedString("vldOutputWarning"), "Phone"),
                            GetLocalizedString("vldOutputWarningt")));

                // Validate that all input fields are proper data types.
                DataType dataType;

                foreach (KeyValuePair<string, string> field in InputFields)
                {
                    // Check input fields to see if they are the proper data type.
                    if (FieldDataType(field.Key, metaData_.InputCollection[0].InputColumnCollection, out dataType))
                    {
                        if (dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
                            returnVal = AppendErrorInfo(returnVal,
                                new ErrorInfo(eErrorType.Error,
                                    field.Key,
                                    GetLocalizedString("vldPhoneError"),
                                    string.Format(GetLocalizedString("vldInputDTError"), field.Key, dataType.ToString()),
                                    GetLocalizedString("vldInputDTErrort")));
                    }
                }

                // Validate that all output fields are proper data types.
                for (int i = 0; i < OutputFields.Length; ++i)
                {
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType))
                    {
                        if (dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
                            returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldPhoneError"), Enum.GetNames(typeof(eOutputFields))[i], string.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, dataType.ToString()), GetLocalizedString("vldOutputError2t")));
                    }
                }

                return returnVal;
            }
        }
        
        /// <summary>
        /// Carries chosen input columns unchanged to the outputs. Each input row's values are
        /// captured in a PassThroughRow and kept in Buffer in arrival order, so row n belongs to
        /// the record with Id n. ProcessOutput copies them into whichever pin the response is
        /// routed to.
        /// </summary>
        public class PassThrough : MDSSISDataStore
        {
            /// <summary>
            /// Configured pass-through columns, or null when none have been added.
            /// </summary>
            public InputField[] PassThroughFields;
            /// <summary>
            /// Target column for each [pin, field] pair. A negative value means the field has no
            /// column on that output.
            /// </summary>
            int[,] OutputMappings;

            GlobalPersonatorData Parent;
            /// <summary>
            /// Rows captured by ProcessInput during the run, created fresh in PreExecute.
            /// </summary>
            ArrayList Buffer;

            /// <summary>
            /// Snapshot of one input row: one PassThroughColumn per configured field, built from
            /// the buffer and the field's Position.
            /// </summary>
            private class PassThroughRow
            {
                public PassThroughColumn[] Columns;

                public PassThroughRow(PipelineBuffer buffer_, InputField[] inputFields_)
                {
                    Columns = new PassThroughColumn[inputFields_.Length];

                    for (int i = 0; i < inputFields_.Length; i++ )
                        Columns[i] = new PassThroughColumn(buffer_, inputFields_[i].Position);
                }
            }

            public PassThrough(GlobalPersonatorData parent_)
            {
                InitializeLocalizedResources(typeof(GlobalPersonatorLoc));

                Parent = parent_;
            }

            public void ClearPassThroughFields()
            {
                PassThroughFields = null;
            }

            /// <summary>
            /// Grows the array by one on each call by copying into a new array, so N additions copy
            /// 0+1+…+(N−1) entries in total.
            /// </summary>
            public void AddPassThroughField(string fieldName_)
            {
                int length = (PassThroughFields == null) ? 0 : PassThroughFields.Length;

                InputField[] newList = new InputField[length + 1];

                if (length > 0)
                {
                    Array.Copy(PassThroughFields, newList, length);
                }

                newList[length] = new InputField(fieldName_);

                PassThroughFields = newList;
            }

            /// <summary>
            /// Matches names exactly and case-sensitively. Returns false when no fields are
            /// configured.
            /// </summary>
            public bool IsPassThroughField(string fieldName_)
            {
                if (PassThroughFields == null)
                    return false;

                for (int i = 0; i < PassThroughFields.Length; i++)
                {
                    if (PassThroughFields[i].FieldName == fieldName_)
                        return true;
                }

                return false;
            }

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

            /// <summary>
            /// Reads the repeated "Field" entries of the PassThrough element into
            /// PassThroughFields.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("PassThrough")[0];

                LoadPassThroughFieldsFromXml(section, "Field", ref PassThroughFields);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Writes an empty PassThrough element when no fields are configured, so the element
            /// still exists when the file is loaded.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement passThruSection = xmlDoc_.CreateElement("PassThrough");

                if (PassThroughFields != null)
                {
                    SavePassThroughFieldsToXml(xmlDoc_, passThruSection, "Field", PassThroughFields);
                }

                xmlSection_.AppendChild(passThruSection);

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

            /// <summary>
            /// Expects PassThroughFields to be set, since its Length sizes OutputMappings. The row
            /// list is recreated so each run starts from row 0, in step with the parent resetting
            /// nRecords.
            /// </summary>
            public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                Buffer = new ArrayList();
                
                OutputMappings = new int[4, PassThroughFields.Length];

                MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, ref PassThroughFields, ref OutputMappings);

                return true;
            }

            /// <summary>
            /// Captures the current row into Buffer. The row's index equals the number of rows
            /// captured before it.
            /// </summary>
            public bool ProcessInput(PipelineBuffer buffer_, ref ArrayList passThruBuffer)
            {
                Buffer.Add(new PassThroughRow(buffer_, PassThroughFields));
                return true;
            }

            /// <summary>
            /// Copies the first PassThroughRow of passThruBuffer_ into the columns mapped on the
            /// pin. The list holds one entry per record.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, ArrayList passThruBuffer_)
            {
                for (int i = 0; i < PassThroughFields.Length; ++i)
                {
                    if (OutputMappings[outPin_, i] >= 0)
                        PassThroughField(((PassThroughRow)passThruBuffer_[0]).Columns[i], outBuffer_, OutputMappings[outPin_, i]);
                }

                return true;
            }

            /// <summary>
            /// Copies row row_ of Buffer, which the writer passes as the response Id, into each
            /// column mapped on outPin_.
            /// </summary>
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, int row_)
            {
                for (int i = 0; i < PassThroughFields.Length; ++i)
                {
                    if (OutputMappings[outPin_, i] >= 0)
                        PassThroughField(((PassThroughRow)Buffer[row_]).Columns[i], outBuffer_, OutputMappings[outPin_, i]);
                }

                return true;
            }

            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalPersonatorSettings settings_)
            {
                return base.Validate(metaData_);
            }
        }
        
        // A place to hold some submit process argument values.
        protected struct SubmitArgs
        {
            /// <summary>
            /// Metadata used by the service submit and for firing errors.
            /// </summary>
            public IDTSComponentMetaData100 CompMetaData;

            /// <summary>
            /// Signaled by the work item when it finishes.
            /// </summary>
            public ManualResetEvent EventStatus;

            // The current thread we are submitting.
            public int CurrentThread;

            // Calling object
            public object Obj;

            // Flag which indicates that this batch is on-premise records only
            public bool IsOnPremiseRecords;

            // Failed records
            public ArrayList PassThruFields;

            /// <summary>
            /// Obj and PassThruFields start null and IsOnPremiseRecords starts false. Callers set
            /// them afterwards, as SubmitTransaction does with an object initializer.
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

        /// <summary>
        /// Loads the whole configuration from component metadata once per instance. A non-empty
        /// Version means the load has already run, so later calls return true at once. When the
        /// stored GlobalPersonatorVersion is empty, Version stays empty and the next call loads
        /// again.
        /// </summary>
        public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 variableDisp_)
        {
            if (!string.IsNullOrEmpty(Version))
                return true;

            Version = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "GlobalPersonatorVersion", "");

            // Stored pin names take precedence. An absent name falls back to the actual pin's name
            // when that pin exists; otherwise the constructor default stays.
            for (int i = 0; i < InputPinNames.Length; ++i)
            {
                string prop = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, string.Format("InputPinName{0}", i), "");

                if (prop == "" && componentMetaData_.InputCollection.Count > i)
                    InputPinNames[i] = componentMetaData_.InputCollection[i].Name;
                else if (prop != "")
                    InputPinNames[i] = prop;
            }

            // OutputPins and OutputPinNames both hold four entries, so this loop covers every
            // output name.
            for (int i = 0; i < OutputPins.Length; ++i)
            {
                string prop = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, string.Format("OutputPinName{0}", i), "");

                if (prop == "" && componentMetaData_.OutputCollection.Count > i)
                    OutputPinNames[i] = componentMetaData_.OutputCollection[i].Name;
                else if (prop != "")
                    OutputPinNames[i] = prop;
            }
            // Gathered once and shared by every section's load below and by the later saves.
            PropertyFields = GatherMetaDataPropertyInFields(componentMetaData_);

            //Setup Inputs
            LoadInputsFromMetaData(componentMetaData_);
            //Setup Outputs
            LoadOutputsFromMetaData(componentMetaData_);


            // Sections load in a fixed order, and the first failure stops the load. Opts comes
            // last, so its stored process flags override those just inferred from the mapped
            // inputs.
            if (!Name.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;

            if (!Address.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;

            if (!Phone.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;

            if (!Email.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;

            if (!PassThru.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;

            if (!Filter.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;

            if (!Opts.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;

            return true;
        }

        /// <summary>
        /// Clears each section's inputs and refills them from the component's input metadata,
        /// routing each stored key by its first letter: 'N' to Name, 'P' to Phone, 'E' to Email,
        /// and anything else, such as the "In…" keys, to Address. Mapping any field of a group
        /// switches that group's process flag on; flags are never switched off here.
        /// </summary>
        private void LoadInputsFromMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            Name.InputFields.Clear();
            Address.InputFields.Clear();
            Phone.InputFields.Clear();
            Email.InputFields.Clear();
            SQLVersion = GetSQLVersion();
            LogVersion = GetVersion();
            Dictionary<string, string> inputFields = new Dictionary<string, string>();
            LoadInputFieldsFromMetaData(componentMetaData_, ref inputFields);

            foreach (KeyValuePair<string, string> field in inputFields)
            {
                switch(field.Key[0])
                {
                    case 'N':
                        Name.InputFields.Add(field.Key, field.Value);
                        ProcessName = true;
                        break;
                    case 'P':
                        Phone.InputFields.Add(field.Key, field.Value);
                        ProcessPhone = true;
                        break;
                    case 'E':
                        Email.InputFields.Add(field.Key, field.Value);
                        ProcessEmail = true;
                        break;
                    default:
                        // While IsBackwardCompat is on, older address keys are stored under their
                        // current names, so InAddress3 becomes InAddressLine3. IsBackwardCompat
                        // starts on and only SetBackwardCompatibility clears it.
                        if (Address.IsBackwardCompat && Address.CompatibleFields.ContainsKey(field.Key))
                            Address.InputFields.Add(Address.CompatibleFields[field.Key], field.Value);
                        else
                            Address.InputFields.Add(field.Key, field.Value);
                        ProcessAddr = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds every section's selected outputs from the first output's columns. Each column's
        /// OutputType custom property names its field, and the first letter routes it as for
        /// inputs. ResultCode belongs to Filtering and is skipped.
        /// </summary>
        private void LoadOutputsFromMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            Name.SelectedOutputList = new List<string>();
            Address.SelectedOutputList = new List<string>();
            Phone.SelectedOutputList = new List<string>();
            Email.SelectedOutputList = new List<string>();
            foreach (IDTSOutputColumn100 outCol in componentMetaData_.OutputCollection[0].OutputColumnCollection)
            {
                foreach (IDTSCustomProperty100 prop in outCol.CustomPropertyCollection)
                {
                    string val = prop.Value.ToString();
                    if (string.Equals(prop.Name, "OutputType") && !val.Equals("ResultCode"))
                    {
                        // Address outputs start with "Out", so they reach the default branch, as
                        // does any other name not starting with N, P or E.
                        switch (val[0])
                        {
                            case 'N':
                                Name.LoadOutputFields(outCol, val);
                                break;
                            case 'P':
                                Phone.LoadOutputFields(outCol, val);
                                break;
                            case 'E':
                                Email.LoadOutputFields(outCol, val);
                                break;
                            default:
                                Address.LoadOutputFields(outCol, val);
                                break;
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Writes the whole configuration back. All component custom properties are cleared first,
        /// so anything not written again is lost. Output columns are rewritten only when
        /// OutputChanged is set.
        /// </summary>
        public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            IDTSDesigntimeComponent100 designtimeComponent = componentMetaData_.Instantiate();
            IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

            ClearCustomProperties(properties);

            // Forcing OutputChanged while Address is in backward-compatible mode makes the output
            // columns be saved again under current field names.
            if (Address.IsBackwardCompat && !OutputChanged)
                OutputChanged = true;

            SetCustomProperty(properties, "GlobalPersonatorVersion", GetVersion());

            for (int i = 0; i < InputPinNames.Length; ++i)
            {
                SetCustomProperty(properties, string.Format("InputPinName{0}", i), InputPinNames[i]);

                // Stored names are also applied to the real pins that exist.
                if (InputPinNames[i] != "" && i < componentMetaData_.InputCollection.Count)
                    componentMetaData_.InputCollection[i].Name = InputPinNames[i];
            }
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                SetCustomProperty(properties, string.Format("OutputPinName{0}", i), OutputPinNames[i]);

                if (OutputPinNames[i] != "" && i < componentMetaData_.OutputCollection.Count)
                    componentMetaData_.OutputCollection[i].Name = OutputPinNames[i];
            }

            // Column custom properties are cleared before the sections write their definitions
            // again below.
            if (OutputChanged)
                ClearColumnCustomProperties(componentMetaData_);

            SaveInputsToMetaData(componentMetaData_, designtimeComponent);
            PassThru.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
            Opts.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
            Filter.SaveFiltersToMetaData(properties);

            if (OutputChanged)
            {
                Name.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Address.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Phone.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Email.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Filter.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);

                // Runs after every section has written its outputs.
                DeleteUnusedMetaDataColumns(componentMetaData_, designtimeComponent, PropertyFields);
            }

            return true;
        }

        /// <summary>
        /// Merges the four sections' mappings into one dictionary for the base save. The keys of
        /// different sections begin differently (N, P, E, or anything else for Address), because
        /// LoadInputsFromMetaData routes them by that letter, so Add does not meet a duplicate.
        /// </summary>
        private void SaveInputsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent)
        {
            Dictionary<string, string> inputFields = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> field in Name.InputFields)
            {
                inputFields.Add(field.Key, field.Value);
            }

            foreach (KeyValuePair<string, string> field in Address.InputFields)
            {
                inputFields.Add(field.Key, field.Value);
            }

            foreach (KeyValuePair<string, string> field in Phone.InputFields)
            {
                inputFields.Add(field.Key, field.Value);
            }

            foreach (KeyValuePair<string, string> field in Email.InputFields)
            {
                inputFields.Add(field.Key, field.Value);
            }

            SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent, inputFields);
        }

        /// <summary>
        /// Writes the configuration to an XML file as a GlobalPersonator root holding Version,
        /// followed by one element per section. Any exception, including from file I/O, makes it
        /// return false.
        /// </summary>
        public bool SaveToXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                // Add the main node.
                XmlElement globalPersonatorSection = xmlDoc.CreateElement("GlobalPersonator");

                SetStringInXml(xmlDoc, globalPersonatorSection, "Version", GetVersion());

                Name.SaveToXml(xmlDoc, globalPersonatorSection);
                Address.SaveToXml(xmlDoc, globalPersonatorSection);
                Phone.SaveToXml(xmlDoc, globalPersonatorSection);
                Email.SaveToXml(xmlDoc, globalPersonatorSection);
                PassThru.SaveToXml(xmlDoc, globalPersonatorSection);
                Filter.SaveToXml(xmlDoc, globalPersonatorSection);
                Opts.SaveToXml(xmlDoc, globalPersonatorSection);

                xmlDoc.AppendChild(globalPersonatorSection);

                xmlDoc.Save(xmlFile_);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads a file written by SaveToXml. Each section finds its own element by tag name, and
        /// the root element is passed so Address can read Version from it. Only an exception makes
        /// this return false.
        /// </summary>
        public bool LoadFromXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(xmlFile_);

                XmlElement section = (XmlElement)(xmlDoc.GetElementsByTagName("GlobalPersonator")[0]);

                Name.LoadFromXml(xmlDoc, section);
                Address.LoadFromXml(xmlDoc, section);
                Phone.LoadFromXml(xmlDoc, section);
                Email.LoadFromXml(xmlDoc, section);
                PassThru.LoadFromXml(xmlDoc, section);
                Filter.LoadFromXml(xmlDoc, section);
                Opts.LoadFromXml(xmlDoc, section);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The sections are read in the order SaveToDSN writes them; the first that fails stops
        /// the load.
        /// </summary>
        public bool LoadFromDSN(string connectionString_, string table_, string setup_)
        {
            OleDbConnection conn;

            if (!OpenDSNSource(connectionString_, table_, setup_, out conn))
                return false;

            try
            {
                // && stops at the first section that returns false. The connection is closed
                // before the result is returned.
                bool ok = Name.LoadFromDSN(conn, table_, setup_) && Address.LoadFromDSN(conn, table_, setup_) && Phone.LoadFromDSN(conn, table_, setup_)
                    && Email.LoadFromDSN(conn, table_, setup_) && PassThru.LoadFromDSN(conn, table_, setup_) && Filter.LoadFromDSN(conn, table_, setup_)
                    && Opts.LoadFromDSN(conn, table_, setup_);
                conn.Close();
                return ok;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the DSN source, then saves the sections in the order LoadFromDSN reads them,
        /// stopping at the first failure.
        /// </summary>
        public bool SaveToDSN(string connectionString_, string table_, string setup_)
        {
            OleDbConnection conn;

            if (!CreateDSNSource(connectionString_, table_, setup_, out conn))
                return false;

            try
            {
                bool ok = Name.SaveToDSN(conn, table_, setup_) && Address.SaveToDSN(conn, table_, setup_) && Phone.SaveToDSN(conn, table_, setup_)
                    && Email.SaveToDSN(conn, table_, setup_) && PassThru.SaveToDSN(conn, table_, setup_) && Filter.SaveToDSN(conn, table_, setup_)
                    && Opts.SaveToDSN(conn, table_, setup_);
                conn.Close();
                return ok;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Design-time validation that reports progress to settings_.StatusForm at 25, 45, 50 and
        /// 55 percent. The license is tested only on the first call after construction. Afterwards
        /// it checks that a process group is selected, that pin names are present and distinct, and
        /// that output and input column names do not clash. Finally it appends each section's own
        /// Validate results.
        /// </summary>
        public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalPersonatorSettings settings_)
        {
            settings_.StatusForm.SetProgress(25);
            settings_.StatusForm.Update();
            ErrorInfo[] returnVal = null;

            // Validate License key.
            if (InitState)
            {
                InitState = false;

                ReturnVal = null;

                // An empty license is rejected before TestLicense runs.
                if (settings_.License == "")
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error,
                        GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError1"), GetLocalizedString("vldAdvancedError1t")));

                    return ReturnVal;
                }

                DateTime expirationDate;

                int days;

                // Only a missing or expired result stops validation here; any other result lets
                // the checks continue.
                GlobalPersonatorSettings.eLicenseTest tst = settings_.TestLicense(settings_.License, out expirationDate, out days);

                if (tst == GlobalPersonatorSettings.eLicenseTest.LicenseMissing)
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error,
                        GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError2"), GetLocalizedString("vldAdvancedError2t")));

                    return ReturnVal;
                }

                if (tst == GlobalPersonatorSettings.eLicenseTest.LicenseExpired)
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error,
                        GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError3"), GetLocalizedString("vldAdvancedError3t")));

                    return ReturnVal;
                }
            }

            // A stored license error ends validation on every call, not only the first.
            if (ReturnVal != null)
                return ReturnVal;

            // Check to make sure that at least one type of process is selected.
            if (!(ProcessName || ProcessAddr || ProcessPhone || ProcessEmail) && !InitState)
            {
                if (!OutputColumnList.ContainsKey("InitKey"))
                {
                    returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldProcessSelectError"), "cbNInFullName", GetLocalizedString("vldProcessSelectError1"), GetLocalizedString("vldProcessSelectError1t")));

                    return returnVal;
                }
            }
            else if (OutputColumnList.Count == 0 && !InitState)
            {
                returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldResultsError"), "Output Filter", GetLocalizedString("vldOutputWarningt"), ""));

                return returnVal;
            }
            // Validate the output pin names.
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                // Every empty name is reported against its 1-based edit box, edOFName1 to
                // edOFName4.
                if (OutputPinNames[i] == "")
                    returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), string.Format("edOFName{0}", i + 1), string.Format(GetLocalizedString("vldFilterError5"), i + 1), Filter.GetLocalizedString("vldFilterError5t")));
            }

            // Compares every pair case-insensitively and reports the later pin. For example, names
            // "Good", "good", "Bad", "Other" give one error, on pin 2.
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                for (int j = i + 1; j < OutputPinNames.Length; ++j)
                {
                    if (string.Compare(OutputPinNames[i], OutputPinNames[j], true) == 0)
                        returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), string.Format("edOFName{0}", j + 1), string.Format(GetLocalizedString("vldFilterError6"), OutputPinNames[i], i + 1, j + 1), Filter.GetLocalizedString("vldFilterError6t")));
                }
            }

            // Handle a license that has expired.
            if (settings_.LicenseMode == GlobalPersonatorSettings.eLicenseTest.LicenseMissing)
                returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError4"), GetLocalizedString("vldAdvancedError4t")));

            // Determine if any fields are duplicated.
            Dictionary<string, string> fieldList = new Dictionary<string, string>(OutputColumnList);
            // HasDuplicateField reports one clashing pair at a time through these ref arguments.
            string col1 = "", col2 = "", fld = "";

            settings_.StatusForm.SetProgress(45);
            settings_.StatusForm.Update();
            // Both keys are removed after each report, so the next call moves on and the loop ends
            // when no pair is left.
            while (HasDuplicateField(fieldList, ref fld, ref col1, ref col2))
            {
                // Remove first entry.
                fieldList.Remove(col1);

                // Remove second entry as well.
                fieldList.Remove(col2);

                returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputColError"), "Address", string.Format(GetLocalizedString("vldOutputColError1"), fld, col1, col2), GetLocalizedString("vldOutputColError")));
            }

            // Determine if any pass through fields are duplicated with any input or output fields.
            fld = "";
            col1 = "";
            col2 = "";
            // Pass-through fields are copied into a list so they can be searched with Find. An
            // empty list is used when none are configured.
            List<InputField> passThroughList = new List<InputField>();
            if (PassThru.PassThroughFields != null)
                passThroughList = new List<InputField>(PassThru.PassThroughFields);
            
            // Adds each section's input mappings to the remaining output list. GroupBy on the key
            // keeps the first value, so when an input key equals an output key the output entry is
            // kept. For example, outputs {A: "Col1"} plus inputs {A: "Col2", B: "Col3"} give {A:
            // "Col1", B: "Col3"}.
            fieldList = fieldList.Concat(Name.InputFields)
                .GroupBy(d => d.Key)
                .ToDictionary(d => d.Key, d => d.First().Value);
            fieldList = fieldList.Concat(Address.InputFields)
                .GroupBy(d => d.Key)
                .ToDictionary(d => d.Key, d => d.First().Value);
            fieldList = fieldList.Concat(Phone.InputFields)
                .GroupBy(d => d.Key)
                .ToDictionary(d => d.Key, d => d.First().Value);
            fieldList = fieldList.Concat(Email.InputFields)
                .GroupBy(d => d.Key)
                .ToDictionary(d => d.Key, d => d.First().Value);
            settings_.StatusForm.SetProgress(50);
            settings_.StatusForm.Update();

            while (HasDuplicateField(fieldList, ref fld, ref col1, ref col2))
            {
                // Remove first entry.
                fieldList.Remove(col1);

                // Remove second entry as well.
                fieldList.Remove(col2);

                // A clash is reported as a warning unless col1 is a configured pass-through field
                // that no remaining entry still uses as its value.
                if (passThroughList.Find(delegate (InputField pt) { return pt.FieldName.Equals(col1); }) == null || fieldList.ContainsValue(col1))
                {
                    returnVal = AppendErrorInfo(returnVal, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldDuplicateWarningt"), "Address", string.Format(GetLocalizedString("vldDuplicateWarning"), fld, col1, col2), GetLocalizedString("vldDuplicateWarningt")));
                }
            }

            // Each section returns null when its group is off or nothing is wrong, and only
            // non-null arrays are appended.
            ErrorInfo[] validateErrors;

            // Now verify the input and output fields in the components below.
            if ((validateErrors = Name.Validate(metaData_, settings_)) != null)
                returnVal = AppendErrorInfo(returnVal, validateErrors);

            if ((validateErrors = Address.Validate(metaData_, settings_)) != null)
                returnVal = AppendErrorInfo(returnVal, validateErrors);

            if ((validateErrors = Phone.Validate(metaData_, settings_)) != null)
                returnVal = AppendErrorInfo(returnVal, validateErrors);

            if ((validateErrors = Email.Validate(metaData_, settings_)) != null)
                returnVal = AppendErrorInfo(returnVal, validateErrors);

            if ((validateErrors = PassThru.Validate(metaData_, settings_)) != null)
                returnVal = AppendErrorInfo(returnVal, validateErrors);

            if ((validateErrors = Filter.Validate(metaData_, settings_)) != null)
                returnVal = AppendErrorInfo(returnVal, validateErrors);
            settings_.StatusForm.SetProgress(55);
            settings_.StatusForm.Update();
            return returnVal;
        }

        /// <summary>
        /// Asks the sections in turn and stops at the first one that uses the column, leaving that
        /// section's role in usage_. Filtering never claims an input column.
        /// </summary>
        public bool IsInputField(string field_, out string usage_)
        {
            usage_ = "";

            // Check all components for input fields.
            if (Name.IsInputField(field_, out usage_) ||
                Address.IsInputField(field_, out usage_) ||
                Phone.IsInputField(field_, out usage_) ||
                Email.IsInputField(field_, out usage_) ||
                Filter.IsInputField(field_, out usage_))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same search over output fields. usage_ comes from the first section that binds the
        /// column.
        /// </summary>
        public bool IsOutputField(string field_, out string usage_)
        {
            usage_ = "";

            // Check all components for output fields.
            if (Name.IsOutputField(field_, out usage_) ||
                Address.IsOutputField(field_, out usage_) ||
                Phone.IsOutputField(field_, out usage_) ||
                Email.IsOutputField(field_, out usage_) ||
                Filter.IsOutputField(field_, out usage_))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Retypes the character outputs of every section. Address leaves latitude and longitude
        /// out, while Phone includes them.
        /// </summary>
        public void ChangeCharacterFieldType(DataType dataType_)
        {
            Name.ChangeCharacterFieldType(dataType_);
            Address.ChangeCharacterFieldType(dataType_);
            Phone.ChangeCharacterFieldType(dataType_);
            Email.ChangeCharacterFieldType(dataType_);
            Filter.ChangeCharacterFieldType(dataType_);
        }

        /// <summary>
        /// Retypes only the latitude and longitude fields of Address and Phone. Run it after
        /// ChangeCharacterFieldType for Phone's pair to keep this type.
        /// </summary>
        public void ChangeNumericFieldType(DataType dataType_)
        {
            Address.ChangeNumericFieldType(dataType_);
            Phone.ChangeNumericFieldType(dataType_);
        }

        /// <summary>
        /// This records which pipeline buffer serves each named output. OutputPins[k] is the
        /// position in OutputCollection of pin name k, or -1 when no buffer was supplied.
        /// OutputBuffers is filled by that same position, and rows are later written through
        /// OutputBuffers[OutputPins[k]].
        /// </summary>
        public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            // Every pin starts unattached, so a pin whose buffer is not supplied keeps -1 and the
            // writer skips rows routed to it.
            for (int i = 0; i < OutputPins.Length; ++i)
                OutputPins[i] = -1;

            // i walks the supplied buffers (at most four), j finds the output with the same ID,
            // and k links every pin name equal to that output's name to position j. For example,
            // with outputs named as the four pin names and buffers supplied only for the second
            // and fourth, OutputPins becomes [-1, 1, -1, 3].
            for (int i = 0; i < outputs_ && i < OutputBuffers.Length; ++i)
            {
                for (int j = 0; j < componentMetaData_.OutputCollection.Count; ++j)
                {
                    if (componentMetaData_.OutputCollection[j].ID == outputIDs_[i])
                    {
                        OutputBuffers[j] = buffers_[i];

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
        /// Prepares a run. It loads the settings from the package variables, resets counters and
        /// error state, creates the per-thread service objects, and lets every section map its
        /// columns. It returns false when no group is selected or no transmission threads are
        /// configured (InitializeServicesSelected returns 0), or when a section's PreExecute fails.
        /// Sections after a failing one are not prepared.
        /// </summary>
        public bool PreExecute(PipelineComponent pipelineComponent_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
        {
            // Sets the process-wide default limit on concurrent connections per host, which
            // applies to ServicePoint objects created after this call.
            ServicePointManager.DefaultConnectionLimit = 25;
            settings = new GlobalPersonatorSettings();
            settings.Load(pipelineComponent_.VariableDispenser);
            RecordsPerBatch = settings.RecordsPerTransmission;
            TransmissionThreads = settings.TransmissionThreads;
            Retries = settings.Retries;
            AbortOnFailure = settings.AbortOnFailure;

            nRecords = 0;
            BatchError = false;
            TotalServices = InitializeServicesSelected(componentMetaData_, settings);
                
            if (TotalServices == 0)
                return false;

            WaitHandles = new List<ManualResetEvent>();
            CurrentThread = LastThreadNum = -1;
            LastBatchSubmitted = new List<string>();

            // Only the array is created here. The threads themselves start on the first input row.
            consumerThreads = new Thread[TransmissionThreads];


            if (Name.PreExecute(componentMetaData_, bufferManager_) && Address.PreExecute(settings, componentMetaData_, bufferManager_) && Phone.PreExecute(componentMetaData_, bufferManager_) && Email.PreExecute(componentMetaData_, bufferManager_) && PassThru.PreExecute(componentMetaData_, bufferManager_) && Filter.PreExecute(settings, componentMetaData_, bufferManager_))
                return true;

            return false;
        }

        public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
        {
            return true;
        }

        /// <summary>
        /// Handles the current row of inBuffer_. It builds one InputRecord with the next Id, lets
        /// the sections add their fields in the order Address, Name, Phone, Email, captures the
        /// pass-through row, and queues the record. The first call also starts the request threads
        /// and the writer thread. It returns false after firing gpError1 when the record cannot be
        /// queued.
        /// </summary>
        public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
        {
            // To be passed
            ArrayList array = new ArrayList();
            

            // Ids come from nRecords, so the first row after PreExecute gets Id 0.
            InputRecord input = new InputRecord();
            input.Id = nRecords++;
            input.InputFields = new List<RecField>();
            
            // Add the input fields for this record.
            Address.ProcessInput(inBuffer_, ref input.InputFields);
            Name.ProcessInput(inBuffer_, ref input.InputFields);
            Phone.ProcessInput(inBuffer_, ref input.InputFields);
            Email.ProcessInput(inBuffer_, ref input.InputFields);

            // The pass-through row is captured before the record is queued, so the writer thread
            // finds it when the response comes back. Rows are appended in the same order that Ids
            // are assigned.
            PassThru.ProcessInput(inBuffer_, ref array);
            WebServPassThru[0].Add(array);

            try
            {
                // TryAdd throws InvalidOperationException once FinalizeInput has called
                // CompleteAdding on this queue, which the catch turns into gpError1.
                inputBlockingCollection.TryAdd(input);
            }
            catch
            {
                Boolean pbCancel = false;
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("gpError1")), "", 0, out pbCancel);
                return false;
            }
            if (!allThreadsRunning)
            {
                // Each service is registered under the new thread's hash code before Start, so the
                // thread finds its own entry when it begins taking records.
                for (int i = 0; i < consumerThreads.Length; i++)
                {
                    consumerThreads[i] = new Thread(() => SendRequest(componentMetaData_));

                    threadServiceDictionary.Add(consumerThreads[i].GetHashCode(), new GlobalPersonatorService(this, settings));
                    
                    consumerThreads[i].Start();
                }
                allThreadsRunning = true;
                // The writer is started once per run. The lambda captures the metadata used to
                // fire errors from that thread.
                if (outputWriterThread == null || outputWriterThread.ThreadState != ThreadState.Running)
                {
                    outputWriterThread = new Thread(() => ProcessResponse(componentMetaData_, inBuffer_));

                    outputWriterThread.Start();
                }
            }

            return true;
        }

        /// <summary>
        /// Body of each request thread. It passes each record taken from the input queue to its own
        /// service's TryTransaction, and when that succeeds it forwards the service's
        /// singleOutputRec to the response queue. A record whose transaction fails produces no
        /// response and therefore no output row. An exception inside the loop moves on to the next
        /// record.
        /// </summary>
        public void SendRequest(IDTSComponentMetaData100 componentMetaData_)
        {
            try
            {
                // Each request thread keeps taking records until CompleteAdding has been called on
                // the input queue and the queue is empty. TryTake waits for a record, and returns
                // false once the queue is completed.
                while (!inputBlockingCollection.IsCompleted)
                {
                    try
                    {
                        InputRecord inputRecord;
                        if (inputBlockingCollection.TryTake(out inputRecord, Timeout.Infinite))
                        {
                            // The service is looked up by this thread's hash code, the key
                            // ProcessInput used when it created the thread.
                            if (threadServiceDictionary[Thread.CurrentThread.GetHashCode()].TryTransaction(componentMetaData_, inputRecord))
                            {

                                try
                                {
                                    jsonResponseCollection.TryAdd(threadServiceDictionary[Thread.CurrentThread.GetHashCode()].singleOutputRec);
                                }
                                catch
                                {
                                    continue;
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string err = ex.Message;
                        continue;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Body of the writer thread. For each response it asks Filtering for the slot. When that
        /// pin has a buffer, it adds a row, lets each section fill its columns, and passes the
        /// response Id to PassThru so the row captured for that record is copied. Responses routed
        /// to an unattached pin are dropped. An exception fires bcError1, and the loop continues
        /// with the next response.
        /// </summary>
        private void ProcessResponse(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
        {
            try
            {
                while (!jsonResponseCollection.IsCompleted)
                {
                    try
                    {
                        OutputRecord response;
                        if (jsonResponseCollection.TryTake(out response, Timeout.Infinite))
                        {
                            
                            // nIndex is a slot from 0 to 3, and OutputPins turns it into the
                            // position of that pin's buffer.
                            int nIndex = Filter.FilterOutput(response.Results);
                            if (OutputPins[nIndex] >= 0 && OutputBuffers[OutputPins[nIndex]] != null)
                            {
                                OutputBuffers[OutputPins[nIndex]].AddRow();

                                Address.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response);
                                Name.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response);
                                Phone.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response);
                                Email.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response);
                                PassThru.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response.Id);
                                Filter.ProcessOutput(componentMetaData_, OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response.Results);
                            }
                        }
                    }
                    catch
                    {
                        Boolean pbCancel = false;
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("bcError1")), "", 0, out pbCancel);
                    }
                }
            }
            catch
            {
                Boolean pbCancel = false;
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("bcError1")), "", 0, out pbCancel);
            }

        }
        /// <summary>
        /// Ends the run, and the order of steps matters. Completing the input queue lets the
        /// request threads drain it and exit. The response queue is completed only after they are
        /// joined, since completing it earlier would make their TryAdd throw and lose responses.
        /// The writer is then joined, and every attached buffer gets SetEndOfRowset after its last
        /// AddRow.
        /// </summary>
        public bool FinalizeInput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
        {
            // Complete adding to bloking collection
            inputBlockingCollection.CompleteAdding();

            // Wait for completion of request threads
            for (int i = 0; i < consumerThreads.Length && consumerThreads[i] != null; i++)
                consumerThreads[i].Join();

            jsonResponseCollection.CompleteAdding();

            // Wait for completion of response thread
            if (outputWriterThread != null)
            outputWriterThread.Join();
            
            // Set the output buffers to EOR
            for (int i = 0; i < OutputBuffers.Length; ++i)
            {
                if (OutputBuffers[i] != null)
                    OutputBuffers[i].SetEndOfRowset();
            }

            return true;
        }

        /// <summary>
        /// Creates one GlobalPersonatorService per transmission thread and stores it both in
        /// GlobalPersnatorSrv and in column i of WebServies. nTotalServices is reset for every
        /// thread, so the result is the number of services per thread: 1 when any group is on, 0
        /// when none is or TransmissionThreads is 0. For example, three threads with ProcessAddr on
        /// give three service objects and a return value of 1.
        /// </summary>
        private int InitializeServicesSelected(IDTSComponentMetaData100 metaData_, GlobalPersonatorSettings settings_)
        {            
            int nTotalServices = 0;

            GlobalPersnatorSrv = new GlobalPersonatorService[TransmissionThreads];
            WebServPassThru = new ArrayList[TransmissionThreads];
            WebServies = new GlobalCloudServices[TotalServices, TransmissionThreads];

            for (int i = 0; i < TransmissionThreads; i++)
            {
                nTotalServices = 0;
                // Initialize the pass-through collection
                WebServPassThru[i] = new ArrayList();
                
                // Initialize the Personator service objects
                if (ProcessEmail || ProcessPhone || ProcessName || ProcessAddr)
                {
                    GlobalPersnatorSrv[i] = new GlobalPersonatorService(this, settings_);
                    WebServies[nTotalServices, i] = GlobalPersnatorSrv[i];
                    ++nTotalServices;
                }
                
            }

            return nTotalServices;
        }

        /// <summary>
        /// Thread-pool work item for one service of a batch. It submits the service's record set,
        /// records a failure in the shared BatchError, then signals the event that
        /// GetResultsFromServices waits on.
        /// </summary>
        private void SubmitToService(Object thrdargs)
        {
            SubmitArgs args = (SubmitArgs)thrdargs;

            GlobalCloudServices Service = (GlobalCloudServices)args.Obj;

            // BatchError is shared by all submits. Any failing service marks the batch, and a
            // later success leaves the flag as it is.
            if (!Service.SubmitRecordSet(args.CompMetaData))
                BatchError = true;

            args.EventStatus.Set();
        }

        /// <summary>
        /// Runs one batch for the thread named in args. It queues a SubmitToService work item per
        /// service, each with its own event, waits for all of them through GetResultsFromServices,
        /// then routes each merged response to an output as the writer thread does. lock(this)
        /// keeps concurrent batches from writing buffers and the shared filter state at the same
        /// time. args.EventStatus is set on both exit paths, so whoever waits on the batch is
        /// released.
        /// </summary>
        private void SubmitTransaction(Object thrdargs)
        {
            SubmitArgs args = (SubmitArgs)thrdargs;

            ManualResetEvent[] doneEvents = new ManualResetEvent[TotalServices];

            // Configure and Queue all the thread service submits
            for (int i = 0; i < TotalServices; ++i)
            {
                doneEvents[i] = new ManualResetEvent(false);
                // The object initializer sets Obj to this thread's service at index i and copies
                // the on-premise flag from the batch.
                SubmitArgs submitArgs = new SubmitArgs(args.CompMetaData, doneEvents[i], args.CurrentThread)
                {
                    IsOnPremiseRecords = args.IsOnPremiseRecords,
                    Obj = WebServies[i, args.CurrentThread]
                };
                ThreadPool.QueueUserWorkItem(new WaitCallback(SubmitToService), submitArgs);
            }

            OutputRecord[] responses = GetResultsFromServices(args.CurrentThread, doneEvents, false);

            // Null means the batch had no records or a service failed, so nothing is written.
            if (responses == null)
            {
                args.EventStatus.Set();
                return;
            }

            int i_ = 0;
            foreach (OutputRecord response in responses)
            {
                lock (this)
                {
                    int nIndex = Filter.FilterOutput(response.Results);
                    if (OutputPins[nIndex] >= 0 && OutputBuffers[OutputPins[nIndex]] != null)
                    {
                        OutputBuffers[OutputPins[nIndex]].AddRow();

                        Address.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response);
                        Name.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response);
                        Phone.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response);
                        Email.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response);
                        // The pass-through row is taken by position i_ from this batch's
                        // PassThruFields, so that list must hold one entry per response in the
                        // same order (i_ also moves past responses whose output is not attached).
                        PassThru.ProcessOutput(OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], (ArrayList)args.PassThruFields[i_]);
                        Filter.ProcessOutput(args.CompMetaData, OutputPins[nIndex], OutputBuffers[OutputPins[nIndex]], response.Results);

                    }
                    i_++;
                }
            }

            args.EventStatus.Set();
        }

        // Combine all the responses from the individual services into one final response record.
        private OutputRecord[] GetResultsFromServices(int thrd, ManualResetEvent[] arEvents, bool opRecords)
        {
            // Uses the first service's RecordCount for this thread as the batch size. With zero
            // records it returns null without waiting on the events.
            int nRecordCount = 0;
            OutputRecord[] finalResponses = null;

            nRecordCount = WebServies[0, thrd].RecordCount;
            if (nRecordCount == 0)
                return finalResponses;

            // Wait for all events to finish
            WaitHandle[] waitHandles_ = arEvents;
            // Blocks until every service of the batch has signaled. WaitAll accepts at most 64
            // handles, and there is one handle per service here.
            WaitHandle.WaitAll(waitHandles_);

            // Any failure in the batch discards all of its responses.
            if (BatchError)
                return finalResponses;

            finalResponses = new OutputRecord[nRecordCount];
            // Record i of the result merges record i of every service. All output fields are
            // appended in service order, and the result codes are concatenated, each followed by a
            // comma, then sorted. Id is the record's position within the batch, which is why
            // SubmitTransaction takes pass-through rows by position.
            for (int i = 0; i < nRecordCount; i++)
            {
                finalResponses[i].OutputFields = new List<RecField>();
                finalResponses[i].Results = "";
                finalResponses[i].Id = i;

                for (int j = 0; j < TotalServices; j++)
                {
                    if (WebServies[j, thrd].OutputRecords[i].OutputFields.Count > 0)
                        finalResponses[i].OutputFields.AddRange(WebServies[j, thrd].OutputRecords[i].OutputFields);

                    finalResponses[i].Results += WebServies[j, thrd].OutputRecords[i].Results + ",";
                }

                SortResults(ref finalResponses[i].Results);
            }

            return finalResponses;
        }

        /// <summary>
        /// Puts a comma-separated code list into sorted order, dropping entries that are a single
        /// space and any trailing commas. For example, "XS02,AS01," splits into "XS02", "AS01" and
        /// "", sorts to "", "AS01", "XS02", builds ",AS01,XS02," and trims to "AS01,XS02". A null
        /// or empty input is left unchanged.
        /// </summary>
        private void SortResults(ref string Results)
        {
            if (string.IsNullOrEmpty(Results))
                return;

            string[] values = Results.Split(',');
            // Array.Sort orders the strings with the current culture's comparison rules.
            Array.Sort(values);
            string sortedResult = string.Empty;
            foreach (string code in values)
            {
                if(!code.Equals(" "))
                    sortedResult += code + ",";
            }

            Results = sortedResult.Trim(',');
        }
    }
}
