using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

using QuadeVik;

namespace ValtaLia  {
	public partial class EVCData {
		public partial class Filtering : MDSSISDataStore {
      public enum eFilterTypes { NoFilter, PreBuiltFilter, CustomFilter };

			public enum eOutputFields	{
        ResultCode
			}

			#region Database
			public override bool SaveToDSN(System.Data.OleDb.OleDbConnection connection_, string table_, string setup_) { 
				// Keys are numbered from 1: index 0 is saved as FilterType1, PreBuiltFilter1 and
				// CustomFilter1.
				SaveOutputFieldsToDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				for(int i = 0; i < FilterTypes.Length; ++i) {
					SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
				}
				
				for(int i = 0; i < PreBuiltFilters.Length; ++i) {
					SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
				}
				
				for(int i = 0; i < CustomFilters.Length; ++i) {
					SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
				}

				return base.SaveToDSN(connection_, table_, setup_);
      }
			#endregion Database

			#region Processing
			public bool PreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_) {
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

				Settings = settings_;

        // Evaluators are rebuilt on every run from the current settings. Slots left null are No
        // Filter pins, which FilterOutput treats as taking every record.
        for(int i = 0; i < Evaluators.Length; ++i) {
          Evaluators[i] = null;

          if(FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter) {
            // The evaluator is bound to Settings.ResultCodes, the same array whose Value flags
            // FilterOutput updates before each Evaluate call.
            Evaluators[i] = new MDBinaryEvaluator(CustomFilters[i], Settings.ResultCodes);
          }
        }

				return true;
			}
      
      public bool ProcessInput(IDTSComponentMetaData100	componentMetaData_, int inputID_, PipelineBuffer buffer_) {
				return true;
			}

      public int FilterOutput(string resultCode_)	{
        // This is kept in a field so that ProcessOutput writes this same record's codes to the pin
        // chosen here.
        ResultCode = resultCode_;

        // Each result code's Value flag is set when its Code occurs anywhere in the
        // comma-separated string, and cleared otherwise. For example, "AS01,GS05" sets AS01 and
        // GS05 and clears every other code. Contains is a substring test, not a split on commas.
        for(int i = 0; i < Settings.ResultCodes.Length; ++i) {
          Settings.ResultCodes[i].Value = ResultCode.Contains(Settings.ResultCodes[i].Code);
        }
        
        for(int i = 0; i < Evaluators.Length; ++i) {
          try {
            // Filters are tried in output pin order and the first match wins. A null evaluator,
            // meaning No Filter, takes every record that reaches it, so no pin after it is ever
            // reached. An evaluator that throws counts as no match, and the loop moves on to the
            // next pin.
            if(Evaluators[i] == null || Evaluators[i].Evaluate(Settings.ResultCodes)) {
              return i;
            }
          }
          catch { }
        }

        // Default to the first output pin.
        return 0;
      }

