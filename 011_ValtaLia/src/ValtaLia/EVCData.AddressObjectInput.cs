/*
 * Stores the AddressObject settings in XML and in a database table reached through OleDb, and
 * then, inside an SSIS data flow component, builds either an address parser or an address verifier
 * from those settings and feeds it each row's address values. SaveToXml, LoadFromDSN and SaveToDSN
 * handle the same settings under the same key names, and each ends by returning the result of the
 * base class call. PreExecute must run before ProcessInput. It maps the field positions and leaves
 * Parse, Addr or neither set, and ProcessInput uses that to choose the path for the row. Errors
 * while processing a row are reported through the component metadata and then thrown again.
 */
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System;
using System.Data.OleDb;
using System.Xml;
using QuadeVik;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class AddressObject : MDSSISDataStore
        {
            /// <summary>
            /// Writes every setting as a string under a new AddressObject element and appends that
            /// element to the supplied section. Booleans and enums are written with ToString, so a
            /// true DPV is stored as "True" and Country as its member name. The value returned
            /// comes only from the base SaveToXml call.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement xmlNode = xmlDoc_.CreateElement("AddressObject");

                // The field lists are written using the member names of eInputFields and
                // eOutputFields, so renaming a member changes the names handed to the helpers.
                SaveInputFieldsToXml(xmlDoc_, xmlNode, InputFields, Enum.GetNames(typeof(eInputFields)));
                SaveOutputFieldsToXml(xmlDoc_, xmlNode, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                SetStringInXml(xmlDoc_, xmlNode, "LastNameMode", LastNameMode.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "Country", Country.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "DiacriticMode", DiacriticMode.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "StandardizationType", StandardizationType.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "DPV", DPV.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "LACSLink", LACSLink.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "SuiteLink", SuiteLink.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "AddressPlus", AddressPlus.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "RBDI", RBDI.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "PreferredCityNames", PreferredCityNames.ToString());

                // The CASSForm and SOAForm values are flattened into keys that carry the form name
                // as a prefix. The same prefixed keys are read back in LoadFromDSN, so any new
                // form property needs a matching key in all three methods.
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormSaveToFile", CASSForm.SaveToFile.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormProcessorName", CASSForm.ProcessorName);
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormListName", CASSForm.ListName);
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormName", CASSForm.Name);
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormCompany", CASSForm.Company);
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormAddress", CASSForm.Address);
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormCity", CASSForm.City);
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormState", CASSForm.State);
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormZip", CASSForm.Zip);
                SetStringInXml(xmlDoc_, xmlNode, "CASSFormFileName", CASSForm.FileName);

                SetStringInXml(xmlDoc_, xmlNode, "SOAFormSaveToFile", SOAForm.SaveToFile.ToString());
                SetStringInXml(xmlDoc_, xmlNode, "SOAFormProcessorName", SOAForm.ProcessorName);
                SetStringInXml(xmlDoc_, xmlNode, "SOAFormAddress", SOAForm.Address);
                SetStringInXml(xmlDoc_, xmlNode, "SOAFormCity", SOAForm.City);
                SetStringInXml(xmlDoc_, xmlNode, "SOAFormProvince", SOAForm.Province);
                SetStringInXml(xmlDoc_, xmlNode, "SOAFormPostalCode", SOAForm.PostalCode);
                SetStringInXml(xmlDoc_, xmlNode, "SOAFormFileName", SOAForm.FileName);

                // The element is attached to the section before the base class writes its own
                // part, so this object's node comes first among anything the base call adds at
                // that point.
                xmlSection_.AppendChild(xmlNode);
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Reads the same keys that SaveToDSN and SaveToXml write, all under the
            /// "AddressObject" section of the given table and setup. Each read hands the helper the
            /// property's current value together with the key, and the property is then replaced by
            /// whatever the helper returns.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                LoadInputFieldsFromDSN(connection_, table_, setup_, "AddressObject", InputFields, Enum.GetNames(typeof(eInputFields)));
                LoadOutputFieldsFromDSN(connection_, table_, setup_, "AddressObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                // Enum settings travel as int and are cast back. A C# enum cast does not check
                // that the number is a defined member, so an out-of-range stored value would pass
                // through as it is.
                LastNameMode = (eLastNameModes)GetEnumerationFromDSN(connection_, table_, setup_, "AddressObject", "LastNameMode", typeof(eLastNameModes), (int)LastNameMode);
                Country = (eCountries)GetEnumerationFromDSN(connection_, table_, setup_, "AddressObject", "Country", typeof(eCountries), (int)Country);
                DiacriticMode = (eDiacriticModes)GetEnumerationFromDSN(connection_, table_, setup_, "AddressObject", "DiacriticMode", typeof(eDiacriticModes), (int)DiacriticMode);
                StandardizationType = (eStandardizationType)GetEnumerationFromDSN(connection_, table_, setup_, "AddressObject", "StandardizationType", typeof(eStandardizationType), (int)StandardizationType);
                // Boolean flags that PreExecute later uses to decide which optional data paths the
                // verifier receives.
                DPV = GetBoolFromDSN(connection_, table_, setup_, "AddressObject", "DPV", DPV);
                LACSLink = GetBoolFromDSN(connection_, table_, setup_, "AddressObject", "LACSLink", LACSLink);
                SuiteLink = GetBoolFromDSN(connection_, table_, setup_, "AddressObject", "SuiteLink", SuiteLink);
                AddressPlus = GetBoolFromDSN(connection_, table_, setup_, "AddressObject", "AddressPlus", AddressPlus);
                RBDI = GetBoolFromDSN(connection_, table_, setup_, "AddressObject", "RBDI", RBDI);
                PreferredCityNames = GetBoolFromDSN(connection_, table_, setup_, "AddressObject", "PreferredCityNames", PreferredCityNames);

                CASSForm.SaveToFile = GetBoolFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormSaveToFile", CASSForm.SaveToFile);
                CASSForm.ProcessorName = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormProcessorName", CASSForm.ProcessorName);
                CASSForm.ListName = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormListName", CASSForm.ListName);
                CASSForm.Name = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormName", CASSForm.Name);
                CASSForm.Company = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormCompany", CASSForm.Company);
                CASSForm.Address = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormAddress", CASSForm.Address);
                CASSForm.City = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormCity", CASSForm.City);
                CASSForm.State = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormState", CASSForm.State);
                CASSForm.Zip = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormZip", CASSForm.Zip);
                CASSForm.FileName = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "CASSFormFileName", CASSForm.FileName);

                SOAForm.SaveToFile = GetBoolFromDSN(connection_, table_, setup_, "AddressObject", "SOAFormSaveToFile", SOAForm.SaveToFile);
                SOAForm.ProcessorName = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "SOAFormProcessorName", SOAForm.ProcessorName);
                SOAForm.Address = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "SOAFormAddress", SOAForm.Address);
                SOAForm.City = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "SOAFormCity", SOAForm.City);
                SOAForm.Province = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "SOAFormProvince", SOAForm.Province);
                SOAForm.PostalCode = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "SOAFormPostalCode", SOAForm.PostalCode);
                SOAForm.FileName = GetStringFromDSN(connection_, table_, setup_, "AddressObject", "SOAFormFileName", SOAForm.FileName);

                // The base load runs after this object's settings are read, and its result is the
                // method's result.
                return base.LoadFromDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Mirror of SaveToXml, sent to the table instead. Enums and booleans are stored as
            /// their ToString text under the key names that LoadFromDSN reads, so the keys must be
            /// kept in step across all three methods.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SaveInputFieldsToDSN(connection_, table_, setup_, "AddressObject", InputFields, Enum.GetNames(typeof(eInputFields)));
                SaveOutputFieldsToDSN(connection_, table_, setup_, "AddressObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                // Enums are saved by name here but loaded back through GetEnumerationFromDSN,
                // which is also given the enum type, so the names written here are what that
                // helper has to accept.
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "LastNameMode", LastNameMode.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "Country", Country.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "DiacriticMode", DiacriticMode.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "StandardizationType", StandardizationType.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "DPV", DPV.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "LACSLink", LACSLink.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "SuiteLink", SuiteLink.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "AddressPlus", AddressPlus.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "RBDI", RBDI.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "PreferredCityNames", PreferredCityNames.ToString());

                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormSaveToFile", CASSForm.SaveToFile.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormProcessorName", CASSForm.ProcessorName);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormListName", CASSForm.ListName);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormName", CASSForm.Name);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormCompany", CASSForm.Company);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormAddress", CASSForm.Address);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormCity", CASSForm.City);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormState", CASSForm.State);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormZip", CASSForm.Zip);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "CASSFormFileName", CASSForm.FileName);

                SetStringInDSN(connection_, table_, setup_, "AddressObject", "SOAFormSaveToFile", SOAForm.SaveToFile.ToString());
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "SOAFormProcessorName", SOAForm.ProcessorName);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "SOAFormAddress", SOAForm.Address);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "SOAFormCity", SOAForm.City);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "SOAFormProvince", SOAForm.Province);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "SOAFormPostalCode", SOAForm.PostalCode);
                SetStringInDSN(connection_, table_, setup_, "AddressObject", "SOAFormFileName", SOAForm.FileName);

                // The base save runs last, and its result is returned unchanged.
                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Prepares this object for the rows. It maps input and output fields from the pipeline
            /// metadata, and then, only if address inputs are mapped and the Address license bit is
            /// set, builds exactly one engine. Community mode builds Parse; any other mode builds
            /// Addr. It returns false only when the chosen engine fails to initialize.
            /// </summary>
            public bool PreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                // InputFields is passed by ref, so the mapping helper may replace the array that
                // ProcessInput later indexes by position.
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref InputFields);
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

                // Both engines are cleared first, so a run without address inputs or without the
                // license leaves ProcessInput with nothing to do for this object.
                Parse = null;
                Addr = null;
                // An engine is built only if at least one of Address, Address2, City, State or Zip
                // is mapped to a non-empty field name. For example, if only Company and LastName
                // are mapped, both engines stay null and the method still returns true.
                if (InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress].FieldName != "" ||
                    InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress2].FieldName != "" ||
                    InputFields[(int)EVCData.AddressObject.eInputFields.AInCity].FieldName != "" ||
                    InputFields[(int)EVCData.AddressObject.eInputFields.AInState].FieldName != "" ||
                    InputFields[(int)EVCData.AddressObject.eInputFields.AInZip].FieldName != "")
                {
                    // The bit test means the Address license can be combined with other license
                    // bits in LicensedProducts.
                    if ((settings_.LicensedProducts & EVCSettings.eLicenses.Address) != 0)
                    {
                        // Community mode uses only the parser and never configures Addr, so none
                        // of the verifier settings below apply in that mode.
                        if (settings_.IsCommunityMode())
                        {
                            Parse = new mdParse();
                            // If the parser cannot initialize from DataPath, it is disposed and
                            // cleared before returning false, so no partly built parser remains.
                            if (Parse.Initialize(settings_.DataPath) != mdParse.ProgramStatus.ErrorNone)
                            {
                                Parse.Dispose();
                                Parse = null;
                                return false;
                            }

                            bool fireAgain = true;
                            // The parser's build number is logged as an informational event once
                            // per PreExecute.
                            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("Parse Object build: {0}", Parse.GetBuildNumber()), "", 0, ref fireAgain);
                        }
                        else
                        {

                            // The license choice and the Canada data path both depend on the same
                            // test: the AddressCanada license bit is set and Country is Canada or
                            // USCanada. With Country set to US, or without that bit, the other
                            // license string is used.
                            Addr = new mdAddr();
                            if ((settings_.LicensedProducts & EVCSettings.eLicenses.AddressCanada) != 0 &&
                                (Country == eCountries.Canada || Country == eCountries.USCanada))
                            {
                                Addr.SetLicenseString(mdLicense.DecryptString("KnSOdbHKy7bly0KQ/cPWaM==nVKZuQI+P5Op0L5YxGb6FW=="));
                            }
                            else
                            {
                                Addr.SetLicenseString(mdLicense.DecryptString("YOUR_ENCRYPTED_LICENSE_KEY"));
                            }
                            // Every data set path, whether US, key data, Canada or the optional
                            // ones, points at the same settings DataPath folder.
                            Addr.SetPathToUSFiles(settings_.DataPath);
                            var buildNo = Addr.GetBuildNumber();
                            // The build number text is parsed before it is compared. A null, empty
                            // or non-numeric value skips the key-data path without any message.
                            // For example, "2758" sets the path and "2757" does not.
                            if (!String.IsNullOrEmpty(buildNo) && Int32.TryParse(buildNo, out int buildNoInt))
                            {
                                if (buildNoInt > 2757)
                                {
                                    Addr.SetPathToAddrKeyDataFiles(settings_.DataPath);
                                }
                            }


                            // Same condition as the license choice, so the Canada files are
                            // pointed to only when the Canada license string was applied.
                            if ((settings_.LicensedProducts & EVCSettings.eLicenses.AddressCanada) != 0 &&
                                (Country == eCountries.Canada || Country == eCountries.USCanada))
                            {
                                Addr.SetPathToCanadaFiles(settings_.DataPath);
                            }
                            // These are cast by their numeric value, so the underlying values of
                            // DiacriticMode and StandardizationType must line up with
                            // mdAddr.DiacriticsMode and mdAddr.StandardizeMode.
                            Addr.SetDiacritics((mdAddr.DiacriticsMode)DiacriticMode);
                            Addr.SetStandardizationType((mdAddr.StandardizeMode)StandardizationType);

                            // Each optional data path is set only when its flag is on. All of
                            // these setters come before InitializeDataFiles below, because they
                            // are meant to take effect in that call.
                            if (DPV)
                            {
                                Addr.SetPathToDPVDataFiles(settings_.DataPath);
                            }
                            if (LACSLink)
                            {
                                Addr.SetPathToLACSLinkDataFiles(settings_.DataPath);
                            }
                            if (SuiteLink)
                            {
                                Addr.SetPathToSuiteLinkDataFiles(settings_.DataPath);
                            }
                            if (AddressPlus)
                            {
                                Addr.SetPathToSuiteFinderDataFiles(settings_.DataPath);
                            }
                            // RBDI needs both the flag and the RBDI license bit. With the flag on
                            // but no license, the path is skipped without any message.
                            if (RBDI && (settings_.LicensedProducts & EVCSettings.eLicenses.RBDI) != 0)
                            {
                                if (RBDI)
                                {
                                    Addr.SetPathToRBDIFiles(settings_.DataPath);
                                }
                            }
                            // The boolean settings are passed as 1 or 0.
                            Addr.SetUseUSPSPreferredCityNames(PreferredCityNames ? 1 : 0);
                            // The setting text is lowercased before it is passed on, so "True" is
                            // sent as "true".
                            Addr.SetReserved("DisableAddressSwapping", settings_.DisableAddressSwapping.ToLower());
                            // CASS processing is turned on exactly when CASSForm.SaveToFile is
                            // true.
                            Addr.SetCASSEnable(CASSForm.SaveToFile ? 1 : 0);

                            // If the data files fail to initialize, the verifier is disposed and
                            // cleared and PreExecute returns false, so ProcessInput will skip
                            // verification.
                            if (Addr.InitializeDataFiles() != mdAddr.ProgramStatus.ErrorNone)
                            {
                                Addr.Dispose();
                                Addr = null;
                                return false;
                            }

                            bool fireAgain = true;
                            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("Address Object build: {0}", Addr.GetBuildNumber()), "", 0, ref fireAgain);
                        }
                    }
                }

                // True also covers the case where no engine was built because no inputs were
                // mapped or the license bit was missing.
                return true;
            }

            /// <summary>
            /// Handles the buffer's current row. It runs the parse path if Parse was built and the
            /// verify path if Addr was built. PreExecute builds at most one of them, so a row takes
            /// one path or none. It returns true whenever no exception escapes.
            /// </summary>
            public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer buffer_)
            {
                if (Parse != null)
                {
                    ProcessParseInput(componentMetaData_, inputID_, buffer_);
                }

                if (Addr != null)
                {
                    try
                    {
                        // Properties are cleared first, so values set for an earlier row do not
                        // carry over into this verification.
                        Addr.ClearProperties();
                        // The last name comes from the parent's Name object, using its first or
                        // second last name, when LastNameMode asks for that. Otherwise it is read
                        // from the mapped LastName input.
                        if (LastNameMode == eLastNameModes.LastNameFromNameObject1)
                        {
                            Addr.SetLastName(Parent.Name.GetLastName1());
                        }
                        else if (LastNameMode == eLastNameModes.LastNameFromNameObject2)
                        {
                            Addr.SetLastName(Parent.Name.GetLastName2());
                        }
                        else
                        {
                            Addr.SetLastName(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInLastName].Position));
                        }
                        Addr.SetCompany(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCompany].Position));
                        Addr.SetAddress(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress].Position));
                        Addr.SetAddress2(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress2].Position));
                        Addr.SetSuite(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInSuite].Position));
                        Addr.SetUrbanization(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInUrbanization].Position));
                        Addr.SetCity(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCity].Position));
                        Addr.SetState(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInState].Position));
                        Addr.SetZip(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInZip].Position));
                        Addr.SetPlus4(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInPlus4].Position));

                        // Country code rule. When the input is empty, Country US sends "US" and
                        // Canada sends "CA". In every other case the input is passed as read, so
                        // USCanada with an empty input sends an empty code. For example, an input
                        // of "ca" is passed unchanged.
                        var countryInput = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCountryCode].Position);
                        if (countryInput == "" && Country == AddressObject.eCountries.US)
                        {
                            Addr.SetCountryCode("US");
                        }
                        else if (countryInput == "" && Country == AddressObject.eCountries.Canada)
                        {
                            Addr.SetCountryCode("CA");
                        }
                        else
                        {
                            Addr.SetCountryCode(countryInput);
                        }

                        // The verification results are not read in this method; they stay on Addr.
                        Addr.VerifyAddress();
                    }
                    catch (Exception ex)
                    {
                        // The failure is reported as one error event with the message and stack
                        // trace, followed by one event for each raw address field of the row. The
                        // LastName, Company, Urbanization and Country code inputs are not
                        // included.
                        bool fireAgain = true;
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("AO EXCEPTION: {0}, STACK TRACE: {1}", ex.Message, ex.StackTrace), "", 0, out fireAgain);
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Address=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress].Position)), "", 0, out fireAgain);
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Address2=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress2].Position)), "", 0, out fireAgain);
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Suite=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInSuite].Position)), "", 0, out fireAgain);
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  City=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCity].Position)), "", 0, out fireAgain);
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  State=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInState].Position)), "", 0, out fireAgain);
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Zip=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInZip].Position)), "", 0, out fireAgain);
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Plus4=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInPlus4].Position)), "", 0, out fireAgain);
                        // The new exception carries only the formatted message and stack text, and
                        // throwing it stops processing at this row.
                        throw new Exception(string.Format("AO EXCEPTION: {0}, STACK TRACE: {1}", ex.Message, ex.StackTrace));
                    }
                }

                return true;
            }
            /// <summary>
            /// Joins Address and Address2 and sends them to either the US parser or the Canadian
            /// parser. City is not used for parsing; it appears only in the error report.
            /// </summary>
            private void ProcessParseInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer buffer_)
            {
                try
                {
                    string address = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress].Position);
                    string address2 = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress2].Position);
                    string state = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInState].Position);
                    string zip = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInZip].Position);
                    string countryInput = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCountryCode].Position);
                    bool isUSAddress = true;
                    // The two lines are joined with a single space even when Address2 is empty.
                    // For example, "12 Main St" and "" become "12 Main St " with a trailing space.
                    address = $"{address} {address2}";

                    // The country test ignores case, so "ca" and "CA" both select Canadian
                    // parsing. An empty input selects it only when Country is Canada.
                    if ((countryInput == "" && Country == AddressObject.eCountries.Canada) || countryInput.ToUpper() == "CA")
                    {
                        isUSAddress = false;
                    }

                    // Either a Canadian-looking zip or a Canadian-looking state also switches to
                    // Canadian parsing, and this overrides an explicit "US" country input. No test
                    // can switch a row back to US once one of them has matched.
                    if (IsCanadianZip(zip) || IsCanadianState(state))
                    {
                        isUSAddress = false;
                    }

                    // US parsing is the default when no Canadian test matched, and that includes
                    // Country set to USCanada.
                    if (isUSAddress)
                    {
                        Parse.Parse(address);
                    }
                    else
                    {
                        Parse.ParseCanadian(address);
                    }
                }
                catch (Exception ex)
                {
                    // Reports the failure and the raw Address, City, State and Zip values as
                    // separate error events before throwing, matching the pattern used on the
                    // verifier path.
                    bool fireAgain = true;
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("AO EXCEPTION: {0}, STACK TRACE: {1}", ex.Message, ex.StackTrace), "", 0, out fireAgain);
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Address=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress].Position)), "", 0, out fireAgain);
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  City=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCity].Position)), "", 0, out fireAgain);
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  State=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInState].Position)), "", 0, out fireAgain);
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Zip=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInZip].Position)), "", 0, out fireAgain);
                    // The exception is thrown again with the same formatted text, so ProcessInput
                    // does not continue to the verifier step for this row.
                    throw new Exception(string.Format("AO EXCEPTION: {0}, STACK TRACE: {1}", ex.Message, ex.StackTrace));
                }
            }
        }
    }
}
