/*
 * Batches records for a SOAP contact-verification service and moves them through it. Callers add
 * input records with PutRecord until it reports a full batch, then call SubmitRecordSet to send
 * that batch. They then drain results with GetRecord, which resets the counters for the next
 * batch. The input and output arrays run in parallel and share the RecordCount index:
 * SubmitPersonator copies input fields onto request records by reflection and copies response
 * properties back into the matching output slots. TryTransaction wraps the send with retries and
 * reports progress and errors through the SSIS component's events, while TestRecordSet sends a
 * batch once and throws on a transmission error.
 */
using System;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Reflection;
using System.IO.Compression;
using TalriRex.Resources;

using garvaVia;
using QuadeVik;

namespace TelviRel
{
    public class PersonatorService
    {
        /// <summary>
        /// SOAP client for the service; the constructors set its Url, Proxy, decompression and
        /// Timeout before any call.
        /// </summary>
        private ServicemdContactVerifySOAP Service = new ServicemdContactVerifySOAP();
        private PersonatorData Data;
        private string LicenseStr;
        private bool Proxy;
        private string ProxyUrl;
        private string ProxyUser;
        private string ProxyPassword;
        private bool Compression;
        private int RecordsPerTransmission;
        private int TimeOut;
        private int Retries;
        private bool AbortOnFailure;
        /// <summary>
        /// Set false at the start of each TryTransaction and true only where that method returns
        /// true; read back by GetSubmissionResult.
        /// </summary>
        private bool TransactionResult;
        private string RequestOptions;
        private string RequestAction;
        private string RequestColumns;
        
        /// <summary>
        /// Built only in the first constructor; the second leaves it unset.
        /// </summary>
        private string TransmissionRefStr;
        /// <summary>
        /// Holds the service's last transmission-level result code, empty when the last processed
        /// response had none.
        /// </summary>
        private string LastFaultCode = "";
        private string Version = "";
        
        /// <summary>
        /// Parallel arrays of structs sized to one batch; because the elements are structs, the
        /// code writes through the array index so each change lands in the stored element.
        /// </summary>
        private InputRecord[] InputRecords;
        private OutputRecord[] OutputRecords;
        /// <summary>
        /// Number of filled slots in the current batch; SubmitPersonator sends this many and
        /// GetRecord reads up to it.
        /// </summary>
        public int RecordCount;
        public int CurrentRecord;
        /// <summary>
        /// Counts every PutRecord call and is never reset in this class.
        /// </summary>
        public int RecordsProcessed;
        /// <summary>
        /// Output column names with every "MD_" removed, so "MD_City" becomes "City"; only response
        /// properties whose names equal one of these are copied into the output.
        /// </summary>
        List<string> OutFieldNames = new List<string>();

        private QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalizedResources; // A localized resource manager to lazy load resources as needed


        public PersonatorService(PersonatorData data_, PersonatorSettings settings_)
        {
            LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(PersonatorLoc));
            Data = data_;
            LicenseStr = settings_.License;
            Proxy = settings_.Proxy;
            ProxyUrl = settings_.ProxyUrl;
            ProxyUser = settings_.ProxyUser;
            ProxyPassword = settings_.ProxyPassword;
            Compression = settings_.Compression;
            RecordsPerTransmission = settings_.RecordsPerTransmission;
            TimeOut = settings_.TimeOut;
            Retries = settings_.Retries;
            AbortOnFailure = settings_.AbortOnFailure;
            // The doubled braces are format escapes, so with SQLVersion X and LogVersion Y this
            // gives "mdSrc:{product:X;version:Y-Pers}".
            TransmissionRefStr = string.Format("mdSrc:{{product:{0};version:{1}-Pers}}", Data.SQLVersion, Data.LogVersion);
            // A non-empty special option or action in the settings overrides the one stored on the
            // data object.
            if (string.IsNullOrEmpty(settings_.ProcessSpecialOptions)) {
                RequestOptions = data_.RequestOptions;
            } else {
                RequestOptions = settings_.ProcessSpecialOptions;
            }
            if (string.IsNullOrEmpty(settings_.ProcessSpecialAction)) {
                RequestAction = data_.RequestAction;
            } else {
                RequestAction = settings_.ProcessSpecialAction;
            }
            RequestColumns = data_.RequestColumns;
            
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];
            Service.Url = settings_.PersonatorUrl;
            
            //Setup webservice's proxy setting, if used
            if (Proxy)
            {
                // The second argument makes local addresses bypass the proxy; credentials are
                // attached only when a user name or a password is non-empty.
                Service.Proxy = new WebProxy(ProxyUrl, true);
                if (ProxyUser != "" || ProxyPassword != "")
                {
                    Service.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                }
            }
            Service.EnableDecompression = Compression;
            // Settings give seconds and the client expects milliseconds, so 30 becomes 30000.
            Service.Timeout = TimeOut * 1000;
            
