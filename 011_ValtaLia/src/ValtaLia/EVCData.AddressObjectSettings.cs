/*
 * Holds the address-handling settings for a data-flow component: the input fields that feed it,
 * the string output columns it produces with their widths, a set of option flags, and two groups
 * of form details. The constructor builds one InputField per input-enum member and one string
 * OutputField per output-enum member, sized by the constants at the end. The settings are loaded
 * from the component's custom properties, with package variables overriding the form strings. They
 * are written back under the same property names, and they can also be read from an XML element
 * named AddressObject. Every loader passes the current value as its fallback, so the field
 * initializers below act as the defaults. Each load and save method ends by returning the result
 * of its base class counterpart.
 */
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using ValtaLia;
using System;
using System.Text.RegularExpressions;
using System.Xml;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class AddressObject : QuadeVik.MDSSISDataStore
        {
            /// <summary>
            /// Builds the field tables. The InputFields and OutputFields arrays already exist here
            /// because field initializers run before the constructor body. Each slot is indexed by
            /// casting an enum member to int, so the enums must number their members 0 to n-1 for
            /// every index to fall inside arrays sized by the member count.
            /// </summary>
            public AddressObject(EVCData parent_)
            {
                // Keeps a reference to the enclosing EVCData instance passed in by the caller.
                Parent = parent_;

                // Input fields get no type or width here; their settings come later from the load
                // methods, which receive this same array.
                InputFields[(int)eInputFields.AInAddress] = new InputField();
                InputFields[(int)eInputFields.AInAddress2] = new InputField();
                InputFields[(int)eInputFields.AInCountryCode] = new InputField();
                InputFields[(int)eInputFields.AInCompany] = new InputField();
                InputFields[(int)eInputFields.AInLastName] = new InputField();
                InputFields[(int)eInputFields.AInCity] = new InputField();
                InputFields[(int)eInputFields.AInState] = new InputField();
                InputFields[(int)eInputFields.AInZip] = new InputField();
                InputFields[(int)eInputFields.AInUrbanization] = new InputField();
                InputFields[(int)eInputFields.AInSuite] = new InputField();
                InputFields[(int)eInputFields.AInPlus4] = new InputField();

                // Every output column is a DT_STR string whose length is the matching sz constant,
                // so the Zip column holds at most 10 characters and Plus4 at most 4. Changing a
                // column width means changing its constant below.
                OutputFields[(int)eOutputFields.AOutAddress] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutAddress);
                OutputFields[(int)eOutputFields.AOutAddress2] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutAddress2);
                OutputFields[(int)eOutputFields.AOutSuite] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutSuite);
                OutputFields[(int)eOutputFields.AOutUrbanization] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutUrbanization);
                OutputFields[(int)eOutputFields.AOutCity] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutCity);
                OutputFields[(int)eOutputFields.AOutState] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutState);
                OutputFields[(int)eOutputFields.AOutZip] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutZip);
                OutputFields[(int)eOutputFields.AOutPlus4] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutPlus4);
                OutputFields[(int)eOutputFields.AOutPrivateMailbox] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutPrivateMailbox);
                OutputFields[(int)eOutputFields.AOutCountryCode] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutCountryCode);
                OutputFields[(int)eOutputFields.AOutAddressKey] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutAddressKey);
                OutputFields[(int)eOutputFields.AOutAddressMDAddressKey] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutAddressMDAddressKey);
                OutputFields[(int)eOutputFields.AOutAddressMDAddressKeyBase] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutAddressMDAddressKeyBase);
                OutputFields[(int)eOutputFields.AOutAddressType] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutAddressType);
                OutputFields[(int)eOutputFields.AOutAddressTypeString] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutAddressTypeString);
                OutputFields[(int)eOutputFields.AOutZipType] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutZipType);
                OutputFields[(int)eOutputFields.AOutCRRT] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutCRRT);
                OutputFields[(int)eOutputFields.AOutCMRA] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutCMRA);
                OutputFields[(int)eOutputFields.AOutDP] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutDP);
                OutputFields[(int)eOutputFields.AOutELotNo] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutELotNo);
                OutputFields[(int)eOutputFields.AOutELotOrder] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutELotOrder);
                OutputFields[(int)eOutputFields.AOutRBDI] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutRBDI);
                OutputFields[(int)eOutputFields.AOutCityAbbreviation] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutCityAbbreviation);
                OutputFields[(int)eOutputFields.AOutCounty] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutCounty);
                OutputFields[(int)eOutputFields.AOutCountyFIPS] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutCountyFIPS);
                OutputFields[(int)eOutputFields.AOutCongressionalDistrict] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutCongressionalDistrict);
                OutputFields[(int)eOutputFields.AOutTimeZone] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutTimeZone);
                OutputFields[(int)eOutputFields.AOutTimeZoneCode] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutTimeZoneCode);
                OutputFields[(int)eOutputFields.AOutParsedRange] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedRange);
                OutputFields[(int)eOutputFields.AOutParsedPreDir] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedPreDir);
                OutputFields[(int)eOutputFields.AOutParsedName] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedName);
                OutputFields[(int)eOutputFields.AOutParsedSuffix] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedSuffix);
                OutputFields[(int)eOutputFields.AOutParsedPostDir] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedPostDir);
                OutputFields[(int)eOutputFields.AOutParsedSuiteName] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedSuiteName);
                OutputFields[(int)eOutputFields.AOutParsedSuiteRange] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedSuiteRange);
                OutputFields[(int)eOutputFields.AOutParsedPrivateMailboxName] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedPrivateMailboxName);
                OutputFields[(int)eOutputFields.AOutParsedPrivateMailboxRange] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedPrivateMailboxRange);
                OutputFields[(int)eOutputFields.AOutParsedRouteService] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedRouteService);
                OutputFields[(int)eOutputFields.AOutParsedLockBox] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedLockBox);
                OutputFields[(int)eOutputFields.AOutParsedDeliveryInstallation] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedDeliveryInstallation);
                OutputFields[(int)eOutputFields.AOutParsedGarbage] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szAOutParsedGarbage);
            }

            /// <summary>
            /// Retypes every output field to the given type by walking the array by index. This
            /// covers the whole output list, because the constructor creates all of its entries as
            /// character (DT_STR) columns.
            /// </summary>
            public void ChangeCharacterFieldType(DataType dataType_)
            {
                for (int c = 0; c < OutputFields.Length; ++c)
                {
                    ChangeFieldType(OutputFields[c], dataType_);
                }
            }
            public void ChangeNumericFieldType(DataType dataType_)
            {
            }

            /// <summary>
            /// Passes the input array and the eInputFields type to the inherited overload. Both the
            /// bool result and usage_ come entirely from that helper.
            /// </summary>
            public bool IsInputField(string field_, out string usage_)
            {
                return IsInputField(field_, InputFields, typeof(EVCData.AddressObject.eInputFields), out usage_);
            }

            /// <summary>
            /// Same delegation as IsInputField, but against the output array and the eOutputFields
            /// type.
            /// </summary>
            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(EVCData.AddressObject.eOutputFields), out usage_);
            }

            /// <summary>
            /// Restores settings from SSIS component metadata in three layers. Field mappings come
            /// first, then custom properties for the options and form details, then package
            /// variables that replace the form strings. Each property read hands in the current
            /// value as its fallback, so the defaults declared below feed the first load.
            /// </summary>
            public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_, IDTSVariableDispenser100 variableDisp_)
            {
                IDTSCustomPropertyCollection100 customPropertyCollection = componentMetaData_.CustomPropertyCollection;

                // Fields
                LoadInputFieldsFromMetaData(componentMetaData_, propertyFields_, InputFields, System.Enum.GetNames(typeof(eInputFields)));
                // Enum.GetNames returns names ordered by their numeric values, so with values
                // 0..n-1, name i lines up with array slot i, the same slot the constructor filled
                // for that member.
                LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, System.Enum.GetNames(typeof(eOutputFields)));

                // Options
                LastNameMode = (eLastNameModes)GetEnumeratedPropertyFromMetaData(customPropertyCollection, "LastNameMode", typeof(eLastNameModes), (int)LastNameMode);
                // Enum options are read by name, with the enum type and the current value as an
                // int fallback. LastNameMode and DiacriticMode have no initializer, so their first
                // fallback is their enum's zero value.
                Country = (eCountries)GetEnumeratedPropertyFromMetaData(customPropertyCollection, "Country", typeof(eCountries), (int)Country);
                DiacriticMode = (eDiacriticModes)GetEnumeratedPropertyFromMetaData(customPropertyCollection, "DiacriticMode", typeof(eDiacriticModes), (int)DiacriticMode);
                StandardizationType = (eStandardizationType)GetEnumeratedPropertyFromMetaData(customPropertyCollection, "StandardizationType", typeof(eStandardizationType), (int)StandardizationType);
                // Boolean flags follow the same fallback pattern. When the collection supplies
                // nothing, DPV, LACSLink, SuiteLink and AddressPlus stay true, and RBDI and
                // PreferredCityNames stay false.
                DPV = GetBoolPropertyFromMetaData(customPropertyCollection, "DPV", DPV);
                LACSLink = GetBoolPropertyFromMetaData(customPropertyCollection, "LACSLink", LACSLink);
                SuiteLink = GetBoolPropertyFromMetaData(customPropertyCollection, "SuiteLink", SuiteLink);
                AddressPlus = GetBoolPropertyFromMetaData(customPropertyCollection, "AddressPlus", AddressPlus);
                RBDI = GetBoolPropertyFromMetaData(customPropertyCollection, "RBDI", RBDI);
                PreferredCityNames = GetBoolPropertyFromMetaData(customPropertyCollection, "PreferredCityNames", PreferredCityNames);

                // CASS form options
                CASSForm.SaveToFile = GetBoolPropertyFromMetaData(customPropertyCollection, "CASSFormSaveToFile", CASSForm.SaveToFile);
                // Each property name is the form prefix plus the member name; for example,
                // CASSForm.Zip lives under CASSFormZip. SaveToMetaData and LoadFromXml use the
                // same names, so the three methods must be changed together.
                CASSForm.ProcessorName = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormProcessorName", CASSForm.ProcessorName);
                CASSForm.ListName = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormListName", CASSForm.ListName);
                CASSForm.Name = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormName", CASSForm.Name);
                CASSForm.Company = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormCompany", CASSForm.Company);
                CASSForm.Address = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormAddress", CASSForm.Address);
                CASSForm.City = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormCity", CASSForm.City);
                CASSForm.State = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormState", CASSForm.State);
                CASSForm.Zip = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormZip", CASSForm.Zip);
                CASSForm.FileName = GetStringPropertyFromMetaData(customPropertyCollection, "CASSFormFileName", CASSForm.FileName);

                // SOA form options
                SOAForm.SaveToFile = GetBoolPropertyFromMetaData(customPropertyCollection, "SOAFormSaveToFile", SOAForm.SaveToFile);
                // The SOA group has Province and PostalCode in place of State and Zip, and no
                // ListName, Name or Company entries.
                SOAForm.ProcessorName = GetStringPropertyFromMetaData(customPropertyCollection, "SOAFormProcessorName", SOAForm.ProcessorName);
                SOAForm.Address = GetStringPropertyFromMetaData(customPropertyCollection, "SOAFormAddress", SOAForm.Address);
                SOAForm.City = GetStringPropertyFromMetaData(customPropertyCollection, "SOAFormCity", SOAForm.City);
                SOAForm.Province = GetStringPropertyFromMetaData(customPropertyCollection, "SOAFormProvince", SOAForm.Province);
                SOAForm.PostalCode = GetStringPropertyFromMetaData(customPropertyCollection, "SOAFormPostalCode", SOAForm.PostalCode);
                SOAForm.FileName = GetStringPropertyFromMetaData(customPropertyCollection, "SOAFormFileName", SOAForm.FileName);

                // If the variable dispenser is specified, look for a variable override
                if (variableDisp_ != null)
                {
                    // Any exception inside this block is caught and discarded. The values read
                    // from custom properties then stay in force, and only the overrides assigned
                    // before the failure take effect. The method still continues to the base load
                    // either way.
                    try
                    {
                        // GetVariables fills this with every variable registered by the
                        // LockForRead calls below.
                        IDTSVariables100 variables = null;

                        // Each variable must be registered with LockForRead before the single
                        // GetVariables call, because GetVariables returns only the registered
                        // names. The Contains check skips names the package does not define, so a
                        // package can override any subset of the form strings.
                        if (variableDisp_.Contains("CASSFormProcessorName"))
                            variableDisp_.LockForRead("CASSFormProcessorName");
                        if (variableDisp_.Contains("CASSFormListName"))
                            variableDisp_.LockForRead("CASSFormListName");
                        if (variableDisp_.Contains("CASSFormName"))
                            variableDisp_.LockForRead("CASSFormName");
                        if (variableDisp_.Contains("CASSFormCompany"))
                            variableDisp_.LockForRead("CASSFormCompany");
                        if (variableDisp_.Contains("CASSFormAddress"))
                            variableDisp_.LockForRead("CASSFormAddress");
                        if (variableDisp_.Contains("CASSFormCity"))
                            variableDisp_.LockForRead("CASSFormCity");
                        if (variableDisp_.Contains("CASSFormState"))
                            variableDisp_.LockForRead("CASSFormState");
                        if (variableDisp_.Contains("CASSFormZip"))
                            variableDisp_.LockForRead("CASSFormZip");
                        if (variableDisp_.Contains("CASSFormFileName"))
                            variableDisp_.LockForRead("CASSFormFileName");

                        // The SOA form strings are registered the same way; no SaveToFile variable
                        // is registered for either form.
                        if (variableDisp_.Contains("SOAFormProcessorName"))
                            variableDisp_.LockForRead("SOAFormProcessorName");
                        if (variableDisp_.Contains("SOAFormAddress"))
                            variableDisp_.LockForRead("SOAFormAddress");
                        if (variableDisp_.Contains("SOAFormCity"))
                            variableDisp_.LockForRead("SOAFormCity");
                        if (variableDisp_.Contains("SOAFormProvince"))
                            variableDisp_.LockForRead("SOAFormProvince");
                        if (variableDisp_.Contains("SOAFormPostalCode"))
                            variableDisp_.LockForRead("SOAFormPostalCode");
                        if (variableDisp_.Contains("SOAFormFileName"))
                            variableDisp_.LockForRead("SOAFormFileName");
                        // One call returns a collection holding every name registered above. If
                        // nothing was registered, every Contains check below is false, so the
                        // collection is never indexed.
                        variableDisp_.GetVariables(out variables);

                        // These assignments run after the property reads, so a defined variable
                        // wins over the stored custom property. Value.ToString turns a variable of
                        // any type into text; for example, an integer variable holding 12345
                        // becomes "12345".
                        if (variableDisp_.Contains("CASSFormProcessorName"))
                            CASSForm.ProcessorName = variables["CASSFormProcessorName"].Value.ToString();
                        if (variableDisp_.Contains("CASSFormListName"))
                            CASSForm.ListName = variables["CASSFormListName"].Value.ToString();
                        if (variableDisp_.Contains("CASSFormName"))
                            CASSForm.Name = variables["CASSFormName"].Value.ToString();
                        if (variableDisp_.Contains("CASSFormCompany"))
                            CASSForm.Company = variables["CASSFormCompany"].Value.ToString();
                        if (variableDisp_.Contains("CASSFormAddress"))
                            CASSForm.Address = variables["CASSFormAddress"].Value.ToString();
                        if (variableDisp_.Contains("CASSFormCity"))
                            CASSForm.City = variables["CASSFormCity"].Value.ToString();
                        if (variableDisp_.Contains("CASSFormState"))
                            CASSForm.State = variables["CASSFormState"].Value.ToString();
                        if (variableDisp_.Contains("CASSFormZip"))
                            CASSForm.Zip = variables["CASSFormZip"].Value.ToString();
                        if (variableDisp_.Contains("CASSFormFileName"))
                            CASSForm.FileName = variables["CASSFormFileName"].Value.ToString();

                        // SOA overrides follow the same rule. Neither SaveToFile flag has a
                        // variable here, so in this method both booleans come only from custom
                        // properties.
                        if (variableDisp_.Contains("SOAFormProcessorName"))
                            SOAForm.ProcessorName = variables["SOAFormProcessorName"].Value.ToString();
                        if (variableDisp_.Contains("SOAFormAddress"))
                            SOAForm.Address = variables["SOAFormAddress"].Value.ToString();
                        if (variableDisp_.Contains("SOAFormCity"))
                            SOAForm.City = variables["SOAFormCity"].Value.ToString();
                        if (variableDisp_.Contains("SOAFormProvince"))
                            SOAForm.Province = variables["SOAFormProvince"].Value.ToString();
                        if (variableDisp_.Contains("SOAFormPostalCode"))
                            SOAForm.PostalCode = variables["SOAFormPostalCode"].Value.ToString();
                        if (variableDisp_.Contains("SOAFormFileName"))
                            SOAForm.FileName = variables["SOAFormFileName"].Value.ToString();
                    }
                    catch 
                    { 
                    }
                }
                // The bool result is the base load's result; none of the option reads above affect
                // it.
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }
            /// <summary>
            /// Writes the same settings back into the component's custom properties, under exactly
            /// the names LoadFromMetaData reads. The fields are saved first, then the options, then
            /// the form details.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 customPropertyCollection = componentMetaData_.CustomPropertyCollection;

                // Fields
                SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields, propertyFields_, System.Enum.GetNames(typeof(eInputFields)));
                // Output fields are saved with names taken from eOutputFields plus an extra
                // argument of 1252, which the input-field save does not take.
                SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, System.Enum.GetNames(typeof(eOutputFields)), 1252);

                // Options
                SetCustomProperty(customPropertyCollection, "LastNameMode", LastNameMode.ToString());
                // Enums are stored with ToString, which yields the member name, such as "Auto" for
                // the default StandardizationType. The enumerated reader is given the enum type
                // when loading.
                SetCustomProperty(customPropertyCollection, "Country", Country.ToString());
                SetCustomProperty(customPropertyCollection, "DiacriticMode", DiacriticMode.ToString());
                SetCustomProperty(customPropertyCollection, "StandardizationType", StandardizationType.ToString());
                // bool.ToString writes "True" or "False".
                SetCustomProperty(customPropertyCollection, "DPV", DPV.ToString());
                SetCustomProperty(customPropertyCollection, "LACSLink", LACSLink.ToString());
                SetCustomProperty(customPropertyCollection, "SuiteLink", SuiteLink.ToString());
                SetCustomProperty(customPropertyCollection, "AddressPlus", AddressPlus.ToString());
                SetCustomProperty(customPropertyCollection, "RBDI", RBDI.ToString());
                SetCustomProperty(customPropertyCollection, "PreferredCityNames", PreferredCityNames.ToString());

                // CASS form options
                SetCustomProperty(customPropertyCollection, "CASSFormSaveToFile", CASSForm.SaveToFile.ToString());
                // If LoadFromMetaData replaced a form string from a package variable, that
                // replaced value sits in the field now. Saving after such a load therefore stores
                // the variable's value into the custom property.
                SetCustomProperty(customPropertyCollection, "CASSFormProcessorName", CASSForm.ProcessorName);
                SetCustomProperty(customPropertyCollection, "CASSFormListName", CASSForm.ListName);
                SetCustomProperty(customPropertyCollection, "CASSFormName", CASSForm.Name);
                SetCustomProperty(customPropertyCollection, "CASSFormCompany", CASSForm.Company);
                SetCustomProperty(customPropertyCollection, "CASSFormAddress", CASSForm.Address);
                SetCustomProperty(customPropertyCollection, "CASSFormCity", CASSForm.City);
                SetCustomProperty(customPropertyCollection, "CASSFormState", CASSForm.State);
                SetCustomProperty(customPropertyCollection, "CASSFormZip", CASSForm.Zip);
                SetCustomProperty(customPropertyCollection, "CASSFormFileName", CASSForm.FileName);

                // SOA form options
                SetCustomProperty(customPropertyCollection, "SOAFormSaveToFile", SOAForm.SaveToFile.ToString());
                // The SOA values use the same names that both load paths read.
                SetCustomProperty(customPropertyCollection, "SOAFormProcessorName", SOAForm.ProcessorName);
                SetCustomProperty(customPropertyCollection, "SOAFormAddress", SOAForm.Address);
                SetCustomProperty(customPropertyCollection, "SOAFormCity", SOAForm.City);
                SetCustomProperty(customPropertyCollection, "SOAFormProvince", SOAForm.Province);
                SetCustomProperty(customPropertyCollection, "SOAFormPostalCode", SOAForm.PostalCode);
                SetCustomProperty(customPropertyCollection, "SOAFormFileName", SOAForm.FileName);

                // Returns whatever the base save reports; the property writes above do not change
                // the result.
                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Reads the same settings from XML. The section is found by searching the whole
            /// document for AddressObject elements and taking the first in document order.
            /// xmlSection_ is not used for that lookup; it is only forwarded to the base load.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // find the AddressObject section
                XmlElement sectionElement = (XmlElement)xmlDoc_.GetElementsByTagName("AddressObject")[0];

                // Fields
                LoadInputFieldsFromXml(sectionElement, InputFields, System.Enum.GetNames(typeof(eInputFields)));
                // Field names come from the same enums as the metadata path, so slot i again
                // matches the i-th name by value.
                LoadOutputFieldsFromXml(sectionElement, OutputFields, System.Enum.GetNames(typeof(eOutputFields)));

                // Options
                LastNameMode = (eLastNameModes)GetEnumerationFromXml(sectionElement, "LastNameMode", typeof(eLastNameModes), (int)LastNameMode);
                // The XML option names match the custom-property names, and each reader gets the
                // current value as its fallback, as in LoadFromMetaData.
                Country = (eCountries)GetEnumerationFromXml(sectionElement, "Country", typeof(eCountries), (int)Country);
                DiacriticMode = (eDiacriticModes)GetEnumerationFromXml(sectionElement, "DiacriticMode", typeof(eDiacriticModes), (int)DiacriticMode);
                StandardizationType = (eStandardizationType)GetEnumerationFromXml(sectionElement, "StandardizationType", typeof(eStandardizationType), (int)StandardizationType);
                DPV = GetBoolFromXml(sectionElement, "DPV", DPV);
                LACSLink = GetBoolFromXml(sectionElement, "LACSLink", LACSLink);
                SuiteLink = GetBoolFromXml(sectionElement, "SuiteLink", SuiteLink);
                AddressPlus = GetBoolFromXml(sectionElement, "AddressPlus", AddressPlus);
                RBDI = GetBoolFromXml(sectionElement, "RBDI", RBDI);
                PreferredCityNames = GetBoolFromXml(sectionElement, "PreferredCityNames", PreferredCityNames);

                // CASS form options
                CASSForm.SaveToFile = GetBoolFromXml(sectionElement, "CASSFormSaveToFile", CASSForm.SaveToFile);
                // Unlike the metadata path, this path has no package-variable override, so the XML
                // values (or the fallbacks) are final for this call.
                CASSForm.ProcessorName = GetStringFromXml(sectionElement, "CASSFormProcessorName", CASSForm.ProcessorName);
                CASSForm.ListName = GetStringFromXml(sectionElement, "CASSFormListName", CASSForm.ListName);
                CASSForm.Name = GetStringFromXml(sectionElement, "CASSFormName", CASSForm.Name);
                CASSForm.Company = GetStringFromXml(sectionElement, "CASSFormCompany", CASSForm.Company);
                CASSForm.Address = GetStringFromXml(sectionElement, "CASSFormAddress", CASSForm.Address);
                CASSForm.City = GetStringFromXml(sectionElement, "CASSFormCity", CASSForm.City);
                CASSForm.State = GetStringFromXml(sectionElement, "CASSFormState", CASSForm.State);
                CASSForm.Zip = GetStringFromXml(sectionElement, "CASSFormZip", CASSForm.Zip);
                CASSForm.FileName = GetStringFromXml(sectionElement, "CASSFormFileName", CASSForm.FileName);

                // SOA form options
                SOAForm.SaveToFile = GetBoolFromXml(sectionElement, "SOAFormSaveToFile", SOAForm.SaveToFile);
                // The SOA form strings are read under the same names as in the metadata path.
                SOAForm.ProcessorName = GetStringFromXml(sectionElement, "SOAFormProcessorName", SOAForm.ProcessorName);
                SOAForm.Address = GetStringFromXml(sectionElement, "SOAFormAddress", SOAForm.Address);
                SOAForm.City = GetStringFromXml(sectionElement, "SOAFormCity", SOAForm.City);
                SOAForm.Province = GetStringFromXml(sectionElement, "SOAFormProvince", SOAForm.Province);
                SOAForm.PostalCode = GetStringFromXml(sectionElement, "SOAFormPostalCode", SOAForm.PostalCode);
                SOAForm.FileName = GetStringFromXml(sectionElement, "SOAFormFileName", SOAForm.FileName);

                // The result is the base XML load's result.
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// The option fields are public and are read as fallbacks before each load overwrites
            /// them, so their initial values are the effective defaults. LastNameMode and
            /// DiacriticMode start at their enum's zero value.
            /// </summary>
            public eLastNameModes LastNameMode;
            public eDiacriticModes DiacriticMode;
            /// <summary>
            /// Country starts as USCanada and StandardizationType as Auto until a load supplies
            /// other values.
            /// </summary>
            public eCountries Country = eCountries.USCanada;
            public eStandardizationType StandardizationType = eStandardizationType.Auto;
            /// <summary>
            /// DPV, LACSLink, SuiteLink and AddressPlus default to true; RBDI and
            /// PreferredCityNames have no initializer and default to false.
            /// </summary>
            public bool DPV = true;
            public bool LACSLink = true;
            public bool SuiteLink = true;
            public bool AddressPlus = true;
            public bool RBDI;
            public bool PreferredCityNames;

            /// <summary>
            /// The form holders are created up front, so the loaders can read their members as
            /// fallbacks. The same objects stay in place for the life of this instance, and loads
            /// overwrite their members.
            /// </summary>
            public CASSFormData CASSForm = new CASSFormData();
            public SOAFormData SOAForm = new SOAFormData();

            /// <summary>
            /// Array lengths come from the enum member counts. Adding a member to either enum grows
            /// the array automatically, but the new slot stays null until the constructor assigns
            /// it.
            /// </summary>
            public InputField[] InputFields = new InputField[System.Enum.GetValues(typeof(eInputFields)).Length];
            public OutputField[] OutputFields = new OutputField[System.Enum.GetValues(typeof(eOutputFields)).Length];
            /// <summary>
            /// Four rows, each with one column per output field; every entry is zero at
            /// construction.
            /// </summary>
            int[,] OutputMappings = new int[4, System.Enum.GetValues(typeof(eOutputFields)).Length];

            private EVCData Parent;
            private QuadeVik.mdAddr Addr;
            private QuadeVik.mdParse Parse;

            /// <summary>
            /// Matches a whole string of six characters: a letter from a restricted set (no D, F,
            /// I, O, Q, U, W or Z), a digit, a letter, an optional single hyphen or space, then
            /// digit, letter, digit. IgnoreCase also lets lowercase through, so "K1A 0B1",
            /// "k1a-0b1" and "K1A0B1" match. "D1A 0B1" fails at the first character, and "K1A  0B1"
            /// fails because only one separator is allowed. Compiled trades slower construction for
            /// faster matching.
            /// </summary>
            private Regex zipCodePattern = new Regex(@"^[ABCEGHJKLMNPRSTVXY]\d[A-Z][- ]?\d[A-Z]\d$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            /// <summary>
            /// Column widths in characters, applied as each DT_STR length in the constructor; each
            /// output column holds at most this many characters.
            /// </summary>
            private const int szAOutAddress = 50;     // Zip Code Address Line
            private const int szAOutAddress2 = 50;     // Address Line 2
            private const int szAOutSuite = 20;       // Suite
            private const int szAOutUrbanization = 15;     // Urbanization Code
            private const int szAOutCity = 35;       // City Name
            private const int szAOutState = 15;       // State Abbreviation
            /// <summary>
            /// A 10-character Zip leaves room for five digits, a hyphen and four more (12345-6789
            /// is 10 characters), while Plus4 also has its own 4-character column.
            /// </summary>
            private const int szAOutZip = 10;       // Zip Code
            private const int szAOutPlus4 = 4;        // Zip ZIP+4
            private const int szAOutPrivateMailbox = 15;       // Private Mailbox
            private const int szAOutCountryCode = 10;       // Country Code
            private const int szAOutAddressKey = 11;       // Address Key
            /// <summary>
            /// One-character columns such as AddressType, ZipType, CMRA, ELotOrder and RBDI hold a
            /// single character each, while AddressTypeString gets 30.
            /// </summary>
            private const int szAOutAddressType = 1;        // Address Type
            private const int szAOutAddressTypeString = 30;        // Address Type String
            private const int szAOutAddressMDAddressKey = 11;       // Norvira Data Address Key
            private const int szAOutAddressMDAddressKeyBase = 11;       // Norvira Data Address Key Base
            private const int szAOutZipType = 1;        // Zip Type
            private const int szAOutCRRT = 4;        // Carrier Route
            private const int szAOutCMRA = 1;        // CMRA flag
            /// <summary>
            /// These small widths bound short codes: the DP column allows 3 characters, CountyFIPS
            /// 5, CongressionalDistrict 2, and TimeZoneCode 2.
            /// </summary>
            private const int szAOutDP = 3;        // Delivery Point 
            private const int szAOutELotNo = 4;        // eLot #
            private const int szAOutELotOrder = 1;        // eLot A/D flag
            private const int szAOutRBDI = 1;        // Rural Business Delivery Indicator (for PR addresses)
            private const int szAOutCityAbbreviation = 13;       // City Abbreviation
            private const int szAOutCounty = 25;       // County
            private const int szAOutCountyFIPS = 5;        // County FIPS #
            private const int szAOutCongressionalDistrict = 2;        // Congressional District
            private const int szAOutTimeZone = 20;        // Time Zone
            private const int szAOutTimeZoneCode = 2;        // Time Zone Code
            /// <summary>
            /// The parsed pieces have their own columns. Range, the two directionals, name and
            /// suffix add up to 10+5+40+10+5 = 70 characters, more than the 50 allowed for
            /// AOutAddress, so each part has room of its own.
            /// </summary>
            private const int szAOutParsedRange = 10;       // Delivery Address High Number
            private const int szAOutParsedPreDir = 5;        // Delivery Address Pre-directional
            private const int szAOutParsedName = 40;       // Delivery Address Street Name
            private const int szAOutParsedSuffix = 10;       // Delivery Address Suffix
            private const int szAOutParsedPostDir = 5;        // Delivery Address Post-directional
            private const int szAOutParsedSuiteName = 10;       // Sec Unit Desig
            private const int szAOutParsedSuiteRange = 10;       // Sec Unit Num
            private const int szAOutParsedPrivateMailboxName = 10;       // Private Mailbox Name
            private const int szAOutParsedPrivateMailboxRange = 10;       // Private Mailbox Range
            private const int szAOutParsedRouteService = 20;       // Route Service
            private const int szAOutParsedLockBox = 20;       // Lock Box
            private const int szAOutParsedDeliveryInstallation = 20;       // Installation
            /// <summary>
            /// Leftover text that the parsed columns do not take goes into a 30-character column.
            /// </summary>
            private const int szAOutParsedGarbage = 30;       // Unformatted Delivery Address Garbage
        }
    }
}