      public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_) {
        // Sometimes things can be added when we get to here.
        //   For example, GeoCode can ultimately return "AC05,AE01,GS01,GS05", even though that may not have been in the result code originally, and in a different order
        //   to what we are returning here.
        // So sort.
        List<string>	list		= new List<string>(ResultCode.Split(','));
        
        // Sorting makes the written value independent of the order the codes were appended in. For
        // example, "GS05,AC05,GS01" is written as "AC05,GS01,GS05".
        list.Sort();

        string			wrkString		= string.Join(",", list.ToArray());

        // OutputMappings is indexed by output pin first, then by output field, so outPin_ must be
        // the value FilterOutput returned.
        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.ResultCode], OutputFields[(int)eOutputFields.ResultCode], wrkString);

        return true;
      }
      
      public bool PostExecute(IDTSComponentMetaData100 componentMetaData_) {
        return true;
      }
			#endregion Processing
			
			#region Web Processing
			public bool WSPreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)	{
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

				Settings = settings_;
				
				// This must match PreExecute, so that web and local processing route records the
				// same way.
				for(int i = 0; i < Evaluators.Length; ++i) {
					Evaluators[i] = null;
					
        	if(FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter) {
          	Evaluators[i] = new MDBinaryEvaluator(CustomFilters[i], Settings.ResultCodes);
        	}
				}
					
				return true;
			}

			public bool WSProcessOutput(WebServiceObject.OutputRecord outputRecord_, IDTSComponentMetaData100 componentMetaData_, int outPin_, PipelineBuffer outBuffer_) {
				// On the web path, the codes come from the service record rather than from
				// FilterOutput, but they are sorted in the same way.
				List<string> list = new List<string>(outputRecord_.ResultCode.Split(','));
				
				list.Sort();

				string wrkString = string.Join(",", list.ToArray());

        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.ResultCode], OutputFields[(int)eOutputFields.ResultCode], wrkString);

        return true;
			}
			#endregion Web Processing
			
			#region Design Time
			public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, EVCSettings settings_) {
				// Null stands for "no errors". AppendErrorInfo grows the array, so callers get
				// null when nothing is found.
				ErrorInfo[]	errors					= null;		// Use this as zero length array.
				DataType		dataType;

        for(int i = 0; i < FilterTypes.Length; ++i) {
          try {
            if(FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter) {
              MDBinaryEvaluator evaluator = new MDBinaryEvaluator(CustomFilters[i], settings_.ResultCodes);
              // The expression is built and evaluated once only to surface any parse or evaluation
              // exception. Its result is discarded.
              evaluator.Evaluate(settings_.ResultCodes);
            }
          }
          catch(Exception e) {
            // The control name follows the 1-based pin number: pin index 0 reports against
            // edOFCustom1.
            errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", string.Format("edOFCustom{0}", i + 1), string.Format("Expression \"{0}\" has an error: {1}", CustomFilters[i], e.Message), "Invalid Expression"));
          }
        }
        
				// Give an error if they have selected (No Filter) for an output pin, but then a later pin is something else. In this case, the later pin will never be evaluated.
				for(int i = 0; i < FilterTypes.Length; ++i) {
					if(FilterTypes[i] == eFilterTypes.NoFilter) {
						// One error is added for each later pin that has a filter. A No Filter on
						// pin 1 followed by filters on pins 2 and 3 gives two errors against
						// cbOFPreBuilt1.
						for(int j = i + 1; j < FilterTypes.Length; ++j) {
							if(FilterTypes[j] != eFilterTypes.NoFilter) {
								errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", string.Format("cbOFPreBuilt{0}", i + 1), string.Format("You have specified to use no filter for the {0} output pin, but then specified to use a filter on a later output pin. Filters are evaluated in order, the later filter will never be evaluated.", Cardinal(i + 1)), "Invalid Filter Placement"));
              }
            }
          }
        }
        
				// Give a warning if none of the output pins are specified as to not filter - that means only results that fit a specific pattern will get to the output.
				bool haveNoFilter = false;
        for(int i = 0; i < FilterTypes.Length; ++i) {
          haveNoFilter |= FilterTypes[i] == eFilterTypes.NoFilter;
        }
        
        // This is only a warning, because sending unmatched records nowhere can be deliberate.
        if(!haveNoFilter) {
          errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, "Output Filter", "cbOFPreBuilt1", "You haven't specified '(No Filter)' for any of your output pins. Records that do not satisfy any of the specified filters will not be output (this may be your intention).", "Invalid Filter Placement"));
        }
        
				for(int i = 0; i < OutputFields.Length; ++i) {
					// Columns that are not found are skipped. Only columns that exist and are not
					// one of the four string or text types are reported.
					if(FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType)) {
						if(dataType != DataType.DT_STR && dataType != DataType.DT_WSTR && dataType != DataType.DT_NTEXT && dataType != DataType.DT_TEXT) {
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", Enum.GetNames(typeof(eOutputFields))[i], string.Format("Output \"{0}\" has a {1} data type, which cannot store result codes.", OutputFields[i].FieldName, dataType.ToString()), "Incorrect Column Data Type"));
						}
					}
				}

        return errors;
      }
			#endregion Design Time
		}
		
		#region GeoCode File
		public partial class GeoCodeObject : MDSSISDataStore {
			#region Field Size Constants
			private const int						szGOutLatitude						= 12;
			private const int						szGOutLongitude						= 12;
			private const int						szGOutCounty						= 25;
			private const int						szGOutCountyFIPS					=  5;
			private const int						szGOutPlaceCode						=  7;
			private const int						szGOutPlaceName						= 60;
			private const int						szGOutTimeZone						= 20;
			private const int						szGOutTimeZoneCode					=  2;
			private const int						szGOutCBSACode						=  5;
			private const int						szGOutCBSALevel						= 35;
			private const int						szGOutCBSATitle						= 55;
			private const int						szGOutCBSADivisionCode				=  5;
			private const int						szGOutCBSADivisionLevel				= 35;
			private const int						szGOutCBSADivisionTitle				= 55;
			private const int						szGOutCensusBlock					=  4;
			private const int						szGOutCensusTract					=  6;
			#endregion
	
#if GEOCODEOBJECT_ENUMS_SECOND_COPY // the GeoCodeObject enums are built from EVCData.GeoCodeObject.cs
			public enum eAddressSource	{
				None,
				SingleLine,
				AddressObject
			};
			public enum eInputFields {
				Address,
				Address1,
				Address2,
				Locality,
				AdminArea,
				PostalCode,
				Country,
				OrgName
			}

			public enum eOutputFields {
				GOutLatitude,
				GOutLongitude,
				GOutCounty,
				GOutCountyFIPS,
				GOutPlaceCode,
				GOutPlaceName,
				GOutTimeZone,
				GOutTimeZoneCode,
        GOutCBSACode,
        GOutCBSALevel,
        GOutCBSATitle,
        GOutCBSADivisionCode,
        GOutCBSADivisionLevel,
        GOutCBSADivisionTitle,
				GOutCensusBlock,
				GOutCensusTract
			}
	
#endif
			public eAddressSource AddressSource;
			/// <summary>
			/// Array lengths follow the enums. A new enum member also needs its own entry in the
			/// constructor, or its slot stays null.
			/// </summary>
			public InputField[] InputFields			= new InputField[Enum.GetValues(typeof(eInputFields)).Length];
			public OutputField[] OutputFields		= new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];
			/// <summary>
			/// There is one row for each of four output pins and one column for each output field.
			/// </summary>
			private int[,]			OutputMappings	= new int[4, Enum.GetValues(typeof(eOutputFields)).Length];
			private EVCData			Parent			= null;
			private bool			GeoPoint;
			private bool			CanadaOnly;
			private bool			ResultInZip;
			private mdAddr			Addr;
			private mdGeo			Geo;
			private mdZip			Zip;
      private string		GeoBuildNumber;

      public GeoCodeObject(EVCData parent_) {
        Parent				= parent_;

        InputFields[0]		= new InputField();
        InputFields[1]		= new InputField();
        InputFields[2]		= new InputField();
        InputFields[3]		= new InputField();
        InputFields[4]		= new InputField();
        InputFields[5]		= new InputField();
        InputFields[6]		= new InputField();
        InputFields[7]		= new InputField();

        // The order must match eOutputFields, because fields are accessed by casting enum values
        // to indexes.
        OutputFields[0]		= new OutputField(DataType.DT_STR, szGOutLatitude);
        OutputFields[1]		= new OutputField(DataType.DT_STR, szGOutLongitude);
        OutputFields[2]		= new OutputField(DataType.DT_STR, szGOutCounty);
        OutputFields[3]		= new OutputField(DataType.DT_STR, szGOutCountyFIPS);
        OutputFields[4]		= new OutputField(DataType.DT_STR, szGOutPlaceCode);
        OutputFields[5]		= new OutputField(DataType.DT_STR, szGOutPlaceName);
        OutputFields[6]		= new OutputField(DataType.DT_STR, szGOutTimeZone);
        OutputFields[7]		= new OutputField(DataType.DT_STR, szGOutTimeZoneCode);
        OutputFields[8]		= new OutputField(DataType.DT_STR, szGOutCBSACode);
        OutputFields[9]		= new OutputField(DataType.DT_STR, szGOutCBSALevel);
        OutputFields[10]		= new OutputField(DataType.DT_STR, szGOutCBSATitle);
        OutputFields[11]		= new OutputField(DataType.DT_STR, szGOutCBSADivisionCode);
        OutputFields[12]		= new OutputField(DataType.DT_STR, szGOutCBSADivisionLevel);
        OutputFields[13]		= new OutputField(DataType.DT_STR, szGOutCBSADivisionTitle);
				OutputFields[14]	= new OutputField(DataType.DT_STR, szGOutCensusBlock);
				OutputFields[15]	= new OutputField(DataType.DT_STR, szGOutCensusTract);
      }


      public void ChangeCharacterFieldType(DataType dataType_) {
        for(int i = 0; i < OutputFields.Length; i++) {
          // Latitude and longitude form the numeric group, changed by ChangeNumericFieldType.
          // Every other output is a character field.
          if(i != (int)eOutputFields.GOutLatitude && i != (int)eOutputFields.GOutLongitude) {
            ChangeFieldType(OutputFields[i], dataType_);
          }
        }
      }
			
			public void ChangeNumericFieldType(DataType dataType_) {
				ChangeFieldType(OutputFields[(int)eOutputFields.GOutLatitude], dataType_);
				ChangeFieldType(OutputFields[(int)eOutputFields.GOutLongitude], dataType_);
			}

			public bool IsInputField(string field_, out string usage_) {
				return IsInputField(field_, InputFields, typeof(eInputFields), out usage_);
			}
						
			public bool IsOutputField(string field_, out string usage_) {
				return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
			}
						
			#region Database
			public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, string version_) {
				IDTSCustomPropertyCollection100 cpc	= componentMetaData_.CustomPropertyCollection;

        // Version 1.0.0.4 changed things e.g. more output fields. Upgrade them properly.
				if(version_ != "" && String.Compare(version_, "1.0.0.4") < 0) {
					string[]				geoOutFieldNames	= {
						"AOutLatitude", "AOutLongitude", "AOutPlaceCode", "AOutPlaceName", "AOutCBSACode", "AOutCBSALevel", "AOutCBSATitle", "AOutCBSADivisionCode", "AOutCBSADivisionLevel", "AOutCBSADivisionTitle", "AOutCensusBlock", "AOutCensusTract"
					};
					string[]				geoOutFieldNew		= {
						"AOutCounty", "AOutCountyFIPS", "AOutTimeZone", "AOutTimeZoneCode"
					};
					// This array pairs by index with geoOutFieldNames, and outFieldsNew pairs by
					// index with geoOutFieldNew. Reordering one array without its partner maps
					// fields to the wrong outputs.
					eOutputFields[]			outFields			= {
						eOutputFields.GOutLatitude, eOutputFields.GOutLongitude, eOutputFields.GOutPlaceCode, eOutputFields.GOutPlaceName, eOutputFields.GOutCBSACode, eOutputFields.GOutCBSALevel, eOutputFields.GOutCBSATitle, eOutputFields.GOutCBSADivisionCode, eOutputFields.GOutCBSADivisionLevel, eOutputFields.GOutCBSADivisionTitle, eOutputFields.GOutCensusBlock, eOutputFields.GOutCensusTract
					};
					eOutputFields[]			outFieldsNew		= {
						eOutputFields.GOutCounty, eOutputFields.GOutCountyFIPS, eOutputFields.GOutTimeZone, eOutputFields.GOutTimeZoneCode
					};
					bool					addressObject		= false;

					for(int i = 0; i < geoOutFieldNames.Length; ++i) {
						int			j = 0;
						for(; j < propertyFields_.Length; ++j) {
							if(String.Compare(propertyFields_[j].OutPropertyValue, geoOutFieldNames[i], true) == 0)
								break;
						}
						// If j reached the end, the legacy name was not found and the output keeps
						// its current name.
						if(j < propertyFields_.Length) {
							addressObject			= true;
							OutputFields[(int)outFields[i]].FieldName	= propertyFields_[j].FieldName;
						}	
					}	
						
					// The four newer fields, and the switch to AddressObject, are applied only
					// when at least one legacy output was found.
					if(addressObject) {				
						for(int i = 0; i < geoOutFieldNew.Length; ++i) {
							int			j = 0;
							for(; j < propertyFields_.Length; ++j) {
								if(String.Compare(propertyFields_[j].OutPropertyValue, geoOutFieldNew[i], true) == 0)
									break;
							}
							if(j < propertyFields_.Length) {
								OutputFields[(int)outFieldsNew[i]].FieldName	= propertyFields_[j].FieldName;
							}	
						}	
	        
						AddressSource		= eAddressSource.AddressObject;
					}	
        }
        else {
					// Settings that are current, or that have no version, are read directly under
					// the enum names.
					LoadInputFieldsFromMetaData(componentMetaData_, propertyFields_, InputFields, Enum.GetNames(typeof(eInputFields)));
					LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

	        // If the property is absent, the current AddressSource value is passed as the
	        // fallback.
	        AddressSource			= (eAddressSource)GetEnumeratedPropertyFromMetaData(cpc, "AddressSource", typeof(eAddressSource), (int)AddressSource);
				}
					
				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
      }
			
			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_) {
				IDTSCustomPropertyCollection100 cpc	= componentMetaData_.CustomPropertyCollection;
	
				SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields, propertyFields_, Enum.GetNames(typeof(eInputFields)));
				// 1252 is passed as the code page for the output string columns.
				SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, Enum.GetNames(typeof(eOutputFields)), 1252);

				SetCustomProperty(cpc, "AddressSource", AddressSource.ToString());

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
      }
			
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_) {
				// This takes the first GeoCodeObject element anywhere in the document, not one
				// inside xmlSection_.
				XmlElement				xmlOption			= (XmlElement)xmlDoc_.GetElementsByTagName("GeoCodeObject")[0];
	 
				LoadInputFieldsFromXml(xmlOption, InputFields, Enum.GetNames(typeof(eInputFields)));
				LoadOutputFieldsFromXml(xmlOption, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				AddressSource			= (eAddressSource)GetEnumerationFromXml(xmlOption, "AddressSource", typeof(eAddressSource), (int)AddressSource);
	
				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}
			
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_) {
				XmlElement				xmlOption			= xmlDoc_.CreateElement("GeoCodeObject");

				SaveInputFieldsToXml(xmlDoc_, xmlOption, InputFields, Enum.GetNames(typeof(eInputFields)));
				SaveOutputFieldsToXml(xmlDoc_, xmlOption, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				SetStringInXml(xmlDoc_, xmlOption, "AddressSource", AddressSource.ToString());

				// The element is attached to the section before the base class saves its own
				// settings.
				xmlSection_.AppendChild(xmlOption);

				return base.SaveToXml(xmlDoc_, xmlSection_);
			}
			
			public override bool LoadFromDSN(System.Data.OleDb.OleDbConnection connection_, string table_, string setup_) {
				LoadInputFieldsFromDSN(connection_, table_, setup_, "GeoCodeObject", InputFields, Enum.GetNames(typeof(eInputFields)));
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "GeoCodeObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// If the stored value is absent, the current AddressSource value is passed as the
				// fallback.
				AddressSource = (eAddressSource)GetEnumerationFromDSN(connection_, table_, setup_, "GeoCodeObject", "AddressSource", typeof(eAddressSource), (int)AddressSource);

				return base.LoadFromDSN(connection_, table_, setup_);
      }
			
			public override bool SaveToDSN(System.Data.OleDb.OleDbConnection connection_, string table_, string setup_) {
				SaveInputFieldsToDSN(connection_, table_, setup_, "GeoCodeObject", InputFields, Enum.GetNames(typeof(eInputFields)));
				SaveOutputFieldsToDSN(connection_, table_, setup_, "GeoCodeObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				SetStringInDSN(connection_, table_, setup_, "GeoCodeObject", "AddressSource", AddressSource.ToString());

				return base.SaveToDSN(connection_, table_, setup_);
      }
			#endregion
		}	
		#endregion
	}
}
