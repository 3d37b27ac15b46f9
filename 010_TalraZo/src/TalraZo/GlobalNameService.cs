/*
 * Sends a batch of name records as one JSON request to a name web service and maps the per-record
 * results back onto OutputRecords. In a pipeline run, SubmitRecordSet hands SubmitName to
 * TryTransaction. SubmitName builds the options string, copies InputRecords into request records,
 * posts the serialized batch and fills OutputRecords by position from the response. A separate
 * check path, TestWebService retrying TestRecordSet, posts one fixed sample name to confirm the
 * endpoint and license answer. The two paths read different settings fields, each stored by its
 * own constructor, and both report through LastFaultCode and Version.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using GlobalNameService;

namespace TalraZo
{
    public class GlobalNameService : GlobalCloudServices
    {
        /// <summary>
        /// Stored only by the settings-only constructor and read only by TestRecordSet; it stays
        /// null on instances built with the runtime constructor.
        /// </summary>
        private GlobalVerifySettings Settings;
        /// <summary>
        /// Stored only by the runtime constructor and read by SubmitName; it stays null on
        /// instances built with the settings-only constructor.
        /// </summary>
        private GlobalVerifySettings RuntimeSettings;
        /// <summary>
        /// When non-empty, SubmitName sends this text verbatim as the options instead of building
        /// them from Data.Opts.
        /// </summary>
        private string RequestOptions = "";

        /// <summary>
        /// Runtime constructor: passes data and settings to the base and prefers a non-empty
        /// VariableLicense over License, so SubmitName sends that value as CustomerID.
        /// </summary>
        public GlobalNameService(GlobalVerifyData data_, GlobalVerifySettings settings_) :base(data_, settings_)
        {
            RuntimeSettings = settings_;
            this.License = settings_.License;
            if (!string.IsNullOrEmpty(settings_.VariableLicense))
            {
                this.License = settings_.VariableLicense;
            }
            RequestOptions = settings_.RequestOptions;
            // These ServicePointManager settings are process-wide, so every later HttpWebRequest
            // in the process negotiates TLS 1.2 and uses the Expect: 100-continue handshake, not
            // just this service's requests.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Settings-only constructor: calls the parameterless base and stores the settings in
        /// Settings, the field TestRecordSet reads; RuntimeSettings and RequestOptions are left
        /// unset.
        /// </summary>
        public GlobalNameService(GlobalVerifySettings settings_) : base()
        {
            Settings = settings_;
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Appends name fields after the base lists, and only when Data.ProcessName is set. Each
        /// enum name has every NIn or NOut substring removed, so a member named NInX is listed as
        /// X.
        /// </summary>
        public override void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
        {
            base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
            if (Data.ProcessName)
            {
                foreach (string enumKey in Enum.GetNames(typeof(GlobalVerifyData.NameObject.eInputFields)))
                {
                    InputFieldList.Add(enumKey.Replace("NIn", ""));
                }

                foreach (string enumKey in Enum.GetNames(typeof(GlobalVerifyData.NameObject.eOutputFields)))
                {
                    OutputFieldList.Add(enumKey.Replace("NOut", ""));
                }
            }
        }

        public override bool SubmitRecordSet(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_)
        {
            base.SubmitRecordSet(componentMetaData_);
            // RecordCount is read after base.SubmitRecordSet returns; zero means nothing to send
            // and counts as success.
            if (RecordCount == 0) return true;
            return TryTransaction(componentMetaData_, SubmitName, "Name");
        }
        /// <summary>
        /// Maps the two legacy SOAP addresses, http and https, compared case-insensitively through
        /// ToLower on both sides, to the JSON web endpoint with the same scheme; any other
        /// configured URL is returned unchanged.
        /// </summary>
        private string GetNameUri(GlobalVerifySettings Settings)
        {
            string nameUrl = Settings.GlobalNameUrl;
            if (Settings.GlobalNameUrl.ToLower() == "http://globalname.norviradata.net/V3/SOAP/GlobalName".ToLower())
            {
                nameUrl = "http://globalname.norviradata.net/V3/WEB/GlobalName/doGlobalName";
            }
            else if (Settings.GlobalNameUrl.ToLower() == "https://globalname.norviradata.net/V3/SOAP/GlobalName".ToLower())
            {
                nameUrl = "https://globalname.norviradata.net/V3/WEB/GlobalName/doGlobalName";
            }
            return nameUrl;
        }
        /// <summary>
        /// Returns the empty string when nothing was sent or the service reported no transmission
        /// fault; otherwise it returns a fault code or an exception message, which is the value
        /// TryTransaction receives.
        /// </summary>
        private string SubmitName()
        {
            // OutCnt starts at the number of records sent and may grow to the number the service
            // returns.
            long OutCnt = RecordCount;
            if (RecordCount > 0)
            {
                GlobalNameJsonRequest request = new GlobalNameJsonRequest();
                request.CustomerID = License;
                request.TransmissionReference = TransmissionRefStr;
                string legacySalutation = string.Empty;
                // Joins the salutation order with pipes. For example, three entries A, B and C
                // give A|B|C, and an empty order gives an empty string.
                for (int i = 0; i < Data.Opts.SalutationOrder.Length; i++)
                {
                    legacySalutation += Data.Opts.SalutationOrder[i].ToString();
                    if (i != Data.Opts.SalutationOrder.Length - 1)
                    {
                        legacySalutation += "|";
                    }
                }
                if (RequestOptions != "")
                {
                    request.Options = RequestOptions;
                }
                else
                {
                    // Enum options go out as their integer values and FirstNameCorrection as
                    // ON/OFF. The pipe-joined order fills Salutation, while the LegacySalutation
                    // flag itself is sent as On/Off.
                    request.Options = string.Format("DOPTIONSHOWAPIINFO:FALSE,CorrectFirstName:{0},NameHint:{1},MiddleNameLogic:{2},GenderAggression:{3}, GenderPopulation:{4},SalutationPrefix:{5},SalutationSuffix:{6},SalutationSlug:{7},Salutation:{8},LegacySalutation:{9}",
               Data.Opts.FirstNameCorrection ? "ON" : "OFF", ((int)Data.Opts.NameOrderHint).ToString(),
               ((int)Data.Opts.MiddleNameLogic).ToString(), ((int)Data.Opts.GenderAggression).ToString(), ((int)Data.Opts.GenderPopulation).ToString(),
               Data.Opts.SalutationPrefix, Data.Opts.SalutationSuffix, Data.Opts.SalutationSlug, legacySalutation, Data.Opts.LegacySalutation ? "On" : "Off");
                }
                // Request records mirror InputRecords by index, and each RecordID carries the
                // input Id as text.
                request.Records = new GlobalNameJsonRequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    request.Records[i] = new GlobalNameJsonRequestRecord();
                    request.Records[i].RecordID = InputRecords[i].Id.ToString();
                    SetInputRequests(request.Records[i], i);
                }

                HttpWebRequest objHttpWebRequest = null;
                GlobalNameJsonResponse response = null;
                try
                {
                    // Reads RuntimeSettings, so this path depends on the runtime constructor
                    // having run.
                    string nameUrl = GetNameUri(RuntimeSettings);
                    objHttpWebRequest = GetJSONRequestObject(RuntimeSettings, false, nameUrl);
                    using (StreamWriter streamWriter = new StreamWriter(objHttpWebRequest.GetRequestStream()))
                    {
                        // The whole batch is serialized into the request stream and the writer is
                        // disposed before GetResponse sends the request.
                        string json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(request);
                        streamWriter.Write(json);
                    }


                    HttpWebResponse objResponse = objHttpWebRequest.GetResponse() as HttpWebResponse;
                    string responseJson = null;
                    using (StreamReader streamReader = new StreamReader(objResponse.GetResponseStream()))
                    {
                        responseJson = streamReader.ReadToEnd();
                    }
                    response = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<GlobalNameJsonResponse>(responseJson);
                }
                catch (Exception ex)
                {
                    // Any transport, read or deserialize failure ends the batch with the exception
                    // text as the fault; LastFaultCode is not changed on this path.
                    return ex.Message;
                }

                // A non-blank TransmissionResults is a fault for the whole batch; it is stored and
                // returned before any output record is touched.
                if (response.TransmissionResults.Trim() != string.Empty)
                {
                    LastFaultCode = response.TransmissionResults;
                    return response.TransmissionResults;
                }

                try
                {
                    if (response.Records != null && OutCnt < response.Records.Length)
                        OutCnt = response.Records.Length;

                    // OutputRecords is not reallocated here, so it must already be sized by the
                    // base class for at least OutCnt records. Any exception inside the loop stops
                    // the mapping and the catch returns its text as the fault.
                    for (int i = 0; i < OutCnt; i++)
                    {
                        OutputRecords[i].OutputFields = new List<RecField>();
                        // Each output Id is parsed back from the RecordID the service echoes,
                        // which was sent as the input Id.
                        OutputRecords[i].Id = Int32.Parse(response.Records[i].RecordID);
                        GetOutputRecordFields(response.Records[i], i);
                        // The service's result codes pass through LormeLix.Decode before they are
                        // stored.
                        OutputRecords[i].Results = QuadeVik.LormeLix.Decode(response.Records[i].Results);
                        // Every occurrence of DE in the decoded result string is rewritten to
                        // NS01; for example, a string ending in DE then ends in NS01.
                        if (OutputRecords[i].Results.Contains("DE"))
                        {
                            OutputRecords[i].Results = OutputRecords[i].Results.Replace("DE", "NS01");
                        }
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                // Reached only after every record has been mapped; TransmissionResults is blank
                // here, so the trimmed LastFaultCode and the return value are both empty.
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
                // The bound is inclusive, so Retries = 2 allows three attempts. On success i is
                // the index of the attempt that worked (0 for the first try), and that is the
                // number the success message reports.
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

                // Checks a stored fault code first and a caught exception message second; only
                // when both are empty does the test report success with the attempt index and
                // elapsed seconds.
                if (GetLastFaultCode().Trim() != "")
                {
                    result = string.Format(LocalizedResources.GetString("advWebServiceError1"), "Name", GetLastFaultCode(), GetLastFaultDescription(GetLastFaultCode()));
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
        /// Posts one fixed sample name using the Settings from the settings-only constructor. It
        /// returns true on success and throws on any fault. A RecordCount of zero or less returns
        /// true without sending anything.
        /// </summary>
        public bool TestRecordSet()
        {
            LastFaultCode = "";
            if (RecordCount > 0)
            {
                // Forces a single sample record, whatever count the caller asked for.
                RecordCount = 1;
                GlobalNameJsonRequest request = new GlobalNameJsonRequest();

                string license = Settings.License;
                if(!string.IsNullOrEmpty(Settings.VariableLicense))
                {
                    license = Settings.VariableLicense;
                }
                request.CustomerID = license;
                // With credits in use, CustomerID is sent blank, and a GE04 reply is then accepted
                // as success below.
                if (Settings.OptsUseCredits)
                {
                    request.CustomerID = "";
                }
                request.Records = new GlobalNameJsonRequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    request.Records[i] = new GlobalNameJsonRequestRecord();
                    request.Records[i].RecordID = i.ToString();
                    request.Records[i].FullName = QuadeVik.LormeLix.Encode("John Smith");
                }
                GlobalNameJsonResponse response = null;
                HttpWebRequest objHttpWebRequest = null;
                try
                {
                    string nameUrl = GetNameUri(Settings);
                    objHttpWebRequest = GetJSONRequestObject(Settings, true, nameUrl);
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
                    response = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<GlobalNameJsonResponse>(responseJson);
                }
                catch (Exception e1)
                {
                    // The message is kept in LastFaultCode and also rethrown, so the retry loop in
                    // TestWebService records it as its error.
                    LastFaultCode = e1.Message;
                    throw new Exception(e1.Message);
                }

                if (response.TransmissionResults.Trim() != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    // GE04 counts as success only when credits are used; any other transmission
                    // fault throws to the retry loop, with LastFaultCode still holding it.
                    if (LastFaultCode.Equals("GE04") && Settings.OptsUseCredits)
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
