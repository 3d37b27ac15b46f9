/*
 * Sends person records (name, phone, email and address together) to a JSON web service over HTTP
 * POST and maps each reply into output records of field and value pairs. The full constructor
 * prepares batch and single-record processing from the component data, while the settings-only
 * constructor prepares a connection test that sends one fixed sample record. Every call builds a
 * fresh request with GetJSONRequestObject, fills the record and the option strings, serializes it
 * with JavaScriptSerializer, and deserializes the reply. TryTransaction and TestWebService wrap
 * the calls in retry loops bounded by Retries and report through LastFaultCode, Version and SSIS
 * events.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Net;
using System.IO;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Web;
using GlobalPersonatorService;
using static DorbeTec.GlobalPersonatorData;

namespace DorbeTec
{
    /// <summary>
    /// One output column name with its value, as collected for each service reply.
    /// </summary>
    public class RecField
    {
        public String Field;
        public String Value;
        public RecField() { }
        public RecField(string fld, string val)
        {
            Field = fld;
            Value = val;
        }
    }
    public class GlobalPersonatorService : GlobalCloudServices
    {
        /// <summary>
        /// Assigned only by the settings-only test constructor.
        /// </summary>
        int TestCustId;
        String RequestOptions;
        /// <summary>
        /// Result of the latest single-record TryTransaction; its OutputFields stays null when the
        /// call produced no reply.
        /// </summary>
        public OutputRecord singleOutputRec;
        /// <summary>
        /// Settings and TestSettings are each set by one constructor only, so the batch and
        /// single-record paths use Settings and the test path uses TestSettings.
        /// </summary>
        GlobalPersonatorSettings Settings;
        GlobalPersonatorSettings TestSettings;
        /// <summary>
        /// Sent as TransmissionReference in every request; the settings-only constructor leaves it
        /// null.
        /// </summary>
        string TransmissionRefStr;
        QuadeVik.MDSSISDataStore.InputField inputField;

        /// <summary>
        /// Keeps the raw RequestOptions so that SetRequestOptions can send it in place of the
        /// option strings built from Data.Opts.
        /// </summary>
        public GlobalPersonatorService(GlobalPersonatorData parent_, GlobalPersonatorSettings settings_)
            : base(parent_, settings_)
        {
            RequestOptions = settings_.RequestOptions;
            this.Settings = settings_;
            // The doubled braces are format escapes for literal braces, so SQLVersion "A" and
            // LogVersion "B" give "mdSrc:{product:A;version:B-GV}".
            TransmissionRefStr = string.Format("mdSrc:{{product:{0};version:{1}-GV}}", parent_.SQLVersion, parent_.LogVersion);
            inputField = null;
        }
        /// <summary>
        /// Used only for the connection test, so RequestOptions, Settings and TransmissionRefStr
        /// are left unassigned.
        /// </summary>
        public GlobalPersonatorService(GlobalPersonatorSettings settings_)
        {
            TestCustId = settings_.GetCustomerId();
            TestSettings = settings_;
        }
        /// <summary>
        /// Returns null instead of throwing when the request cannot be created or set up, and every
        /// caller checks for null; a new request is built per call because an HttpWebRequest can be
        /// sent only once.
        /// </summary>
        private HttpWebRequest GetJSONRequestObject(GlobalPersonatorSettings settings_, bool test)
        {
            string webServiceUrl = settings_.GlobalPersonatorUrl;
            HttpWebRequest request = null;
            try
            {
                request = WebRequest.Create(webServiceUrl) as HttpWebRequest;
                request.Method = "POST";
                request.Accept = "application/json";
                if (test)
                {
                    // TimeOut is in seconds and HttpWebRequest.Timeout is in milliseconds, so a
                    // setting of 30 gives 30000.
                    request.Timeout = settings_.TimeOut * 1000;
                    if (settings_.Proxy)
                    {
                        request.Proxy = new WebProxy(settings_.ProxyUrl, true);
                        // Credentials are attached only when a user name or a password is
                        // non-empty; otherwise the proxy is used without them.
                        if (settings_.ProxyUser != "" || settings_.ProxyPassword != "")
                        {
                            request.Proxy.Credentials = new NetworkCredential(settings_.ProxyUser, settings_.ProxyPassword);
                        }
                    }
                }
                else
                {
                    // Outside the test the timeout and proxy come from the inherited TimeOut,
                    // Proxy and ProxyUrl members rather than from settings_.
                    request.Timeout = TimeOut * 1000;
                    if (Proxy)
                    {
                        request.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            request.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return request;
        }
        /// <summary>
        /// Adds the column names of each enabled group after the base list, in the fixed order
        /// phone, email, address, name, so the order of the lists depends on the Process flags.
        /// </summary>
        public override void InitializeObjectsFieldList(ref List<String> InputFieldList, ref List<String> OutputFieldList)
        {
            base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
            if (Data.ProcessPhone)
            {
                // Replace removes every occurrence of the text, so a name such as "PInNumber"
                // becomes "Number", and an address name loses "In" or "Out" wherever it appears,
                // not only at the start.
                string[] strArr = Enum.GetNames(typeof(PhoneObject.eInputFields));
                foreach (string s in strArr)
                    InputFieldList.Add(s.Replace("PIn", ""));
                strArr = Enum.GetNames(typeof(PhoneObject.eOutputFields));
                foreach (string s in strArr)
                    OutputFieldList.Add(s.Replace("POut", ""));
            }
            if (Data.ProcessEmail)
            {
                string[] strArr = Enum.GetNames(typeof(EmailObject.eInputFields));
                foreach (string s in strArr)
                    InputFieldList.Add(s.Replace("EIn", ""));
                strArr = Enum.GetNames(typeof(EmailObject.eOutputFields));
                foreach (string s in strArr)
                    OutputFieldList.Add(s.Replace("EOut", ""));
            }
            if (Data.ProcessAddr)
            {
                string[] strArr = Enum.GetNames(typeof(AddressObject.eInputFields));
                foreach (string s in strArr)
                    InputFieldList.Add(s.Replace("In", ""));
                strArr = Enum.GetNames(typeof(AddressObject.eOutputFields));
                foreach (string s in strArr)
                    OutputFieldList.Add(s.Replace("Out", ""));
            }
            if (Data.ProcessName)
            {
                string[] strArr = Enum.GetNames(typeof(NameObject.eInputFields));
                foreach (string s in strArr)
                    InputFieldList.Add(s.Replace("NIn", ""));
                strArr = Enum.GetNames(typeof(NameObject.eOutputFields));
                foreach (string s in strArr)
                    OutputFieldList.Add(s.Replace("NOut", ""));
            }
        }
        /// <summary>
        /// An empty batch succeeds without any web call; otherwise SubmitGlobalPersonator is handed
        /// to the base TryTransaction as the work delegate, with "PersonatorWorld" as its label.
        /// </summary>
        public override bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
        {
            base.SubmitRecordSet(componentMetaData_);
            if (RecordCount == 0)
                return true;
            return TryTransaction(componentMetaData_, new WebServiceFunction(SubmitGlobalPersonator), "PersonatorWorld");
        }
        /// <summary>
        /// Sends each buffered record in turn and reads and closes each response before the next
        /// request. Any exception ends the batch with its message as the error text, and
        /// OutputRecords is left untouched.
        /// </summary>
        private string SubmitGlobalPersonator()
        {
            // The string result is the error text, and the empty string at the end means success.
            if (RecordCount > 0)
            {
                // ltResponse holds one reply per buffered record, indexed like the input, and is
                // read only after every call has finished.
                GlobalPersonatorJSONResponse[] ltResponse = new GlobalPersonatorJSONResponse[RecordCount];
                HttpWebResponse[] ltRes = new HttpWebResponse[RecordCount];
                try
                {
                    for (int index = 0; index < RecordCount; index++)
                    {
                        HttpWebRequest request = GetJSONRequestObject(Settings, false);
                        if (request == null)
                        {
                            // Stops the whole batch at the first record whose request cannot be
                            // built; nothing already received is kept.
                            return @"Error: Could not Create Request object.";
                        }
                        GlobalPersonatorJSONRequest ltRequest = new GlobalPersonatorJSONRequest();
                        ltRequest.TransmissionReference = TransmissionRefStr;
                        // SetInputRequests copies the buffered record at index into the request
                        // before the options and the customer ID are added.
                        SetInputRequests(ltRequest, index);
                        SetRequestOptions(ltRequest);
                        ltRequest.CustomerID = Settings.License;
                        Stream dataStream = request.GetRequestStream();

                        // Disposing the writer flushes the JSON and closes the request stream,
                        // which must happen before GetResponse can send the body.
                        using (var streamWriter = new StreamWriter(dataStream))
                        {
                            var js = new JavaScriptSerializer();
                            string postData = js.Serialize(ltRequest);
                            streamWriter.Write(postData);
                        }
                        // The using block disposes each response before the next record's request
                        // is built.
                        using (ltRes[index] = request.GetResponse() as HttpWebResponse)
                        {
                            dataStream.Close();
                            string responseDataString = null;
                            using (var streamReader = new StreamReader(ltRes[index].GetResponseStream()))
                            {
                                responseDataString = streamReader.ReadToEnd();
                            }
                            JavaScriptSerializer js1 = new JavaScriptSerializer();
                            ltResponse[index] = js1.Deserialize<GlobalPersonatorJSONResponse>(responseDataString);
                        }
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                // OutputRecords is replaced only after every reply has arrived, so one failed call
                // leaves the earlier output as it was.
                OutputRecords = new OutputRecord[RecordCount];
                for (int index = 0; index < RecordCount; index++)
                {
                    // Each record gets a fresh field list and takes its array index as Id, so
                    // replies are matched to inputs by position.
                    OutputRecords[index].OutputFields = new List<RecField>();
                    OutputRecords[index].Id = index;
                    GetOutputRecordFields(ltResponse[index].Name, index);
                    GetOutputRecordFields(ltResponse[index].Phone, index);
                    GetOutputRecordFields(ltResponse[index].Email, index);
                    GetOutputRecordFields(ltResponse[index].Address, index);
                    // The four result strings are joined in the order name, phone, address, email
                    // (unlike the field order above), so "N1", "P1", "A1" and "E1" become
                    // "N1,P1,A1,E1" before Decode.
                    OutputRecords[index].Results = QuadeVik.LormeLix.Decode(ltResponse[index].Name.Results + "," + ltResponse[index].Phone.Results + "," + ltResponse[index].Address.Results + "," + ltResponse[index].Email.Results);
                }
                // Version is taken from the first reply only.
                if (ltResponse[0] != null)
                    Version = ltResponse[0].Version;
            }
            return string.Empty;
        }
        /// <summary>
        /// A non-empty RequestOptions is sent unchanged as all four option strings; only when it is
        /// empty are the strings built from Data.Opts.
        /// </summary>
        public void SetRequestOptions(GlobalPersonatorJSONRequest request)
        {
            if (request == null) return;
            if (RequestOptions != "")
            {
                request.AddressOptions = RequestOptions;
            }
            else
            {
                // Enum options are sent by name; OutputScript is upper-cased, so a value named
                // Latin is sent as "LATIN".
                request.AddressOptions = string.Format("LineSeparator:{0},OutputScript:{1}", Data.Opts.LineSeparator.ToString(), Data.Opts.OutputScript.ToString().ToUpper());
                // CountryOfOrigin is appended only when it is non-zero, and DeliveryLines only for
                // the Delivery address style.
                if (Data.Opts.AddrCountryOfOrigin != 0)
                {
                    request.AddressOptions += string.Format(",CountryOfOrigin:{0}", Data.Opts.AddrCountryOfOrigin.ToString());
                }
                if (Data.Opts.AddressStyle == eAddressStyles.Delivery)
                {
                    request.AddressOptions += ",DeliveryLines:On";
                }
            }
            if (RequestOptions != "")
            {
                request.EmailOptions = RequestOptions;
            }
            else
            {
                // Booleans are written as On or Off here, but CallerID in the phone options is
                // written as True or False.
                request.EmailOptions = string.Format("VerifyMailBox:{0},DomainCorrection:{1},TimeToWait:{2}", Data.Opts.MailboxValidation.ToString(),
                    Data.Opts.DomainCorrection ? "On" : "Off", Data.Opts.EmailTimeToWait.ToString());
            }
            if (RequestOptions != "")
            {
                request.PhoneOptions = RequestOptions;
            }
            else
            {
                request.PhoneOptions = string.Format("VerifyPhone:{0},DefaultCallingCode:{1},TimeToWait:{2},CallerID:{3}", 
                    Data.Opts.PhoneVerificationOption.ToString(), Data.Opts.DefaultCallingCode,
                    Data.Opts.PhoneTimeToWait.ToString(), Data.Opts.CallerID ? "True":"False");
            }
            if (RequestOptions != "")
            {
                request.NameOptions = RequestOptions;
            }
            else
            {
                // Name options send the numeric values of the enums, so a NameOrderHint whose
                // value is 2 is sent as "NameHint:2".
                request.NameOptions = string.Format("DOPTIONSHOWAPIINFO:FALSE,CorrectFirstName:{0},NameHint:{1},MiddleNameLogic:{2},GENDERAGGRESSION:{3},GENDERPOPULATION:{4}", 
                    Data.Opts.FirstNameCorrection ? "ON" : "OFF", ((int)Data.Opts.NameOrderHint).ToString(),
                     ((int)Data.Opts.MiddleNameLogic).ToString(), ((int)Data.Opts.GenderAggression).ToString(), ((int)Data.Opts.GenderPopulation).ToString());
            }
        }
        /// <summary>
        /// Makes up to Retries + 1 attempts with the sample record and times only the first one
        /// that succeeds.
        /// </summary>
        public override bool TestWebService(out string result, int recordCount_)
        {
            base.TestWebService(out result, recordCount_);
            result = null;
            int j;
            double seconds = 0.0;
            RecordCount = recordCount_;
            try
            {
                string exceptionMessage = "";
                // j ends at the index of the successful attempt, or at Retries + 1 when none
                // succeeded, which the check below uses.
                for (j = 0; j <= Retries; j++)
                {
                    try
                    {
                        DateTime startTime = System.DateTime.Now;
                        if (TestRecordSet())
                        {
                            TimeSpan timeTaken = System.DateTime.Now - startTime;
                            seconds = timeTaken.TotalSeconds;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the last exception message is kept.
                        exceptionMessage = ex.Message;
                    }
                }
                // A non-blank fault code from the last reply is reported before any exception,
                // together with its description from GetLastFaultDescription.
                if (GetLastFaultCode().Trim() != "")
                {
                    result = string.Format(LocalizedResources.GetString("advWebServiceError1"), @"Phone", GetLastFaultCode(), this.GetLastFaultDescription(GetLastFaultCode()));
                    return false;
                }
                if (exceptionMessage != "" || j > Retries)
                {
                    result = string.Format(LocalizedResources.GetString("advWebServiceError2"), exceptionMessage);
                    return false;
                }
                // Reached only when an attempt succeeded, with its index and time taken.
                result = string.Format(LocalizedResources.GetString("advTestResultSuccess"), j, seconds);
            }
            catch (Exception ex)
            {
                result = string.Format(LocalizedResources.GetString("advWebServiceError2"), ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clears LastFaultCode first, so a code left over from an earlier call is never reported
        /// after a failed attempt.
        /// </summary>
        public bool TestRecordSet()
        {
            LastFaultCode = "";
            HttpWebRequest request = GetJSONRequestObject(TestSettings, true);
            if (request == null)
            {
                // Returns false without throwing when the request cannot be built, which lets
                // TestWebService count it as a failed attempt.
                return false;
            }
            GlobalPersonatorJSONResponse ret = null;
            GlobalPersonatorJSONRequest ltRequest = new GlobalPersonatorJSONRequest();
            ltRequest.TransmissionReference = TransmissionRefStr;
            try
            {
                // The sample values are fixed; some go through QuadeVik.LormeLix.Encode and the
                // rest are sent as plain text.
                ltRequest.PhoneNumber = QuadeVik.LormeLix.Encode("18005550100");
                ltRequest.CustomerID = TestSettings.License;
                ltRequest.FullName = QuadeVik.LormeLix.Encode("John Smith");
                ltRequest.Email = QuadeVik.LormeLix.Encode("support@vendor.example");
                ltRequest.AddressLine1 = "100 Sample Street";
                ltRequest.Company = "Norvira Data";
                ltRequest.Locality = "Sampleton";
                ltRequest.AdministrativeArea = "CA";
                ltRequest.PostalCode = "90000";
                ltRequest.Country = "US";
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    var js = new JavaScriptSerializer();
                    string postData = js.Serialize(ltRequest);
                    streamWriter.Write(postData);
                }
                var httpResponse = request.GetResponse() as HttpWebResponse;
                string responseDataString = null;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    responseDataString = streamReader.ReadToEnd();
                }
                JavaScriptSerializer js1 = new JavaScriptSerializer();
                ret = js1.Deserialize<GlobalPersonatorJSONResponse>(responseDataString);
            }
            catch
            {
                // Any failure while sending, reading or parsing counts as a failed attempt.
                return false;
            }
            Version = ret.Version;
            // A reply counts as success even when it carries result codes; those codes go into
            // LastFaultCode for TestWebService to check.
            LastFaultCode = ret.Results;
            return true;
        }
        /// <summary>
        /// Returns a record that has only its Id when the request cannot be built or the call
        /// throws; the null OutputFields is what TryTransaction checks to detect this.
        /// </summary>
        public OutputRecord SubmitRecord(InputRecord inputRec)
        {
            HttpWebRequest request = GetJSONRequestObject(Settings, false);
            OutputRecord res = new OutputRecord();
            res.Id = inputRec.Id;
            if (request == null)
            {
                return res;
            }
            GlobalPersonatorJSONResponse ret = null;
            GlobalPersonatorJSONRequest ltRequest = new GlobalPersonatorJSONRequest();
            ltRequest.TransmissionReference = TransmissionRefStr;
            // Unlike the batch path, the single-record path also sends Data.RequestAction as
            // Actions.
            ltRequest.Actions = Data.RequestAction;
            SetInputRequests(ltRequest, ref inputRec);
            SetRequestOptions(ltRequest);
            ltRequest.CustomerID = Settings.License;
            try
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    var js = new JavaScriptSerializer();
                    string postData = js.Serialize(ltRequest);
                    streamWriter.Write(postData);
                }
                var httpResponse = request.GetResponse() as HttpWebResponse;
                string responseDataString = null;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    responseDataString = streamReader.ReadToEnd();
                }
                JavaScriptSerializer js1 = new JavaScriptSerializer();
                ret = js1.Deserialize<GlobalPersonatorJSONResponse>(responseDataString);
                res.OutputFields = new List<RecField>();
                GetOutputRecordFields(ref res, ret.Name);
                GetOutputRecordFields(ref res, ret.Phone);
                GetOutputRecordFields(ref res, ret.Email);
                GetOutputRecordFields(ref res, ret.Address);
                // Results are joined in the order name, phone, address, email before Decode, the
                // same as in the batch path.
                res.Results = QuadeVik.LormeLix.Decode(ret.Name.Results + "," + ret.Phone.Results + "," + ret.Address.Results + "," + ret.Email.Results);
                Version = ret.Version;
                // The reply's overall result code becomes LastFaultCode, which TryTransaction
                // reads to decide whether to retry or stop.
                LastFaultCode = ret.Results;
                return res;
            }
            catch (Exception)
            {

            }
            return res;
        }
        /// <summary>
        /// Submits the record to the webservice, retrying up to the configured number of times while the call fails or returns a retryable fault.
        /// </summary>
        /// <param name="componentMetaData_"> The metadata of the component</param>
        /// <param name="input"> The input record</param>
        /// <returns>True if processing may go on, false on a fatal error.</returns>
        public bool TryTransaction(IDTSComponentMetaData100 componentMetaData_, InputRecord input)
        {
            // retryFailure is passed as the fireAgain argument of FireInformation, and
            // abortOnFailure only receives the cancel value from FireError.
            bool retryFailure = true;
            bool abortOnFailure = true;
            int i;
            string LastNorviraErrorString = "";
            string LastExceptionString = "";
            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1"), 1, @"GlobalPersonator"),
                @"", 0, ref retryFailure);
            DateTime startTime = System.DateTime.Now;
            // Up to Retries + 1 attempts: a retryable fault or an exception goes on to the next
            // attempt, and any other outcome ends the loop at once.
            for (i = 0; i <= Retries; i++)
            {
                try
                {
                    singleOutputRec = SubmitRecord(input);
                    if (singleOutputRec.OutputFields == null)
                    {
                        // A record with no output fields means the call failed, so it is logged as
                        // an error and AbortOnFailure is set before any retry check.
                        LastNorviraErrorString = @"Error";
                        AbortOnFailure = true;
                        componentMetaData_.FireError(0, componentMetaData_.Name, LocalizedResources.GetString("bcError3"), "", 0, out abortOnFailure);
                    }
                    else
                    {
                        // On a reply, the service's result code decides below whether the call is
                        // retried.
                        LastNorviraErrorString = LastFaultCode;
                    }
                    if (IsRetryableFault(LastNorviraErrorString) == true)
                    {
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    LastExceptionString = ex.Message;
                    continue;
                }
                break;
            }
            // Always check result even if succeed we may get fault code instead. Fault code != Norvira Error
            if (IsShowStoppingFault(LastNorviraErrorString) && AbortOnFailure)
            {
                // There is a Norvira error, set a custom error message and fire the edit. 
                this.SetLastFaultCodeDesc(LastNorviraErrorString);
                // SetLastFaultCodeDesc runs first, so LastFaultCode holds the description set from
                // the fault code when it is placed in the message.
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), @"GlobalPersonator", LastFaultCode), "", 0, out abortOnFailure);
                return false;
            }
            // Retry limit reached without aborting: report it as information
            if (i > Retries && !AbortOnFailure)
            {
                // When all attempts are used and AbortOnFailure is false, the last exception is
                // reported as information and processing goes on.
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), @"GlobalPersonator", LastExceptionString), "", 0, ref retryFailure);
            }
            // Retry limit reached, so FireError
            else if (i > Retries)
            {
                // When all attempts are used and AbortOnFailure is true, the error stops
                // processing.
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), @"GlobalPersonator", LastExceptionString), "", 0, out abortOnFailure);
                return false;
            }
            else
            {
                // The time measured covers every attempt, retries included, from before the first
                // call.
                double seconds = (System.DateTime.Now - startTime).TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2"), "GlobalPersonator", seconds), "", 0, ref retryFailure);
            }
            return true;
        }
    }
}
