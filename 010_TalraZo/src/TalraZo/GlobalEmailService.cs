/*
 * Batches email records into one JSON POST per transmission, copies each returned record's fields
 * and result codes into OutputRecords, and also runs a one-record connectivity test. Processing
 * goes from SubmitRecordSet through the inherited TryTransaction retry loop into SubmitEmail.
 * SubmitEmail builds request records from InputRecords with SetInputRequests, resolves the
 * endpoint with GetEmailUri and maps replies back through GetOutputRecordFields. Testing goes from
 * TestWebService, which repeats TestRecordSet until an attempt returns true. RecordCount and
 * LastFaultCode are state shared by these steps, and TestRecordSet reads TestSettings, which only
 * the settings-only constructor assigns.
 */
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Web.Script.Serialization;
using System.Net;
using System.Text;
using TalriRex;

namespace TalraZo
{
	public class GlobalEmailService : GlobalCloudServices
	{
		/// <summary>
		/// Stored by SubmitRecordSet so that SubmitEmail, which the retry delegate calls without
		/// arguments, can report conversion timing; it stays null until the first submit.
		/// </summary>
		private IDTSComponentMetaData100 ComponentMetaData;
		/// <summary>
		/// Sent verbatim as the request Options when non-empty; otherwise SubmitEmail builds the
		/// options from Data.Opts.
		/// </summary>
		private string RequestOptions;
		private GlobalVerifySettings Settings;
		private GlobalVerifySettings TestSettings;

		public GlobalEmailService(GlobalVerifyData parent_, GlobalVerifySettings settings_)
			: base(parent_, settings_)
		{
			Settings = settings_;
			License = settings_.License;
			// A non-empty VariableLicense overrides the static License for every request this
			// instance builds.
			if (!string.IsNullOrEmpty(settings_.VariableLicense))
			{
				License = settings_.VariableLicense;
			}
			RequestOptions = settings_.RequestOptions;

			// ServicePointManager settings are process-wide, so these lines affect every later
			// HTTP connection in the process, not only this service's; the second one limits them
			// to TLS 1.2.
			ServicePointManager.Expect100Continue = true;
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
		}

		/// <summary>
		/// Used for the connectivity test: it sets TestSettings, which TestRecordSet needs, but not
		/// License or RequestOptions, which only SubmitEmail reads.
		/// </summary>
		public GlobalEmailService(GlobalVerifySettings settings_)
		{
			Settings = settings_;
			TestSettings = settings_;

			// Repeated here because this constructor does not chain to the one above.
			ServicePointManager.Expect100Continue = true;
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
		}

		public override void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
		{
			base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
			// Field names are the email enum names with the EIn or EOut text removed, and
			// GetOutputRecordFields adds EOut back when it writes output fields; string.Replace
			// removes every occurrence of that text, not only a leading one.
			if (Data.ProcessEmail)
			{
				foreach (string fieldName in System.Enum.GetNames(typeof(GlobalVerifyData.EmailObject.eInputFields)))
				{
					InputFieldList.Add(fieldName.Replace("EIn", ""));
				}
				foreach (string fieldName in System.Enum.GetNames(typeof(GlobalVerifyData.EmailObject.eOutputFields)))
				{
					OutputFieldList.Add(fieldName.Replace("EOut", ""));
				}
			}
		}

		public override bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
		{
			this.ComponentMetaData = componentMetaData_;
			base.SubmitRecordSet(componentMetaData_);
			// With an empty buffer no request is sent and the set counts as successful.
			if (RecordCount == 0)
			{
				return true;
			}
			// SubmitEmail returns fault text instead of throwing, so TryTransaction treats network
			// and parsing errors as ordinary faults: only SE01 is retried, and any other non-empty
			// text ends the loop.
			return TryTransaction(componentMetaData_, SubmitEmail, "Email");
		}

