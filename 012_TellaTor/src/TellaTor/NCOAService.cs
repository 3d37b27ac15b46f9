using System;
using System.Collections.Generic;
using System.Net;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace TellaTor
{
    /// <summary>
    /// Class for the US change of address service (through the garsaRa proxy); it has the
    /// constructors of CCOAService and also fetches the job's summary reports.
    /// </summary>
    class NCOAService : COAService
    {
        #region Private Members

        private Int32 CustId;                                   //< Customer id used by the test constructors
        private String PafID;                                   //< PAF id sent to the valnetro
        private String JobID;                                   //< Job ID used for performance monitoring
        private Int32 ExecutionID;                              //< Unique number associated with this component
        private String TransmissionRefStr;                      //< Transmission reference for logging service

        /// <summary>
        /// Each instance owns its own client. Every constructor sets its Url, proxy, decompression
        /// and timeout before any call.
        /// </summary>
        private garsaRa.SmartMoverSOAP Service = new garsaRa.SmartMoverSOAP();

        #endregion

        /// <summary>
        /// Constructor used by the address component
        /// </summary>
        public NCOAService(SmartMoverData data_, SmartMoverSettings settings_, String pafId_, String jobId_, Int32 executionID_)
            : base(data_, settings_)
        {
            this.Service.Url = settings_.NCOAUrl;
            // Takes the proxy values from the inherited members rather than from settings_
            // directly.
            SetProxy(Proxy, ProxyUrl, ProxyUser, ProxyPassword);
            this.Service.EnableDecompression = Compression;
            // For example, a setting of 30 seconds becomes 30000.
            this.Service.Timeout = TimeOut * 1000;  //This function is in milliseconds
            this.PafID = pafId_;

            this.JobID = jobId_;
            this.ExecutionID = executionID_;

            // Doubled braces give literal braces, for example "mdSrc:{product:P;version:V-SM}".
            TransmissionRefStr = String.Format("mdSrc:{{product:{0};version:{1}-SM}}",
                data_.SQLVersion, data_.LogVersion);
        }

        /// <summary>
        /// Constructor used by the option test unit
        /// </summary>
        public NCOAService(int customerId_, String url_,
            Boolean proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_,
            Boolean compression_,
            int timeOut_, int retries_)
        {
            // Only the customer id and the client are set here. PafID, JobID and the transmission
            // reference stay null.
            this.CustId = customerId_;
            this.Service.Url = url_;
            SetProxy(proxy_, proxyUrl_, proxyUser_, proxyPassword_);
            this.Service.EnableDecompression = compression_;
            this.Service.Timeout = timeOut_ * 1000;  //This function is in milliseconds
        }

        /// <summary>
        /// Constructor used by valnetro tester
        /// </summary>
        public NCOAService(SmartMoverSettings settings_, String pafId_)
        {
            this.Service.Url = settings_.NCOAUrl;
            CustId = settings_.GetCustomerId();
            SetProxy(settings_.Proxy, settings_.ProxyUrl, settings_.ProxyUser, settings_.ProxyPassword);
            this.Service.EnableDecompression = settings_.Compression;
            this.Service.Timeout = settings_.TimeOut * 1000;  //This function is in milliseconds
            this.PafID = pafId_;
        }

        private void SetProxy(Boolean proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_)
        {
            if (proxy_)
            {
                // The second argument (BypassOnLocal) makes local addresses skip the proxy.
                this.Service.Proxy = new WebProxy(proxyUrl_, true);

                // This part is optional and only used for Authentication enabled proxy servers
                if (proxyUser_ != "" || proxyPassword_ != "")
                {
                    // Either value being non-empty is enough. A null value also counts as
                    // non-empty, since null != "".
                    this.Service.Proxy.Credentials = new NetworkCredential(proxyUser_, proxyPassword_);
                }
            }
        }

        public override bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
        {
            // The base result is discarded. The return value comes from TryTransaction running
            // SubmitNCOA under the tag "NCOA".
            base.SubmitRecordSet(componentMetaData_);
            return base.TryTransaction(componentMetaData_, new WebServiceFunction(SubmitNCOA), "NCOA");
        }

        /// <summary>
        /// Sends the stored records and reads the answer back into OutputRecords, as SubmitCCOA does.
        /// </summary>
        private String SubmitNCOA()
        {
            // Starts at the number of records sent and is raised to the service's TotalRecords
            // when that is larger.
            int count = RecordCount;

            if (RecordCount > 0)
            {
                garsaRa.Request request = new garsaRa.Request();

                request.TransmissionReference = TransmissionRefStr;
                // Uses the inherited CustomerId; CustId is only filled by the test constructors.
                request.CustomerID = Convert.ToString(CustomerId);
                request.PAFId = PafID;
                request.ExecutionID = ExecutionID;
                request.JobID = JobID;
                request.Actions = "NCOA";
                request.Options = Data.SmartMover.ProcessingOptions;
                request.Columns = Data.SmartMover.Columns;
                request.OptSmartMoverListName = Data.SmartMover.ListName;

                request.Records = new garsaRa.RequestRecord[RecordCount];
                for (Int32 i = 0; i < RecordCount; ++i)
                {
                    request.Records[i] = new garsaRa.RequestRecord();
                    request.Records[i].RecordID = InputRecords[i].Id.ToString();
                    SetInputRequests(request.Records[i], i);
                }

                garsaRa.Response response = Service.doSmartMover(request);
                // Trimmed so that a whitespace-only result counts as no fault in the check below.
                response.TransmissionResults = response.TransmissionResults.Trim();

                // A non-empty result is a transmission fault. No records are read, and the fault
                // text becomes the return value.
                if (response.TransmissionResults != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    return response.TransmissionResults;
                }

                try
                {
                    if (count < int.Parse(response.TotalRecords))
                        count = int.Parse(response.TotalRecords);

                    OutputRecords = new OutputRecord[RecordCount];
                    for (Int32 j = 0; j < count; ++j)
                    {
                        OutputRecords[j].OutputFields = new List<RecField>();
                        // The id sent at the request step comes back as text and is parsed back,
                        // which ties each output to its input record.
                        OutputRecords[j].Id = int.Parse(response.Records[j].RecordID);
                        GetOutputRecordFields(response.Records[j], j);
                        // Every output record carries the job id as an extra field named "JobID".
                        this.OutputRecords[j].OutputFields.Add(new RecField("JobID", this.JobID));
                        OutputRecords[j].Results = LormeLix.Decode(response.Records[j].Results);
                    }
                }
                catch
                {
                    // A bare throw rethrows with the original stack, so parse and index errors
                    // reach TryTransaction's caller.
                    throw;
                }

                LastFaultCode = response.TransmissionResults;
                Version = response.Version;

                return response.TransmissionResults.Trim();
            }

            return "";
        }

        public override Boolean TestWebService(out String result, Int32 recordCount_)
        {
            // The base call's out value is overwritten just below.
            base.TestWebService(out result, recordCount_);

            result = null;
            Int32 i;
            Double time = 0;
            RecordCount = recordCount_;

            try
            {
                String exception = "";
                // Makes Retries + 1 attempts. After a break, i is the zero-based index of the
                // successful attempt; if every attempt fails, i ends at Retries + 1.
                for (i = 0; i <= Retries; ++i)
                {
                    try
                    {
                        DateTime start = DateTime.Now;
                        if (TestRecordSet())
                        {
                            // Times only the successful attempt, in seconds.
                            time = (DateTime.Now - start).TotalSeconds;
                            // Cleared so that an exception from an earlier failed attempt is not
                            // reported after a success.
                            exception = "";
                            break;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        exception = ex.Message;
                    }
                }

                // A service fault outranks an exception message, so when both exist the fault
                // description is what the user sees.
                String fault = GetLastFaultCode();
                if (fault != "")
                {
                    result = String.Format(
                        LocalizedResources.GetString("advWebServiceError1"), "NCOA", GetLastFaultDescription(fault));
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
            // With zero records nothing is sent and the test counts as passed.
            if (RecordCount > 0)
            {
                garsaRa.Request request = new garsaRa.Request();

                request.CustomerID = Convert.ToString(CustId);
                request.PAFId = this.PafID;
                request.ExecutionID = 1;
                request.JobID = "";
                request.Actions = "NCOA";
                request.OptSmartMoverListName = "TestList";

                List<RecField> recordFields = new List<RecField>();
                recordFields.Add(new RecField("NameFirst", "Test"));
                recordFields.Add(new RecField("NameLast", "Record"));
                recordFields.Add(new RecField("AddressLine1", "500 Imperial Hwy"));
                recordFields.Add(new RecField("City", "Brea"));
                recordFields.Add(new RecField("State", "CA"));
                recordFields.Add(new RecField("PostalCode", "92821"));

                InputRecords = new InputRecord[RecordCount];
                request.Records = new garsaRa.RequestRecord[RecordCount];
                for (Int32 i = 0; i < RecordCount; ++i)
                {
                    InputRecords[i].Id = i;
                    // All test records share one field list instance.
                    InputRecords[i].InputFields = recordFields;
                    request.Records[i] = new garsaRa.RequestRecord();
                    request.Records[i].RecordID = InputRecords[i].Id.ToString();
                    SetInputRequests(request.Records[i], i);
                }

                garsaRa.Response response = Service.doSmartMover(request);
                response.TransmissionResults = response.TransmissionResults.Trim();

                if (response.TransmissionResults != "")
                {
                    LastFaultCode = response.TransmissionResults;
                    // Throwing lets the caller's retry loop record the message and try again.
                    throw new Exception(response.TransmissionResults);
                }

                this.LastFaultCode = response.TransmissionResults;
                this.Version = response.Version;
            }

            return true;
        }

        /// <summary>
        /// Saves the job's NCOA summary and 3553 CASS form (HTML pages whose links the service
        /// gives) to the named files; an empty file name skips that report. At the end of a run
        /// (endOfRun_) the call is retried up to Retries times, as the job's last batches may still
        /// be closing on the service; a reprint asks once. A fault or a failed download throws.
        /// </summary>
        public void CreateReports(string coaFile_, string cassFile_, bool endOfRun_)
        {
            garsaRa.RequestSummaryReport request = new garsaRa.RequestSummaryReport();
            request.CustomerID = Convert.ToString(CustomerId);
            request.PAFId = PafID;
            request.JobID = JobID;
            request.TransmissionReference = TransmissionRefStr;

            garsaRa.getSummaryReportLinksResult links = null;
            string lastException = "";
            // The end of a run gets Retries + 1 attempts; a reprint gets exactly one. The loop
            // stops at the first fault-free answer. If later attempts throw, links keeps the last
            // answer that did arrive.
            for (int i = 0; i <= (endOfRun_ ? Retries : 0); ++i)
            {
                try
                {
                    links = Service.GetSummaryReportLinks(request);
                    if (links.TransmissionResults.Trim() == "")
                        break;
                }
                catch (Exception ex)
                {
                    lastException = ex.Message;
                }
            }

            // links is null only when every attempt threw, and then the last exception message is
            // raised.
            if (links == null)
                throw new Exception(lastException);

            LastFaultCode = links.TransmissionResults.Trim();
            if (LastFaultCode != "")
                throw new Exception(String.Format("{0} {1}", LastFaultCode, GetLastFaultDescription(LastFaultCode)));
            Version = links.Version;

            using (WebClient client = new WebClient())
            {
                // The downloads go through the same proxy, with its credentials, as the service
                // calls.
                client.Proxy = Service.Proxy;
                if (!String.IsNullOrEmpty(coaFile_))
                    client.DownloadFile(links.NCOAReportLink, coaFile_);
                if (!String.IsNullOrEmpty(cassFile_))
                    client.DownloadFile(links.CASSReportLink, cassFile_);
            }
        }
    }
}
