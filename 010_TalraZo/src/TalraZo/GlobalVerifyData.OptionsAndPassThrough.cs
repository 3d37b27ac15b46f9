/*
 * Stores and restores the verification component's settings and its list of pass-through input
 * columns. Options writes its settings to the component's SSIS custom properties, to an XML
 * section or to a table reached through an OLE DB connection, and reads them back from XML or from
 * that table. Each writer always stores the two output data types held on the parent, and stores
 * each other group only when the parent's matching process flag is set. Each reader tries every
 * key and hands in the current value as the default, so keys a writer skipped fall back to what is
 * already in memory. PassThrough keeps a growable array of field names and hands loading and
 * saving of it to base-class helpers, calling the base override last.
 */
using System;
using System.Drawing.Design;
using System.Xml;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TalraZo
{
	public partial class GlobalVerifyData : QuadeVik.MDSSISDataStore
	{
		#region GlobalVerifyData : MDSSISDataStore

		/// <summary>
		/// Options class
		/// </summary>
		public partial class Options : MDSSISDataStore
		{
			#region SaveToMetaData, LoadFromMetadata

			/// <summary>
			/// Writes the options into the component's custom property collection, then returns
			/// whatever the base save returns. The two data types always go in. The ProcessName
			/// flag is written only when it is true, and it has no options of its own. Every other
			/// group writes its flag and its options only when that flag is set. A group whose flag
			/// is clear is neither written nor removed here. Values are stored as text: enums by
			/// member name, bools as "True" or "False", and strings as they are.
			/// </summary>
			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 customPropertyCollection = componentMetaData_.CustomPropertyCollection;

				SetCustomProperty(customPropertyCollection, "OutputDataType", Parent.OutputDataType.ToString());
				SetCustomProperty(customPropertyCollection, "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());

				if (Parent.ProcessName)
				{
					SetCustomProperty(customPropertyCollection, "ProcessName", Parent.ProcessName.ToString());
				}

				if (Parent.ProcessNameOpts)
				{
					SetCustomProperty(customPropertyCollection, "ProcessNameOpts", Parent.ProcessNameOpts.ToString());
					SetCustomProperty(customPropertyCollection, "NameOrderHint", NameOrderHint.ToString());
					SetCustomProperty(customPropertyCollection, "MiddleNameLogic", MiddleNameLogic.ToString());
					SetCustomProperty(customPropertyCollection, "FirstNameCorrection", FirstNameCorrection.ToString());
					SetCustomProperty(customPropertyCollection, "GenderAggression", GenderAggression.ToString());
					SetCustomProperty(customPropertyCollection, "GenderPopulation", GenderPopulation.ToString());
					SetCustomProperty(customPropertyCollection, "SalutationPrefix", SalutationPrefix);
					SetCustomProperty(customPropertyCollection, "SalutationSuffix", SalutationSuffix);
					SetCustomProperty(customPropertyCollection, "SalutationSlug", SalutationSlug);
					// The salutation order array is flattened to one comma-joined string of member
					// names, so a three-slot array becomes three names separated by commas with no
					// spaces.
					SetCustomProperty(customPropertyCollection, "SalutationOrder", SalutationOrderToString(SalutationOrder));
					SetCustomProperty(customPropertyCollection, "LegacySalutation", LegacySalutation.ToString());					
				}

				if (Parent.ProcessAddr)
				{
					SetCustomProperty(customPropertyCollection, "ProcessAddr", Parent.ProcessAddr.ToString());
					SetCustomProperty(customPropertyCollection, "LineSeparator", LineSeparator.ToString());
					SetCustomProperty(customPropertyCollection, "OutputScript", OutputScript.ToString());
					SetCustomProperty(customPropertyCollection, "AddrCountryOfOrigin", AddrCountryOfOrigin.ToString());
					SetCustomProperty(customPropertyCollection, "AddrDefaultCountry", AddrDefaultCountry.ToString());
					// The key is "DeliveryLines" while the value comes from AddressStyle, and
					// "ExtraOutput" holds UseExtraOutput. The XML and table stores use the same
					// key spellings, so renaming a key means changing it in every save and load
					// method.
					SetCustomProperty(customPropertyCollection, "DeliveryLines", AddressStyle.ToString());
					SetCustomProperty(customPropertyCollection, "USStandardizationType", USStandardizationType.ToString());
					SetCustomProperty(customPropertyCollection, "USPreferredCityNames", USPreferredCityNames.ToString());
					SetCustomProperty(customPropertyCollection, "DetailedResults", DetailedResults.ToString());
					SetCustomProperty(customPropertyCollection, "ExtraOutput", UseExtraOutput.ToString());
				}

				if (Parent.ProcessPhone)
				{
					SetCustomProperty(customPropertyCollection, "ProcessPhone", Parent.ProcessPhone.ToString());
					SetCustomProperty(customPropertyCollection, "PhoneCountryOfOrigin", PhoneCountryOfOrigin.ToString());
					SetCustomProperty(customPropertyCollection, "PhoneCountry", PhoneCountry.ToString());
					// The key "PhoneVerification" holds PhoneVerificationOption, matching the key
					// used by every other store in this class.
					SetCustomProperty(customPropertyCollection, "PhoneVerification", PhoneVerificationOption.ToString());
					SetCustomProperty(customPropertyCollection, "DefaultCallingCode", DefaultCallingCode);
					SetCustomProperty(customPropertyCollection, "PhoneTimeToWait", PhoneTimeToWait.ToString());
					SetCustomProperty(customPropertyCollection, "CallerID", CallerID.ToString());
				}

				if (Parent.ProcessEmail)
				{
					SetCustomProperty(customPropertyCollection, "ProcessEmail", Parent.ProcessEmail.ToString());
					SetCustomProperty(customPropertyCollection, "MailboxValidation", MailboxValidation.ToString());
					SetCustomProperty(customPropertyCollection, "DomainCorrection", DomainCorrection.ToString());
					SetCustomProperty(customPropertyCollection, "BounceCheck", BounceCheck.ToString());
					SetCustomProperty(customPropertyCollection, "AllowQuotes", AllowQuotes.ToString());
					SetCustomProperty(customPropertyCollection, "WhoIsLookup", WhoIsLookup.ToString());
					SetCustomProperty(customPropertyCollection, "EmailTimeToWait", EmailTimeToWait.ToString());
				}

				// The base save runs after these properties are set, and its result is passed back
				// unchanged, since nothing above can fail this method on its own.
				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			#endregion

			#region SaveToXml, LoadFromXml

			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// Takes the first element named "Options" anywhere in the document, not one under
				// xmlSection_. SaveToXml appends its element under xmlSection_, so save and load
				// agree only while that element is the first Options element in the document.
				XmlElement optionsSection = (XmlElement)xmlDoc_.GetElementsByTagName("Options")[0];

				// Every key is read whatever the process flags say, each with the property's
				// current value as the default. Options of a group that was disabled at save time
				// therefore keep their in-memory values, as long as the helper returns the default
				// for a missing key.
				Parent.OutputDataType = (Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType)GetEnumerationFromXml(optionsSection, "OutputDataType", typeof(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType), (int)Parent.OutputDataType);
				Parent.OutputLatLongDataType = (Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType)GetEnumerationFromXml(optionsSection, "OutputLatLongDataType", typeof(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType), (int)Parent.OutputLatLongDataType);
				NameOrderHint = (eNameOrderHints)GetEnumerationFromXml(optionsSection, "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
				MiddleNameLogic = (eMiddleNameLogic)GetEnumerationFromXml(optionsSection, "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
				FirstNameCorrection = GetBoolFromXml(optionsSection, "FirstNameCorrection", FirstNameCorrection);
				GenderAggression = (GlobalVerifyData.NameObject.eGenderAggressions)GetEnumerationFromXml(optionsSection, "GenderAggression", typeof(GlobalVerifyData.NameObject.eGenderAggressions), (int)GenderAggression);
				GenderPopulation = (GlobalVerifyData.NameObject.eGenderPopulations)GetEnumerationFromXml(optionsSection, "GenderPopulation", typeof(GlobalVerifyData.NameObject.eGenderPopulations), (int)GenderPopulation);
				SalutationPrefix = GetStringFromXml(optionsSection, "SalutationPrefix", SalutationPrefix);
				SalutationSuffix = GetStringFromXml(optionsSection, "SalutationSuffix", SalutationSuffix);
				SalutationSlug = GetStringFromXml(optionsSection, "SalutationSlug", SalutationSlug);
				// An empty string is the default here, and the text is parsed in place into
				// SalutationOrder. Trace: if the helper returns "", Split yields one empty token
				// and Enum.Parse throws on it. The parser then returns false before writing any
				// slot, so SalutationOrder keeps its earlier contents, and the false result is
				// ignored.
				StringToSalutationOrder(GetStringFromXml(optionsSection, "SalutationOrder", ""), ref SalutationOrder);
				LegacySalutation = GetBoolFromXml(optionsSection, "LegacySalutation", LegacySalutation);
				LineSeparator = (eLineSeparator)GetEnumerationFromXml(optionsSection, "LineSeparator", typeof(eLineSeparator), (int)LineSeparator);
				USStandardizationType = (eUSStandardizationType)GetEnumerationFromXml(optionsSection, "USStandardizationType", typeof(eUSStandardizationType), (int)USStandardizationType);
				USPreferredCityNames = GetBoolFromXml(optionsSection, "USPreferredCityNames", USPreferredCityNames);
				DetailedResults = GetBoolFromXml(optionsSection, "DetailedResults", DetailedResults);
				UseExtraOutput = GetBoolFromXml(optionsSection, "ExtraOutput", UseExtraOutput);
				WhoIsLookup = GetBoolFromXml(optionsSection, "WhoIsLookup", WhoIsLookup);
				OutputScript = (eOutputScript)GetEnumerationFromXml(optionsSection, "OutputScript", typeof(eOutputScript), (int)OutputScript);
				AddrCountryOfOrigin = (eCountryOfOrigin)GetEnumerationFromXml(optionsSection, "AddrCountryOfOrigin", typeof(eCountryOfOrigin), (int)AddrCountryOfOrigin);
				AddrDefaultCountry = (eCountryOfOrigin)GetEnumerationFromXml(optionsSection, "AddrDefaultCountry", typeof(eCountryOfOrigin), (int)AddrDefaultCountry);
				AddressStyle = (eAddressStyles)GetEnumerationFromXml(optionsSection, "DeliveryLines", typeof(eAddressStyles), (int)AddressStyle);
				PhoneCountryOfOrigin = (eCountryOfOrigin)GetEnumerationFromXml(optionsSection, "PhoneCountryOfOrigin", typeof(eCountryOfOrigin), (int)PhoneCountryOfOrigin);
				PhoneCountry = (eCountryOfOrigin)GetEnumerationFromXml(optionsSection, "PhoneCountry", typeof(eCountryOfOrigin), (int)PhoneCountry);
				PhoneVerificationOption = (ePhoneVerificationOption)GetEnumerationFromXml(optionsSection, "PhoneVerification", typeof(ePhoneVerificationOption), (int)PhoneVerificationOption);
				// DefaultCallingCode gets "" as its default instead of its current value, unlike
				// the table load, so the in-memory value does not act as the fallback on this
				// path.
				DefaultCallingCode = GetStringFromXml(optionsSection, "DefaultCallingCode", "");
				PhoneTimeToWait = GetIntFromXml(optionsSection, "PhoneTimeToWait", PhoneTimeToWait);
				CallerID = GetBoolFromXml(optionsSection, "CallerID", CallerID);
				MailboxValidation = (eMailboxValidation)GetEnumerationFromXml(optionsSection, "MailboxValidation", typeof(eMailboxValidation), (int)MailboxValidation);
				DomainCorrection = GetBoolFromXml(optionsSection, "DomainCorrection", DomainCorrection);
				BounceCheck = GetBoolFromXml(optionsSection, "BounceCheck", BounceCheck);
				AllowQuotes = GetBoolFromXml(optionsSection, "AllowQuotes", AllowQuotes);
				WhoIsLookup = GetBoolFromXml(optionsSection, "WhoIsLookup", WhoIsLookup);
				EmailTimeToWait = GetIntFromXml(optionsSection, "EmailTimeToWait", EmailTimeToWait);

				// Base loading runs only after every option above has been assigned.
				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			/// <summary>
			/// Builds a new Options element on every call and appends it under xmlSection_ only
			/// once it is filled. Unlike the metadata save, the process flags are not stored here,
			/// only the options they gate. Calling this twice on one section adds two Options
			/// elements, and LoadFromXml reads only the first one it finds.
			/// </summary>
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				XmlElement optionsSection = xmlDoc_.CreateElement("Options");

				SetStringInXml(xmlDoc_, optionsSection, "OutputDataType", Parent.OutputDataType.ToString());
				SetStringInXml(xmlDoc_, optionsSection, "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());

				// Each group is gated by the same parent flag as in the metadata save, so the XML
				// holds only the options of groups that are enabled at save time.
				if (Parent.ProcessNameOpts)
				{
					SetStringInXml(xmlDoc_, optionsSection, "NameOrderHint", NameOrderHint.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "MiddleNameLogic", MiddleNameLogic.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "FirstNameCorrection", FirstNameCorrection.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "GenderAggression", GenderAggression.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "GenderPopulation", GenderPopulation.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "SalutationPrefix", SalutationPrefix);
					SetStringInXml(xmlDoc_, optionsSection, "SalutationSuffix", SalutationSuffix);
					SetStringInXml(xmlDoc_, optionsSection, "SalutationSlug", SalutationSlug);
					SetStringInXml(xmlDoc_, optionsSection, "SalutationOrder", SalutationOrderToString(SalutationOrder));
					SetStringInXml(xmlDoc_, optionsSection, "LegacySalutation", LegacySalutation.ToString());
				}

				if (Parent.ProcessAddr)
				{
					SetStringInXml(xmlDoc_, optionsSection, "LineSeparator", LineSeparator.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "OutputScript", OutputScript.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "AddrCountryOfOrigin", AddrCountryOfOrigin.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "AddrDefaultCountry", AddrDefaultCountry.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "DeliveryLines", AddressStyle.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "USStandardizationType", USStandardizationType.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "USPreferredCityNames", USPreferredCityNames.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "DetailedResults", DetailedResults.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "ExtraOutput", UseExtraOutput.ToString());
				}

				if (Parent.ProcessPhone)
				{
					SetStringInXml(xmlDoc_, optionsSection, "PhoneCountryOfOrigin", PhoneCountryOfOrigin.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "PhoneCountry", PhoneCountry.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "PhoneVerification", PhoneVerificationOption.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "DefaultCallingCode", DefaultCallingCode);
					SetStringInXml(xmlDoc_, optionsSection, "PhoneTimeToWait", PhoneTimeToWait.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "CallerID", CallerID.ToString());
				}

				if (Parent.ProcessEmail)
				{
					SetStringInXml(xmlDoc_, optionsSection, "MailboxValidation", MailboxValidation.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "DomainCorrection", DomainCorrection.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "WhoIsLookup", WhoIsLookup.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "BounceCheck", BounceCheck.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "AllowQuotes", AllowQuotes.ToString());
					SetStringInXml(xmlDoc_, optionsSection, "EmailTimeToWait", EmailTimeToWait.ToString());
				}

				// The section is attached after all of its children are added, and before the base
				// save writes its own part.
				xmlSection_.AppendChild(optionsSection);

				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			#endregion

			#region SaveToDSN, LoadFromDSN

			/// <summary>
			/// Reads every option from the "Options" section of table_ for setup_, with the current
			/// value as each default, in the same way as LoadFromXml. Here DefaultCallingCode keeps
			/// its own value as the default instead of an empty string.
			/// </summary>
			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
			{
				Parent.OutputDataType = (Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputDataType", typeof(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType), (int)Parent.OutputDataType);
				Parent.OutputLatLongDataType = (Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputLatLongDataType", typeof(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType), (int)Parent.OutputLatLongDataType);
				NameOrderHint = (eNameOrderHints)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
				MiddleNameLogic = (eMiddleNameLogic)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
				FirstNameCorrection = GetBoolFromDSN(connection_, table_, setup_, "Options", "FirstNameCorrection", FirstNameCorrection);
				GenderAggression = (GlobalVerifyData.NameObject.eGenderAggressions)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "GenderAggression", typeof(GlobalVerifyData.NameObject.eGenderAggressions), (int)GenderAggression);
				GenderPopulation = (GlobalVerifyData.NameObject.eGenderPopulations)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "GenderPopulation", typeof(GlobalVerifyData.NameObject.eGenderPopulations), (int)GenderPopulation);
				SalutationPrefix = GetStringFromDSN(connection_, table_, setup_, "Options", "SalutationPrefix", SalutationPrefix);
				SalutationSuffix = GetStringFromDSN(connection_, table_, setup_, "Options", "SalutationSuffix", SalutationSuffix);
				SalutationSlug = GetStringFromDSN(connection_, table_, setup_, "Options", "SalutationSlug", SalutationSlug);
				// Parsed the same way as in the XML load: a missing or unparsable string leaves
				// SalutationOrder as it was, or changes only the slots written before the first
				// bad token.
				StringToSalutationOrder(GetStringFromDSN(connection_, table_, setup_, "Options", "SalutationOrder", ""), ref SalutationOrder );
				LegacySalutation = GetBoolFromDSN(connection_, table_, setup_, "Options", "LegacySalutation", LegacySalutation);
				LineSeparator = (eLineSeparator)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "LineSeparator", typeof(eLineSeparator), (int)LineSeparator);
				USStandardizationType = (eUSStandardizationType)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "USStandardizationType", typeof(eUSStandardizationType), (int)USStandardizationType);
				USPreferredCityNames = GetBoolFromDSN(connection_, table_, setup_, "Options", "USPreferredCityNames", USPreferredCityNames);
				DetailedResults = GetBoolFromDSN(connection_, table_, setup_, "Options", "DetailedResults", DetailedResults);
				UseExtraOutput = GetBoolFromDSN(connection_, table_, setup_, "Options", "ExtraOutput", UseExtraOutput);
				OutputScript = (eOutputScript)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputScript", typeof(eOutputScript), (int)OutputScript);
				AddrCountryOfOrigin = (eCountryOfOrigin)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "AddrCountryOfOrigin", typeof(eCountryOfOrigin), (int)AddrCountryOfOrigin);
				AddrDefaultCountry = (eCountryOfOrigin)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "AddrDefaultCountry", typeof(eCountryOfOrigin), (int)AddrDefaultCountry);
				AddressStyle = (eAddressStyles)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "DeliveryLines", typeof(eAddressStyles), (int)AddressStyle);
				PhoneCountryOfOrigin = (eCountryOfOrigin)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "PhoneCountryOfOrigin", typeof(eCountryOfOrigin), (int)PhoneCountryOfOrigin);
				PhoneCountry = (eCountryOfOrigin)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "PhoneCountry", typeof(eCountryOfOrigin), (int)PhoneCountry);
				PhoneVerificationOption = (ePhoneVerificationOption)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "PhoneVerification", typeof(ePhoneVerificationOption), (int)PhoneVerificationOption);
				DefaultCallingCode = GetStringFromDSN(connection_, table_, setup_, "Options", "DefaultCallingCode", DefaultCallingCode);
				PhoneTimeToWait = GetIntFromDSN(connection_, table_, setup_, "Options", "PhoneTimeToWait", PhoneTimeToWait);
				CallerID = GetBoolFromDSN(connection_, table_, setup_, "Options", "CallerID", CallerID);
				MailboxValidation = (eMailboxValidation)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "MailboxValidation", typeof(eMailboxValidation), (int)MailboxValidation);
				DomainCorrection = GetBoolFromDSN(connection_, table_, setup_, "Options", "DomainCorrection", DomainCorrection);
				BounceCheck = GetBoolFromDSN(connection_, table_, setup_, "Options", "BounceCheck", BounceCheck);
				AllowQuotes = GetBoolFromDSN(connection_, table_, setup_, "Options", "AllowQuotes", AllowQuotes);
				WhoIsLookup = GetBoolFromDSN(connection_, table_, setup_, "Options", "WhoIsLookup", WhoIsLookup);
				EmailTimeToWait = GetIntFromDSN(connection_, table_, setup_, "Options", "EmailTimeToWait", EmailTimeToWait);

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			/// <summary>
			/// Writes each option as a string under section "Options" and name key. Bools and ints
			/// are stored through ToString, and the typed getters in LoadFromDSN read them back.
			/// The gating by process flag matches the other two writers.
			/// </summary>
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				SetStringInDSN(connection_, table_, setup_, "Options", "OutputDataType", Parent.OutputDataType.ToString());
				SetStringInDSN(connection_, table_, setup_, "Options", "OutputLatLongDataType", Parent.OutputLatLongDataType.ToString());

				if (Parent.ProcessNameOpts)
				{
					SetStringInDSN(connection_, table_, setup_, "Options", "NameOrderHint", NameOrderHint.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "MiddleNameLogic", MiddleNameLogic.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "FirstNameCorrection", FirstNameCorrection.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "GenderAggression", GenderAggression.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "GenderPopulation", GenderPopulation.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "SalutationPrefix", SalutationPrefix);
					SetStringInDSN(connection_, table_, setup_, "Options", "SalutationSuffix", SalutationSuffix);
					SetStringInDSN(connection_, table_, setup_, "Options", "SalutationSlug", SalutationSlug);
					SetStringInDSN(connection_, table_, setup_, "Options", "SalutationOrder", SalutationOrderToString(SalutationOrder));
					SetStringInDSN(connection_, table_, setup_, "Options", "LegacySalutation", LegacySalutation.ToString());
				}

				if (Parent.ProcessAddr)
				{
					SetStringInDSN(connection_, table_, setup_, "Options", "LineSeparator", LineSeparator.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "OutputScript", OutputScript.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "AddrCountryOfOrigin", AddrCountryOfOrigin.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "AddrDefaultCountry", AddrDefaultCountry.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "DeliveryLines", AddressStyle.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "USStandardizationType", USStandardizationType.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "USPreferredCityNames", USPreferredCityNames.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "DetailedResults", DetailedResults.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "ExtraOutput", UseExtraOutput.ToString());
				}

				if (Parent.ProcessPhone)
				{
					SetStringInDSN(connection_, table_, setup_, "Options", "PhoneCountryOfOrigin", PhoneCountryOfOrigin.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "PhoneCountry", PhoneCountry.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "PhoneVerification", PhoneVerificationOption.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "DefaultCallingCode", DefaultCallingCode);
					SetStringInDSN(connection_, table_, setup_, "Options", "PhoneTimeToWait", PhoneTimeToWait.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "CallerID", CallerID.ToString());
				}

				if (Parent.ProcessEmail)
				{
					SetStringInDSN(connection_, table_, setup_, "Options", "MailboxValidation", MailboxValidation.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "DomainCorrection", DomainCorrection.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "BounceCheck", BounceCheck.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "AllowQuotes", AllowQuotes.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "WhoIsLookup", WhoIsLookup.ToString());
					SetStringInDSN(connection_, table_, setup_, "Options", "EmailTimeToWait", EmailTimeToWait.ToString());
				}

				return base.SaveToDSN(connection_, table_, setup_);
			}

			#endregion

            /// <summary>
            /// Splits str_ on commas and writes one parsed enum value per slot of salOrder_,
            /// starting at slot 0. If there are more tokens than slots, nothing is written and the
            /// result is true. If a token fails to parse, the method returns false, but slots
            /// filled before it stay changed. Trace: a three-slot array with two valid names
            /// replaces slots 0 and 1, keeps slot 2 and returns true. Five tokens for three slots
            /// change nothing and also return true.
            /// </summary>
            private bool StringToSalutationOrder(string str_, ref NameObject.eSalutationTypes[] salOrder_)
            {
                string[] parse = str_.Split( new char[]{','} );
                // Split always returns at least one token, so for an empty string the length test
                // passes and the empty token reaches Enum.Parse.
                if (parse != null && parse.Length > 0 && parse.Length <= salOrder_.Length)
                {
                    int count = 0;
                    foreach (string salType in parse)
                    {
                        try
                        {
                            // Enum.Parse accepts a member name or its numeric text, and throws on
                            // anything else, including an empty token.
                            salOrder_[count] = (NameObject.eSalutationTypes)Enum.Parse(typeof(NameObject.eSalutationTypes),salType);
                        }
                        catch
                        {
                            return false;
                        }
                        ++count;
                    }
                }
                return true;
            }

            /// <summary>
            /// Joins the member names of salOrder_ with commas and no spaces, which is the format
            /// StringToSalutationOrder reads back. An empty array gives "", and a null array throws
            /// when its Length is read.
            /// </summary>
            private string SalutationOrderToString(NameObject.eSalutationTypes[] salOrder_)
            {
                string rtnStr = "";
                for (int i = 0; i < salOrder_.Length; i++)
                {
                    // The first name gets no leading comma, so N names give exactly N-1 commas.
                    if (i == 0) rtnStr += salOrder_[i].ToString();
                    else rtnStr = rtnStr + "," + salOrder_[i].ToString();
                }
                return rtnStr;
            }
        }

		/// <summary>
		/// PassThrough class
		/// </summary>
		public partial class PassThrough : QuadeVik.MDSSISDataStore
		{
			/// <summary>
			/// The owning component. SaveToMetaData reads its OutputChanged value.
			/// </summary>
			GlobalVerifyData Parent;
			/// <summary>
			/// Null means no pass-through fields. ClearPassThroughFields resets the field to null
			/// rather than to an empty array, and AddPassThroughField and IsPassThroughField both
			/// treat null as empty.
			/// </summary>
			public InputField[] PassThroughFields = null;
			int[,] OutputMappings = null;

			public PassThrough(GlobalVerifyData parent_)
			{
				// Localized resources are loaded from the GlobalVerifyLoc resource type before the
				// parent is stored.
				InitializeLocalizedResources(typeof(TalriRex.Resources.GlobalVerifyLoc));

				Parent = parent_;
			}

			public void ClearPassThroughFields()
			{
				PassThroughFields = null;
			}

			/// <summary>
			/// Appends one name, allowing duplicates. Each call builds a new array and copies the
			/// old one into it, so n calls copy 0+1+…+(n-1) elements; for example, four adds copy
			/// six elements in total.
			/// </summary>
			public void AddPassThroughField(String fieldName_)
			{
				// Grow the array by one element, nice and slowly.
				int count = PassThroughFields == null ? 0 : PassThroughFields.Length;

				InputField[] passThroughFields = new InputField[count + 1];

				// The copy is skipped when the list is empty, because the old array may be null.
				if (count > 0)
				{
					Array.Copy(PassThroughFields, passThroughFields, count);
				}

				passThroughFields[count] = new InputField(fieldName_);

				// The new array replaces the old one only after its last slot is set, so callers
				// never see a half-filled array from this method.
				PassThroughFields = passThroughFields;
			}

			/// <summary>
			/// Scans the whole list and compares names with string equality, which is ordinal and
			/// case-sensitive, so "Name" and "name" do not match. A null list returns false.
			/// </summary>
			public bool IsPassThroughField(String fieldName_)
			{
				if (PassThroughFields == null)
				{
					return false;
				}

				for (int i = 0; i < PassThroughFields.Length; ++i)
				{
					if (PassThroughFields[i].FieldName == fieldName_)
					{
						return true;
					}
				}

				return false;
			}

			#region SaveToMetaData, LoadFromMetaData

			/// <summary>
			/// Replaces PassThroughFields through the ref argument with what the base helper reads
			/// from the metadata, then runs the base load.
			/// </summary>
			public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
			{
				LoadPassThroughFieldsFromMetaData(componentMetaData_, propertyFields_, ref PassThroughFields);

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
			{
				// Passes the current array (null if no fields were added), the parent's
				// OutputChanged value and an empty string to the base helper, then runs the base
				// save.
				SavePassThroughFieldsToMetaData(designtimeComponent_, componentMetaData_, propertyFields_, PassThroughFields, Parent.OutputChanged, "");

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			#endregion

			#region SaveToXml, LoadFromXml

			/// <summary>
			/// Like Options, this takes the first element named "PassThrough" anywhere in the
			/// document, not one under xmlSection_, and reads its "Field" entries into
			/// PassThroughFields through the ref argument.
			/// </summary>
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				XmlElement passThroughSection = (XmlElement)xmlDoc_.GetElementsByTagName("PassThrough")[0];

				LoadPassThroughFieldsFromXml(passThroughSection, "Field", ref PassThroughFields);

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			#endregion
		}

		#endregion
	}
}
