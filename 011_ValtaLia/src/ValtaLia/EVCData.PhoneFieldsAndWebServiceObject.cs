/*
 * Checks a phone-verification setup before it runs, and buffers records into fixed-size batches
 * for web-service calls. PhoneObject.Validate runs its checks in a set order and returns early on
 * the first blocking problem. It checks licensing in DLL mode or the customer ID in web mode, then
 * whether the phone library loads and initializes, then column names repeated within this object
 * or against Parent.Email and Parent.Filter, then column data types. WebServiceObject is built
 * either from settings or from explicit arguments, and each constructor sets up per-service
 * connection data. PutRecord fills one batch and reports when it is full; GetRecord hands the
 * records back and then resets both counters for the next batch. SetRetryOptions sets static retry
 * state that the settings constructor reads.
 */
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using QuadeVik;

namespace ValtaLia
{
public partial class EVCData
{
    public partial class PhoneObject: MDSSISDataStore
        {
        /// <summary>
        /// Each member has an explicit number, so reordering or inserting names does not change the
        /// value of any existing member.
        /// </summary>
        public enum ePhoneFormats
        {
            ParensAndDashes = 0,
            ParensAndSpaces = 1,
            Dashes = 2,
            Spaces = 3,
            Periods = 4,
            None = 5
        }

        /// <summary>
        /// Member order must match the order of InputFields. Validate casts these members to int to
        /// index InputFields, and it uses Enum.GetNames(...)[i] to label the column at position i.
        /// </summary>
        public enum eInputFields
        {
            [StringValue("PInPhoneNumber")]
            PInPhoneNumber
        }

        /// <summary>
        /// As with eInputFields, member order must match the order of OutputFields. Validate uses
        /// Enum.GetNames(typeof(eOutputFields))[i] as the name of OutputFields[i] in its messages.
        /// Each StringValue repeats its member's name.
        /// </summary>
        public enum eOutputFields
        {
            [StringValue("POutPhone")]
            POutPhone,

            [StringValue("POutAreaCode")]
            POutAreaCode,

            [StringValue("POutPrefix")]
            POutPrefix,

            [StringValue("POutSuffix")]
            POutSuffix,

            [StringValue("POutExtension")]
            POutExtension,

            [StringValue("POutCity")]
            POutCity,

            [StringValue("POutState")]
            POutState,

            [StringValue("POutCounty")]
            POutCounty,

            [StringValue("POutCountyFIPS")]
            POutCountyFIPS,

            [StringValue("POutCountryCode")]
            POutCountryCode,

            [StringValue("POutTimeZone")]
            POutTimeZone,

            [StringValue("POutTimeZoneCode")]
            POutTimeZoneCode
        }

