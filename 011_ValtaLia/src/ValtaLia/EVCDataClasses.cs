using System;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;
using System.Xml;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Windows.Forms;

namespace ValtaLia
{
	public partial class EVCData
	{
		#region Address Object class

		/// <summary>
		/// This class stores all data for the Address Object.
		/// </summary>
		public partial class AddressObject : MDSSISDataStore
		{
			#region Public Enumerations

			/// <summary>
			/// This enumeration specifies the countries to verify.
			/// </summary>
			public enum eCountries
			{
				US = 0,
				Canada = 1,
				USCanada = 2
			}

			/// <summary>
			/// This enumeration specifies how diacritics are handled.
			/// </summary>
			public enum eDiacriticModes
			{
				Automatic = 0,
				AlwaysAdd = 1,
				AlwaysStrip = 2
			}

			/// <summary>
			/// This enumeration specifies the number of Input fields.
			/// </summary>
			public enum eInputFields
			{
				AInLastName = 0,
				AInCompany,
				AInAddress,
				AInAddress2,
				AInSuite,
				AInUrbanization,
				AInCity,
				AInState,
				AInZip,
				AInPlus4,
				AInCountryCode
			}

			/// <summary>
			/// This enumeration specifies where the last name is taken from.
			/// </summary>
			public enum eLastNameModes
			{
				SpecifiedField = 0,
				LastNameFromNameObject1,
				LastNameFromNameObject2
			}

			/// <summary>
			/// This enumeration specifies the number of Output fields.
			/// </summary>
			public enum eOutputFields
			{
				AOutAddress = 0,
				AOutAddress2,
				AOutSuite,
				AOutUrbanization,
				AOutCity,
				AOutState,
				AOutZip,
				AOutPlus4,
				AOutDP,
				AOutPrivateMailbox,
				AOutCountryCode,
				AOutAddressKey,
				AOutAddressType,
				AOutAddressTypeString,
				AOutAddressMDAddressKey,
				AOutAddressMDAddressKeyBase,
				AOutZipType,
				AOutCRRT,
				AOutCMRA,
				AOutELotNo,
				AOutELotOrder,
				AOutRBDI,
				AOutCityAbbreviation,
				AOutCounty,
				AOutCountyFIPS,
				AOutCongressionalDistrict,
				AOutTimeZone,
				AOutTimeZoneCode,
				AOutParsedRange,
				AOutParsedPreDir,
				AOutParsedName,
				AOutParsedSuffix,
				AOutParsedPostDir,
				AOutParsedSuiteName,
				AOutParsedSuiteRange,
				AOutParsedPrivateMailboxName,
				AOutParsedPrivateMailboxRange,
				AOutParsedRouteService,
				AOutParsedLockBox,
				AOutParsedDeliveryInstallation,
				AOutParsedGarbage
			}

			/// <summary>
			/// This enumeration specifies the address standardization type.
			/// </summary>
			public enum eStandardizationType
			{
				Short = 0,
				Long,
				Auto
			}

			#endregion

			#region Form Data Classes

			/// <summary>
			/// This class stores the data for the CASS form.
			/// </summary>
			public class CASSFormData
			{
				public bool SaveToFile;
				public string ProcessorName = "";
				public string ListName = "";
				public string Name = "";
				public string Company = "";
				public string Address = "";
				public string City = "";
				public string State = "";
				public string Zip = "";
				public string FileName = "";

				public CASSFormData()
				{
				}
			}

			/// <summary>
			/// This class stores the data for the SOA form.
			/// </summary>
			public class SOAFormData
			{
				public bool SaveToFile;
				public string ProcessorName = "";
				public string Address = "";
				public string City = "";
				public string Province = "";
				public string PostalCode = "";
				public string FileName = "";

				public SOAFormData()
				{
				}
			}

			#endregion

			#region Public Methods

