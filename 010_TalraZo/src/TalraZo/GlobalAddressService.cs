/*
 * Sends buffered address records to a cloud address-verification service as one JSON batch and
 * maps the reply back into output records. On the data-flow path, SubmitRecordSet hands
 * SubmitAddress to the base class's TryTransaction retry loop. SubmitAddress builds the request
 * from InputRecords, posts it, and fills OutputRecords by position. A separate test path,
 * TestWebService and TestRecordSet, posts sample records using only a settings object, so it works
 * from the settings-only constructor. Both paths report service faults through the shared
 * LastFaultCode and store the reply's Version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;
using GlobalAddressService;

namespace TalraZo
{
    public class GlobalAddressService :GlobalCloudServices
    {
        /// <summary>
        /// Read only by the test path, and set only by the settings-only constructor.
        /// </summary>
        private GlobalVerifySettings Settings;
        /// <summary>
        /// Settings for the data path, which SubmitAddress passes to GetAddressUri and
        /// GetJSONRequestObject; an instance built by the settings-only constructor leaves it null.
        /// </summary>
        private GlobalVerifySettings RuntimeSettings;
        /// <summary>
        /// When non-empty, this is sent as the request Options verbatim, in place of the options
        /// SubmitAddress assembles from Data.Opts.
        /// </summary>
        private string RequestOptions;
        private string RequestRecordOptions;

        /// <summary>
        /// The base constructor runs first and already calls the InitializeObjectsFieldList
        /// override below, before any of these assignments run.
        /// </summary>
        public GlobalAddressService(GlobalVerifyData data_,GlobalVerifySettings settings_): base(data_, settings_)
        {
            RuntimeSettings = settings_;
            License = settings_.License;
            // A non-empty variable license takes precedence over the stored license.
            if (!string.IsNullOrEmpty(settings_.VariableLicense))
            {
                License = settings_.VariableLicense;
            }
            RequestOptions = settings_.RequestOptions;
            RequestRecordOptions = settings_.RequestRecordOptions;

            //Force the version of the connection to TLS 1.2.
            System.Net.ServicePointManager.Expect100Continue = true;
            // ServicePointManager settings are process-wide, so this affects every later
            // HttpWebRequest in the application domain, not only this service's.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Calls the parameterless base constructor, so Data, InputRecords and the base proxy and
        /// timeout fields stay unset; from this state only TestWebService, which builds its own
        /// records and reads Settings, can be used.
        /// </summary>
        public GlobalAddressService(GlobalVerifySettings settings_)
        {
            Settings = settings_;

            //Force the version of the connection to TLS 1.2.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Runs from the base constructor; the base call must come first because it creates the
        /// lists these loops append to.
        /// </summary>
        public override void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
        {
            base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
            // Data is assigned in the base constructor before this override runs, so
            // Data.ProcessAddr is readable here.
            if (Data.ProcessAddr)
            {
                foreach (string field in Enum.GetNames(typeof(GlobalVerifyData.AddressObject.eInputFields)))
                {
                    // Replace removes every "In" in the enum name, not just a prefix; the result
                    // must equal a request property name for SetInputRequests to fill that
                    // property.
                    InputFieldList.Add(field.Replace("In", ""));
                }
                foreach (string field in Enum.GetNames(typeof(GlobalVerifyData.AddressObject.eOutputFields)))
                {
                    // The stripped names must equal reply property names, since
                    // GetOutputRecordFields keeps only properties listed here and then adds "Out"
                    // back, e.g. a reply property Locality becomes the column OutLocality.
                    OutputFieldList.Add(field.Replace("Out", ""));
                }
                foreach (string field in Data.Address.extrasOutFieldsDict.Keys)
                {
                    // Extras keys lose their "MD_" prefix in this list, while
                    // GetExtrasOutputRecordFields names its fields with the prefix.
                    ExtrasOutputFieldList.Add(field.Replace("MD_", ""));
                }
            }
        }

        /// <summary>
        /// Returns false only when TryTransaction fails; an empty buffer succeeds without
        /// contacting the service.
        /// </summary>
        public override bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
        {
            base.SubmitRecordSet(componentMetaData_);
            if (RecordCount == 0)
                return true;
            return TryTransaction(componentMetaData_, SubmitAddress, "Address"); 
        }

        /// <summary>
        /// The configured URL is compared case-insensitively with the two default SOAP addresses,
        /// http and https, and each is mapped to the JSON endpoint with the same scheme; any other
        /// URL is used as given.
        /// </summary>
        private string GetAddressUri(GlobalVerifySettings Settings)
        {
            //grab the service endpoint
            string url = Settings.GlobalAddressUrl;
            //If the default SOAP URI is used, we switch to a JSON endpoint
            if (Settings.GlobalAddressUrl.ToLower() == "http://address.norviradata.net/V3/SOAP/GlobalAddress".ToLower())
            {
                url = "http://address.norviradata.net/v3/WEB/GlobalAddress/doGlobalAddress";
            }
            else if (Settings.GlobalAddressUrl.ToLower() == "https://address.norviradata.net/V3/SOAP/GlobalAddress".ToLower())
            {
                url = "https://address.norviradata.net/v3/WEB/GlobalAddress/doGlobalAddress";
            }

            return url;
        }

        /// <summary>
        /// Returns an empty string on success, otherwise a fault code or exception message that
        /// TryTransaction inspects for throttling, retryable faults and abort decisions.
        /// </summary>
        private string SubmitAddress()
        {
            int CountMax = this.RecordCount;

            if (RecordCount > 0)
            {
                GlobalAddressJsonRequest jsonRequest = new GlobalAddressJsonRequest();
                jsonRequest.CustomerID = License;
                jsonRequest.TransmissionReference = TransmissionRefStr;
                // A null RequestOptions also passes this test and is then sent as null.
                if (RequestOptions != "")
                {
                    jsonRequest.Options = RequestOptions;
                }
                else
                {
                    
                    // Builds comma-separated Key:Value pairs; e.g. with USPreferredCityNames true
                    // and DetailedResults false the string contains
                    // ",USPreferredCityNames:On,DetailedResults:Off". OutputScript is upper-cased,
                    // and the other enum values keep their ToString text.
                    jsonRequest.Options = string.Format("LineSeparator:{0},OutputScript:{1}", Data.Opts.LineSeparator.ToString(), Data.Opts.OutputScript.ToString().ToUpper());
                    jsonRequest.Options += string.Format(",USStandardizationType:{0}", Data.Opts.USStandardizationType.ToString());
                    jsonRequest.Options += string.Format(",USPreferredCityNames:{0}", Data.Opts.USPreferredCityNames ? "On" : "Off");
                    jsonRequest.Options += string.Format(",DetailedResults:{0}", Data.Opts.DetailedResults ? "On" : "Off");
                    jsonRequest.Options += string.Format(",USExtras:{0}", Data.Opts.UseExtraOutput ? "On" : "Off");
                    // CountryOfOrigin is left out entirely when no country (None) is selected, rather than
                    // sent with an empty value.
                    if (Data.Opts.AddrCountryOfOrigin != GlobalVerifyData.eCountryOfOrigin.None)
                    {
                        jsonRequest.Options += string.Format(",CountryOfOrigin:{0}", Data.Opts.AddrCountryOfOrigin.ToString());
                    }
                    if (Data.Opts.AddressStyle == GlobalVerifyData.eAddressStyles.Delivery)
                    {
                        // Only the Delivery address style adds this pair; other styles send no
                        // DeliveryLines entry.
                        jsonRequest.Options += ",DeliveryLines:On";
                    }
                }

                // One request record per buffered input; RecordID carries the input Id as text so
                // it can be parsed back into the output Id.
                jsonRequest.Records = new GlobalAddressJsonRequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    jsonRequest.Records[i] = new GlobalAddressJsonRequestRecord();
                    jsonRequest.Records[i].RecordID = InputRecords[i].Id.ToString();
                    // Copies matching input fields into the request record by property name.
                    SetInputRequests(jsonRequest.Records[i], i);
                }


                HttpWebRequest request = null;
                GlobalAddressJsonResponse response = null;

                try
                {
                    string uri = GetAddressUri(RuntimeSettings);

                    // Passing false makes GetJSONRequestObject use the timeout and proxy held in
                    // the base-class fields rather than those in RuntimeSettings.
                    request = GetJSONRequestObject(RuntimeSettings, false, uri);

                    // The request body must be fully written and the writer disposed before
                    // GetResponse is called.
                    using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        string jsonText = serializer.Serialize(jsonRequest);
                        streamWriter.Write(jsonText);
                    }

                    HttpWebResponse httpResponse = request.GetResponse() as HttpWebResponse;
                    {
                        string responseText = null;
                        using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            responseText = reader.ReadToEnd();
                        }

                        // JavaScriptSerializer maps JSON members onto the response type's
                        // properties by name.
                        response = new JavaScriptSerializer().Deserialize<GlobalAddressJsonResponse>(responseText);
                    }
                }
                catch (Exception e)
                {
                    // Network, HTTP-status and parse errors are returned as message text;
                    // TryTransaction recognises throttling from text containing both "error" and
                    // "429".
                    return e.Message;
                }

                // A non-empty TransmissionResults is a batch-level fault code such as GE05; it is
                // recorded and returned so TryTransaction can retry or abort.
                if (response.TransmissionResults.Trim() != String.Empty)
                {
                    LastFaultCode = response.TransmissionResults;
                    return response.TransmissionResults;
                }

                try
                {
                    // CountMax only grows to the reply's record count, so indexes can go beyond
                    // the input buffer; the catch below then returns the error text as the
                    // fault.
                    if (response.Records != null && CountMax < response.Records.Length)
                        CountMax = response.Records.Length;
                    // Reply records are paired with input records by position, so the reply must
                    // keep request order; the output Id comes from the reply's RecordID, while
                    // ExtrasOutputId comes from the input at the same index.
                    for (int count = 0; count < CountMax; count++)
                    {
                        OutputRecords[count].OutputFields = new List<RecField>();
                        OutputRecords[count].Id = Int32.Parse(response.Records[count].RecordID);
                        OutputRecords[count].ExtrasOutputId = InputRecords[count].ExtrasOutputId;
                        GetOutputRecordFields(response.Records[count], count);
                        // The input's ExtrasOutputId becomes the MD_RecordID value of the extras
                        // row.
                        OutputRecords[count].ExtrasOutputFields = GetExtrasOutputRecordFields(response.Records[count], InputRecords[count].ExtrasOutputId);
                        // Results is stored through QuadeVik.LormeLix.Decode, as
                        // GetOutputRecordFields does for the other values.
                        OutputRecords[count].Results = QuadeVik.LormeLix.Decode(response.Records[count].Results);
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                this.Version = response.Version;
                // TransmissionResults was blank at this point, so the trimmed code is empty and
                // signals success to TryTransaction.
                LastFaultCode = response.TransmissionResults.Trim();
                return LastFaultCode;
            }
            return "";
        }

        /// <summary>
        /// Prefers the record's ExtrasOutputId and falls back to the buffer index as text, e.g.
        /// index 3 with no extras id gives "3".
        /// </summary>
        private string GetInputRecordID(int index)
        {
            if(!string.IsNullOrEmpty(InputRecords[index].ExtrasOutputId))
                return InputRecords[index].ExtrasOutputId;
            return index.ToString();
        }

        /// <summary>
        /// Makes up to Retries + 1 attempts of TestRecordSet and turns the outcome into a localized
        /// message in result.
        /// </summary>
        public override bool TestWebService(out string result, int recordCount_)
        {
            base.TestWebService(out result,recordCount_);
            result = null;
            
            double elapsedSeconds = 0.0;
            // TestRecordSet sizes its sample batch from RecordCount.
            RecordCount = recordCount_;

            try
            {
                string exception = "";
             
                int i = 0;
          

                // Stops on the first attempt TestRecordSet accepts; thrown attempts keep only the
                // latest message, e.g. with Retries 2 and three failures, i ends at 3.
                for (; i <= Retries; i++)
                {
                    try
                    {
                        DateTime testStartTime = DateTime.Now;
                        if (TestRecordSet())
                        {
                            TimeSpan time = DateTime.Now - testStartTime; 
                            elapsedSeconds = time.TotalSeconds;
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        exception = e.Message;
                    }
                }    
            
                // TestRecordSet stores its exception or fault text in LastFaultCode before
                // throwing, so a failed run is normally reported through this branch, with the
                // description looked up under "ws" plus the code.
                string fault = GetLastFaultCode();

                if (fault != "")
                {
                    result = String.Format(LocalizedResources.GetString("advWebServiceError1"), "Address", GetLastFaultDescription(fault));
                    return false;
                }
                else if (exception != "")
                {
                    result = String.Format(LocalizedResources.GetString("advWebServiceError2"), exception);
                    return false;
                }
                else
                {
                    // i is the zero-based index of the successful attempt, and elapsedSeconds
                    // times that attempt alone.
                    result = String.Format(LocalizedResources.GetString("advTestResultSuccess"), i, elapsedSeconds);
                }
            }
            catch (Exception e)
            {
                result = String.Format(LocalizedResources.GetString("advWebServiceError2"), e.Message);
                return false;
            }


           
            return true;
        }

        /// <summary>
        /// Posts RecordCount copies of one fixed sample address using Settings, and throws on any
        /// transport error or batch fault so TestWebService can retry.
        /// </summary>
        private bool TestRecordSet()
        {
            if (RecordCount > 0)
            {
                GlobalAddressJsonRequest jsonRequest = new GlobalAddressJsonRequest();
                string license = Settings.License;
                if (!string.IsNullOrEmpty(Settings.VariableLicense))
                {
                    license = Settings.VariableLicense;
                }
                jsonRequest.CustomerID = license;
                // In credits mode the customer ID is sent empty; the GE04 (empty license key)
                // reply this produces is accepted below as success.
                if (Settings.OptsUseCredits)
                {
                    jsonRequest.CustomerID = "";
                }
                jsonRequest.Options = "";


                List<RecField> recordInputFields = new List<RecField>();
                recordInputFields.Add(new RecField("Organization", "Example Company"));
                recordInputFields.Add(new RecField("AddressLine1", "100 Sample Street"));
                recordInputFields.Add(new RecField("Locality", "Springfield"));
                recordInputFields.Add(new RecField("AdministrativeArea", "CA"));
                recordInputFields.Add(new RecField("PostalCode", "90001"));

                // Replaces the shared input buffer, so the test path must not run while a
                // data-flow batch is buffered in the same instance.
                InputRecords = new InputRecord[RecordCount];

                jsonRequest.Records = new GlobalAddressJsonRequestRecord[RecordCount];

                for (int i = 0; i < RecordCount; i++)
                {
                    InputRecords[i].Id = i;
                    // Every sample record refers to the same field list.
                    InputRecords[i].InputFields = recordInputFields;
                    jsonRequest.Records[i] = new GlobalAddressJsonRequestRecord();
                    jsonRequest.Records[i].RecordID = InputRecords[i].Id.ToString();
                    SetInputRequests(jsonRequest.Records[i], i);
                }

                GlobalAddressJsonResponse response = null;
                HttpWebRequest request = null;
                try
                {
                    string uri = GetAddressUri(Settings);

                    // Passing true makes GetJSONRequestObject take timeout and proxy from
                    // Settings, since this path may run without the base-class fields set.
                    request = GetJSONRequestObject(Settings, true, uri);

                    using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        string jsonText = serializer.Serialize(jsonRequest);
                        streamWriter.Write(jsonText);
                    }

                    HttpWebResponse httpResponse = request.GetResponse() as HttpWebResponse;
                    {
                        string responseText = null;
                        using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            responseText = reader.ReadToEnd();
                        }

                        response = new JavaScriptSerializer().Deserialize<GlobalAddressJsonResponse>(responseText);
                    }
                }
                catch (Exception e)
                {
                    LastFaultCode = e.Message;
                    // The message is recorded as LastFaultCode and then rethrown as a new
                    // exception.
                    throw new Exception(e.Message);
                }

                if (response.TransmissionResults.Trim() != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    // GE04 is accepted only when credits are in use; clearing the fault code lets
                    // TestWebService report success.
                    if (LastFaultCode.Equals("GE04") && Settings.OptsUseCredits)
                    {
                        LastFaultCode = "";
                        this.Version = response.Version;
                        return true;
                    }
                    throw new Exception(response.TransmissionResults);
                }
                this.Version = response.Version;
                LastFaultCode = response.TransmissionResults;
            }
            return true;
        }
    }
}
