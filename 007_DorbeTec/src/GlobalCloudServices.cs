/*
 * Base for cloud web-service clients that queue input records into fixed-size batches, run a
 * service call with retries, and map request and response objects to and from named fields by
 * reflection. The constructor copies connection and batching settings, sizes the input and output
 * arrays to one batch, and asks the virtual InitializeObjectsFieldList for field names.
 * RecordCount is the shared cursor: FillCloudBucket advances it and TryTransaction reports it.
 * SubmitRecordSet and TestWebService do nothing here. SetInputRequests, TryTransaction and
 * GetOutputRecordFields are the protected helpers for building requests, running a call with SSIS
 * logging, and copying results into output records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DorbeTec
{
    public class GlobalCloudServices
    {
        /// <summary>
        /// Runs one service call and returns its fault code. TryTransaction treats an empty string
        /// as success, SE01 as worth retrying, and any other non-empty text as a fault.
        /// </summary>
        protected delegate string WebServiceFunction();
        /// <summary>
        /// Maps service result codes to a title and a detail joined by a tab. SetLastFaultCodeDesc
        /// reads it, and codes not listed here give an empty description.
        /// </summary>
        private readonly Dictionary<string, string> errorCodes = new Dictionary<string, string>()
        {
            { "SE01", "Cloud Service Internal Error\tThe cloud service experienced an internal error." },
            { "GE01", "Empty Request Structure.\tThe SOAP, JSON, or XML request structure is empty. Not to be confused with the GE01 GeoCode result code." },
            { "GE02", "Empty Request Record Structure.\tThe SOAP, JSON, or XML request record structure is empty. Not to be confused with the GE02 GeoCode result code." },
            { "GE03", "Records Per Request Exceeded.\tThe counted records sent more than the number of records allowed per request." },
            { "GE04", "Empty License Key.\tThe License Key is empty." },
            { "GE05", "Invalid License Key.\tThe License Key is invalid." },
            { "GE06", "Disabled License Key.\tThe License Key is disabled." },
            { "GE07", "Invalid Request.\tThe SOAP, JSON, or XML request is invalid." },
            { "GE08", "Product/Level Not Enabled.\tThe License Key is invalid for this product or level." },
            { "GE26", "CallerID Not Enabled.\tThe license key or ID does not have CallerID enabled." }
        };
        protected GlobalPersonatorData Data;
        /// <summary>
        /// These settings are copied once in the constructor, so later changes to the settings
        /// object are not seen here.
        /// </summary>
        protected int CustomerId;
        protected string Url;
        protected bool Proxy;
        protected string ProxyUrl;
        protected string ProxyUser;
        protected string ProxyPassword;
        protected bool Compression;
        protected int RecordsPerTransmission;
        protected int TimeOut;
        /// <summary>
        /// Counts extra attempts after the first, so TryTransaction calls the service at most
        /// Retries + 1 times; with 0 it calls once.
        /// </summary>
        protected int Retries;
        /// <summary>
        /// When set, a fault code or exhausted retries makes TryTransaction fire an error and
        /// return false; when clear, exhausted retries are only logged as information.
        /// </summary>
        protected bool AbortOnFailure;
        protected string LastFaultCode = "";
        protected string LastFaultDescription = "";
        protected string Version = "";
        /// <summary>
        /// Supplies the message formats prcStatus1, prcStatus2 and prcError2, and the ws-prefixed
        /// fault texts, by resource key.
        /// </summary>
        protected QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.GlobalPersonatorLoc));
        /// <summary>
        /// Filled by InitializeObjectsFieldList; GetOutputRecordFields copies only response
        /// properties whose names appear here.
        /// </summary>
        protected List<string> OutputFieldList;
        protected List<string> InputFieldList;

        /// <summary>
        /// Both arrays hold one batch, and their slots are reused from index 0 for each new batch.
        /// </summary>
        public InputRecord[] InputRecords;
        public OutputRecord[] OutputRecords;

        /// <summary>
        /// Number of records queued in the current batch, from 0 up to RecordsPerTransmission.
        /// </summary>
        public int RecordCount;

        /// <summary>
        /// Leaves the arrays and field lists null, so the batching and mapping helpers need the
        /// settings constructor, or a subclass, to set them first.
        /// </summary>
        public GlobalCloudServices()
        {
        }

        public GlobalCloudServices(GlobalPersonatorData data_, GlobalPersonatorSettings settings_)
        {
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
            // These set process-wide ServicePointManager defaults, so they affect every HTTP
            // connection in the process and not only this client's.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The arrays are sized once, to the batch size from the settings.
            InputRecords = new InputRecord[RecordsPerTransmission];
            OutputRecords = new OutputRecord[RecordsPerTransmission];
            // This virtual call runs a subclass override before the derived constructor body runs,
            // so the override must not rely on fields set there. The fields are passed by ref so
            // the method can replace them.
            InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
        }


        /// <summary>
        /// The base version gives empty lists, so no output field is copied until an override names
        /// some.
        /// </summary>
        public virtual void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
        {
            InputFieldList = new List<string>();
            OutputFieldList = new List<string>();
        }

        /// <summary>
        /// The base version reports success with an empty result and calls no service. The
        /// assignment to recordCount_ changes only the local copy.
        /// </summary>
        public virtual bool TestWebService(out string result, int recordCount_)
        {
            result = "";
            recordCount_ = 1;
            return true;
        }

        /// <summary>
        /// Queues one record and returns true when the batch has just become full. With
        /// RecordsPerTransmission 3, calls one and two return false, and call three returns true
        /// with RecordCount 3. Call four restarts at slot 0 and returns false. The caller must
        /// submit a full batch before the next call, since that call starts overwriting it.
        /// </summary>
        public bool FillCloudBucket(InputRecord record)
        {
            if (RecordCount == RecordsPerTransmission) //Resets the record count back to 0
            {
                RecordCount = 0;
            }
            InputRecords[RecordCount].Id = record.Id;
            InputRecords[RecordCount].InputFields = new List<RecField>();
            // The slot holds the caller's list reference, not a copy, so later changes to
            // record.InputFields show in the queued record.
            InputRecords[RecordCount].InputFields = record.InputFields;

            RecordCount++;

            return RecordCount == RecordsPerTransmission;
        }

        /// <summary>
        /// The base version sends nothing and reports success.
        /// </summary>
        public virtual bool SubmitRecordSet(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_)
        {
            return true;
        }

        /// <summary>
        /// Runs serviceFunction_ with retries and reports the outcome through the component's
        /// information and error events, returning false only when processing should stop. The
        /// elapsed time in the success message is measured from before the first attempt, so it
        /// includes failed attempts.
        /// </summary>
        protected bool TryTransaction(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, WebServiceFunction serviceFunction_, string serviceName_)
        {
            bool fireAgain = true;
            bool bCancel;
            int cloudTry;
            string soapResult = "";
            string soapError = "";
            DateTime soapStart = DateTime.Now;

            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1"), RecordCount, serviceName_), "", 0, ref fireAgain);
            cloudTry = 0;
            // With Retries 2, attempts run at cloudTry 0, 1 and 2. If all three throw or return
            // SE01, cloudTry ends at 3, which the checks below read as retries exhausted.
            while (cloudTry <= Retries)
            {
                try
                {
                    soapResult = serviceFunction_();
                    // SE01 counts as an attempt and retries at once, with no delay. Any other
                    // result, including another fault code, ends the loop.
                    if (IsRetryableFault(soapResult)) { cloudTry += 1; continue; }
                    break;
                }
                catch (Exception ex)
                {
                    // Only the last exception's message is kept for the report, and soapResult
                    // keeps any value from an earlier attempt.
                    soapError = ex.Message;
                    cloudTry += 1;
                    continue;
                }
            }

            // Any non-empty result counts as a fault here. So with AbortOnFailure set, a code such
            // as GE05, or an SE01 left after retries, stops the run with its errorCodes
            // description; an unlisted code gets an empty description.
            if (IsShowStoppingFault(soapResult) && AbortOnFailure) 
            {
                SetLastFaultCodeDesc(soapResult);
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, LastFaultDescription), "", 0, out bCancel);
                return false; 
            }

            // With AbortOnFailure clear, running out of retries is only logged and the method
            // returns true so processing goes on. soapError is empty when the attempts returned
            // SE01 rather than throwing.
            if (cloudTry > Retries && !AbortOnFailure)
            {
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, soapError), "", 0, ref fireAgain);
            }
            else if(cloudTry > Retries)
            {
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, soapError), "", 0, out bCancel);
                return false;
            }
            else
            {
                // This branch is also taken when a non-empty fault code ended the loop early with
                // AbortOnFailure clear, so that case is logged as a completion with its time.
                double soapTimeTot = (DateTime.Now - soapStart).TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2"), serviceName_, soapTimeTot), "", 0, ref fireAgain);
            }
            return true;
        }

        /// <summary>
        /// Null, empty and unlisted codes all leave an empty description; an unlisted key throws
        /// KeyNotFoundException, which is caught.
        /// </summary>
        protected void SetLastFaultCodeDesc(string errorCode)
        {
            if (string.IsNullOrEmpty(errorCode))
            {
                LastFaultDescription = string.Empty;
                return;
            }
            try
            {
                LastFaultDescription = errorCodes[errorCode];
            }
            catch
            {
                LastFaultDescription = "";
            }
        }

        /// <summary>
        /// Only SE01, the internal service error, is retried; every other code is final.
        /// </summary>
        protected bool IsRetryableFault(string fault_)
        {
            if (fault_ == "SE01") return true;

            return false;
        }
        /// <summary>
        /// True only for a non-empty result while AbortOnFailure is set. TryTransaction also checks
        /// AbortOnFailure, so both conditions must hold.
        /// </summary>
        protected bool IsShowStoppingFault(string fault_)
        {
            if (fault_ == "") return false;
            if (!AbortOnFailure) return false;

            return true;
        }

        /// <summary>
        /// Appends the response object's public properties named in OutputFieldList to
        /// OutputRecords[count].OutputFields, which must already exist. The name gets a prefix from
        /// the response type's name: property Country on type Phone becomes POutCountry, on type
        /// Name NOutCountry, and on any other type OutCountry. A null value is written as a single
        /// space so the field is still present. Calling twice for one record adds duplicates.
        /// </summary>
        protected bool GetOutputRecordFields(object atype, int count)
        {
            if (atype == null) { return false; }

            Type t = atype.GetType();
            PropertyInfo[] fields = t.GetProperties();
            foreach (PropertyInfo fi in fields)
            {
                object value = fi.GetValue(atype, null);
                string fieldName = null;
                // Matching uses the bare property name, so a listed name selects that property on
                // every response type that has it.
                if (OutputFieldList.Contains(fi.Name))
                {
                    switch (t.Name)
                    {
                        case "Name":
                            fieldName = "NOut" + fi.Name;
                            break;
                        case "Phone":
                            fieldName = "POut" + fi.Name;
                            break;
                        case "Email":
                            fieldName = "EOut" + fi.Name;
                            break;
                        default:
                            fieldName = "Out" + fi.Name;
                            break;
                    }

                    if (value != null)
                    {
                        OutputRecords[count].OutputFields.Add(new RecField(fieldName, QuadeVik.LormeLix.Decode(value.ToString())));
                    }
                    else
                    {
                        OutputRecords[count].OutputFields.Add(new RecField(fieldName, " "));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Does the same mapping as the overload above, but appends to the record passed by
        /// reference instead of an OutputRecords slot.
        /// </summary>
        protected bool GetOutputRecordFields(ref OutputRecord outRec, object atype)
        {
            if (atype == null) { return false; }

            Type t = atype.GetType();
            PropertyInfo[] fields = t.GetProperties();
            foreach (PropertyInfo fi in fields)
            {
                object value = fi.GetValue(atype, null);
                string fieldName = null;
                if (OutputFieldList.Contains(fi.Name))
                {
                    switch (t.Name)
                    {
                        case "Name":
                            fieldName = "NOut" + fi.Name;
                            break;
                        case "Phone":
                            fieldName = "POut" + fi.Name;
                            break;
                        case "Email":
                            fieldName = "EOut" + fi.Name;
                            break;
                        default:
                            fieldName = "Out" + fi.Name;
                            break;
                    }

                    if (value != null)
                    {
                        outRec.OutputFields.Add(new RecField(fieldName, QuadeVik.LormeLix.Decode(value.ToString())));
                    }
                    else
                    {
                        outRec.OutputFields.Add(new RecField(fieldName, " "));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Fills each writable property of a request object from the input field with the same
        /// name. Country also takes the input field PInCountry when no address Country comes
        /// first. A record with no input fields leaves the request object untouched.
        /// </summary>
        protected bool SetInputRequests(object atype, int count)
        {
            if (atype == null) { return false; }

            Type t = atype.GetType();
            PropertyInfo[] fields = t.GetProperties();
            if (InputRecords[count].InputFields.Count > 0)
            {
                // Each property takes the first matching input field in list order, and keeps its
                // current value when none matches.
                foreach (PropertyInfo fi in fields)
                {
                    string fieldName = fi.Name;

                    foreach (RecField field in InputRecords[count].InputFields)
                    {
                        // Country is filled from the address country, or from the phone country
                        // PInCountry when the record has no address country.
                        if (field.Field.Equals(fieldName) || (fieldName.Equals("Country") && field.Field.Equals("PIn" + fieldName)))
                        {
                            // Values pass through QuadeVik.LormeLix.Encode before being set.
                            // Reflection throws if a matched property has no setter or cannot take
                            // the encoded value.
                            fi.SetValue(atype, QuadeVik.LormeLix.Encode(field.Value), null);
                            break;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Does the same filling as the overload above, but reads the record passed by reference
        /// instead of InputRecords[count].
        /// </summary>
        protected bool SetInputRequests(object atype, ref InputRecord inputRec)
        {
            if (atype == null) { return false; }

            Type t = atype.GetType();
            PropertyInfo[] fields = t.GetProperties();
            if (inputRec.InputFields.Count > 0)
            {
                foreach (PropertyInfo fi in fields)
                {
                    string fieldName = fi.Name;

                    foreach (RecField field in inputRec.InputFields)
                    {
                        // Country is filled from the address country, or from the phone country
                        // PInCountry when the record has no address country.
                        if (field.Field.Equals(fieldName) || (fieldName.Equals("Country") && field.Field.Equals("PIn" + fieldName)))
                        {
                            fi.SetValue(atype, QuadeVik.LormeLix.Encode(field.Value), null);
                            break;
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
        /// Ignores the stored fault and looks up localized text keyed by ws plus the given code,
        /// such as wsGE05 for GE05. This is separate from the errorCodes table used by
        /// SetLastFaultCodeDesc.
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