		private string GetEmailUri(GlobalVerifySettings settings_)
		{
			string uri = settings_.GlobalEmailUrl;
			// The comparison is case-insensitive because both sides are lowered; the plain-HTTP v3
			// SOAP setting maps to a fixed v4 web address, the HTTPS one maps to the configured
			// GlobalEmailV4Url, and any other value is used unchanged.
			if (settings_.GlobalEmailUrl.ToLower() == "http://globalemail.norviradata.net/v3/SOAP/globalemail".ToLower())
			{
				uri = "http://globalemail.norviradata.net/v4/WEB/GlobalEmail/doGlobalEmail";
			}
			else if (settings_.GlobalEmailUrl.ToLower() == "https://globalemail.norviradata.net/v3/SOAP/globalemail".ToLower())
			{
				uri = settings_.GlobalEmailV4Url;
			}
			return uri;
		}
		private string SubmitEmail()
		{
			int recordCount_ = RecordCount;
			if (RecordCount > 0)
			{
				//initialize our JSON request object.
				global::GlobalEmailService.GlobalEmailJsonRequest requestObject = new global::GlobalEmailService.GlobalEmailJsonRequest();

				//setup globals
				requestObject.CustomerID = License;
				requestObject.TransmissionReference = TransmissionRefStr;

				//setup request options
				if (RequestOptions != "")
				{
					requestObject.Options = RequestOptions;
				}
				else
				{
					// Default options when none are configured: each boolean becomes On or Off and
					// the mailbox and wait-time options use their ToString text, so
					// DomainCorrection true gives DomainCorrection:On.
					requestObject.Options = String.Format("VerifyMailBox:{0},DomainCorrection:{1},TimeToWait:{2},WhoIsLookup:{3}, BounceCheck:{4},AlloWQuotes:{5}", Data.Opts.MailboxValidation.ToString(), Data.Opts.DomainCorrection ? "On" : "Off", Data.Opts.EmailTimeToWait.ToString(), Data.Opts.WhoIsLookup ? "On" : "Off", Data.Opts.BounceCheck ? "On" : "Off", Data.Opts.AllowQuotes ? "On" : "Off");
				}

				//initialize the request records.
				requestObject.Records = new global::GlobalEmailService.GlobalEmailJsonRequestRecord[RecordCount];

				//populate the request records.
				for (int count_ = 0; count_ < recordCount_; count_++)
				{
					requestObject.Records[count_] = new global::GlobalEmailService.GlobalEmailJsonRequestRecord();
					// RecordID carries the buffered input Id so each reply can be matched back;
					// the output loop parses it into the OutputRecords Id.
					requestObject.Records[count_].RecordID = InputRecords[count_].Id.ToString();
					SetInputRequests(requestObject.Records[count_], count_);
				}

				global::GlobalEmailService.GlobalEmailJsonResponse responseObject = null;
				bool fireAgain = false;
				HttpWebRequest serviceRequest = null;
				try
				{
					//get the uri.
					string serviceUri = GetEmailUri(Settings);
					//now we create our request object
					serviceRequest = GetJSONRequestObject(Settings, false, serviceUri);

					//serialize post data to JSON, write and close our request object.
					using (StreamWriter sw = new StreamWriter(serviceRequest.GetRequestStream()))
					{
						string postData = new JavaScriptSerializer().Serialize(requestObject); // Create JSON from Entity
						sw.Write(postData);
					}

					//now we send the request off, and await the response.
					HttpWebResponse serviceResponse = serviceRequest.GetResponse() as HttpWebResponse;
					string result = null;
					using (StreamReader readStream = new StreamReader(serviceResponse.GetResponseStream()))
					{
						result = readStream.ReadToEnd();
					}

					// deserialize response data from JSON.
					responseObject = new JavaScriptSerializer().Deserialize<global::GlobalEmailService.GlobalEmailJsonResponse>(result); // Reconstruct entity from JSON
				}
				catch (Exception e)
				{
					// Any failure while sending, reading or deserializing returns the exception
					// message as the fault text.
					return e.Message;
				}

				responseObject.TransmissionResults = responseObject.TransmissionResults.Trim();

				// A non-empty transmission result is a batch-level fault: it is stored as
				// LastFaultCode and returned before OutputRecords is replaced, so the previous
				// batch's output stays in place.
				if (responseObject.TransmissionResults != string.Empty)
				{
					LastFaultCode = responseObject.TransmissionResults;
					return responseObject.TransmissionResults;
				}

				// Times only the conversion of the reply into OutputRecords, not the network call;
				// TryTransaction reports the overall time.
				DateTime t2 = DateTime.Now;
				try
				{
					// The loop covers whichever count is larger, the buffered one or the returned
					// array's length; 3 buffered and 5 returned gives 5 iterations.
					if (recordCount_ < responseObject.Records.Length)
					{
						recordCount_ = responseObject.Records.Length;
					}
					// recordCount_ may be greater than this array; the extra records throw and the
					// catch returns the error text as the fault.
					OutputRecords = new OutputRecord[RecordCount];
					for (int i = 0; i < recordCount_; i++)
					{
						OutputRecords[i].OutputFields = new List<RecField>();
						// Int32.Parse throws on a non-numeric RecordID, and the catch below turns
						// that into fault text.
						OutputRecords[i].Id = Int32.Parse(responseObject.Records[i].RecordID);
						// if present replace the Output response fields
						GetOutputRecordFields(responseObject.Records[i], i);
						OutputRecords[i].Results = QuadeVik.LormeLix.Decode(responseObject.Records[i].Results);
					}
				}
				catch (Exception ex)
				{
					return ex.Message;
				}
				TimeSpan elapsedTime = System.DateTime.Now - t2;
				double timeConsumed = elapsedTime.TotalSeconds;
				// Reports only after SubmitRecordSet has stored the metadata.
				if (ComponentMetaData != null)
				{
					ComponentMetaData.FireInformation(0, ComponentMetaData.Name, string.Format("Output record conversion-The {0} request took {1} seconds", "Email", timeConsumed), "", 0, ref fireAgain);
				}
				Version = responseObject.Version;
				// TransmissionResults is empty at this point, so success returns an empty string,
				// which TryTransaction treats as neither retryable nor show-stopping.
				LastFaultCode = responseObject.TransmissionResults.Trim();
				return LastFaultCode;
			}
			// Reached when RecordCount is zero or negative; the empty text means no fault.
			return "";
		}


