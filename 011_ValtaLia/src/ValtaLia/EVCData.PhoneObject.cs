/*
 * Adds a phone lookup to an SSIS data flow. It holds the input column that carries the phone
 * number, the output columns built in the constructor and the chosen phone format, and stores
 * these to component metadata, XML or an OLE DB table. At run time one path calls PreExecute, then
 * ProcessInput and ProcessOutput for each row, then PostExecute, using a local mdPhone object
 * whose last Lookup feeds the outputs. The WS methods instead copy the phone into a web service
 * input record and write back from its output record. BuildPhone formats the number for both
 * paths, and GetResultCode reports the local object's result.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using System.Xml;
using System.Web;
using System.Web.Services;
using QuadeVik;
using System.Web.Script.Serialization;

namespace ValtaLia
{
	public partial class EVCData
	{
		public partial class PhoneObject : MDSSISDataStore
		{
			#region Constants
			// Sizes of the outputs.
			private const int szPOutPhone = 30;
			private const int szPOutAreaCode = 3;
			private const int szPOutPrefix = 3;
			private const int szPOutSuffix = 4;
			private const int szPOutExtension = 14;
			private const int szPOutCity = 28;
			private const int szPOutState = 2;
			private const int szPOutCounty = 25;
			private const int szPOutCountyFIPS = 5;
			private const int szPOutCountryCode = 2;
			private const int szPOutTimeZone = 20;
			private const int szPOutTimeZoneCode = 2;
			#endregion

			/// <summary>
			/// The arrays are indexed by eInputFields and eOutputFields cast to int, so each has
			/// one slot per enum value, and any slot the constructor leaves out stays null.
			/// </summary>
			public InputField[] InputFields = new InputField[Enum.GetValues(typeof(eInputFields)).Length];
			public OutputField[] OutputFields = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];
			/// <summary>
			/// Rows are the outPin_ values given to the output methods, 0 to 3, and columns are
			/// output fields. MapOutputFieldsFromMetaData fills it in PreExecute or WSPreExecute,
			/// so one of those must run before any output call.
			/// </summary>
			private int[,] OutputMappings = new int[4, Enum.GetValues(typeof(eOutputFields)).Length];

			public ePhoneFormats PhoneFormat;

			private EVCData Parent;
			/// <summary>
			/// Stays null unless PreExecute built and initialized it. Every run-time method checks
			/// for null, so a null Phone makes the row methods write nothing.
			/// </summary>
			private mdPhone Phone;

			/// <summary>
			/// Only the phone-number input slot is created. Each output starts as a DT_STR column
			/// with the width from the constants above.
			/// </summary>
			public PhoneObject(EVCData parent_)
			{
				Parent = parent_;
				// Phone.
				InputFields[(int)eInputFields.PInPhoneNumber] = new InputField();
				// Outputs.
				OutputFields[(int)eOutputFields.POutPhone] = new OutputField(DataType.DT_STR, szPOutPhone);
				OutputFields[(int)eOutputFields.POutAreaCode] = new OutputField(DataType.DT_STR, szPOutAreaCode);
				OutputFields[(int)eOutputFields.POutPrefix] = new OutputField(DataType.DT_STR, szPOutPrefix);
				OutputFields[(int)eOutputFields.POutSuffix] = new OutputField(DataType.DT_STR, szPOutSuffix);
				OutputFields[(int)eOutputFields.POutExtension] = new OutputField(DataType.DT_STR, szPOutExtension);
				OutputFields[(int)eOutputFields.POutCity] = new OutputField(DataType.DT_STR, szPOutCity);
				OutputFields[(int)eOutputFields.POutState] = new OutputField(DataType.DT_STR, szPOutState);
				OutputFields[(int)eOutputFields.POutCounty] = new OutputField(DataType.DT_STR, szPOutCounty);
				OutputFields[(int)eOutputFields.POutCountyFIPS] = new OutputField(DataType.DT_STR, szPOutCountyFIPS);
				OutputFields[(int)eOutputFields.POutCountryCode] = new OutputField(DataType.DT_STR, szPOutCountryCode);
				OutputFields[(int)eOutputFields.POutTimeZone] = new OutputField(DataType.DT_STR, szPOutTimeZone);
				OutputFields[(int)eOutputFields.POutTimeZoneCode] = new OutputField(DataType.DT_STR, szPOutTimeZoneCode);
			}
			
			#region Field type changes

			public void ChangeCharacterFieldType(DataType dataType_)
			{
				// Every output was created as a character column, so the new type applies to all
				// of OutputFields.
				ChangeFieldTypes(OutputFields, dataType_);
			}
			public void ChangeNumericFieldType(DataType dataType_)
			{
				// No output fields of this type.
			}
			#endregion

			#region Field usage

			public bool IsInputField(string field_, out string usage_)
			{
				return IsInputField(field_, InputFields, typeof(eInputFields), out usage_);
			}
			public bool IsOutputField(string field_, out string usage_)
			{
				return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
			}
			#endregion

			#region Load/Save

			public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 props = componentMetaData_.CustomPropertyCollection;
				// Enum.GetNames lists names in value order, so the n-th name pairs with the n-th
				// array slot only while the enum values run 0, 1, 2 and so on without gaps.
				LoadInputFieldsFromMetaData(componentMetaData_, propertyFields_, InputFields, Enum.GetNames(typeof(eInputFields)));
				LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));
				// The current PhoneFormat goes in as the fallback, so a missing setting leaves the
				// format unchanged.
				PhoneFormat = (ePhoneFormats)GetEnumeratedPropertyFromMetaData(props, "PhoneFormat", typeof(ePhoneFormats), (int)PhoneFormat);
				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 props = componentMetaData_.CustomPropertyCollection;
				SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields, propertyFields_, Enum.GetNames(typeof(eInputFields)));
				SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, Enum.GetNames(typeof(eOutputFields)), 1252);
				SetCustomProperty(props, "PhoneFormat", PhoneFormat.ToString());
				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// Searches the whole document for the first PhoneObject element rather than
				// looking under xmlSection_. SaveToXml writes that element under xmlSection_.
				XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("PhoneObject")[0];
				LoadInputFieldsFromXml(section, InputFields, Enum.GetNames(typeof(eInputFields)));
				LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));
				PhoneFormat = (ePhoneFormats)GetEnumerationFromXml(section, "PhoneFormat", typeof(ePhoneFormats), (int)PhoneFormat);
				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// A new element is built, filled and then appended, so each save adds one
				// PhoneObject section under xmlSection_.
				XmlElement section = xmlDoc_.CreateElement("PhoneObject");
				SaveInputFieldsToXml(xmlDoc_, section, InputFields, Enum.GetNames(typeof(eInputFields)));
				SaveOutputFieldsToXml(xmlDoc_, section, OutputFields, Enum.GetNames(typeof(eOutputFields)));
				SetStringInXml(xmlDoc_, section, "PhoneFormat", PhoneFormat.ToString());
				xmlSection_.AppendChild(section);
				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// Settings rows are keyed by the table, the setup name and the PhoneObject section
				// name, the same keys SaveToDSN writes.
				LoadInputFieldsFromDSN(connection_, table_, setup_, "PhoneObject", InputFields, Enum.GetNames(typeof(eInputFields)));
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "PhoneObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));
				PhoneFormat = (ePhoneFormats)GetEnumerationFromDSN(connection_, table_, setup_, "PhoneObject", "PhoneFormat", typeof(ePhoneFormats), (int)PhoneFormat);
				return base.LoadFromDSN(connection_, table_, setup_);
			}

			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				SaveInputFieldsToDSN(connection_, table_, setup_, "PhoneObject", InputFields, Enum.GetNames(typeof(eInputFields)));
				SaveOutputFieldsToDSN(connection_, table_, setup_, "PhoneObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));
				SetStringInDSN(connection_, table_, setup_, "PhoneObject", "PhoneFormat", PhoneFormat.ToString());
				return base.SaveToDSN(connection_, table_, setup_);
			}
			#endregion

			#region ProcessInput/ProcessOutput/PostExecute

			public bool PreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
			{
				// Buffer positions and output mappings must be set before any row arrives, because
				// ProcessInput and ProcessOutput index with them.
				MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref InputFields);
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

				Phone = null;
				// The lookup object is built only when the phone input is mapped to a column and
				// the license flags include Phone. Otherwise Phone stays null and processing
				// returns true with no outputs.
				if((InputFields[(int)eInputFields.PInPhoneNumber].FieldName != "") && (settings_.LicensedProducts & EVCSettings.eLicenses.Phone) != 0) {
					Phone = new mdPhone();
					Phone.SetLicenseString(mdLicense.DecryptString("ENCRYPTED_LICENSE_PLACEHOLDER"));
					// If setup with the data path fails, the object is disposed and Phone is set
					// back to null before PreExecute reports failure with false.
					if(Phone.Initialize(settings_.DataPath) != mdPhone.ProgramStatus.ErrorNone) {
						Phone.Dispose();
						Phone = null;
						return false;
					}
					bool fail = true;
					// Logs the lookup object's build number as an information event.
					componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("Phone Object build: {0}", Phone.GetBuildNumber()), "", 0, ref fail);
				}
				return true;
			}

			public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_)
			{
				// Lookup runs once per row and keeps its results inside Phone. ProcessOutput reads
				// them, so for each row it must run after ProcessInput and before the next Lookup.
				if(Phone != null) {
					try {
						Phone.Lookup(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.PInPhoneNumber].Position), "");
					} catch (Exception ex) {
						bool fail = true;
						// Two errors are logged, the second showing the phone value read again
						// from the buffer. A new exception with the same message and stack trace
						// is then thrown to the caller, so a failing row is not skipped.
						componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("PO EXCEPTION: {0}, STACK TRACE: {1}", ex.Message, ex.StackTrace), "", 0, out fail);
						componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Phone=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.PInPhoneNumber].Position)), "", 0, out fail);
						throw new Exception(string.Format("PO EXCEPTION: {0}, STACK TRACE: {1}", ex.Message, ex.StackTrace));
					}
				}
				return true;
			}

			public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_)
			{
				if(Phone != null) {
					string ac = "", f = "";
					// A non-empty new area code wins over the looked-up one. The chosen value
					// feeds both the formatted phone and the area code column, so the two always
					// agree.
					if(Phone.GetNewAreaCode() != "") {
						ac = Phone.GetNewAreaCode();
					} else {
						ac = Phone.GetAreaCode();
					}
					f = BuildPhone(ac, Phone.GetPrefix(), Phone.GetSuffix(), Phone.GetExtension());

					// Each value goes to the column that OutputMappings gives for this pin, sized
					// by the matching OutputField.
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutPhone], OutputFields[(int)eOutputFields.POutPhone], f);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutAreaCode], OutputFields[(int)eOutputFields.POutAreaCode], ac);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutPrefix], OutputFields[(int)eOutputFields.POutPrefix], Phone.GetPrefix);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutSuffix], OutputFields[(int)eOutputFields.POutSuffix], Phone.GetSuffix);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutExtension], OutputFields[(int)eOutputFields.POutExtension], Phone.GetExtension);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutCity], OutputFields[(int)eOutputFields.POutCity], Phone.GetCity);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutState], OutputFields[(int)eOutputFields.POutState], Phone.GetState);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutCounty], OutputFields[(int)eOutputFields.POutCounty], Phone.GetCountyName);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutCountyFIPS], OutputFields[(int)eOutputFields.POutCountyFIPS], Phone.GetCountyFips);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutCountryCode], OutputFields[(int)eOutputFields.POutCountryCode], Phone.GetCountryCode);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutTimeZone], OutputFields[(int)eOutputFields.POutTimeZone], Phone.GetTimeZone);
					SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutTimeZoneCode], OutputFields[(int)eOutputFields.POutTimeZoneCode], Phone.GetTimeZoneCode);
				}
				return true;
			}

			public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
			{
				if(Phone != null) {
					// Releases the lookup object made in PreExecute.
					Phone.Dispose();
				}
				return true;
			}
			#endregion

			#region Results

			public string GetResultCode()
			{
				// This function gets the result codes for the status output pin.
				if(Phone != null) {
					// A result is reported unless all three hold: EmptyResults is off, the result
					// is PE02, and area code, prefix and suffix are all empty. For example, PE02
					// with prefix 123 still returns "PE02,". Any returned code ends with a comma,
					// and an empty string means nothing to report.
					if((Parent.Opts.EmptyResults == true) || (Phone.GetResults() != "PE02") || (Phone.GetAreaCode() != "" || Phone.GetPrefix() != "" || Phone.GetSuffix() != "")) {
						return Phone.GetResults() + ",";
					}
				}
				return "";
			}
			#endregion

			#region Logic

			/// <summary>
			/// Builds the display number from its parts. With area code 555, prefix 123, suffix
			/// 4567 and ParensAndDashes, the result is "(555) 123-4567", and an extension of 89
			/// makes it "(555) 123-4567 89". If the prefix or suffix is empty, or PhoneFormat is
			/// none of the listed cases, no number is built.
			/// </summary>
			public string BuildPhone(string areaCode_, string prefix_, string suffix_, string extension_)
			{
				string f = "";
				if(areaCode_ != "" && prefix_ != "" && suffix_ != "") {
					switch(PhoneFormat) {
						case ePhoneFormats.ParensAndDashes:
							f = string.Format("({0}) {1}-{2}", areaCode_, prefix_, suffix_);
							break;
						case ePhoneFormats.ParensAndSpaces:
							f = string.Format("({0}) {1} {2}", areaCode_, prefix_, suffix_);
							break;
						case ePhoneFormats.Dashes:
							f = string.Format("{0}-{1}-{2}", areaCode_, prefix_, suffix_);
							break;
						case ePhoneFormats.Spaces:
							f = string.Format("{0} {1} {2}", areaCode_, prefix_, suffix_);
							break;
						case ePhoneFormats.Periods:
							f = string.Format("{0}.{1}.{2}", areaCode_, prefix_, suffix_);
							break;
						case ePhoneFormats.None:
							f = string.Format("{0}{1}{2}", areaCode_, prefix_, suffix_);
							break;
					}
				} else if(prefix_ != "" && suffix_ != "") {
					// Without an area code, the parenthesis styles drop the parentheses.
					// ParensAndDashes gives "123-4567" and ParensAndSpaces gives "123 4567".
					switch(PhoneFormat) {
						case ePhoneFormats.ParensAndDashes:
							f = string.Format("{0}-{1}", prefix_, suffix_);
							break;
						case ePhoneFormats.ParensAndSpaces:
							f = string.Format("{0} {1}", prefix_, suffix_);
							break;
						case ePhoneFormats.Dashes:
							f = string.Format("{0}-{1}", prefix_, suffix_);
							break;
						case ePhoneFormats.Spaces:
							f = string.Format("{0} {1}", prefix_, suffix_);
							break;
						case ePhoneFormats.Periods:
							f = string.Format("{0}.{1}", prefix_, suffix_);
							break;
						case ePhoneFormats.None:
							f = string.Format("{0}{1}", prefix_, suffix_);
							break;
					}
				}
				
				// The extension follows the number after one space. When no number was built it
				// stands alone, so an empty prefix with extension 89 returns "89", and all-empty
				// parts return "".
				if(extension_ != "" && f != "") {
					f += string.Format(" {0}", extension_);
				} else if(extension_ != "") {
					f = string.Format("{0}", extension_);
				}

				return f;
			}

			#endregion

			#region Web service logic

			/// <summary>
			/// Maps fields the same way PreExecute does but never creates Phone. On this path
			/// ProcessOutput and GetResultCode therefore give nothing, and results come only
			/// through WSProcessOutput.
			/// </summary>
			public bool WSPreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
			{
				MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref InputFields);
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

				Phone = null;
				return true;
			}

			public bool WSProcessInput(ref WebServiceObject.InputRecord inputRecord_, IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_)
			{
				// Only the raw phone string is copied into the shared input record. No lookup
				// happens here.
				inputRecord_.pPhone = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.PInPhoneNumber].Position);
				return true;
			}

			public bool WSProcessOutput(WebServiceObject.OutputRecord outputRecord_, IDTSComponentMetaData100 componentMetaData_, int outPin_, PipelineBuffer outBuffer_)
			{
				string ac = "", f = "";
				// Uses the same area code choice and BuildPhone call as ProcessOutput, with the
				// output record's fields in place of the Phone getters, so both paths format
				// alike.
				if(outputRecord_.pNewAreaCode != "") {
					ac = outputRecord_.pNewAreaCode;
				} else {
					ac = outputRecord_.pAreaCode;
				}
				f = BuildPhone(ac, outputRecord_.pPrefix, outputRecord_.pSuffix, outputRecord_.pExtension);

				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutPhone], OutputFields[(int)eOutputFields.POutPhone], f);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutAreaCode], OutputFields[(int)eOutputFields.POutAreaCode], ac);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutPrefix], OutputFields[(int)eOutputFields.POutPrefix], outputRecord_.pPrefix);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutSuffix], OutputFields[(int)eOutputFields.POutSuffix], outputRecord_.pSuffix);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutExtension], OutputFields[(int)eOutputFields.POutExtension], outputRecord_.pExtension);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutCity], OutputFields[(int)eOutputFields.POutCity], outputRecord_.pCity);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutState], OutputFields[(int)eOutputFields.POutState], outputRecord_.pState);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutCounty], OutputFields[(int)eOutputFields.POutCounty], outputRecord_.pCounty);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutCountyFIPS], OutputFields[(int)eOutputFields.POutCountyFIPS], outputRecord_.pCountyFIPS);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutCountryCode], OutputFields[(int)eOutputFields.POutCountryCode], outputRecord_.pCountryCode);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutTimeZone], OutputFields[(int)eOutputFields.POutTimeZone], outputRecord_.pTimeZone);
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.POutTimeZoneCode], OutputFields[(int)eOutputFields.POutTimeZoneCode], outputRecord_.pTimeZoneCode);
				return true;
			}
			#endregion
		}
	}
}
