/*
 * Sends a batch of phone records as one JSON request to a phone web service and maps each returned
 * record onto OutputRecords. In a pipeline run, SubmitRecordSet hands SubmitPhone to
 * TryTransaction. SubmitPhone uses the Settings and RequestOptions stored by the two-argument
 * constructor. TestWebService retries TestRecordSet, which posts one fixed sample number with the
 * TestSettings from the one-argument constructor. Both paths pass the configured address through
 * GetPhoneUri and report through LastFaultCode and Version.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using GlobalPhoneService;

namespace TalraZo
{
    public class GlobalPhoneService : GlobalCloudServices
    {
        /// <summary>
        /// When non-empty, SubmitPhone sends this text verbatim as the options instead of building
        /// them from Data.Opts.
        /// </summary>
        string RequestOptions = "";

        /// <summary>
        /// Stored only by the two-argument constructor and read by SubmitPhone; it stays null on
        /// test instances.
        /// </summary>
        private GlobalVerifySettings Settings;
        /// <summary>
        /// Stored only by the one-argument constructor and read by TestRecordSet; it stays null on
        /// runtime instances.
        /// </summary>
        private GlobalVerifySettings TestSettings;
        /// <summary>
        /// Runtime constructor: attaches Data through the base and keeps the settings and request
        /// options that SubmitPhone reads.
        /// </summary>
        public GlobalPhoneService(GlobalVerifyData parent_, GlobalVerifySettings settings_) : base(parent_,settings_)
        {
            RequestOptions = settings_.RequestOptions;
            Settings = settings_;
            // These ServicePointManager values are process-wide and apply to every later
            // HttpWebRequest, not only to this service's requests.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Test constructor: calls the parameterless base, so no Data is passed in, and stores only
        /// TestSettings.
        /// </summary>
        public GlobalPhoneService(GlobalVerifySettings settings_)
            : base()
        {
            TestSettings = settings_;
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Appends phone fields after the base lists, and only when Data.ProcessPhone is set. Every
        /// PIn or POut substring is removed from each enum name.
        /// </summary>
        public override void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
        {
            base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
            if (Data.ProcessPhone)
            {
                foreach (string enumKey in Enum.GetNames(typeof(GlobalVerifyData.PhoneObject.eInputFields)))
                {
                    InputFieldList.Add(enumKey.Replace("PIn", ""));
                }

                foreach (string enumKey in Enum.GetNames(typeof(GlobalVerifyData.PhoneObject.eOutputFields)))
                {
                    OutputFieldList.Add(enumKey.Replace("POut", ""));
                }
            }
        }

        public override bool SubmitRecordSet(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_)
        {
            base.SubmitRecordSet(componentMetaData_);

            // RecordCount is read after base.SubmitRecordSet returns; zero means there is nothing
            // to send and counts as success.
            if (RecordCount == 0) return true;
            return TryTransaction(componentMetaData_, SubmitPhone, "Phone");
        }

        /// <summary>
        /// Returns the empty string when nothing was sent or no transmission fault came back.
        /// Otherwise it returns the service fault code or an exception message, the value
        /// TryTransaction receives.
        /// </summary>
        private string SubmitPhone()
        {
            long OutCnt = RecordCount;
            if (RecordCount > 0)
            {
                GlobalPhoneJsonRequest request = new GlobalPhoneJsonRequest();
                request.CustomerID = License;
                request.TransmissionReference = TransmissionRefStr;
                // A preset RequestOptions string replaces the whole built option list.
                if (RequestOptions != "")
                {
                    request.Options = RequestOptions;
                }
                else
                {
                    // The verification option and time to wait are sent through ToString, and the
                    // caller-ID flag as True/False.
                    request.Options = string.Format("VerifyPhone:{0},DefaultCallingCode:{1},TimeToWait:{2},CallerID:{3}"
                    , Data.Opts.PhoneVerificationOption.ToString(), Data.Opts.DefaultCallingCode, Data.Opts.PhoneTimeToWait.ToString(), Data.Opts.CallerID ? "True" : "False");
                }
                // Request records mirror InputRecords by index, and each RecordID carries the
                // input Id.
                request.Records = new GlobalPhoneJsonRequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    request.Records[i] = new GlobalPhoneJsonRequestRecord();
                    request.Records[i].RecordID = InputRecords[i].Id.ToString();
                    SetInputRequests(request.Records[i], i);
                }

                HttpWebRequest objHttpWebRequest = null;
                GlobalPhoneJsonResponse response = null;
                try
                {
                    // Reads Settings, so this path depends on the two-argument constructor having
                    // run.
                    string phoneUrl = GetPhoneUri(Settings);
                    objHttpWebRequest = GetJSONRequestObject(Settings, false, phoneUrl);
                    using (StreamWriter streamWriter = new StreamWriter(objHttpWebRequest.GetRequestStream()))
                    {
                        string json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(request);
                        streamWriter.Write(json);
                    }


                    HttpWebResponse objResponse = objHttpWebRequest.GetResponse() as HttpWebResponse;
                    string responseJson = null;
                    using (StreamReader streamReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        responseJson = streamReader.ReadToEnd();
                    }
                    response = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<GlobalPhoneJsonResponse>(responseJson);

                }
                catch (Exception ex)
                {
                    // Any transport, read or deserialize failure ends the batch with its message
                    // as the fault, and LastFaultCode is left as it was.
                    return ex.Message;
                }

                // A non-blank TransmissionResults fails the whole batch before any output record
                // is written.
                if (response.TransmissionResults.Trim() != string.Empty)
                {
                    LastFaultCode = response.TransmissionResults;
                    return response.TransmissionResults;
                }

                try
                {
                    // If the response holds more records than were sent, indexing OutputRecords
                    // below runs past its end. The catch then returns the error text as the
                    // fault, so the batch is not treated as a success.
                    if (OutCnt < response.Records.Length)
                        OutCnt = response.Records.Length;

                    // OutputRecords is replaced by a fresh array sized to the records sent, so
                    // results left from an earlier batch are dropped.
                    OutputRecords = new OutputRecord[RecordCount];
                    for (int i = 0; i < OutCnt; i++)
                    {
                        OutputRecords[i].OutputFields = new List<RecField>();
                        // The Id is parsed back from the RecordID the service echoes, which was
                        // sent as the input Id.
                        OutputRecords[i].Id = Int32.Parse(response.Records[i].RecordID);
                        GetOutputRecordFields(response.Records[i], i);
                        // The service's result codes pass through LormeLix.Decode before they are
                        // stored.
                        OutputRecords[i].Results = QuadeVik.LormeLix.Decode(response.Records[i].Results);
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                // Reached only after every record has been mapped; TransmissionResults is blank
                // here, so the returned LastFaultCode is empty.
                this.Version = response.Version;
                LastFaultCode = response.TransmissionResults.Trim();
                return LastFaultCode;
            }

            // With no records nothing is sent, and the empty string reports no fault.
            return "";
        }

        public override bool TestWebService(out string result, int recordCount_)
        {
            base.TestWebService(out result, recordCount_);
            // The base call's out value is discarded; result is rebuilt below from this class's
            // own attempts.
            result = null;
            double executionTime = 0.0;
            RecordCount = recordCount_;
            try
            {
                string error = "";
                int i = 0;
                // The bound is inclusive, so Retries + 1 attempts are made at most. A successful
                // attempt breaks out with i as its zero-based index, which the success message
                // reports along with that attempt's elapsed seconds.
                for (i = 0; i <= Retries; i++)
                {
                    try
                    {
                        DateTime startTime = DateTime.Now;
                        if (TestRecordSet())
                        {
                            executionTime = (DateTime.Now - startTime).TotalSeconds;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }
                }

                // A stored fault code takes precedence over a caught exception message; success is
                // reported only when both are empty.
                if (GetLastFaultCode().Trim() != "")
                {
                    result = string.Format(LocalizedResources.GetString("advWebServiceError1"), "Phone", GetLastFaultCode(), GetLastFaultDescription(GetLastFaultCode()));
                    return false;
                }

                else if (error != "")
                {
                    result = string.Format(LocalizedResources.GetString("advWebServiceError2"), error);
                    return false;
                }
                else
                {
                    result = string.Format(LocalizedResources.GetString("advTestResultSuccess"), i, executionTime);
                }
            }
            catch (Exception ex)
            {
                result = string.Format(LocalizedResources.GetString("advWebServiceError2"), ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Swaps the two legacy SOAP addresses, http and https, compared case-insensitively, for
        /// the v4 web endpoint with the same scheme; any other configured URL passes through
        /// unchanged.
        /// </summary>
        private string GetPhoneUri(GlobalVerifySettings Settings)
        {
            string phoneUrl = Settings.GlobalPhoneUrl;
            if (Settings.GlobalPhoneUrl.ToLower() == "http://globalphone.norviradata.net/V3/SOAP/GlobalPhone".ToLower())
            {
                phoneUrl = "http://globalphone.norviradata.net/v4/WEB/GlobalPhone";
            }
            else if (Settings.GlobalPhoneUrl.ToLower() == "https://globalphone.norviradata.net/V3/SOAP/GlobalPhone".ToLower())
            {
                phoneUrl = "https://globalphone.norviradata.net/v4/WEB/GlobalPhone";
            }
            return phoneUrl;
        }
        /// <summary>
        /// Posts one fixed sample record with TestSettings. It returns true on success and throws
        /// on any fault; a RecordCount of zero or less returns true without sending.
        /// </summary>
        public bool TestRecordSet()
        {
            LastFaultCode = "";
            if (RecordCount > 0)
            {
                // Forces a single sample record, whatever count the caller asked for.
                RecordCount = 1;
                GlobalPhoneJsonRequest request = new GlobalPhoneJsonRequest();
                string license = TestSettings.License;
                if (!string.IsNullOrEmpty(TestSettings.VariableLicense))
                {
                    license = TestSettings.VariableLicense;
                }
                request.CustomerID = license;
                // With credits in use, CustomerID is sent blank, and a GE04 reply is then accepted
                // as success below.
                if (TestSettings.OptsUseCredits)
                {
                    request.CustomerID = "";
                }
                request.Records = new GlobalPhoneJsonRequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    request.Records[i] = new GlobalPhoneJsonRequestRecord();
                    request.Records[i].RecordID = i.ToString();
                    // The sample number and country are fixed texts passed through
                    // LormeLix.Encode, the same way the service's inputs are encoded here.
                    request.Records[i].PhoneNumber = QuadeVik.LormeLix.Encode("18005550100");
                    request.Records[i].Country = QuadeVik.LormeLix.Encode("USA");
                }

                GlobalPhoneJsonResponse response = null;
                HttpWebRequest objHttpWebRequest = null;
                try
                {
                    string phoneUrl = GetPhoneUri(TestSettings);
                    objHttpWebRequest = GetJSONRequestObject(TestSettings, true, phoneUrl);
                    using (StreamWriter streamWriter = new StreamWriter(objHttpWebRequest.GetRequestStream()))
                    {
                        string json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(request);
                        streamWriter.Write(json);
                    }


                    HttpWebResponse objResponse = objHttpWebRequest.GetResponse() as HttpWebResponse;
                    string responseJson = null;
                    using (StreamReader streamReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        responseJson = streamReader.ReadToEnd();
                    }
                    response = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<GlobalPhoneJsonResponse>(responseJson);
                }
                catch (Exception e1)
                {
                    // The message is kept in LastFaultCode and also rethrown, so TestWebService's
                    // retry loop records it as its error.
                    LastFaultCode = e1.Message;
                    throw new Exception(e1.Message);
                }

                if (response.TransmissionResults.Trim() != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    // GE04 is accepted only when credits are used; any other transmission fault is
                    // thrown to the retry loop, with LastFaultCode still holding it.
                    if (LastFaultCode.Equals("GE04") && TestSettings.OptsUseCredits)
                    {
                        LastFaultCode = "";
                        this.Version = response.Version;
                        return true;
                    }
                    else
                        throw new Exception(response.TransmissionResults);
                }

                // TransmissionResults is blank here, so a successful test leaves LastFaultCode
                // empty and records the service Version.
                this.Version = response.Version;
                LastFaultCode = response.TransmissionResults;
            }

            return true;
        }
    }
}
