/*
 * Batches IP addresses, posts them as JSON to a geolocation endpoint and returns one output record
 * per address. A caller fills a batch with PutRecord until it reports the batch full, sends it
 * with SubmitRecordSet, then reads results with GetRecord. Once GetRecord returns false it resets
 * the counters, ready for the next batch. SubmitRecordSet runs SubmitIPLocator inside
 * TryTransaction's retry loop. In appliance mode it swaps the endpoint settings between appliance
 * and web service on failure, then probes the appliance again after a delay. CheckService and
 * CheckAppliance reuse the same buffers with one sample record to check the customer and map reply
 * codes to a status.
 */
using TalriRex.Properties;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SydeZo
{
    /// <summary>
    /// Holds one batch at a time in parallel input and output arrays indexed by slot, plus the
    /// failover state that decides which endpoint settings are loaded.
    /// </summary>
    public class IPLocatorService
    {
        /// <summary>
        /// Extra attempts CheckCustomerId makes after a first one that returns the retryable code,
        /// so a check sends at most four requests.
        /// </summary>
        private const int CUSTOMER_CHECK_RETRIES = 3;
        private const int CUSTOMER_CHECK_TIMEOUT = 30;
        /// <summary>
        /// Null under the direct-argument constructor; SubmitRecordSet reads it only inside its
        /// failover branches, which cannot run while FailOverMode is zero.
        /// </summary>
        private IPLocatorSettings Settings;
        private IPLocatorData Data;
        private int CustomerId;
        private string Licence;
        /// <summary>
        /// Batch capacity: it sets the length of both record arrays at construction and is the
        /// count at which PutRecord reports a full batch.
        /// </summary>
        private int RecordsPerTransmission;
        /// <summary>
        /// Request timeout in milliseconds, applied by SubmitIPLocator only while UsingAppliance is
        /// set.
        /// </summary>
        private int TimeOut;
        private int Retries;
        private bool AbortOnFailure;
        /// <summary>
        /// Outcome of the last TryTransaction call, returned by GetSubmissionResult.
        /// </summary>
        private bool TransactionResult;
        private InputRecord[] InputRecords;
        private OutputRecord[] OutputRecords;
        private bool UseCredits;
        /// <summary>
        /// Together with UseCredits, makes SubmitIPLocator send an empty customer ID and accept the
        /// GE04 reply as success.
        /// </summary>
        private bool IsTest;
        private string TransmissionRefStr;

        /// <summary>
        /// Shared by all instances and read by the constructor, so SetRetryOptions must run before
        /// construction to affect the failover flags.
        /// </summary>
        private static bool RetryAppliance = true;
        /// <summary>
        /// Minimum gap between appliance probes while failed over; SubmitRecordSet reads it on
        /// every call, so a change also reaches existing instances.
        /// </summary>
        private static TimeSpan ApplianceRetryDelay = new TimeSpan(0, 10, 0);

        public static void SetRetryOptions(string retryAppliance_, string applianceRetryDelay_)
        {
            // bool.TryParse writes false on failure, so null or unparsable text turns appliance
            // retry off rather than keeping the default.
            bool.TryParse(retryAppliance_, out RetryAppliance);
            // An empty string keeps the current delay; non-empty text that fails to parse leaves
            // TimeSpan.Zero, so every batch sent while failed over probes the appliance.
            if (applianceRetryDelay_ != "")
                TimeSpan.TryParse(applianceRetryDelay_, out ApplianceRetryDelay);
        }

        #region Constructors

        /// <summary>
        /// Builds the service from saved settings: it picks the failover flags, loads the matching
        /// endpoint settings and then sizes the batch buffers from them.
        /// </summary>
        public IPLocatorService(IPLocatorData data_, IPLocatorSettings settings_)
        {
            LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.IPLocatorLoc));

            Data = data_;
            Settings = settings_;

            CustomerId = Settings.GetCustomerId();
            Licence = Settings.License;

            // The doubled braces are literal braces, so values A and B give
            // "mdSrc:{product:A;version:B-IP}".
            TransmissionRefStr = string.Format("mdSrc:{{product:{0};version:{1}-IP}}", Data.SQLVersion, Data.LogVersion);

            // TryFailOver is set only in appliance mode with failover enabled. RetryPrimary is
            // added only when RetryAppliance is also true. In valnetro mode there is no
            // failover in either direction.
            if (Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.WebAppliance && Settings.WAUseWebServiceOnFailure && RetryAppliance)
                FailOverMode = eFailOverMode.TryFailOver | eFailOverMode.RetryPrimary | eFailOverMode.UsingAppliance;
            else if (Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.WebAppliance && Settings.WAUseWebServiceOnFailure)
                FailOverMode = eFailOverMode.TryFailOver | eFailOverMode.UsingAppliance;
            else if (Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.WebAppliance)
                FailOverMode = eFailOverMode.UsingAppliance;
            else
                FailOverMode = eFailOverMode.UsingWebService;

            // Must run before the arrays below are allocated, because it sets
            // RecordsPerTransmission, which gives their length.
            SetServiceSettings(FailOverMode, Settings);

            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];
        }

        /// <summary>
        /// Copies either the web-service group or the appliance group of settings into the working
        /// fields, chosen by the UsingWebService bit in mode_. Proxy fields are written only when
        /// that group's proxy flag is on.
        /// </summary>
        private void SetServiceSettings(eFailOverMode mode_, IPLocatorSettings settings_)
        {
            if ((mode_ & eFailOverMode.UsingWebService) != 0)
            {
                RecordsPerTransmission = settings_.WSRecordsPerTransmission;
                Retries = settings_.WSRetries;
                AbortOnFailure = settings_.WSAbortOnFailure;
                if (settings_.WSProxy)
                {
                    ProxyUrl = settings_.WSProxyUrl;
                    ProxyUser = settings_.WSProxyUser;
                    ProxyPassword = settings_.WSProxyPassword;
                }
                URL = settings_.WSUrl;
            }
            else
            {
                RecordsPerTransmission = settings_.WARecordsPerTransmission;
                Retries = settings_.WARetries;
                AbortOnFailure = settings_.WAAbortOnFailure;
                if (settings_.WAProxy)
                {
                    ProxyUrl = settings_.WAProxyUrl;
                    ProxyUser = settings_.WAProxyUser;
                    ProxyPassword = settings_.WAProxyPassword;
                }
                URL = settings_.WAIpLocatorUrl;
                // WATimeOut is in seconds and WebRequest.Timeout takes milliseconds, so 15 becomes
                // 15000.
                TimeOut = settings_.WATimeOut * 1000;
            }
        }

        /// <summary>
        /// Builds the service from explicit values and marks it as a test. FailOverMode keeps its
        /// default of zero, so SubmitIPLocator uses the fixed 30-second timeout and neither
        /// failover branch of SubmitRecordSet can run.
        /// </summary>
        public IPLocatorService(string licKey_, int customerId_, string ipLocatorURL, bool proxy_, string proxyURL_, string proxyUser_, string proxyPassword_, bool compression_, int recsPerTransmission_, int timeOut_, int retries_, bool useCredits_)
        {
            LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.IPLocatorLoc));

            CustomerId = customerId_;
            Licence = licKey_;
            RecordsPerTransmission = recsPerTransmission_;
            TimeOut = timeOut_;
            Retries = retries_;
            if (proxy_)
            {
                ProxyUrl = proxyURL_;
                ProxyUser = proxyUser_;
                ProxyPassword = proxyPassword_;
            }
            URL = ipLocatorURL;
            UseCredits = useCredits_;
            IsTest = true;

            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];
        }

        #endregion

        /// <summary>
        /// True when the last TryTransaction did not return false, which includes runs that used up
        /// their retries while AbortOnFailure was off.
        /// </summary>
        public bool GetSubmissionResult()
        {
            return TransactionResult;
        }

        #region Methods for adding real data

        /*******************************
        * Record related methods       *
        *******************************/

        // Adds a full record and returns true if the service needs to send an order. Otherwise, it returns false
        public bool PutRecord(InputRecord record_)
        {
            // Writes into the next free slot in place, which works because the arrays hold structs
            // directly. The slot number doubles as the record ID sent to the service. Slots are
            // not bounds-checked, so the caller must submit and drain the batch once this method
            // returns true.
            InputRecords[RecordCount].Id = OutputRecords[RecordCount].Id = RecordCount;
            InputRecords[RecordCount].IP = record_.IP;

            // Blanks the location fields so that a batch whose reply carries a transmission fault
            // still yields empty strings instead of values left from an earlier batch.
            OutputRecords[RecordCount].City = "";
            OutputRecords[RecordCount].Country = "";
            OutputRecords[RecordCount].CountryAbbreviaton = "";
            OutputRecords[RecordCount].Domain = "";
            OutputRecords[RecordCount].ISPName = "";
            OutputRecords[RecordCount].ProxyDescription = "";
            OutputRecords[RecordCount].ProxyType = "";
            OutputRecords[RecordCount].Latitude = "";
            OutputRecords[RecordCount].Longitude = "";
            OutputRecords[RecordCount].State_Region = "";
            OutputRecords[RecordCount].Zip_PostalCode = "";
            OutputRecords[RecordCount].ConnectionSpeed = "";
            OutputRecords[RecordCount].ConnectionType = "";
            OutputRecords[RecordCount].UTC = "";
            OutputRecords[RecordCount].Continent = "";
            
            RecordCount++;
            // Running total across batches; neither GetRecord nor GenerateTestData resets it, so
            // sample lookups are counted too.
            RecordsProcessed++;
            // With a capacity of 100, the 100th call returns true.
            return RecordCount == RecordsPerTransmission;
        }
        #endregion

        #region Method utilized once all the have been 'put'
        /*****************************************
        * Methods used once all records are put  *    
        *****************************************/
        public int RecordCount;
        /// <summary>
        /// Read position for GetRecord; SubmitRecordSet sets it back to 0 before sending.
        /// </summary>
        public int CurrentRecord;
        public int RecordsProcessed;
        private bool SubmissionResult;
        /// <summary>
        /// Holds at most one of UsingAppliance and UsingWebService at a time, swapped by
        /// SubmitRecordSet, while TryFailOver and RetryPrimary stay as the constructor set them.
        /// Zero under the test constructor.
        /// </summary>
        private eFailOverMode FailOverMode;
        /// <summary>
        /// Customer ID used by CheckService's last real check; its start value of 0 differs from
        /// any ID that gets past the zero check, so the first call queries the service.
        /// </summary>
        private int lastCustomerId = 0;

        /// <summary>
        /// Sends the current batch and returns whether it succeeded. It switches to the appliance
        /// first when a probe is due, and switches to the web service afterwards when the appliance
        /// fails.
        /// </summary>
        public bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
        {
            CurrentRecord = 0;
            bool wasInFailoverMode = false;
            bool b = false, b2 = true;
            // Leaving the appliance for the valnetro sets RetryPrimary, so each batch checks
            // whether ApplianceRetryDelay has passed since LastApplianceRetry. If it has, this
            // batch is tried on the appliance again. With the default 10 minutes, a failover at
            // 12:00 means the batch sent at 12:10 or later probes the appliance.
            if ((FailOverMode & eFailOverMode.UsingWebService) != 0 && ((FailOverMode & eFailOverMode.RetryPrimary) != 0) && DateTime.Now - LastApplianceRetry > ApplianceRetryDelay)
            {
                FailOverMode &= ~eFailOverMode.UsingWebService;
                FailOverMode |= eFailOverMode.UsingAppliance;
                SetServiceSettings(FailOverMode, Settings);

                // Restarting the clock here means a failed probe falls back in the branch below
                // and waits another full delay before the next probe.
                LastApplianceRetry = DateTime.Now;
                wasInFailoverMode = true;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, "FAILOVER: Checking to see if Appliance is back on-line", "", 0, ref b2);
            }
            DateTime start = DateTime.Now;
            SubmissionResult = TryTransaction(componentMetaData_, new WebServiceFunction(SubmitIPLocator), "IPLocator");
            if (SubmissionResult)
            {
                double secs = (DateTime.Now - start).TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Completed in {0} s", secs), "", 0, ref b2);
                if (wasInFailoverMode)
                    componentMetaData_.FireInformation(0, componentMetaData_.Name, "FAILOVER: Appliance back on line, processing moved back to Appliance", "", 0, ref b2);

            }
            else if ((FailOverMode & eFailOverMode.UsingAppliance) != 0 && (FailOverMode & eFailOverMode.TryFailOver) != 0)
            {
                // Reached only in appliance mode with TryFailOver set. It also handles a failed
                // probe, because RetryPrimary is never set without TryFailOver.
                FailOverMode &= ~eFailOverMode.UsingAppliance;
                FailOverMode |= eFailOverMode.UsingWebService;
                SetServiceSettings(FailOverMode, Settings);

                LastApplianceRetry = DateTime.Now;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, "FAILOVER: Appliance off-line, attempting Norvira Data Cloud Server", "", 0, ref b2);
                // Recursion goes one level deep: the inner call has UsingAppliance cleared, so
                // this branch cannot repeat, and LastApplianceRetry was just reset, so no probe
                // starts. The inner call resends the same batch, because RecordCount and the
                // buffers are unchanged.
                b = SubmitRecordSet(componentMetaData_);
                if (b)
                    componentMetaData_.FireInformation(0, componentMetaData_.Name, "FAILOVER: Processing moved to Norvira Data Cloud Servers", "", 0, ref b2);
                return b;
            }
            return SubmissionResult;
        }

        delegate string WebServiceFunction();

        /// <summary>
        /// Calls serviceFunction_ up to Retries + 1 times. It retries while the call returns the
        /// retryable code or throws, and stops at the first other result, empty or not.
        /// </summary>
        private bool TryTransaction(IDTSComponentMetaData100 componentMetaData_, WebServiceFunction serviceFunction_, string serviceName_)
        {
            bool b = true;
            bool cancel = true;
            int i;
            string retVal = "";
            string serviceException = "";
            int retryCount = 0;

            TransactionResult = false;

            componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format(LocalizedResources.GetString("prcStatus1"), RecordCount, serviceName_), "", 0, ref b);

            DateTime start = DateTime.Now;
            // With Retries = 2, attempts run at i = 0, 1 and 2; a loop that ends without break
            // leaves i at 3, which the checks below read as retries used up.
            for (i = 0; i <= Retries; i++)
            {
                try
                {
                    retVal = serviceFunction_();

                    if (IsRetryableFault(retVal))
                    {
                        retryCount++;
                        // True only when every attempt so far, without a break, returned the
                        // retryable code. i and the counter are then stepped back, so the last
                        // attempt repeats about once a second until WSRetryDelay has passed since
                        // start.
                        if (retryCount == Retries + 1)
                        {
                            componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Number of specified retries Exceeded. Because the valnetro returned an internal error each time, IP Locator will keep trying for {0} minute(s).", WSRetryDelay.Minutes.ToString()), "", 0, ref b);
                            System.Threading.Thread.Sleep(1000);
                            if (DateTime.Now - start < WSRetryDelay)
                            { i--; retryCount--; }
                        }
                        continue;
                    }
                    else
                        retryCount = 0;
                }
                catch (Exception ex)
                {
                    // An exception breaks the streak, so the extended retry above applies only to
                    // unbroken runs of the retryable code.
                    retryCount = 0;
                    serviceException = ex.Message;
                    continue;
                }
                break;
            }

            // With AbortOnFailure off, a non-empty reply is not reported here and the method still
            // returns true, leaving the caller with the blanked output fields.
            if (IsShowStoppingFault(retVal) && AbortOnFailure)
            {
                componentMetaData_.FireError(0, componentMetaData_.Name, String.Format(LocalizedResources.GetString("prcError2"), serviceName_, LastFaultCode), "", 0, out cancel);
                return false;
            }

            // i > Retries means the loop ran out without a break. With AbortOnFailure off this is
            // only logged as information, and the batch still counts as a success.
            if (i > Retries && !(AbortOnFailure))
                componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format(LocalizedResources.GetString("prcError2"), serviceName_, serviceException), "", 0, ref b);
            else if (i > Retries)
            {
                componentMetaData_.FireError(0, componentMetaData_.Name, String.Format(LocalizedResources.GetString("prcError2"), serviceName_, serviceException), "", 0, out cancel);
                return false;
            }
            TransactionResult = true;
            return true;

        }
        /// <summary>
        /// Every non-empty reply counts as show-stopping, whether it is a service code or an
        /// exception message passed back by SubmitIPLocator.
        /// </summary>
        private bool IsShowStoppingFault(string retVal)
        {
            return retVal != string.Empty;
        }
        /// <summary>
        /// Only SE01, listed in ErrorCodes as an internal error, is retried.
        /// </summary>
        private bool IsRetryableFault(string retVal)
        {
            return retVal == "SE01";
        }

        List<string> _faultList = new List<string>();

        /// <summary>
        /// Last non-empty transmission result, placed in the abort message; cleared when a test
        /// GE04 reply is accepted.
        /// </summary>
        private string LastFaultCode = "";
        private string Version = "";
        /// <summary>
        /// Time of the last switch between appliance and web service, in either direction; it
        /// starts at DateTime.MinValue.
        /// </summary>
        private DateTime LastApplianceRetry = new DateTime();

        private string URL = string.Empty;
        private string ProxyUrl = string.Empty;
        private string ProxyUser = string.Empty;
        private string ProxyPassword = string.Empty;
        /// <summary>
        /// How long TryTransaction keeps retrying once an unbroken run of retryable replies has
        /// used up Retries.
        /// </summary>
        private TimeSpan WSRetryDelay = new TimeSpan(0, 2, 0);


        /// <summary>
        /// Submits the prepared records for cleaning using JSON string
        /// </summary>
        /// <returns>Error message if any</returns>
        public string SubmitIPLocator ()
        {
            // An empty batch sends nothing and reports success as an empty string.
            if (RecordCount > 0)
            {
                IpLocatorJSONRequest req = new IpLocatorJSONRequest();
                req.TransmissionReference = TransmissionRefStr;
                // Test calls that use credits send no customer ID; the GE04 reply this brings is
                // accepted as success further down.
                if (IsTest && UseCredits)
                {
                    req.CustomerID = string.Empty;
                }
                else
                {
                    req.CustomerID = Licence;
                }

                req.Records = new IpLocatorRequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    // RecordID is the slot index, which is parsed back into OutputRecord.Id from
                    // the reply.
                    req.Records[i] = new IpLocatorRequestRecord()
                    {
                        IPAddress = QuadeVik.LormeLix.Encode(InputRecords[i].IP),
                        RecordID = i.ToString(),
                    };
                }


                IpLocatorJSONResponse resp = null;

                try
                {
                    System.Net.WebRequest pryWebRequest = System.Net.WebRequest.Create(URL);

                    pryWebRequest.Method = "POST";
                    // The appliance uses its own timeout setting; every other request waits 30 seconds.
                    pryWebRequest.Timeout = ((FailOverMode & eFailOverMode.UsingAppliance) != 0) ? TimeOut : 30000;

                    if (ProxyUrl != "")
                    {
                        pryWebRequest.Proxy = new System.Net.WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            pryWebRequest.Proxy.Credentials = new System.Net.NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }


                    // Disposing the writer closes this stream, which must happen before
                    // GetResponse sends the request.
                    System.IO.Stream requestStream = pryWebRequest.GetRequestStream();
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(requestStream))
                    {
                        var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                        var postData = serializer.Serialize(req);

                        writer.Write(postData);

                    }

                    var _httpWebResponse = pryWebRequest.GetResponse() as System.Net.HttpWebResponse;

                    string json = null;
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(_httpWebResponse.GetResponseStream()))
                    {
                        json = sr.ReadToEnd();
                    }

                    var jsonserializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                    resp = jsonserializer.Deserialize<IpLocatorJSONResponse>(json);
                }
                catch (Exception e)
                {
                    // Network, HTTP-status and parse failures come back as the exception message,
                    // which TryTransaction then treats as a non-retryable fault.
                    return e.Message;
                }


                if (IsTest && UseCredits && resp.TransmissionResults.Contains("GE04"))
                {
                    LastFaultCode = string.Empty;
                    this.Version = resp.Version;
                    return "";
                }
                else if (resp.TransmissionResults.Trim() != string.Empty)
                {
                    // A non-empty result fails the whole batch; no records are copied, so the
                    // outputs keep the blanks set by PutRecord.
                    LastFaultCode = resp.TransmissionResults;
                    return resp.TransmissionResults;
                }
                else
                {
                    // Reply records are taken by position, so the i-th reply record fills slot i,
                    // and Id is replaced by the RecordID the service echoes back.
                    for (int i = 0; i < RecordCount; i++)
                    {
                        OutputRecords[i].Id = Int32.Parse(QuadeVik.LormeLix.Decode(resp.Records[i].RecordID));
                        OutputRecords[i].Domain = QuadeVik.LormeLix.Decode(resp.Records[i].DomainName);
                        OutputRecords[i].City = QuadeVik.LormeLix.Decode(resp.Records[i].City);
                        OutputRecords[i].Country = QuadeVik.LormeLix.Decode(resp.Records[i].CountryName);
                        OutputRecords[i].CountryAbbreviaton = QuadeVik.LormeLix.Decode(resp.Records[i].CountryAbbreviation);
                        OutputRecords[i].ISPName = QuadeVik.LormeLix.Decode(resp.Records[i].ISPName);
                        OutputRecords[i].ProxyDescription = QuadeVik.LormeLix.Decode(resp.Records[i].ProxyDescription);
                        OutputRecords[i].ProxyType = QuadeVik.LormeLix.Decode(resp.Records[i].ProxyType);
                        // Region is the only field passed through TranslateNullOrTrim, so a
                        // missing region becomes an empty string.
                        OutputRecords[i].State_Region = Helper.TranslateNullOrTrim(QuadeVik.LormeLix.Decode(resp.Records[i].Region));
                        OutputRecords[i].Zip_PostalCode = QuadeVik.LormeLix.Decode(resp.Records[i].PostalCode);
                        OutputRecords[i].Latitude = QuadeVik.LormeLix.Decode(resp.Records[i].Latitude);
                        OutputRecords[i].Longitude = QuadeVik.LormeLix.Decode(resp.Records[i].Longitude);
                        OutputRecords[i].ResultCode = QuadeVik.LormeLix.Decode(resp.Records[i].Result);
                        OutputRecords[i].ConnectionSpeed = QuadeVik.LormeLix.Decode(resp.Records[i].ConnectionSpeed);
                        OutputRecords[i].ConnectionType = QuadeVik.LormeLix.Decode(resp.Records[i].ConnectionType);
                        OutputRecords[i].UTC = QuadeVik.LormeLix.Decode(resp.Records[i].UTC);
                        OutputRecords[i].Continent = QuadeVik.LormeLix.Decode(resp.Records[i].Continent);
                    }
                    this.Version = resp.Version;
                    LastFaultCode = resp.TransmissionResults;
                    // Whitespace-only results reach this branch and return an empty string, which
                    // counts as success; LastFaultCode keeps the untrimmed value.
                    return resp.TransmissionResults.Trim();
                }
            }
            return "";
        }


        /// <summary>
        /// Copies the next result into outputRecord_ and returns true. Once all RecordCount results
        /// have been read, it resets both counters to 0 and returns false, leaving the buffers
        /// ready for the next batch.
        /// </summary>
        public bool GetRecord(ref OutputRecord outputRecord_)
        {
            if (CurrentRecord == RecordCount)
            {
                CurrentRecord = RecordCount = 0;
                return false;
            }
            outputRecord_ = OutputRecords[CurrentRecord++];
            return true;
        }
        #endregion

        public string GetVersion()
        {
            return this.Version;
        }

        
        #region error code structure and collection
        private struct ErrorCode
        {
            public string Code;
            public string Description;

            public ErrorCode(string code_, string description_)
            {
                Code = code_;
                Description = description_;
            }
        }
        /// <summary>
        /// Looked up by GetLastFaultDescription, whose text CheckCustomerId appends to codes it
        /// does not map itself.
        /// </summary>
        private static readonly ErrorCode[] ErrorCodes = new ErrorCode[]
        {
            new ErrorCode("SE01", "ValneTro internal error."),
            new ErrorCode("GE01", "General Error - Empty XML request structure."),
            new ErrorCode("GE02", "General Error - Empty XML request record structure."),
            new ErrorCode("GE03", "General Error - Records sent exceed allowed per request."),
            new ErrorCode("GE04", "General Error - Customer Id is empty."),
            new ErrorCode("GE05", "General Error - Customer Id is invalid."),
            new ErrorCode("GE06", "General Error - Customer Id is disabled."),
            new ErrorCode("GE07", "General Error - XML request is invalid.")
        };
        #endregion

        /// <summary>
        /// Linear search by exact code; an unknown code, including an exception message, returns an
        /// empty string.
        /// </summary>
        public string GetLastFaultDescription(string fault_)
        {
            for (int i = 0; i < ErrorCodes.Length; ++i)
            {
                if (ErrorCodes[i].Code == fault_)
                {
                    return ErrorCodes[i].Description;
                }
            }
            return "";
        }
        public enum eCustomerStatus { Valid = 0, NoId = 1, Invalid = 2, NoPackage = 3, Connectivity = 4, Unknown = 5 };
        private eCustomerStatus lastCheck = eCustomerStatus.Unknown;
        /// <summary>
        /// Starts at DateTime.MinValue, so together with lastCheck set to Unknown, the first
        /// CheckService call always queries the service.
        /// </summary>
        private DateTime lastChecked = new DateTime();
        private string lastResult = string.Empty;
        TimeSpan CUSTOMER_CHECK_FAIL_RETRY = new TimeSpan(0, 5, 0); // 5 minutes
        TimeSpan CUSTOMER_CHECK_SUCCESS_RETRY = new TimeSpan(0, 30, 0); // 30 minutes
        /// <summary>
        /// Reloads the customer ID and licence from settings_, then returns the cached status
        /// unless the customer changed or the cache has aged out. The cache lasts 30 minutes after
        /// a Valid result and 5 minutes after any other. A Valid result at minute 0 is reused until
        /// minute 30; an Invalid one is rechecked from minute 5.
        /// </summary>
        public eCustomerStatus CheckService(out string result_, IPLocatorSettings settings_)
        {
            this.CustomerId = settings_.GetCustomerId();
            this.Licence = settings_.License;
            // A zero ID returns NoId without sending a request and without touching the cache.
            if (this.CustomerId == 0)
            {
                result_ = "Customer Id is empty";
                return eCustomerStatus.NoId;
            }

            // Runs even when the cached result is used, so any batch being built is discarded;
            // call this only between batches.
            GenerateTestData();

            if (lastCustomerId != this.CustomerId || (lastCheck == eCustomerStatus.Valid && DateTime.Now - lastChecked >= CUSTOMER_CHECK_SUCCESS_RETRY) || (lastCheck != eCustomerStatus.Valid && DateTime.Now - lastChecked >= CUSTOMER_CHECK_FAIL_RETRY))
            {
                lastCheck = CheckCustomerId(out lastResult);
                lastChecked = DateTime.Now;
                lastCustomerId = this.CustomerId;
            }
            result_ = lastResult;
            return lastCheck;
        }

        /// <summary>
        /// Replaces the batch with one fixed sample address, so the check sends exactly one record.
        /// </summary>
        private void GenerateTestData()
        {
            CurrentRecord = RecordCount = 0;
            InputRecord record = new InputRecord();
            record.IP = "203.0.113.10";
            PutRecord(record);
        }

        /// <summary>
        /// Sends the sample batch directly rather than through TryTransaction. It retries only the
        /// retryable code, up to three more times, and maps the final reply to a status.
        /// </summary>
        private eCustomerStatus CheckCustomerId(out string result_)
        {
            int i;
            string retVal = "";
            result_ = "";

            for (i = 0; i <= CUSTOMER_CHECK_RETRIES; i++)
            {
                try
                {
                    // ServicePointManager is process-wide, so this also turns off Expect:
                    // 100-continue for every later request in the process.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    retVal = SubmitIPLocator ();
                    if (IsRetryableFault(retVal))
                        continue;
                }
                catch (Exception ex)
                {
                    result_ = ex.Message;
                    continue;
                }
                break;
            }

            // i ≤ CUSTOMER_CHECK_RETRIES means the loop broke early, and an empty reply then means
            // the customer was accepted. In test-with-credits mode, SubmitIPLocator has already
            // turned a GE04 reply into an empty string.
            if (i <= CUSTOMER_CHECK_RETRIES && retVal == string.Empty)
                return eCustomerStatus.Valid;
            else if (retVal == "GE04")
            {
                result_ = "Customer ID is Missing or 0.";
                return eCustomerStatus.NoId;
            }
            else if (retVal == "GE05")
            {
                result_ = "Customer ID is Invalid.";
                return eCustomerStatus.Invalid;
            }
            else if (retVal == "GE06")
            {
                result_ = "Customer is not subscribed to this service.";
                return eCustomerStatus.NoPackage;
            }
            else if (retVal != "")
            {
                // Covers other codes and exception messages. Four SE01 replies in a row end here
                // as "SE01: ValneTro internal error.", while an exception message gets an empty
                // description after the colon.
                result_ = String.Format("{0}: {1}", retVal, GetLastFaultDescription(retVal));
                return eCustomerStatus.Connectivity;
            }
            return eCustomerStatus.Connectivity;
        }
        /// <summary>
        /// Runs the same check as CheckService, but with the current settings and no cache, so
        /// every call sends a request.
        /// </summary>
        public eCustomerStatus CheckAppliance(out string resultMessage)
        {
            GenerateTestData();
            return CheckCustomerId(out resultMessage);
        }
        public void SetIsTest(bool isTest_)
        {
            // Read by SubmitIPLocator; an empty customer ID is sent only when this and UseCredits
            // are both true.
            IsTest = isTest_;
        }
        public void SetUseCredit(bool useCredit_)
        {
            // Read by SubmitIPLocator together with IsTest; it has no effect unless IsTest is also
            // true.
            UseCredits = useCredit_;
        }

        #region Additional classes


        /// <summary>
        /// Property names are the JSON keys JavaScriptSerializer matches, so renaming one stops
        /// that value from being filled.
        /// </summary>
        public class IpLocatorJSONResponse
        {
            public string Version { get; set; }
            public string TransmissionReference { get; set; }
            public string TransmissionResults { get; set; }
            public IpLocatorJSONResponseRecord[] Records { get; set; }
        }
        public class IpLocatorJSONResponseRecord
        {
            public string RecordID { get; set; }
            public string IPAddress { get; set; }
            public string Latitude { get; set; }
            public string Longitude { get; set; }
            public string PostalCode { get; set; }
            public string Region { get; set; }
            public string ISPName { get; set; }
            public string DomainName { get; set; }
            public string ProxyDescription { get; set; }
            public string ProxyType { get; set; }
            public string City { get; set; }
            public string CountryName { get; set; }
            public string CountryAbbreviation { get; set; }
            public string ConnectionSpeed { get; set; }
            public string ConnectionType { get; set; }
            public string UTC { get; set; }
            public string Continent { get; set; }
            public string Result { get; set; }
        }
        /// <summary>
        /// Serialized as the request body, with its property names as the JSON keys sent.
        /// </summary>
        public class IpLocatorJSONRequest
        {
            public string CustomerID { get; set; }
            public string TransmissionReference { get; set; }
            public IpLocatorRequestRecord[] Records { get; set; }
        }

        public class IpLocatorRequestRecord
        {
            public string RecordID { get; set; }
            public string IPAddress { get; set; }
        }


        #endregion

        #region data types
        /// <summary>
        /// A value type, so the batch arrays hold it inline and PutRecord can set its fields
        /// through an index.
        /// </summary>
        public struct InputRecord
        {
            public int Id;
            public string IP;
        }
        /// <summary>
        /// GetRecord copies this struct out to the caller, so later batches do not change a record
        /// already read.
        /// </summary>
        public struct OutputRecord
        {
            public int Id;
            public string Domain;
            public string ISPName;
            public string ProxyDescription;
            public string ProxyType;
            public string City;
            public string State_Region;
            public string Zip_PostalCode;
            public string Country;
            public string CountryAbbreviaton;
            public string Latitude;
            public string Longitude;
            public string ResultCode;
            public string ConnectionSpeed;
            public string ConnectionType;
            public string UTC;
            public string Continent;
        }
        #endregion

        #region private members
        QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalizedResources;
        /// <summary>
        /// Bit flags combined with | and tested with &amp;; FailOverMode notes which bits can be
        /// set together.
        /// </summary>
        private enum eFailOverMode { TryFailOver = 0x01, RetryPrimary = 0x02, UsingAppliance = 0x04, UsingWebService = 0x08 }
        #endregion
    }

    public class Helper
    {
        /// <summary>
        /// Turns null into an empty string and trims anything else, so " CA " becomes "CA".
        /// </summary>
        public static string TranslateNullOrTrim(string value1_)
        {
            return (value1_ == null) ? "" : value1_.Trim();
        }
    }
}
