using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using TalriRex.Forms;
using System.Resources;
using System.Reflection;
using System.Net;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace TellaTor
{
    /// <summary>
    /// Base class for the change of address web services.
    /// </summary>
    public class COAService
    {

        #region protected members

        /// <summary>
        /// Null when the test-only constructors are used, so code reached from those must not
        /// depend on Data.
        /// </summary>
        protected SmartMoverData Data;                  //< Smart Mover data passed into service
        protected int CustomerId;                       //< Customer id
        protected string Url;                           //< URL to valnetro

        protected Boolean Proxy;                        //< Proxy server usage
        protected string ProxyUrl;                      //< Proxy url
        protected string ProxyUser;                     //< Proxy user
        protected string ProxyPassword;                 //< Proxy password
        protected Boolean Compression;                  //< Compression usage
        protected int RecordsPerTransmission;           //< Records per transmission
        protected int TimeOut;                          //< ValneTro time out interval
        protected int Retries;                          //< Number of retries
        protected Boolean AbortOnFailure;               //< Abort package on failure

        protected String LastFaultCode = "";                //< Last fault code returned from valnetro
        protected String LastFaultDescription = "";         //< Last description returned from web services
        protected String Version = "";                      //< Last version returned from valnetro
        protected Boolean TransactionResult;                //< Result of transaction

        protected List<string> OutputFieldList;         //< List of output fields
        protected List<string> InputFieldList;          //< List of input fields

        #endregion

        #region public members

        public QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalizedResources =
            new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.SmartMoverLoc));

        /// <summary>
        /// This is a global structure to be used to send input data
        /// </summary>
        public struct InputRecord
        {
            public int Id;                                          //< Unique row id
            public List<RecField> InputFields;              //< Input fields
        }

        /// <summary>
        /// This is a global structure to be used to get output data
        /// </summary>
        public struct OutputRecord
        {
            public int Id;                                          //< Unique row id
            public List<RecField> OutputFields;             //< Output fields
            public string Results;
        }
        public InputRecord[] InputRecords;                      //< Input fields
        public OutputRecord[] OutputRecords;                    //< Output fields
        public int RecordCount;                                 //< Current number of records stored for the SubmitRecordSet() call
        public int CurrentRecord;                               //< Current record being read from the DataSet to be sent to address broker
        public int RecordsProcessed;                            //< Total amount of records sent to the address broker

        #endregion

        /// <summary>
        /// This is an enumeration of all customer status'.
        /// They correspond to the strings dictated by the
        /// valnetro
        /// </summary>
        public enum eCustomerStatus
        {
            Valid = 0,
            NoId = 1,
            Invalid = 2,
            NoPackage = 3,
            NoPAF = 4,
            PAFExpired = 5,
            PAFInvalid = 6,
            PAFIdRequired = 7,
            Connectivity = 8,
            Unknown = 9
        }

        public COAService()
        {
        }

        public COAService(SmartMoverData data_, SmartMoverSettings settings_)
        {
            // Set the input fields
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

            // Initialize records per transmission
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];

            this.InputFieldList = new List<string>();
            foreach (string name_ in Enum.GetNames(typeof(SmartMoverData.SmartMoverObject.eInputFields)))
            {
                // Enum names lose their "In" prefix, and also any "In" inside the name, because
                // Replace removes every occurrence.
                this.InputFieldList.Add(name_.Replace("In", ""));
            }

            this.OutputFieldList = new List<string>();
            foreach (string name_ in Enum.GetNames(typeof(SmartMoverData.SmartMoverObject.eOutputFields)))
            {
                // Same for output names: every "Out" substring is removed, not only a prefix.
                this.OutputFieldList.Add(name_.Replace("Out", ""));
            }
        }
        /// <summary>
        /// This constructor does not allocate the record buffers or field lists, so PutRecord and
        /// GetOutputRecordFields cannot be used on an instance built this way.
        /// </summary>
        public COAService(int customerId_, string url_, Boolean proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_,
            Boolean compression_, int recsPerTransmission_,
            int timeOut_, int retries_)
        {
            // All of these parameters have been checked and verified
            CustomerId = customerId_;
            Proxy = proxy_;
            ProxyUrl = proxyUrl_;
            ProxyUser = proxyUser_;
            ProxyPassword = proxyPassword_;
            Compression = compression_;
            RecordsPerTransmission = recsPerTransmission_;
            TimeOut = timeOut_;
            Retries = retries_;
        }

        /// <summary>
        /// Send some information to determine if the valnetro is up and running
        /// </summary>
        /// <returns>If the valnetro is alive and well</returns>
        public virtual bool TestWebService(out String result, Int32 recordCount_)
        {
            result = "";
            recordCount_ = 1;
            return true;
        }

        /// <summary>
        /// This function puts records into a record set. It is used to process
        /// and send records to mdAddress via SubmitRecordSet().
        /// </summary>
        /// <param name="record"></param>
        /// <returns>If the record set is full or not</returns>
        public bool PutRecord(InputRecord record)
        {
            // A full batch wraps back to slot 0, overwriting the previous batch, so callers must
            // submit and drain it first.
            if (this.RecordCount == this.RecordsPerTransmission)
                this.RecordCount = 0;

            // Store the row id, the record id and the data
            this.InputRecords[this.RecordCount] = new InputRecord();
            // Input and output Ids are both the slot index, which is how response records are
            // matched back to inputs.
            this.InputRecords[this.RecordCount].Id = this.OutputRecords[this.RecordCount].Id = this.RecordCount;
            this.InputRecords[this.RecordCount].InputFields = new List<RecField>();
            // This stores the caller's list itself, so later changes to record.InputFields appear
            // in the batch.
            this.InputRecords[this.RecordCount].InputFields = record.InputFields;
            this.OutputRecords[this.RecordCount].OutputFields = new List<RecField>();

            //Add null strings into the output fields that are not part of the IN list
            foreach (string field_ in OutputFieldList)
            {
                // Every output field starts as an empty string so that each column has a value
                // even when the service does not return it.
                this.OutputRecords[this.RecordCount].OutputFields.Add(new RecField(field_, ""));
            }

            this.OutputRecords[this.RecordCount].Results = "";
            ++this.RecordCount;
            // RecordsProcessed is a running total and is never reset here, unlike RecordCount.
            ++this.RecordsProcessed;

            // See if the record set is full or not
            return (this.RecordCount == this.RecordsPerTransmission);
        }


        /// <summary>
        /// This function gets the fields from the response structure (atype) and
        /// extracts them into the the output record member store in
        /// the global definition
        /// </summary>
        /// <param name="atype"></param>
        /// <param name="count">Index into the output record member</param>
        protected Boolean GetOutputRecordFields(Object atype, int count)
        {
            if (atype == null)
                return false;

            string code = null;
            string digit = null;

            Type pType = atype.GetType();
            PropertyInfo[] pInfo = pType.GetProperties();
            object retObj;

            foreach (PropertyInfo pField in pInfo)
            {

                retObj = pField.GetValue(atype, null);

                // Check digit and delivery point code are held back and joined after the loop,
                // because they are returned as one combined output column.
                if (pField.Name.Equals("DeliveryPointCheckDigit")
                    && retObj != null)
                {
                    digit = LormeLix.Decode(retObj.ToString());
                    continue;
                }

                if (pField.Name.Equals("DeliveryPointCode")
                    && retObj != null)
                {
                    code = LormeLix.Decode(retObj.ToString());
                    continue;
                }

                //Add some of the records fields to the outgoing recordset
                if (OutputFieldList.Contains(pField.Name))
                    if (retObj != null)
                        OutputRecords[count].OutputFields.Add(new RecField(pField.Name,
                            LormeLix.Decode(retObj.ToString())));
                    else
                        OutputRecords[count].OutputFields.Add(new RecField(pField.Name, " "));
            }

            // code + digit: for code "12" and digit "3" this gives "123". A null part becomes an
            // empty string.
            if (OutputFieldList.Contains("DeliveryPointCheckDigit"))
                OutputRecords[count].OutputFields.Add(
                    new RecField("DeliveryPointCheckDigit",
                        code + digit));

            return true;
        }

        protected Boolean SetInputRequests(Object atype, int count)
        {
            if (atype == null)
                return false;

            // Each property is set from the first input field whose name contains the property
            // name. This is a substring match, so the order of InputFields decides ties.
            if (this.InputRecords[count].InputFields.Count > 0)
            {
                Type pType = atype.GetType();
                PropertyInfo[] pInfo = pType.GetProperties();

                foreach (PropertyInfo pField in pInfo)
                {
                    foreach (RecField field in this.InputRecords[count].InputFields)
                    {
                        if (field.Field.Contains(pField.Name))
                        {
                            pField.SetValue(atype, LormeLix.Encode(field.Value), null);
                            break;
                        }
                    }
                }
            }

            return true;
        }

        public virtual Boolean SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
        {
            this.CurrentRecord = 0;
            return true;
        }

        /// <summary>
        /// Delegate for id validation
        /// </summary>
        /// <returns></returns>
        protected delegate String WebServiceFunction();

        /// <summary>
        /// Makes the transaction to the valnetro
        /// </summary>
        /// <param name="componentMetaData_"></param>
        /// <returns></returns>
        protected Boolean TryTransaction(IDTSComponentMetaData100 componentMetaData_,
                                        WebServiceFunction serviceFunction_, String serviceName_)
        {
            Boolean fireAgain = true;
            Boolean cancel = false;

            string fault = "";
            string lastException = "";
            int i;

            TransactionResult = false;

            componentMetaData_.FireInformation(0, componentMetaData_.Name,
                String.Format("Sending {0} records to {1} valnetro", this.RecordCount, serviceName_),
                "", 0, ref fireAgain);
            DateTime start = DateTime.Now;

            // Allows up to Retries + 1 attempts. A retryable fault or an exception moves on to the
            // next attempt, and any other result, including a non-retryable fault, ends the loop.
            for (i = 0; i <= Retries; ++i)
            {
                try
                {
                    fault = serviceFunction_();
                    if (IsRetryableFault(fault))
                    {
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    lastException = ex.Message;
                    continue;
                }
                break;
            }

            // The error text here is LastFaultDescription, which this class never assigns, so it
            // stays as its initial empty string unless a subclass sets it.
            if (IsShowStoppingFault(fault) && AbortOnFailure)
            {
                componentMetaData_.FireError(0, componentMetaData_.Name,
                        String.Format("{0} returned with error \"{1}\".", serviceName_, this.LastFaultDescription),
                            "", 0, out cancel);
                return false;
            }
            else if (i > Retries && !AbortOnFailure)
            {
                componentMetaData_.FireInformation(0, componentMetaData_.Name,
                        String.Format("{0} returned with error \"{1}\".", serviceName_, lastException),
                            "", 0, ref fireAgain);
            }
            else if (i > Retries)
            {
                componentMetaData_.FireError(0, componentMetaData_.Name,
                    String.Format("{0} returned with error \"{1}\".", serviceName_, lastException),
                        "", 0, out cancel);
                return false;
            }
            else
            {
                // Time is measured across all attempts, including failed ones.
                double time = (DateTime.Now - start).TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name,
                        String.Format("Completed in {0} s", time), "", 0, ref fireAgain);
            }

            TransactionResult = true;
            return true;
        }
        public Boolean GetSubmissionResult()
        {
            return TransactionResult;
        }

        /// <summary>
        /// This class decides which faults are retryable and which are not.
        /// </summary>
        /// <param name="fault_">The actual fault.</param>
        /// <returns>If the fault is retryable</returns>
        private Boolean IsRetryableFault(String fault_)
        {
            // WSE00 is the only fault code that is retried.
            if (fault_ == "WSE00")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This class decides which faults should cancel the package.
        /// </summary>
        /// <param name="fault_">The actual fault.</param>
        /// <returns>If the component/package should cancel.</returns>
        private Boolean IsShowStoppingFault(String fault_)
        {
            // Any non-empty fault counts, but only when AbortOnFailure is set.
            return ((fault_ != "") && AbortOnFailure);
        }

        /// <summary>
        /// Get a record out of the recordset
        /// </summary>
        /// <param name="outputRecord_">The global structure to return the output record.</param>
        /// <returns>Return false when all records are returned.</returns>
        public Boolean GetRecord(ref OutputRecord outputRecord_)
        {
            // When drained, both counters go back to 0 so that the next batch starts at slot 0.
            if (this.CurrentRecord == this.RecordCount)
            {
                this.CurrentRecord = this.RecordCount = 0;
                return false;
            }

            OutputRecords[CurrentRecord].Id = CurrentRecord;
            outputRecord_ = OutputRecords[this.CurrentRecord++];
            return true;
        }

        /// <summary>
        /// Get the last reported fault code
        /// </summary>
        /// <returns></returns>
        public string GetLastFaultCode()
        {
            return LastFaultCode;
        }

        /// <summary>
        /// Get the last PAF error code
        /// </summary>
        /// <returns></returns>
        public string GetPAFErrorCode()
        {
            String code = GetLastFaultCode();

            switch (code)
            {
                // Only these fault codes are PAF-related. Any other code gives an empty string.
                case "SE20":
                case "SE26":
                case "SE27":
                case "SE28":
                case "SE29":
                    return GetLastFaultDescription(code);
                default:
                    return "";
            }

        }

        /// <summary>
        /// Get the last reported fault description
        /// </summary>
        /// <param name="fault_"></param>
        /// <returns></returns>
        public string GetLastFaultDescription(string fault_)
        {
            // Descriptions are looked up as localized resources under "rslt" plus the fault code.
            return LocalizedResources.GetString("rslt" + fault_);
        }

        /// <summary>
        /// Get Version
        /// </summary>
        /// <returns></returns>
        public string GetVersion()
        {
            return Version;
        }
    }

    /// <summary>
    /// Class for COA Server
    /// </summary>
    class CCOAService : COAService
    {
        #region Private Members

        private Int32 CustId;                                   //< Customer id used by the test constructors
        private String PafID;                                   //< PAF id sent to the valnetro
        private String JobID;                                   //< Job ID used for performance monitoring
        private Int32 ExecutionID;                              //< Unique number associated with this component
        private String TransmissionRefStr;                      //< Transmission reference for logging service

        private dorvaVel.SmartMoverSOAP Service = new dorvaVel.SmartMoverSOAP();

        #endregion

        /// <summary>
        /// Constructor used by the address component
        /// </summary>
        public CCOAService(SmartMoverData data_, SmartMoverSettings settings_, String pafId_, String jobId_, Int32 executionID_)
            : base(data_, settings_)
        {
            // Setup the service
            this.Service.Url = settings_.CCOAUrl;

            //Set proxy information
            if (Proxy)
            {
                this.Service.Proxy = new WebProxy(ProxyUrl, true);

                // This part is optional and only used for Authentication enabled proxy servers
                if (ProxyUser != "" || ProxyPassword != "")
                {
                    this.Service.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                }
            }

            this.Service.EnableDecompression = Compression;
            // Timeout settings are in seconds, while the proxy's Timeout is in milliseconds: 30
            // becomes 30000.
            this.Service.Timeout = TimeOut * 1000;  //This function is in milliseconds
            this.PafID = pafId_;

            this.JobID = jobId_;
            this.ExecutionID = executionID_;

            // Create log string
            TransmissionRefStr = String.Format("mdSrc:{{product:{0};version:{1}-SM}}",
                data_.SQLVersion, data_.LogVersion);

        }

        /// <summary>
        /// Constructor used by the option test unit
        /// </summary>
        public CCOAService(int customerId_, String url_,
            Boolean proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_,
            Boolean compression_,
            int timeOut_, int retries_)
        {
            // All of these parameters have been checked and verified
            this.CustId = customerId_;
            // This constructor does not go through base(data, settings), so Data, the buffers and
            // the field lists are left unset.
            this.Service.Url = url_;

            if (proxy_)
            {
                // Set proxy information
                this.Service.Proxy = new WebProxy(proxyUrl_, true);

                // This part is optional and only used for Authentication enabled proxy servers
                if (proxyUser_ != "" || proxyPassword_ != "")
                {
                    this.Service.Proxy.Credentials = new NetworkCredential(proxyUser_, proxyPassword_);
                }
            }

            // Set compression and timeout
            this.Service.EnableDecompression = compression_;
            this.Service.Timeout = timeOut_ * 1000;  //This function is in milliseconds
        }

        /// <summary>
        /// Constructor used by valnetro tester
        /// </summary>
        /// <param name="settings_"></param>
        /// <param name="pafId_"></param>
        public CCOAService(SmartMoverSettings settings_, String pafId_)
        {
            // Setup the service
            this.Service.Url = settings_.CCOAUrl;
            CustId = settings_.GetCustomerId();

            //Set the proxy stuff
            if (settings_.Proxy)
            {
                this.Service.Proxy = new WebProxy(settings_.ProxyUrl, true);

                // This part is optional and only used for Authentication enabled proxy servers
                if (settings_.ProxyUser != "" || settings_.ProxyPassword != "")
                {
                    this.Service.Proxy.Credentials = new NetworkCredential(
                        settings_.ProxyUser, settings_.ProxyPassword);
                }
            }

            this.Service.EnableDecompression = settings_.Compression;
            this.Service.Timeout = settings_.TimeOut * 1000;  //This function is in milliseconds
            this.PafID = pafId_;
        }

        /// <summary>
        /// This function submits the record set
        /// </summary>
        /// <remarks>
        /// This function submits in the record that should be placed in the record
        /// set follow storing the data using PutRecord
        /// </remarks>
        /// <returns>If the record set could be placed correctly</returns>
        public override bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
        {
            base.SubmitRecordSet(componentMetaData_);
            return base.TryTransaction(componentMetaData_, new WebServiceFunction(SubmitCCOA), "CCOA");
        }

        /// <summary>
        /// The function performs the record set contact code
        /// Keeps this function seperate from above, done it best to allow threading
        /// </summary>
        /// <returns>The transmission result of the valnetro</returns>
        private String SubmitCCOA()
        {
            // count starts at the number sent and grows if the response reports more records.
            int count = RecordCount;

            if (RecordCount > 0)
            {
                // Fill out a service request structure
                dorvaVel.Request request = new dorvaVel.Request();

                request.TransmissionReference = TransmissionRefStr;

                request.CustomerID = Convert.ToString(CustomerId);
                request.PAFId = PafID;
                request.ExecutionID = ExecutionID;
                request.JobID = JobID;

                // Actions string is deprecated
                request.Actions = "CCOA";

                request.Options = Data.SmartMover.ProcessingOptions;
                request.Columns = Data.SmartMover.Columns;
                request.OptSmartMoverListName = Data.SmartMover.ListName;

                request.Records = new dorvaVel.RequestRecord[RecordCount];

                Int32 i;
                for (i = 0; i < RecordCount; ++i)
                {
                    request.Records[i] = new dorvaVel.RequestRecord();

                    // Allows us to sort records at the end
                    request.Records[i].RecordID = InputRecords[i].Id.ToString();

                    //Fill out all members to send
                    SetInputRequests(request.Records[i], i);
                }

                // Send the transaction
                dorvaVel.Response response = Service.doSmartMover(request);
                // A non-empty TransmissionResults is a batch-level fault. It is returned straight
                // away so TryTransaction can retry or report it.
                response.TransmissionResults = response.TransmissionResults.Trim();

                //Make sure we get a good transaction
                if (response.TransmissionResults != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    return response.TransmissionResults;
                }

                // Parse or index failures while reading the response are passed on to
                // TryTransaction as a failed attempt.
                try
                {
                    //Get the record count
                    if (count < int.Parse(response.TotalRecords))
                        count = int.Parse(response.TotalRecords);

                    //Initialize the record set
                    OutputRecords = new OutputRecord[RecordCount];
                    // count may be larger than RecordCount, the size of the array allocated above,
                    // in which case the index goes out of range and ends the loop inside the try.
                    for (Int32 j = 0; j < count; ++j)
                    {
                        OutputRecords[j].OutputFields = new List<RecField>();

                        // OutputRecords is replaced by an array of size RecordCount, and each
                        // slot's Id is taken from the response RecordID, which was sent as the
                        // input slot index.
                        OutputRecords[j].Id = int.Parse(response.Records[j].RecordID);
                        GetOutputRecordFields(response.Records[j], j);

                        // Every output record gets the job id as an extra column.
                        this.OutputRecords[j].OutputFields.Add(new RecField("JobID", this.JobID));

                        OutputRecords[j].Results = LormeLix.Decode(response.Records[j].Results);
                    }
                }
                catch
                {
                    throw;
                }


                // Return the transmission result
                LastFaultCode = response.TransmissionResults;
                Version = response.Version;

                return response.TransmissionResults.Trim();
            }

            return "";
        }

        /// <summary>
        /// Test fields
        /// </summary>
        public override Boolean TestWebService(out String result, Int32 recordCount_)
        {
            base.TestWebService(out result, recordCount_);

            result = null;
            Int32 i;
            Double time = 0;            // Total call time
            // This overwrites RecordCount. If a batch is in progress, its count is lost.
            RecordCount = recordCount_;

            try
            {
                String exception = "";

                // Request up to the number of retries
                for (i = 0; i <= Retries; ++i)
                {
                    try
                    {
                        // Stop watch
                        DateTime start = DateTime.Now;

                        // Stops at the first success. i then counts the failed attempts before it
                        // and is reported in the success message.
                        if (TestRecordSet())
                        {
                            // Stop watch
                            time = (DateTime.Now - start).TotalSeconds;
                            exception = "";

                            break; // We are done
                        }
                    }
                    catch (System.Exception ex)
                    {
                        exception = ex.Message;
                    }
                }

                // After Retries, did we get a valid transaction
                String fault = GetLastFaultCode();

                // A fault recorded by an earlier call still counts here, because LastFaultCode is
                // set only when the service returns a response.
                if (fault != "")
                {
                    result = String.Format(
                        LocalizedResources.GetString("advWebServiceError1"), "CCOA", GetLastFaultDescription(fault));
                    return false;
                }
                else if (exception != "")
                {
                    result = String.Format(LocalizedResources.GetString("advWebServiceError2"), exception);
                    return false;
                }

                result = String.Format(LocalizedResources.GetString("advTestResultSuccess"), i, time);
            }
            catch (Exception ex)
            {
                result = String.Format(LocalizedResources.GetString("advWebServiceError2"), ex.Message);
                return false;
            }

            return true;
        }

        private Boolean TestRecordSet()
        {
            if (RecordCount > 0)
            {
                // Fill out a service request structure
                dorvaVel.Request request = new dorvaVel.Request();

                request.CustomerID = Convert.ToString(CustId);
                request.PAFId = this.PafID;
                request.ExecutionID = 1;
                request.JobID = "";

                request.Actions = "CCOA";
                request.OptSmartMoverListName = "TestList";

                List<RecField> recordFields = new List<RecField>();
                recordFields.Add(new RecField("NameFirst", "Stephen"));
                recordFields.Add(new RecField("NameLast", "Harper"));
                recordFields.Add(new RecField("AddressLine1", "80 Wellington St"));
                recordFields.Add(new RecField("City", "Ottawa"));
                recordFields.Add(new RecField("State", "ON"));
                recordFields.Add(new RecField("PostalCode", "K1A-0A2"));

                // This replaces InputRecords, so a test run discards any batch that has not been
                // submitted.
                InputRecords = new InputRecord[RecordCount];
                request.Records = new dorvaVel.RequestRecord[RecordCount];

                Int32 i;
                for (i = 0; i < RecordCount; ++i)
                {
                    InputRecords[i].Id = i;
                    // Every test record shares the same field list.
                    InputRecords[i].InputFields = (List<RecField>)recordFields;

                    request.Records[i] = new dorvaVel.RequestRecord();

                    // Allows us to sort records at the end
                    request.Records[i].RecordID = InputRecords[i].Id.ToString();

                    //Fill out all members to send
                    SetInputRequests(request.Records[i], i);
                }

                // Send the transaction
                dorvaVel.Response response = Service.doSmartMover(request);
                response.TransmissionResults = response.TransmissionResults.Trim();

                //Make sure we get a good transaction
                if (response.TransmissionResults != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    // The fault is thrown so the retry loop in TestWebService treats it as a
                    // failed attempt.
                    throw new Exception(response.TransmissionResults);
                }

                // Return the transmission result
                this.LastFaultCode = response.TransmissionResults;
                this.Version = response.Version;
            }

            return true;
        }
    }
}
