/*
 * Provides the shared batching, transport and retry machinery for the cloud verification services.
 * FillCloudBucket buffers input rows into InputRecords until RecordsPerTransmission is reached. A
 * derived SubmitRecordSet then passes its request function to TryTransaction, which calls it,
 * waits out throttling, retries SE01 faults and exceptions, and reports the outcome through SSIS
 * component events. Request and reply records are mapped to columns by reflection: input fields
 * fill request properties by name, and reply properties become named output fields. The request
 * function reports only through its returned string, where empty means success.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.IO;
using System.Web.Script.Serialization;
using System.Threading;
using QuadeVik;
using GlobalAddressService;

namespace TalraZo
{
    /// <summary>
    /// Derived services override InitializeObjectsFieldList, SubmitRecordSet and TestWebService;
    /// the base versions only create empty lists or return true.
    /// </summary>
    public class GlobalCloudServices
    {

        /// <summary>
        /// Per-service options and field definitions; stays null for instances built with the
        /// parameterless constructor.
        /// </summary>
        protected GlobalVerifyData Data;
        protected string License;
        protected string Url;
        protected Boolean Proxy;
        protected string ProxyUrl;
        protected string ProxyUser;
        protected string ProxyPassword;
        protected Boolean Compression;
        /// <summary>
        /// Capacity of each batch and of both record buffers.
        /// </summary>
        protected int RecordsPerTransmission;
        protected int TimeOut;
        /// <summary>
        /// Extra attempts after the first, used by TryTransaction and by derived test loops.
        /// </summary>
        protected int Retries;
        /// <summary>
        /// Decides whether a faulted reply or exhausted retries stop the component with an error,
        /// or are only reported as information.
        /// </summary>
        protected Boolean AbortOnFailure;
        /// <summary>
        /// Message templates for events and test results are read from this resource manager by
        /// key.
        /// </summary>
        protected QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager((typeof(TalriRex.Resources.GlobalVerifyLoc)));
        
        /* Key: Error Code, Value: Description */
        private readonly Dictionary<string, string> errorCodes = new Dictionary<string, string>
        {
            { "SE01", "Cloud Service Internal Error\tThe cloud service experienced an internal error."},
            { "GE01", "Empty Request Structure.\tThe SOAP, JSON, or XML request structure is empty. Not to be confused with the GE01 GeoCode result code."},
            { "GE02", "Empty Request Record Structure.\tThe SOAP, JSON, or XML request record structure is empty. Not to be confused with the GE02 GeoCode result code."},
            { "GE03", "Records Per Request Exceeded.\tThe counted records sent more than the number of records allowed per request."},
            { "GE04", "Empty License Key.\tThe License Key is empty."},
            { "GE05", "Invalid License Key.\tThe License Key is invalid."},
            { "GE06", "Disabled License Key.\tThe License Key is disabled."},
            { "GE07", "Invalid Request.\tThe SOAP, JSON, or XML request is invalid."},
            { "GE08", "Product/Level Not Enabled.\tThe License Key is invalid for this product or level."},
            { "GE26", "CallerID Not Enabled.\tThe license key or ID does not have CallerID enabled."}
        };

        protected List<string> OutputFieldList;
        protected List<string> ExtrasOutputFieldList;
        protected List<string> InputFieldList;
        /// <summary>
        /// Fixed-size buffer of RecordsPerTransmission slots; only the first RecordCount entries
        /// belong to the current batch.
        /// </summary>
        public InputRecord[] InputRecords;
        public OutputRecord[] OutputRecords;
        /// <summary>
        /// Number of filled slots in InputRecords; FillCloudBucket advances it and wraps it back to
        /// zero.
        /// </summary>
        public int RecordCount;        
        /// <summary>
        /// Sent with each request as TransmissionReference; built once in the constructor.
        /// </summary>
        protected string TransmissionRefStr;
        /// <summary>
        /// Kept across TryTransaction calls, so only the first throttle in the object's lifetime is
        /// reported immediately.
        /// </summary>
        private bool isFirstThrottleMessage = true;

        /// <summary>
        /// Empty means the last call succeeded; otherwise this holds a service fault code or
        /// exception text.
        /// </summary>
        protected string LastFaultCode = "";
        protected string LastFaultDescription = "";
        protected string Version = "";

        public GlobalCloudServices()
        {

        }

        /// <summary>
        /// Copies settings into fields, sizes both record buffers and builds the field lists; Data
        /// must be set first because derived InitializeObjectsFieldList overrides read it.
        /// </summary>
        public GlobalCloudServices(GlobalVerifyData data_, GlobalVerifySettings settings_)
        {
            //Object Settings and Data Allocation
            Data = data_;
            License = settings_.License;
            if (!string.IsNullOrEmpty(settings_.VariableLicense))
            {
                License = settings_.VariableLicense;
            }
            Proxy = settings_.Proxy;
            ProxyUrl = settings_.ProxyUrl;
            ProxyUser = settings_.ProxyUser;
            ProxyPassword = settings_.ProxyPassword;
            Compression = settings_.Compression;
            RecordsPerTransmission = settings_.RecordsPerTransmission;
            TimeOut = settings_.TimeOut;
            Retries = settings_.Retries;
            AbortOnFailure = settings_.AbortOnFailure;
            // Both buffers are allocated once here and reused for every batch.
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];

            //Initialize the field lists and force the version of the connection to TLS 1.2.
            InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
            System.Net.ServicePointManager.Expect100Continue = true;
            // ServicePointManager settings are process-wide and apply to every later request in
            // the application domain.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;


            // Doubled braces escape literal braces in string.Format, giving a JSON object of the
            // form {"product":"<SQLVersion>","version":"<LogVersion>-GV"}.
            TransmissionRefStr = string.Format("{{\"product\":\"{0}\",\"version\":\"{1}-GV\"}}", data_.SQLVersion, data_.LogVersion);
            // When the deployment environment variable equals "true" in any letter case, every
            // "SSIS" in the reference is replaced by "ADF".
            if (Environment.GetEnvironmentVariable("NORVIRA_ADF_DEPLOYED") is string isADFEnvString && !string.IsNullOrEmpty(isADFEnvString) && isADFEnvString.ToLower() == "true")
            {
                TransmissionRefStr = TransmissionRefStr.Replace("SSIS", "ADF");
            }
        }

        /// <summary>
        /// The parameters shadow the fields of the same names; callers pass those fields by ref, so
        /// the new lists land in them.
        /// </summary>
        public virtual void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
        {
            InputFieldList = new List<string>();
            OutputFieldList = new List<string>();
            ExtrasOutputFieldList = new List<string>();
        }

        /// <summary>
        /// The default test reports success with an empty result; derived services replace it.
        /// </summary>
        public virtual bool TestWebService(out string result,int recordCount_)
        {
            result = "";
            recordCount_ = 1;
            return true;
        }

        /// <summary>
        /// Returns true when the buffer has just become full, so the caller submits the batch; the
        /// next call then starts over at slot zero, e.g. with RecordsPerTransmission 100, the 100th
        /// call returns true and the 101st overwrites slot 0.
        /// </summary>
        public bool FillCloudBucket(InputRecord record)
        {
            if (RecordCount == RecordsPerTransmission)
            {
                RecordCount = 0;
            }

            InputRecords[RecordCount].Id = record.Id;
            InputRecords[RecordCount].ExtrasOutputId = record.ExtrasOutputId;
            InputRecords[RecordCount].InputFields = new List<RecField>();
            InputRecords[RecordCount].InputFields = record.InputFields;

            RecordCount++;
            if (RecordCount == RecordsPerTransmission)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public virtual bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
        {
            return true;
        }

        protected delegate string WebServiceFunction();

        /// <summary>
        /// Calls serviceFunction_ up to Retries + 1 times and raises information or error events on
        /// componentMetaData_; returns false only when the component should stop.
        /// </summary>
        protected bool TryTransaction(IDTSComponentMetaData100 componentMetaData_, WebServiceFunction serviceFunction_, string serviceName_)
        {
            bool fireAgain = true;
            bool cancel = true;
            string response = "";
            string eMsg = "";

            //Information Event
            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1"), RecordCount, serviceName_), "", 0, ref fireAgain);

            DateTime transactionStartTime = DateTime.Now;
            DateTime throttleStart = DateTime.Now;
            DateTime throttleMessageStart = DateTime.Now;

            int i = 0;

            for (; i <= Retries; i++)
            {
                try
                {
                    // Any reply that is neither throttling nor SE01, including other fault codes,
                    // ends the loop through the break below.
                    response = serviceFunction_();

                    if (IsThrottling(response))
                    {
                        //Calling the service to quickly will result in throttling errors.
                        //We wait until 1 second has elapsed since last request              
                        const double waitThresholdSec = 1000;
                        // waitThresholdSec holds milliseconds despite its name; the wait is 1000
                        // ms minus the time since the last throttled reply, or since the
                        // transaction start for the first one, e.g. 300 ms elapsed gives a 700 ms
                        // sleep.
                        TimeSpan ts = DateTime.Now - throttleStart;
                        double waitTime = waitThresholdSec - ts.TotalMilliseconds;

                        //Provide a information message to the user that we are waiting to process request, but keep repeat messages to
                        //less than 1 per minute.
                        if (isFirstThrottleMessage)
                        {
                            //emit message after first time.
                            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus5"), serviceName_, waitTime), "", 0, ref fireAgain);
                            throttleMessageStart = DateTime.Now;
                            isFirstThrottleMessage = false;

                        }
                        else //check to see if we have reached console message threshold, and the emit the throttle message.
                        {
                            ts = DateTime.Now - throttleMessageStart;
                            // Later throttle messages are limited to one per minute, measured from
                            // the last one shown.
                            if (ts.TotalMinutes > 1)
                            {
                                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus5"), serviceName_, waitTime), "", 0, ref fireAgain);
                                throttleMessageStart = DateTime.Now;
                            }
                        }

                        // A negative waitTime means a second has already passed, so no sleep is
                        // needed.
                        if (waitTime > 0)
                        {
                            Thread.Sleep((int)waitTime);
                        }

                        // Decrementing i cancels the loop's increment, so throttling can repeat
                        // without limit and never uses up a retry.
                        i--;//don't count throttling against retries.
                        throttleStart = DateTime.Now;
                        continue;
                    }

                    //Things that can be retried if faulted (internal service error)
                    else if (IsRetryableFault(response))
                        continue;
                }
                catch (Exception e)
                {
                    // Only the last exception message is kept; it is the text shown by the
                    // retry-exhausted events below.
                    eMsg = e.Message;
                    continue;
                }
                break;
            }

            // Only a non-empty response can stop here; the description comes from errorCodes, and
            // is empty for codes not listed there.
            if (IsShowStoppingFault(response) && AbortOnFailure)
            {
                SetLastFaultCodeDesc(response);
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, LastFaultDescription), "", 0, out cancel);
                return false;
            }

            //Service has some error.  Information Event
            if (i > Retries && !AbortOnFailure)
            {
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, eMsg), "", 0, ref fireAgain);
            }
            //If they want to retry, throw an error
            else if (i > Retries)
            {
                // With AbortOnFailure set, exhausted retries raise an error and return false.
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, eMsg), "", 0, out cancel);
                return false;
            }
            //We are successful. Information Event
            else
            {
                TimeSpan ts1 = DateTime.Now - transactionStartTime;
                double elapsedSeconds = ts1.TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2"), serviceName_, elapsedSeconds), "", 0, ref fireAgain);
            }


            return true;
        }

        /// <summary>
        /// Codes missing from errorCodes fall into the catch and yield an empty description.
        /// </summary>
        private void SetLastFaultCodeDesc(string errorCode) 
        {
            if (string.IsNullOrEmpty(errorCode))
            {
                LastFaultDescription = String.Empty;
                return;
            }

            try
            {
                LastFaultDescription = errorCodes[errorCode];
            }
            catch { LastFaultDescription = ""; }
        }

        private bool IsRetryableFault(string fault_)
        {
            // Only SE01, the internal-error code, is retried.
            return fault_ == "SE01";
        }
        private bool IsThrottling(string fault_)
        {
            // Matches any text containing both "error" and "429", case-sensitively, such as a
            // WebException message for HTTP status 429 returned by the request function.
            return fault_.Contains("error") && fault_.Contains("429");
        }

        private bool IsShowStoppingFault(string fault_)
        {
            // Any non-empty reply counts, whether fault code or exception text, but only when
            // AbortOnFailure is set.
            return fault_ != "" && AbortOnFailure;
        }


        /// <summary>
        /// Reflects over every public property of the reply record except Extras and adds a field
        /// to OutputRecords[count] for each property listed in OutputFieldList; OutputFields must
        /// already hold a list.
        /// </summary>
        protected bool GetOutputRecordFields(object atype, int count)
        {
            if (atype == null)
            {
                return false;
            }

            Type type = atype.GetType();
            PropertyInfo[] properties = type.GetProperties();

            foreach (PropertyInfo prop in properties)
            {
                if (prop.Name != "Extras")
                {
                    object val = prop.GetValue(atype, null);
                    string name = null;


                    if (this.OutputFieldList.Contains(prop.Name))
                    {
                        // The prefix depends on the reply type's namespace, e.g. a property
                        // Locality becomes NOutLocality in GlobalNameService and OutLocality in
                        // any namespace not listed.
                        switch(type.Namespace)
                        {
                            case "GlobalNameService":
                                name = "NOut" + prop.Name;
                                break;
                            case "GlobalPhoneService":
                                name = "POut" + prop.Name;
                                break;
                            case "GlobalEmailService":
                                name = "EOut" + prop.Name;
                                break;
                            default:
                                name = "Out" + prop.Name;
                                break;
                        }
                        if (val != null)
                        {
                            OutputRecords[count].OutputFields.Add(new RecField(name, QuadeVik.LormeLix.Decode(val.ToString()).ToString()));
                        }
                        else
                        {
                            // Null values are written as a single space rather than left out, so
                            // every listed column gets a value.
                            OutputRecords[count].OutputFields.Add(new RecField(name, " "));
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The test flag selects settings_ for timeout and proxy, and otherwise the base-class
        /// fields; any exception during setup returns null.
        /// </summary>
        protected virtual HttpWebRequest GetJSONRequestObject(GlobalVerifySettings settings_, Boolean test, string uri)
        {
            HttpWebRequest req = null;

            try
            {
                req = WebRequest.Create(uri) as HttpWebRequest;
                req.Method = "POST";
                req.Accept = "application/json";

                if (test)
                {
                    // TimeOut is in seconds, e.g. 30 becomes 30000 ms.
                    req.Timeout = settings_.TimeOut * 1000;
                    if (settings_.Proxy)
                    {
                        // The second argument makes local addresses bypass the proxy.
                        req.Proxy = new WebProxy(settings_.ProxyUrl, true);
                        // Credentials are attached when either the user name or the password is
                        // non-empty.
                        if (settings_.ProxyUser != "" || settings_.ProxyPassword != "")
                        {
                            req.Proxy.Credentials = new NetworkCredential(settings_.ProxyUser, settings_.ProxyPassword);
                        }
                    }
                }
                else
                {
                    req.Timeout = TimeOut * 1000;
                    if (Proxy)
                    {
                        req.Proxy = new WebProxy(ProxyUrl,true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            req.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return req;
        }

        /// <summary>
        /// Returns at most one row of US extras, named as the extras output columns.
        /// </summary>
        protected List<List<RecField>> GetExtrasOutputRecordFields(Object record, string recordID)
        {
            // Returns an empty list when the record has no Extras property, when Extras is null,
            // or when it is not of type Extras.
            List<List<RecField>> recordFields = new List<List<RecField>>();

            PropertyInfo[] properties = record.GetType().GetProperties();
            foreach (PropertyInfo prop in properties)
            {
                if(prop.Name == "Extras")
                {
                    object val = prop.GetValue(record, null);
                    if (val != null)
                    {
                        Extras val2 = val as Extras;
                        if (val2 != null)
                        {
                            List<RecField> fields = new List<RecField>();
                            // The first field carries recordID, which SubmitAddress passes as the
                            // input's ExtrasOutputId; the remaining values are copied unchanged,
                            // without the decoding applied to regular outputs.
                            fields.Add(new RecField("MD_RecordID", recordID));
                            fields.Add(new RecField("MD_CBSACode", val2.CBSACode));
                            fields.Add(new RecField("MD_CBSADivisionCode", val2.CBSADivisionCode));
                            fields.Add(new RecField("MD_CBSADivisionLevel", val2.CBSADivisionLevel));
                            fields.Add(new RecField("MD_CBSADivisionTitle", val2.CBSADivisionTitle));
                            fields.Add(new RecField("MD_CBSALevel", val2.CBSALevel));
                            fields.Add(new RecField("MD_CBSATitle", val2.CBSATitle));
                            fields.Add(new RecField("MD_CarrierRoute", val2.CarrierRoute));
                            fields.Add(new RecField("MD_CensusBlock", val2.CensusBlock));
                            fields.Add(new RecField("MD_CensusKeyDecennial", val2.CensusKeyDecennial));
                            fields.Add(new RecField("MD_CensusTract", val2.CensusTract));
                            fields.Add(new RecField("MD_CongressionalDistrict", val2.CongressionalDistrict));
                            fields.Add(new RecField("MD_CountyFIPS", val2.CountyFIPS));
                            fields.Add(new RecField("MD_CountySubdivisionCode", val2.CountySubdivisionCode));
                            fields.Add(new RecField("MD_CountySubdivisionName", val2.CountySubdivisionName));
                            fields.Add(new RecField("MD_DeliveryPointCheckDigit", val2.DeliveryPointCheckDigit));
                            fields.Add(new RecField("MD_DeliveryPointCode", val2.DeliveryPointCode));
                            fields.Add(new RecField("MD_ElementarySchoolDistrictCode", val2.ElementarySchoolDistrictCode));
                            fields.Add(new RecField("MD_ElementarySchoolDistrictName", val2.ElementarySchoolDistrictName));
                            fields.Add(new RecField("MD_PlaceCode", val2.PlaceCode));
                            fields.Add(new RecField("MD_PlaceName", val2.PlaceName));
                            fields.Add(new RecField("MD_SecondarySchoolDistrictCode", val2.SecondarySchoolDistrictCode));
                            fields.Add(new RecField("MD_SecondarySchoolDistrictName", val2.SecondarySchoolDistrictName));
                            fields.Add(new RecField("MD_StateDistrictLower", val2.StateDistrictLower));
                            fields.Add(new RecField("MD_StateDistrictUpper", val2.StateDistrictUpper));
                            fields.Add(new RecField("MD_UnifiedSchoolDistrictCode", val2.UnifiedSchoolDistrictCode));
                            fields.Add(new RecField("MD_UnifiedSchoolDistrictName", val2.UnifiedSchoolDistrictName));
                            recordFields.Add(fields);                        
                        }
                    }
                }
            }

            return recordFields;
        }

        /// <summary>
        /// For each public property of the request record, looks for an input field with the same
        /// name and sets the property to the encoded value; properties with no matching field keep
        /// their values. Returns false only for a null record.
        /// </summary>
        protected bool SetInputRequests(object atype, int count)
        {
            if (atype == null)
            {
                return false;
            }

            // An empty InputFields list leaves the request record untouched.
            if (InputRecords[count].InputFields.Count > 0)
            {
                Type type = atype.GetType();
                PropertyInfo[] properties = type.GetProperties();
                foreach (PropertyInfo prop in properties)
                {
                    string fieldname = prop.Name;
                    foreach (RecField field in InputRecords[count].InputFields)
                    {
                        // For phone and name requests, the Country property is matched against the
                        // input field PInCountry or NInCountry instead of Country.
                        if(type.Namespace.Equals("GlobalPhoneService") && (prop.Name.Equals("Country")))
                        {
                            fieldname = "PIn" + prop.Name;
                        }
                        if(type.Namespace.Equals("GlobalNameService") && prop.Name.Equals("Country")) 
                        {
                            fieldname = "NIn" + prop.Name;
                        }
                        if (field.Field.Equals(fieldname))
                        {
                            prop.SetValue(atype, QuadeVik.LormeLix.Encode(field.Value), null);
                            // The first matching field wins; later fields with the same name are
                            // ignored.
                            break; // Found: Exit Loop
                        }
                    }
                }
            }

            return true;
        }

        public string GetLastFaultCode()
        {
            return LastFaultCode;
        }

        /// <summary>
        /// Looks up a localized text under "ws" plus the code, e.g. GE05 reads the resource wsGE05;
        /// this lookup is separate from errorCodes.
        /// </summary>
        public string GetLastFaultDescription(string fault_)
        {
            return LocalizedResources.GetString("ws" + fault_);
        }

        public string GetVersion()
        {
            return Version;
        }
    }
}
