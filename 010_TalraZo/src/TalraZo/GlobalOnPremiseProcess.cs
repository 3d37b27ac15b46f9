/*
 * Holds the shared batching and transmission logic that the service classes extend, plus tables of
 * field-name constants. FillOnPremiseBucket fills one InputRecords slot per call until
 * RecordsPerTransmission is reached. A subclass's SubmitRecordSet override then sends RecordCount
 * records through TryTransaction, which runs the subclass delegate up to Retries + 1 times and
 * reports through the SSIS component metadata. SetInputRequests and GetOutputRecordFields use
 * reflection to copy values between buffered records and request or response objects by matching
 * property names to field names.
 */
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Web.Script.Serialization;
using System.Text.RegularExpressions;
using TalriRex;
using QuadeVik;

namespace TalraZo
{
	public class cInFields
	{
		public const string InOrganization = "inputOrganization";
		public const string InAddressLine1 = "inputAddressLine1";
		public const string InAddressLine2 = "inputAddressLine2";
		public const string InAddressLine3 = "inputAddressLine3";
		public const string InAddressLine4 = "inputAddressLine4";
		public const string InAddressLine5 = "inputAddressLine5";
		public const string InAddressLine6 = "inputAddressLine6";
		public const string InAddressLine7 = "inputAddressLine7";
		public const string InAddressLine8 = "inputAddressLine8";
		public const string InDoubleDependentLocality = "inputDoubleDependentLocality";
		public const string InDependentLocality = "inputDependentLocality";
		public const string InLocality = "inputLocality";
		public const string InSubAdministrativeArea = "inputSubAdministrativeArea";
		public const string InAdministrativeArea = "inputAdministrativeArea";
		public const string InPostalCode = "inputPostalCode";
		public const string InSubNationalArea = "inputSubNationalArea";
		public const string InCountry = "inputCountry";
	}
	public class cOutFields
	{
		//Verification Output Fields
		public const string OutFormattedAddress = "formattedAddress";
		public const string OutOrganization = "organization";
		public const string OutAddressLine1 = "addressLine1";
		public const string OutAddressLine2 = "addressLine2";
		public const string OutAddressLine3 = "addressLine3";
		public const string OutAddressLine4 = "addressLine4";
		public const string OutAddressLine5 = "addressLine5";
		public const string OutAddressLine6 = "addressLine6";
		public const string OutAddressLine7 = "addressLine7";
		public const string OutAddressLine8 = "addressLine8";
		public const string OutSubPremises = "subPremises";
		public const string OutDoubleDependentLocality = "doubleDependentLocality";
		public const string OutDependentLocality = "dependentLocality";
		public const string OutLocality = "locality";
		public const string OutSubAdministrativeArea = "subAdministrativeArea";
		public const string OutAdministrativeArea = "administrativeArea";
		public const string OutPostalCode = "postalCode";
		public const string OutSubNationalArea = "subNationalArea";
		public const string OutCountryName = "countryName";
		public const string OutCountryISO3166_1_Alpha2 = "iso2Code";
		public const string OutCountryISO3166_1_Alpha3 = "iso3Code";
		public const string OutCountryISO3166_1_Numeric = "isoCountryNumber";
		public const string OutAddressType = "addressTypeCode";
		public const string OutAddressKey = "addressKey";
		public const string OutBuilding = "building";
		public const string OutPremisesType = "premisesType";
		public const string OutPremisesNumber = "premisesNumber";
		public const string OutSubPremisesType = "subPremisesType";
		public const string OutSubPremisesNumber = "subPremisesNumber";
		public const string OutThoroughfare = "thoroughfare";
		public const string OutThoroughfarePreDirection = "thoroughfarePreDirection";
		public const string OutThoroughfareLeadingType = "thoroughfareLeadingType";
		public const string OutThoroughfareName = "thoroughfareName";
		public const string OutThoroughfareTrailingType = "thoroughfareTrailingType";
		public const string OutThoroughfarePostDirection = "thoroughfarePostDirection";
		public const string OutDependentThoroughfare = "dependentThoroughfare";
		public const string OutDependentThoroughfarePreDirection = "dependentThoroughfarePreDirection";
		public const string OutDependentThoroughfareLeadingType = "dependentThoroughfareLeadingType";
		public const string OutDependentThoroughfareName = "dependentThoroughfareName";
		public const string OutDependentThoroughfareTrailingType = "dependentThoroughfareTrailingType";
		public const string OutDependentThoroughfarePostDirection = "dependentThoroughfarePostDirection";
		public const string OutPostBox = "postBox";
		public const string OutLatitude = "latitude";
		public const string OutLongitude = "longitude";