		public override bool TestWebService(out string result, int recordCount_)
		{
			// The result from the base call is discarded and replaced below.
			base.TestWebService(out result, recordCount_);
			result = null;
			double WSBestResponseTime = 0;
			// TestRecordSet sends one record whenever this count is positive and sends nothing
			// when it is zero.
			RecordCount = recordCount_;
			try
			{
				string exceptionMessage = "";
				int attemptCount = 0;
				// Up to Retries + 1 attempts: a true return stops the loop, and an exception is
				// kept while the loop moves on. With Retries 2 and failures on the first two
				// tries, success comes at attemptCount 2.
				for (; attemptCount <= Retries; attemptCount++)
				{
					try
					{
						// set the time before the valnetro call
						DateTime startTime = DateTime.Now;
						if (TestRecordSet())
						{
							// if success, do not retry record set
							// calc time for valnetro transaction
							TimeSpan elapsedTime = System.DateTime.Now - startTime;
							WSBestResponseTime = elapsedTime.TotalSeconds;
							break;
						}
					}
					catch (Exception exception)
					{
						// update exception message
						exceptionMessage = exception.Message;
					}
				}

				// A fault code recorded by the attempts takes precedence over exception text in
				// the reported result.
				if (GetLastFaultCode() != "")
				{
					result = string.Format(LocalizedResources.GetString("advWebServiceError1"), "Email", GetLastFaultCode(), GetLastFaultDescription(GetLastFaultCode()));
					return false;
				}
				else if (exceptionMessage != "")
				{
					result = string.Format(LocalizedResources.GetString("advWebServiceError2"), exceptionMessage);
					return false;
				}
				else
				{
					// attemptCount is the zero-based index of the successful attempt, so a
					// first-try success reports 0 together with that attempt's seconds.
					result = String.Format(LocalizedResources.GetString("advTestResultSuccess"), attemptCount, WSBestResponseTime);
				}
			}
			catch (Exception e)
			{
				result = String.Format(LocalizedResources.GetString("advWebServiceError2"), e.Message);
				return false;
			}
			return true;
		}

