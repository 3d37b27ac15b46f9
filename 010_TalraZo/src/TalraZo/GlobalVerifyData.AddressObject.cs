/*
 * Maps the columns of a data-flow component to the address part of a verification request and maps
 * the results back to output columns. The constructor builds the output field table with fixed
 * string sizes, and the same settings are loaded or saved through component metadata, an XML
 * document or an OleDb table. PreExecute must run before ProcessInput, ProcessOutput and
 * ProcessExtrasOutput, because it fills FieldPos and OutputMappings, which those methods index
 * into for every row. Older configurations that use former field names are translated through
 * CompatibleFields and ReverseCompatibleFields, chosen by SetBackwardCompatibility from a stored
 * version string. An optional second output named "Extras Output" carries per-record extra data,
 * with its columns built from extrasOutFieldsDict.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Reflection.Emit;
using System.Xml;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;
using static TalraZo.GlobalVerifyData.AddressObject;

namespace TalraZo {
	public partial class GlobalVerifyData : MDSSISDataStore {
		public partial class AddressObject : MDSSISDataStore {
			/// <summary>
			/// Each name is used three ways: as the key in InputFields, as the element name when
			/// settings are read from or written to XML and the table, and, with "In" stripped, as
			/// the field name in the request record (InAddressLine1 becomes AddressLine1).
			/// </summary>
			public enum eInputFields {
				InOrganization,
				InAddressLine1,
				InAddressLine2,
				InAddressLine3,
				InAddressLine4,
				InAddressLine5,
				InAddressLine6,
				InAddressLine7,
				InAddressLine8,
				InDoubleDependentLocality,
				InDependentLocality,
				InLocality,
				InSubAdministrativeArea,
				InAdministrativeArea,
				InPostalCode,
				InSubNationalArea,
				InCountry,
				InLastName,
				InExtraOutput
			};
			/// <summary>
			/// Each name with "sz" removed must match an eOutputFields name, because the
			/// constructor looks up output sizes that way. The value is the DT_STR length given to
			/// that column, e.g. szOutPostalCode gives OutPostalCode a length of 80.
			/// </summary>
			private enum eOutputFieldSize {
				szOutFormattedAddress = 160,
				szOutOrganization = 80,
				szOutAddressLine1 = 80,
				szOutAddressLine2 = 80,
				szOutAddressLine3 = 80,
				szOutAddressLine4 = 80,
				szOutAddressLine5 = 80,
				szOutAddressLine6 = 80,
				szOutAddressLine7 = 80,
				szOutAddressLine8 = 80,
				szOutSubPremises = 80,
				szOutDoubleDependentLocality = 80,
				szOutDependentLocality = 80,
				szOutLocality = 80,
				szOutSubAdministrativeArea = 80,
				szOutAdministrativeArea = 80,
				szOutPostalCode = 80,
				szOutSubNationalArea = 80,
				szOutCountryName = 80,
				szOutCountryISO3166_1_Alpha2 = 2,
				szOutCountryISO3166_1_Alpha3 = 3,
				szOutCountryISO3166_1_Numeric = 3,
				szOutCountrySubdivisionCode = 6,
				szOutAddressType = 1,
				szOutAddressKey = 11,
				szOutBuilding = 40,
				szOutPremisesType = 1,
				szOutPremisesNumber = 10,
				szOutSubPremisesType = 10,
				szOutSubPremisesNumber = 10,
				szOutThoroughfare = 80,
				szOutThoroughfarePreDirection = 5,
				szOutThoroughfareLeadingType = 10,
				szOutThoroughfareName = 40,
				szOutThoroughfareTrailingType = 10,
				szOutThoroughfarePostDirection = 5,
				szOutDependentThoroughfare = 80,
				szOutDependentThoroughfarePreDirection = 5,
				szOutDependentThoroughfareLeadingType = 10,
				szOutDependentThoroughfareName = 40,
				szOutDependentThoroughfareTrailingType = 10,
				szOutDependentThoroughfarePostDirection = 5,
				szOutPostBox = 40,
				szOutLatitude = 12,
				szOutLongitude = 12,
				szOutNorviraAddressKey = 10,
				szOutNorviraAddressKeyBase = 10,
				szOutDeliveryIndicator = 2,
				szOutDeliveryPointSuffix = 3,
				szOutPostalCodeType = 8,
				szOutPostOfficeLocation = 10,
				szOutSubPremiseLevel = 50,
				szOutSubBuilding = 50,
				szOutUTC = 50,
				szOutDST = 2,
				szOutCensusKey = 18
			};

			/// <summary>
			/// Lists the extra columns and their lengths. InitExtrasOutput adds a column only where
			/// an Extras property name prefixed with "MD_" appears here. The size listed for
			/// MD_RecordID goes unused, because that column always takes DEFAULT_SIZE.
			/// </summary>
			public Dictionary<string, int> extrasOutFieldsDict = new Dictionary<string, int> {
			    { "MD_RecordID", 80 },
			    { "MD_CBSACode", 80 },
			    { "MD_CBSADivisionCode", 80 },
			    { "MD_CBSADivisionLevel", 80 },
			    { "MD_CBSADivisionTitle", 80 },
			    { "MD_CBSALevel", 80 },
			    { "MD_CBSATitle", 80 },
			    { "MD_CarrierRoute", 80 },
			    { "MD_CensusBlock", 80 },
			    { "MD_CensusTract", 80 },
			    { "MD_CongressionalDistrict", 80 },
			    { "MD_CountyFIPS", 80 },
			    { "MD_CountySubdivisionCode", 80 },
			    { "MD_CountySubdivisionName", 80 },
			    { "MD_DeliveryPointCheckDigit", 80 },
			    { "MD_DeliveryPointCode", 80 },
			    { "MD_ElementarySchoolDistrictCode", 80 },
			    { "MD_ElementarySchoolDistrictName", 80 },
			    { "MD_PlaceCode", 80 },
			    { "MD_PlaceName", 80 },
			    { "MD_SecondarySchoolDistrictCode", 80 },
			    { "MD_SecondarySchoolDistrictName", 80 },
			    { "MD_StateDistrictLower", 80 },
			    { "MD_StateDistrictUpper", 80 },
			    { "MD_UnifiedSchoolDistrictCode", 80 },
			    { "MD_UnifiedSchoolDistrictName", 80 }
            };

			public AddressObject(GlobalVerifyData parent_) {
				InitializeLocalizedResources(typeof(TalriRex.Resources.GlobalVerifyLoc));
				Parent = parent_;

				InputFields = new Dictionary<string, string>();
				// Must run before any load call, because SetBackwardCompatibility,
				// LoadOutputFields and PreExecute all read CompatibleFields.
				AssignCompatibleFields();

				Dictionary<string, int> maxSizes = new Dictionary<string, int>();
				// Builds a name-to-size table from the size enum: "szOutLatitude" becomes key
				// "OutLatitude" with value 12.
				foreach (string name in Enum.GetNames(typeof(eOutputFieldSize))) {
					string fldName = name.Replace("sz", "");
					maxSizes.Add(fldName, (int)Enum.Parse(typeof(eOutputFieldSize), name));
				}

				int fldCnt = Enum.GetNames(typeof(eOutputFields)).Length;
				OutputFields = new OutputField[fldCnt];
				// Each output enum position gets a DT_STR field of its table size. An output name
				// with no matching size entry makes the dictionary lookup throw, so the two enums
				// must be kept in step.
				for (int i = 0; i < fldCnt; i++) {
					String fldName = Enum.GetName(typeof(eOutputFields), i);
					int size = maxSizes[fldName];
					OutputFields[i] = new OutputField(DataType.DT_STR, size);
				}
			}

			public void ChangeCharacterFieldType(DataType dataType_) {
				for (int i = 0; i < OutputFields.Length; i++) {
					// Latitude and longitude are left alone here and changed only through
					// ChangeNumericFieldType.
					if (i == (int)eOutputFields.OutLatitude || i == (int)eOutputFields.OutLongitude) { continue; }                  // skip fundamentally numerical fields
					ChangeFieldType(OutputFields[i], dataType_);
				}
			}
			public void ChangeNumericFieldType(DataType dataType_) {
				ChangeFieldType(OutputFields[(int)eOutputFields.OutLatitude], dataType_);
				ChangeFieldType(OutputFields[(int)eOutputFields.OutLongitude], dataType_);
			}
			public bool IsInputField(string field_, out string usage_) {
				if (InputFields.Count > 0) {
					foreach (KeyValuePair<string, string> item in InputFields) {
						// Matches the column name without regard to case and reports the input
						// role (the enum name) it is mapped to. If nothing is mapped, the result
						// is false with an empty usage.
						if (string.Compare(item.Value, field_, true) == 0) {
							usage_ = item.Key;
							return true;
						}
					}
				}

				usage_ = "";
				return false;
			}
			public bool IsOutputField(string field_, out string usage_) {
				return base.IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
			}

			private void AssignCompatibleFields() {
				CompatibleFields = new Dictionary<string, string>();
				// Keys are former field names and values are current enum names.
				// SetBackwardCompatibility inverts this table for reading old-style XML.
				CompatibleFields.Add("InAddress1", "InAddressLine1");
				CompatibleFields.Add("InAddress2", "InAddressLine2");
				CompatibleFields.Add("InAddress3", "InAddressLine3");
				CompatibleFields.Add("InAddress4", "InAddressLine4");
				CompatibleFields.Add("InAddress5", "InAddressLine5");
				CompatibleFields.Add("InAddress6", "InAddressLine6");
				CompatibleFields.Add("InAddress7", "InAddressLine7");
				CompatibleFields.Add("InAddress8", "InAddressLine8");
				CompatibleFields.Add("OutAddress1", "OutAddressLine1");
				CompatibleFields.Add("OutAddress2", "OutAddressLine2");
				CompatibleFields.Add("OutAddress3", "OutAddressLine3");
				CompatibleFields.Add("OutAddress4", "OutAddressLine4");
				CompatibleFields.Add("OutAddress5", "OutAddressLine5");
				CompatibleFields.Add("OutAddress6", "OutAddressLine6");
				CompatibleFields.Add("OutAddress7", "OutAddressLine7");
				CompatibleFields.Add("OutAddress8", "OutAddressLine8");
				CompatibleFields.Add("OutCountry", "OutCountryName");
				CompatibleFields.Add("OutISO3166_2", "OutCountryISO3166_1_Alpha2");
				CompatibleFields.Add("OutISO3166_3", "OutCountryISO3166_1_Alpha3");
				CompatibleFields.Add("OutISO3166_N", "OutCountryISO3166_1_Numeric");
			}
			public void SetBackwardCompatibility(string version) {
				// A null or empty version turns compatibility off and leaves
				// ReverseCompatibleFields as it was.
				IsBackwardCompat = false;
				if (String.IsNullOrEmpty(version)) { return; }
				ReverseCompatibleFields = new Dictionary<string, string>();

				version = version.Substring(0, 3);
				if (String.Compare("2.0", version) != 0) {
					foreach (KeyValuePair<string, string> kvp in CompatibleFields) {
						ReverseCompatibleFields.Add(kvp.Value, kvp.Key);
					}
					IsBackwardCompat = true;
				}
			}
			public bool LoadOutputFields(IDTSOutputColumn100 outCol, String fldName) {
				// Under compatibility, an old column tag such as "OutAddress1" is renamed to
				// "OutAddressLine1" before the enum lookup. A name that is not in the enum makes
				// Enum.Parse throw.
				if (IsBackwardCompat && CompatibleFields.ContainsKey(fldName)) {
					fldName = CompatibleFields[fldName];
				}
				int pos = (int)Enum.Parse(typeof(eOutputFields), fldName);
				if (pos >= 0) {
					// Copies the real column's name, type and length into the field slot, so later
					// buffer writes use the column's actual settings.
					OutputFields[pos].FieldName = outCol.Name;
					OutputFields[pos].DataType = (DataType)outCol.DataType;
					OutputFields[pos].Size = outCol.Length;
					// The list stores the full name, as the form and the XML load do.
					SelectedOutputList.Add(fldName);
					return true;
				}
				return false;
			}

			public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_) {
				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}
			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_) {
				int extraPinNo = GetExtraOutputPinNo(componentMetaData_);
				// With extras enabled, the "Extras Output" pin is created if it is missing and its
				// columns are then rebuilt from ExtrasOutputFields. With extras disabled, an
				// existing pin is removed.
				if (Parent.Opts.UseExtraOutput) {
					if (GetExtraOutputPinNo(componentMetaData_) == -1) {
						AddOutput(componentMetaData_, new List<PropertyField>(propertyFields_));
					}
					foreach (IDTSOutput100 output in componentMetaData_.OutputCollection) {
						if (output.Name.Equals("Extras Output")) {
							if (!Parent.Opts.UseExtraOutput) {
								IDTSOutputColumn100 dummyColumn = output.OutputColumnCollection.New();
								dummyColumn.Name = "No Extras Output data available";
								dummyColumn.SetDataTypeProperties(Parent.OutputDataType, DEFAULT_SIZE, 0, 0, 0);
								SetCustomProperty(dummyColumn.CustomPropertyCollection, "NDPType", "NO EXTRAS OUTPUT AVAILABLE");
							} else {
								// Clears the old columns first so that a rebuild does not leave
								// duplicate or stale columns.
								output.OutputColumnCollection.RemoveAll();
								for (int i = 0; i < ExtrasOutputFields.Length; i++) {
									IDTSOutputColumn100 outputColumn = output.OutputColumnCollection.New();
									outputColumn.Name = ExtrasOutputFields[i].FieldName;
									int size = 0;
									// A length is set only for the string types DT_STR and
									// DT_WSTR; other types get 0.
									if (Parent.OutputDataType == DataType.DT_STR || Parent.OutputDataType == DataType.DT_WSTR) {
										size = ExtrasOutputFields[i].Size;
									}
									int codepage = 0;
									// A code page is needed only for the non-Unicode types DT_STR
									// and DT_TEXT, which get code page 65001; the others get 0.
									if (Parent.OutputDataType == DataType.DT_STR || Parent.OutputDataType == DataType.DT_TEXT) {
										codepage = 65001;
									}
									outputColumn.SetDataTypeProperties(Parent.OutputDataType, size, outputColumn.Precision, outputColumn.Scale, codepage);
									SetCustomProperty(outputColumn.CustomPropertyCollection, "OutputType", "True");
								}
							}

						}
					}
				} else {
					if (extraPinNo != -1) {
						componentMetaData_.OutputCollection.RemoveObjectByIndex(extraPinNo);
					}
				}
				// Output columns are written only when at least one output field has been
				// selected.
				if (SelectedOutputList.Count > 0) { SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001); }
				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			private void LoadOutputFieldsFromXml(XmlElement section_) {
				SelectedOutputList = new List<String>();
				foreach (String name in Enum.GetNames(typeof(eOutputFields))) {
					string fldName = name;
					// Under compatibility, the XML element is looked up by its old name, while the
					// list and the field slot keep the current name. For example, OutCountryName
					// is read from the element "OutCountry".
					if (IsBackwardCompat && ReverseCompatibleFields.ContainsKey(name)) {
						fldName = ReverseCompatibleFields[fldName];
					}
					int pos = (int)Enum.Parse(typeof(eOutputFields), name);
					try {
						string data = GetStringFromXml(section_, fldName, "");
						if (data != "" && pos >= 0) {
							// The stored value has the form "column,type,size", e.g.
							// "City,DT_WSTR,80". The name alone is enough to select the field, and
							// type and size are applied only when present.
							string[] tokens = data.Split(',');
							if (tokens.Length > 0) {
								OutputFields[pos].FieldName = tokens[0];
								SelectedOutputList.Add(name);
							}
							if (tokens.Length > 1) { OutputFields[pos].DataType = (DataType)Enum.Parse(typeof(DataType), tokens[1]); }
							if (tokens.Length > 2) { OutputFields[pos].Size = Int32.Parse(tokens[2]); }
						}
					} catch { }
				}
			}
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_) {
				string version = GetStringFromXml(xmlSection_, "Version", "1.0.0.0");
				SetBackwardCompatibility(version);

				// Takes the first AddressObject element anywhere in the document, not one under
				// xmlSection_.
				XmlElement addrSection = (XmlElement)xmlDoc_.GetElementsByTagName("AddressObject")[0];

				InputFields.Clear();
				// An input is recorded only when its element holds a non-empty column name, so
				// unmapped roles are absent from InputFields rather than mapped to "".
				foreach (string name in Enum.GetNames(typeof(eInputFields))) {
					string fldName = GetStringFromXml(addrSection, name, "");
					if (fldName != "") {
						InputFields.Add(name, fldName);
					}
				}
				LoadOutputFieldsFromXml(addrSection);
				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_) {
				XmlElement addrSection = xmlDoc_.CreateElement("AddressObject");
				if (InputFields.Count > 0) {
					foreach (KeyValuePair<string, string> kvp in InputFields) {
						SetStringInXml(xmlDoc_, addrSection, kvp.Key, kvp.Value);
					}
				}
				if (SelectedOutputList.Count > 0) {
					foreach (String name in SelectedOutputList) {
						int pos = (int)Enum.Parse(typeof(eOutputFields), name);
						// Writes the same "column,type,size" form that LoadOutputFieldsFromXml
						// parses, always under the current field name.
						SetStringInXml(xmlDoc_, addrSection, name, String.Format("{0},{1},{2}", OutputFields[pos].FieldName, OutputFields[pos].DataType.ToString(), OutputFields[pos].Size));
					}
				}
				xmlSection_.AppendChild(addrSection);
				return base.SaveToXml(xmlDoc_, xmlSection_);
			}
			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_) {
				InputFields.Clear();
				foreach (String name in Enum.GetNames(typeof(eInputFields))) {
					// Reads each input role from the "AddressObject" section of the setup table,
					// keeping only non-empty column names, just as the XML load does.
					string fldName = GetStringFromDSN(connection_, table_, setup_, "AddressObject", name, "");
					if (fldName != "") { InputFields.Add(name, fldName); }
				}
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "AddressObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));
				return base.LoadFromDSN(connection_, table_, setup_);
			}
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_) {
				if (InputFields.Count > 0) {
					foreach (KeyValuePair<string, string> kvp in InputFields) {
						SetStringInDSN(connection_, table_, setup_, "AddressObject", kvp.Key, kvp.Value);
					}
				}
				if (SelectedOutputList.Count > 0) {
					foreach (String name in SelectedOutputList) {
						int pos = (int)Enum.Parse(typeof(eOutputFields), name);
						// Stores the selected outputs in the same "column,type,size" form used for
						// XML.
						SetStringInDSN(connection_, table_, setup_, "AddressObject", name, String.Format("{0},{1},{2}", OutputFields[pos].FieldName, OutputFields[pos].DataType.ToString(), OutputFields[pos].Size));
					}
				}
				
				return base.SaveToDSN(connection_, table_, setup_);
			}

			public bool PreExecute(GlobalVerifySettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_) {
				IDTSInput100 input = componentMetaData_.InputCollection[0];

				Settings = settings_;
				FieldPos = new Dictionary<string, int>();
				Dictionary<string, int> tempFieldPos = new Dictionary<string, int>();

				// Buffer positions arrive keyed by the stored names. Under compatibility, old keys
				// are renamed so that ProcessInput can look them up by current names.
				MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref tempFieldPos);
				foreach (KeyValuePair<string, int> kvp in tempFieldPos) {
					if (IsBackwardCompat && CompatibleFields.ContainsKey(kvp.Key)) {
						FieldPos.Add(CompatibleFields[kvp.Key], kvp.Value);
					} else {
						FieldPos.Add(kvp.Key, kvp.Value);
					}
				}
				//Get extra output pin no
				Parent.ExtrasOutputPinNo = GetExtraOutputPinNo(componentMetaData_);
				// Extras are built only when both the global option and the component's
				// "ExtraOutput" property are on.
				bool useExtraOutput = GetBoolPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "ExtraOutput", Parent.Opts.UseExtraOutput);
				if (Parent.Opts.UseExtraOutput && useExtraOutput) {
					InitExtrasOutput();
				}

				// Mapping columns cover all address outputs plus the extras fields when the extras
				// pin exists. For example, 50 address fields and 26 extras give 76 columns per
				// output.
				totalOutputField = OutputFields.Length + ((useExtraOutput && Parent.ExtrasOutputPinNo > -1) ? ExtrasOutputFields.Length : 0);
				OutputMappings = new int[componentMetaData_.OutputCollection.Count, totalOutputField];
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ExtrasOutputFields, ref OutputMappings, totalOutputField, useExtraOutput, "Extras Output");
				return true;
			}

			private int GetExtraOutputPinNo(IDTSComponentMetaData100 componentMetaData_) {
				// Returns the index of the last output named "Extras Output", or -1 when none
				// exists. Callers use -1 to decide whether to add or remove the pin.
				int extrasOutputPinNo = -1;
				for (int i = 0; i < componentMetaData_.OutputCollection.Count; i++) {
					if (componentMetaData_.OutputCollection[i].Name.Equals("Extras Output")) {
						extrasOutputPinNo = i;
					}
				}

				return extrasOutputPinNo;
			}

			public void InitExtrasOutput() {
				global::GlobalAddressService.Extras extras = new global::GlobalAddressService.Extras();
				// The array has one slot per dictionary entry. Slot 0 is always MD_RecordID, and
				// the others are filled in the order reflection returns the Extras properties that
				// have a dictionary match.
				ExtrasOutputFields = new OutputField[extrasOutFieldsDict.Count];

				System.Reflection.PropertyInfo[] extraProp = extras.GetType().GetProperties();
				DataType outputType = DataType.DT_WSTR;
				int fieldSize = DEFAULT_SIZE;
				int n = 0;
				ExtrasOutputFields[n++] = new OutputField("MD_RecordID", outputType, fieldSize);

				foreach (System.Reflection.PropertyInfo pi in extraProp) {
					string fieldName = "MD_" + pi.Name;
					if (extrasOutFieldsDict.ContainsKey(fieldName)) {
						fieldSize = extrasOutFieldsDict[fieldName];
						ExtrasOutputFields[n++] = new OutputField(fieldName, outputType, fieldSize);
					}
				}

			}

			public void AddOutput(IDTSComponentMetaData100 componentMetaData_, List<PropertyField> propertyFldsList) {
				// Creates the pin with no columns; SaveToMetaData fills them in afterwards.
				IDTSOutput100 outputExtras = componentMetaData_.OutputCollection.New();
				outputExtras.Name = "Extras Output";
				outputExtras.Description = "This pin is for Extras Address output";

				string propName = "OutputType";
				// Columns that carry a non-empty OutputType property are recorded as property
				// fields. For numeric and decimal columns, precision is used as the length instead
				// of Length.
				foreach (IDTSOutputColumn100 columnExtras in outputExtras.OutputColumnCollection) {
					if (IsCustomProperty(columnExtras.CustomPropertyCollection, propName)) {
						string propVal = GetStringPropertyFromMetaData(columnExtras.CustomPropertyCollection, propName, "");
						int laenge = columnExtras.Length;
						if (columnExtras.DataType == DataType.DT_NUMERIC || columnExtras.DataType == DataType.DT_DECIMAL) {
							laenge = columnExtras.Precision;
						}
						if (!String.IsNullOrEmpty(propVal)) {
							propertyFldsList.Add(new PropertyField(columnExtras.Name, columnExtras.MappedColumnID, propName, propVal, laenge));
						}
					}
				}
			}

			public bool ProcessInput(PipelineBuffer buffer_, ref List<RecField> record_) {
				if (!Parent.ProcessAddr) { return false; }

				// With no country column mapped, the record still gets a Country field: the
				// configured default as text when it is non-zero, otherwise an empty string.
				if (!InputFields.ContainsKey("InCountry")) {
					if (Parent.Opts.AddrDefaultCountry != 0) {
						record_.Add(new RecField("Country", Parent.Opts.AddrDefaultCountry.ToString()));
					} else {
						record_.Add(new RecField("Country", ""));
					}
				}
				foreach (KeyValuePair<string, string> pair in InputFields) {
					// FieldPos must hold every key in InputFields, which PreExecute ensures.
					// Without it, the lookup throws.
					int pos = FieldPos[pair.Key];
					string value = GetStringFromBuffer(buffer_, pos);
					if (pair.Key.Equals("InCountry")) {
						// An empty country cell falls back to the configured default in the same
						// way as an unmapped country column.
						if (String.IsNullOrEmpty(value)) {
							// no value in the country field.  Use the setting.
							if (Parent.Opts.AddrDefaultCountry != 0) {
								record_.Add(new RecField("Country", Parent.Opts.AddrDefaultCountry.ToString()));
							} else {
								record_.Add(new RecField("Country", ""));
							}
						} else {
							record_.Add(new RecField("Country", value));
						}
					} else {
						// Removes "In" to form the request field name, e.g. InPostalCode becomes
						// PostalCode.
						record_.Add(new RecField(pair.Key.Replace("In", ""), value));
					}
				}
				return true;
			}

			public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, OutputRecord record_) {
				if (!Parent.ProcessAddr) { return false; }

				// Only selected fields are written. A field missing from the result record leaves
				// its buffer column untouched, and names are matched exactly, including case.
				foreach (string nickname in SelectedOutputList) {
					string fldName = nickname;
					int pos = (int)Enum.Parse(typeof(eOutputFields), fldName);
					RecField rField = record_.OutputFields.Find((item) => item.Field.Equals(fldName));
					if (rField != null) {
						// OutputMappings translates the field's enum position on this pin into the
						// buffer column index.
						SetStringInBuffer(outBuffer_, OutputMappings[outPin_, pos], OutputFields[pos], rField.Value);
					}
				}
				return true;
			}

		public bool ProcessExtrasOutput(int outputPin_, PipelineBuffer outBuffer_, OutputRecord record_) {
			// A record without extras data returns false, just as it does when address processing
			// is off. The caller sees true even when nothing was written because the buffer is
			// null or the list is empty.
			if (!Parent.ProcessAddr || record_.ExtrasOutputFields == null) {
				return false;
			}
			if (outBuffer_ != null && Parent.Opts.UseExtraOutput && (record_.ExtrasOutputFields.Count > 0)) {
				// Each inner list becomes its own new row on the extras pin, so one record can
				// produce several rows.
				foreach (List<RecField> extraOutputFields in record_.ExtrasOutputFields) {
					// Write out all output fields
					outBuffer_.AddRow();
					for (int i = 0; i < ExtrasOutputFields.Length; ++i) {
						// Write output field
						// Find from Extra outputs text
						RecField rField = extraOutputFields.Find((item) => item.Field == ExtrasOutputFields[i].FieldName);
						if (rField != null && rField.Field != null) {
							if (rField.Value == null) { rField.Value = String.Empty; }
							// Here the mapping is indexed by the position in ExtrasOutputFields,
							// not by the address output enum.
							SetStringInBuffer(outBuffer_, OutputMappings[outputPin_, i], ExtrasOutputFields[i], rField.Value);
						} else {
							SetStringInBuffer(outBuffer_, OutputMappings[outputPin_, i], ExtrasOutputFields[i], String.Empty);
						}
					}
				}
			}

		return true;
		}

			public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalVerifySettings settings_) {
				// Returns null when there is nothing to report or when address processing is off.
				// Otherwise, AppendErrorInfo grows the array with each problem found.
				ErrorInfo[] errors = null;

				if (!Parent.ProcessAddr) { return errors; }
				// Selecting no output is only a warning, so the component can still run.
				if (SelectedOutputList.Count == 0) {
					errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldAddressError"), "Address", String.Format(GetLocalizedString("vldOutputWarning"), "Address"), GetLocalizedString("vldOutputWarningt")));
				}
				DataType dt;
				foreach (KeyValuePair<string, string> kvp in InputFields) {
					if (FieldDataType(kvp.Key, metaData_.InputCollection[0].InputColumnCollection, out dt)) {
						// Every mapped input must be one of the four string types, whether wide or
						// not and whether text or not.
						if (dt != DataType.DT_WSTR && dt != DataType.DT_NTEXT && dt != DataType.DT_STR && dt != DataType.DT_TEXT) {
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAddressError"), kvp.Key, String.Format(GetLocalizedString("vldInputDTError"), kvp.Key, dt.ToString()), GetLocalizedString("vldInputDTErrort")));
						}
					}
				}
				for (int i = 0; i < OutputFields.Length; i++) {
					if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dt)) {
						// Latitude and longitude also accept numeric, decimal and both
						// floating-point types. The continue statement prevents the string-only
						// check below from adding a second error for the same field.
						if (i == (int)eOutputFields.OutLatitude || i == (int)eOutputFields.OutLongitude) {
							if (dt != DataType.DT_WSTR && dt != DataType.DT_NTEXT && dt != DataType.DT_STR && dt != DataType.DT_TEXT && dt != DataType.DT_NUMERIC && dt != DataType.DT_DECIMAL && dt != DataType.DT_R8 && dt != DataType.DT_R4) {
								errors = AppendErrorInfo(errors, new ErrorInfo(MDSSISDataStore.eErrorType.Error, GetLocalizedString("vldAddressError"), Enum.GetNames(typeof(eOutputFields))[i], String.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, dt.ToString()), GetLocalizedString("vldOutputError2t")));
								continue;
							}
						}
						// Every other mapped output column must be a string type. Only the first
						// output's columns are checked.
						if (i != (int)eOutputFields.OutLatitude && i != (int)eOutputFields.OutLongitude && dt != DataType.DT_WSTR && dt != DataType.DT_NTEXT && dt != DataType.DT_STR && dt != DataType.DT_TEXT) {
							errors = AppendErrorInfo(errors, new ErrorInfo(MDSSISDataStore.eErrorType.Error, GetLocalizedString("vldAddressError"), Enum.GetNames(typeof(eOutputFields))[i], String.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, dt.ToString()), GetLocalizedString("vldOutputError2t")));
						}
					}
				}

				return errors;
			}
		}
	}
}
