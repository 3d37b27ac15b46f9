using System;
using System.Windows.Forms;
using System.IO;
using System.Web.Script.Serialization;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.Text;
using System.Data;
using System.Data.OleDb;
using QuadeVik;
using System.Drawing;

namespace DorbeTec
{
    #region Forms Enum
    /// <summary>
    /// Settings classs for the GlobalPersonator SSIS component
    /// </summary>
    public partial class GlobalPersonatorSettings : MDSSISSettings
    {
        /// <summary>
        /// Enumeration of the forms that share the current settings object
        /// </summary>
        public enum eForms
        {
            GlobalPersonator,
            LicenseModeForm,
            AdvancedConfiguration,
            ConfigurationTest,
            OutputColumns,
            DSNSource,
            FilterBuilder,
            FilterName,
            Errors,
            About
        };

        /// <summary>
        /// Type of processing performed by the component
        /// </summary>
        public enum eProcessingMode
        {
            CloudOnly,
            OnPremiseOnly,
            Hybrid
        };

        /// <summary>
        /// Product a result code belongs to
        /// </summary>
        public enum eResultCodeType
        {
            GlobalPersonator,
            NameObject,
            PhoneObject,
            EmailObject
        };
    }
        #endregion
    #region Properties and variables
    public partial class GlobalPersonatorSettings : MDSSISSettings
    {
        /// <summary>
        /// License file path and name
        /// </summary>
        public string License = "";
        /// <summary>
        /// SSIS variable license
        /// </summary>
        public string VariableLicense = "";
        /// <summary>
        /// Preferred language/dialect/currency
        /// </summary>
        public string DefaultLanguage;

        #region License mode

        /// <summary>
        /// Enumeration of the licese states
        /// </summary>
        public enum eLicenseTest
        {
            /// <summary>
            /// No licensing errors encountered during test
            /// </summary>
            NoErrors,

            /// <summary>
            /// License valid but is in Demo mode
            /// </summary>
            NoErrorsDemo,

            /// <summary>
            /// License DLL files are missing or not accessible
            /// </summary>
            DllsMissing,

            /// <summary>
            /// License is missing/Empty
            /// </summary>
            LicenseMissing,

            /// <summary>
            /// License has expired
            /// </summary>
            LicenseExpired,

            /// <summary>
            /// License has errors or mismatch
            /// </summary>
            InvalidLicense
        };
        // Current status of licensing.
        /// <summary>
        /// Test results for the current component settings license
        /// </summary>
        public eLicenseTest LicenseMode;
        // Expiration date or empty if subscription
        /// <summary>
        /// If expiring license the date that it expires
        /// </summary>
        public DateTime LicenseExpiration;

        #endregion

        #region Customer modifiable properties
        /// <summary>
        /// Web service endpoint address
        /// </summary>
        public string GlobalPersonatorUrl = "https://globalpersonator.service.example/v1/doContactVerify";
        /// <summary>
        /// Use a proxy server to access the web service
        /// </summary>
        public bool Proxy;
        /// <summary>
        /// IP address to connecting the proxy server
        /// </summary>
        public string ProxyUrl = "";
        /// <summary>
        /// Username to connect to the proxy server
        /// </summary>
        public string ProxyUser = "";
        /// <summary>
        /// Password to connect to the proxy server
        /// </summary>
        public string ProxyPassword = "";
        /// <summary>
        /// Use compression
        /// </summary>
        public bool Compression = true;
        /// <summary>
        /// Number of threads to use Maximum(10), Minimum (1)
        /// </summary>
        public int TransmissionThreads = 5;
        /// <summary>
        /// Number of records to transmit with each web service call Maximum(100), Minimum (1)
        /// </summary>
        public int RecordsPerTransmission = 100;

