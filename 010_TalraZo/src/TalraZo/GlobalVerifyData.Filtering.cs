using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml;
using TalriRex.Resources;

namespace TalraZo
{
	/// <summary>
	/// Contains settings for the Filtering processing object
	/// </summary>
	public partial class GlobalVerifyData : QuadeVik.MDSSISDataStore
	{
		/// <summary>
		/// Contains all the GlobalVerify Filtering settings
		/// </summary>
		public class Filtering : QuadeVik.MDSSISDataStore
		{
			/// <summary>
			/// Defines the filter type
			/// </summary>
			public enum eFilterTypes
			{
				NoFilter,
				PreBuiltFilter,
				CustomFilter
			};

			/// <summary>
			/// Indexed list of output fields
			/// </summary>
			public enum eOutputFields
			{
				ResultCode
			}

			// UI Elements (may not be initialized: use Settings)
			public eFilterTypes[] FilterTypes = new eFilterTypes[4];
			public String[] PreBuiltFilters = new String[4];
			public String[] CustomFilters = new String[4];
			public OutputField[] OutputFields = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];

			// dynamic data
			private int[,] OutputMappings = new int[5, Enum.GetValues(typeof(eOutputFields)).Length]; // outpin, fieldnum to colid

			private GlobalVerifyData Parent;
			/// <summary>
			/// After PreExecute this holds the same object as settings_, not a copy, so
			/// FilterOutput updates the caller's ResultCodes.
			/// </summary>
			private GlobalVerifySettings Settings = new GlobalVerifySettings(); // copy of settings_, quicker than fully qualifying
			private QuadeVik.MDBinaryEvaluator[] Evaluators = new QuadeVik.MDBinaryEvaluator[4];

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="parent_"></param>
			public Filtering(GlobalVerifyData parent_)
			{
				InitializeLocalizedResources(typeof(GlobalVerifyLoc));
				Parent = parent_;
				// The single ResultCode output defaults to DT_STR with a width of 100.
				OutputFields[0] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, 100);
				for (int i = 0; i < FilterTypes.Length; i++)
				{
					FilterTypes[i] = eFilterTypes.NoFilter;
				}
				for (int i = 0; i < PreBuiltFilters.Length; i++)
				{
					PreBuiltFilters[i] = "";
				}
				for (int i = 0; i < CustomFilters.Length; i++)
				{
					CustomFilters[i] = "";
				}
			}

			/// <summary>
			/// Change the output field's SSIS database type.
			/// Call this from the SSIS Editor EditorClose(sysupdate_) as field changes must use the Designtime interface
			/// </summary>
			/// <param name="dataType_">Database type to give the text fields</param>
			public void ChangeCharacterFieldType(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType_)
			{
				ChangeFieldTypes(OutputFields, dataType_);
			}

			/// <summary>
			/// Results whether a fieldname exists in the input object
			/// </summary>
			/// <param name="field_">Field name</param>
			/// <param name="usage_">Returns the fields's first found usage</param>
			/// <returns>True is field name is found</returns>
			public bool IsInputField(String field_, out String usage_)
			{
				// This object has no input fields, so it always reports not found.
				usage_ = "";
				return false;
			}

			/// <summary>
			/// Results whether a fieldname exists in the filtering object
			/// </summary>
			/// <param name="field_">Field name</param>
			/// <param name="usage_">Returns the fields's first found usage</param>
			/// <returns>True is field name is found</returns>
			public bool IsOutputField(String field_, out String usage_)
			{
				return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
			}

