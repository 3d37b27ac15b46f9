/*
 * Holds the whole setup of a contact-verification SSIS component and passes each lifecycle call on
 * to its sections: name, address, geocode, phone, email, pass-through, filtering and options.
 * Settings are read from and written to component metadata, an XML file or an OLE DB source, and
 * Validate collects design-time errors from license checks, pin names and the sections. At run
 * time, PreExecute, ProcessInput, ProcessOutput and PostExecute handle records one at a time. The
 * WS methods instead fill a fixed set of web-service slots and submit each full batch on its own
 * thread. The filter routes each output row to one of four output pins based on the combined
 * result code.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Linq;
using System.Data.SqlTypes;

using Microsoft.SqlServer.Dts;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Design;

using QuadeVik;
using System.Runtime.CompilerServices;
using static QuadeVik.MDSSISDataStore;

namespace ValtaLia
{
    public partial class EVCData
    {
        /// <summary>
        /// The editor's tab pages, in the order the form adds them.
        /// </summary>
        public enum eOutputGroupTabs { Name, Address, GeoCode, PhoneEmail, PassThrough, Filtering }

        /// <summary>
        /// The output filter's own output columns.
        /// </summary>
        public enum eOutputFilterFields { ResultCode }

        /// <summary>
        /// One input pin and four output pins. The constructor gives them 1-based default names,
        /// and LoadFromMetaData may replace these with saved custom properties or the pipeline's
        /// own names.
        /// </summary>
        public string[] InputPinNames = new string[1];
        public string[] OutputPinNames = new string[4];

        public String Version;
        public string SQLVersion;
        public string LogVersion;
        public NameObject Name;
        public AddressObject Address;
        public GeoCodeObject GeoCode;
        public PhoneObject Phone;
        public EmailObject Email;
        public PassThrough PassThru;
        public Filtering Filter;
        public Options Opts;
        /// <summary>
        /// Set in this file only by LoadFromMetaData and handed unchanged to every section's
        /// LoadFromMetaData and SaveToMetaData, so saving reuses whatever the last load gathered.
        /// </summary>
        PropertyField[] PropertyFields;
        /// <summary>
        /// Number of web-service slots, chosen in WSPreExecute; WebService gets exactly this many
        /// entries, and WaitHandles grows to at most this many.
        /// </summary>
        int TransmissionThreads;
        /// <summary>
        /// Rows finished by ProcessOutput since the last PreExecute; every multiple of 1000 fires a
        /// progress message.
        /// </summary>
        int RecordsProcessed;
        int Retries;
        bool AbortOnFailure;
        /// <summary>
        /// Static, so it is shared by every instance in the process; PreExecute resets it to 0.
        /// </summary>
        public static int nRecs;
        WebServiceObject[] WebService;
        /// <summary>
        /// -1 means no slot is being filled; otherwise it is the WebService index that
        /// WSProcessInput is adding records to.
        /// </summary>
        int CurrentThread;
        /// <summary>
        /// WaitHandles[i] is the completion event of the latest batch sent from slot i. Handles are
        /// appended only while the count is below TransmissionThreads, at an index equal to the
        /// slot, so the two stay aligned.
        /// </summary>
        List<WaitHandle> WaitHandles = new List<WaitHandle> { };
        /// <summary>
        /// Each section is built with a reference back to this object. Output pins default to
        /// "Contact Verification Output 1" through "Contact Verification Output 4".
        /// </summary>
        public EVCData()
        {
            for (int i = 0; i < InputPinNames.Length; i++)
                InputPinNames[i] = String.Format("Contact Verification Input {0}", i + 1);
            for (int i = 0; i < OutputPinNames.Length; i++)
                OutputPinNames[i] = String.Format("Contact Verification Output {0}", i + 1);
            Name = new NameObject(this);
            Address = new AddressObject(this);
            GeoCode = new GeoCodeObject(this);
            Phone = new PhoneObject(this);
            Email = new EmailObject(this);
            PassThru = new PassThrough(this);
            Filter = new Filtering(this);
            Opts = new Options(this);
        }

        /// <summary>
        /// Returns null when nothing is wrong. License failures return early with only the messages
        /// gathered so far; all later checks just add to containerInfo, so one call can report
        /// several pin and section problems at once.
        /// </summary>
        public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, EVCSettings settings_)
        {
            ErrorInfo[] errorInfo;
            ErrorInfo[] containerInfo = null;

            // Community mode is only a warning and does not stop validation; it does skip the
            // geocode checks further down.
            if (settings_.IsCommunityMode())
                containerInfo = AppendErrorInfo(containerInfo, new ErrorInfo(eErrorType.Warning, "Advanced Configuration", "edLicense", "You are running in Community Edition mode.", "Processing Community Edition mode"));
            if (settings_.IsWebServicesMode())
            {
                // In web-services mode the configured License string must pass
                // TestLicenseForCredit; any other answer ends validation with an error.
                if (settings_.TestLicenseForCredit(settings_.License) != EVCSettings.eLicenseTest.Valid)
                {
                    containerInfo = AppendErrorInfo(containerInfo, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edLicense", "Invalid license string.", "Credit-based licenses are not allowed in WebServices mode."));
                    return containerInfo;
                }
            }
            // A non-empty VariableLicense takes priority over License, but only for the DLL-mode
            // test below.
            string validationLicense = settings_.License;
            if (!string.IsNullOrEmpty(settings_.VariableLicense))
                validationLicense = settings_.VariableLicense;

            if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls)
            {
                // Only the four listed failures stop validation; any other result from TestLicense
                // falls through to the pin checks.
                switch (settings_.TestLicense(validationLicense))
                {
                    case EVCSettings.eLicenseTest.DllsMissing:
                        containerInfo = AppendErrorInfo(containerInfo, new ErrorInfo(eErrorType.Error, "mdLicense.dll could not be loaded.", "Cannot Load DLL"));
                        return containerInfo;
                    case EVCSettings.eLicenseTest.LicenseMissing:
                        containerInfo = AppendErrorInfo(containerInfo, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edLicense", "Invalid or missing license string.", "Invalid License String"));
                        return containerInfo;
                    case EVCSettings.eLicenseTest.LicenseExpired:
                        containerInfo = AppendErrorInfo(containerInfo, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edLicense", "Expired license string.", "Invalid License String"));
                        return containerInfo;
                    case EVCSettings.eLicenseTest.NotEnterprise:
                        containerInfo = AppendErrorInfo(containerInfo, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edLicense", "License not activated for SSIS Components.", "Invalid License String"));
                        return containerInfo;
                }
            }

            // Each empty output pin name gets its own error tied to that pin's edit box, which is
            // numbered from 1 (edOFName1 to edOFName4).
            for (int j = 0; j < OutputPinNames.Length; j++)
            {
                if (OutputPinNames[j] == "")
                    containerInfo = AppendErrorInfo(containerInfo, new ErrorInfo(eErrorType.Error, "Output Filter", String.Format("edOFName{0}", j + 1), String.Format("No Pin Name has been specified for Output Pin {0}.", j + 1), "No Output Pin Name Specified"));
            }

            // Compares every pair once, ignoring case. For example, "Good" on pin 1 and "good" on
            // pin 3 produce one error pointing at edOFName3. Two empty names also count as
            // duplicates, in addition to the empty-name errors.
            for (int j = 0; j < OutputPinNames.Length; j++)
            {
                for (int k = j + 1; k < OutputPinNames.Length; k++)
                    if (0 == string.Compare(OutputPinNames[j], OutputPinNames[k], true))
                        containerInfo = AppendErrorInfo(containerInfo, new ErrorInfo(eErrorType.Error, "Output Filter", String.Format("edOFName{0}", k + 1), String.Format("\"{0}\" is being used as an Output Pins {1} and {2}.", OutputPinNames[j], j + 1, k + 1), "Duplicate Output Pins Specified"));
            }

            errorInfo = Name.Validate(metaData_, settings_);
            if (errorInfo != null)
                containerInfo = AppendErrorInfo(containerInfo, errorInfo);

            errorInfo = Address.Validate(metaData_, settings_);
            if (errorInfo != null)
                containerInfo = AppendErrorInfo(containerInfo, errorInfo);

            // Geocode settings are validated only outside community mode; PassThru and Filter are
            // always validated, and Opts is not validated here.
            if (!settings_.IsCommunityMode())
            {
                errorInfo = GeoCode.Validate(metaData_, settings_);
                if (errorInfo != null)
                    containerInfo = AppendErrorInfo(containerInfo, errorInfo);
            }

            errorInfo = Phone.Validate(metaData_, settings_);
            if (errorInfo != null)
                containerInfo = AppendErrorInfo(containerInfo, errorInfo);

            errorInfo = Email.Validate(metaData_, settings_);
            if (errorInfo != null)
                containerInfo = AppendErrorInfo(containerInfo, errorInfo);

            errorInfo = PassThru.Validate(metaData_, settings_);
            if (errorInfo != null)
                containerInfo = AppendErrorInfo(containerInfo, errorInfo);

            errorInfo = Filter.Validate(metaData_, settings_);
            if (errorInfo != null)
                containerInfo = AppendErrorInfo(containerInfo, errorInfo);

            return containerInfo;
        }
        /// <summary>
        /// Asks sections in a fixed order and stops at the first that claims the field. usage_ then
        /// holds that section's answer; if none claims it, usage_ holds the last section's output.
        /// PassThru and Opts are not asked.
        /// </summary>
        public bool IsInputField(string field_, out string usage_)
        {
            if (Name.IsInputField(field_, out usage_) || Address.IsInputField(field_, out usage_) || GeoCode.IsInputField(field_, out usage_)
                || Phone.IsInputField(field_, out usage_) || Email.IsInputField(field_, out usage_) || Filter.IsInputField(field_, out usage_))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same short-circuit order and usage_ rule as IsInputField, applied to output fields.
        /// </summary>
        public bool IsOutputField(string field_, out string usage_)
        {
            if (Name.IsOutputField(field_, out usage_) || Address.IsOutputField(field_, out usage_) || GeoCode.IsOutputField(field_, out usage_)
                || Phone.IsOutputField(field_, out usage_) || Email.IsOutputField(field_, out usage_) || Filter.IsOutputField(field_, out usage_))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Passes the new character type to the six sections that define typed fields; PassThru and
        /// Opts are left as they are.
        /// </summary>
        public void ChangeCharacterFieldType(DataType dataType_)
        {
            Name.ChangeCharacterFieldType(dataType_);
            Address.ChangeCharacterFieldType(dataType_);
            GeoCode.ChangeCharacterFieldType(dataType_);
            Phone.ChangeCharacterFieldType(dataType_);
            Email.ChangeCharacterFieldType(dataType_);
            Filter.ChangeCharacterFieldType(dataType_);
        }
        public void ChangeNumericFieldType(DataType dataType_)
        {
            Name.ChangeNumericFieldType(dataType_);
            Address.ChangeNumericFieldType(dataType_);
            GeoCode.ChangeNumericFieldType(dataType_);
            Phone.ChangeNumericFieldType(dataType_);
            Email.ChangeNumericFieldType(dataType_);
            Filter.ChangeNumericFieldType(dataType_);
        }
        /// <summary>
        /// Rebuilds the in-memory setup from the component's custom properties. It stops at the
        /// first section that fails, leaving later sections with their previous values.
        /// </summary>
        public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 variableDisp_)
        {
            // SQLVersion and LogVersion are taken from the running code, while Version is the
            // value the package saved; only Version is passed to GeoCode.
            SQLVersion = GetSQLVersion();
            LogVersion = GetVersion();
            Version = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "EVCVersion", "");
            for (int i = 0; i < InputPinNames.Length; ++i)
            {
                // Property keys are 0-based (InputPinName0) while default names are 1-based. An
                // empty or missing property falls back to the pipeline's own name, or keeps the
                // constructor default when that pipeline input does not exist.
                string inputPinName = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), "");
                if (inputPinName == "" && componentMetaData_.InputCollection.Count > i)
                    InputPinNames[i] = componentMetaData_.InputCollection[i].Name;
                else if (inputPinName != "")
                    InputPinNames[i] = inputPinName;
            }
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                string outputPinName = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), "");

                if (outputPinName == "" && componentMetaData_.OutputCollection.Count > i)
                    OutputPinNames[i] = componentMetaData_.OutputCollection[i].Name;
                else if (outputPinName != "")
                    OutputPinNames[i] = outputPinName;
            }
            // Collects the metadata fields under the three given property names once, so every
            // section below reads from the same set.
            PropertyFields = GatherMetaDataPropertyInFields(componentMetaData_, "InputType", "OutputType", "PassThrough"); ;

            // Sections load in a fixed order, and Address also gets the variable dispenser. A
            // false from any of them aborts the whole load.
            if (!Name.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;
            if (!Address.LoadFromMetaData(componentMetaData_, PropertyFields, variableDisp_))
                return false;
            if (!GeoCode.LoadFromMetaData(componentMetaData_, PropertyFields, Version))
                return false;
            if (!Phone.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;
            if (!Email.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;
            if (!PassThru.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;
            if (!Filter.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;
            if (!Opts.LoadFromMetaData(componentMetaData_, PropertyFields))
                return false;
            return true;
        }
        /// <summary>
        /// Writes the in-memory setup back into the component. All column edits go through one
        /// design-time instance so the sections can insert columns. DeleteUnusedMetaDataColumns
        /// runs only if every section saved without failing.
        /// </summary>
        public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            IDTSDesigntimeComponent100 designTimeInstance = componentMetaData_.Instantiate();
            SetCustomProperty(componentMetaData_.CustomPropertyCollection, "EVCVersion", GetVersion());
            // Column custom properties are cleared before the sections write theirs.
            ClearColumnCustomProperties(componentMetaData_);

            // Tops the outputs up to four by cloning output 0's columns, with their data type,
            // length, precision, scale, code page and custom properties. For example, with one
            // existing output this adds outputs 1, 2 and 3, each a copy of output 0's column
            // layout.
            for (int i = componentMetaData_.OutputCollection.Count; i < OutputPinNames.Length; i++)
            {
                IDTSOutput100 o = componentMetaData_.OutputCollection.New();
                for (int j = 0; j < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; j++)
                {
                    IDTSOutputColumn100 usedAddOutput = componentMetaData_.OutputCollection[0].OutputColumnCollection[j];
                    IDTSOutputColumn100 addedOutput = designTimeInstance.InsertOutputColumnAt(o.ID, j, usedAddOutput.Name, "");
                    addedOutput.SetDataTypeProperties(usedAddOutput.DataType, usedAddOutput.Length, usedAddOutput.Precision, usedAddOutput.Scale, usedAddOutput.CodePage);
                    for(int k =0; k < usedAddOutput.CustomPropertyCollection.Count;k++)
                    {
                        IDTSCustomProperty100 cp = addedOutput.CustomPropertyCollection.New();
                        cp.Name = usedAddOutput.CustomPropertyCollection[k].Name;
                        cp.Value = usedAddOutput.CustomPropertyCollection[k].Value;
                    }
                }
            }
            // Saves every pin name as a property, even an empty one, but renames a pipeline input
            // or output only when the name is non-empty and that pin exists.
            for (int i = 0; i < InputPinNames.Length; ++i)
            {
                SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), InputPinNames[i]);
                if (InputPinNames[i] != "" && i < componentMetaData_.InputCollection.Count)
                    componentMetaData_.InputCollection[i].Name = InputPinNames[i];
            }
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), OutputPinNames[i]);
                if (OutputPinNames[i] != "" && i < componentMetaData_.OutputCollection.Count)
                    componentMetaData_.OutputCollection[i].Name = OutputPinNames[i];
            }
            if (!Name.SaveToMetaData(componentMetaData_, designTimeInstance, PropertyFields))
                return false;
            if (!Address.SaveToMetaData(componentMetaData_, designTimeInstance, PropertyFields))
                return false;
            if (!GeoCode.SaveToMetaData(componentMetaData_, designTimeInstance, PropertyFields))
                return false;
            if (!Phone.SaveToMetaData(componentMetaData_, designTimeInstance, PropertyFields))
                return false;
            if (!Email.SaveToMetaData(componentMetaData_, designTimeInstance, PropertyFields))
                return false;
            if (!PassThru.SaveToMetaData(componentMetaData_, designTimeInstance, PropertyFields))
                return false;
            if (!Filter.SaveToMetaData(componentMetaData_, designTimeInstance, PropertyFields))
                return false;
            if (!Opts.SaveToMetaData(componentMetaData_, designTimeInstance, PropertyFields))
                return false;

            // Runs after all sections have written their columns, so it sees the final set in
            // PropertyFields.
            DeleteUnusedMetaDataColumns(componentMetaData_, designTimeInstance, PropertyFields);

            return true;
        }
        /// <summary>
        /// Any exception returns false, including an unreadable file or a missing EVC element.
        /// Sections that loaded before the failure keep their new values.
        /// </summary>
        public bool LoadFromXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external references in the file, such as DTDs or entities, are not
            // fetched while loading.
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(xmlFile_);

                // Uses the first EVC element in the document as the root that every section reads
                // from.
                XmlElement rootNode = (XmlElement)xmlDoc.GetElementsByTagName("EVC")[0];

                Name.LoadFromXml(xmlDoc, rootNode);
                Address.LoadFromXml(xmlDoc, rootNode);
                GeoCode.LoadFromXml(xmlDoc, rootNode);
                Phone.LoadFromXml(xmlDoc, rootNode);
                Email.LoadFromXml(xmlDoc, rootNode);
                PassThru.LoadFromXml(xmlDoc, rootNode);
                Filter.LoadFromXml(xmlDoc, rootNode);
                Opts.LoadFromXml(xmlDoc, rootNode);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the whole document in memory and writes the file only after every section has
        /// added its part, so a throwing section leaves any existing file untouched. The root is
        /// appended to the document last.
        /// </summary>
        public bool SaveToXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                XmlElement rootNode = xmlDoc.CreateElement("EVC");

                // The current code version is written before any section data.
                MDSSISDataStore.SetStringInXml(xmlDoc, rootNode, "Version", GetVersion());
                Name.SaveToXml(xmlDoc, rootNode);
                Address.SaveToXml(xmlDoc, rootNode);
                GeoCode.SaveToXml(xmlDoc, rootNode);
                Phone.SaveToXml(xmlDoc, rootNode);
                Email.SaveToXml(xmlDoc, rootNode);
                PassThru.SaveToXml(xmlDoc, rootNode);
                Filter.SaveToXml(xmlDoc, rootNode);
                Opts.SaveToXml(xmlDoc, rootNode);

                xmlDoc.AppendChild(rootNode);
                xmlDoc.Save(xmlFile_);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Opens the connection once and shares it across sections in order; a false from any
        /// section closes the connection and returns false.
        /// </summary>
        public bool LoadFromDSN(string connectionString_, string table_, string setup_)
        {
            System.Data.OleDb.OleDbConnection oleDBConn;

            if (!OpenDSNSource(connectionString_, table_, setup_, out oleDBConn))
                return false;

            try
            {
                if (!Name.LoadFromDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Address.LoadFromDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!GeoCode.LoadFromDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Phone.LoadFromDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Email.LoadFromDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!PassThru.LoadFromDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Filter.LoadFromDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Opts.LoadFromDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                oleDBConn.Close();
            }
            catch
            {
                // An exception in any section also makes the load report false.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Works like LoadFromDSN, but CreateDSNSource prepares the connection and each section
        /// writes its setup through it.
        /// </summary>
        public bool SaveToDSN(string connectionString_, string table_, string setup_)
        {
            System.Data.OleDb.OleDbConnection oleDBConn;

            if (!CreateDSNSource(connectionString_, table_, setup_, out oleDBConn))
                return false;

            try
            {
                if (!Name.SaveToDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Address.SaveToDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!GeoCode.SaveToDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Phone.SaveToDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Email.SaveToDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!PassThru.SaveToDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Filter.SaveToDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                if (!Opts.SaveToDSN(oleDBConn, table_, setup_))
                {
                    oleDBConn.Close();
                    return false;
                }
                oleDBConn.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Per-record run setup: loads settings from package variables, resets counters and drops
        /// any previous web-service slots, then prepares the sections in order, stopping at the
        /// first failure.
        /// </summary>
        public bool PreExecute(IDTSVariableDispenser100 variableDisp_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
        {
            // A process-wide .NET limit on concurrent HTTP connections per host, set before any
            // section prepares its work.
            System.Net.ServicePointManager.DefaultConnectionLimit = 25;

            EVCSettings settings = new EVCSettings();

            settings.Load(variableDisp_);

            RecordsProcessed = 0;
            nRecs = 0;
            WebService = null;

            if (!Name.PreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!Address.PreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!GeoCode.PreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!Phone.PreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!Email.PreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!PassThru.PreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!Filter.PreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            return true;
        }
        /// <summary>
        /// PassThru goes first so its columns are handled before the verification sections; Filter
        /// goes last. The first false stops the chain for this row.
        /// </summary>
        public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
        {

            if (!PassThru.ProcessInput(componentMetaData_, inputID_, inBuffer_))
                return false;
            if (!Name.ProcessInput(componentMetaData_, inputID_, inBuffer_))
                return false;
            if (!Address.ProcessInput(componentMetaData_, inputID_, inBuffer_))
                return false;
            if (!GeoCode.ProcessInput(componentMetaData_, inputID_, inBuffer_))
                return false;
            if (!Phone.ProcessInput(componentMetaData_, inputID_, inBuffer_))
                return false;
            if (!Email.ProcessInput(componentMetaData_, inputID_, inBuffer_))
                return false;
            if (!Filter.ProcessInput(componentMetaData_, inputID_, inBuffer_))
                return false;

            return true;
        }
        /// <summary>
        /// Returns the index of the output pin chosen by Filter for a comma-separated result code,
        /// such as one built by GetResultCode.
        /// </summary>
        public int FilterOutput(string ResultCode_)
        {
            return Filter.FilterOutput(ResultCode_);
        }
        /// <summary>
        /// Fills one output row with sections in the same order as ProcessInput. Only a fully
        /// successful row counts toward RecordsProcessed.
        /// </summary>
        public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_)
        {
            if (!PassThru.ProcessOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_))
                return false;
            if (!Name.ProcessOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_))
                return false;
            if (!Address.ProcessOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_))
                return false;
            if (!GeoCode.ProcessOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_))
                return false;
            if (!Phone.ProcessOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_))
                return false;
            if (!Email.ProcessOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_))
                return false;
            if (!Filter.ProcessOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_))
                return false;

            // Pre-increment means the 1000th, 2000th and so on completed row each raise one
            // information event.
            if (++RecordsProcessed % 1000 == 0)
            {
                bool fireAgain = true;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Processing Record: {0}", RecordsProcessed), "", 0, ref fireAgain);
            }
            return true;
        }
        public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
        {
            if (!Name.PostExecute(componentMetaData_))
                return false;
            if (!Address.PostExecute(componentMetaData_))
                return false;
            if (!GeoCode.PostExecute(componentMetaData_))
                return false;
            if (!Phone.PostExecute(componentMetaData_))
                return false;
            if (!Email.PostExecute(componentMetaData_))
                return false;
            if (!PassThru.PostExecute(componentMetaData_))
                return false;
            if (!Filter.PostExecute(componentMetaData_))
                return false;

            return true;
        }
        /// <summary>
        /// Joins the five verification sections' codes in a fixed order; PassThru and Filter add
        /// none.
        /// </summary>
        public string GetResultCode()
        {
            string resultCode = "";

            resultCode = Name.GetResultCode() + Address.GetResultCode() + GeoCode.GetResultCode() + Phone.GetResultCode() + Email.GetResultCode();
            // If the joined string ends with a comma, one trailing comma is removed; an empty
            // result stays empty.
            if (resultCode != "")
                if (resultCode[resultCode.Length - 1] == ',')
                    resultCode = resultCode.Substring(0, resultCode.Length - 1);

            return resultCode;
        }

        // Web Service Implementation
        public bool WSPreExecute(IDTSVariableDispenser100 variableDisp_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
        {
            // Settings are loaded again here, independently of PreExecute.
            EVCSettings settings = new EVCSettings();
            settings.Load(variableDisp_);

            // Only the listed input slots decide whether a section counts as in use: slot 0 for
            // name, phone and email, and slots 2, 3, 6, 7 and 8 for address.
            bool usingName = (Name.InputFields[0].FieldName != "");
            bool usingAddress = (Address.InputFields[2].FieldName != "") || (Address.InputFields[3].FieldName != "") || (Address.InputFields[6].FieldName != "") || (Address.InputFields[7].FieldName != "") || (Address.InputFields[8].FieldName != "");
            bool usingPhone = (Phone.InputFields[0].FieldName != "");
            bool usingEmail = (Email.InputFields[0].FieldName != "");

            // An email mapping wins: 20 threads and 5 retries. Otherwise any name, address or
            // phone mapping gives 10 threads and 5 retries, and only when none of those are mapped
            // do the WSTransmissionThreads and WSRetries settings apply.
            if (usingEmail)
            {
                TransmissionThreads = 20;
                Retries = 5;
            }
            else if (usingName || usingAddress || usingPhone)
            {
                if (!usingEmail)
                {
                    TransmissionThreads = 10;
                    Retries = 5;
                }
            }
            else
            {
                TransmissionThreads = settings.WSTransmissionThreads;
                Retries = settings.WSRetries;
            }
            AbortOnFailure = settings.WSAbortOnFailure;

            // One WebServiceObject is created per slot, and WaitHandles is emptied so that slot
            // numbering starts again at 0 on every run.
            WebService = new WebServiceObject[TransmissionThreads];
            WaitHandles.Clear();
            for (int i = 0; i < TransmissionThreads; ++i)
            {
                WebService[i] = new WebServiceObject(this, settings);
            }
            // No slot is open yet; the first WSProcessInput call will pick slot 0.
            CurrentThread = -1;
            if (!Name.WSPreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!Address.WSPreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!GeoCode.WSPreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!Phone.WSPreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            if (!Email.WSPreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            // PassThru is the only section given the slot count; it later receives a slot index on
            // input, output and clear, so its data is kept per slot.
            if (!PassThru.WSPreExecute(settings, componentMetaData_, bufferManager_, TransmissionThreads))
                return false;
            if (!Filter.WSPreExecute(settings, componentMetaData_, bufferManager_))
                return false;
            return true;
        }
        /// <summary>
        /// Adds one input row to the current slot's batch and, when PutRecord reports the batch
        /// ready, sends it on a new thread. The call returns without waiting for that thread.
        /// </summary>
        public bool WSProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_, PipelineBuffer[] outputBuffers_, int[] outputPins_)
        {
            WebServiceObject.InputRecord inputRecord = new WebServiceObject.InputRecord();

            // While fewer handles exist than slots, the next unused slot is taken. With 10 slots,
            // the first ten batches go to slots 0 to 9 in order.
            if (CurrentThread == -1 && WaitHandles.Count < TransmissionThreads)
                CurrentThread = WaitHandles.Count;
            else if (CurrentThread == -1)
            {
                // With all slots in use, this blocks until a batch thread sets its handle, then
                // reuses that slot. WaitAny returns the lowest signaled index. A failed earlier
                // submission throws here, which stops further input.
                CurrentThread = WaitHandle.WaitAny(WaitHandles.ToArray());
                if (!WebService[CurrentThread].GetSubmissionResult())
                    throw new Exception("Error detected in SubmitTransmission");
            }
            // Pass-through values are stored under the slot index so they can be matched with this
            // batch's output later.
            PassThru.WSProcessInput(componentMetaData_, inputID_, inBuffer_, CurrentThread);

            // Each section copies its mapped input columns into the shared InputRecord passed by
            // ref.
            Name.WSProcessInput(ref inputRecord, componentMetaData_, inputID_, inBuffer_);
            Address.WSProcessInput(ref inputRecord, componentMetaData_, inputID_, inBuffer_);
            GeoCode.WSProcessInput(ref inputRecord, componentMetaData_, inputID_, inBuffer_);
            Phone.WSProcessInput(ref inputRecord, componentMetaData_, inputID_, inBuffer_);
            Email.WSProcessInput(ref inputRecord, componentMetaData_, inputID_, inBuffer_);

            // The row was added either way; true means this slot's batch should be sent now.
            if (WebService[CurrentThread].PutRecord(inputRecord))
            {
                // A manual-reset event stays signaled after the thread sets it. It is replaced
                // before the slot's next batch is sent, so the new batch gets a fresh, unsignaled
                // handle.
                EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.ManualReset);
                // The lambda captures this copy because CurrentThread is reset to -1 just below,
                // possibly before the thread starts.
                int curThread = CurrentThread;
                Thread thread = new Thread(() =>
                {
                    WSSubmitTransaction(componentMetaData_, inBuffer_, outputBuffers_, outputPins_, curThread);
                    handle.Set();
                });
                // The first batch from each slot appends its handle; later batches overwrite the
                // same index, keeping handle i paired with slot i.
                if (WaitHandles.Count < TransmissionThreads)
                    WaitHandles.Add(handle);
                else
                    WaitHandles[CurrentThread] = handle;
                thread.Start();
                // The next row must pick or wait for a slot again.
                CurrentThread = -1;
            }
            return true;
        }
        /// <summary>
        /// Call after the last input row. Any partly filled batch is sent on the calling thread,
        /// then every outstanding batch thread is waited for before all slot results are checked.
        /// </summary>
        public bool WSSubmitFinalTransaction(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, PipelineBuffer[] outputBuffers_, int[] outputPins_)
        {
            bool finalResult = true;
            // A slot still open here has records that never reached PutRecord's ready signal.
            if (CurrentThread != -1)
            {
                finalResult = WSSubmitTransaction(componentMetaData_, inBuffer_, outputBuffers_, outputPins_, CurrentThread);
            }

            // Calling WaitAll with an empty array is skipped when no batch thread was ever
            // started.
            if(WaitHandles.Count > 0)
                WaitHandle.WaitAll(WaitHandles.ToArray());

            // Checks only slots that have a handle, that is, slots that sent at least one batch on
            // a thread. A false result from any of them throws.
            for (int i = 0; i < WaitHandles.Count; i++)
            {
                if (!WebService[i].GetSubmissionResult())
                    throw new Exception("Error detected in SubmitTransmission");
            }
            if (!finalResult)
                throw new Exception("Error detected in SubmitTransmission");
            return true;
        }
        /// <summary>
        /// Sends one slot's batch, then reads back its results, routes each record to an output
        /// buffer and writes it. This runs both on batch threads and, for the final batch, on the
        /// calling thread.
        /// </summary>
        public bool WSSubmitTransaction(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, PipelineBuffer[] outputBuffers_, int[] outputPins_, int currentThread_)
        {
            // An empty batch is treated as success and nothing is sent.
            if (WebService[currentThread_].RecordCount == 0)
                return true;

            // The submission result is returned only after all records are read, so whatever
            // records came back are still written even if the send reported a failure.
            bool result = WebService[currentThread_].SubmitTransaction(componentMetaData_);

            int OutRow;
            int outputPin;
            WebServiceObject.OutputRecord outputRecord = new WebServiceObject.OutputRecord();
            OutRow = 0;
            while (WebService[currentThread_].GetRecord(ref outputRecord))
            {
                outputRecord.ResultCode = WSGetResultCode(outputRecord);

                // FilterOutput sets flags on the shared result codes, so the batch threads take turns.
                lock (this) outputPin = Filter.FilterOutput(outputRecord.ResultCode);
                // A record is written only if the chosen pin maps to an output index of 0 or more
                // with an attached buffer; otherwise it is skipped and OutRow stays the same.
                if (outputPins_[outputPin] >= 0 && outputBuffers_[outputPins_[outputPin]] != null)
                {
                    // AddRow and filling the row must happen together under the lock, or another
                    // batch thread could add its own row between them and write into the wrong
                    // one.
                    lock (this)
                    {
                        outputBuffers_[outputPins_[outputPin]].AddRow();
                        WSProcessOutput(outputRecord, componentMetaData_, outputPins_[outputPin], outputBuffers_[outputPins_[outputPin]], OutRow, currentThread_);
                    }
                    // OutRow counts rows this batch has written and is passed to PassThru as the
                    // row position within the slot.
                    OutRow++;
                }
            }
            // Clears the slot's pass-through data once all of its results are processed, so the
            // slot can be refilled.
            PassThru.WSClearBuffer(currentThread_);
            return result;
        }
        /// <summary>
        /// Writes one result record into the current row of outBuffer_, starting with the
        /// pass-through columns for the given slot and row, then each section's outputs. Callers
        /// hold the lock around this.
        /// </summary>
        public bool WSProcessOutput(WebServiceObject.OutputRecord outputRecord_, IDTSComponentMetaData100 componentMetaData_, int outPin_, PipelineBuffer outBuffer_, int row_, int currentThread_)
        {
            PassThru.WSProcessOutput(componentMetaData_, outPin_, outBuffer_, row_, currentThread_);
            Name.WSProcessOutput(outputRecord_, componentMetaData_, outPin_, outBuffer_);
            Address.WSProcessOutput(outputRecord_, componentMetaData_, outPin_, outBuffer_);
            GeoCode.WSProcessOutput(outputRecord_, componentMetaData_, outPin_, outBuffer_);
            Phone.WSProcessOutput(outputRecord_, componentMetaData_, outPin_, outBuffer_);
            Email.WSProcessOutput(outputRecord_, componentMetaData_, outPin_, outBuffer_);
            Filter.WSProcessOutput(outputRecord_, componentMetaData_, outPin_, outBuffer_);
            return true;
        }
        /// <summary>
        /// Nothing to release here; slot results are checked in WSSubmitFinalTransaction.
        /// </summary>
        public bool WSPostExecute(IDTSComponentMetaData100 componentMetaData_)
        {
            return true;
        }
        /// <summary>
        /// Joins the non-empty result fields in name, address, geocode, phone, email order, with a
        /// comma after each.
        /// </summary>
        public string WSGetResultCode(WebServiceObject.OutputRecord outputRecord_)
        {
            string resultCode = "";

            if(outputRecord_.nResult != "")
                resultCode += outputRecord_.nResult + ",";
            if (outputRecord_.aResult != "")
                resultCode += outputRecord_.aResult + ",";
            if (outputRecord_.gResult != "")
                resultCode += outputRecord_.gResult + ",";
            if (outputRecord_.pResult != "")
                resultCode += outputRecord_.pResult + ",";
            if (outputRecord_.eResult != "")
                resultCode += outputRecord_.eResult + ",";

            // Drops the final comma. For example, nResult "X1", pResult "Y2" and the others empty
            // give "X1,Y2," and then "X1,Y2".
            if (resultCode != "")
                if (resultCode[resultCode.Length - 1] == ',')
                    resultCode = resultCode.Substring(0, resultCode.Length - 1);

            return resultCode;
        }
    }
}
