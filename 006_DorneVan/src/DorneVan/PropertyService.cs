/*
 * Batches input rows, posts them as one JSON request to the property web service, and hands back
 * one output record per response record. A caller fills the buffer with PutRecord until it reports
 * full, calls SubmitRecordSet, then drains results with GetOutputRecords, which resets the
 * counters for the next batch. SubmitRecordSet runs SubmitProperty through TryTransaction, which
 * retries only on SE01 or thrown exceptions, then logs, aborts or fills blank results depending on
 * AbortOnFailure. Response dictionaries are flattened by reflection into MD_ columns filtered by
 * the selected fields. A test mode sends generated rows to check settings, and CheckService caches
 * that outcome.
 */
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using QuadeVik;
using TalriRex.Resources;

namespace DorneVan {
	public class PropertyService {
		#region Variables
		/// <summary>
		/// Looked up by GetLastFaultDescription; of these codes only SE01 is retried, and GE04 to
		/// GE06 map to customer statuses in CheckCustomerId.
		/// </summary>
		readonly static ErrorCode[] ErrorCodes = {
			new ErrorCode("SE01", "ValneTro internal error."),
			new ErrorCode("GE01", "General Error - Empty Json request structure."),
			new ErrorCode("GE02", "General Error - Empty Json request record structure."),
			new ErrorCode("GE03", "General Error - Records sent exceed allowed per request."),
            new ErrorCode("GE04", "General Error - Customer Id is empty."),
			new ErrorCode("GE05", "General Error - Customer Id is invalid."),
			new ErrorCode("GE06", "General Error - Customer Id is disabled."),
			new ErrorCode("GE07", "General Error - Json request is invalid."),
		};

		#region Vars for ValneTro
		/// <summary>
		/// Unknown is the cached status before CheckService has run any check.
		/// </summary>
		public enum eCustomerStatus { Valid, NoId, Invalid, NoPackage, Connectivity, Unknown };

		/// <summary>
		/// Deserialization target for the service's JSON; property names must match the response
		/// keys for JavaScriptSerializer to fill them.
		/// </summary>
		public class ResponseRoot {
            public string Version { get; set; }
            public String TransmissionReference { get; set; }
            public String TransmissionResults { get; set; }
            public String TotalRecords { get; set; }
            public List<Records> Records { get; set; }
		}

		/// <summary>
		/// Each dictionary property name is both the text searched for in Columns and the middle
		/// part of the output column names built in GetRecordsListValues.
		/// </summary>
		public class Records {
			public String RecordID { get; set; }
            public String Results { get; set; }
            public Dictionary<String, String> Parcel { get; set; }
            public Dictionary<String, String> Legal { get; set; }
            public Dictionary<String, String> PropertyAddress { get; set; }
            public Dictionary<String, String> ParsedPropertyAddress { get; set; }
            public Dictionary<String, String> PrimaryOwner { get; set; }
            public Dictionary<String, String> SecondaryOwner { get; set; }
            public Dictionary<String, String> OwnerAddress { get; set; }
            public Dictionary<String, String> LastDeedOwnerInfo { get; set; }
            public Dictionary<String, String> CurrentDeed { get; set; }
            public Dictionary<String, String> Tax { get; set; }
            public Dictionary<String, String> PropertyUseInfo { get; set; }
            public Dictionary<String, String> SaleInfo { get; set; }
            public Dictionary<String, String> PropertySize { get; set; }
            public Dictionary<String, String> Pool { get; set; }
            public Dictionary<String, String> IntStructInfo { get; set; }
            public Dictionary<String, String> IntRoomInfo { get; set; }
            public Dictionary<String, String> IntAmenities { get; set; }
            public Dictionary<String, String> ExtStructInfo { get; set; }
            public Dictionary<String, String> ExtAmenities { get; set; }
            public Dictionary<String, String> ExtBuildings { get; set; }
            public Dictionary<String, String> Utilities { get; set; }
            public Dictionary<String, String> Parking { get; set; }
            public Dictionary<String, String> YardGardenInfo { get; set; }
            public Dictionary<String, String> EstimatedValue { get; set; }
            public Dictionary<String, String> Shape { get; set; }
            public RecordAssociatedParcels[] AssociatedParcels {get;set;}
		}