			/// <summary>
			/// Loads setting from VST metadata
			/// </summary>
			/// <param name="componentMetaData_">VST metadata</param>
			/// <param name="propertyFields_">Collection of PropertyField objects</param>
			/// <returns>True on success</returns>
			public override bool LoadFromMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, GlobalVerifyData.Filtering.PropertyField[] propertyFields_)
			{
				Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

				LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));
				for (int i = 0; i < FilterTypes.Length; i++)
				{
					// Keys run from FilterType1 to FilterType4. A missing property keeps the
					// current value as the default.
					FilterTypes[i] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(properties, string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
				}
				for (int i = 0; i < PreBuiltFilters.Length; i++)
				{
					PreBuiltFilters[i] = GetStringPropertyFromMetaData(properties, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
				}
				for (int i = 0; i < CustomFilters.Length; i++)
				{
					CustomFilters[i] = GetStringPropertyFromMetaData(properties, string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
				}

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			/// <summary>
			/// Saves settings to VST metadata
			/// </summary>
			/// <param name="componentMetaData_">VST metadata</param>
			/// <param name="designtimeComponent_">VST design time component</param>
			/// <param name="propertyFields_">Collection of PropertyField objects</param>
			/// <returns>True on success</returns>
			public override bool SaveToMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
			{
				SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001);
				
				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			/// <summary>
			/// Saves Filters settings to VST metadata
			/// </summary>
			/// <param name="properties_">VST custom property collection</param>
			public void SaveFiltersToMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties_)
			{
				// The 4 here must match the length of the filter arrays.
				for (int i = 0; i < 4; i++)
				{
					SaveFilters(properties_, String.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
					SaveFilters(properties_, String.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
					SaveFilters(properties_, String.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
				}
			}

			private void SaveFilters(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties, string field, string value)
			{
				// The property is always cleared first, so saving an empty value removes any
				// stored value.
				QuadeVik.MDSSISDataStore.ClearCustomPropertiesByIndex(properties, field);

				if (!String.IsNullOrEmpty(value))
				{
					QuadeVik.MDSSISDataStore.SetCustomProperty(properties, field, value);
				}
			}

			/// <summary>
			/// Loads setting from Xml
			/// </summary>
			/// <param name="xmlDoc_">Xml doc</param>
			/// <param name="xmlSection_">Xml section element</param>
			/// <returns>True on success</returns>
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				XmlElement element = (XmlElement)xmlDoc_.GetElementsByTagName("Filtering")[0];

				LoadOutputFieldsFromXml(element, OutputFields, Enum.GetNames(typeof(eOutputFields)));
				for (int i = 0; i < FilterTypes.Length; i++)
				{
					FilterTypes[i] = (eFilterTypes)GetEnumerationFromXml(element, string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
				}
				for (int i = 0; i < PreBuiltFilters.Length; i++)
				{
					PreBuiltFilters[i] = GetStringFromXml(element, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
				}
				for (int i = 0; i < CustomFilters.Length; i++)
				{
					CustomFilters[i] = GetStringFromXml(element, string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
				}
				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			/// <summary>
			/// Save setting to Xml
			/// </summary>
			/// <param name="xmlDoc_">Xml doc</param>
			/// <param name="xmlSection_">Xml section element</param>
			/// <returns>True on success</returns>
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				XmlElement nameSpace = xmlDoc_.CreateElement("Filtering");
				SaveOutputFieldsToXml(xmlDoc_, nameSpace, OutputFields, Enum.GetNames(typeof(eOutputFields)));
				for (int i = 0; i < 4; i++)
				{
					// An enum's ToString is never empty, so FilterType is always written. Empty
					// filter strings are skipped.
					if (!String.IsNullOrEmpty(FilterTypes[i].ToString())) SetStringInXml(xmlDoc_, nameSpace, String.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
					if (!String.IsNullOrEmpty(PreBuiltFilters[i].ToString())) SetStringInXml(xmlDoc_, nameSpace, String.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
					if (!String.IsNullOrEmpty(CustomFilters[i].ToString())) SetStringInXml(xmlDoc_, nameSpace, String.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
				}
				xmlSection_.AppendChild(nameSpace);
				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			/// <summary>
			/// Loads setting from DSN file
			/// </summary>
			/// <param name="connection_">OleDB connection</param>
			/// <param name="table_">DSN table</param>
			/// <param name="setup_">true for setup</param>
			/// <returns>True on success</returns>
			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
			{
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));
				for (int i = 0; i < FilterTypes.Length; i++)
				{
					FilterTypes[i] = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Filtering", string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
				}
				for (int i = 0; i < PreBuiltFilters.Length; i++)
				{
					PreBuiltFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
				}
				for (int i = 0; i < CustomFilters.Length; i++)
				{
					CustomFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
				}

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			/// <summary>
			/// Saves setting to DSN file
			/// </summary>
			/// <param name="connection_">OleDB connection</param>
			/// <param name="table_">DSN table</param>
			/// <param name="setup_">true for setup</param>
			/// <returns>True on success</returns>
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				SaveOutputFieldsToDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));
				for (int i = 0; i < 4; i++)
				{
					if (!String.IsNullOrEmpty(FilterTypes[i].ToString())) SetStringInDSN(connection_, table_, setup_, "Filtering", String.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
					if (!String.IsNullOrEmpty(PreBuiltFilters[i].ToString())) SetStringInDSN(connection_, table_, setup_, "Filtering", String.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
					if (!String.IsNullOrEmpty(CustomFilters[i].ToString())) SetStringInDSN(connection_, table_, setup_, "Filtering", String.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
				}

				return base.SaveToDSN(connection_, table_, setup_);
			}

			/// <summary>
			/// Executed before the SSIS meta data is processed
			/// </summary>
			/// <param name="componentMetaData_">VST metadata</param>
			/// <param name="bufferManager_">VST buffer manager</param>
			/// <returns>Currently no errors are returned</returns>
			public bool PreExecute(GlobalVerifySettings settings_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100 bufferManager_)
			{
				// PreExecute must run before FilterOutput and ProcessOutput, which read Settings,
				// Evaluators and OutputMappings.
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

				// save settings
				Settings = settings_;

				// pre-compile any filters
				for (int i = 0; i < Evaluators.Length; i++)
				{
					// Each slot is reset so an evaluator from an earlier run does not linger.
					// NoFilter slots stay null, and FilterOutput treats null as a match.
					Evaluators[i] = null;
					if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter)
					{
						Evaluators[i] = new QuadeVik.MDBinaryEvaluator(CustomFilters[i], Settings.ResultCodes);
						Evaluators[i].InitializeLocalizedResources(typeof(QuadeVikLoc));
					}
				}

				return true;
			}

			/// <summary>
			/// Processes output by determining which filter it belongs in
			/// </summary>
			/// <param name="resultCode_">Collection of result codes</param>
			/// <returns>Index of the first filter that matches, 0 if none does</returns>
			public int FilterOutput( string resultCode_)
			{
				//set result codes' values based on whether or not resultCode_ contains them
				for (int i = 0; i < Settings.ResultCodes.Length; i++)
				{
					// Each flag is a plain substring test. A code is true when its text appears
					// anywhere in resultCode_. The flags are written into the shared
					// Settings.ResultCodes before evaluation.
					Settings.ResultCodes[i].Value = resultCode_.Contains(Settings.ResultCodes[i].Code);
				}

				// execute for each filter until one succeeds
				for (int i = 0; i < Evaluators.Length; i++)
				{
					try
					{
						// A null evaluator, meaning NoFilter, matches every record, so the first
						// NoFilter slot catches all remaining records. An evaluator that throws
						// counts as no match, and the next filter is tried.
						if (Evaluators[i] == null || Evaluators[i].Evaluate(Settings.ResultCodes))
						{
							return i;
						}
					}
					catch (Exception)
					{
					}
				}

				// A record that matches no filter goes to output pin 0.
				return 0;
			}

			/// <summary>
			/// Writes the result codes to the output buffer
			/// </summary>
			/// <param name="componentMetaData_">VST metadata</param>
			/// <param name="outPin_">Output pin</param>
			/// <param name="outBuffer_">Output buffer</param>
			/// <param name="resultCode_">Collection of result codes</param>
			/// <returns>True on success</returns>
			public bool ProcessOutput(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, int outPin_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer outBuffer_, string resultCode_)
			{
				// The result code is always written to field 0 of the chosen pin.
				SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 0], OutputFields[0], resultCode_);
				return true;
			}

			/// <summary>
			/// Validate against user errors. The user will not see the problem until runtime.
			/// </summary>
			/// <returns>An array of error messages</returns>
			public QuadeVik.MDSSISDataStore.ErrorInfo[] Validate(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 metaData_, GlobalVerifySettings settings_)
			{
				// null means no problems were found.
				QuadeVik.MDSSISDataStore.ErrorInfo[] errors = null;

				// validate filters
				int i;
				for (i = 0; i < FilterTypes.Length; i++)
				{
					try
					{
						if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter)
						{
							QuadeVik.MDBinaryEvaluator eval = new QuadeVik.MDBinaryEvaluator(CustomFilters[i], settings_.ResultCodes);
							eval.InitializeLocalizedResources(typeof(QuadeVikLoc));
							// The filter is evaluated once here so that bad expressions are
							// reported during validation instead of being silently skipped at run
							// time.
							eval.Evaluate(settings_.ResultCodes);
						}
					}
					catch (Exception e)
					{
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), "edOFCustom" + (i + 1), String.Format(GetLocalizedString("vldFilterError1"), CustomFilters[i], e.Message), GetLocalizedString("vldFilterError1t")));
					}
				}
				// A NoFilter slot before any active filter is an error, because the null slot
				// matches first and the later filters can never be reached. One error is added for
				// each active slot after it.
				for (i = 0; i < FilterTypes.Length; i++)
				{
					if (FilterTypes[i] == eFilterTypes.NoFilter)
					{
						for (int j = i + 1; j < FilterTypes.Length; j++)
						{
							if (FilterTypes[j] != eFilterTypes.NoFilter)
							{
								errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), "cbOFPreBuilt" + (i + 1), String.Format(GetLocalizedString("vldFilterError2"), (i + 1)), GetLocalizedString("vldFilterError2t")));
							}
						}
					}
				}

				// When all four slots are active there is no catch-all slot, so unmatched records
				// fall to pin 0. This is raised only as a warning.
				bool hasNoFilter = false;
				for (int j = 0; j < FilterTypes.Length; j++)
				{
					hasNoFilter |= FilterTypes[j] == eFilterTypes.NoFilter;
				}
				if (!hasNoFilter)
				{
					errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldFilterError"), "cbOFPreBuilt1", GetLocalizedString("vldFilterError3"), GetLocalizedString("vldFilterError3t")));
				}

				for (i = 0; i < OutputFields.Length; i++)
				{
					// check type
					Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType;
					if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType) &&
						dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR && dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR &&
						dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT && dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT)
					{
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), Enum.GetNames(typeof(eOutputFields))[i], String.Format(GetLocalizedString("vldFilterError4"), OutputFields[i].FieldName, dataType.ToString()), GetLocalizedString("vldFilterError4t")));
					}
				}

				return errors;

			}
		}
	}
}