			/// <summary>
			/// This method validates the Address Object settings and field assignments.
			/// </summary>
			/// <param name="metaData_">SSIS component meta data</param>
			/// <param name="settings_">Component settings</param>
			/// <returns>Array of errors found, null if none</returns>
			public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, EVCSettings settings_)
			{
				mdAddr addr = null;
				string usage;
				DataType dataType;
				ErrorInfo[] errors = null;
				string[] inputNames = Enum.GetNames(typeof(eInputFields));
				string[] outputNames = Enum.GetNames(typeof(eOutputFields));

				// Nothing to check if no address input has been specified
				if (InputFields[(int)eInputFields.AInAddress].FieldName == "" && InputFields[(int)eInputFields.AInAddress2].FieldName == "" &&
					InputFields[(int)eInputFields.AInCity].FieldName == "" && InputFields[(int)eInputFields.AInState].FieldName == "" &&
					InputFields[(int)eInputFields.AInZip].FieldName == "")
					return errors;

				// Check licensing
				if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls)
				{
					if ((settings_.LicensedProducts & EVCSettings.eLicenses.Address) == 0)
					{
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, "Advanced Configuration", "edLicense", "Input columns(s) have been specified, but Address Object is not licensed.", "Product Not Licensed"));
						return errors;
					}
				}
				else if (!settings_.IsCommunityMode())
				{
					string message;
					WebServiceObject webService = new WebServiceObject(Parent, settings_);

					if ((int)webService.CheckService(WebServiceObject.eServices.Address, out message) != 0)
					{
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edCustomerId", string.Format("Address Verifier Customer ID check failed: {0}", message), "Invalid Customer Id"));
						return errors;
					}

					if (RBDI && OutputFields[(int)eOutputFields.AOutRBDI].FieldName != "" && (int)webService.CheckService(WebServiceObject.eServices.RBDI, out message) != 0)
					{
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edCustomerId", string.Format("Delivery Indicator Customer ID check failed: {0}", message), "Invalid Customer Id"));
						return errors;
					}
				}

				// Try to load the object
				if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls)
				{
					try
					{
						addr = new mdAddr();
					}
					catch (Exception ex)
					{
						addr = null;
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, string.Format("mdAddr.dll load error: {0}", ex.Message), "Cannot Load DLL"));
						return errors;
					}
				}

				// Try to initialize the object
				if (addr != null)
				{
					bool useCanada = (settings_.LicensedProducts & EVCSettings.eLicenses.AddressCanada) != 0 &&
						(Country == eCountries.Canada || Country == eCountries.USCanada);

					if (useCanada)
						addr.SetLicenseString(mdLicense.DecryptString(""));
					else
						addr.SetLicenseString(mdLicense.DecryptString("LICENSE_STRING_PLACEHOLDER"));

					if (Country == eCountries.US || Country == eCountries.USCanada)
					{
						addr.SetPathToUSFiles(settings_.DataPath);

						string buildNumber = addr.GetBuildNumber();
						int build;
						if (!string.IsNullOrEmpty(buildNumber) && int.TryParse(buildNumber, out build) && build > 2757)
							addr.SetPathToAddrKeyDataFiles(settings_.DataPath);
					}

					if (useCanada)
						addr.SetPathToCanadaFiles(settings_.DataPath);

					if (DPV)
						addr.SetPathToDPVDataFiles(settings_.DataPath);
					if (LACSLink)
						addr.SetPathToLACSLinkDataFiles(settings_.DataPath);
					if (SuiteLink)
						addr.SetPathToSuiteLinkDataFiles(settings_.DataPath);
					if (AddressPlus)
						addr.SetPathToSuiteFinderDataFiles(settings_.DataPath);
					if ((settings_.LicensedProducts & EVCSettings.eLicenses.RBDI) != 0 && RBDI)
						addr.SetPathToRBDIFiles(settings_.DataPath);

					if ((int)addr.InitializeDataFiles() != 0)
					{
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edDataPath", string.Format("Address Object Initialize error: {0}", addr.GetInitializeErrorString()), "Cannot Initialize Object"));
						addr.Dispose();
						return errors;
					}

					addr.Dispose();
					addr = null;
				}

				// Check for required inputs
				if (InputFields[(int)eInputFields.AInAddress].FieldName == "" && InputFields[(int)eInputFields.AInAddress2].FieldName == "")
					errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Address", "AInAddress", "No address line columns were specified as input for Address Object.", "No Input Address Line Columns Specified"));

				if ((InputFields[(int)eInputFields.AInCity].FieldName == "" || InputFields[(int)eInputFields.AInState].FieldName == "") && InputFields[(int)eInputFields.AInZip].FieldName == "")
					errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Address", "AInCity", "No city/state/zip columns were specified as input for Address Object.", "No City/State/Zip Columns Specified"));

				// Check for duplicate columns within the Address Object
				for (int first = 0; first < InputFields.Length; first++)
					for (int second = first + 1; second < InputFields.Length; second++)
						if (InputFields[first].FieldName != "" && string.Compare(InputFields[first].FieldName, InputFields[second].FieldName, true) == 0)
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Address", inputNames[second], string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[first].FieldName, inputNames[first], inputNames[second]), "Duplicate Columns Specified"));

				for (int first = 0; first < OutputFields.Length; first++)
					for (int second = first + 1; second < OutputFields.Length; second++)
						if (OutputFields[first].FieldName != "" && string.Compare(OutputFields[first].FieldName, OutputFields[second].FieldName, true) == 0)
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Address", outputNames[second], string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[first].FieldName, outputNames[first], outputNames[second]), "Duplicate Columns Specified"));

				// Check input columns against the other objects
				for (int field = 0; field < InputFields.Length; field++)
				{
					string name = InputFields[field].FieldName;
					if (name == "")
						continue;

					if (Parent.GeoCode.IsInputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "GeoCode", usage, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", name, inputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.GeoCode.IsOutputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "GeoCode", usage, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", name, inputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Phone.IsInputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Phone/Email", usage, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", name, inputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Phone.IsOutputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Phone/Email", usage, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", name, inputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Email.IsInputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Phone/Email", usage, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", name, inputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Email.IsOutputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Phone/Email", usage, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", name, inputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Filter.IsInputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", usage, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", name, inputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Filter.IsOutputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", usage, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", name, inputNames[field], usage), "Duplicate Columns Specified"));
				}

				// Check output columns against the other objects
				for (int field = 0; field < OutputFields.Length; field++)
				{
					string name = OutputFields[field].FieldName;
					if (name == "")
						continue;

					if (Parent.GeoCode.IsInputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "GeoCode", usage, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", name, outputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.GeoCode.IsOutputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "GeoCode", usage, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", name, outputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Phone.IsInputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Phone/Email", usage, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", name, outputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Phone.IsOutputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Phone/Email", usage, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", name, outputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Email.IsInputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Phone/Email", usage, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", name, outputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Email.IsOutputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Phone/Email", usage, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", name, outputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Filter.IsInputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", usage, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", name, outputNames[field], usage), "Duplicate Columns Specified"));
					if (Parent.Filter.IsOutputField(name, out usage))
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", usage, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", name, outputNames[field], usage), "Duplicate Columns Specified"));
				}

				// Check the column data types
				for (int field = 0; field < InputFields.Length; field++)
				{
					if (FieldDataType(InputFields[field].FieldName, metaData_.InputCollection[0].InputColumnCollection, out dataType) &&
						dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Address", inputNames[field], string.Format("Input \"{0}\" has a {1} data type, which does not contain address information.", InputFields[field].FieldName, dataType.ToString()), "Incorrect Column Data Type"));
				}

				for (int field = 0; field < OutputFields.Length; field++)
				{
					if (FieldDataType(OutputFields[field].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType) &&
						dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_TEXT && dataType != DataType.DT_NTEXT)
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Address", outputNames[field], string.Format("Output \"{0}\" has a {1} data type, which cannot store address components.", OutputFields[field].FieldName, dataType.ToString()), "Incorrect Column Data Type"));
				}

				return errors;
			}

			#endregion
		}

		#endregion

		#region Email Object class

		/// <summary>
		/// This class stores all data for the Email Object.
		/// </summary>
		public partial class EmailObject : MDSSISDataStore
		{
			#region Public Enumerations

			/// <summary>
			/// This enumeration specifies the number of Input fields.
			/// </summary>
			public enum eInputFields
			{
				EInEmail = 0
			};

			/// <summary>
			/// This enumeration specifies the number of Output fields.
			/// </summary>
			public enum eOutputFields
			{
				EOutEmail = 0,
				EOutMailBox,
				EOutDomain,
				EOutTopLevelDomain,
				EOutTopLevelDomainDesc,
				EOutDateChecked
			}

			#endregion

			private const int AddedFuzzyBuildNumber = 2149;

			#region Private Variables and Structures

			const int szEOutEmail = 75;
			const int szEOutMailBox = 25;
			const int szEOutDomain = 50;
			const int szEOutTopLevelDomain = 10;
			const int szEOutTopLevelDomainDesc = 50;
			const int szEOutDateChecked = 50;

			// Parent class that links the Email Object to the other classes
			EVCData Parent = null;

			mdEmail Email = null;

			#endregion

			#region Public Variables

			public mdEmail.eMailboxLookupMode MailboxLookupMode;

			public bool CorrectSyntax = true;			// Sets whether or not to correct email syntax
			public bool DatabaseLookup = true;		// Sets whether or not to do a database lookup
			public bool StandardizeCasing = true;		// Sets whether or not to standardize the letter casing in the emails
			public bool UpdateDomain = true;	// Sets whether or not to update the domain
			public bool FuzzyLookup = true;			// Sets whether or not to do a fuzzy lookup

			public int EmailTimeToWait = 25;				// Set time to wait for email verification

			public InputField[] InputFields = new InputField[Enum.GetValues(typeof(eInputFields)).Length];			// Input fields specified for Email Object
			public OutputField[] OutputFields = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];		// Output fields specified for Email Object

			int[,] OutputMappings = new int[4, Enum.GetValues(typeof(eOutputFields)).Length];

			#endregion

			#region Public Methods

			/// <summary>
			/// Constructor for the Email Object
			/// </summary>
			/// <param name="parent_">Parent class pointer</param>
			public EmailObject(EVCData parent_)
			{
				// Set the parent class pointer for the software
				Parent = parent_;

				InputFields[(int)eInputFields.EInEmail] = new InputField();

				OutputFields[(int)eOutputFields.EOutEmail] = new OutputField(DataType.DT_STR, szEOutEmail);
				OutputFields[(int)eOutputFields.EOutMailBox] = new OutputField(DataType.DT_STR, szEOutMailBox);
				OutputFields[(int)eOutputFields.EOutDomain] = new OutputField(DataType.DT_STR, szEOutDomain);
				OutputFields[(int)eOutputFields.EOutTopLevelDomain] = new OutputField(DataType.DT_STR, szEOutTopLevelDomain);
				OutputFields[(int)eOutputFields.EOutTopLevelDomainDesc] = new OutputField(DataType.DT_STR, szEOutTopLevelDomainDesc);
				OutputFields[(int)eOutputFields.EOutDateChecked] = new OutputField(DataType.DT_STR, szEOutDateChecked);
			}

			/// <summary>
			/// This method changes the character field types and lengths.
			/// </summary>
			/// <param name="dataType_">Type of SSIS character data type to set to</param>
			public void ChangeCharacterFieldType(DataType dataType_)
			{
				ChangeFieldTypes(OutputFields, dataType_);
			}

			/// <summary>
			/// This method changes the numeric field types and lengths.
			/// </summary>
			/// <param name="dataType_">Type of SSIS numeric data type to set to</param>
			public void ChangeNumericFieldType(DataType dataType_)
			{
			}

			/// <summary>
			/// This method checks to see if a given field is being used as an input somewhere within the Email object.
			/// </summary>
			/// <param name="field_">Input field name</param>
			/// <param name="usage_">How the input field is being used</param>
			/// <returns>true if the input field has been assigned somewhere, false otherwise</returns>
			public bool IsInputField(string field_, out string usage_)
			{
				return IsInputField(field_, InputFields, typeof(eInputFields), out usage_);
			}

			/// <summary>
			/// This method checks to see if a given field is being used as an output somewhere within the Email object.
			/// </summary>
			/// <param name="field_">Output field name</param>
			/// <param name="usage_">How the output field is being used</param>
			/// <returns>true if the output field has been assigned somewhere, false otherwise</returns>
			public bool IsOutputField(string field_, out string usage_)
			{
				return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
			}

			/// <summary>
			/// This method loads the email object data from the component meta data.
			/// </summary>
			/// <param name="componentMetaData_">SSIS component meta data</param>
			/// <param name="propertyFields_">Array of property fields</param>
			/// <returns>true if it loaded successfully, false otherwise</returns>
			public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

				LoadInputFieldsFromMetaData(componentMetaData_, propertyFields_, InputFields, Enum.GetNames(typeof(eInputFields)));
				LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				CorrectSyntax = GetBoolPropertyFromMetaData(properties, "CorrectSyntax", CorrectSyntax);
				DatabaseLookup = GetBoolPropertyFromMetaData(properties, "DatabaseLookup", DatabaseLookup);
				StandardizeCasing = GetBoolPropertyFromMetaData(properties, "StandardizeCasing", StandardizeCasing);
				UpdateDomain = GetBoolPropertyFromMetaData(properties, "UpdateDomain", UpdateDomain);
				FuzzyLookup = GetBoolPropertyFromMetaData(properties, "FuzzyLookup", FuzzyLookup);

				MailboxLookupMode = (mdEmail.eMailboxLookupMode)GetEnumeratedPropertyFromMetaData(properties, "MailboxLookupMode", typeof(mdEmail.eMailboxLookupMode), (int)MailboxLookupMode);

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			/// <summary>
			/// This method saved the email object data to the component meta data.
			/// </summary>
			/// <param name="componentMetaData_">SSIS component meta data</param>
			/// <param name="designtimeComponent_">SSIS design time component</param>
			/// <param name="propertyFields_">Array of property fields</param>
			/// <returns>true if it saved successfully, false otherwise</returns>
			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

				SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields, propertyFields_, Enum.GetNames(typeof(eInputFields)));
				SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, Enum.GetNames(typeof(eOutputFields)), EVCSettings.CP1252);

				SetCustomProperty(properties, "CorrectSyntax", CorrectSyntax.ToString());
				SetCustomProperty(properties, "DatabaseLookup", DatabaseLookup.ToString());
				SetCustomProperty(properties, "StandardizeCasing", StandardizeCasing.ToString());
				SetCustomProperty(properties, "UpdateDomain", UpdateDomain.ToString());
				SetCustomProperty(properties, "FuzzyLookup", FuzzyLookup.ToString());

				SetCustomProperty(properties, "MailboxLookupMode", System.Enum.GetName(typeof(mdEmail.eMailboxLookupMode), MailboxLookupMode));

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				XmlElement xmlDataSave = (XmlElement)xmlDoc_.GetElementsByTagName("EmailObject")[0];

				LoadInputFieldsFromXml(xmlDataSave, InputFields, Enum.GetNames(typeof(EVCData.EmailObject.eInputFields)));
				LoadOutputFieldsFromXml(xmlDataSave, OutputFields, Enum.GetNames(typeof(EVCData.EmailObject.eOutputFields)));

				CorrectSyntax = GetBoolFromXml(xmlDataSave, "CorrectSyntax", CorrectSyntax);
				DatabaseLookup = GetBoolFromXml(xmlDataSave, "DatabaseLookup", DatabaseLookup);
				StandardizeCasing = GetBoolFromXml(xmlDataSave, "StandardizeCasing", StandardizeCasing);
				UpdateDomain = GetBoolFromXml(xmlDataSave, "UpdateDomain", UpdateDomain);
				FuzzyLookup = GetBoolFromXml(xmlDataSave, "FuzzyLookup", FuzzyLookup);

				MailboxLookupMode = (mdEmail.eMailboxLookupMode)GetEnumerationFromXml(xmlDataSave, "MailboxLookupMode", typeof(mdEmail.eMailboxLookupMode), (int)MailboxLookupMode);

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			#endregion
		}

		#endregion
	}
}