        /// <summary>
        /// Number of retries to attempt to access web service
        /// </summary>
        public int Retries = 3;
        /// <summary>
        /// Disable balloon tips
        /// </summary>
        public bool DisableTips;
        /// <summary>
        /// Maximum time to wait for security on a lock request
        /// </summary>
        public int TimeOut = 100;
        public bool AbortOnFailure = true;

        /// <summary>
        /// Type of processing
        /// </summary>
        public eProcessingMode ProcessingMode;

        // General Options
        public string RequestOptions = "";
        public string RequestRecordOptions = "";
        public string OnPremiseOptions = "";

        public string ConfigFilePath;
        private string ConfigFile;

        // Data Cloud specific options
        public string DataFilePath;


        #endregion

        #region Private variables
        public string ProcessSpecialAction = "";

        /// <summary>
        /// Status window that is shared by most forms and is different for test
        /// </summary>
        public MDStatusForm StatusForm = new MDStatusForm();

        public string ProcessAction = "";

        /// <summary>
        /// One slot per eForms value, indexed by the enum's integer value, so adding a form grows
        /// the array by itself. The values must stay zero-based and contiguous.
        /// </summary>
        private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];

        /// <summary>
        /// Result codes with their product and localized description
        /// </summary>
        public MDBinaryEvaluator.EvalField[] ResultCodes;

        private MDForm.SingleAssemblyComponentResourceManager LocalResources;

        /// <summary>
        /// Each code's first letter picks its product in GetProductType, so an 'N', 'P' or 'E'
        /// prefix files a code under the Name, Phone or Email object and any other prefix under
        /// GlobalPersonator. A new code needs a matching "rslt" + code string in the localized
        /// resources.
        /// </summary>
        private static string[] ResultCodeList = new string[]
        {
            "AV11", "AV12", "AV13", "AV14", "AV21", "AV22", "AV23", "AV24", "AV25",
            "AE01", "AE02", "AE03", "AE05", "AE08", "AE09", "AE10", "AE11", "AE12", "AE13", "AE14", "AE17",
            "AC01", "AC02", "AC03", "AC09", "AC10", "AC11", "AC12", "AC13", "AC14", "AC15", "AC16", "AC17", "AC18", "AC19", "AC20", "AC22",
            "DE",
            "GS01", "GS02", "GS03", "GS05", "GS06",
            "GE01", "GE02", "GE05", "GE04", "GE06", "GE07", "GE08", "GE09", "GE10", "GE11", "GE12", "GE13", "GE26",
            "KV01", "KV10", "KV11", "KV12", "KV13", "KV14", "KV15", "KV02", "KV03", "KV04", "KV05", "KV50", "KV06", "KV07", "KV70", "KV71", "KV72", "KV08",
            "NS01", "NS02", "NS03", "NS04", "NS05", "NS06", "NS07", "NS08", "NS99",
            "NE01", "NE02", "NE03", "NE04", "NE05", "NE06", "NE08", "NE99",
            "PS01", "PS02", "PS03", "PS04", "PS06", "PS07", "PS08", "PS09", "PS10", "PS11", "PS12", "PS13", "PS14", "PS15", "PS16", "PS17", "PS18", "PS20", "PS21", "PS22", "PS30", "PS31",
            "PE01", "PE02", "PE03", "PE04", "PE05", "PE06", "PE08", "PE09", "PE10", "PE11",
            "ES01", "ES02", "ES03", "ES04", "ES05", "ES06", "ES07", "ES08", "ES09", "ES10", "ES11", "ES12", "ES13", "ES20", "ES21", "ES22", "ES23", "ES24",
            "EE01", "EE02", "EE03", "EE04"
        };

    
        /// <summary>
        /// Reads only the first character, so an empty string throws IndexOutOfRangeException. For
        /// example "PE04" gives PhoneObject and "AV11" gives GlobalPersonator.
        /// </summary>
        private int GetProductType(string product)
        {
            switch (product[0])
            {
                case 'N':
                    return (int)eResultCodeType.NameObject;
                case 'P':
                    return (int)eResultCodeType.PhoneObject;
                case 'E':
                    return (int)eResultCodeType.EmailObject;
                default:
                    return (int)eResultCodeType.GlobalPersonator;
            }
        }