		/// <summary>
		/// Only FIPS, APN and MAK are copied to output; this RecordID is not read.
		/// </summary>
		public class RecordAssociatedParcels {
			public String RecordID {get;set;}
            public String FIPS { get; set; }
            public String APN { get; set; }
            public String MAK { get; set; }
		}
		#endregion

		struct ErrorCode {
			public ErrorCode(string code_, string description_) {
				Code = code_;
				Description = description_;
			}
			public string Code, Description;
		};

		/// <summary>
		/// InputFields is searched by field name such as InAPN; AssocParcelID, when not empty,
		/// replaces the slot index as the request RecordID.
		/// </summary>
		public struct InputRecord {
			public int Id;
			public string AssocParcelID;
			public List<RecField> InputFields;
		}

		/// <summary>
		/// associatedParcels holds one field list per associated parcel; assocParcelsID is the
		/// RecordID echoed back by the service.
		/// </summary>
		public struct OutputRecord {
			public int Id;
			public List<RecField> OutputFields;
			public List<List<RecField>> associatedParcels;
			public string assocParcelsID;
			public string ResultCode;
		}

		/// <summary>
		/// Shared batch cursor: PutRecord advances RecordCount, SubmitProperty sends that many
		/// rows, and GetOutputRecords walks CurrentRecord up to it.
		/// </summary>
		public int CurrentRecord, RecordCount;
		string TransmissionRefStr;
		private string Columns = string.Empty;
		List<string> FieldSelectedList;

		/// <summary>
		/// Holds either a transmission result code from the service or an exception message, so any
		/// non-empty value counts as a fault.
		/// </summary>
		string LastFaultCode = "";
		string Version = "";

		InputRecord[] InputRecords;
		PropertySettings Settings;

		// Settings
		string wsURL, ProxyUrl = string.Empty, ProxyUser = string.Empty, ProxyPassword = string.Empty;
		int RecordsPerTransmission, TimeOut, Retries;
		bool AbortOnFailure, TransactionResult, ProxyChecked;

		OutputRecord[] OutputRecords;

		bool SubmissionResult;
		MDForm.SingleAssemblyComponentResourceManager LocalizedResources;

		/// <summary>
		/// Cache for CheckService, keyed by customer id and the time of the last check.
		/// </summary>
		int lastCustomerId = 0;
		eCustomerStatus lastCheck = eCustomerStatus.Unknown;
		DateTime lastChecked = new DateTime();
		string lastResult = string.Empty;

		int DEFAULT_RETRIES = 3;
		/// <summary>
		/// Five minutes between rechecks after a failed customer check; the interval after a valid
		/// one is thirty minutes.
		/// </summary>
		TimeSpan DEFAULT_FAIL_RETRY = new TimeSpan(0, 5, 0);
		TimeSpan DEFAULT_SUCCESS_RETRY = new TimeSpan(0, 30, 0);

		/// <summary>
		/// When true, SubmitProperty sends test values and GetResponse skips building output
		/// records.
		/// </summary>
		bool isTestMode = false;
		#endregion