        /// <summary>
        /// Errors starts as null and is only ever replaced by AppendErrorInfo results, so a
        /// configuration with no problems returns null rather than an empty array. Checks up to the
        /// library initialization return at once. The duplicate-column and data-type checks all run
        /// and accumulate, so one call can report several problems.
        /// </summary>
        public QuadeVik.MDSSISDataStore.ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, EVCSettings settings_)
            {
            QuadeVik.mdPhone Phone = null;
            QuadeVik.MDSSISDataStore.ErrorInfo[] Errors = null;
            // With no phone input column mapped, every other check is skipped and null is
            // returned. An unused phone object is therefore never flagged, even if it is
            // unlicensed or its output columns clash.
            if (InputFields[(int)eInputFields.PInPhoneNumber].FieldName == "")
                return Errors;
            // DLL mode checks the local license bits. Any other mode checks the customer account
            // against the web service instead.
            if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls)
                {
                // LicensedProducts is a bit mask, so this tests only the Phone bit. A missing
                // license is reported as a Warning rather than an Error, but it still ends
                // validation at this point.
                if ((settings_.LicensedProducts & EVCSettings.eLicenses.Phone) == 0)
                    {
                    Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Warning, "Advanced Configuration", "edLicense", "Input column(s) have been specified, but Phone Object is not licensed.", "Product Not Licensed"));
                    return Errors;
                    }
                }
            else
                {
                string Error;
                // Community mode skips the remote customer check here, but it still falls through
                // to the local library load below.
                if (!settings_.IsCommunityMode())
                    {
                    WebServiceObject wsObject = new WebServiceObject(Parent, settings_);
                    // CheckService returns a status and a message through Error. Anything other
                    // than Valid stops validation, and the message goes into the edCustomerId
                    // error text.
                    if (wsObject.CheckService(WebServiceObject.eServices.Phone, out Error) != EVCData.WebServiceObject.eCustomerStatus.Valid)
                        {
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Advanced Configuration", "edCustomerId", string.Format("Phone Verifier Customer ID check failed: {0}", Error), "Invalid Customer Id"));
                        return Errors;
                        }
                    }
                }
            // The library is loaded only in DLL mode or community mode. In web mode outside
            // community mode, Phone stays null and the initialize block below is skipped.
            if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls || settings_.IsCommunityMode())
                {
                try
                    {
                    Phone = new mdPhone();
                    }
                catch (Exception e)
                    {
                    Phone = null;
                    // If constructing mdPhone throws, the exception message goes into the error
                    // text. Validation returns here because nothing further can be initialized.
                    Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, string.Format("mdPhone.dll load error: {0}", e.Message), "Cannot Load DLL"));
                    return Errors;
                    }
                }
            // The object exists only to prove that the license string is accepted and that the
            // data files at settings_.DataPath initialize. It is disposed on both the failure path
            // and the success path.
            if (Phone != null)
                {
                Phone.SetLicenseString(QuadeVik.mdLicense.DecryptString("ENCRYPTED_LICENSE_PLACEHOLDER"));
                // Any status other than ErrorNone is reported using the object's own initialize
                // error text, and is attached to the edDataPath setting.
                if (Phone.Initialize(settings_.DataPath) != mdPhone.ProgramStatus.ErrorNone)
                    {
                    Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Advanced Configuration", "edDataPath", string.Format("Phone Object Initialize error: {0}", Phone.GetInitializeErrorString()), "Cannot Initialize Object"));
                    Phone.Dispose();
                    return Errors;
                    }
                // Phone is set to null after Dispose so that nothing later in the method can touch
                // the released object.
                Phone.Dispose();
                Phone = null;
                }

            // Compares every pair (i, j) with j after i once. The error is attached to the later
            // field j. Example: if fields 0 and 2 both hold "Phone", one error is recorded against
            // field 2.
            for (int i = 0;i < InputFields.Length;i++)
                {
                for (int j = i + 1;j < InputFields.Length;j++)
                    {
                    // string.Compare with ignoreCase true makes "Phone" and "PHONE" count as the
                    // same column. Empty names are skipped so that unmapped fields never match
                    // each other.
                    if (InputFields[i].FieldName != "" && string.Compare(InputFields[i].FieldName, InputFields[j].FieldName, true) == 0)
                        {
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", Enum.GetNames(typeof(eInputFields))[j], string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], Enum.GetNames(typeof(eInputFields))[j]), "Duplicate Columns Specified"));
                        }
                    }
                }
            // Applies the same pairwise, case-insensitive duplicate test to the output columns.
            for (int i = 0;i < OutputFields.Length;i++)
                {
                for (int j = i + 1;j < OutputFields.Length;j++)
                    {
                    if (OutputFields[i].FieldName != "" && string.Compare(OutputFields[i].FieldName, OutputFields[j].FieldName, true) == 0)
                        {
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", Enum.GetNames(typeof(eOutputFields))[j], string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], Enum.GetNames(typeof(eOutputFields))[j]), "Duplicate Columns Specified"));
                        }
                    }
                }
            // Each mapped phone input is checked against the email object's inputs and outputs,
            // then against the filter's. IOField returns the other object's field name, which
            // labels the error and names the field in the message.
            for (int i = 0;i < InputFields.Length;i++)
                {
                if (InputFields[i].FieldName != "")
                    {
                    string IOField;
                    if (Parent.Email.IsInputField(InputFields[i].FieldName, out IOField))
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", IOField, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], IOField), "Duplicate Columns Specified"));
                    if (Parent.Email.IsOutputField(InputFields[i].FieldName, out IOField))
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", IOField, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], IOField), "Duplicate Columns Specified"));

                    if (Parent.Filter.IsInputField(InputFields[i].FieldName, out IOField))
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", IOField, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], IOField), "Duplicate Columns Specified"));
                    if (Parent.Filter.IsOutputField(InputFields[i].FieldName, out IOField))
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", IOField, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], IOField), "Duplicate Columns Specified"));
                    }
                }
            // Mirrors the input cross-check for the phone outputs, so an output column shared with
            // the email object or the filter is also reported.
            for (int i = 0;i < OutputFields.Length;i++)
                {
                if (OutputFields[i].FieldName != "")
                    {
                    string IOField;
                    if (Parent.Email.IsInputField(OutputFields[i].FieldName, out IOField))
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", IOField, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], IOField), "Duplicate Columns Specified"));
                    if (Parent.Email.IsOutputField(OutputFields[i].FieldName, out IOField))
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", IOField, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], IOField), "Duplicate Columns Specified"));

                    if (Parent.Filter.IsInputField(OutputFields[i].FieldName, out IOField))
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", IOField, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], IOField), "Duplicate Columns Specified"));
                    if (Parent.Filter.IsOutputField(OutputFields[i].FieldName, out IOField))
                        Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", IOField, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], IOField), "Duplicate Columns Specified"));
                    }
                }
            // An error is raised only when FieldDataType finds the column and its type is not one
            // of DT_STR, DT_WSTR, DT_NTEXT or DT_TEXT. A column that is not found adds no error
            // here.
            for (int i = 0;i < InputFields.Length;i++)
                {
                // Inputs are looked up in the first input collection's columns only.
                if (FieldDataType(InputFields[i].FieldName, metaData_.InputCollection[0].InputColumnCollection, out DataType t) && t != DataType.DT_STR && t != DataType.DT_WSTR && t != DataType.DT_NTEXT && t != DataType.DT_TEXT)
                    {
                    Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", Enum.GetNames(typeof(eInputFields))[i], string.Format("Input \"{0}\" has a {1} data type, which does not contain phone numbers.", InputFields[i].FieldName, t.ToString()), "Incorrect Column Data Type"));
                    }
                }
            // Outputs are looked up in the first output collection's columns, with the same four
            // accepted string types.
            for (int i = 0;i < OutputFields.Length;i++)
                {
                if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out DataType t) && t != DataType.DT_STR && t != DataType.DT_WSTR && t != DataType.DT_NTEXT && t != DataType.DT_TEXT)
                    {
                    Errors = AppendErrorInfo(Errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", Enum.GetNames(typeof(eOutputFields))[i], string.Format("Output \"{0}\" has a {1} data type, which cannot store phone information.", OutputFields[i].FieldName, t.ToString()), "Incorrect Column Data Type"));
                    }
                }
            // The result is null when nothing was appended. Otherwise it holds every error and
            // warning collected by the accumulating checks.
            return Errors;
            }
        }

    public partial class WebServiceObject
        {
        /// <summary>
        /// Writes static state shared by every instance. The settings constructor reads
        /// RetryAppliance when it chooses FailOverMode, so this must run before that constructor
        /// for the retry flag to take effect.
        /// </summary>
        public static void SetRetryOptions(string retryAppliance_, string applianceRetryDelay_)
            {
            // bool.TryParse writes false when the text does not parse, so any value other than
            // "true" or "false" (case ignored) turns retrying off.
            bool.TryParse(retryAppliance_, out RetryAppliance);
            // An empty delay keeps the current ApplianceRetryDelay. A non-empty value that fails
            // to parse sets it to TimeSpan.Zero, because TryParse writes the default on failure.
            // Example: "00:02:00" gives two minutes.
            if (applianceRetryDelay_ != "")
                TimeSpan.TryParse(applianceRetryDelay_, out ApplianceRetryDelay);
            }

        private EVCSettings.eProcessingMode ProcessingMode;
        private int CustomerId;
        /// <summary>
        /// Both constructors overwrite License, MailboxLookupMode and EmailTimeToWait, so these
        /// initial values last only until construction finishes.
        /// </summary>
        private string License = "";
        private string MailboxLookupMode = "None";
        private int EmailTimeToWait = 25;
        private string TransmissionRefStr;
        private int RecordsPerTransmission;
        /// <summary>
        /// Retries and AbortOnFailure keep these initial values unless code outside the
        /// constructors changes them.
        /// </summary>
        private int Retries = 3;
        private bool AbortOnFailure = true;
        private eFailOverMode FailOverMode;
        private string Version = "";
        /// <summary>
        /// DateTime.MinValue stands for "never retried".
        /// </summary>
        private DateTime LastApplianceRetry = DateTime.MinValue;

        /// <summary>
        /// One client per service is created with each instance. The explicit-argument constructor
        /// gives the name, RBDI, geocode, phone and address clients a proxy, URL, decompression
        /// flag and timeout. EmailService is not configured in either constructor.
        /// </summary>
        private mireDor.Service NameService = new mireDor.Service();
        private rensaVik.Service AddressService = new rensaVik.Service();
        private sylaFen.Service RBDIService = new sylaFen.Service();
        private privaNor.Service GeoCodeService = new privaNor.Service();
        private calteRel.Service PhoneService = new calteRel.Service();
        private zaltaTra.GlobalEmailSOAP EmailService = new zaltaTra.GlobalEmailSOAP();

        private string ProxyUrl = "";
        private string ProxyUser = "";
        private string ProxyPassword = "";
        private string testEmailURL = "";

        /// <summary>
        /// RecordCount is the number of records buffered in the current batch and the next free
        /// slot in both arrays. CurrentRecord is the read position that GetRecord uses while
        /// draining.
        /// </summary>
        public int RecordCount;
        /// <summary>
        /// Both arrays are allocated with RecordsPerTransmission entries, and PutRecord fills the
        /// same index in each.
        /// </summary>
        private InputRecord[] InputRecords;
        private OutputRecord[] OutputRecords;
        public int CurrentRecord;
        /// <summary>
        /// RecordsProcessed is never reset here, so it counts every record passed to PutRecord
        /// across all batches of this instance.
        /// </summary>
        public int RecordsProcessed;

        /// <summary>
        /// The settings constructor sets Parent and Settings, and the explicit-argument constructor
        /// leaves both null. Any code that reads them needs the settings constructor.
        /// </summary>
        EVCData Parent;
        EVCSettings Settings;
        SettingsWebData AddressServiceWebData;
        SettingsWebData GeocodeServiceWebData;
        SettingsWebData NameServiceWebData;
        SettingsWebData PhoneServiceWebData;
        SettingsWebData EmailServiceWebData;
        SettingsWebData RBDIServiceWebData;

        bool SubmissionResult;
        int TimeOut;
        const int CUSTOMER_CHECK_RETRIES = 3;
        const int CUSTOMER_CHECK_TIMEOUT = 30;

        /// <summary>
        /// The two TimeSpans are five and thirty minutes, built as TimeSpan(hours, minutes,
        /// seconds). CUSTOMER_CHECK_RETRIES is 3 and CUSTOMER_CHECK_TIMEOUT is 30.
        /// </summary>
        TimeSpan CUSTOMER_CHECK_FAIL_RETRY = new TimeSpan(0, 5, 0);
        TimeSpan CUSTOMER_CHECK_SUCCESS_RETRY = new TimeSpan(0, 30, 0);

        /// <summary>
        /// Builds the connection data for every service from one settings object. It then picks a
        /// fail-over mode, passes that mode to SetServiceSettings, and sizes the record buffers
        /// last.
        /// </summary>
        public WebServiceObject(EVCData parent_, EVCSettings settings_)
            {
            Parent = parent_;
            Settings = settings_;

            ProcessingMode = Settings.ProcessingMode;
            // All six SettingsWebData objects share the same proxy, credentials and timeout, and
            // differ only in URL. The email entry takes GlobalEmailV4Url.
            AddressServiceWebData = new SettingsWebData() { ProxyURL = Settings.WSProxyUrl, IsProxy = Settings.WSProxy, ProxyUser = Settings.WSProxyUser, ProxyPassword = Settings.WSProxyPassword, TimeOut = Settings.WSTimeOut };
            AddressServiceWebData.URL = Settings.WSAddressUrl;
            GeocodeServiceWebData = new SettingsWebData() { ProxyURL = Settings.WSProxyUrl, IsProxy = Settings.WSProxy, ProxyUser = Settings.WSProxyUser, ProxyPassword = Settings.WSProxyPassword, TimeOut = Settings.WSTimeOut };
            GeocodeServiceWebData.URL = Settings.WSGeoCodeUrl;
            NameServiceWebData = new SettingsWebData() { ProxyURL = Settings.WSProxyUrl, IsProxy = Settings.WSProxy, ProxyUser = Settings.WSProxyUser, ProxyPassword = Settings.WSProxyPassword, TimeOut = Settings.WSTimeOut };
            NameServiceWebData.URL = Settings.WSNameUrl;
            PhoneServiceWebData = new SettingsWebData() { ProxyURL = Settings.WSProxyUrl, IsProxy = Settings.WSProxy, ProxyUser = Settings.WSProxyUser, ProxyPassword = Settings.WSProxyPassword, TimeOut = Settings.WSTimeOut };
            PhoneServiceWebData.URL = Settings.WSPhoneUrl;
            EmailServiceWebData = new SettingsWebData() { ProxyURL = Settings.WSProxyUrl, IsProxy = Settings.WSProxy, ProxyUser = Settings.WSProxyUser, ProxyPassword = Settings.WSProxyPassword, TimeOut = Settings.WSTimeOut };
            EmailServiceWebData.URL = Settings.GlobalEmailV4Url;
            RBDIServiceWebData = new SettingsWebData() { ProxyURL = Settings.WSProxyUrl, IsProxy = Settings.WSProxy, ProxyUser = Settings.WSProxyUser, ProxyPassword = Settings.WSProxyPassword, TimeOut = Settings.WSTimeOut };
            RBDIServiceWebData.URL = Settings.WSRBDIUrl;

            // ServicePointManager settings apply to the whole process. Setting SecurityProtocol to
            // Tls12 alone replaces any other protocols another component may have enabled.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            CustomerId = Settings.GetCustomerId();
            string license = Settings.License;
            // A non-empty VariableLicense takes precedence over the configured License.
            if (!string.IsNullOrEmpty(Settings.VariableLicense))
                license = Settings.VariableLicense;
            License = license;

            MailboxLookupMode = Settings.MailboxLookupMode.ToString();
            EmailTimeToWait = Settings.EmailTimeToWait;
            // The doubled braces are escapes in string.Format, so the result is a small JSON
            // object. Example: SQLVersion "SSIS2019" and LogVersion "5.1" give
            // {"product":"SSIS2019","version":"5.1-CV"}.
            TransmissionRefStr = string.Format("{{\"product\":\"{0}\",\"version\":\"{1}-CV\"}}", parent_.SQLVersion, parent_.LogVersion);
            // Only the text "true" (any case) counts as set. When it is set, every "SSIS" in the
            // reference string becomes "ADF", so "SSIS2019" becomes "ADF2019". The mailbox mode
            // then comes from Parent.Email instead of Settings.
            string deployedEnv = System.Environment.GetEnvironmentVariable("NORVIRA_ADF_DEPLOYED");
            if (!string.IsNullOrEmpty(deployedEnv) && deployedEnv.ToLower() == "true")
                {
                TransmissionRefStr = TransmissionRefStr.Replace("SSIS", "ADF");
                MailboxLookupMode = Parent.Email.MailboxLookupMode.ToString();
                }

            // The fail-over flags build up in steps. Appliance mode with fail-over and
            // RetryAppliance adds RetryPrimary. Appliance mode with fail-over alone adds
            // TryFailOver. Plain appliance mode sets only UsingAppliance, and any other mode uses
            // UsingWebService.
            if (Settings.ProcessingMode == EVCSettings.eProcessingMode.WebAppliance && Settings.WAUseWebServiceOnFailure && RetryAppliance)
                FailOverMode = eFailOverMode.TryFailOver | eFailOverMode.RetryPrimary | eFailOverMode.UsingAppliance;
            else if (Settings.ProcessingMode == EVCSettings.eProcessingMode.WebAppliance && Settings.WAUseWebServiceOnFailure)
                FailOverMode = eFailOverMode.TryFailOver | eFailOverMode.UsingAppliance;
            else if (Settings.ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                FailOverMode = eFailOverMode.UsingAppliance;
            else
                FailOverMode = eFailOverMode.UsingWebService;
            // This call receives the FailOverMode chosen just above, so it has to come after that
            // choice.
            SetServiceSettings(FailOverMode, Settings);

            // The buffers are sized from RecordsPerTransmission as it stands at this point. This
            // constructor never assigns that field directly.
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];
            }

        /// <summary>
        /// Configures each service client directly from the arguments, without Parent or Settings.
        /// timeOut_ is used as-is for the SettingsWebData and multiplied by 1000 for the client
        /// Timeout properties.
        /// </summary>
        public WebServiceObject(int customerId_, string license_, string mailboxLookupMode_, string nameUrl_, string addressUrl_, string rbdiUrl_, string geoCodeUrl_, string phoneUrl_, string emailUrl_, bool proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_, bool compression_, int recsPerTransmission_, int timeOut_, int emailTimeToWait_)
            {
            Parent = null;
            Settings = null;
            // RecordCount has not been assigned yet, so this sets the shared EVCData.nRecs counter
            // to 0, and record Ids restart from zero.
            EVCData.nRecs = RecordCount;

            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            CustomerId = customerId_;
            TimeOut = timeOut_;
            testEmailURL = emailUrl_;
            MailboxLookupMode = mailboxLookupMode_;
            EmailTimeToWait = emailTimeToWait_;
            License = license_;
            RecordsPerTransmission = recsPerTransmission_;
            // The proxy fields are copied only when proxy_ is true. Otherwise they keep their
            // empty initial values, and no client gets a proxy.
            if (proxy_)
                {
                ProxyUrl = proxyUrl_;
                ProxyUser = proxyUser_;
                ProxyPassword = proxyPassword_;
                }

            if (proxy_)
                {
                // The second WebProxy argument makes requests to local addresses bypass the proxy.
                // Credentials are attached only when a user name or password is given.
                NameService.Proxy = new System.Net.WebProxy(ProxyUrl, true);
                if (ProxyUser != "" || ProxyPassword != "")
                    NameService.Proxy.Credentials = new System.Net.NetworkCredential(ProxyUser, ProxyPassword);
                }
            NameService.Url = nameUrl_;
            NameService.EnableDecompression = compression_;
            // Seconds become milliseconds, so a timeOut_ of 30 gives 30000.
            NameService.Timeout = timeOut_ * 1000;

            if (proxy_)
                {
                RBDIService.Proxy = new System.Net.WebProxy(ProxyUrl, true);
                if (ProxyUser != "" || ProxyPassword != "")
                    RBDIService.Proxy.Credentials = new System.Net.NetworkCredential(ProxyUser, ProxyPassword);
                }
            // These SettingsWebData objects take the raw proxy arguments even when proxy_ is
            // false, and IsProxy records whether the proxy applies.
            AddressServiceWebData = new SettingsWebData() { ProxyURL = proxyUrl_, IsProxy = proxy_, ProxyUser = proxyUser_, ProxyPassword = proxyPassword_, TimeOut = timeOut_ };
            AddressServiceWebData.URL = addressUrl_;
            GeocodeServiceWebData = new SettingsWebData() { ProxyURL = proxyUrl_, IsProxy = proxy_, ProxyUser = proxyUser_, ProxyPassword = proxyPassword_, TimeOut = timeOut_ };
            GeocodeServiceWebData.URL = geoCodeUrl_;
            NameServiceWebData = new SettingsWebData() { ProxyURL = proxyUrl_, IsProxy = proxy_, ProxyUser = proxyUser_, ProxyPassword = proxyPassword_, TimeOut = timeOut_ };
            NameServiceWebData.URL = nameUrl_;
            PhoneServiceWebData = new SettingsWebData() { ProxyURL = proxyUrl_, IsProxy = proxy_, ProxyUser = proxyUser_, ProxyPassword = proxyPassword_, TimeOut = timeOut_ };
            PhoneServiceWebData.URL = phoneUrl_;
            RBDIServiceWebData = new SettingsWebData() { ProxyURL = proxyUrl_, IsProxy = proxy_, ProxyUser = proxyUser_, ProxyPassword = proxyPassword_, TimeOut = timeOut_ };
            RBDIServiceWebData.URL = rbdiUrl_;

            RBDIService.Url = rbdiUrl_;
            RBDIService.EnableDecompression = compression_;
            RBDIService.Timeout = timeOut_ * 1000;
            // The email URL is kept both here and in testEmailURL.
            EmailServiceWebData = new SettingsWebData() { ProxyURL = proxyUrl_, IsProxy = proxy_, ProxyUser = proxyUser_, ProxyPassword = proxyPassword_, TimeOut = timeOut_ };
            EmailServiceWebData.URL = emailUrl_;
            if (proxy_)
                {
                GeoCodeService.Proxy = new System.Net.WebProxy(ProxyUrl, true);
                if (ProxyUser != "" || ProxyPassword != "")
                    GeoCodeService.Proxy.Credentials = new System.Net.NetworkCredential(ProxyUser, ProxyPassword);
                }
            GeoCodeService.Url = geoCodeUrl_;
            GeoCodeService.EnableDecompression = compression_;
            GeoCodeService.Timeout = timeOut_ * 1000;
            if (proxy_)
                {
                PhoneService.Proxy = new System.Net.WebProxy(ProxyUrl, true);
                if (ProxyUser != "" || ProxyPassword != "")
                    PhoneService.Proxy.Credentials = new System.Net.NetworkCredential(ProxyUser, ProxyPassword);
                }
            PhoneService.Url = phoneUrl_;
            PhoneService.EnableDecompression = compression_;
            PhoneService.Timeout = timeOut_ * 1000;
            if (proxy_)
                {
                AddressService.Proxy = new System.Net.WebProxy(ProxyUrl, true);
                if (ProxyUser != "" || ProxyPassword != "")
                    AddressService.Proxy.Credentials = new System.Net.NetworkCredential(ProxyUser, ProxyPassword);
                }
            AddressService.Url = addressUrl_;
            AddressService.EnableDecompression = compression_;
            AddressService.Timeout = timeOut_ * 1000;

            // A recsPerTransmission_ of 0 gives empty arrays, and the first PutRecord would then
            // index past their end.
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];
            }

        /// <summary>
        /// Copies the input fields into slot RecordCount and blanks every output field in the
        /// matching output slot. It returns true exactly when this record fills the batch.
        /// RecordCount must be below RecordsPerTransmission on entry, so the batch has to be
        /// drained with GetRecord before more records go in.
        /// </summary>
        public bool PutRecord(InputRecord record_)
            {
            // Both records get the running nRecs value as their Id, which identifies a record
            // across batches. GetRecord later replaces the output Id with the batch position.
            InputRecords[RecordCount].Id = OutputRecords[RecordCount].Id = nRecs;

            InputRecords[RecordCount].nFullName = record_.nFullName;
            InputRecords[RecordCount].aLastName = record_.aLastName;

            InputRecords[RecordCount].aCompany = record_.aCompany;

            InputRecords[RecordCount].aAddress = record_.aAddress;
            InputRecords[RecordCount].aAddress2 = record_.aAddress2;
            InputRecords[RecordCount].aSuite = record_.aSuite;
            InputRecords[RecordCount].aUrbanization = record_.aUrbanization;
            InputRecords[RecordCount].aCity = record_.aCity;
            InputRecords[RecordCount].aState = record_.aState;
            InputRecords[RecordCount].aZip = record_.aZip;
            InputRecords[RecordCount].aPlus4 = record_.aPlus4;
            InputRecords[RecordCount].aCountry = record_.aCountry;

            InputRecords[RecordCount].gAddressKey = record_.gAddressKey;
            InputRecords[RecordCount].gAddress = record_.gAddress;
            InputRecords[RecordCount].gAddress2 = record_.gAddress2;
            InputRecords[RecordCount].gCity = record_.gCity;
            InputRecords[RecordCount].gState = record_.gState;
            InputRecords[RecordCount].gZip = record_.gZip;

            InputRecords[RecordCount].pPhone = record_.pPhone;

            InputRecords[RecordCount].eEmail = record_.eEmail;

            // Every output field is reset so that a reused slot cannot carry over results from an
            // earlier batch.
            OutputRecords[RecordCount].nPrefix = "";
            OutputRecords[RecordCount].nFirstName = "";
            OutputRecords[RecordCount].nMiddleName = "";
            OutputRecords[RecordCount].nLastName = "";
            OutputRecords[RecordCount].nSuffix = "";
            OutputRecords[RecordCount].nGender = "";
            OutputRecords[RecordCount].nPrefix2 = "";
            OutputRecords[RecordCount].nFirstName2 = "";
            OutputRecords[RecordCount].nMiddleName2 = "";
            OutputRecords[RecordCount].nLastName2 = "";
            OutputRecords[RecordCount].nSuffix2 = "";
            OutputRecords[RecordCount].nGender2 = "";
            OutputRecords[RecordCount].nSalutation = "";
            OutputRecords[RecordCount].nResult = "";

            OutputRecords[RecordCount].aAddress = "";
            OutputRecords[RecordCount].aAddress2 = "";
            OutputRecords[RecordCount].aSuite = "";
            OutputRecords[RecordCount].aUrbanization = "";
            OutputRecords[RecordCount].aCity = "";
            OutputRecords[RecordCount].aState = "";
            OutputRecords[RecordCount].aZip = "";
            OutputRecords[RecordCount].aPlus4 = "";
            OutputRecords[RecordCount].aPrivateMailbox = "";
            OutputRecords[RecordCount].aCountryCode = "";
            OutputRecords[RecordCount].aAddressKey = "";
            OutputRecords[RecordCount].aAddressType = "";
            OutputRecords[RecordCount].aAddressTypeString = "";
            OutputRecords[RecordCount].aZipType = "";
            OutputRecords[RecordCount].aCRRT = "";
            OutputRecords[RecordCount].aCMRA = "";
            OutputRecords[RecordCount].aDP = "";
            OutputRecords[RecordCount].aDPCD = "";
            OutputRecords[RecordCount].aELotNo = "";
            OutputRecords[RecordCount].aELotOrder = "";
            OutputRecords[RecordCount].aCityAbbreviation = "";
            OutputRecords[RecordCount].aCounty = "";
            OutputRecords[RecordCount].aCountyFIPS = "";
            OutputRecords[RecordCount].aCongressionalDistrict = "";
            OutputRecords[RecordCount].aTimeZone = "";
            OutputRecords[RecordCount].aTimeZoneCode = "";
            OutputRecords[RecordCount].aParsedRange = "";
            OutputRecords[RecordCount].aParsedPreDir = "";
            OutputRecords[RecordCount].aParsedName = "";
            OutputRecords[RecordCount].aParsedSuffix = "";
            OutputRecords[RecordCount].aParsedPostDir = "";
            OutputRecords[RecordCount].aParsedSuiteName = "";
            OutputRecords[RecordCount].aParsedSuiteRange = "";
            OutputRecords[RecordCount].aParsedPrivateMailboxName = "";
            OutputRecords[RecordCount].aParsedPrivateMailboxRange = "";
            OutputRecords[RecordCount].aParsedRouteService = "";
            OutputRecords[RecordCount].aParsedLockBox = "";
            OutputRecords[RecordCount].aParsedDeliveryInstallation = "";
            OutputRecords[RecordCount].aParsedGarbage = "";
            OutputRecords[RecordCount].aResult = "";

            OutputRecords[RecordCount].rRBDI = "";

            // The coordinates are numeric and are reset to 0 rather than "".
            OutputRecords[RecordCount].gLatitude = 0;
            OutputRecords[RecordCount].gLongitude = 0;
            OutputRecords[RecordCount].gCounty = "";
            OutputRecords[RecordCount].gCountyFIPS = "";
            OutputRecords[RecordCount].gPlaceCode = "";
            OutputRecords[RecordCount].gPlaceName = "";
            OutputRecords[RecordCount].gTimeZone = "";
            OutputRecords[RecordCount].gTimeZoneCode = "";
            OutputRecords[RecordCount].gCBSACode = "";
            OutputRecords[RecordCount].gCBSALevel = "";
            OutputRecords[RecordCount].gCBSATitle = "";
            OutputRecords[RecordCount].gCBSADivisionCode = "";
            OutputRecords[RecordCount].gCBSADivisionLevel = "";
            OutputRecords[RecordCount].gCBSADivisionTitle = "";
            OutputRecords[RecordCount].gCensusBlock = "";
            OutputRecords[RecordCount].gCensusTract = "";
            OutputRecords[RecordCount].gResult = "";

            OutputRecords[RecordCount].pAreaCode = "";
            OutputRecords[RecordCount].pNewAreaCode = "";
            OutputRecords[RecordCount].pPrefix = "";
            OutputRecords[RecordCount].pSuffix = "";
            OutputRecords[RecordCount].pExtension = "";
            OutputRecords[RecordCount].pCity = "";
            OutputRecords[RecordCount].pState = "";
            OutputRecords[RecordCount].pCounty = "";
            OutputRecords[RecordCount].pCountyFIPS = "";
            OutputRecords[RecordCount].pCountryCode = "";
            OutputRecords[RecordCount].pTimeZone = "";
            OutputRecords[RecordCount].pTimeZoneCode = "";
            OutputRecords[RecordCount].pResult = "";

            OutputRecords[RecordCount].eEmail = "";
            OutputRecords[RecordCount].eMailBox = "";
            OutputRecords[RecordCount].eDomain = "";
            OutputRecords[RecordCount].eTopLevelDomain = "";
            OutputRecords[RecordCount].eTopLevelDomainDesc = "";
            OutputRecords[RecordCount].eDateChecked = "";
            OutputRecords[RecordCount].eResult = "";

            OutputRecords[RecordCount].ResultCode = "";
            // RecordCount advances the batch slot, nRecs advances the shared Id counter, and
            // RecordsProcessed advances the lifetime total.
            RecordCount++; nRecs++;
            RecordsProcessed++;
            // Example: with RecordsPerTransmission 100, the hundredth call returns true, which
            // signals that the batch is ready to send.
            return RecordCount == RecordsPerTransmission;
            }

		/// <summary>
		/// Returns the buffered records one per call, in the order they were put. When none are
		/// left, it returns false and resets the batch.
		/// </summary>
		public bool GetRecord(ref OutputRecord outputRecord_)
            {
            // Reaching the end resets both RecordCount and CurrentRecord to 0, so the next
            // PutRecord writes into slot 0. Example: after 3 puts, three calls return true and the
            // fourth returns false.
            if (CurrentRecord == RecordCount)
                {
                RecordCount = CurrentRecord = 0;
                return false;
                }
            // The Id is rewritten to the position within the batch, 0, 1, 2 and so on, replacing
            // the running nRecs value set in PutRecord.
            OutputRecords[CurrentRecord].Id = CurrentRecord;
            // The post-increment hands back slot CurrentRecord, then moves to the next slot.
            outputRecord_ = OutputRecords[CurrentRecord++];
            return true;
            }
        }
}
}
