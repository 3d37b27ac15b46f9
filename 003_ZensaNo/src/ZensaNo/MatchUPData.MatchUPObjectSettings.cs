/*
 * Saves and loads the component's settings in three stores: the SSIS component's custom
 * properties, an XML document, and an OLE DB table addressed by table and setup name. Each store's
 * load and save handle the same keys in the same order: output fields, then numbered source and
 * lookup mappings, then single and array-valued settings. The loads, the XML save and the DSN save
 * finish by calling the base class. Mappings are written as keys numbered from 0 and read back
 * until the first empty value, so each save and load must keep that numbering. Two private helpers
 * classify string column types and check a named matchcode's components.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Runtime.Design;
using IDataObject = System.Windows.Forms.IDataObject;
using System.Data.OleDb;
using QuadeVik;

using ComponentMetaData100 = Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100;
using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;

namespace ZensaNo
{
	public partial class MatchUPData
	{
		//-------------------------------------
		// The component's data that is saved and loaded.
		//-------------------------------------

		public partial class MatchUPObject : MDSSISDataStore
		{
			/// <summary>
			/// Reads every setting from the component's custom properties. Each getter receives the
			/// current value as its default, so a property that is absent leaves the existing
			/// setting in place. The base class loads its own part last, and its result is
			/// returned.
			/// </summary>
			public override bool LoadFromMetaData(ComponentMetaData100 componentMetaData_, MDSSISDataStore.PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
				// Output fields are looked up using the member names of eOutputFields, so renaming
				// or reordering that enum changes which stored fields are found.
				LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));
				// Cleared first so that loading again replaces the mappings instead of appending
				// to those already held.
				ClearMappings();
				int i = 0;
				// Reads SourceMapping0, SourceMapping1 and so on until a read returns empty. With
				// SourceMapping0 and SourceMapping1 stored but no SourceMapping2, two mappings
				// load; a SourceMapping3 after that gap would be ignored. A mapping that was saved
				// as an empty string also ends the list.
				while (true) {
					string mapString = GetStringPropertyFromMetaData(properties, string.Format("SourceMapping{0}", i), "");
					if (mapString == "") {
						break;
					}

					AddSourceMapping(mapString);
					i++;
				}

				// The counter restarts at 0 because the lookup mappings have their own numbering.
				i = 0;
				while (true) {
					string mapString = GetStringPropertyFromMetaData(properties, string.Format("LookupMapping{0}", i), "");
					if (mapString == "") {
						break;
					}

					AddLookupMapping(mapString);
					i++;
				}

				// From here each setting falls back to its current value when the property is
				// missing.
				DefaultCountry = GetStringPropertyFromMetaData(properties, "DefaultCountry", DefaultCountry);
				MatchcodeName = GetStringPropertyFromMetaData(properties, "MatchcodeName", MatchcodeName);
				LookupBehavior = (eLookupBehavior) GetEnumeratedPropertyFromMetaData(properties, "LookupBehavior", typeof(MatchUPObject.eLookupBehavior), (int) LookupBehavior);
				NoPurge = GetBoolPropertyFromMetaData(properties, "NoPurge", NoPurge);

				// The same count, 4, is passed for GRAlgorithmOrder and GRAlgorithmEnabled, and 6
				// for both data quality rule arrays below; GRMostCompleteColumns gets 0.
				GRAlgorithmOrder = GetEnumeratedPropertiesFromMetaData<eGRAlgorithm>(properties, "GRAlgorithmOrder", 4, GRAlgorithmOrder);
				GRAlgorithmEnabled = GetBoolPropertiesFromMetaData(properties, "GRAlgorithmEnabled", 4, GRAlgorithmEnabled);
				GRLastUpdatedColumn = GetStringPropertyFromMetaData(properties, "GRLastUpdatedColumn", GRLastUpdatedColumn);
				GRLastUpdatedOrder = (eGRSortOrder) GetEnumeratedPropertyFromMetaData(properties, "GRLastUpdatedOrder", typeof(eGRSortOrder), (int) GRLastUpdatedOrder);
				GRMostCompleteColumns = GetStringPropertiesFromMetaData(properties, "GRMostCompleteColumns", 0, GRMostCompleteColumns);
				GRDataQualityColumn = GetStringPropertyFromMetaData(properties, "GRDataQualityColumn", GRDataQualityColumn);
				GRDataQualityRulesOrder = GetEnumeratedPropertiesFromMetaData<eGRQualityRules>(properties, "GRDataQualityRulesOrder", 6, GRDataQualityRulesOrder);
				GRDataQualityRulesEnabled = GetBoolPropertiesFromMetaData(properties, "GRDataQualityRulesEnabled", 6, GRDataQualityRulesEnabled);
				GRCustomExpression.Name = GetStringPropertyFromMetaData(properties, "GRCustomExpressionName", GRCustomExpression.Name);
				GRCustomExpression.Expression = GetStringPropertyFromMetaData(properties, "GRCustomExpression", GRCustomExpression.Expression);
				// Enumerations pass through int for the default and are cast back, so the getter
				// receives the enum type it parses the stored name against.
				GRCustomOrder = (MDExpressionBuilderForm.eOrder) GetEnumeratedPropertyFromMetaData(properties, "GRCustomOrder", typeof(MDExpressionBuilderForm.eOrder), (int) GRCustomOrder);
                // DataType here is the Runtime.Wrapper enum chosen by the alias at the top of the
                // file, not the pipeline one.
                OutputDupeGroupDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputDupeGroupDataType", typeof(DataType), (int)OutputDupeGroupDataType);
                OutputDupeCountDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputDupeCountDataType", typeof(DataType), (int)OutputDupeCountDataType);
				
				// Runs after all MatchUP settings have been assigned.
				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			/// <summary>
			/// Writes the settings into the component's custom properties and sets column usage on
			/// the attached inputs. Unlike the other saves, it does not call the base class, and it
			/// returns true on every path that completes.
			/// </summary>
			public bool SaveToMetaData(ComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100
				designtimeComponent_, MDSSISDataStore.PropertyField[] sourcePropertyFields_,
				MDSSISDataStore.PropertyField[] lookupPropertyFields_)
			{
				IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
				// The first call is given the source property fields and the second the lookup
				// property fields, each with its own index arrays; both pass 1252.
				SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, new int[] { 0 }, new int[] { 0, 1, 2, 3 }, sourcePropertyFields_,
                    Enum.GetNames(typeof(eOutputFields)), 1252);
				SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, new int[] { 1 }, new int[] { 4 }, lookupPropertyFields_,
                    Enum.GetNames(typeof(eOutputFields)), 1252);
				// Deletes every existing SourceMappingN and LookupMappingN property before the
				// current mappings are written. Without this, shrinking from five mappings to
				// three would leave SourceMapping3 and SourceMapping4, which the load loop would
				// read back. The loop runs from the end because removing an entry shifts the later
				// indices down, so a forward loop would skip the property after each removal.
				for (int i = properties.Count - 1; i >= 0; i--) {
					// Both prefixes are 13 characters, so this requires at least one character
					// after the prefix. A bare "SourceMapping" is kept, "SourceMapping7" is
					// removed, and "SourceMappingX" is kept because its 14th character is not a
					// digit.
					if (properties[i].Name.Length > 13) {
						if (properties[i].Name.Substring(0, 13) == "SourceMapping" || properties[i].Name.Substring(0, 13) == "LookupMapping") {
							if (Char.IsDigit(properties[i].Name[13])) {
								properties.RemoveObjectByID(properties[i].ID);
							}
						}
					}
				}

				// -1 means no attached input with that name was found. If several inputs match,
				// the last one wins.
				int sourceIndex = -1;
				int lookupIndex = -1;
				for (int i = 0; i < componentMetaData_.InputCollection.Count; i++) {
					if (componentMetaData_.InputCollection[i].Name == "MatchUP Source Input" && componentMetaData_.InputCollection[i].IsAttached) {
						sourceIndex = i;
					}
					else if (componentMetaData_.InputCollection[i].Name == "MatchUP Lookup Input" && componentMetaData_.InputCollection[i].IsAttached) {
						lookupIndex = i;
					}
				}

				IDTSVirtualInput100 virtualInput = null;
				if (sourceIndex >= 0) {
					virtualInput = componentMetaData_.InputCollection[sourceIndex].GetVirtualInput();
				}

				// Indices run from 0 with no gaps, which is what the load loop needs to read them
				// all back.
				for (int i = 0; i < SourceMappings.Count; i++) {
					SetCustomProperty(properties, string.Format("SourceMapping{0}", i), SourceMappings[i].SaveString());
				}

				// The lookup input's virtual input replaces the earlier one here, because the loop
				// below passes it along with the lookup input.
				if (lookupIndex >= 0) {
					virtualInput = componentMetaData_.InputCollection[lookupIndex].GetVirtualInput();
				}

				for (int i = 0; i < LookupMappings.Count; i++) {
					SetCustomProperty(properties, string.Format("LookupMapping{0}", i), LookupMappings[i].SaveString());
					// Column usage is set only when a lookup input is attached. Each mapping's
					// InputField is marked read-only on that input.
					if (lookupIndex >= 0) {
						SetUsageInInputColumns(designtimeComponent_, componentMetaData_.InputCollection[lookupIndex], virtualInput, LookupMappings[i].InputField, DTSUsageType.UT_READONLY);
					}
				}

				// Every virtual column of the source input is marked read-only, not only the
				// mapped ones.
				if (sourceIndex >= 0) {
					// Fetched again because the variable may now hold the lookup input's virtual
					// input.
					virtualInput = componentMetaData_.InputCollection[sourceIndex].GetVirtualInput();
					foreach (IDTSVirtualInputColumn100 column in virtualInput.VirtualInputColumnCollection) {
						SetUsageInInputColumns(designtimeComponent_, componentMetaData_.InputCollection[sourceIndex], virtualInput, column.Name, DTSUsageType.UT_READONLY);
					}
				}

				// Enumerations and booleans are stored as their ToString names, and arrays go
				// through ArrayToString; the load getters parse them back from those forms.
				SetCustomProperty(properties, "DefaultCountry", DefaultCountry);
				SetCustomProperty(properties, "MatchcodeName", MatchcodeName);
				SetCustomProperty(properties, "LookupBehavior", LookupBehavior.ToString());
				SetCustomProperty(properties, "NoPurge", NoPurge.ToString());
				SetCustomProperty(properties, "GRAlgorithmOrder", ArrayToString<eGRAlgorithm>(GRAlgorithmOrder));
				SetCustomProperty(properties, "GRAlgorithmEnabled", ArrayToString<bool>(GRAlgorithmEnabled));
				SetCustomProperty(properties, "GRLastUpdatedColumn", GRLastUpdatedColumn);
				SetCustomProperty(properties, "GRLastUpdatedOrder", GRLastUpdatedOrder.ToString());
				SetCustomProperty(properties, "GRMostCompleteColumns", ArrayToString<string>(GRMostCompleteColumns));
				SetCustomProperty(properties, "GRDataQualityColumn", GRDataQualityColumn);
				SetCustomProperty(properties, "GRDataQualityRulesOrder", ArrayToString<eGRQualityRules>(GRDataQualityRulesOrder));
				SetCustomProperty(properties, "GRDataQualityRulesEnabled", ArrayToString<bool>(GRDataQualityRulesEnabled));
				SetCustomProperty(properties, "GRCustomExpressionName", GRCustomExpression.Name);
				SetCustomProperty(properties, "GRCustomExpression", GRCustomExpression.Expression);
				SetCustomProperty(properties, "GRCustomOrder", GRCustomOrder.ToString());
                SetCustomProperty(properties, "OutputDupeGroupDataType", OutputDupeGroupDataType.ToString());
                SetCustomProperty(properties, "OutputDupeCountDataType", OutputDupeCountDataType.ToString());

				// The result does not reflect what the calls above did.
				return true;
			}

			// NOTE: When creating the objects that get loaded and saved, NEVER add items like listboxes or comboboxes,
			// as the .NET framework will try to clone those underlying UI objects and can cause the pipeline to crash.
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// Looks up the first MatchUP element anywhere in the document, not under
				// xmlSection_. If the document holds more than one, the first in document order is
				// read.
				XmlElement xmlRoot = (XmlElement) xmlDoc_.GetElementsByTagName("MatchUP")[0];

				// Uses the eOutputFields member names as keys, matching SaveOutputFieldsToXml.
				LoadOutputFieldsFromXml(xmlRoot, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// Cleared first so that loading again replaces the mappings instead of adding to
				// them. The numbered read loops then stop at the first missing or empty key, as in
				// the metadata load.
				ClearMappings();
				int i = 0;
				while (true) {
					string mapString = GetStringFromXml(xmlRoot, string.Format("SourceMapping{0}", i), "");
					if (mapString == "") {
						break;
					}

					AddSourceMapping(mapString);
					i++;
				}

				i = 0;
				while (true) {
					string mapString = GetStringFromXml(xmlRoot, string.Format("LookupMapping{0}", i), "");
					if (mapString == "") {
						break;
					}

					AddLookupMapping(mapString);
					i++;
				}

				// Each read falls back to the current value when the element is absent, so older
				// XML without a newer key keeps the default.
				DefaultCountry = GetStringFromXml(xmlRoot, "DefaultCountry", DefaultCountry);
				MatchcodeName = GetStringFromXml(xmlRoot, "MatchcodeName", MatchcodeName);
				LookupBehavior = (eLookupBehavior) GetEnumerationFromXml(xmlRoot, "LookupBehavior", typeof(MatchUPObject.eLookupBehavior), (int) LookupBehavior);
				NoPurge = GetBoolFromXml(xmlRoot, "NoPurge", NoPurge);

				// The counts 4 and 6 match those used in the metadata and DSN loads for the same
				// arrays.
				GRAlgorithmOrder = GetEnumerationsFromXml<eGRAlgorithm>(xmlRoot, "GRAlgorithmOrder", 4, GRAlgorithmOrder);
				GRAlgorithmEnabled = GetBoolsFromXml(xmlRoot, "GRAlgorithmEnabled", 4, GRAlgorithmEnabled);
				GRLastUpdatedColumn = GetStringFromXml(xmlRoot, "GRLastUpdatedColumn", GRLastUpdatedColumn);
				GRLastUpdatedOrder = (eGRSortOrder) GetEnumerationFromXml(xmlRoot, "GRLastUpdatedOrder", typeof(eGRSortOrder), (int) GRLastUpdatedOrder);
				GRMostCompleteColumns = GetStringsFromXml(xmlRoot, "GRMostCompleteColumns", 0, GRMostCompleteColumns);
				GRDataQualityColumn = GetStringFromXml(xmlRoot, "GRDataQualityColumn", GRDataQualityColumn);
				GRDataQualityRulesOrder = GetEnumerationsFromXml<eGRQualityRules>(xmlRoot, "GRDataQualityRulesOrder", 6, GRDataQualityRulesOrder);
				GRDataQualityRulesEnabled = GetBoolsFromXml(xmlRoot, "GRDataQualityRulesEnabled", 6, GRDataQualityRulesEnabled);
				GRCustomExpression.Name = GetStringFromXml(xmlRoot, "GRCustomExpressionName", GRCustomExpression.Name);
				GRCustomExpression.Expression = GetStringFromXml(xmlRoot, "GRCustomExpression", GRCustomExpression.Expression);
				GRCustomOrder = (MDExpressionBuilderForm.eOrder) GetEnumerationFromXml(xmlRoot, "GRCustomOrder", typeof(MDExpressionBuilderForm.eOrder), (int) GRCustomOrder);
                OutputDupeGroupDataType = (DataType)GetEnumerationFromXml(xmlRoot, "OutputDupeGroupDataType", typeof(DataType), (int)OutputDupeGroupDataType);
                OutputDupeCountDataType = (DataType)GetEnumerationFromXml(xmlRoot, "OutputDupeCountDataType", typeof(DataType), (int)OutputDupeCountDataType);

				// Called after the MatchUP settings are read, and its result is returned.
				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			// NOTE: When creating the objects that get loaded and saved, NEVER add items like listboxes or comboboxes,
			// as the .NET framework will try to clone those underlying UI objects and can cause the pipeline to crash.
			public override bool SaveToXml(System.Xml.XmlDocument xmlDoc_, System.Xml.XmlElement xmlSection_)
			{
				// A new MatchUP element is built in full and attached to xmlSection_ only at the
				// end.
				XmlElement xmlRoot = xmlDoc_.CreateElement("MatchUP");

				// Output fields go first, in the same order the XML load reads them.
				SaveOutputFieldsToXml(xmlDoc_, xmlRoot, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// Source and lookup mappings each take keys numbered from 0 without gaps, matching
				// the load loops that stop at the first missing index.
				for (int i = 0; i < SourceMappings.Count; i++) {
					SetStringInXml(xmlDoc_, xmlRoot, string.Format("SourceMapping{0}", i), SourceMappings[i].SaveString());
				}
				for (int i = 0; i < LookupMappings.Count; i++) {
					SetStringInXml(xmlDoc_, xmlRoot, string.Format("LookupMapping{0}", i), LookupMappings[i].SaveString());
				}
				SetStringInXml(xmlDoc_, xmlRoot, "DefaultCountry", DefaultCountry);
				SetStringInXml(xmlDoc_, xmlRoot, "MatchcodeName", MatchcodeName);
				// Enumerations and booleans are written as their names; the array settings below
				// go through ArrayToString.
				SetStringInXml(xmlDoc_, xmlRoot, "LookupBehavior", LookupBehavior.ToString());
				SetStringInXml(xmlDoc_, xmlRoot, "NoPurge", NoPurge.ToString());
				SetStringInXml(xmlDoc_, xmlRoot, "GRAlgorithmOrder", ArrayToString<eGRAlgorithm>(GRAlgorithmOrder));
				SetStringInXml(xmlDoc_, xmlRoot, "GRAlgorithmEnabled", ArrayToString<bool>(GRAlgorithmEnabled));
				SetStringInXml(xmlDoc_, xmlRoot, "GRLastUpdatedColumn", GRLastUpdatedColumn);
				SetStringInXml(xmlDoc_, xmlRoot, "GRLastUpdatedOrder", GRLastUpdatedOrder.ToString());
				SetStringInXml(xmlDoc_, xmlRoot, "GRMostCompleteColumns", ArrayToString<string>(GRMostCompleteColumns));
				SetStringInXml(xmlDoc_, xmlRoot, "GRDataQualityColumn", GRDataQualityColumn);
				SetStringInXml(xmlDoc_, xmlRoot, "GRDataQualityRulesOrder", ArrayToString<eGRQualityRules>(GRDataQualityRulesOrder));
				SetStringInXml(xmlDoc_, xmlRoot, "GRDataQualityRulesEnabled", ArrayToString<bool>(GRDataQualityRulesEnabled));
				SetStringInXml(xmlDoc_, xmlRoot, "GRCustomExpressionName", GRCustomExpression.Name);
				SetStringInXml(xmlDoc_, xmlRoot, "GRCustomExpression", GRCustomExpression.Expression);
				SetStringInXml(xmlDoc_, xmlRoot, "GRCustomOrder", GRCustomOrder.ToString());
                SetStringInXml(xmlDoc_, xmlRoot, "OutputDupeGroupDataType", OutputDupeGroupDataType.ToString());
                SetStringInXml(xmlDoc_, xmlRoot, "OutputDupeCountDataType", OutputDupeCountDataType.ToString());

				// Appended under xmlSection_, while LoadFromXml searches the whole document for
				// the first MatchUP element.
				xmlSection_.AppendChild(xmlRoot);
				// The base class writes its own part after the MatchUP element is attached, and
				// its result is returned.
				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			/// <summary>
			/// Loads from the OLE DB table, reading each value by table_, setup_, the "MatchUP"
			/// section and a key name, with the same keys and order as the other loads.
			/// </summary>
			public override bool LoadFromDSN(System.Data.OleDb.OleDbConnection connection_, string table_, string setup_)
			{
				// The eOutputFields member names serve as keys for the output fields.
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "MatchUP", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// Cleared so that the numbered mappings read below replace any held before.
				ClearMappings();
				int i = 0;
				// As in the other loads, reading stops at the first SourceMapping index whose
				// value comes back empty.
				while (true) {
					string mapString = GetStringFromDSN(connection_, table_, setup_, "MatchUP", string.Format("SourceMapping{0}", i), "");
					if (mapString == "") {
						break;
					}

					AddSourceMapping(mapString);
					i++;
				}

				i = 0;
				// Lookup mappings use their own numbering from 0, read until the first empty
				// value.
				while (true) {
					string mapString = GetStringFromDSN(connection_, table_, setup_, "MatchUP", string.Format("LookupMapping{0}", i), "");
					if (mapString == "") {
						break;
					}

					AddLookupMapping(mapString);
					i++;
				}

				// Each setting keeps its current value when no stored value is found.
				DefaultCountry = GetStringFromDSN(connection_, table_, setup_, "MatchUP", "DefaultCountry", DefaultCountry);
				MatchcodeName = GetStringFromDSN(connection_, table_, setup_, "MatchUP", "MatchcodeName", MatchcodeName);
				LookupBehavior = (eLookupBehavior) GetEnumerationFromDSN(connection_, table_, setup_, "MatchUP", "LookupBehavior", typeof(MatchUPObject.eLookupBehavior), (int) LookupBehavior);
				NoPurge = GetBoolFromDSN(connection_, table_, setup_, "MatchUP", "NoPurge", NoPurge);

				// The counts 4 and 6 match those used in the metadata and XML loads for the same
				// arrays.
				GRAlgorithmOrder = GetEnumerationsFromDSN<eGRAlgorithm>(connection_, table_, setup_, "MatchUP", "GRAlgorithmOrder", 4, GRAlgorithmOrder);
				GRAlgorithmEnabled = GetBoolsFromDSN(connection_, table_, setup_, "MatchUP", "GRAlgorithmEnabled", 4, GRAlgorithmEnabled);
				GRLastUpdatedColumn = GetStringFromDSN(connection_, table_, setup_, "MatchUP", "GRLastUpdatedColumn", GRLastUpdatedColumn);
				GRLastUpdatedOrder = (eGRSortOrder) GetEnumerationFromDSN(connection_, table_, setup_, "MatchUP", "GRLastUpdatedOrder", typeof(eGRSortOrder), (int) GRLastUpdatedOrder);
				GRMostCompleteColumns = GetStringsFromDSN(connection_, table_, setup_, "MatchUP", "GRMostCompleteColumns", 0, GRMostCompleteColumns);
				GRDataQualityColumn = GetStringFromDSN(connection_, table_, setup_, "MatchUP", "GRDataQualityColumn", GRDataQualityColumn);
				GRDataQualityRulesOrder = GetEnumerationsFromDSN<eGRQualityRules>(connection_, table_, setup_, "MatchUP", "GRDataQualityRulesOrder", 6, GRDataQualityRulesOrder);
				GRDataQualityRulesEnabled = GetBoolsFromDSN(connection_, table_, setup_, "MatchUP", "GRDataQualityRulesEnabled", 6, GRDataQualityRulesEnabled);
				GRCustomExpression.Name = GetStringFromDSN(connection_, table_, setup_, "MatchUP", "GRCustomExpressionName", GRCustomExpression.Name);
				GRCustomExpression.Expression = GetStringFromDSN(connection_, table_, setup_, "MatchUP", "GRCustomExpression", GRCustomExpression.Expression);
				GRCustomOrder = (MDExpressionBuilderForm.eOrder) GetEnumerationFromDSN(connection_, table_, setup_, "MatchUP", "GRCustomOrder", typeof(MDExpressionBuilderForm.eOrder), (int) GRCustomOrder);
                OutputDupeGroupDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "MatchUP", "OutputDupeGroupDataType", typeof(DataType), (int)OutputDupeGroupDataType);
                OutputDupeCountDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "MatchUP", "OutputDupeCountDataType", typeof(DataType), (int)OutputDupeCountDataType);

				// Called after all MatchUP settings have been assigned, and its result is
				// returned.
				return base.LoadFromDSN(connection_, table_, setup_);
			}
			/// <summary>
			/// Writes each setting as a string under the "MatchUP" section for the given table and
			/// setup, in the same order LoadFromDSN reads them.
			/// </summary>
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				SaveOutputFieldsToDSN(connection_, table_, setup_, "MatchUP", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// Mappings are written with indices from 0 so that LoadFromDSN's loops find them
				// in sequence.
				for (int i = 0; i < SourceMappings.Count; i++) {
					SetStringInDSN(connection_, table_, setup_, "MatchUP", string.Format("SourceMapping{0}", i), SourceMappings[i].SaveString());
				}
				for (int i = 0; i < LookupMappings.Count; i++) {
					SetStringInDSN(connection_, table_, setup_, "MatchUP", string.Format("LookupMapping{0}", i), LookupMappings[i].SaveString());
				}

				// Enumerations and booleans are written by name, and arrays through ArrayToString,
				// matching what the DSN getters parse.
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "DefaultCountry", DefaultCountry);
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "MatchcodeName", MatchcodeName);
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "LookupBehavior", LookupBehavior.ToString());
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "NoPurge", NoPurge.ToString());
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRAlgorithmOrder", ArrayToString<eGRAlgorithm>(GRAlgorithmOrder));
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRAlgorithmEnabled", ArrayToString<bool>(GRAlgorithmEnabled));
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRLastUpdatedColumn", GRLastUpdatedColumn);
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRLastUpdatedOrder", GRLastUpdatedOrder.ToString());
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRMostCompleteColumns", ArrayToString<string>(GRMostCompleteColumns));
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRDataQualityColumn", GRDataQualityColumn);
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRDataQualityRulesOrder", ArrayToString<eGRQualityRules>(GRDataQualityRulesOrder));
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRDataQualityRulesEnabled", ArrayToString<bool>(GRDataQualityRulesEnabled));
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRCustomExpressionName", GRCustomExpression.Name);
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRCustomExpression", GRCustomExpression.Expression);
				SetStringInDSN(connection_, table_, setup_, "MatchUP", "GRCustomOrder", GRCustomOrder.ToString());
                SetStringInDSN(connection_, table_, setup_, "MatchUP", "OutputDupeGroupDataType", OutputDupeGroupDataType.ToString());
                SetStringInDSN(connection_, table_, setup_, "MatchUP", "OutputDupeCountDataType", OutputDupeCountDataType.ToString());

				// The base class saves its own part last, and its result is returned.
				return base.SaveToDSN(connection_, table_, setup_);
			}

            /// <summary>
            /// Returns true for DT_WSTR and DT_NTEXT regardless of codePage, and for DT_STR and
            /// DT_TEXT unless codePage is 1252. Every other data type gives false. For example,
            /// DT_STR with 65001 gives true, DT_STR with 1252 gives false, and DT_I4 gives false.
            /// </summary>
            private bool IsUTF8Input(DataType colDataType, int codePage)
            {
                switch (colDataType)
                    {
                        case DataType.DT_STR:
                        case DataType.DT_WSTR:
                        case DataType.DT_TEXT:
                        case DataType.DT_NTEXT:
                            // Only the two non-Unicode string types depend on the code page; the
                            // Unicode types fall through to true.
                            if ((colDataType == DataType.DT_STR || colDataType == DataType.DT_TEXT) && codePage == 1252)
                                return false;
                            else
                                return true;
                        default:
                            return false;
                    }
            }

            /// <summary>
            /// Opens the matchcode data files at dataPath and looks up mcName. It returns false
            /// when initialization does not succeed or when FindMatchcode does not return 1.
            /// </summary>
            private bool IsMatchcodeGlobal(string mcName, string dataPath)
            {
                bool isGlobal = false;
                mdMatchcode matchcode = new mdMatchcode();
                matchcode.SetPathToMatchUpFiles(dataPath);

                if (matchcode.InitializeDataFiles() != mdMatchcode.ProgramStatus.Success)
                {
                    return isGlobal;
                }

                int foundMatchcode = matchcode.FindMatchcode(mcName);
                if (foundMatchcode != 1)
                {
                    return isGlobal;
                }

                mdMatchcodeComponent comp = new mdMatchcodeComponent();
                int itemCount = matchcode.GetMatchcodeItemCount();
                // Items are numbered from 1 through itemCount inclusive. A matchcode with no items
                // returns false.
                for (int itemIdx = 1; itemIdx <= itemCount; itemIdx++)
                {
                    comp = matchcode.GetMatchcodeItem(itemIdx);
                    mdMatchcodeComponent.ComponentCountryType countryType = comp.GetComponentCountryTypeFromEnum(comp.GetComponentType());

                    // A component counts as global only when its country type has the Global flag
                    // and lacks the Domestic flag. A type with both flags does not count, and the
                    // first match ends the search with true.
                    if ((countryType & mdMatchcodeComponent.ComponentCountryType.Global) != 0 &&
                        (countryType & mdMatchcodeComponent.ComponentCountryType.Domestic) == 0)
                    {
                        isGlobal = true;
                        break;
                    }
                }

                return isGlobal;
            }

		}
	}
}