            // Every key of FieldSelected is taken, whatever its value.
            foreach (var pair in data_.Output.FieldSelected) {
                OutFieldNames.Add(pair.Key.Replace("MD_", ""));
            }
        }
        
        /// <summary>
        /// Takes connection settings as arguments and receives no data object, so Data,
        /// RequestColumns and TransmissionRefStr stay unset and OutFieldNames stays empty; options
        /// and action fall back to the settings' process values when no special ones are given.
        /// </summary>
        public PersonatorService(PersonatorSettings settings_, bool proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_, bool compression_,
            int recsPerTransmission_, int timeOut_, int retries_)
        {
            
            
            LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(PersonatorLoc));
            LicenseStr = settings_.License;
            Proxy = proxy_;
            ProxyUrl = proxyUrl_;
            ProxyUser = proxyUser_;
            ProxyPassword = proxyPassword_;
            Compression = compression_;
            RecordsPerTransmission = recsPerTransmission_;
            TimeOut = timeOut_;
            Retries = retries_;
            if (!string.IsNullOrEmpty(settings_.ProcessSpecialOptions)) {
                RequestOptions = settings_.ProcessSpecialOptions;
            } else {
                RequestOptions = settings_.ProcessOptions;
            }
            if (!string.IsNullOrEmpty(settings_.ProcessSpecialAction)) {
                RequestAction = settings_.ProcessSpecialAction;
            } else {
                RequestAction = settings_.ProcessAction;
            }

            //Create storage for record submissions and service's output
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];

            Service.Url = settings_.PersonatorUrl;
            
            //Setup webservice's proxy setting, if used
            if (proxy_)
            {
                Service.Proxy = new WebProxy(proxyUrl_, true);
                if (proxyUser_ != "" || proxyPassword_ != "")
                {
                    Service.Proxy.Credentials = new NetworkCredential(proxyUser_, proxyPassword_);
                }
            }
            Service.EnableDecompression = compression_;
            Service.Timeout = TimeOut * 1000;
        }


        /// <summary>
        /// Copies one input record into the next slot and fills the matching output slot with a
        /// blank value for every output field, so a record the service never fills still carries
        /// all columns. It returns true once the batch is full, which is the caller's cue to
        /// submit. Called again on a full batch that was never drained, it wraps to slot 0 and
        /// overwrites from the start. The slot index becomes the record's Id, which
        /// SubmitPersonator sends as RecordID.
        /// </summary>
        public bool PutRecord(InputRecord record)
        {

            if (RecordCount == RecordsPerTransmission)
            {
                RecordCount = 0;
            }

            InputRecords[RecordCount].Id = OutputRecords[RecordCount].Id = RecordCount;
            // The list reference is stored as is, so the slot shares the caller's list rather than
            // a copy.
            InputRecords[RecordCount].InputFields = record.InputFields;
            OutputRecords[RecordCount].OutputFields = new List<RecField>();

            foreach (string fieldName in OutFieldNames) {
                OutputRecords[RecordCount].OutputFields.Add(new RecField(fieldName, ""));
            }
            OutputRecords[RecordCount].ResultCode = "";

            RecordCount++;
            RecordsProcessed++;

            return RecordCount == RecordsPerTransmission;
        }


        /// <summary>
        /// Resets the read cursor so that GetRecord starts from the first output of this
        /// submission.
        /// </summary>
        public bool SubmitRecordSet(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_)
        {
            CurrentRecord = 0;
            return TryTransaction(componentMetaData_, SubmitPersonator, "Personator");
        }


        /// <summary>
        /// Hands out output records in slot order. Once all RecordCount records are read, it resets
        /// both counters and returns false, which also empties the batch for the next PutRecord.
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


        /// <summary>
        /// Returns the service's fault code, empty on success.
        /// </summary>
        private delegate string WebServiceFunction();


        /// <summary>
        /// Attempts to send the current batch of records until successful or attempt limit reached
        /// </summary>
        /// <param name="componentMetaData_">Instance invoking the service. Needed for fire event methods</param>
        /// <param name="serviceFunction_">Web function to use for sending/receiving records</param>
        /// <param name="serviceName_">Alias of web function</param>
        /// <returns>true if successful; false otherwise</returns>
        private bool TryTransaction(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, WebServiceFunction serviceFunction_, string serviceName_)
        {
            bool fireAgain = true;
            bool cancel = true;
            int i;
            string res = "";
            string soapFault = "";
            TransactionResult = false;

            //Log that record set transaction has started
            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1"), RecordCount, serviceName_), "", 0, ref fireAgain);
            DateTime processingTime = DateTime.Now;

            //Attempt to submit records until user's retry count has been reached
            for (i = 0; i <= Retries; i++)
            {
                try
                {
                    //Submit record set to valnetro
                    res = serviceFunction_();

                    if (IsRetryableFault(res))
                    {
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    // Only the message of the latest exception is kept for the failure log.
                    soapFault = ex.Message;
                    continue;
                }
                break;
            }

            // With AbortOnFailure set, any non-empty result from the last call that returned is
            // reported as an error using LastFaultCode, and the batch fails. This includes WSE00
            // after retries ran out.
            if (IsShowStoppingFault(res))
            {
                //Show stopping fault caught
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, LastFaultCode), "", 0, out cancel);
                return false;
            }

            // Without AbortOnFailure, exhausted retries are only logged, and the method still
            // returns true with the output slots as they stand.
            if (i > Retries && !AbortOnFailure)
            {
                //Abort on failure false, log failure
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, soapFault), "", 0, ref fireAgain);
            }
            else if (i > Retries)
            {
                //Abort on failure true and attempt count exceeded, cancel processing
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, soapFault), "", 0, out cancel);
                return false;
            }
            else
            {
                //Attempt successful, log time taken
                double sec = (DateTime.Now - processingTime).TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2"), sec), "", 0, ref fireAgain);
            }
            TransactionResult = true;
            return true;
        }


        public bool GetSubmissionResult() { return TransactionResult; }


        /// <summary>
        /// WSE00 is the only code treated as retryable.
        /// </summary>
        private bool IsRetryableFault(string fault_)
        {
            switch (fault_)
            {
                case "WSE00":
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// A non-empty code stops processing only when AbortOnFailure is set; otherwise faults are
        /// tolerated here.
        /// </summary>
        private bool IsShowStoppingFault(string fault_)
        {
            return (fault_ != "" && AbortOnFailure);
        }
        

        /// <summary>
        /// Maps a fault code to a localized message by a linear search over a table that is rebuilt
        /// on each call. Unknown codes, including an empty one, give an empty string.
        /// </summary>
        public string GetLastFaultDescription(string fault_)
        {
            ErrorCode[] faults = {
                new ErrorCode("SE01", LocalizedResources.GetString("prcError3")),
                new ErrorCode("GE03", LocalizedResources.GetString("prcError4")),
                new ErrorCode("GE04", LocalizedResources.GetString("prcError5")),
                new ErrorCode("GE05", LocalizedResources.GetString("prcError6")),
                new ErrorCode("GE06", LocalizedResources.GetString("prcError7")),
                new ErrorCode("GE08", LocalizedResources.GetString("prcError8"))
            };

            for (int i = 0; i < faults.Length; i++)
            {
                if (faults[i].Code == fault_)
                {
                    return faults[i].Description;
                }
            }
            return "";
        }


        /// <summary>
        /// Empty until a response is processed to the end, either by SubmitPersonator or by
        /// TestRecordSet.
        /// </summary>
        public string GetVersion()
        {
            return Version;
        }


        /// <summary>
        /// Pairs a fault code with its localized description for GetLastFaultDescription.
        /// </summary>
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
        /// Builds one request from the current batch, sends it, and writes the results back into
        /// OutputRecords. A non-empty transmission result is stored and returned at once as the
        /// fault code, leaving the outputs untouched, while an empty one means success. With no
        /// records it sends nothing and returns an empty string.
        /// </summary>
        private string SubmitPersonator()
        {
            int recordLoop = RecordCount;

            //Only send records if there are any
            if (RecordCount > 0)
            {
                //Create request object
                garvaVia.Request req = new garvaVia.Request();

                //Set request information
                req.TransmissionReference = TransmissionRefStr;
                req.CustomerID = LicenseStr;
                req.Actions = RequestAction;
                req.Columns = RequestColumns;
                req.Options = RequestOptions;

                //Attach submissions to request object
                req.Records = new RequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    req.Records[i] = new RequestRecord();
                    req.Records[i].RecordID = InputRecords[i].Id.ToString();
                    SetInputRequests(req.Records[i], i);
                }

                garvaVia.Response res = Service.doContactVerify(req);
                // Trimming lets a whitespace-only result count as success.
                res.TransmissionResults = res.TransmissionResults.Trim();
                if (res.TransmissionResults != "")
                {
                    //Only transmission errors (GE-prefaced) will return here
                    LastFaultCode = res.TransmissionResults;
                    return res.TransmissionResults;
                }

                try
                {
                    //If records don't match up with processed, just use #records processed
                    if (recordLoop < Int32.Parse(res.TotalRecords))
                    {
                        recordLoop = Int32.Parse(res.TotalRecords);
                    }

                    //Decode and Parse output
                    for (int i = 0; i < recordLoop; i++)
                    {
                        // Output slot i takes the RecordID the response reports for its i-th
                        // record, because results are read by position.
                        OutputRecords[i].Id = Int32.Parse(res.Records[i].RecordID); //Get original ID for submission
                        GetOutputRecordFields(res.Records[i], i); //Decode each output column
                        OutputRecords[i].ResultCode = LormeLix.Decode(res.Records[i].Results);
                    }
                }
                catch { }

                LastFaultCode = res.TransmissionResults;
                Version = res.Version;
                return res.TransmissionResults.Trim();
            }
            return "";
        }


        /// <summary>
        /// Rebuilds the output field list of slot count from the public properties of a response
        /// record, keeping only those whose names appear in OutFieldNames. Values pass through
        /// LormeLix.Decode, and a null property becomes a single space. Field order follows
        /// GetProperties, not OutFieldNames. Returns false only for a null record.
        /// </summary>
        private bool GetOutputRecordFields(object atype, int count)
        {
            if (atype == null) { return false; }
            if (OutputRecords[count].OutputFields.Count > 0) {
                OutputRecords[count].OutputFields.Clear();
            }
            Type type = atype.GetType();
            PropertyInfo[] properties = type.GetProperties();
            object x;

            foreach (PropertyInfo property in properties)
            {
                x = property.GetValue(atype, null);
                if (OutFieldNames.Contains(property.Name)) {
                    if (x != null) {
                        OutputRecords[count].OutputFields.Add(new RecField(property.Name, LormeLix.Decode(x.ToString())));
                    } else {
                        OutputRecords[count].OutputFields.Add(new RecField(property.Name, " "));
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// For each public property of a request record, takes the first input field whose name
        /// contains the property name as a substring and assigns its value after LormeLix.Encode.
        /// Properties with no match are left unset. For example, a field named "MD_City" supplies
        /// the City property. Records with no input fields are skipped.
        /// </summary>
        private bool SetInputRequests(object atype, int count)
        {
            if (atype == null) { return false; }
            if (InputRecords[count].InputFields.Count > 0) {
                Type type = atype.GetType();
                PropertyInfo[] properties = type.GetProperties();

                foreach (PropertyInfo property in properties)
                {
                    foreach (RecField pair in InputRecords[count].InputFields)
                    {
                        //Only set the property if it has been used
                        if (pair.Field.Contains(property.Name)) {
                            property.SetValue(atype, LormeLix.Encode(pair.Value), null);
                            break;
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Sends the current batch once, with no retries, logging or output parsing, and without
        /// Columns or TransmissionReference. With OptsUseCredits, the customer ID is sent empty and
        /// a GE04 reply counts as success. Any other transmission result is thrown as an exception
        /// whose message is the code. Success stores the version and returns true, as does an empty
        /// batch.
        /// </summary>
        public bool TestRecordSet(PersonatorSettings settings_)
        {
            if (RecordCount > 0)
            {
                garvaVia.Request req = new garvaVia.Request();
                req.CustomerID = LicenseStr;
                if (settings_.OptsUseCredits) {
                    req.CustomerID = "";
                }
                req.Actions = RequestAction;
                req.Options = RequestOptions;
                req.Records = new RequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    req.Records[i] = new RequestRecord();
                    req.Records[i].RecordID = InputRecords[i].Id.ToString();
                    SetInputRequests(req.Records[i], i);
                }

                garvaVia.Response res = Service.doContactVerify(req);
                res.TransmissionResults = res.TransmissionResults.Trim();
                if (res.TransmissionResults != "")
                {
                    LastFaultCode = res.TransmissionResults;
                    if (LastFaultCode.Equals("GE04") && settings_.OptsUseCredits) {
                        LastFaultCode = "";
                        Version = res.Version;
                        return true;
                    } else {
                        throw new Exception(res.TransmissionResults);
                    }
                } 
                LastFaultCode = res.TransmissionResults;

                Version = res.Version;
            }
            return true;
        }


        public string GetLastFaultCode()
        {
            return LastFaultCode;
        }


        /// <summary>
        /// One slot of a submission; Id is the slot index assigned by PutRecord.
        /// </summary>
        public struct InputRecord
        {
            public int Id;
            public List<RecField> InputFields;
        }


        /// <summary>
        /// One slot of results. ResultCode stays empty until a response is decoded into it.
        /// </summary>
        public struct OutputRecord
        {
            public int Id;
            public List<RecField> OutputFields;
            public string ResultCode;
        }
    }

    /// <summary>
    /// A named value; Field holds the column name, which is matched exactly on output and by
    /// substring on input.
    /// </summary>
    public class RecField
    {
        public string Field;
        public string Value;
        public RecField(string fld, string val)
        {
            Field = fld;
            Value = val;
        }
    }
}
