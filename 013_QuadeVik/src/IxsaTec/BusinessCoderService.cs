/*
 * Connects an SSIS data-flow component and a settings-form test to a remote business lookup
 * service. Input rows become either a GET query string (BuildURI, one record, with a '#'
 * record-number suffix) or a JSON POST body (BuildRequestRecord plus the list overload of
 * SubmitRequest). TryTransaction drives either path through a retry loop, reports through the
 * component metadata events, and leaves the parsed reply in jsonResponse. GetOutputRecords and
 * GetOutputRecord then flatten that reply into MD_-named fields plus optional contact rows.
 * CheckService validates the customer with a fixed test record and caches the verdict, while
 * LastFaultCode, Version, TransactionResult and AbortOnFailure are instance state that these calls
 * read and overwrite.
 */
using System;
using System.Collections.Generic;

using System.Net;
using System.IO;
using System.Web.Script.Serialization;
using System.Text;
using System.Web;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace IxsaTec
{
    
    /// <summary>
    /// The two constructors fill different fields: the SSIS one relies on Settings for URL,
    /// license, proxy and timeout at request time, while the test one copies those values into
    /// private fields that only the test paths read.
    /// </summary>
    public class BusinessCoderService
    {
        /// <summary>
        /// Pairs a fault code, as returned in TransmissionResults, with its text for
        /// GetLastFaultDescription.
        /// </summary>
        struct ErrorCode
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
        /// Lookup table of known fault codes. IsRetryableFault treats only SE01 as retryable, so
        /// every other code ends a retry loop at once.
        /// </summary>
        private static readonly ErrorCode[] ErrorCodes =
        {
            // Program Abort
            new ErrorCode("SE01", "Web Service internal error."),
            new ErrorCode("GE01", "General Error - Empty XML request structure."),
            new ErrorCode("GE02", "General Error - Empty XML request record structure."),
            new ErrorCode("GE03", "General Error - Records sent exceed allowed per request."),
            new ErrorCode("GE04", "General Error - Customer Id is empty."),
            new ErrorCode("GE05", "General Error - Customer Id is invalid."),
            new ErrorCode("GE06", "General Error - Customer Id is disabled."),
            new ErrorCode("GE07", "General Error - XML request is invalid."),
        };
        /// <summary>
        /// Static, so the customer id read by CheckService is shared by every instance in the
        /// process.
        /// </summary>
        private static int CustomerId = 0;
        #region Settings
        /// <summary>
        /// Settings is assigned only by the SSIS constructor. In test mode, BuildURI, GetLicenseKey
        /// and GetRequestURL fall back to it when the matching private copy is empty.
        /// </summary>
        private BusinessCoderSettings Settings;
        private BusinessCoderData Data;

        /// <summary>
        /// license, TimeOut and Retries are assigned only by the test constructor. Under the SSIS
        /// constructor Retries stays 0, so each TryTransaction makes exactly one attempt.
        /// </summary>
        private string license;
        private int TimeOut;
        private int Retries;
        /// <summary>
        /// TryTransaction can force this to true when a response comes back null. It then stays
        /// true for later calls on the same instance.
        /// </summary>
        private bool AbortOnFailure;
        /// <summary>
        /// Outcome of the last TryTransaction or test SubmitRequest, exposed by
        /// GetSubmissionResult.
        /// </summary>
        private bool TransactionResult;
        private bool UseProxy;
        private bool Compression;

        /// <summary>
        /// Readonly and set only by the SSIS constructor. Under the test constructor it stays null,
        /// so BuildURI leaves out the t parameter.
        /// </summary>
        private readonly string TransmissionRefStr;

        /// <summary>
        /// When true, the test path sends no license and treats a GE04 reply as success.
        /// </summary>
        private bool UseCredits;

        #endregion
        private QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalizedResources;

        /// <summary>
        /// lastCustomerId and lastChecked, together with lastCheck and lastResult further down,
        /// form the cache that CheckService consults before calling the service again.
        /// </summary>
        private int lastCustomerId = 0;
        private DateTime lastChecked = DateTime.MinValue;
        /// <summary>
        /// CheckCustomerId loops i from 0 to this value inclusive, so it makes up to 4 attempts.
        /// </summary>
        private const int CUSTOMER_CHECK_RETRIES = 3;
        private const int CUSTOMER_CHECK_TIMEOUT = 30;

        #region Test Data Variables and Test Functions
        /// <summary>
        /// Used in SSIS for using the service
        /// </summary>
        /// <param name="data_"></param>
        public BusinessCoderService(BusinessCoderData data_, BusinessCoderSettings settings_)
        {
            // Supplies the localized message templates (prcStatus1, prcStatus2, prcError2,
            // bcError3) formatted into the Fire calls.
            LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.BusinessCoderLoc));
            Data = data_;
            // Doubled braces become literal braces, and each \\\" yields a backslash followed by a
            // quote. With SQLVersion "2019" and LogVersion "1.2" the value is
            // {\"product\":\"2019\",\"version\":\"1.2-BC\"}. BuildURI URL-encodes it into t, and
            // the JSON path sends it as is.
            TransmissionRefStr = string.Format("{{\\\"product\\\":\\\"{0}\\\",\\\"version\\\":\\\"{1}-BC\\\"}}", data_.SQLVersion, data_.LogVersion);
            Settings = settings_;
            // Only these two settings are copied. URL, license, proxy and timeout are read from
            // Settings on each request.
            AbortOnFailure = Settings.WSAbortOnFailure;
            UseCredits = Settings.OptsUseCredits;
            // ServicePointManager settings are process-wide, so these affect every later HTTP
            // request in the process. Assigning Tls12 alone replaces any other enabled protocols.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }


        /// <summary>
        /// USED IN SETTINGS FORM FOR TEST 
        /// </summary>
        /// <param name="license"></param>
        public BusinessCoderService(BusinessCoderData data_,
                                              string license_,
                                              string BusinessCoderURL_,
                                              bool proxy_,
                                              string proxyURL_,
                                              string proxyUser_,
                                              string proxyPassword_,
                                              bool compression_, 
                                              int recsPerTransmission_, 
                                              int timeOut_, 
                                              int retries_,
                                              bool useCredits_)
        {
            LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.BusinessCoderLoc));
            // Settings stays null under this constructor, so the test request paths read these
            // private copies instead.
            license = license_;
            TimeOut = timeOut_;
            Retries = retries_;
            // Forced true, so in TryTransaction any non-empty fault code returns false instead of
            // being logged as information.
            AbortOnFailure = true;
            BusinessCoderURL = BusinessCoderURL_;
            UseProxy = proxy_;
            ProxyUrl = proxyURL_;
            ProxyUser = proxyUser_;
            ProxyPassword = proxyPassword_;
            Compression = compression_;
            Data = data_;
            UseCredits = useCredits_;
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }
        /// <summary>
        /// Returns the flag set by the last TryTransaction or test SubmitRequest; it is false
        /// before any call.
        /// </summary>
        public bool GetSubmissionResult()
        {
            return TransactionResult;
        }
        /// <summary>
        /// Any non-empty result counts as a fault, including the "Error" value TryTransaction
        /// substitutes for a null response.
        /// </summary>
        private bool IsShowStoppingFault(string retVal)
        {
            return (retVal != string.Empty);
        }

        /// <summary>
        /// Only the internal-error code triggers another attempt; every other outcome ends the
        /// loop.
        /// </summary>
        private bool IsRetryableFault(string retVal)
        {
            return (retVal == "SE01");
        }
        /// <summary>
        /// Linear search of ErrorCodes. Returns an empty string for codes not in the table, such as
        /// "Error".
        /// </summary>
        public string GetLastFaultDescription(string fault_)
        {
            for (var i = 0; i < ErrorCodes.Length; ++i)
            {
                if (ErrorCodes[i].Code == fault_)
                {
                    return ErrorCodes[i].Description;
                }
            }
            return "";
        }

        /// <summary>
        /// Single-record GET path. Builds the URI once, then tries up to Retries + 1 times: SE01 or
        /// an exception moves on to the next attempt, and anything else breaks out. With Retries =
        /// 2 and SE01 every time, attempts 0, 1 and 2 run and attempt ends at 3, which the later
        /// attempt &gt; Retries checks detect. Returns true and sets TransactionResult on success,
        /// or when attempts ran out and AbortOnFailure is false.
        /// </summary>
        public bool TryTransaction(IDTSComponentMetaData100 componentMetaData_, InputRecord input)
        {
            var fireAgain = true;
            var cancel = true;
            string SubmissionResult = "";
            string Exception = "";
            int attempt;
            // Reset before the loop, so a failed call never leaves the previous response or result
            // visible.
            TransactionResult = false;
            jsonResponse = null;

            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1"), 1, "BusinessCoder"), "", 0, ref fireAgain);
            var TransactionStart = DateTime.Now;
            // BuildURI with isTest false appends '#RecordNumber'. SubmitRequest(string) strips
            // that suffix before sending and copies it into the response's RecordNumber.
            string uri = BuildURI(input, false);
            for (attempt = 0; attempt <= Retries; ++attempt)
            {
                try
                {
                    jsonResponse = SubmitRequest(uri);
                    if (jsonResponse == null)
                    {
                        // A null response means SubmitRequest caught an exception. "Error" is not
                        // retryable, so the loop breaks, and the show-stopping check below then
                        // returns false because AbortOnFailure is set true here.
                        SubmissionResult = "Error";
                        AbortOnFailure = true;
                        componentMetaData_.FireError(0, componentMetaData_.Name, LocalizedResources.GetString("bcError3"), "", 0, out cancel);
                    }
                    else
                    {
                        SubmissionResult = jsonResponse.TransmissionResults;
                        // LastFaultCode feeds the error message below; an empty value means the
                        // service reported no fault.
                        LastFaultCode = jsonResponse.TransmissionResults;
                    }
                    if (IsRetryableFault(SubmissionResult)) continue;
                }
                catch (Exception e)
                {
                    // Only the message is kept; it is the text reported when attempts run out.
                    Exception = e.Message;
                    continue;
                }
                break;
            }

            // Checked first: any fault with AbortOnFailure set ends with an error and false, even
            // if attempts also ran out.
            if (IsShowStoppingFault(SubmissionResult) && AbortOnFailure)
            {
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), "BusinessCoder", LastFaultCode), "", 0, out cancel);
                return false;
            }
            // A non-empty code reaches this point only when AbortOnFailure is false. Running out
            // of attempts is then only logged as information, and the method still returns true.
            if ((attempt > Retries) && !AbortOnFailure)
            {
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), "BusunessCoder", Exception), "", 0, ref fireAgain);
            }
            else
            {
                // With AbortOnFailure true, running out of attempts here means every attempt
                // threw, because a remaining fault code would already have returned above.
                if (attempt > Retries)
                {
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), "BusinessCoder", Exception), "", 0, out cancel);
                    return false;
                }
                // TransactionStart was taken before the URI was built, so the elapsed time covers
                // URI building and all attempts.
                double transactionSeconds = (DateTime.Now - TransactionStart).TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2"), transactionSeconds), "", 0, ref fireAgain);
            }
            TransactionResult = true;
            return true;
        }

        /// <summary>
        /// Batch JSON path with the same retry and reporting rules as the single-record overload.
        /// The whole list is posted as one request on each attempt, and prcStatus1 reports the list
        /// count.
        /// </summary>
        public bool TryTransaction(IDTSComponentMetaData100 componentMetaData_, List<BusinessCoderJsonRequestRecord> jsonInputRecords)
        {
            var fireAgain = true;
            var cancel = true;
            string SubmissionResult = "";
            string Exception = "";
            int attempt;
            TransactionResult = false;
            jsonResponse = null;

            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1"), jsonInputRecords.Count, "BusinessCoder"), "", 0, ref fireAgain);
            var TransactionStart = DateTime.Now;
            string uri = GetRequestURL(false);
            for (attempt = 0; attempt <= Retries; ++attempt)
            {
                try
                {
                    // The list overload returns null for an empty list as well as on failure. An
                    // empty batch therefore takes the "Error" branch and the method returns false.
                    jsonResponse = SubmitRequest(jsonInputRecords);
                    if (jsonResponse == null)
                    {
                        SubmissionResult = "Error";
                        AbortOnFailure = true;
                        componentMetaData_.FireError(0, componentMetaData_.Name, LocalizedResources.GetString("bcError3"), "", 0, out cancel);
                    }
                    else
                    {
                        SubmissionResult = jsonResponse.TransmissionResults;
                        LastFaultCode = jsonResponse.TransmissionResults;
                    }

                    if (IsRetryableFault(SubmissionResult)) continue;
                }
                catch (Exception e)
                {
                    Exception = e.Message;
                    continue;
                }
                break;
            }

            if (IsShowStoppingFault(SubmissionResult) && AbortOnFailure)
            {
                componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), "BusinessCoder", LastFaultCode), "", 0, out cancel);
                return false;
            }
            if ((attempt > Retries) && !AbortOnFailure)
            {
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), "BusunessCoder", Exception), "", 0, ref fireAgain);
            }
            else
            {
                if (attempt > Retries)
                {
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), "BusinessCoder", Exception), "", 0, out cancel);
                    return false;
                }
                double transactionSeconds = (DateTime.Now - TransactionStart).TotalSeconds;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2"), transactionSeconds), "", 0, ref fireAgain);
            }
            TransactionResult = true;
            return true;
        }
        #endregion

        /// <summary>
        /// Flattens a response into one OutputRecord whose RecordNumber comes from the response
        /// itself, which SubmitRequest(string) fills from the '#' suffix. Here Convert.ToInt32
        /// returns 0 for a null TotalContacts but throws on non-numeric text, unlike the TryParse
        /// used in GetOutputRecords.
        /// </summary>
        public static OutputRecord GetOutputRecord(BusinessCoderJsonResponse responseRec)
        {
            // Need to extract from JSON object and pass to an OutputRecord object
            OutputRecord outputrecord = new OutputRecord();
            foreach (BusinessCoderRespnseRecord record in responseRec.Records)
            {
                var recordOutputValue = new List<RecField>
                {
                    new RecField("MD_AddressLine1",     record.AddressLine1),
                    new RecField("MD_CensusBlock",      record.CensusBlock),
                    new RecField("MD_CensusTract",      record.CensusTract),
                    new RecField("MD_City",             record.City),
                    new RecField("MD_CompanyName",      record.CompanyName),
                    new RecField("MD_CountyFIPS",       record.CountyFIPS),
                    new RecField("MD_CountyName",       record.CountyName),
                    new RecField("MD_DeliveryIndicator",       record.DeliveryIndicator),
                    new RecField("MD_EmployeesEstimate",  record.EmployeesEstimate),
                    new RecField("MD_Latitude",           record.Latitude),
                    new RecField("MD_LocationType",       record.LocationType),
                    new RecField("MD_Longitude",          record.Longitude),
                    new RecField("MD_NorviraAddressKey",  record.NorviraAddressKey),
                    new RecField("MD_NorviraAddressKeyBase",  record.NorviraAddressKeyBase),
                    new RecField("MD_NorviraEnterpriseKey",  record.NorviraEnterpriseKey),
                    new RecField("MD_NAICSCode1",         record.NAICSCode1),
                    new RecField("MD_NAICSCode2",         record.NAICSCode2),
                    new RecField("MD_NAICSCode3",         record.NAICSCode3),
                    new RecField("MD_NAICSDescription1",  record.NAICSDescription1),
                    new RecField("MD_NAICSDescription2",  record.NAICSDescription2),
                    new RecField("MD_NAICSDescription3",  record.NAICSDescription3),
                    new RecField("MD_EIN",                record.EIN),
                    new RecField("MD_Phone",              record.Phone),
                    new RecField("MD_PlaceCode",          record.PlaceCode),
                    new RecField("MD_PlaceName",          record.PlaceName),
                    new RecField("MD_Plus4",           record.Plus4),
                    new RecField("MD_PostalCode",         record.PostalCode),
                    new RecField("MD_RecordID",           record.RecordID),
                    new RecField("MD_SICCode1",           record.SICCode1),
                    new RecField("MD_SICCode2",           record.SICCode2),
                    new RecField("MD_SICCode3",           record.SICCode3),
                    new RecField("MD_SICDescription1",    record.SICDescription1),
                    new RecField("MD_SICDescription2",    record.SICDescription2),
                    new RecField("MD_SICDescription3",    record.SICDescription3),
                    new RecField("MD_SalesEstimate",      record.SalesEstimate),
                    new RecField("MD_State",              record.State),
                    new RecField("MD_StockTicker",        record.StockTicker),
                    new RecField("MD_Suite",              record.Suite),
                    new RecField("MD_TotalContacts",            record.TotalContacts),
                    new RecField("MD_WebAddress",         record.WebAddress),

                };
                outputrecord.recordData = recordOutputValue;
                outputrecord.RecordNumber = responseRec.RecordNumber;
                outputrecord.ResultCode = record.Results;

                if (Convert.ToInt32(record.TotalContacts) > 0)
                {
                    // contactsData stays null when there are no contacts, so consumers must test
                    // it before use.
                    outputrecord.contactsData = new List<List<RecField>>();
                    foreach (RecordContacts contactRecord in record.Contacts)
                    {
                        // Each contact row repeats the parent RecordID so it can be joined back to
                        // its business row.
                        var contactOutputValue = new List<RecField> {
                            new RecField("MD_RecordID", record.RecordID),
                            new RecField("MD_NameFirst", contactRecord.NameFirst),
                            new RecField("MD_NameLast", contactRecord.NameLast),
                            new RecField("MD_Gender", contactRecord.Gender),
                            new RecField("MD_Title", contactRecord.Title),
                            new RecField("MD_ContactPhone", contactRecord.ContactPhone),
                            new RecField("MD_Email", contactRecord.Email)
                        };
                        outputrecord.contactsData.Add(contactOutputValue);
                    }
                }
            }
            return outputrecord;
        }

        /// <summary>
        /// Batch counterpart: builds one OutputRecord per response record, numbered by parsing
        /// RecordID. Returns null, not an empty list, when the response or its Records array is
        /// null or empty.
        /// </summary>
        public static List<OutputRecord> GetOutputRecords(BusinessCoderJsonResponse responseRec)
        {
            if (responseRec != null)
            {
                if (responseRec.Records != null && responseRec.Records.Length > 0)
                {
                    var Records = new List<OutputRecord>();
                    foreach (BusinessCoderRespnseRecord record in responseRec.Records)
                    {
                        OutputRecord outputrecord = new OutputRecord();
                        var recordOutputValue = new List<RecField>
                        {
                            new RecField("MD_AddressLine1",     record.AddressLine1),
                            new RecField("MD_CensusBlock",      record.CensusBlock),
                            new RecField("MD_CensusTract",      record.CensusTract),
                            new RecField("MD_City",             record.City),
                            new RecField("MD_CompanyName",      record.CompanyName),
                            new RecField("MD_CountyFIPS",       record.CountyFIPS),
                            new RecField("MD_CountyName",       record.CountyName),
                            new RecField("MD_DeliveryIndicator",       record.DeliveryIndicator),
                            new RecField("MD_EmployeesEstimate",  record.EmployeesEstimate),
                            new RecField("MD_Latitude",           record.Latitude),
                            new RecField("MD_LocationType",       record.LocationType),
                            new RecField("MD_Longitude",          record.Longitude),
                            new RecField("MD_NorviraAddressKey",  record.NorviraAddressKey),
                            new RecField("MD_NorviraAddressKeyBase",  record.NorviraAddressKeyBase),
                            new RecField("MD_NorviraEnterpriseKey",  record.NorviraEnterpriseKey),
                            new RecField("MD_NAICSCode1",         record.NAICSCode1),
                            new RecField("MD_NAICSCode2",         record.NAICSCode2),
                            new RecField("MD_NAICSCode3",         record.NAICSCode3),
                            new RecField("MD_NAICSDescription1",  record.NAICSDescription1),
                            new RecField("MD_NAICSDescription2",  record.NAICSDescription2),
                            new RecField("MD_NAICSDescription3",  record.NAICSDescription3),
                            new RecField("MD_EIN",                record.EIN),
                            new RecField("MD_Phone",              record.Phone),
                            new RecField("MD_PlaceCode",          record.PlaceCode),
                            new RecField("MD_PlaceName",          record.PlaceName),
                            new RecField("MD_Plus4",           record.Plus4),
                            new RecField("MD_PostalCode",         record.PostalCode),
                            new RecField("MD_RecordID",           record.RecordID),
                            new RecField("MD_SICCode1",           record.SICCode1),
                            new RecField("MD_SICCode2",           record.SICCode2),
                            new RecField("MD_SICCode3",           record.SICCode3),
                            new RecField("MD_SICDescription1",    record.SICDescription1),
                            new RecField("MD_SICDescription2",    record.SICDescription2),
                            new RecField("MD_SICDescription3",    record.SICDescription3),
                            new RecField("MD_SalesEstimate",      record.SalesEstimate),
                            new RecField("MD_State",              record.State),
                            new RecField("MD_StockTicker",        record.StockTicker),
                            new RecField("MD_Suite",              record.Suite),
                            new RecField("MD_TotalContacts",            record.TotalContacts),
                            new RecField("MD_WebAddress",         record.WebAddress),

                        };
                        outputrecord.recordData = recordOutputValue;
                        // Convert.ToInt32 gives 0 for a null RecordID and throws FormatException
                        // for text that is not an integer.
                        outputrecord.RecordNumber = Convert.ToInt32(record.RecordID);
                        outputrecord.ResultCode = record.Results;

                        // TryParse leaves 0 on null or unparsable text, so such records get no
                        // contacts list.
                        int.TryParse(record.TotalContacts, out int totalContacts);
                        if (totalContacts > 0)
                        {
                            outputrecord.contactsData = new List<List<RecField>>();
                            foreach (RecordContacts contactRecord in record.Contacts)
                            {
                                var contactOutputValue = new List<RecField> {
                            new RecField("MD_RecordID", record.RecordID),
                            new RecField("MD_NameFirst", contactRecord.NameFirst),
                            new RecField("MD_NameLast", contactRecord.NameLast),
                            new RecField("MD_Gender", contactRecord.Gender),
                            new RecField("MD_Title", contactRecord.Title),
                            new RecField("MD_ContactPhone", contactRecord.ContactPhone),
                            new RecField("MD_Email", contactRecord.Email)
                        };
                                outputrecord.contactsData.Add(contactOutputValue);
                            }
                        }
                        Records.Add(outputrecord);
                    }
                    return Records;
                }
            }
            return null;
        }
        /// <summary>
        /// Request body serialized by JavaScriptSerializer for the POST path. Property names become
        /// the JSON keys, so renaming them changes what the service receives.
        /// </summary>
        public class BusinessCoderJsonRequest
        {

            public string t { get; set; }
            public string id { get; set; }
            public string cols { get; set; }
            public string opt { get; set; }

            public List<BusinessCoderJsonRequestRecord> Records { get; set; }
        }
        /// <summary>
        /// One input row in the POST body. Its keys match the GET query parameters that BuildURI
        /// writes.
        /// </summary>
        public class BusinessCoderJsonRequestRecord
        {
            public string rec { get; set; }
            public string comp { get; set; }
            public string phone { get; set; }
            public string a1 { get; set; }
            public string a2 { get; set; }
            public string city { get; set; }
            public string state { get; set; }
            public string postal { get; set; }
            public string ctry { get; set; }
            public string mak { get; set; }
            public string stock { get; set; }
            public string web { get; set; }
        }
        /// <summary>
        /// Deserialized reply. TransmissionResults holds fault codes and is empty on success.
        /// SubmitRequest(string) sets RecordNumber from the URI's '#' suffix.
        /// </summary>
        public class BusinessCoderJsonResponse
        {
            public string TransmissionResults { get; set; }
            public string TransmissionReference { get; set; }
            public string Version { get; set; }
            public string TotalRecords { get; set; }

            public int RecordNumber { get; set; }

            public BusinessCoderRespnseRecord[] Records { get; set; }
        }
        /// <summary>
        /// Every field is a string, including numeric ones such as TotalContacts, RecordID and the
        /// coordinates, so converters must parse them.
        /// </summary>
        public class BusinessCoderRespnseRecord
        {
            public string AddressLine1 { get; set; }
            public string CensusBlock { get; set; }
            public string CensusTract { get; set; }
            public string City { get; set; }
            public string CompanyName { get; set; }
            public string CountyFIPS { get; set; }
            public string CountyName { get; set; }
            public string DeliveryIndicator { get; set; }
            public string EmployeesEstimate { get; set; }
            public string EIN { get; set; }
            public string Latitude { get; set; }
            public string LocationType { get; set; }
            public string Longitude { get; set; }
            public string NorviraAddressKey { get; set; }
            public string NorviraAddressKeyBase { get; set; }
            public string NorviraEnterpriseKey { get; set; }
            public string NAICSCode1 { get; set; }
            public string NAICSCode2 { get; set; }
            public string NAICSCode3 { get; set; }
            public string NAICSDescription1 { get; set; }
            public string NAICSDescription2 { get; set; }
            public string NAICSDescription3 { get; set; }
            public string Phone { get; set; }
            public string PlaceCode { get; set; }
            public string PlaceName { get; set; }
            public string Plus4 { get; set; }
            public string PostalCode { get; set; }
            public string RecordID { get; set; }
            public string Results { get; set; }
            public string SICCode1 { get; set; }
            public string SICCode2 { get; set; }
            public string SICCode3 { get; set; }
            public string SICDescription1 { get; set; }
            public string SICDescription2 { get; set; }
            public string SICDescription3 { get; set; }
            public string SalesEstimate { get; set; }
            public string State { get; set; }
            public string StockTicker { get; set; }
            public string Suite { get; set; }
            public string WebAddress { get; set; }
            public string TotalContacts { get; set; }
            /// <summary>
            /// Read only when TotalContacts converts to a value above zero.
            /// </summary>
            public RecordContacts[] Contacts { get; set; }
        }

        public class RecordContacts
        {
            public string NameFirst { get; set; }
            public string NameLast { get; set; }
            public string Gender { get; set; }
            public string Title { get; set; }
            public string ContactPhone { get; set; }
            public string Email { get; set; }
        }
        /// <summary>
        /// RecordNumber is a field, not a property. It becomes the '#' suffix in BuildURI and rec
        /// in BuildRequestRecord. ContactRecordID is sent as rec only on the GET path.
        /// </summary>
        public class InputRecord
        {
            public int RecordNumber;
            public string CompanyName { get; set; }
            public string CompanyPhone { get; set; }
            public string AddressLine1 { get; set; }
            public string AddressLine2 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string PostalCode { get; set; }
            public string Country { get; set; }
            public string WebAddress { get; set; }
            public string StockTicker { get; set; }
            public string NorviraAddressKey { get; set; }
            public string ContactRecordID { get; set; }
        }
        /// <summary>
        /// A struct, so copies get their own scalar fields but still point to the same two lists.
        /// </summary>
        public struct OutputRecord
        {
            public List<RecField> recordData;
            public List<List<RecField>> contactsData;
            public string ResultCode;
            public int RecordNumber;
        }
        /// <summary>
        /// Last parsed response from TryTransaction; null after a failed call.
        /// </summary>
        public BusinessCoderJsonResponse jsonResponse { get; private set; }
        public string GetVersion()
        {
            return Version;
        }
        /// <summary>
        /// Builds a GET URL. With isTest it uses the test constructor's URL and license when they
        /// are set, plus a fixed column and option list. Otherwise everything comes from Settings
        /// and Data.output. Only non-empty values are appended, and each input field is
        /// URL-encoded.
        /// </summary>
        public string BuildURI(InputRecord inputRecord, bool isTest)
        {
            StringBuilder requestUri = new StringBuilder();
            string uri = null;
            string TestLicense = null;
            string outputColumns = null;
            string options = null;

            // Appended last and outside the encoded query. UrlEncode turns any '#' in field values
            // into %23, so SubmitRequest(string) can split on this marker. For RecordNumber 42 the
            // URL ends in "#42".
            string RecordNumber = string.Format("#{0}", inputRecord.RecordNumber);

            if (isTest)
            {
                if (!string.IsNullOrEmpty(BusinessCoderURL))
                    uri = BusinessCoderURL;
                else
                    uri = Settings.WSUrl;

                if (!string.IsNullOrEmpty(license))
                    TestLicense = license;
                else
                    TestLicense = Settings.License;


                outputColumns = "Phone,Contacts,StockTicker,WebAddress,EmployeesEstimate,SalesEstimate,CompanyName";
                options = "ReturnDominantBusiness:yes";

                // With credits no license is sent, so neither lic nor id appears.
                if (UseCredits)
                    TestLicense = string.Empty;
            }
            else
            {
                uri = Settings.WSUrl;
                TestLicense = Settings.License;
                outputColumns = "GrpAll";
                // For example, with contacts wanted, dominant info off and MaxContactCount 5, cols
                // is GrpAll,Contacts and opt is ReturnDominantBusiness:no,MaxContacts:5.
                if (Data.output.OutputContacts) { outputColumns += ",Contacts"; }
                options = string.Format("ReturnDominantBusiness:{0}", Data.output.BusinessDominantInfoWanted ? "yes" : "no");
                if (Data.output.OutputContacts) { options += string.Format(",MaxContacts:{0}", Data.output.MaxContactCount); }

            }

            // Adds '?' only when it is missing, so a base URL already ending in '?' is used as is.
            if (!string.IsNullOrEmpty(uri))
                requestUri.Append(uri[uri.Length - 1] == '?' ? uri : string.Format("{0}?", uri));
            if (!string.IsNullOrEmpty(TestLicense))
            {
                requestUri.Append("lic=");
                requestUri.Append(HttpUtility.UrlEncode(TestLicense));
            }
            if (!string.IsNullOrEmpty(TestLicense))
            {
                requestUri.Append("&id=");
                requestUri.Append(HttpUtility.UrlEncode(TestLicense));
            }
            // cols and opt are appended unencoded; their values come only from the fixed strings
            // and settings chosen above.
            if (!string.IsNullOrEmpty(outputColumns))
            {
                requestUri.Append("&cols=");
                requestUri.Append(outputColumns);
            }
            if (!string.IsNullOrEmpty(options))
            {
                requestUri.Append("&opt=");
                requestUri.Append(options);
            }
            if (!string.IsNullOrEmpty(inputRecord.CompanyName))
            {
                requestUri.Append("&comp=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.CompanyName));
            }
            if (!string.IsNullOrEmpty(inputRecord.CompanyPhone))
            {
                requestUri.Append("&phone=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.CompanyPhone));
            }
            if (!string.IsNullOrEmpty(inputRecord.AddressLine1))
            {
                requestUri.Append("&a1=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.AddressLine1));
            }
            if (!string.IsNullOrEmpty(inputRecord.AddressLine2))
            {
                requestUri.Append("&a2=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.AddressLine2));
            }
            if (!string.IsNullOrEmpty(inputRecord.City))
            {
                requestUri.Append("&city=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.City));
            }
            if (!string.IsNullOrEmpty(inputRecord.State))
            {
                requestUri.Append("&state=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.State));
            }
            if (!string.IsNullOrEmpty(inputRecord.PostalCode))
            {
                requestUri.Append("&postal=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.PostalCode));
            }
            if (!string.IsNullOrEmpty(inputRecord.Country))
            {
                requestUri.Append("&ctry=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.Country));
            }
            if (!string.IsNullOrEmpty(inputRecord.NorviraAddressKey))
            {
                requestUri.Append("&mak=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.NorviraAddressKey));
            }
            if (!string.IsNullOrEmpty(inputRecord.StockTicker))
            {
                requestUri.Append("&stock=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.StockTicker));
            }
            if (!string.IsNullOrEmpty(inputRecord.WebAddress))
            {
                requestUri.Append("&web=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.WebAddress));
            }
            if (!string.IsNullOrEmpty(inputRecord.ContactRecordID))
            {
                requestUri.Append("&rec=");
                requestUri.Append(HttpUtility.UrlEncode(inputRecord.ContactRecordID));
            }
            // Skipped under the test constructor, which never sets TransmissionRefStr.
            if (!string.IsNullOrEmpty(TransmissionRefStr))
            {
                requestUri.Append("&t=");
                requestUri.Append(HttpUtility.UrlEncode(TransmissionRefStr));
            }
            // The test URL gets no suffix, so SubmitRequest(string) leaves its response's
            // RecordNumber alone.
            if (!isTest)
            {
                requestUri.Append(RecordNumber);
            }
            return requestUri.ToString();
        }
        /// <summary>
        /// Maps an input row to a POST record; null input gives null. rec carries RecordNumber, and
        /// ContactRecordID is not sent on this path.
        /// </summary>
        public BusinessCoderJsonRequestRecord BuildRequestRecord(InputRecord inputRecord)
        {
            if (inputRecord != null)
            {
                return new BusinessCoderJsonRequestRecord()
                {
                    rec = inputRecord.RecordNumber.ToString(),
                    comp = inputRecord.CompanyName,
                    phone = inputRecord.CompanyPhone,
                    a1 = inputRecord.AddressLine1,
                    a2 = inputRecord.AddressLine2,
                    city = inputRecord.City,
                    state = inputRecord.State,
                    postal = inputRecord.PostalCode,
                    ctry = inputRecord.Country,
                    mak = inputRecord.NorviraAddressKey,
                    stock = inputRecord.StockTicker,
                    web = inputRecord.WebAddress
                };
            }
            return null;
        }
        /// <summary>
        /// Same license choice as BuildURI, for the POST body. In test mode, credits take
        /// precedence and give an empty value.
        /// </summary>
        public string GetLicenseKey(bool isTest)
        {
            string TestLicense = null;
            if (isTest)
            {
                if (UseCredits) { TestLicense = string.Empty; }
                else if (!string.IsNullOrEmpty(license)) { TestLicense = license; }
                else { TestLicense = Settings.License; }
            }
            else { TestLicense = Settings.License; }
            return TestLicense;
        }

        /// <summary>
        /// Same column lists as BuildURI for each mode.
        /// </summary>
        public string GetOutputColumns(bool isTest)
        {
            string outputColumns = null;
            if (isTest) { outputColumns = "Phone,Contacts,StockTicker,WebAddress,EmployeesEstimate,SalesEstimate,CompanyName"; }
            else
            {
                outputColumns = "GrpAll";
                if (Data.output.OutputContacts) { outputColumns += ",Contacts"; }
            }
            return outputColumns;
        }

        /// <summary>
        /// Same option strings as BuildURI; MaxContacts is added only when contacts are output.
        /// </summary>
        public string GetRequestOptions(bool isTest)
        {
            string options = null;
            if (isTest) { options = options = "ReturnDominantBusiness:yes"; }
            else
            {
                options = string.Format("ReturnDominantBusiness:{0}", Data.output.BusinessDominantInfoWanted ? "yes" : "no");
                if (Data.output.OutputContacts) { options += string.Format(",MaxContacts:{0}", Data.output.MaxContactCount); }
            }
            return options;
        }

        /// <summary>
        /// The test URL override wins only when it is non-empty; otherwise Settings.WSUrl is used.
        /// </summary>
        public string GetRequestURL(bool isTest)
        {
            string uri = null;
            if (isTest)
            {
                if (!string.IsNullOrEmpty(BusinessCoderURL)) { uri = BusinessCoderURL; }
                else { uri = Settings.WSUrl; }
            }
            else { uri = Settings.WSUrl; }
            return uri;
        }

        /// <summary>
        /// Sends a GET built by BuildURI. Text after the first '#' is dropped from the request and,
        /// if non-empty, parsed into RecordNumber. Proxy and timeout come from Settings. Any
        /// exception yields null, including the WebException GetResponse throws for an HTTP error
        /// status and a non-numeric suffix.
        /// </summary>
        public BusinessCoderJsonResponse SubmitRequest(string URI)
        {
            string[] uriArray = URI.Split('#');
            BusinessCoderJsonResponse submissionResponse = null;
            try
            {
                WebRequest request = WebRequest.Create(uriArray[0]);
                request.Method = "GET";
                bool isUseProxy = Settings.WSProxy;
                string proxyUrl = Settings.WSProxyUrl;
                string proxyUser = Settings.WSProxyUser;
                string proxyPassword =Settings.WSProxyPassword;
                // A proxy is used only when both a URL and a user are set; the password may be
                // empty.
                if ((isUseProxy) && (!string.IsNullOrEmpty(proxyUrl)) && (!string.IsNullOrEmpty(proxyUser)))
                {
                    request.Proxy = new WebProxy(proxyUrl, true);
                    request.Proxy.Credentials = new NetworkCredential(proxyUser, proxyPassword);
                }
                // WebRequest.Timeout takes milliseconds, so a WSTimeOut of 30 becomes 30000.
                request.Timeout = Settings.WSTimeOut * 1000;

                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                string jsonResponse = null;
                using (StreamReader r = new StreamReader(response.GetResponseStream()))
                {
                    jsonResponse = r.ReadToEnd();
                }
                submissionResponse = new JavaScriptSerializer().Deserialize<BusinessCoderJsonResponse>(jsonResponse);
                if ((uriArray.Length > 1) && (!string.IsNullOrEmpty(uriArray[1])))
                {
                    submissionResponse.RecordNumber = Convert.ToInt32(uriArray[1]);
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return null;
            }
            return submissionResponse;
        }
        /// <summary>
        /// Build and submit Request. Used in Settings form for the Test button. 
        /// </summary>
        /// <returns></returns>
        public string SubmitRequest()
        {
            GenerateTestData();
            string uri = BuildURI(TestInputRecord, true);
            BusinessCoderJsonResponse serviceResponse = null;
            try
            {
                WebRequest request = WebRequest.Create(uri);
                request.Method = "GET";
                if ((UseProxy) && (!string.IsNullOrEmpty(ProxyUrl)) && (!string.IsNullOrEmpty(ProxyUser)))
                {
                    request.Proxy = new WebProxy(ProxyUrl, true);
                    request.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                }
                request.Timeout = TimeOut * 1000;

                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                string jsonResponse = null;
                using (StreamReader r = new StreamReader(response.GetResponseStream()))
                {
                    jsonResponse = r.ReadToEnd();
                }
                serviceResponse = new JavaScriptSerializer().Deserialize<BusinessCoderJsonResponse>(jsonResponse);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            // With credits, a reply containing GE04 still counts as success, since no license was
            // sent. Contains matches the code even when other codes appear alongside it.
            if (UseCredits && (serviceResponse.TransmissionResults.Contains("GE04")))
            {
                TransactionResult = true;
                LastFaultCode = string.Empty;
            }
            else
            {
                // Otherwise success means no fault code at all.
                TransactionResult = serviceResponse.TransmissionResults == string.Empty;
            }
            Version = serviceResponse.Version;
            return "";
        }

        /// <summary>
        /// The Submit Request method that takes a static list of input records in a JSON format
        /// </summary>
        /// <param name="businessCoderJsonRequestsRecords"></param>
        /// <returns></returns>
        public BusinessCoderJsonResponse SubmitRequest(List<BusinessCoderJsonRequestRecord> businessCoderJsonRequestsRecords)
        {
            if (businessCoderJsonRequestsRecords != null && businessCoderJsonRequestsRecords.Count > 0)
            {
                var JsonRequest = new BusinessCoderJsonRequest();
                JsonRequest.id = GetLicenseKey(false);
                JsonRequest.cols = GetOutputColumns(false);
                JsonRequest.t = TransmissionRefStr;
                JsonRequest.opt = GetRequestOptions(false);
                JsonRequest.Records = businessCoderJsonRequestsRecords;
                HttpWebRequest request = null;
                BusinessCoderJsonResponse serviceResponse = null;
                try
                {
                    string uri = GetRequestURL(false);
                    // false selects the Settings timeout and proxy.
                    request = GetJSONRequestObject(false, uri);
                    // The body must be written before GetResponse is called; disposing the writer
                    // also closes the request stream.
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {
                        string json = new JavaScriptSerializer().Serialize(JsonRequest);
                        writer.Write(json);
                    }

                    HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                    string submissionResponse = null;
                    using (StreamReader r = new StreamReader(response.GetResponseStream()))
                    {
                        submissionResponse = r.ReadToEnd();
                    }

                    serviceResponse = new JavaScriptSerializer().Deserialize<BusinessCoderJsonResponse>(submissionResponse);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    return null;
                }
                Version = serviceResponse.Version;
                LastFaultCode = serviceResponse.TransmissionResults.Trim();
                return serviceResponse;
            }
            return null;
        }
        /// <summary>
        /// Creates a JSON POST request. test selects the test constructor's timeout and proxy
        /// fields, otherwise Settings. Credentials are attached when either user or password is
        /// non-empty, whereas the GET paths require a user. Returns null if setup throws; because
        /// the method is virtual, a derived class can supply its own request.
        /// </summary>
        protected virtual HttpWebRequest GetJSONRequestObject(bool test, string uri)
        {
            HttpWebRequest request = null;
            try
            {
                request = WebRequest.Create(uri) as HttpWebRequest;
                request.Method = "POST";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                if (test)
                {
                    request.Timeout = TimeOut * 1000;
                    if (UseProxy)
                    {
                        request.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            request.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }
                }
                else
                {
                    request.Timeout = Settings.WSTimeOut * 1000;
                    if (Settings.WSProxy)
                    {
                        request.Proxy = new WebProxy(Settings.WSProxyUrl, true);
                        if (Settings.WSProxyUser != "" || Settings.WSProxyPassword != "")
                        {
                            request.Proxy.Credentials = new NetworkCredential(Settings.WSProxyUser, Settings.WSProxyPassword);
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
        #region Service Check

        /// <summary>
        /// Sends the fixed test record up to four times, retrying only on SE01 or an exception,
        /// then maps the final code to a status. An empty code within the attempt limit is Valid,
        /// and GE04 is Valid only when Settings allows credits. GE05 maps to Invalid and GE06 to
        /// NoPackage. Any other code gives Connectivity with "code: description", e.g. "SE01: Web
        /// Service internal error." when every attempt hit SE01.
        /// </summary>
        private BusinessCoderService.eCustomerStatus CheckCustomerId(out string result_)
        {
            string transxResult = "";
            result_ = "";
            int i;
            for (i = 0; i <= CUSTOMER_CHECK_RETRIES; ++i)
            {
                try
                {
                    // Process-wide; it stays off until something sets it again, such as a
                    // constructor.
                    ServicePointManager.Expect100Continue = false;
                    GenerateTestData();
                    var response = SubmitRequest(BuildURI(TestInputRecord, true));
                    transxResult = response == null ? "Error" : response.TransmissionResults;
                    if (IsRetryableFault(transxResult)) continue;
                }
                catch (Exception ex)
                {
                    result_ = ex.Message;
                    continue;
                }
                break;
            }

            // If every attempt threw, transxResult keeps its initial empty value but i is 4. This
            // test then fails, and the method falls through to Connectivity with result_ holding
            // the last exception message.
            if (i <= CUSTOMER_CHECK_RETRIES && transxResult == string.Empty) { return eCustomerStatus.Valid; }
            if (transxResult == "GE04")
            {
                if (Settings != null && Settings.OptsUseCredits) { return eCustomerStatus.Valid; }
                result_ = "Customer ID is Missing or 0.";
                return eCustomerStatus.NoId;
            }
            if (transxResult == "GE05") { result_ = "Customer ID is Invalid."; return eCustomerStatus.Invalid; }
            if (transxResult == "GE06") { result_ = "Customer is not subscribed to this service."; return eCustomerStatus.NoPackage; }
            if (transxResult != "") { result_ = string.Format("{0}: {1}", transxResult, GetLastFaultDescription(transxResult)); return eCustomerStatus.Connectivity; }
            return eCustomerStatus.Connectivity;

        }
        /// <summary>
        /// Unknown is only the initial value of the CheckService cache, before any check has run.
        /// </summary>
        public enum eCustomerStatus
        {
            Valid,
            NoId,
            Invalid,
            NoPackage,
            Connectivity,
            Unknown
        };
        /// <summary>
        /// Cached customer check. Reads the id into the static CustomerId, and zero returns NoId
        /// without a request. Otherwise it calls CheckCustomerId only when the id changed, when 30
        /// minutes have passed since a Valid result, or when 5 minutes have passed since any other
        /// result. In every other case it returns the cached status and message.
        /// </summary>
        public eCustomerStatus CheckService(out string result_)
        {
            CustomerId = Settings.GetCustomerId();
            if (CustomerId == 0)
            {
                result_ = "Customer Id is empty";
                // Sets lastChecked five minutes ahead of now, which delays the time-based
                // re-checks below for an unchanged customer id.
                lastChecked = DateTime.Now + CUSTOMER_CHECK_FAIL_RETRY;
                return eCustomerStatus.NoId;
            }

            // Refreshes TestInputRecord; CheckCustomerId also regenerates it before each attempt.
            GenerateTestData();
            // && binds tighter than ||, so this reads: id changed, or (Valid and at least 30
            // minutes old), or (not Valid and at least 5 minutes old). The first call with a
            // non-zero id always checks, since lastCustomerId starts at 0.
            if (lastCustomerId != CustomerId || (lastCheck == eCustomerStatus.Valid && DateTime.Now - lastChecked >= CUSTOMER_CHECK_SUCCESS_RETRY || lastCheck != eCustomerStatus.Valid && DateTime.Now - lastChecked >= CUSTOMER_CHECK_FAIL_RETRY))
            {
                lastCheck = CheckCustomerId(out lastResult);
                lastChecked = DateTime.Now;
                lastCustomerId = CustomerId;
            }
            result_ = lastResult;
            return lastCheck;
        }


        #endregion

        /// <summary>
        /// LastFaultCode is set by both TryTransaction overloads and by the list overload of
        /// SubmitRequest, and cleared by the test SubmitRequest on a credits GE04.
        /// </summary>
        private string LastFaultCode = "";
        private string Version = "";
        /// <summary>
        /// Empty unless the test constructor sets it; BuildURI and GetRequestURL use it only in
        /// test mode.
        /// </summary>
        private string BusinessCoderURL = string.Empty;


        private string ProxyUrl = string.Empty;
        private string ProxyUser = string.Empty;
        private string ProxyPassword = string.Empty;

        private eCustomerStatus lastCheck = eCustomerStatus.Unknown;
        private string lastResult = string.Empty;
        /// <summary>
        /// Cache lifetimes for CheckService: 5 minutes after a failed check, 30 minutes after a
        /// successful one.
        /// </summary>
        private TimeSpan CUSTOMER_CHECK_FAIL_RETRY = new TimeSpan(0, 5, 0);
        private TimeSpan CUSTOMER_CHECK_SUCCESS_RETRY = new TimeSpan(0, 30, 0);

        /// <summary>
        /// Rebuilt by GenerateTestData and read by BuildURI in test mode.
        /// </summary>
        private InputRecord TestInputRecord { get; set; }

        /// <summary>
        /// Replaces TestInputRecord with a fixed record. ContactRecordID becomes the rec parameter,
        /// and the other fields become the company, phone, address and web parameters of the test
        /// URL.
        /// </summary>
        public void GenerateTestData()
        {
            InputRecord record = new InputRecord();
            record.AddressLine1 = "100 Sample Street";
            record.City = "Sampletown";
            record.CompanyPhone = "5550100000";
            record.CompanyName = "Sample Business Inc";
            record.PostalCode = "99999";
            record.State = "CA";
            record.WebAddress = "www.samplebusiness.example";
            record.ContactRecordID = "005";
            TestInputRecord = record;
        }
    }
}
