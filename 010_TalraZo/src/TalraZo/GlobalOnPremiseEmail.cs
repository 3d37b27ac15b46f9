/*
 * Sends a batch of email records to the email service as a single JSON POST and maps the reply
 * back into output records. SubmitRecordSet hands SubmitEmail to the base class's TryTransaction.
 * SubmitEmail builds the options and records, opens a fresh request through NewServiceRequest, and
 * deserializes the response. It returns an empty string on success, and otherwise the service or
 * exception text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Script.Serialization;
using System.IO;
using System.Web;

using QuadeVik;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace TalraZo
{
	public class GlobalOnPremiseEmail : GlobalOnPremiseProcess
	{
		/// <summary>
		/// A request object serves one submission only, so each batch builds a new one.
		/// </summary>
		HttpWebRequest JSONServiceRequest = null;
		string ServiceUrl;

		string RequestOptions = "";

		public GlobalOnPremiseEmail(GlobalVerifyData data_, GlobalVerifySettings settings_)
			: base(data_, settings_)
		{
			ServiceUrl = settings_.GlobalEmailUrl;
			CustomerId = settings_.GetCustomerId();
			RequestOptions = settings_.RequestOptions;
		}

		/// <summary>
		/// Proxy, ProxyUrl, ProxyUser, ProxyPassword and TimeOut come from the base class. TimeOut
		/// is in seconds, so a value of 30 becomes a 30000 ms request timeout.
		/// </summary>
		private void NewServiceRequest()
		{
			JSONServiceRequest = (HttpWebRequest)System.Net.WebRequest.Create(ServiceUrl);
			JSONServiceRequest.Method = "POST";
			JSONServiceRequest.Accept = "application/json";
			JSONServiceRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
			JSONServiceRequest.AutomaticDecompression = DecompressionMethods.GZip;

			if (Proxy)
			{
				JSONServiceRequest.Proxy = new WebProxy(ProxyUrl, true);
				// Credentials are attached only when a user name or a password is set; otherwise
				// the proxy is used without them.
				if (ProxyUser != "" || ProxyPassword != "")
				{
					JSONServiceRequest.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
				}
			}
			JSONServiceRequest.Timeout = TimeOut * 1000;
		}

		/// <summary>
		/// Enum member names become field names by removing every "EIn" or "EOut" substring, so a
		/// member named EInX adds "X". Nothing is added unless email processing is enabled.
		/// </summary>
		public override void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
		{
			base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
			if (Data.ProcessEmail)
			{
				foreach (string InputField in Enum.GetNames(typeof(GlobalVerifyData.EmailObject.eInputFields)))
				{
					InputFieldList.Add(InputField.Replace("EIn", ""));
				}
				foreach (string outputField in Enum.GetNames(typeof(GlobalVerifyData.EmailObject.eOutputFields)))
				{
					OutputFieldList.Add(outputField.Replace("EOut", ""));
				}
			}
		}

		public override bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
		{
			base.SubmitRecordSet(componentMetaData_);

			// An empty batch counts as success and makes no web call.
			if (RecordCount == 0)
			{
				return true;
			}

			// The "OPEmail" label is passed to TryTransaction with SubmitEmail as the function
			// that does the work.
			return TryTransaction(componentMetaData_, new WebServiceFunction(SubmitEmail), "OPEmail");
		}

		/// <summary>
		/// submits the email object to the service
		/// </summary>
		/// <returns></returns>
		private string SubmitEmail()
		{
			int maxRecords = RecordCount;
			if (RecordCount > 0)
			{
				var JSONRequest = new global::GlobalEmailService.GlobalEmailJsonRequest();
				JSONRequest.CustomerID = CustomerId.ToString();
				// Explicit RequestOptions from the settings replace the whole option string built
				// from Data.Opts.
				if (RequestOptions != "")
				{
					JSONRequest.Options = RequestOptions;
				}
				else
				{
					// Flags become On or Off, so DomainCorrection true gives
					// "DomainCorrection:On". MailboxValidation and EmailTimeToWait are inserted
					// through ToString.
					JSONRequest.Options = string.Format("VerifyMailBox:{0},DomainCorrection:{1},TimeToWait:{2},WhoIsLookup:{3},BounceCheck:{4},AllowQuotes:{5}",
						Data.Opts.MailboxValidation.ToString(), Data.Opts.DomainCorrection ? "On" : "Off", Data.Opts.EmailTimeToWait.ToString(), Data.Opts.WhoIsLookup ? "On" : "Off",
						Data.Opts.BounceCheck ? "On" : "Off", Data.Opts.AllowQuotes ? "On" : "Off");
				}

				JSONRequest.Records = new global::GlobalEmailService.GlobalEmailJsonRequestRecord[RecordCount];
				for (int recordIndex = 0; recordIndex < RecordCount; recordIndex++)
				{
					JSONRequest.Records[recordIndex] = new global::GlobalEmailService.GlobalEmailJsonRequestRecord();
					// Each RecordID is the input Id as text; it is parsed back with int.Parse when
					// the reply is mapped.
					JSONRequest.Records[recordIndex].RecordID = InputRecords[recordIndex].Id.ToString();
					SetInputRequests(JSONRequest.Records[recordIndex], recordIndex);
				}

				global::GlobalEmailService.GlobalEmailJsonResponse JSONResponse = null;
				try
				{
					NewServiceRequest();
					using (StreamWriter streamWriter = new StreamWriter(JSONServiceRequest.GetRequestStream()))
					{
						string requestJson = new JavaScriptSerializer().Serialize(JSONRequest);
						streamWriter.Write(requestJson);
					}
					HttpWebResponse response = JSONServiceRequest.GetResponse() as HttpWebResponse;
					using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
					{
						string responseJson = streamReader.ReadToEnd();
						JSONResponse = new JavaScriptSerializer().Deserialize<global::GlobalEmailService.GlobalEmailJsonResponse>(responseJson);
					}
				}
				catch (Exception ex)
				{
					return (ex.Message);
				}

				// A non-blank TransmissionResults marks a batch-level failure and is returned as
				// the error. When the method reaches its final return, the trimmed value is
				// therefore empty.
				JSONResponse.TransmissionResults = JSONResponse.TransmissionResults.Trim();
				if (JSONResponse.TransmissionResults != String.Empty)
				{
					return JSONResponse.TransmissionResults;
				}
				try
				{
					// If the service returns more records than were sent, the loop runs past
					// OutputRecords, and the exception message is returned by the catch below.
					if (maxRecords < JSONResponse.Records.Length)
					{
						maxRecords = JSONResponse.Records.Length;
					}

					OutputRecords = new OutputRecord[RecordCount];
					for (int recordIndex = 0; recordIndex < maxRecords; recordIndex++)
					{
						OutputRecords[recordIndex].OutputFields = new List<RecField>();
						OutputRecords[recordIndex].Id = int.Parse(JSONResponse.Records[recordIndex].RecordID);
						GetOutputRecordFields(JSONResponse.Records[recordIndex], recordIndex);
						OutputRecords[recordIndex].Results = LormeLix.Decode(JSONResponse.Records[recordIndex].Results);
						if (OutputRecords[recordIndex].Results.Contains("DE"))
						{
							// For example, a decoded "DE,ES01" becomes "EE01,ES02,ES01".
							OutputRecords[recordIndex].Results = OutputRecords[recordIndex].Results.Replace("DE", "EE01,ES02");
						}
					}
				}
				catch (Exception ex)
				{
					return (ex.Message);
				}
				return JSONResponse.TransmissionResults.Trim();
			}
			return "";
		}
	}
}