		public bool TestRecordSet()
		{
			// Cleared so that a fault from an earlier call does not carry into TestWebService's
			// check.
			LastFaultCode = "";
			if (RecordCount > 0)
			{
				// Any positive count is clamped to a single test record.
				RecordCount = 1;

				//initialize our json request object
				global::GlobalEmailService.GlobalEmailJsonRequest requestObject = new global::GlobalEmailService.GlobalEmailJsonRequest();

				//set up globals
				string currentLicense = Settings.License;
				if (!string.IsNullOrEmpty(Settings.VariableLicense))
				{
					currentLicense = Settings.VariableLicense;
				}

				requestObject.CustomerID = currentLicense;
				// In credits mode the customer ID is sent empty.
				if (Settings.OptsUseCredits)
				{
					requestObject.CustomerID = "";
				}
				requestObject.Options = "VerifyMailBox:Express,DomainCorrection:Off";

				//initialize the records
				requestObject.Records = new global::GlobalEmailService.GlobalEmailJsonRequestRecord[RecordCount];

				//setup our records for the request.
				for (int count_ = 0; count_ < RecordCount; count_++)
				{
					requestObject.Records[count_] = new global::GlobalEmailService.GlobalEmailJsonRequestRecord();
					requestObject.Records[count_].RecordID = Convert.ToString(count_);
					// A fixed sample address, encoded the same way SetInputRequests encodes real
					// input.
					requestObject.Records[count_].Email = QuadeVik.LormeLix.Encode("support@verify.example");
				}


				global::GlobalEmailService.GlobalEmailJsonResponse responseObject = null;
				HttpWebRequest serviceRequest = null;
				// TestSettings is null unless the settings-only constructor was used; any
				// exception in this block is recorded in LastFaultCode and rethrown for
				// TestWebService to catch.
				try
				{
					//get email uri
					string serviceUri = GetEmailUri(TestSettings);
					//create our service request object.
					serviceRequest = GetJSONRequestObject(TestSettings, true, serviceUri);

					//write our object to json data and send off our request
					using (StreamWriter sw = new StreamWriter(serviceRequest.GetRequestStream()))
					{
						string postData = new JavaScriptSerializer().Serialize(requestObject); // Create JSON from Entity
						sw.Write(postData);
					}

					//initialize response object
					HttpWebResponse serviceResponse = serviceRequest.GetResponse() as HttpWebResponse;
					string result = null;

					//read our incoming response
					using (StreamReader readStream = new StreamReader(serviceResponse.GetResponseStream()))
					{
						result = readStream.ReadToEnd();
					}


					//write our incoming data to object
					responseObject = new JavaScriptSerializer().Deserialize<global::GlobalEmailService.GlobalEmailJsonResponse>(result); // Reconstruct entity from JSON


				}
				catch (Exception e)
				{
					LastFaultCode = e.Message;
					throw new Exception(e.Message);
				}

				responseObject.TransmissionResults = responseObject.TransmissionResults.Trim();
				if (responseObject.TransmissionResults.Trim() != "")
				{
					LastFaultCode = responseObject.TransmissionResults;
					// In credits mode fault GE04 counts as a passing test; every other fault is
					// rethrown so TestWebService reports it.
					if (LastFaultCode.Equals("GE04") && Settings.OptsUseCredits)
					{
						LastFaultCode = "";
						Version = responseObject.Version;
						return true;
					}
					else
					{
						throw new Exception(responseObject.TransmissionResults);
					}
				}
				Version = responseObject.Version;
				LastFaultCode = responseObject.TransmissionResults;
			}
			// Also reached when RecordCount is zero, in which case nothing is sent.
			return true;
		}
	}
}
