/*
 * Collects address records into fixed-size batches, sends each batch to a global address-check web
 * service and hands the parsed results back to an SSIS pipeline component. A caller adds records
 * with PutRecord until it returns true or input runs out, calls SubmitRecordSet, then calls
 * GetRecord until it returns false, which empties the batch for the next round. The two record
 * arrays, RecordCount and CurrentRecord are the state shared by these calls, so they must run in
 * that order. SubmitRecordSet runs SubmitGlobalVerify through TryTransaction, which retries, times
 * the call and reports through the component metadata. TestRecordSet sends the same batch with
 * empty options and throws on a service fault instead of reporting it.
 */
using System;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.Net;
using ixlaVia;
using TalriRex.Resources;
using QuadeVik.MDForm;

namespace TalraZo
{
    /// <summary>
    /// Holds one batch at a time: inputs are buffered in InputRecords, results are written into
    /// OutputRecords at the same index, and both arrays are reused for every batch.
    /// </summary>
    public class GlobalVerifyService
    {
        private const int MAX_MESSAGE_SIZE = 2000000;
        /// <summary>
        /// The client object is created once per instance; the constructors only set its URL,
        /// proxy, decompression and timeout, and every request in SubmitGlobalVerify and
        /// TestRecordSet goes through it.
        /// </summary>
        private soapEndpointGlobalAddressCheck Service = new soapEndpointGlobalAddressCheck();
        /// <summary>
        /// Only the settings constructor assigns this; SubmitGlobalVerify reads the line separator,
        /// output script, country of origin and address style from it when building request
        /// options.
        /// </summary>
        private GlobalVerifyData Data;
        private int CustomerId;
        private bool Proxy;
        private string ProxyUrl;
        private string ProxyUser;
        private string ProxyPassword;
        private bool Compression;
        /// <summary>
        /// Batch capacity: it sizes both record arrays in the constructors and is the count at
        /// which PutRecord reports a full batch.
        /// </summary>
        private int RecordsPerTransmission;
        /// <summary>
        /// Request timeout in seconds; the constructors convert it to milliseconds for the client.
        /// </summary>
        private int TimeOut;
        /// <summary>
        /// Number of extra attempts after the first; TryTransaction makes up to Retries + 1 calls,
        /// so 2 allows three attempts.
        /// </summary>
        private int Retries;

        /// <summary>
        /// Set to the service's TransmissionResults after each request that gets a response,
        /// whether empty or a fault code; TryTransaction puts it into the abort error message and
        /// GetLastFaultCode returns it.
        /// </summary>
        private string LastFaultCode = "";
        /// <summary>
        /// Chooses how TryTransaction treats faults and exhausted retries: when true they raise an
        /// SSIS error and the batch fails, when false they are reported as information and the
        /// batch still counts as submitted.
        /// </summary>
        private bool AbortOnFailure;
        /// <summary>
        /// Filled from the response's Version field only after a request that returned no
        /// transmission fault.
        /// </summary>
        private string Version = "";
        /// <summary>
        /// Outcome of the latest TryTransaction, cleared at its start and set only on the paths
        /// that return true.
        /// </summary>
        private bool TransactionResult;
        /// <summary>
        /// When not empty, replaces the options string SubmitGlobalVerify would otherwise build
        /// from Data; TestRecordSet never uses it.
        /// </summary>
        private string RequestOptions;
        private string RequestRecordOptions;

        /// <summary>
        /// Pairs a service fault code with its localized text for GetLastFaultDescription.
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
        /// One address as received from the pipeline; Id is not taken from the caller but set by
        /// PutRecord to the record's position in the batch.
        /// </summary>
        public struct InputRecord
        {
            public int Id;
            public string Organization;
            public string Address1;
            public string Address2;
            public string Address3;
            public string Address4;
            public string Address5;
            public string Address6;
            public string Address7;
            public string Address8;
            public string DoubleDependentLocality;
            public string DependentLocality;
            public string Locality;
            public string SubAdministrativeArea;
            public string AdministrativeArea;
            public string PostalCode;
            public string SubNationalArea;
            public string Country;
        }

        /// <summary>
        /// One result record; Id comes back from the service and the remaining fields hold the
        /// decoded values for that address, or empty strings if no response has filled them.
        /// </summary>
        public struct OutputRecord
        {
            public int Id;
            public string FormattedAddress;
            public string Organization;
            public string Address1;
            public string Address2;
            public string Address3;
            public string Address4;
            public string Address5;
            public string Address6;
            public string Address7;
            public string Address8;
            public string SubPremises;
            public string DoubleDependentLocality;
            public string DependentLocality;
            public string Locality;
            public string SubAdministrativeArea;
            public string AdministrativeArea;
            public string PostalCode;
            public string SubNationalArea;
            public string Country;
            public string ISO3166_2;
            public string ISO3166_3;
            public string ISO3166_N;
            public string AddressType;
            public string AddressKey;
            public string Building;
            public string PremisesType;
            public string PremisesNumber;
            public string SubPremisesType;
            public string SubPremisesNumber;
            public string Thoroughfare;
            public string ThoroughfarePreDirection;
            public string ThoroughfareLeadingType;
            public string ThoroughfareName;
            public string ThoroughfareTrailingType;
            public string ThoroughfarePostDirection;
            public string DependentThoroughfare;
            public string DependentThoroughfarePreDirection;
            public string DependentThoroughfareLeadingType;
            public string DependentThoroughfareName;
            public string DependentThoroughfareTrailingType;
            public string DependentThoroughfarePostDirection;
            public string PostBox;
            public string Latitude;
            public string Longitude;
            public string ResultCode;
        }