		/// <summary>
		/// Output parameter names that TestOnPremiseSrv reads from the mdGlobalAddr wrapper after
		/// initialization.
		/// </summary>
		public const string InitializeErrorString = "initializeErrorString";
		public const string BuildNumber = "buildNumber";
	}

	public class GlobalOnPremiseProcess
	{
		// Local Resource Manager
		protected QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.GlobalVerifyLoc));

		/// <summary>
		/// Run by TryTransaction: it returns fault text, where an empty string means success and
		/// SE01 triggers a retry.
		/// </summary>
		protected delegate string WebServiceFunction();

		protected GlobalVerifyData Data;
		/// <summary>
		/// Replaced by the on-premise options string from settings; IsOpSelectedCountry does a
		/// substring search in it.
		/// </summary>
		private string opSelectedCountry = " ";
		protected GlobalVerifySettings ak;
		protected int RecordsPerTransmission;
		protected int CustomerId;
		protected string Url;
		protected bool Proxy;
		protected string ProxyUrl;
		protected string ProxyUser;
		protected string ProxyPassword;
		protected bool Compression;
		protected int TimeOut;
		protected int Retries;
		protected bool AbortOnFailure;
		protected List<string> OutputFieldList;
		protected List<string> InputFieldList;

		/// <summary>
		/// The data constructor sizes both arrays to RecordsPerTransmission; SubmitEmail and
		/// SubmitPhone replace OutputRecords with an array of RecordCount.
		/// </summary>
		public InputRecord[] InputRecords;
		public OutputRecord[] OutputRecords;
		/// <summary>
		/// The number of filled InputRecords slots; FillOnPremiseBucket advances it and the submit
		/// methods use it as the batch size.
		/// </summary>
		public int RecordCount;

		/// <summary>
		/// Leaves every field unset, so the arrays, Data and the field lists stay null until a
		/// subclass assigns them.
		/// </summary>
		public GlobalOnPremiseProcess() { }


		public GlobalOnPremiseProcess(GlobalVerifyData data_, GlobalVerifySettings settings_)
		{
			Data = data_;
			ak = settings_;
			RecordsPerTransmission = settings_.RecordsPerTransmission;
			CustomerId = settings_.GetCustomerId();
			Proxy = settings_.Proxy;
			ProxyUrl = settings_.ProxyUrl;
			ProxyUser = settings_.ProxyUser;
			ProxyPassword = settings_.ProxyPassword;
			Compression = settings_.Compression;
			TimeOut = settings_.TimeOut;
			Retries = settings_.Retries;
			AbortOnFailure = settings_.AbortOnFailure;
			opSelectedCountry = settings_.OnPremiseOptions;

			// Only the first RecordCount slots hold current data; slots past that may still hold
			// records from an earlier, fuller batch.
			InputRecords = new InputRecord[RecordsPerTransmission];
			OutputRecords = new OutputRecord[RecordsPerTransmission];

			// The call is virtual, so a subclass override runs here before the subclass
			// constructor body; it can rely on Data, set above, but not on fields the subclass
			// sets itself. The ref arguments fill the InputFieldList and OutputFieldList fields.
			InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);
		}

		public virtual void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
		{
			// Overrides call this first so both lists start empty before they add their own names.
			InputFieldList = new List<string>();
			OutputFieldList = new List<string>();
		}

		public bool FillOnPremiseBucket(InputRecord record)
		{
			// A full buffer is reset at the start of the next call, not right after the submit.
			// With RecordsPerTransmission 100, the 100th call returns true, and the 101st writes
			// slot 0 and leaves RecordCount at 1.
			if (RecordCount == RecordsPerTransmission)
			{
				RecordCount = 0;
			}
			InputRecords[RecordCount].Id = record.Id;
			InputRecords[RecordCount].InputFields = new List<RecField>();
			InputRecords[RecordCount].InputFields = record.InputFields;

			RecordCount++;
			return RecordCount == RecordsPerTransmission;
		}

		public virtual bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
		{
			return true;
		}

		/// <summary>
		/// The length decides how the value is read: under 2 characters is rejected, 2 is an ISO
		/// alpha-2 code, 3 is alpha-3 unless it is all digits, in which case it is converted from a
		/// numeric code, and longer text is a country name.
		/// </summary>
		public bool IsOpSelectedCountry(string countryFld)
		{
			// length 2-3 assume iso2 or iso3, else assume country name, derive iso3

			string iso3Country = " ";

			int countryFldLen = countryFld.Length;

			if (countryFldLen < 2)
			{
				return false;
			}
			else if (countryFldLen == 2)
			{ // assume iso2
				iso3Country = QuadeVik.IsoConverter.Iso2ToIso3(countryFld);
			}
			else if (countryFldLen > 3)
			{
				iso3Country = QuadeVik.IsoConverter.GetIso3FromOldCountryName(countryFld);
			}
			else
			{
				iso3Country = countryFld;
				if (Regex.IsMatch(countryFld, @"^\d+$"))
				{
					iso3Country = QuadeVik.IsoConverter.NumericIsoCodeToIso3(countryFld);
				}
			}

			// A null or empty conversion result means the country could not be resolved.
			if (iso3Country == null || iso3Country.Length == 0)
			{
				return false;
			}

			// A substring test on the options string: with options that contain DEU, the input DEU
			// returns true.
			if (opSelectedCountry.Contains(iso3Country))
			{
				return true;
			}
			return false;
		}

		public bool TestOnPremiseSrv(string dataPath, string license, out string result, out string build)
		{
			result = "";
			build = "";
			bool retval = true;

			// Checked before the wrapper is created, so a missing folder gives the prcError3B
			// message.
			if (string.IsNullOrEmpty(dataPath) || (!Directory.Exists(dataPath)))
			{
				result = string.Format(LocalizedResources.GetString("prcError3B"));
				return false;
			}

			// set the time before the long initialization
			DateTime startTest = DateTime.Now;

			// use the mdGlobalAddr wrapper for initialization

			QuadeVik.mdGlobalAddr wObj = new QuadeVik.mdGlobalAddr();

			// The same key is passed as both license parameters and as the license string; an
			// invalid license skips data-file initialization.
			wObj.SetPathToGlobalAddrFiles(dataPath);
			wObj.SetInputParameter("mdAddrLicense", license);
			wObj.SetInputParameter("mdRightFielderLicense", license);
			if (!wObj.SetLicenseString(license))
			{
				result = @"mdGlobalAddr license key is not valid";
				retval = false;
			}

			if (retval)
			{
				if (wObj.InitializeDataFiles() != eReturnCode.eOk)
				{
					result = string.Format(LocalizedResources.GetString("prcError3A"), wObj.GetOutputParameter(cOutFields.InitializeErrorString));
					retval = false;
				}
				else
				{
					// success scenario - calc time for initialization

					TimeSpan tsTest = DateTime.Now - startTest;
					double timeTest = tsTest.TotalSeconds;
					// Reports zero attempts together with the initialization time in seconds.
					result = string.Format(LocalizedResources.GetString("advTestResultSuccess"), 0, timeTest);
					build = wObj.GetOutputParameter(cOutFields.BuildNumber);
				}
			}

			// Reached whether or not the license check and initialization succeeded.
			wObj.Dispose();

			return retval;
		}

		public string GetLineSeparatorOption()
		{
			string seperatorOpt = null;
			// Maps the name of the LineSeparator option to its separator text; any name not listed
			// here falls back to a semicolon.
			if (Data.Opts.LineSeparator.ToString().Equals("Pipe"))
			{
				seperatorOpt = "|";
			}
			else if (Data.Opts.LineSeparator.ToString().Equals("CR"))
			{
				seperatorOpt = "\r";
			}
			else if (Data.Opts.LineSeparator.ToString().Equals("LF"))
			{
				seperatorOpt = "\n";
			}
			else if (Data.Opts.LineSeparator.ToString().Equals("CRLF"))
			{
				seperatorOpt = "\r\n";
			}
			else if (Data.Opts.LineSeparator.ToString().Equals("Tab"))
			{
				seperatorOpt = "\t";
			}
			else if (Data.Opts.LineSeparator.ToString().Equals("Br"))
			{
				seperatorOpt = "<br>";
			}
			else
			{
				seperatorOpt = ";";
			}

			return seperatorOpt;
		}

		protected bool TryTransaction(IDTSComponentMetaData100 componentMetaData_, WebServiceFunction serviceFunction_, string serviceName_)
		{
			bool fireAgain = true;
			bool cancel = true;
			string faultMessage = "";
			string exceptionMessage = "";
			DateTime startTime = DateTime.Now;

			// Announces the batch size and service name before the first attempt.
			componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1A"), RecordCount, serviceName_), "", 0, ref fireAgain);
			int attemptCount = 0;
			// With Retries 2, attempts run at 0, 1 and 2; if each one throws or returns SE01,
			// attemptCount ends at 3, and that value marks the retries as exhausted below.
			for (; attemptCount <= Retries; attemptCount++)
			{
				try
				{
					// attempt valnetro call
					faultMessage = serviceFunction_();

					// Only SE01 is retried; any other text, including the empty success result,
					// ends the loop.
					if (IsRetryableFault(faultMessage))
					{
						continue;
					}
					else
					{
						break;
					}
				}
				catch (Exception exception)
				{
					// update exception message
					exceptionMessage = exception.Message;
					// An exception always moves on to the next attempt, and only the last message
					// is kept.
					continue;
				}
			}

			// handle stop fault from global service
			if (IsShowStoppingFault(faultMessage) && AbortOnFailure)
			{
				// Any non-empty final fault with AbortOnFailure set stops the component here,
				// before the checks for exhausted retries.
				componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, faultMessage), "", 0, out cancel);
				return false;
			};

			// handle internet outage
			if (((attemptCount > Retries) && !AbortOnFailure))
			{
				// With AbortOnFailure off, exhausted retries are reported as information and the
				// method still returns true, so processing continues.
				componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, exceptionMessage), "", 0, ref fireAgain);
			}
			else
			{
				if ((attemptCount > Retries))
				{
					// With AbortOnFailure on, exhausted retries raise an error and return false.
					componentMetaData_.FireError(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcError2"), serviceName_, exceptionMessage), "", 0, out cancel);
					return false;
				}
				else
				{
					// successful transaction
					TimeSpan elapsedTime = DateTime.Now - startTime;
					double timeConsumed = elapsedTime.TotalSeconds;
					// Reached when the loop ended early; a non-empty fault with AbortOnFailure off
					// also lands here and gets the timing message.
					componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2A"), serviceName_, timeConsumed), "", 0, ref fireAgain);
				}
			}
			return true;
		}

		protected bool GetOutputRecordFields(Object atype, int count)
		{
			if (atype == null)
				return false;

			Type type = atype.GetType();

			System.Reflection.PropertyInfo[] properties
			 = type.GetProperties();

			foreach (
				System.Reflection.PropertyInfo property
				in properties)
			{
				Object propertyValue = property.GetValue(atype, null);
				string responseField = null;
				// Only properties listed in OutputFieldList are copied; the namespace of the
				// response type chooses the prefix added back to the field name, NOut, POut or
				// EOut, and a type from any other namespace leaves the name null.
				if (OutputFieldList.Contains(property.Name))
				{
					switch (type.Namespace)
					{
						case "mireDor":
						case "GlobalNameService":
							{
								responseField = "NOut" + property.Name;
								break;
							}
						case "GlobalPhoneService":
							{
								responseField = "POut" + property.Name;
								break;
							}
						case "GlobalEmailService":
							{
								responseField = "EOut" + property.Name;
								break;
							}
					}

					// Present values are decoded before they are stored, and a null value becomes
					// a single space; the field is appended to OutputRecords[count].OutputFields,
					// which the caller must create first.
					if (propertyValue != null)
					{
						OutputRecords[count].OutputFields.Add(new RecField(responseField, QuadeVik.LormeLix.Decode(propertyValue.ToString())));
					}
					else
					{
						OutputRecords[count].OutputFields.Add(new RecField(responseField, " "));
					}
				}
			}
			return true;
		}

		protected bool SetInputRequests(Object atype, int count)
		{
			if (atype == null)
				return false;

			// A record with no input fields leaves the request object untouched.
			if (InputRecords[count].InputFields.Count > 0)
			{
				Type type = atype.GetType();
				System.Reflection.PropertyInfo[] properties
				 = type.GetProperties();

				foreach (
					System.Reflection.PropertyInfo property
					in properties)
				{
					string requestField = property.Name;
					foreach (RecField recField in InputRecords[count].InputFields)
					{
						// For a phone request the Country property is looked up as PInCountry;
						// every other property is matched by its bare name.
						if (type.Namespace.Equals("GlobalPhoneService") && property.Name.Equals("Country"))
						{
							requestField = "PIn" + property.Name;
						}
						if (recField.Field.Equals(requestField))
						{

							property.SetValue(atype, QuadeVik.LormeLix.Encode(recField.Value), null);
							// The first matching field wins, and its value is encoded before it is
							// set.
							break;
						}
					}
				}
			}
			return true;
		}

		private bool IsRetryableFault(string fault_)
		{
			// SE01 is the only fault that TryTransaction retries.
			if (fault_ == "SE01")
			{
				return true;
			}
			return false;
		}

		private bool IsShowStoppingFault(string fault_)
		{

			// Any non-empty fault counts as show-stopping when AbortOnFailure is set; when it is
			// off, no fault does.
			if ((fault_ != "") && AbortOnFailure)
			{
				return true;
			}
			return false;
		}
	}
}
