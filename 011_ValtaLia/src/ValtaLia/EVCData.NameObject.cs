/*
 * Stores the name-parsing settings of EVCData's NameObject in three places (SSIS component
 * metadata, an XML document or an OLE DB table) and uses them to drive a QuadeVik.mdName instance
 * while the data flow runs. Each Load/Save pair uses the same property names, stores enums by name
 * and the salutation order as a comma-separated list, and calls the base class last. At run time
 * PreExecute maps columns and builds the shared Name object, ProcessInput parses one row into it,
 * ProcessOutput copies its results to an output buffer, and PostExecute disposes it. The WS
 * methods map the same columns but leave Name null, sending the full name out in a web-service
 * record and copying the returned record into the buffer instead.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class NameObject : QuadeVik.MDSSISDataStore
        {
            /// <summary>
            /// Restores this part's state from the component's custom properties. Field mappings
            /// are loaded first, then each operation setting, and the base class loads its own
            /// state last.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_,
                                                  PropertyField[]          propertyFields_)
            {
                IDTSCustomPropertyCollection100 prop = componentMetaData_.CustomPropertyCollection;

                // Configuration
                LoadInputFieldsFromMetaData(componentMetaData_, propertyFields_, InputFields, Enum.GetNames(typeof(eInputFields)));
                // Each getter below receives the field's current value together with the property
                // name, so the value already held is what the getter has to fall back on. Enums
                // are read as enumerated properties to match the names written by SaveToMetaData.
                LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                // Operation
                NameOrderHint                   = (eNameOrderHints)         GetEnumeratedPropertyFromMetaData(prop, "NameOrderHint",      typeof(eNameOrderHints),       (int)NameOrderHint);
                MiddleNameLogic                 = (eMiddleNameLogic)        GetEnumeratedPropertyFromMetaData(prop, "MiddleNameLogic",    typeof(eMiddleNameLogic),      (int)MiddleNameLogic);
                GenderAggression                = (eGenderAggressions)      GetEnumeratedPropertyFromMetaData(prop, "GenderAggression",   typeof(eGenderAggressions),    (int)GenderAggression);
                GenderPopulation                = (eGenderPopulations)      GetEnumeratedPropertyFromMetaData(prop, "GenderPopulation",   typeof(eGenderPopulations),    (int)GenderPopulation);
                // FirstNameCorrection was saved with bool.ToString, so the stored text is "True"
                // or "False".
                FirstNameCorrection             = GetBoolPropertyFromMetaData(prop, "FirstNameCorrection", FirstNameCorrection);
                SalutationPrefix                = GetStringPropertyFromMetaData(prop, "SalutationPrefix",     SalutationPrefix);
                SalutationSuffix                = GetStringPropertyFromMetaData(prop, "SalutationSuffix",     SalutationSuffix);
                SalutationSlug                  = GetStringPropertyFromMetaData(prop, "SalutationSlug",       SalutationSlug);
                // The salutation order is parsed into the existing SalutationOrder array in place
                // rather than assigned. An empty string splits into one empty entry that
                // Enum.Parse rejects, so an empty value leaves the array as it was.
                StringToSalutationOrder(GetStringPropertyFromMetaData(prop, "SalutationOrder", ""), ref SalutationOrder);

                // Called after the derived settings are set, matching the order used by every Load
                // and Save method here.
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Writes the same property names that LoadFromMetaData reads. Renaming one on only one
            /// side would make the loader silently keep its current value.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 prop = componentMetaData_.CustomPropertyCollection;

                // Configuration
                SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields, propertyFields_, Enum.GetNames(typeof(eInputFields)));
                SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, Enum.GetNames(typeof(eOutputFields)), 1252);

                // Operation
                SetCustomProperty(prop, "NameOrderHint",      NameOrderHint.ToString());
                // Enum values are written with ToString, giving the member name, or the number for
                // a value that has no named member.
                SetCustomProperty(prop, "MiddleNameLogic",    MiddleNameLogic.ToString());
                SetCustomProperty(prop, "GenderAggression",   GenderAggression.ToString());
                SetCustomProperty(prop, "GenderPopulation",   GenderPopulation.ToString());
                SetCustomProperty(prop, "FirstNameCorrection",FirstNameCorrection.ToString());
                SetCustomProperty(prop, "SalutationPrefix",   SalutationPrefix);
                SetCustomProperty(prop, "SalutationSuffix",   SalutationSuffix);
                SetCustomProperty(prop, "SalutationSlug",     SalutationSlug);
                // Written as comma-joined names in array order, the form StringToSalutationOrder
                // splits apart again.
                SetCustomProperty(prop, "SalutationOrder",    SalutationOrderToString(SalutationOrder));

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // Searches the whole xmlDoc_ for the first element named NameObject rather than
                // looking under xmlSection_. SaveToXml appends its element under xmlSection_, so
                // the two meet when the document holds a single NameObject element.
                XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("NameObject")[0];

                // Configuration
                LoadInputFieldsFromXml(section, InputFields, Enum.GetNames(typeof(eInputFields)));
                // Field mappings are read from the same element that holds the operation settings
                // below.
                LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));
                
                // Operation
                NameOrderHint               = (eNameOrderHints)GetEnumerationFromXml(section, "NameOrderHint",          typeof(eNameOrderHints),        (int)NameOrderHint);
                MiddleNameLogic             = (eMiddleNameLogic)GetEnumerationFromXml(section, "MiddleNameLogic",       typeof(eMiddleNameLogic),       (int)MiddleNameLogic);
                GenderAggression            = (eGenderAggressions)GetEnumerationFromXml(section, "GenderAggression",    typeof(eGenderAggressions),     (int)GenderAggression);
                GenderPopulation            = (eGenderPopulations)GetEnumerationFromXml(section, "GenderPopulation",    typeof(eGenderPopulations),     (int)GenderPopulation);
                FirstNameCorrection         = GetBoolFromXml(section, "FirstNameCorrection", FirstNameCorrection);
                SalutationPrefix            = GetStringFromXml(section, "SalutationPrefix", SalutationPrefix);
                SalutationSuffix            = GetStringFromXml(section, "SalutationSuffix", SalutationSuffix);
                SalutationSlug              = GetStringFromXml(section, "SalutationSlug",   SalutationSlug);
                // Same in-place parse as for metadata: an empty or unparsable value keeps the
                // current order, and a list longer than the array is ignored.
                StringToSalutationOrder(GetStringFromXml(section, "SalutationOrder", "") , ref SalutationOrder);

                // The base class receives the original xmlSection_, not the NameObject element
                // found above.
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // A new element is built on every save and filled completely before it is
                // attached.
                XmlElement section = xmlDoc_.CreateElement("NameObject");

                // Configuration
                SaveInputFieldsToXml(xmlDoc_, section, InputFields, Enum.GetNames(typeof(eInputFields)));
                // Input and output field mappings go into the same element as the settings, so
                // LoadFromXml finds both under one tag.
                SaveOutputFieldsToXml(xmlDoc_, section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

                // Operation
                SetStringInXml(xmlDoc_, section, "NameOrderHint",       NameOrderHint.ToString());
                SetStringInXml(xmlDoc_, section, "MiddleNameLogic",     MiddleNameLogic.ToString());
                SetStringInXml(xmlDoc_, section, "GenderAggression",    GenderAggression.ToString());
                SetStringInXml(xmlDoc_, section, "GenderPopulation",    GenderPopulation.ToString());
                SetStringInXml(xmlDoc_, section, "FirstNameCorrection", FirstNameCorrection.ToString());
                SetStringInXml(xmlDoc_, section, "SalutationPrefix",    SalutationPrefix);
                SetStringInXml(xmlDoc_, section, "SalutationSuffix",    SalutationSuffix);
                SetStringInXml(xmlDoc_, section, "SalutationSlug",      SalutationSlug);
                // The order is flattened to text in the same comma-joined form the loader expects.
                SetStringInXml(xmlDoc_, section, "SalutationOrder",     SalutationOrderToString(SalutationOrder));

                // Attached only after all children are written. Saving twice into the same
                // document adds a second NameObject element, and LoadFromXml reads only the first
                // one in the document.
                xmlSection_.AppendChild(section);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Reads the settings from the OLE DB connection, addressing each value by table_,
            /// setup_, the section name "NameObject" and the property name.
            /// </summary>
            public override bool LoadFromDSN(System.Data.OleDb.OleDbConnection connection_,
                                             string                            table_,
                                             string                            setup_)
            {
                // Configuration
                LoadInputFieldsFromDSN(connection_, table_, setup_, "NameObject", InputFields, Enum.GetNames(typeof(eInputFields)));
                // The section name passed here must match the one used by SaveToDSN for the values
                // to round-trip.
                LoadOutputFieldsFromDSN(connection_, table_, setup_, "NameObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                // Operation
                NameOrderHint               = (eNameOrderHints)     GetEnumerationFromDSN(connection_, table_, setup_, "NameObject", "NameOrderHint",       typeof(eNameOrderHints),        (int)NameOrderHint);
                MiddleNameLogic             = (eMiddleNameLogic)    GetEnumerationFromDSN(connection_, table_, setup_, "NameObject", "MiddleNameLogic",     typeof(eMiddleNameLogic),       (int)MiddleNameLogic);
                GenderAggression            = (eGenderAggressions)  GetEnumerationFromDSN(connection_, table_, setup_, "NameObject", "GenderAggression",    typeof(eGenderAggressions),     (int)GenderAggression);
                GenderPopulation            = (eGenderPopulations)  GetEnumerationFromDSN(connection_, table_, setup_, "NameObject", "GenderPopulation",    typeof(eGenderPopulations),     (int)GenderPopulation);
                FirstNameCorrection         = GetBoolFromDSN(connection_, table_, setup_, "NameObject", "FirstNameCorrection", FirstNameCorrection);
                SalutationPrefix            = GetStringFromDSN(connection_, table_, setup_, "NameObject", "SalutationPrefix",    SalutationPrefix);
                SalutationSuffix            = GetStringFromDSN(connection_, table_, setup_, "NameObject", "SalutationSuffix",    SalutationSuffix);
                SalutationSlug              = GetStringFromDSN(connection_, table_, setup_, "NameObject", "SalutationSlug",      SalutationSlug);
                // The DSN value gets the same in-place parse and the same empty-string behaviour
                // as the metadata and XML loaders.
                StringToSalutationOrder(GetStringFromDSN(connection_, table_, setup_, "NameObject", "SalutationOrder", ""), ref SalutationOrder);
 
                // The base class gets the same connection, table and setup after this part's
                // values are loaded.
                return base.LoadFromDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Writes the values under the same table, setup and section keys that LoadFromDSN
            /// reads.
            /// </summary>
            public override bool SaveToDSN(System.Data.OleDb.OleDbConnection connection_,
                                           string                            table_,
                                           string                            setup_)
            {
                // Configuration
                SaveInputFieldsToDSN(connection_, table_, setup_, "NameObject", InputFields, Enum.GetNames(typeof(eInputFields)));
                SaveOutputFieldsToDSN(connection_, table_, setup_, "NameObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

                // Operation
                SetStringInDSN(connection_, table_, setup_, "NameObject", "NameOrderHint",         NameOrderHint.ToString());
                SetStringInDSN(connection_, table_, setup_, "NameObject", "MiddleNameLogic",       MiddleNameLogic.ToString());
                SetStringInDSN(connection_, table_, setup_, "NameObject", "GenderAggression",      GenderAggression.ToString());
                SetStringInDSN(connection_, table_, setup_, "NameObject", "GenderPopulation",      GenderPopulation.ToString());
                SetStringInDSN(connection_, table_, setup_, "NameObject", "FirstNameCorrection",   FirstNameCorrection.ToString());
                SetStringInDSN(connection_, table_, setup_, "NameObject", "SalutationPrefix",      SalutationPrefix);
                SetStringInDSN(connection_, table_, setup_, "NameObject", "SalutationSuffix",      SalutationSuffix);
                SetStringInDSN(connection_, table_, setup_, "NameObject", "SalutationSlug",        SalutationSlug);
                // The order array is stored as a single comma-joined string.
                SetStringInDSN(connection_, table_, setup_, "NameObject", "SalutationOrder",       SalutationOrderToString(SalutationOrder));

                return base.SaveToDSN(connection_, table_, setup_);
            }

            // Helpers -----------------------------------------------------------------------------------------------

            private bool StringToSalutationOrder(string str_, ref eSalutationTypes[] salOrder_)
            {
                // Splits on commas only, so spaces around a name stay in the entry and make
                // Enum.Parse reject it. Splitting an empty string gives one empty entry.
                string[] list = str_.Split(new char[] { ',' });

                // If the list has more entries than the array has slots, nothing is written and
                // true is returned. If it has fewer, only the first list.Length slots are
                // replaced: an array of four with the text "P,Q" gets slots 0 and 1 replaced while
                // slots 2 and 3 keep their earlier values.
                if (list.Length == 0 || list.Length > salOrder_.Length)
                    return true;

                for (int i = 0; i < list.Length; ++i)
                {
                    try
                    {
                        // Enum.Parse is case-sensitive with this overload and also accepts numeric
                        // text, so "2" becomes the value 2 whether or not a member has that value.
                        salOrder_[i] = (eSalutationTypes) Enum.Parse(typeof(eSalutationTypes), list[i]);
                    }
                    catch
                    {
                        // Entries before the failing one have already been written into the array,
                        // so a failure can leave the order partly updated.
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Inverse of StringToSalutationOrder: entries that print as P, Q and R give "P,Q,R",
            /// and a zero-length array gives "".
            /// </summary>
            private string SalutationOrderToString(eSalutationTypes[] salOrder_)
            {
                string str = "";

                for (int i = 0; i < salOrder_.Length; ++i)
                {
                    // The first entry has no leading comma, so the text never begins or ends with
                    // a separator.
                    if (i == 0)
                        str += salOrder_[i].ToString();
                    else
                        str += "," + salOrder_[i].ToString();
                }

                return str;
            }
            
            // ==================================================================================================================

            public bool PreExecute(EVCSettings                  settings_,
                                   IDTSComponentMetaData100     componentMetaData_,
                                   IDTSBufferManager100         bufferManager_)
            {
                // Community mode is decided once per run. ProcessOutput checks it to choose which
                // output columns to write.
                IsCommunityMode = settings_.IsCommunityMode();

                // Mapping resolves each configured input column to the buffer Position that
                // GetStringFromBuffer reads in ProcessInput.
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref InputFields);
                // OutputMappings is indexed by output pin and output field, the form used by every
                // SetStringInBuffer call in ProcessOutput and WSProcessOutput.
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
  
                // Make sure we're good to go
                Name = null;

                // Name is built only when a full-name or company column is mapped (non-empty
                // FieldName) and the Name license bit is set. Otherwise the method returns true
                // with Name null, and the per-row methods do nothing.
                if (InputFields[(int)eInputFields.NInFullName].FieldName != "" ||
                    InputFields[(int)eInputFields.NInCompanyName].FieldName != "")
                {
                    // Bitwise test against the licensed-products flags: other licensed products do
                    // not enable this object.
                    if ((settings_.LicensedProducts & EVCSettings.eLicenses.Name) != 0)
                    {
                        Name = new QuadeVik.mdName();

                        Name.SetLicenseString(QuadeVik.mdLicense.DecryptString("<ENCRYPTED_NAME_LICENSE>"));
                        // Data path and license are set before InitializeDataFiles is called
                        // below.
                        Name.SetPathToNameFiles(settings_.DataPath);

                        // Each local setting is cast to the matching mdName enum by numeric value,
                        // so the local enums must keep the same numbering as mdName's.
                        Name.SetPrimaryNameHint((QuadeVik.mdName.eNameHints)NameOrderHint);
                        Name.SetMiddleNameLogic((QuadeVik.mdName.eMiddleNameLogic)MiddleNameLogic);
                        Name.SetGenderAggression((QuadeVik.mdName.eAggression)GenderAggression);
                        Name.SetGenderPopulation((QuadeVik.mdName.ePopulation)GenderPopulation);
                        // Salutations are added one at a time in SalutationOrder's order, so the
                        // array's order decides the order in which they are registered.
                        for (int i = 0; i < SalutationOrder.Length; ++i)
                            Name.AddSalutation((QuadeVik.mdName.eSalutations) SalutationOrder[i]);
                        Name.SetFirstNameSpellingCorrection(FirstNameCorrection);
                        Name.SetSalutationPrefix(SalutationPrefix);
                        Name.SetSalutationSuffix(SalutationSuffix);
                        Name.SetSalutationSlug(SalutationSlug);

                        // Initialization runs after every setter above. On failure the object is
                        // disposed and nulled, and this is the only path on which PreExecute
                        // returns false.
                        if (Name.InitializeDataFiles() != QuadeVik.mdName.eErrorCodes.NoError)
                        {
                            Name.Dispose();
                            Name = null;

                            return false;
                        }

                        // FireInformation takes its cancel flag by ref, so a local variable is
                        // needed even though its value is not read afterwards.
                        bool fail = true;
                        // Logs the data build reported by the initialized object as an information
                        // event.
                        componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("Name Object build: {0}", Name.GetBuildNumber()), "", 0, ref fail);
                    }
                }

                return true;
            }

            public bool ProcessInput(IDTSComponentMetaData100   componentMetaData_,
                                     int                        inputID_,
                                     PipelineBuffer             buffer_)
            {
                // Skipped when PreExecute built no object: unlicensed, no mapped name or company
                // column, failed initialization, or web-service mode.
                if (Name != null)
                {
                    try
                    {
                        // Clears the previous row's results so that values from the last parse do
                        // not carry into this row's output.
                        Name.ClearProperties();

                        Name.SetFullName(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.NInFullName].Position));
                        // Parse must follow SetFullName. Its results stay in Name until
                        // ProcessOutput reads them for the same row.
                        Name.Parse();

                        // The company is standardized separately from the name parse and kept in
                        // standardizedCompany until ProcessOutput writes it.
                        standardizedCompany = Name.StandardizeCompany(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.NInCompanyName].Position));
                    }
                    catch (Exception ex_)
                    {
                        
                        // FireError reports through an out flag, so the local is only a target for
                        // it.
                        bool fail = true;
                        componentMetaData_.FireError (0, componentMetaData_.Name, string.Format("NO EXCEPTION: {0}, STACK TRACE: {1}", ex_.Message, ex_.StackTrace), "", 0, out fail);
                        // A second error records the full-name input of the failing row, read
                        // again from the buffer.
                        componentMetaData_.FireError (0, componentMetaData_.Name, string.Format("  FullName=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.NInFullName].Position)), "", 0, out fail);
                        // The new exception carries only the formatted text. The original
                        // exception is not attached as its inner exception, so its type is not
                        // kept.
                        throw new Exception (string.Format("NO EXCEPTION: {0}, STACK TRACE: {1}", ex_.Message, ex_.StackTrace));

                    }
                }

                return true;
            }

            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_)
            {
                if (Name != null)
                {
                    // In community mode only the two last names are written. All other name parts
                    // and the standardized company are left unset.
                    if (IsCommunityMode)
                    {
                        // The getters are passed as method groups, not called here, so
                        // SetStringInBuffer receives the method itself along with the mapping and
                        // field.
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutLast1],       OutputFields[(int)eOutputFields.NOutLast1],        Name.GetLastName);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutLast2],      OutputFields[(int)eOutputFields.NOutLast2],       Name.GetLastName2);
                    }
                    else
                    {
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutPrefix1],         OutputFields[(int)eOutputFields.NOutPrefix1],          Name.GetPrefix);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutFirst1],      OutputFields[(int)eOutputFields.NOutFirst1],       Name.GetFirstName);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutMiddle1],     OutputFields[(int)eOutputFields.NOutMiddle1],      Name.GetMiddleName);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutLast1],       OutputFields[(int)eOutputFields.NOutLast1],        Name.GetLastName);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutSuffix1],         OutputFields[(int)eOutputFields.NOutSuffix1],          Name.GetSuffix);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutGender1],         OutputFields[(int)eOutputFields.NOutGender1],          Name.GetGender);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutPrefix2],        OutputFields[(int)eOutputFields.NOutPrefix2],         Name.GetPrefix2);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutFirst2],     OutputFields[(int)eOutputFields.NOutFirst2],      Name.GetFirstName2);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutMiddle2],    OutputFields[(int)eOutputFields.NOutMiddle2],     Name.GetMiddleName2);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutLast2],      OutputFields[(int)eOutputFields.NOutLast2],       Name.GetLastName2);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutSuffix2],        OutputFields[(int)eOutputFields.NOutSuffix2],         Name.GetSuffix2);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutGender2],        OutputFields[(int)eOutputFields.NOutGender2],         Name.GetGender2);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutSalutation],     OutputFields[(int)eOutputFields.NOutSalutation],      Name.GetSalutation);
                        // The standardized company comes from the field set in ProcessInput, not
                        // from Name, and appears only in the full output.
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutStdCompanyName], OutputFields[(int)eOutputFields.NOutStdCompanyName], standardizedCompany);
                    }
                }

                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
            {
                // Releases the object built in PreExecute; nothing happens when none was built.
                if (Name != null)
                {
                    // Local
                    Name.Dispose();
                }

                return true;
            }

            // External Access
            public string GetLastName1()
            {
                // Returns an empty string when no Name object exists, so callers need no null
                // check.
                if (Name != null)
                    return Name.GetLastName();

                return "";
            }

            public string GetLastName2()
            {
                // Same empty-string fallback as GetLastName1, for the second parsed name.
                if (Name != null)
                    return Name.GetLastName2();

                return "";
            }

            public string GetResultCode()
            {
                if (Name != null)
                {
                    // The code is reported when the EmptyResults option is set, when the result
                    // differs from "NS01", or when any first-name part is non-empty. Only "NS01"
                    // with all five parts empty and EmptyResults off is dropped.
                    if (Parent.Opts.EmptyResults ||
                        Name.GetResults() != "NS01" ||
                        Name.GetPrefix() != "" ||
                        Name.GetFirstName() != "" ||
                        Name.GetMiddleName() != "" ||
                        Name.GetLastName() != "" ||
                        Name.GetSuffix() != "")
                        return Name.GetResults() + ",";
                }

                return "";
            }

            // WebService Specific ---------------------------------------------------------------------------------------------

            public bool WSPreExecute(EVCSettings                    settings_,
                                     IDTSComponentMetaData100       componentMetaData_,
                                     IDTSBufferManager100           bufferManager_)
            {
                // Web-service mode maps the same input and output columns as PreExecute but makes
                // no license check and creates no local object.
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref InputFields);
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

                // Make sure we're good to go
                Name = null;

                // Leaving Name null makes ProcessInput, ProcessOutput, GetResultCode and the
                // last-name getters return nothing in this mode.
                return true;
            }

            public bool WSProcessInput(ref WebServiceObject.InputRecord inputRecord_,
                                       IDTSComponentMetaData100         componentMetaData_,
                                       int                              inputID_,
                                       PipelineBuffer                   buffer_)
            {
                // Only the full name is copied into the request record; the company column is not
                // sent.
                inputRecord_.nFullName = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.NInFullName].Position);

                return true;
            }

            public bool WSProcessOutput(WebServiceObject.OutputRecord   outputRecord_,
                                        IDTSComponentMetaData100        componentMetaData_,
                                        int                             outPin_,
                                        PipelineBuffer                  outBuffer_)
            {
                // Copies the thirteen name and salutation values from the returned record using
                // the same column mappings as the local path. No standardized company is written
                // in this mode.
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutPrefix1],      OutputFields[(int)eOutputFields.NOutPrefix1],       outputRecord_.nPrefix);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutFirst1],   OutputFields[(int)eOutputFields.NOutFirst1],    outputRecord_.nFirstName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutMiddle1],  OutputFields[(int)eOutputFields.NOutMiddle1],   outputRecord_.nMiddleName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutLast1],    OutputFields[(int)eOutputFields.NOutLast1],     outputRecord_.nLastName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutSuffix1],      OutputFields[(int)eOutputFields.NOutSuffix1],       outputRecord_.nSuffix);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutGender1],      OutputFields[(int)eOutputFields.NOutGender1],       outputRecord_.nGender);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutPrefix2],     OutputFields[(int)eOutputFields.NOutPrefix2],      outputRecord_.nPrefix2);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutFirst2],  OutputFields[(int)eOutputFields.NOutFirst2],   outputRecord_.nFirstName2);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutMiddle2], OutputFields[(int)eOutputFields.NOutMiddle2],  outputRecord_.nMiddleName2);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutLast2],   OutputFields[(int)eOutputFields.NOutLast2],    outputRecord_.nLastName2);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutSuffix2],     OutputFields[(int)eOutputFields.NOutSuffix2],      outputRecord_.nSuffix2);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutGender2],     OutputFields[(int)eOutputFields.NOutGender2],      outputRecord_.nGender2);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.NOutSalutation],  OutputFields[(int)eOutputFields.NOutSalutation],   outputRecord_.nSalutation);

                // Always returns true; a missing mapping is left to SetStringInBuffer to handle.
                return true;
            }
        }
    }
}
