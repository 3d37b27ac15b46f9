/*
 * Sends buffered phone records to the configured phone endpoint through the base class's
 * TryTransaction retry loop and fills OutputRecords from the reply. The constructor settles the
 * endpoint once. SubmitPhone then builds its own HttpWebRequest from the proxy, timeout and
 * customer ID fields that the base constructor copied from settings, posts the records as JSON and
 * maps each returned record back by its RecordID. Errors are returned as text rather than thrown,
 * so TryTransaction retries only the SE01 fault.
 */
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Net;
using System.Web.Script.Serialization;
using GlobalPhoneService;
using TalriRex;

namespace TalraZo
{
	/// <summary>
	/// Sends buffered phone records to the valnetro as one JSON POST and copies the returned
	/// fields into OutputRecords.
	/// </summary>
	public class GlobalOnPremisePhone : GlobalOnPremiseProcess
	{
		private string RequestOptions;
		private string uri;
		public GlobalOnPremisePhone(GlobalVerifyData data_, GlobalVerifySettings settings_) : base(data_, settings_)
		{
			uri = settings_.GlobalPhoneUrl;
			CustomerId = settings_.GetCustomerId();
			RequestOptions = settings_.RequestOptions;
			// The two v3 SOAP settings, compared case-insensitively, are replaced by the v4 web
			// address with the same scheme; any other value is kept.
			if (uri.ToLower() == "http://globalphone.norviradata.net/V3/SOAP/GlobalPhone".ToLower())
			{
				uri = "http://globalphone.norviradata.net/v4/WEB/GlobalPhone";
				return;
			}
			if (uri.ToLower() == "https://globalphone.norviradata.net/V3/SOAP/GlobalPhone".ToLower())
			{
				uri = "https://globalphone.norviradata.net/v4/WEB/GlobalPhone";
			}
		}

		public override void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
		{
			base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
			// Enum names lose their PIn or POut text, and GetOutputRecordFields adds POut back
			// when it writes output fields.
			if (Data.ProcessPhone)
			{
				foreach (string item in Enum.GetNames(typeof(GlobalVerifyData.PhoneObject.eInputFields)))
				{
					InputFieldList.Add(item.Replace("PIn", ""));
				}
				foreach (string item2 in Enum.GetNames(typeof(GlobalVerifyData.PhoneObject.eOutputFields)))
				{
					OutputFieldList.Add(item2.Replace("POut", ""));
				}
			}
		}

		public override bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
		{
			base.SubmitRecordSet(componentMetaData_);
			if (RecordCount == 0)
			{
				return true;
			}
			return TryTransaction(componentMetaData_, SubmitPhone, "OPPhone");
		}

		private string SubmitPhone()
		{
			int recordCount = RecordCount;
			if (RecordCount > 0)
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
				request.Method = "POST";
				request.Accept = "application/json";
				// A WebProxy whose second argument is true bypasses the proxy for local addresses;
				// credentials are attached only if a user or a password is set.
				if (Proxy)
				{
					WebProxy webProxy = new WebProxy(ProxyUrl, true);
					request.Proxy = webProxy;
					if (ProxyUser != "" || ProxyPassword != "")
					{
						request.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
					}
				}
				// TimeOut is in seconds and HttpWebRequest.Timeout is in milliseconds, so a
				// setting of 30 becomes 30000.
				request.Timeout = TimeOut * 1000;
				GlobalPhoneJsonRequest globalPhoneJsonRequest = new GlobalPhoneJsonRequest();
				globalPhoneJsonRequest.CustomerID = CustomerId.ToString();
				if (RequestOptions != "")
				{
					globalPhoneJsonRequest.Options = RequestOptions;
				}
				else
				{
					// Defaults built from Data.Opts when no options string is configured; CallerID
					// is sent as True or False.
					globalPhoneJsonRequest.Options = $"VerifyPhone:{Data.Opts.PhoneVerificationOption.ToString()},DefaultCallingCode:{Data.Opts.DefaultCallingCode},TimeToWait:{Data.Opts.PhoneTimeToWait.ToString()},CallerID:{(Data.Opts.CallerID ? "True" : "False")}";
				}
				globalPhoneJsonRequest.Records = new GlobalPhoneJsonRequestRecord[RecordCount];
				for (int i = 0; i < RecordCount; i++)
				{
					globalPhoneJsonRequest.Records[i] = new GlobalPhoneJsonRequestRecord();
					globalPhoneJsonRequest.Records[i].RecordID = InputRecords[i].Id.ToString();
					SetInputRequests(globalPhoneJsonRequest.Records[i], i);
				}
				GlobalPhoneJsonResponse globalPhoneJsonResponse = null;
				try
				{
					using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
					{
						string postData = new JavaScriptSerializer().Serialize(globalPhoneJsonRequest);
						streamWriter.Write(postData);
					}
					HttpWebResponse response = request.GetResponse() as HttpWebResponse;
					string responseText = null;
					using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
					{
						responseText = streamReader.ReadToEnd();
					}
					globalPhoneJsonResponse = new JavaScriptSerializer().Deserialize<GlobalPhoneJsonResponse>(responseText);
				}
				catch (Exception ex)
				{
					return ex.Message;
				}
				// A batch-level fault is returned untrimmed, and OutputRecords is left as it was.
				if (globalPhoneJsonResponse.TransmissionResults.Trim() != string.Empty)
				{
					return globalPhoneJsonResponse.TransmissionResults;
				}
				try
				{
					// Iterates over the larger of the buffered and returned counts, while the
					// output array has only RecordCount slots; an index past the end throws and
					// its message becomes the fault.
					if (recordCount < globalPhoneJsonResponse.Records.Length)
					{
						recordCount = globalPhoneJsonResponse.Records.Length;
					}
					OutputRecords = new OutputRecord[RecordCount];
					for (int j = 0; j < recordCount; j++)
					{
						OutputRecords[j].OutputFields = new List<RecField>();
						// Parsing the returned RecordID restores the buffered input Id that was
						// sent with the request.
						OutputRecords[j].Id = int.Parse(globalPhoneJsonResponse.Records[j].RecordID);
						GetOutputRecordFields(globalPhoneJsonResponse.Records[j], j);
						OutputRecords[j].Results = QuadeVik.LormeLix.Decode(globalPhoneJsonResponse.Records[j].Results);
					}
				}
				catch (Exception ex)
				{
					return ex.Message;
				}
				// Empty on success, because a non-empty result was already returned above.
				return globalPhoneJsonResponse.TransmissionResults.Trim();
			}
			return "";
		}
	}
}