        /// <summary>
        /// RecordCount is the number of records buffered in the current batch, CurrentRecord is the
        /// next index GetRecord will return, and RecordsProcessed counts every record ever passed
        /// to PutRecord and is never reset here.
        /// </summary>
        public int RecordCount, CurrentRecord, RecordsProcessed;

        /// <summary>
        /// Both arrays are allocated once with RecordsPerTransmission slots; only indexes below
        /// RecordCount hold current data.
        /// </summary>
        private InputRecord[] InputRecords;
        private OutputRecord[] OutputRecords;

        /// <summary>
        /// Signature of the request TryTransaction retries: it takes no arguments and returns the
        /// service fault code, where an empty string means success.
        /// </summary>
        private delegate string WebServiceFunction();
        /// <summary>
        /// Supplies the localized status and error message formats used in TryTransaction and
        /// GetLastFaultDescription.
        /// </summary>
        private QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalizedResources;

        /// <summary>
        /// Builds the service from the component's data and settings, copying every transmission
        /// setting into fields so that later settings changes do not affect a running instance.
        /// </summary>
        public GlobalVerifyService(GlobalVerifyData data_, GlobalVerifySettings settings_)
        {
            LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(GlobalVerifyLoc));
            Data = data_;
            CustomerId = settings_.GetCustomerId();

            Proxy = settings_.Proxy;
            ProxyUrl = settings_.ProxyUrl;
            ProxyUser = settings_.ProxyUser;
            ProxyPassword = settings_.ProxyPassword;
            Compression = settings_.Compression;
            RecordsPerTransmission = settings_.RecordsPerTransmission;
            TimeOut = settings_.TimeOut;
            Retries = settings_.Retries;
            AbortOnFailure = settings_.AbortOnFailure;
            RequestOptions = settings_.RequestOptions;
            RequestRecordOptions = settings_.RequestRecordOptions;
            // Allocated after RecordsPerTransmission is read, since it gives the array length; a
            // value of 0 leaves no slot for PutRecord to write.
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];