        #endregion

        #region Definitions
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the default result-code table in ResultCodeList order. Load can later replace or
        /// extend it from the config file's ResultCodes section.
        /// </summary>
        public GlobalPersonatorSettings()
        {
            // The config folder sits under the machine-wide common application data folder, so
            // every user on the machine shares one settings file.
            ConfigFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA\\GlobalPersonator");
            ConfigFile = Path.Combine(ConfigFilePath, "GlobalPersonator.SSIS.Config");
            LocalResources = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.GlobalPersonatorLoc));
            ResultCodes = new MDBinaryEvaluator.EvalField[ResultCodeList.Length];
            for (int idx = 0; idx < ResultCodeList.Length; idx++)
            {
                // EvalField is assigned field by field in place, which works on the array slots
                // only because it is a struct.
                ResultCodes[idx].Code = ResultCodeList[idx];
                ResultCodes[idx].Product = GetProductType(ResultCodeList[idx]);                
                // A missing resource key gives whatever GetString returns for an unknown name, so
                // the description can come back empty for that code.
                ResultCodes[idx].Description = LocalResources.GetString("rslt" + ResultCodeList[idx]);
            }
        }

        #endregion

        #region Window positions
        /// <summary>
        /// Restores the stored position of a form
        /// </summary>
        /// <param name="window_">form to position</param>
        /// <param name="form_">which form it is</param>
        public void SetWindowPos(Form window_, eForms form_)
        {
            // Before any position is saved or loaded, the slot holds an empty Rectangle, which is
            // passed to the base class as is.
            base.SetWindowPos(window_, WindowPositions[(int)form_]);
        }

        /// <summary>
        /// Stores the current position of a form
        /// </summary>
        /// <param name="window_">form whose position is stored</param>
        /// <param name="form_">which form it is</param>
        public void SaveWindowPos(Form window_, eForms form_)
        {
            // Passed by ref so the base class writes straight into this form's slot.
            SaveWindowPos(window_, ref WindowPositions[(int)form_]);
        }
        #endregion

        #region Customer Id Reatrival
        /// <summary>
        /// Retrieves the customer Id from the license and cloud key provided
        /// </summary>
        /// <param name="license_">cloud service key</param>
        /// <param name="customerId_">customer id returned from parsing the license</param>
        /// <returns>true if the customerId could be parsed from the license</returns>
        public bool GetCustomerId(string license_, out int customerId_)
        {
            // Any failure in the license library is swallowed, so the caller sees only false and a
            // customer id of 0.
            bool bRet = false;
            customerId_ = 0;
            try
            {
                mdLicense License = new mdLicense();
                License.SetLicense(license_, "NOVALUE", "NOVALUE");
                License.TestLicense("P22");
                bRet =  int.TryParse(License.GetSerialNumber(), out customerId_);
                // Dispose is skipped when an earlier call throws, because it is not in a finally
                // block.
                License.Dispose();
            }
            catch { }
            return bRet;
        }

        /// <summary>
        /// Retrieves the customer Id associated with the current license or variable license and cloud key used by the GlobalPersonator component
        /// </summary>
        /// <returns>costomerId or 0 if not found</returns>
        public int GetCustomerId()
        {
            int customerId;
            // A license taken from the SSIS variable wins over the stored License whenever the
            // variable is non-empty.
            if (VariableLicense != "")
            {
                GetCustomerId(VariableLicense, out customerId);
            }
            else
            {
                GetCustomerId(License, out customerId);
            }

            // The return value of the parsing overload is ignored, so 0 is the only sign of
            // failure.
            return customerId;
        }
        #endregion

    }
        #endregion

}