		#region Properties
		public PropertyService(PropertyData data_, PropertySettings settings_) {
			LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(typeof(PropertyLoc));

			Settings = settings_;
			// The doubled braces are literal, so product X and version Y give
			// mdSrc:{product:X;version:Y}.
			TransmissionRefStr = String.Format("mdSrc:{{product:{0};version:{1}}}", data_.SQLVersion, data_.LogVersion);
            Columns = data_.RequestColumns;
			
			FieldSelectedList = new List<string>();
            // Without selected fields the list stays empty and GetRecordsListValues keeps no
            // response values.
            if(data_.output.FieldSelected != null) {
                FieldSelectedList = data_.output.FieldSelected.Keys.ToList<string>();
            }

			RecordsPerTransmission = Settings.WSRecordsPerTransmission;
			// Both buffers hold one batch; PutRecord and GetOutputRecords index into them by slot.
			InputRecords = new InputRecord[RecordsPerTransmission];
			OutputRecords = new OutputRecord[RecordsPerTransmission];
			wsURL = Settings.WSPropertyUrl;
			AbortOnFailure = Settings.WSAbortOnFailure;
			TimeOut = Settings.WSTimeOut;
			Retries = Settings.WSRetries;

			ProxyChecked = Settings.WSProxy;
			if(ProxyChecked) {
				ProxyUrl = Settings.WSProxyUrl;
				ProxyUser = Settings.WSProxyUser;
				ProxyPassword = Settings.WSProxyPassword;
			}
		}

		// Constructor used when Testing in the Property Settings
		public PropertyService(PropertySettings settings_, bool proxyChecked, string proxyURL, string proxyUser, string proxyPassword, bool compression_, int recsPerTransmission_, int timeOut_, int retries_) {
			// OutputRecords is left unallocated here; GetResponse returns before touching it while
			// test mode is on.
			Settings = settings_;
			isTestMode = true;

			LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(typeof(PropertyLoc));

			wsURL = Settings.WSPropertyUrl;
			
			this.RecordsPerTransmission = recsPerTransmission_;
			this.TimeOut = timeOut_;
			this.Retries = retries_;
			
			ProxyChecked = proxyChecked;
			if (ProxyChecked) {
				ProxyUrl = proxyURL;
				ProxyUser = proxyUser;
				ProxyPassword = proxyPassword;
			}

			InputRecords = new InputRecord[RecordsPerTransmission];
        }

		/// <summary>
		/// Reports TransactionResult, which TryTransaction sets true on every path that does not
		/// abort.
		/// </summary>
		public bool GetSubmissionResult() {
			return TransactionResult;
		}