            Service.Url = settings_.GlobalVerifyUrl;
            if (Proxy)
            {
                // The second WebProxy argument is bypassOnLocal, so requests to local addresses
                // skip the proxy.
                Service.Proxy = new WebProxy(ProxyUrl, true);
                // Credentials are attached only when a user or password was given; with both empty
                // the proxy is used without credentials.
                if (ProxyUser != "" || ProxyPassword != "")
                {
                    Service.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                }
            }
            // When compression is on, the client accepts compressed responses and decompresses
            // them.
            Service.EnableDecompression = Compression;
            // TimeOut is in seconds, while the valnetro proxy expects milliseconds: 30 becomes
            // 30000.
            Service.Timeout = TimeOut * 1000;
        }

        /// <summary>
        /// Builds the service from explicit values without a GlobalVerifyData, so Data stays unset
        /// and both option strings are empty; the proxy and timeout are set up the same way as in
        /// the settings constructor.
        /// </summary>
        public GlobalVerifyService(int customerId_, string url_, bool proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_, bool compression_, int recsPerTransmission_, int timeOut_, int retries_)
        {
            LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(GlobalVerifyLoc));
            CustomerId = customerId_;

            Proxy = proxy_;
            ProxyUrl = proxyUrl_;
            ProxyUser = proxyUser_;
            ProxyPassword = proxyPassword_;
            Compression = compression_;
            RecordsPerTransmission = recsPerTransmission_;
            TimeOut = timeOut_;
            Retries = retries_;
            // Empty option strings mean SubmitGlobalVerify builds its options from Data and sends
            // no per-record options.
            RequestOptions = "";
            RequestRecordOptions = "";
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];

            Service.Url = url_;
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
        /// Copies one address into the next free batch slot and clears that slot's output,
        /// returning true when the batch has reached RecordsPerTransmission records and should be
        /// submitted. The caller must submit and drain the batch before adding more, because a call
        /// with RecordCount equal to the array length indexes past the end and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool PutRecord(InputRecord record_)
        {
            // The ref locals alias the array slots, so the Id assignment below writes into the
            // arrays themselves rather than into copies of the structs.
            ref InputRecord inputRecord = ref InputRecords[RecordCount];
            ref OutputRecord outputRecord = ref OutputRecords[RecordCount];

            // Id is the position within this batch (0, 1, 2, ...), not a global row number; it is
            // sent as RecordID and read back from the response.
            inputRecord.Id = outputRecord.Id = RecordCount;
            InputRecords[RecordCount].Organization = record_.Organization;
            InputRecords[RecordCount].Address1 = record_.Address1;
            InputRecords[RecordCount].Address2 = record_.Address2;
            InputRecords[RecordCount].Address3 = record_.Address3;
            InputRecords[RecordCount].Address4 = record_.Address4;
            InputRecords[RecordCount].Address5 = record_.Address5;
            InputRecords[RecordCount].Address6 = record_.Address6;
            InputRecords[RecordCount].Address7 = record_.Address7;
            InputRecords[RecordCount].Address8 = record_.Address8;
            InputRecords[RecordCount].DoubleDependentLocality = record_.DoubleDependentLocality;
            InputRecords[RecordCount].DependentLocality = record_.DependentLocality;
            InputRecords[RecordCount].Locality = record_.Locality;
            InputRecords[RecordCount].SubAdministrativeArea = record_.SubAdministrativeArea;
            InputRecords[RecordCount].AdministrativeArea = record_.AdministrativeArea;
            InputRecords[RecordCount].PostalCode = record_.PostalCode;
            InputRecords[RecordCount].SubNationalArea = record_.SubNationalArea;
            InputRecords[RecordCount].Country = record_.Country;

            // Every output field is reset to an empty string so that a slot reused from an earlier
            // batch carries no stale results if the service call fails or is skipped.
            OutputRecords[RecordCount].FormattedAddress = "";
            OutputRecords[RecordCount].Organization = "";
            OutputRecords[RecordCount].Address1 = "";
            OutputRecords[RecordCount].Address2 = "";
            OutputRecords[RecordCount].Address3 = "";
            OutputRecords[RecordCount].Address4 = "";
            OutputRecords[RecordCount].Address5 = "";
            OutputRecords[RecordCount].Address6 = "";
            OutputRecords[RecordCount].Address7 = "";
            OutputRecords[RecordCount].Address8 = "";
            OutputRecords[RecordCount].SubPremises = "";
            OutputRecords[RecordCount].DoubleDependentLocality = "";
            OutputRecords[RecordCount].DependentLocality = "";
            OutputRecords[RecordCount].Locality = "";
            OutputRecords[RecordCount].SubAdministrativeArea = "";
            OutputRecords[RecordCount].AdministrativeArea = "";
            OutputRecords[RecordCount].PostalCode = "";
            OutputRecords[RecordCount].SubNationalArea = "";
            OutputRecords[RecordCount].Country = "";
            OutputRecords[RecordCount].ISO3166_2 = "";
            OutputRecords[RecordCount].ISO3166_3 = "";
            OutputRecords[RecordCount].ISO3166_N = "";
            OutputRecords[RecordCount].AddressType = "";
            OutputRecords[RecordCount].AddressKey = "";
            OutputRecords[RecordCount].Building = "";
            OutputRecords[RecordCount].PremisesType = "";
            OutputRecords[RecordCount].PremisesNumber = "";
            OutputRecords[RecordCount].SubPremisesType = "";
            OutputRecords[RecordCount].SubPremisesNumber = "";
            OutputRecords[RecordCount].Thoroughfare = "";
            OutputRecords[RecordCount].ThoroughfarePreDirection = "";
            OutputRecords[RecordCount].ThoroughfareLeadingType = "";
            OutputRecords[RecordCount].ThoroughfareName = "";
            OutputRecords[RecordCount].ThoroughfareTrailingType = "";
            OutputRecords[RecordCount].ThoroughfarePostDirection = "";
            OutputRecords[RecordCount].DependentThoroughfare = "";
            OutputRecords[RecordCount].DependentThoroughfarePreDirection = "";
            OutputRecords[RecordCount].DependentThoroughfareLeadingType = "";
            OutputRecords[RecordCount].DependentThoroughfareName = "";
            OutputRecords[RecordCount].DependentThoroughfareTrailingType = "";
            OutputRecords[RecordCount].DependentThoroughfarePostDirection = "";
            OutputRecords[RecordCount].PostBox = "";
            OutputRecords[RecordCount].Latitude = "";
            OutputRecords[RecordCount].Longitude = "";
            OutputRecords[RecordCount].ResultCode = "";
            // RecordCount marks the next free slot and the batch size; RecordsProcessed keeps
            // growing across batches.
            RecordCount++;
            RecordsProcessed++;

            // With RecordsPerTransmission = 100, calls 1 to 99 return false and the 100th returns
            // true.
            return RecordCount == RecordsPerTransmission;
        }

        /// <summary>
        /// Sends the buffered batch with retries and reports through the given component metadata;
        /// returns false only when TryTransaction decides the failure must stop processing.
        /// </summary>
        public bool SubmitRecordSet(IDTSComponentMetaData90 componentMetaData_)
        {
            // Rewinds the read position first so GetRecord returns results from slot 0 after
            // submission.
            CurrentRecord = 0;
            return TryTransaction(componentMetaData_, new WebServiceFunction(SubmitGlobalVerify), "GlobalVerify");
        }

        /// <summary>
        /// Copies the next result into outputRecord_ and returns true, or returns false once every
        /// record of the batch has been read.
        /// </summary>
        public bool GetRecord(ref OutputRecord outputRecord_)
        {
            // Reaching the end also sets RecordCount to 0, so the next PutRecord starts a new
            // batch in slot 0; no results of the batch can be read again after this.
            if (CurrentRecord == RecordCount)
            {
                CurrentRecord = RecordCount = 0;
                return false;
            }
            else
            {
                // The struct is copied out and the index advances only after the read, so a batch
                // of 3 returns slots 0, 1 and 2 and the fourth call returns false.
                outputRecord_ = OutputRecords[CurrentRecord++];
                return true;
            }
        }

        /// <summary>
        /// Calls serviceFunction_ up to Retries + 1 times and decides the outcome from the last
        /// fault code and whether attempts ran out. Results by case: fault with AbortOnFailure is
        /// an error and false; attempts used up without AbortOnFailure is information and true;
        /// attempts used up with AbortOnFailure is an error and false; otherwise the elapsed time
        /// is reported and the result is true.
        /// </summary>
        private bool TryTransaction(IDTSComponentMetaData90 componentMetaData_, WebServiceFunction serviceFunction_, string serviceName_)
        {
            bool fireAgain = true, cancel = true;
            string fault = "", errorMessage = "";

            // Cleared first so GetSubmissionResult reports false for any path that returns false.
            TransactionResult = false;

            // Announces the batch size and service name before the first attempt.
            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1"), RecordCount, serviceName_), "", 0, ref fireAgain);
            DateTime start = DateTime.Now;
            int retries;
            // retries ends above Retries only when the final attempt was a retryable fault or
            // threw; any other result breaks out early, leaving retries at or below Retries.
            for (retries = 0; retries <= Retries; retries++)
            {
                try
                {
                    // An empty fault means success; any other code is the service's
                    // TransmissionResults.
                    fault = serviceFunction_();

                    // Only the code checked in IsRetryableFault leads to another attempt; every
                    // other fault ends the loop.
                    if (IsRetryableFault(fault))
                        continue;
                }
                catch (Exception exception)
                {
                    // Exceptions from the request or from parsing its response, such as a
                    // non-numeric RecordID, count as attempts; fault keeps its value from the
                    // previous attempt, which is empty if none returned.
                    errorMessage = exception.Message;
                    continue;
                }
                // Reached on success or on a non-retryable fault, so no further attempts are made.
                break;
            }

            // Checked before the retry count, so a fault left over when attempts run out,
            // retryable or not, is reported with its code from LastFaultCode instead of an
            // exception message.
            if (IsShowStoppingFault(fault) && AbortOnFailure)
            {
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, LastFaultCode), "", 0, out cancel);
                return false;
            }
            else if (retries > Retries && !AbortOnFailure)
            {
                // Without AbortOnFailure an exhausted batch is reported only as information and
                // the method still returns true; the GetRecord results for that batch keep the
                // empty strings PutRecord set for slots no response reached.
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, errorMessage), "", 0, ref fireAgain);
            }
            else if (retries > Retries)
            {
                // Reached when AbortOnFailure is on and every attempt ended with no fault code to
                // report, so the last exception message is used instead.
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, errorMessage), "", 0, out cancel);
                return false;
            }
            else
            {
                // Elapsed time from tick difference: 15,000,000 ticks of 100 ns each is 1.5
                // seconds.
                TimeSpan elapsedSpan = new TimeSpan(DateTime.Now.Ticks - start.Ticks);
                double seconds = elapsedSpan.TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2"), seconds), "", 0, ref fireAgain);
            }

            // Also reached after the information-only branch, so a batch can be marked submitted
            // even though every attempt failed.
            TransactionResult = true;
            return true;
        }

        /// <summary>
        /// Returns the outcome of the latest SubmitRecordSet call, false before any call.
        /// </summary>
        public bool GetSubmissionResult()
        {
            return TransactionResult;
        }

        /// <summary>
        /// Only this single code leads to another attempt.
        /// </summary>
        private bool IsRetryableFault(string fault_)
        {
            return (fault_ == "WSE00");
        }

        /// <summary>
        /// True for any non-empty fault while AbortOnFailure is on, which covers a retryable code
        /// left over once attempts run out.
        /// </summary>
        private bool IsShowStoppingFault(string fault_)
        {
            return (fault_ != "" && AbortOnFailure);
        }

        /// <summary>
        /// Looks up the localized description for one of six service codes, returning an empty
        /// string for any other code, including an empty one. The table is rebuilt on every call,
        /// and the code to look up is passed in rather than read from LastFaultCode.
        /// </summary>
        public string GetLastFaultDescription(string fault_)
        {
            ErrorCode[] errorCodes = new ErrorCode[6];
            errorCodes[0] = new ErrorCode("SE01", LocalizedResources.GetString("prcError3"));
            errorCodes[1] = new ErrorCode("GE03", LocalizedResources.GetString("prcError4"));
            errorCodes[2] = new ErrorCode("GE04", LocalizedResources.GetString("prcError5"));
            errorCodes[3] = new ErrorCode("GE05", LocalizedResources.GetString("prcError6"));
            errorCodes[4] = new ErrorCode("GE06", LocalizedResources.GetString("prcError7"));
            errorCodes[5] = new ErrorCode("GE08", LocalizedResources.GetString("prcError8"));
            
            // Linear search over the six entries; the first matching code wins.
            for (int i = 0; i < errorCodes.Length; i++)
            {
                if (errorCodes[i].Code == fault_)
                    return errorCodes[i].Description;
            }

            return "";
        }

        /// <summary>
        /// Returns the service version from the last request without a transmission fault, or an
        /// empty string before one.
        /// </summary>
        public string GetVersion()
        {
            return Version;
        }

        /// <summary>
        /// Builds a request from the current batch, sends it and copies each response record into
        /// the output slot with the same index, returning the fault code or an empty string. An
        /// empty batch sends nothing and returns an empty string, which TryTransaction treats as
        /// success.
        /// </summary>
        private string SubmitGlobalVerify()
        {
            if (RecordCount > 0)
            {
                Request globalVerifyReq = new Request();
                globalVerifyReq.CustomerID = CustomerId.ToString();
                // Explicit options from settings take precedence; otherwise the three values are
                // read from Data, with the output script upper-cased through its string form.
                if (RequestOptions != "")
                    globalVerifyReq.Options = RequestOptions;
                else
                    globalVerifyReq.Options =
                        string.Format("LineSeparator:{0},OutputScript:{1},CountryOfOrigin:{2}",
                        /* 0 */Data.GlobalVerify.LineSeparator,
                        /* 1 */Data.GlobalVerify.OutputScript.ToString().ToUpper(),
                        /* 2 */Data.GlobalVerify.CountryOfOrigin);
                // The delivery-lines option is appended after either branch, so it is added to
                // custom RequestOptions as well.
                if (Data.GlobalVerify.AddressStyle == GlobalVerifyData.GlobalVerifyObject.eAddressStyles.Delivery)
                {
                    globalVerifyReq.Options += ",DeliveryLines:On";
                }

                // The request array is sized to the batch, not to RecordsPerTransmission, so a
                // final partial batch sends only its filled slots.
                globalVerifyReq.Records = new RequestRecord[RecordCount];
                int ii;
                for (ii = 0; ii < RecordCount; ii++)
                {
                    globalVerifyReq.Records[ii] = new RequestRecord();
                    // Per-record options are set only when configured; otherwise RecordOptions is
                    // left unset on each record.
                    if (RequestRecordOptions != "")
                        globalVerifyReq.Records[ii].RecordOptions = RequestRecordOptions;
                    // The batch index goes out as RecordID and is parsed back from the response
                    // below.
                    globalVerifyReq.Records[ii].RecordID = InputRecords[ii].Id.ToString();
                    // Each input field passes through QuadeVik.LormeLix.Encode before it is sent,
                    // and each returned field passes through QuadeVik.LormeLix.Decode when read
                    // back.
                    globalVerifyReq.Records[ii].Organization = QuadeVik.LormeLix.Encode(InputRecords[ii].Organization);
                    globalVerifyReq.Records[ii].AddressLine1 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address1);
                    globalVerifyReq.Records[ii].AddressLine2 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address2);
                    globalVerifyReq.Records[ii].AddressLine3 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address3);
                    globalVerifyReq.Records[ii].AddressLine4 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address4);
                    globalVerifyReq.Records[ii].AddressLine5 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address5);
                    globalVerifyReq.Records[ii].AddressLine6 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address6);
                    globalVerifyReq.Records[ii].AddressLine7 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address7);
                    globalVerifyReq.Records[ii].AddressLine8 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address8);
                    globalVerifyReq.Records[ii].DoubleDependentLocality = QuadeVik.LormeLix.Encode(InputRecords[ii].DoubleDependentLocality);
                    globalVerifyReq.Records[ii].DependentLocality = QuadeVik.LormeLix.Encode(InputRecords[ii].DependentLocality);
                    globalVerifyReq.Records[ii].Locality = QuadeVik.LormeLix.Encode(InputRecords[ii].Locality);
                    globalVerifyReq.Records[ii].SubAdministrativeArea = QuadeVik.LormeLix.Encode(InputRecords[ii].SubAdministrativeArea);
                    globalVerifyReq.Records[ii].AdministrativeArea = QuadeVik.LormeLix.Encode(InputRecords[ii].AdministrativeArea);
                    globalVerifyReq.Records[ii].PostalCode = QuadeVik.LormeLix.Encode(InputRecords[ii].PostalCode);
                    globalVerifyReq.Records[ii].SubNationalArea = QuadeVik.LormeLix.Encode(InputRecords[ii].SubNationalArea);
                    globalVerifyReq.Records[ii].Country = QuadeVik.LormeLix.Encode(InputRecords[ii].Country);
                }

                // A single call for the whole batch; network failures and timeouts surface as
                // exceptions that TryTransaction catches and retries.
                Response response = Service.doGlobalAddress(globalVerifyReq);

                // A non-empty transmission result means the batch as a whole failed; the code is
                // stored and returned untouched, and OutputRecords keep their empty values.
                if (response.TransmissionResults != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    return response.TransmissionResults;
                }

                // Reads response records by position, so response record i fills output slot i.
                for (int i = 0; i < RecordCount; i++)
                {
                    // Id comes from the response's RecordID; a value that does not parse as an
                    // integer throws FormatException, which TryTransaction counts as a failed
                    // attempt.
                    OutputRecords[i].Id = Int32.Parse(response.Records[i].RecordID);
                    OutputRecords[i].FormattedAddress = QuadeVik.LormeLix.Decode(response.Records[i].FormattedAddress);
                    OutputRecords[i].Organization = QuadeVik.LormeLix.Decode(response.Records[i].Organization);
                    OutputRecords[i].Address1 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine1);
                    OutputRecords[i].Address2 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine2);
                    OutputRecords[i].Address3 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine3);
                    OutputRecords[i].Address4 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine4);
                    OutputRecords[i].Address5 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine5);
                    OutputRecords[i].Address6 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine6);
                    OutputRecords[i].Address7 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine7);
                    OutputRecords[i].Address8 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine8);
                    OutputRecords[i].SubPremises = QuadeVik.LormeLix.Decode(response.Records[i].SubPremises);
                    OutputRecords[i].DoubleDependentLocality = QuadeVik.LormeLix.Decode(response.Records[i].DoubleDependentLocality);
                    OutputRecords[i].DependentLocality = QuadeVik.LormeLix.Decode(response.Records[i].DependentLocality);
                    OutputRecords[i].Locality = QuadeVik.LormeLix.Decode(response.Records[i].Locality);
                    OutputRecords[i].SubAdministrativeArea = QuadeVik.LormeLix.Decode(response.Records[i].SubAdministrativeArea);
                    OutputRecords[i].AdministrativeArea = QuadeVik.LormeLix.Decode(response.Records[i].AdministrativeArea);
                    OutputRecords[i].PostalCode = QuadeVik.LormeLix.Decode(response.Records[i].PostalCode);
                    OutputRecords[i].SubNationalArea = QuadeVik.LormeLix.Decode(response.Records[i].SubNationalArea);
                    // The output Country holds the service's country name, while the three ISO3166
                    // fields below carry the alpha-2, alpha-3 and numeric codes.
                    OutputRecords[i].Country = QuadeVik.LormeLix.Decode(response.Records[i].CountryName);
                    OutputRecords[i].ISO3166_2 = QuadeVik.LormeLix.Decode(response.Records[i].CountryISO3166_1_Alpha2);
                    OutputRecords[i].ISO3166_3 = QuadeVik.LormeLix.Decode(response.Records[i].CountryISO3166_1_Alpha3);
                    OutputRecords[i].ISO3166_N = QuadeVik.LormeLix.Decode(response.Records[i].CountryISO3166_1_Numeric);
                    OutputRecords[i].AddressType = QuadeVik.LormeLix.Decode(response.Records[i].AddressType);
                    OutputRecords[i].AddressKey = QuadeVik.LormeLix.Decode(response.Records[i].AddressKey);
                    OutputRecords[i].Building = QuadeVik.LormeLix.Decode(response.Records[i].Building);
                    OutputRecords[i].PremisesType = QuadeVik.LormeLix.Decode(response.Records[i].PremisesType);
                    OutputRecords[i].PremisesNumber = QuadeVik.LormeLix.Decode(response.Records[i].PremisesNumber);
                    OutputRecords[i].SubPremisesType = QuadeVik.LormeLix.Decode(response.Records[i].SubPremisesType);
                    OutputRecords[i].SubPremisesNumber = QuadeVik.LormeLix.Decode(response.Records[i].SubPremisesNumber);
                    OutputRecords[i].Thoroughfare = QuadeVik.LormeLix.Decode(response.Records[i].Thoroughfare);
                    OutputRecords[i].ThoroughfarePreDirection = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfarePreDirection);
                    OutputRecords[i].ThoroughfareLeadingType = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfareLeadingType);
                    OutputRecords[i].ThoroughfareName = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfareName);
                    OutputRecords[i].ThoroughfareTrailingType = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfareTrailingType);
                    OutputRecords[i].ThoroughfarePostDirection = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfarePostDirection);
                    OutputRecords[i].DependentThoroughfare = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfare);
                    OutputRecords[i].DependentThoroughfarePreDirection = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfarePreDirection);
                    OutputRecords[i].DependentThoroughfareLeadingType = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfareLeadingType);
                    OutputRecords[i].DependentThoroughfareName = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfareName);
                    OutputRecords[i].DependentThoroughfareTrailingType = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfareTrailingType);
                    OutputRecords[i].DependentThoroughfarePostDirection = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfarePostDirection);
                    OutputRecords[i].PostBox = QuadeVik.LormeLix.Decode(response.Records[i].PostBox);
                    OutputRecords[i].Latitude = QuadeVik.LormeLix.Decode(response.Records[i].Latitude);
                    OutputRecords[i].Longitude = QuadeVik.LormeLix.Decode(response.Records[i].Longitude);
                    // The per-record result codes are stored as decoded text in ResultCode.
                    OutputRecords[i].ResultCode = QuadeVik.LormeLix.Decode(response.Records[i].Results);
                }

                // At this point TransmissionResults is empty, so LastFaultCode is cleared and the
                // version is recorded.
                LastFaultCode = response.TransmissionResults;
                Version = response.Version;
                // Trimmed before returning, unlike the early fault return.
                return response.TransmissionResults.Trim();
            }

            // Nothing is sent when no records are buffered.
            return "";
        }

        /// <summary>
        /// Sends the current batch with empty options and no per-record options, filling
        /// OutputRecords the same way as SubmitGlobalVerify but without retries or reporting. A
        /// transmission fault is thrown as an Exception with the fault code as its message;
        /// otherwise it returns true, including when the batch is empty and nothing is sent.
        /// </summary>
        public bool TestRecordSet()
        {
            if (RecordCount > 0)
            {
                Request globalVerifyReq = new Request();
                globalVerifyReq.CustomerID = CustomerId.ToString();
                // Options are empty here and Data is never read, so this path works with either
                // constructor.
                globalVerifyReq.Options = "";

                globalVerifyReq.Records = new RequestRecord[RecordCount];
                int ii;
                for (ii = 0; ii < RecordCount; ii++)
                {
                    globalVerifyReq.Records[ii] = new RequestRecord();
                    globalVerifyReq.Records[ii].RecordID = InputRecords[ii].Id.ToString();
                    globalVerifyReq.Records[ii].Organization = QuadeVik.LormeLix.Encode(InputRecords[ii].Organization);
                    globalVerifyReq.Records[ii].AddressLine1 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address1);
                    globalVerifyReq.Records[ii].AddressLine2 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address2);
                    globalVerifyReq.Records[ii].AddressLine3 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address3);
                    globalVerifyReq.Records[ii].AddressLine4 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address4);
                    globalVerifyReq.Records[ii].AddressLine5 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address5);
                    globalVerifyReq.Records[ii].AddressLine6 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address6);
                    globalVerifyReq.Records[ii].AddressLine7 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address7);
                    globalVerifyReq.Records[ii].AddressLine8 = QuadeVik.LormeLix.Encode(InputRecords[ii].Address8);
                    globalVerifyReq.Records[ii].DoubleDependentLocality = QuadeVik.LormeLix.Encode(InputRecords[ii].DoubleDependentLocality);
                    globalVerifyReq.Records[ii].DependentLocality = QuadeVik.LormeLix.Encode(InputRecords[ii].DependentLocality);
                    globalVerifyReq.Records[ii].Locality = QuadeVik.LormeLix.Encode(InputRecords[ii].Locality);
                    globalVerifyReq.Records[ii].SubAdministrativeArea = QuadeVik.LormeLix.Encode(InputRecords[ii].SubAdministrativeArea);
                    globalVerifyReq.Records[ii].AdministrativeArea = QuadeVik.LormeLix.Encode(InputRecords[ii].AdministrativeArea);
                    globalVerifyReq.Records[ii].PostalCode = QuadeVik.LormeLix.Encode(InputRecords[ii].PostalCode);
                    globalVerifyReq.Records[ii].SubNationalArea = QuadeVik.LormeLix.Encode(InputRecords[ii].SubNationalArea);
                    globalVerifyReq.Records[ii].Country = QuadeVik.LormeLix.Encode(InputRecords[ii].Country);
                }

                // Exceptions from the call propagate straight to the caller, since no
                // TryTransaction wraps this method.
                Response response = Service.doGlobalAddress(globalVerifyReq);

                // The fault code is stored before throwing, so GetLastFaultCode and
                // GetLastFaultDescription can still explain the failure.
                if (response.TransmissionResults != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    throw new Exception(response.TransmissionResults);
                }

                // Writes response record i into output slot i, as in SubmitGlobalVerify;
                // CurrentRecord is not reset here, unlike SubmitRecordSet.
                for (int i = 0; i < RecordCount; i++)
                {
                    OutputRecords[i].Id = Int32.Parse(response.Records[i].RecordID);
                    OutputRecords[i].FormattedAddress = QuadeVik.LormeLix.Decode(response.Records[i].FormattedAddress);
                    OutputRecords[i].Organization = QuadeVik.LormeLix.Decode(response.Records[i].Organization);
                    OutputRecords[i].Address1 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine1);
                    OutputRecords[i].Address2 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine2);
                    OutputRecords[i].Address3 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine3);
                    OutputRecords[i].Address4 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine4);
                    OutputRecords[i].Address5 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine5);
                    OutputRecords[i].Address6 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine6);
                    OutputRecords[i].Address7 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine7);
                    OutputRecords[i].Address8 = QuadeVik.LormeLix.Decode(response.Records[i].AddressLine8);
                    OutputRecords[i].SubPremises = QuadeVik.LormeLix.Decode(response.Records[i].SubPremises);
                    OutputRecords[i].DoubleDependentLocality = QuadeVik.LormeLix.Decode(response.Records[i].DoubleDependentLocality);
                    OutputRecords[i].DependentLocality = QuadeVik.LormeLix.Decode(response.Records[i].DependentLocality);
                    OutputRecords[i].Locality = QuadeVik.LormeLix.Decode(response.Records[i].Locality);
                    OutputRecords[i].SubAdministrativeArea = QuadeVik.LormeLix.Decode(response.Records[i].SubAdministrativeArea);
                    OutputRecords[i].AdministrativeArea = QuadeVik.LormeLix.Decode(response.Records[i].AdministrativeArea);
                    OutputRecords[i].PostalCode = QuadeVik.LormeLix.Decode(response.Records[i].PostalCode);
                    OutputRecords[i].SubNationalArea = QuadeVik.LormeLix.Decode(response.Records[i].SubNationalArea);
                    OutputRecords[i].Country = QuadeVik.LormeLix.Decode(response.Records[i].CountryName);
                    OutputRecords[i].ISO3166_2 = QuadeVik.LormeLix.Decode(response.Records[i].CountryISO3166_1_Alpha2);
                    OutputRecords[i].ISO3166_3 = QuadeVik.LormeLix.Decode(response.Records[i].CountryISO3166_1_Alpha3);
                    OutputRecords[i].ISO3166_N = QuadeVik.LormeLix.Decode(response.Records[i].CountryISO3166_1_Numeric);
                    OutputRecords[i].AddressType = QuadeVik.LormeLix.Decode(response.Records[i].AddressType);
                    OutputRecords[i].AddressKey = QuadeVik.LormeLix.Decode(response.Records[i].AddressKey);
                    OutputRecords[i].Building = QuadeVik.LormeLix.Decode(response.Records[i].Building);
                    OutputRecords[i].PremisesType = QuadeVik.LormeLix.Decode(response.Records[i].PremisesType);
                    OutputRecords[i].PremisesNumber = QuadeVik.LormeLix.Decode(response.Records[i].PremisesNumber);
                    OutputRecords[i].SubPremisesType = QuadeVik.LormeLix.Decode(response.Records[i].SubPremisesType);
                    OutputRecords[i].SubPremisesNumber = QuadeVik.LormeLix.Decode(response.Records[i].SubPremisesNumber);
                    OutputRecords[i].Thoroughfare = QuadeVik.LormeLix.Decode(response.Records[i].Thoroughfare);
                    OutputRecords[i].ThoroughfarePreDirection = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfarePreDirection);
                    OutputRecords[i].ThoroughfareLeadingType = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfareLeadingType);
                    OutputRecords[i].ThoroughfareName = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfareName);
                    OutputRecords[i].ThoroughfareTrailingType = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfareTrailingType);
                    OutputRecords[i].ThoroughfarePostDirection = QuadeVik.LormeLix.Decode(response.Records[i].ThoroughfarePostDirection);
                    OutputRecords[i].DependentThoroughfare = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfare);
                    OutputRecords[i].DependentThoroughfarePreDirection = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfarePreDirection);
                    OutputRecords[i].DependentThoroughfareLeadingType = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfareLeadingType);
                    OutputRecords[i].DependentThoroughfareName = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfareName);
                    OutputRecords[i].DependentThoroughfareTrailingType = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfareTrailingType);
                    OutputRecords[i].DependentThoroughfarePostDirection = QuadeVik.LormeLix.Decode(response.Records[i].DependentThoroughfarePostDirection);
                    OutputRecords[i].PostBox = QuadeVik.LormeLix.Decode(response.Records[i].PostBox);
                    OutputRecords[i].Latitude = QuadeVik.LormeLix.Decode(response.Records[i].Latitude);
                    OutputRecords[i].Longitude = QuadeVik.LormeLix.Decode(response.Records[i].Longitude);
                    OutputRecords[i].ResultCode = QuadeVik.LormeLix.Decode(response.Records[i].Results);
                }

                // Only reached with an empty transmission result, so this clears the stored fault
                // and records the version.
                LastFaultCode = response.TransmissionResults;
                Version = response.Version;
            }

            return true;
        }

        /// <summary>
        /// Returns the code stored by the latest request that got a response, which is empty after
        /// a successful one.
        /// </summary>
        public string GetLastFaultCode()
        {
            return LastFaultCode;
        }
    }
}
