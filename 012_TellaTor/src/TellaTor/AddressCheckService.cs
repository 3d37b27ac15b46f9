/*
 * Wraps the AddressCheck web service: the constructors set the client's endpoint, proxy,
 * compression and timeout. DetermineCountry decides between US and Canada for a record, trying the
 * configured country, then a Country field, then the postal code format. Only if all of those fail
 * does it ask the service, with US as the fallback. TestWebService calls TestRecordSet up to
 * Retries+1 times and reports through LastFaultCode, which TestRecordSet sets on every reply.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using QuadeVik;

namespace TellaTor
{
	public class AddressCheckService : COAService
	{
		public enum eCountry { US = 0, Canada = 1 };
		/// <summary>
		/// Matches a five-digit ZIP or a ZIP+4 such as 12345 or 12345-6789, but not 123456.
		/// </summary>
		private Regex usZipCodePattern = new Regex(@"^\b\d{5}(-\d{4})?\b$", RegexOptions.Compiled);
		/// <summary>
		/// Matches the letter-digit form such as A1B 2C3 or A1B-2C3, with the first letter limited
		/// to the listed set.
		/// </summary>
		private Regex canadaZipCodePattern = new Regex(@"^[ABCEGHJKLMNPRSTVXY]\d[A-Z][- ]?\d[A-Z]\d$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

		private mdAddressCheck.Service Service = new mdAddressCheck.Service();

		public AddressCheckService(SmartMoverData data_, SmartMoverSettings settings_)
			: base(data_, settings_)
		{
			// Proxy, compression and timeout values come from the inherited settings; credentials
			// are attached only when a user or a password is given.
			Service.Url = settings_.AddressCheckUrl;
			if (Proxy)
			{
				Service.Proxy = new System.Net.WebProxy(ProxyUrl, true);
				if (ProxyUser != "" || ProxyPassword != "")
				{
					Service.Proxy.Credentials = new System.Net.NetworkCredential(ProxyUser, ProxyPassword);
				}
			}
			Service.EnableDecompression = Compression;
			// TimeOut is in seconds and the client expects milliseconds, so 30 becomes 30000.
			Service.Timeout = TimeOut * 1000;
		}

		/// <summary>
		/// Configures the client from explicit values, with the same proxy, credential and timeout
		/// rules as the settings-based constructor.
		/// </summary>
		public AddressCheckService(string url_, bool proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_,
									bool compression_, int timeOut_, int retries_)
		{
			Service.Url = url_;
			if (proxy_)
			{
				Service.Proxy = new System.Net.WebProxy(proxyUrl_, true);
				if (proxyUser_ != "" || proxyPassword_ != "")
				{
					Service.Proxy.Credentials = new System.Net.NetworkCredential(proxyUser_, proxyPassword_);
				}
			}
			Service.EnableDecompression = compression_;
			Service.Timeout = timeOut_ * 1000;
		}

		/// <summary>
		/// Field names and the Country values US and CA are compared case-sensitively, and each
		/// step returns only when it decides the country.
		/// </summary>
		public eCountry DetermineCountry(List<RecField> record)
		{
			if (Data.SmartMover.Country == SmartMoverData.SmartMoverObject.eCountries.US) return eCountry.US;
			else if (Data.SmartMover.Country == SmartMoverData.SmartMoverObject.eCountries.Canada) return eCountry.Canada;

			RecField CountryField = record.Find(delegate(RecField item) { return item.Field.Equals("Country"); });
			if (CountryField != null)
			{
				if (CountryField.Value.Equals("US")) return eCountry.US;
				else if (CountryField.Value.Equals("CA")) return eCountry.Canada;
			}

			RecField PostalCodeField = record.Find(delegate(RecField item) { return item.Field.Equals("PostalCode"); });
			if (PostalCodeField != null)
			{
				if (usZipCodePattern.Match(PostalCodeField.Value).Success) return eCountry.US;
				else if (canadaZipCodePattern.Match(PostalCodeField.Value).Success) return eCountry.Canada;
			}

			RecField AddressLine1Field = record.Find(delegate(RecField item) { return item.Field.Equals("AddressLine1"); });
			RecField AddressLine2Field = record.Find(delegate(RecField item) { return item.Field.Equals("AddressLine2"); });
			RecField CityField = record.Find(delegate(RecField item) { return item.Field.Equals("City"); });
			RecField StateField = record.Find(delegate(RecField item) { return item.Field.Equals("State"); });
			RecField Plus4Field = record.Find(delegate(RecField item) { return item.Field.Equals("Plus4"); });

			// Fields absent from the record are sent as empty strings in a single-record request.
			mdAddressCheck.ResponseArray Response = new mdAddressCheck.ResponseArray();
			mdAddressCheck.RequestArray Inputs = new mdAddressCheck.RequestArray();
			Inputs.CustomerID = QuadeVik.mdLicense.DecryptString("");
			Inputs.Record = new mdAddressCheck.RequestArrayRecord[1];
			Inputs.Record[0] = new mdAddressCheck.RequestArrayRecord();
			Inputs.Record[0].AddressLine1 = (AddressLine1Field != null ? AddressLine1Field.Value : "");
			Inputs.Record[0].AddressLine2 = (AddressLine2Field != null ? AddressLine2Field.Value : "");
			Inputs.Record[0].City = (CityField != null ? CityField.Value : "");
			Inputs.Record[0].State = (StateField != null ? StateField.Value : "");
			Inputs.Record[0].Zip = (PostalCodeField != null ? PostalCodeField.Value : "");
			Inputs.Record[0].Plus4 = (Plus4Field != null ? Plus4Field.Value : "");
			int Tries;
			for (Tries = 0; Tries <= Retries; Tries++)
			{
				// An exception thrown by this call is not caught here and reaches the caller.
				Response = Service.doAddressCheck(Inputs);
				break;
			}

			// if no errors were returned
			if (Tries <= Retries && Response.Results.Trim() == "")
			{
				// The service's answer decides only when its country abbreviation is US or CA; any
				// other answer, or a non-empty result, falls through to US.
				if (Response.Record[0].Address.Country.Abbreviation == "US") return eCountry.US;
				else if (Response.Record[0].Address.Country.Abbreviation == "CA") return eCountry.Canada;
			}
			return eCountry.US;
		}

		/// <summary>
		/// Sets result to a localized message. It returns false with the fault code and its
		/// description when the service reported codes, and false with the last exception message
		/// when every attempt threw. Otherwise it returns true.
		/// </summary>
		public override bool TestWebService(out string result, int recordCount_)
		{
            base.TestWebService(out result, recordCount_);
			result = null;
			RecordCount = recordCount_;
			try
			{
				string LastException = "";
				int Ctr;
				double Time = 0.0;
				// Attempts are counted from 0, so on success Ctr is the number of failed attempts
				// before it; a success on the second try reports 1.
				for (Ctr = 0; Ctr <= Retries; Ctr++)
				{
					try
					{
						DateTime Start = DateTime.Now;
						if (TestRecordSet())
						{
							Time = (DateTime.Now - Start).TotalSeconds;
							// Clearing the message drops an exception left by an earlier failed
							// attempt.
							LastException = "";
							break;
						}
					}
					catch (Exception exc)
					{
						LastException = exc.Message;
					}
				}

				// TestRecordSet overwrites LastFaultCode on every reply, so codes from a failed
				// attempt do not survive a later success.
				if (LastFaultCode.Trim() != "")
				{
					string FaultDesc = GetLastFaultDescription(LastFaultCode);
					result = String.Format(LocalizedResources.GetString("advWebServiceError1"), "AddressCheck", LastFaultCode, FaultDesc);
					return false;
				}
				else if (LastException != "")
				{
					result = String.Format(LocalizedResources.GetString("advWebServiceError2"), LastException);
					return false;
				}
				else result = String.Format(LocalizedResources.GetString("advTestResultSuccess"), Ctr, Time);
			}
			catch (Exception exc)
			{
				// A failure while building the report is also returned as a message instead of
				// being thrown.
				result = String.Format(LocalizedResources.GetString("advWebServiceError2"), exc.Message);
				return false;
			}
            return true;
		}

        /// <summary>
        /// Sends one fixed sample record and returns true when the reply carries no result codes;
        /// otherwise it stores the codes in LastFaultCode and throws with them, so the caller's
        /// retry loop counts the failure.
        /// </summary>
        private bool TestRecordSet()
		{
			// Exactly one record is sent, whatever count was passed to TestWebService.
			RecordCount = 1;
			if (RecordCount > 0)
			{
				mdAddressCheck.ResponseArray Response = new mdAddressCheck.ResponseArray();
				mdAddressCheck.RequestArray Request = new mdAddressCheck.RequestArray();
				Request.CustomerID = QuadeVik.mdLicense.DecryptString("");
				Request.Record = new mdAddressCheck.RequestArrayRecord[RecordCount];
				Request.Record[0] = new mdAddressCheck.RequestArrayRecord();
				Request.Record[0].AddressLine1 = "500 Imperial Hwy";
				Request.Record[0].City = "Brea";
				Request.Record[0].State = "CA";
				Request.Record[0].Zip = "92821";

				Response = Service.doAddressCheck(Request);
				Response.Results = Response.Results.Trim();
				if (Response.Results != "")
				{
					LastFaultCode = Response.Results;
					throw new Exception(Response.Results);
				}
				LastFaultCode = Response.Results;
				// Version is taken from the successful reply.
				Version = Response.Version;
			}
			return true;
		}
	}
}