		/// <summary>
		/// Any non-empty string is a fault here, including exception messages stored by
		/// PostPropertyRequest.
		/// </summary>
		private bool IsShowStoppingFault(string retVal) {
			if(retVal != String.Empty) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only SE01 triggers another attempt; every other code ends the retry loop at once.
		/// </summary>
		private bool IsRetryableFault(string retVal) {
			if(retVal == "SE01") {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Linear search of the table; unknown codes, including exception text, give an empty
		/// description.
		/// </summary>
		public string GetLastFaultDescription(string fault_) {
			for(int c = 0; c < ErrorCodes.Length; c++) {
				if(ErrorCodes[c].Code == fault_) {
					return ErrorCodes[c].Description;
				}
			}
			return "";
		}

		public bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_) {
			// Resetting the cursor lets GetOutputRecords read the new batch from slot 0, and
			// clearing test mode makes GetResponse build output records.
			CurrentRecord = 0;

			isTestMode = false;

			SubmissionResult = TryTransaction(componentMetaData_, new WebServiceFunction(SubmitProperty), "Property");
			return SubmissionResult;
		}

		private bool TryTransaction(IDTSComponentMetaData100 componentMetaData_, WebServiceFunction serviceFunction_, string serviceName_) {
			bool fireAgain = true, cancel = true;
			string retVal = "", exMsg = "";

			TransactionResult = false;

			componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1"), RecordCount, serviceName_), "", 0, ref fireAgain);
			
			DateTime timer = DateTime.Now;
			int tries = 0;
			// Runs at most Retries + 1 attempts. A break leaves tries at or below Retries, so
			// tries > Retries afterwards means every attempt threw or returned SE01; with Retries
			// 2 that is attempts 0, 1 and 2, then tries 3.
			for(tries = 0; tries <= Retries; tries++) {
				try {
					// retVal keeps the last returned code; an attempt that throws does not reset
					// it.
					retVal = serviceFunction_();
					if(IsRetryableFault(retVal)) {
						continue;
					}
				} catch(Exception ex) {
					exMsg = ex.Message;
					continue;
				}
				
				break;
			}

			// Checked first, so with AbortOnFailure a persistent SE01 aborts here with the fault
			// code rather than in the exhausted-retries branch below.
			if (IsShowStoppingFault(retVal) && AbortOnFailure) {
				componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, LastFaultCode), "", 0, out cancel);
				return false;
			}
			else if (tries > Retries && !AbortOnFailure) {
				componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, exMsg), "", 0, ref fireAgain);  
			}
			else if (tries > Retries) {
				// Only reached when retries ran out with an empty retVal, meaning every attempt
				// threw; the exception message is reported and processing stops.
				componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, exMsg), "", 0, out cancel);
				return false;
			} else if (IsShowStoppingFault(retVal)) {
				// A fault without AbortOnFailure is only logged.
				componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, LastFaultCode), "", 0, ref fireAgain);
			} else {
				// Reached on success.
				double total = (DateTime.Now - timer).TotalSeconds;
				// total includes the time of every retry, since the timer starts before the loop.
				componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2"), total), "", 0, ref fireAgain);
			}

			// A failure without AbortOnFailure gives the rows of this batch empty results.
			if (tries > Retries || IsShowStoppingFault(retVal)) {
				// Sized by RecordCount so GetOutputRecords still returns one blank record per
				// buffered input row.
				OutputRecords = new OutputRecord[RecordCount];
				for (int i = 0; i < RecordCount; i++) {
					OutputRecords[i].Id = i;
					OutputRecords[i].ResultCode = string.Empty;
					OutputRecords[i].OutputFields = new List<RecField>();
					OutputRecords[i].associatedParcels = new List<List<RecField>>();
				}
			}

			// True here even when a fault was only logged.
			TransactionResult = true;
			return true;
		}

		/// <summary>
		/// Opening the request stream forces a connection through the proxy; no body is written and
		/// no response is read. The timeout setting is in seconds and converted to milliseconds.
		/// </summary>
		public static bool VerifyProxy(PropertySettings settings, string proxyURL, string proxyUser, string proxyPassword, out string result) {
			result = string.Empty;

			WebRequest webRequest = System.Net.WebRequest.Create(settings.WSPropertyUrl);
			webRequest.Method = "POST";
			webRequest.Timeout = settings.WSTimeOut * 1000;
			webRequest.ContentType = "application/json";

			// The true argument makes local addresses bypass the proxy.
			webRequest.Proxy = new WebProxy(proxyURL, true);
			webRequest.Proxy.Credentials = new NetworkCredential(proxyUser, proxyPassword);

			try {
				webRequest.GetRequestStream();
			}
			catch(Exception ex) {
				result = ex.Message;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Errors are caught here and returned as a null response with the message in
		/// LastFaultCode, so they reach TryTransaction as a non-retryable fault string, not as an
		/// exception.
		/// </summary>
		private HttpWebResponse PostPropertyRequest(PostProperty postData) {
			HttpWebResponse response = null;

			try {
				WebRequest webRequest = System.Net.WebRequest.Create(wsURL);
				webRequest.Method = "POST";
				webRequest.Timeout = TimeOut * 1000;
				webRequest.ContentType = "application/json";

				if(ProxyChecked) {
					webRequest.Proxy = new WebProxy(ProxyUrl, true);
					webRequest.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
				}

				using(Stream requestStream = webRequest.GetRequestStream()) {
					using(StreamWriter streamWriter = new StreamWriter(requestStream)) {
						JavaScriptSerializer serializer = new JavaScriptSerializer();
						// The whole PostProperty object is serialized as the JSON body.
						string input = serializer.Serialize(postData);
						streamWriter.Write(input);
					}
				}

				response = webRequest.GetResponse() as HttpWebResponse;

			}
			catch(Exception ex) {
				LastFaultCode = ex.Message;
			}

			return response;
		}

		public string SubmitProperty() {
			// Cleared so that a batch with no rows, which sends nothing, returns an empty code and
			// counts as success.
			LastFaultCode = string.Empty;

			if(RecordCount > 0) {
				PostProperty postData = new PostProperty();

				postData.TransmissionReference = TransmissionRefStr;
				postData.CustomerId = Settings.License;
                postData.Columns = Columns;
                postData.TotalRecords = RecordCount.ToString();
                postData.Records = new PostPropertyRecords[RecordCount];

				if(isTestMode) {
					if(Settings.OptsUseCredits) {
						// With credits in use the test goes out without a customer id; the
						// resulting GE04 is then cleared below.
						postData.CustomerId = string.Empty;
					}
					postData.TransmissionReference = "Property Test";

                    //Apply Test Columns
                    postData.Columns = "grpNoDefault";
				}

		    	// Rows come from buffer slots 0 to RecordCount - 1; fields a row lacks are sent as
		    	// empty strings.
		    	for(int i=0; i < RecordCount; i++) {
                    postData.Records[i] = new PostPropertyRecords {
                        RecordID = GetInputRecordID(i),
                        AddressKey = GetInputRecordValue("InAddressKey", i),
                        FIPS = GetInputRecordValue("InFIPS", i),
                        APN = GetInputRecordValue("InAPN", i),
                        Account = GetInputRecordValue("InAccount", i),
                        MAK = GetInputRecordValue("InMAK", i),
                        FreeForm = GetInputRecordValue("InFreeForm", i),
                        AddressLine1 = GetInputRecordValue("InAddressLine1", i),
                        AddressLine2 = GetInputRecordValue("InAddressLine2", i),
                        City = GetInputRecordValue("InCity", i),
                        State = GetInputRecordValue("InState", i),
                        PostalCode = GetInputRecordValue("InPostalCode", i),
                        Country = GetInputRecordValue("InCountry", i)
                    };
				}

				HttpWebResponse webResponse = PostPropertyRequest(postData);
				if(webResponse != null) {
					LastFaultCode = GetResponse(webResponse);
					// Contains matches anywhere in the results string, so a result holding GE04
					// together with other codes is cleared entirely.
					if(Settings.OptsUseCredits && LastFaultCode.Contains("GE04")) {
						LastFaultCode = string.Empty;
					}
					if(string.IsNullOrEmpty((LastFaultCode)))
						return LastFaultCode;
				}
			}

			return LastFaultCode;
		}
		
		private string GetResponse(HttpWebResponse webResponse) {  
			string result = null;
			string transmissionResults = null;
			using(StreamReader sr = new StreamReader(webResponse.GetResponseStream())) {
				result = sr.ReadToEnd();
			}

			// Raised to the largest limit so big responses are not rejected by the serializer's
			// default length limit.
			JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer() { MaxJsonLength =  Int32.MaxValue };
			ResponseRoot json = javaScriptSerializer.Deserialize<ResponseRoot>(result);
            Version = json.Version;
			transmissionResults = json.TransmissionResults;

			// Test calls only need the transmission result code, so no output records are built.
			if(isTestMode)
				return transmissionResults;

            // The array is rebuilt at the response's record count and filled in response order,
            // replacing the one allocated in the constructor.
            OutputRecords = new OutputRecord[Convert.ToInt32(json.TotalRecords)];
            int i = 0;
            foreach (Records records in json.Records) {    
                OutputRecords[i].Id = i;                
                OutputRecords[i].assocParcelsID = records.RecordID;                
                OutputRecords[i].ResultCode = records.Results;
                OutputRecords[i].OutputFields = GetRecordsListValues(records);
                OutputRecords[i].associatedParcels = GetParcelsRecordsListValues(records, OutputRecords[i].assocParcelsID);
                i++;
            }

            return transmissionResults;
        }

        /// <summary>
        /// Walks the record's properties by reflection. A property is used when its name appears
        /// anywhere in Columns, since Contains is a substring test; each dictionary entry becomes
        /// MD_{property}_{key}, so key FIPS under Parcel gives MD_Parcel_FIPS, and is kept only if
        /// that name is among the selected fields.
        /// </summary>
        private List<RecField> GetRecordsListValues(object record) {
            List<RecField> recordFields = new List<RecField>();
            Type t = record.GetType(); 
            System.Reflection.PropertyInfo[] props = t.GetProperties();
            foreach (System.Reflection.PropertyInfo prop in props) {
                if (Columns.Contains(prop.Name) && string.Compare(prop.Name, "AssociatedParcels") != 0) {
                    object val = prop.GetValue(record, null);
                    if (val != null) {
                        foreach (KeyValuePair<string, string> pair in (Dictionary<string, string>)val) {
                            string fullColumnName = String.Format("MD_{0}_{1}", prop.Name, pair.Key);                            
                            if (FieldSelectedList.Contains(fullColumnName)) {
								recordFields.Add(new RecField(fullColumnName, pair.Value));
                            }
                        }
                    } 
                }            
            }
            return recordFields;
        }

        private List<List<RecField>> GetParcelsRecordsListValues(object record, string recordID) {
            List<List<RecField>> recordFields = new List<List<RecField>>();
            Type t = record.GetType();
            System.Reflection.PropertyInfo[] props = t.GetProperties();
            foreach (System.Reflection.PropertyInfo prop in props) {
                // Only the AssociatedParcels property qualifies, and only when Columns mentions
                // it.
                if (Columns.Contains(prop.Name) && prop.Name == "AssociatedParcels") {
                    object val = prop.GetValue(record, null);
                    if (val != null) {
                        RecordAssociatedParcels[] assocParcels = val as RecordAssociatedParcels[];
                        if (assocParcels != null) {
                            foreach (RecordAssociatedParcels parcel in assocParcels) {
                                List<RecField> fields = new List<RecField>();
                                // Every parcel row carries the parent record's ID, not the
                                // parcel's own RecordID.
                                fields.Add(new RecField("MD_RecordID", recordID));
                                fields.Add(new RecField("MD_FIPS", parcel.FIPS));
                                fields.Add(new RecField("MD_APN", parcel.APN));
                                fields.Add(new RecField("MD_MAK", parcel.MAK));
                                recordFields.Add(fields);
                            }
                        }
                    }
                }
            }
            return recordFields;
        }

		/// <summary>
		/// Returns true when the slot just filled completes a batch, telling the caller to submit.
		/// With 100 per transmission the hundredth call returns true, and a further call before
		/// draining restarts at slot 0 and overwrites the batch.
		/// </summary>
		public bool PutRecord(InputRecord record) {
			if(RecordCount == RecordsPerTransmission) {
				RecordCount = 0;
			}

            InputRecords[RecordCount].Id = RecordCount;
            InputRecords[RecordCount].AssocParcelID = record.AssocParcelID;
            InputRecords[RecordCount].InputFields = record.InputFields;
            RecordCount++;

            return RecordCount == RecordsPerTransmission;
        }

		private string GetInputRecordValue(string field, int index) {
			string retVal = string.Empty;

			// Find returns the first field with that name, or null when none matches, which yields
			// an empty string.
			var item = InputRecords[index].InputFields.Find(f => f.Field == field);
			if (item != null && item.Field != null) {
				return item.Value;
			}

			return retVal;
		}

        private string GetInputRecordID(int index) {
            if (!string.IsNullOrEmpty(InputRecords[index].AssocParcelID)) {
                return InputRecords[index].AssocParcelID;
            }
            // Falls back to the slot index, so the first row gets "0".
            return index.ToString();
        }

        /// <summary>
        /// Yields records one by one. When the cursor reaches RecordCount it resets both counters,
        /// which also empties the input batch, and returns false; the count comes from the input
        /// side, not the size of OutputRecords.
        /// </summary>
        public bool GetOutputRecords(ref OutputRecord outputRecord) {
		    if (CurrentRecord == RecordCount) {
			    CurrentRecord = RecordCount = 0;
				return false;
			}

			outputRecord = OutputRecords[CurrentRecord++];
			return true;
		}

		/// <summary>
		/// Empty until a response has been parsed; afterwards holds the version from the latest
		/// response.
		/// </summary>
		public string GetVersion() {
			return Version;
		}

		#endregion

		#region ValneTro Calls
		delegate string WebServiceFunction();

		/// <summary>
		/// Leaves the instance in test mode with one row per batch; SubmitRecordSet clears test
		/// mode but not the batch size. Up to DEFAULT_RETRIES + 1, that is four, attempts are made.
		/// </summary>
		eCustomerStatus CheckCustomerId(out string result_) {
			isTestMode = true;

			RecordsPerTransmission = 1;

			int tries = 0;
			string retVal = "";
			result_ = "";
			
			for(tries = 0; tries <= DEFAULT_RETRIES; tries++) {
				try {
					// This is a process-wide ServicePointManager setting, so later requests also
					// skip the Expect: 100-continue handshake.
					ServicePointManager.Expect100Continue = false;
					retVal = SubmitPropertyTest();
					if(IsRetryableFault(retVal)) {
						continue;
					}
				} catch(Exception ex) {
					result_ = ex.Message;
					continue;
				}

				break;
			}
			// tries <= DEFAULT_RETRIES means the loop ended by a break rather than running out.
			if (tries <= DEFAULT_RETRIES && retVal == string.Empty) {
				return eCustomerStatus.Valid;
			}
			else if (retVal == "GE04") {
				result_ = "Customer ID is Missing or 0.";
				return eCustomerStatus.NoId;
			}
			else if (retVal == "GE05") {
				result_ = "Customer ID is Invalid.";
				return eCustomerStatus.Invalid;
			}
			else if (retVal == "GE06") {
				result_ = "Customer is not subscribed to this service.";
				return eCustomerStatus.NoPackage;
			}
			else if (retVal != "") {
				result_ = String.Format("{0}: {1}", retVal, this.GetLastFaultDescription(retVal));
				return eCustomerStatus.Connectivity;
			} else {
				// Reached when every attempt threw; result_ keeps the last exception message.
				return eCustomerStatus.Connectivity;
			}
		}

		public string SubmitPropertyTest() {
			GenerateTestData();
			return SubmitProperty();
		}

		/// <summary>
		/// Fills the buffer with RecordsPerTransmission copies of a single row that has only an
		/// InMAK value; all copies share the same field list.
		/// </summary>
		public void GenerateTestData() {
			CurrentRecord = 0;
			RecordCount = 0;

            InputRecord inputTestRecord = new InputRecord();

            inputTestRecord.InputFields = new List<RecField>();

            inputTestRecord.InputFields.Add(new RecField("InMAK", "8008006245"));

            for (int i = 0; i < RecordsPerTransmission; i++) {
                PutRecord(inputTestRecord);
            }
        }

		#endregion

		#region Customer Check for Component GUI
		/// <summary>
		/// A zero customer id is rejected without a call. Otherwise the cached status is reused
		/// unless the id changed, a Valid result is at least thirty minutes old, or another result
		/// is at least five minutes old; after a failure, calls three and six minutes later query
		/// the service only on the second. The first nonzero id always triggers a check because
		/// lastCustomerId starts at 0.
		/// </summary>
		public eCustomerStatus CheckService(out string result_, PropertySettings settings_) {
			Settings = settings_;

			int customerId = Settings.GetCustomerId();
			if (customerId == 0) {
				result_ = "Customer Id is empty";
				return eCustomerStatus.NoId;
			} else if (lastCustomerId != customerId || 
				 (lastCheck == eCustomerStatus.Valid && DateTime.Now - lastChecked >= DEFAULT_SUCCESS_RETRY) ||
				 (lastCheck != eCustomerStatus.Valid && DateTime.Now - lastChecked >= DEFAULT_FAIL_RETRY)) {
				lastCheck = CheckCustomerId(out lastResult);
				lastChecked = DateTime.Now;
				lastCustomerId = customerId;
			}

			result_ = lastResult;
			return lastCheck;
		}
		#endregion
	}
}
