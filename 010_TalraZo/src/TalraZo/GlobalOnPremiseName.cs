/*
 * Sends a batch of name records to the name service as one JSON POST and copies the parsed reply
 * into the output records. The constructor also sets process-wide ServicePointManager options for
 * later requests. SubmitRecordSet passes SubmitName to the base class's TryTransaction. SubmitName
 * builds the options, records and request inline, and returns an empty string on success or the
 * error text otherwise.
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
	public class GlobalOnPremiseName : GlobalOnPremiseProcess
	{
		string RequestOptions = "";
		GlobalVerifySettings Settings;

		public GlobalOnPremiseName(GlobalVerifyData data_, GlobalVerifySettings settings_)
			: base(data_, settings_)
		{
			Settings = settings_;
			CustomerId = settings_.GetCustomerId();
			RequestOptions = settings_.RequestOptions;
			// These are static ServicePointManager settings, so they affect every later request in
			// the process, not only this service. Connections are limited to TLS 1.2.
			ServicePointManager.Expect100Continue = true;
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
		}

		/// <summary>
		/// Each field name is the enum member name with every "NIn" or "NOut" removed. Nothing is
		/// added unless name processing is enabled.
		/// </summary>
		public override void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
		{
			base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
			if (Data.ProcessName)
			{
				foreach (string InputField in Enum.GetNames(typeof(GlobalVerifyData.NameObject.eInputFields)))
				{
					InputFieldList.Add(InputField.Replace("NIn", ""));
				}
				foreach (string outputField in Enum.GetNames(typeof(GlobalVerifyData.NameObject.eOutputFields)))
				{
					OutputFieldList.Add(outputField.Replace("NOut", ""));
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

			return TryTransaction(componentMetaData_, new WebServiceFunction(SubmitName), "OPName");
		}

		private string SubmitName()
		{
			int maxRecords = RecordCount;
			if (RecordCount > 0)
			{
				var JSONRequest = new global::GlobalNameService.GlobalNameJsonRequest();
				JSONRequest.CustomerID = CustomerId.ToString();

				// set options
				if (RequestOptions != "")
				{
					JSONRequest.Options = RequestOptions;
				}
				else
				{
					string order = string.Empty;
					// Items are joined with '|' and no trailing separator, so three entries A, B
					// and C give "A|B|C".
					for (int i = 0; i < Data.Opts.SalutationOrder.Length; i++)
					{
						order += Data.Opts.SalutationOrder[i].ToString();
						if (i != Data.Opts.SalutationOrder.Length - 1)
						{
							order += "|";
						}
					}

					// Enum options are sent as their integer values. FirstNameCorrection is sent
					// as ON or OFF, LegacySalutation as On or Off, and the prefix, suffix and slug
					// are sent as they are.
					JSONRequest.Options = string.Format("DOPTIONSHOWAPIINFO:FALSE,CorrectFirstName:{0},NameHint:{1},MiddleNameLogic:{2},GenderAggression:{3}, GenderPopulation:{4},SalutationPrefix:{5},SalutationSuffix:{6},SalutationSlug:{7},Salutation:{8},LegacySalutation:{9}",
						Data.Opts.FirstNameCorrection ? "ON" : "OFF",
						((int)Data.Opts.NameOrderHint).ToString(),
						((int)Data.Opts.MiddleNameLogic).ToString(),
						((int)Data.Opts.GenderAggression).ToString(),
						((int)Data.Opts.GenderPopulation).ToString(),
						Data.Opts.SalutationPrefix,
						Data.Opts.SalutationSuffix,
						Data.Opts.SalutationSlug,
						order,
						Data.Opts.LegacySalutation ? "On" : "Off");
				}

				JSONRequest.Records = new global::GlobalNameService.GlobalNameJsonRequestRecord[RecordCount];
				for (int recordIndex = 0; recordIndex < RecordCount; recordIndex++)
				{
					JSONRequest.Records[recordIndex] = new global::GlobalNameService.GlobalNameJsonRequestRecord();
					JSONRequest.Records[recordIndex].RecordID = InputRecords[recordIndex].Id.ToString();
					SetInputRequests(JSONRequest.Records[recordIndex], recordIndex);
				}

				HttpWebRequest JSONRequestName = null;
				global::GlobalNameService.GlobalNameJsonResponse JSONResponse = null;

				try
				{
					// A new request is created for each batch because an HttpWebRequest can be
					// submitted only once. The timeout converts TimeOut from seconds to
					// milliseconds.
					JSONRequestName = (HttpWebRequest)System.Net.WebRequest.Create(Settings.GlobalNameUrl);
					JSONRequestName.Method = "POST";
					JSONRequestName.Accept = "application/json";
					if (Proxy)
					{
						JSONRequestName.Proxy = new WebProxy(ProxyUrl, true);
						if (ProxyUser != "" || ProxyPassword != "")
						{
							JSONRequestName.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
						}
					}
					JSONRequestName.Timeout = TimeOut * 1000;

					using (StreamWriter streamWriter = new StreamWriter(JSONRequestName.GetRequestStream()))
					{
						string requestJson = new JavaScriptSerializer().Serialize(JSONRequest);
						streamWriter.Write(requestJson);
					}
					HttpWebResponse response = JSONRequestName.GetResponse() as HttpWebResponse;
					using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
					{
						string responseJson = streamReader.ReadToEnd();
						JSONResponse = new JavaScriptSerializer().Deserialize<global::GlobalNameService.GlobalNameJsonResponse>(responseJson);
					}
				}
				catch (Exception ex)
				{
					return (ex.Message);
				}

				// The comparison uses the trimmed text, but the untrimmed TransmissionResults is
				// what gets returned.
				if (JSONResponse.TransmissionResults.Trim() != String.Empty)
				{
					return JSONResponse.TransmissionResults;
				}
				try
				{
					// A null Records array keeps maxRecords at the sent count; the loop then
					// throws, and the catch returns the error text.
					if (JSONResponse.Records != null && maxRecords < JSONResponse.Records.Length)
					{
						maxRecords = JSONResponse.Records.Length;
					}
					// Results are written into the existing OutputRecords array; this path
					// allocates no new array.
					for (int recordIndex = 0; recordIndex < maxRecords; recordIndex++)
					{
						OutputRecords[recordIndex].OutputFields = new List<RecField>();
						OutputRecords[recordIndex].Id = int.Parse(JSONResponse.Records[recordIndex].RecordID);
						GetOutputRecordFields(JSONResponse.Records[recordIndex], recordIndex);
						OutputRecords[recordIndex].Results = LormeLix.Decode(JSONResponse.Records[recordIndex].Results);
						if (OutputRecords[recordIndex].Results.Contains("DE"))
						{
							// For example, a decoded "DE" becomes "NS01".
							OutputRecords[recordIndex].Results = OutputRecords[recordIndex].Results.Replace("DE", "NS01");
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
