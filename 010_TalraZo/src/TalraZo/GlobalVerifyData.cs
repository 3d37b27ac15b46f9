/*
 * Holds the design-time setup of an SSIS data flow component and moves it between the component's
 * metadata and in-memory section objects for names, addresses, phones, emails, pass-through
 * columns, filters and options. LoadFromMetaData reads the version, pin names, input bindings and
 * output column types once, then has each section load its own part from a shared set of property
 * fields. SaveToMetaData writes everything back, but rewrites output columns only when
 * OutputChanged is set. Validate runs the license checks only on its first call after an instance
 * is built. It then checks pin names and duplicate column bindings and collects each section's own
 * errors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Resources;
using System.Threading;
using System.Web;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;


using RuntimeWrapper = Microsoft.SqlServer.Dts.Runtime.Wrapper;
using PipelineWrapper = Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

using TalriRex.Resources;

namespace TalraZo
{
    public partial class GlobalVerifyData : MDSSISDataStore
    {
        /// <summary>
        /// Static, so shared by all instances and cleared by every constructor; holds the license
        /// error found by the first Validate call, and later calls return it unchanged while it is
        /// non-null.
        /// </summary>
        public static ErrorInfo[] ReturnVal;
        /// <summary>
        /// Static and set true by every constructor; Validate clears it before the license checks,
        /// so those checks run once even when they end in an early error return.
        /// </summary>
        public static bool        InitState;
        
        public DataType OutputDataType = DataType.DT_WSTR;
        public DataType OutputLatLongDataType = DataType.DT_WSTR;

        /// <summary>
        /// One input pin; the constructor fills in default names, and LoadFromMetaData replaces
        /// them with stored or metadata names.
        /// </summary>
        public String[] InputPinNames = new String[1];
        /// <summary>
        /// Starts with four entries, but Validate, LoadFromMetaData and SaveToMetaData resize it to
        /// the metadata's output count, with index 4 named "Extras Output".
        /// </summary>
        public String[] OutputPinNames = new String[4];

        /// <summary>
        /// Seeded with an "InitKey" placeholder; while that key is present, Validate raises no
        /// error for having no section selected, and an empty dictionary raises a results error
        /// instead.
        /// </summary>
        public Dictionary<string, string> OutputColumnList;

        /// <summary>
        /// When true, SaveToMetaData clears column custom properties and has every section rewrite
        /// its output columns; SaveToMetaData forces it true in address backward-compatibility
        /// mode.
        /// </summary>
        public Boolean OutputChanged;
        public Boolean ProcessNameOpts;
        /// <summary>
        /// ProcessName, ProcessAddr, ProcessPhone and ProcessEmail are set true by
        /// LoadInputsFromMetaData for each section that has a bound input, and are cleared by
        /// VerifyCloudServices when that section's service test fails.
        /// </summary>
        public Boolean ProcessName;
        public Boolean ProcessAddr;
        public Boolean ProcessPhone;
        public Boolean ProcessEmail;
        /// <summary>
        /// Set by Validate only when on-premise processing is enabled; when true,
        /// VerifyCloudServices skips the address service test.
        /// </summary>
        public Boolean OnPremiseOnly;

        /// <summary>
        /// Read from the "GlobalVerifyVersion" custom property; once it is non-empty,
        /// LoadFromMetaData returns at once without reloading.
        /// </summary>
        public String Version;
        public String SQLVersion;
        public String LogVersion;

        public NameObject Name;
        public AddressObject Address;
        public PhoneObject Phone;
        public EmailObject Email;
        public PassThrough PassThru;
        public Filtering Filter;
        public Options Opts;
        public eInputFieldStatus InputFieldStatus;

        private GlobalVerifySettings Settings = new GlobalVerifySettings();

        int ExtrasOutputPinNo;
        int[] OutputPins = new int[4];
        PipelineBuffer[] OutputBuffers = new PipelineBuffer[4];

        /// <summary>
        /// Gathered by LoadFromMetaData and handed to each section's load and save, so
        /// SaveToMetaData passes the set gathered by the last load.
        /// </summary>
        private PropertyField[] PropertyFields;
        private GlobalAddressService[] AddressSrv;
        private GlobalNameService[] NameSrv;
        private GlobalPhoneService[] PhoneSrv;
        private GlobalEmailService[] EmailSrv;
        private GlobalOnPremiseAddr[] OnPremiseAddr;
        private GlobalOnPremiseName[] OnPremiseName;
        private GlobalOnPremisePhone[] OnPremisePhone;
        private GlobalOnPremiseEmail[] OnPremiseEmail;
        private GlobalOnPremiseProcess[,] OnPremiseProcess;
        private GlobalCloudServices[,] WebServies;
        private int TotalServices = 4;
        private List<ManualResetEvent> WaitHandles;
        private int CurrentThread;
        private int LastThreadNum;
        private int TransmissionThreads;
        private int RecordsPerBatch;
        private int nRecords;
        ArrayList[] OnPremisePassThru;
        ArrayList[] WebServPassThru;
        private int Retries = 0;
        private Boolean AbortOnFailure;
        /// <summary>
        /// Set by Validate only when the license has at least one country, on-premise options are
        /// given and the processing mode is not CloudOnly.
        /// </summary>
        private Boolean OnPremiseEnabled;
        private Boolean BatchError;
        private List<string> LastBatchSubmitted;

        public GlobalVerifyData()
        {
            //set localized names
            InitializeLocalizedResources(typeof(GlobalVerifyLoc));
            // Defaults such as "GlobalVerify Input 1", which stay in place when neither a stored
            // name nor a metadata input exists.
            for (int i = 0; i < InputPinNames.Length; i++)
                InputPinNames[i] = String.Format("GlobalVerify Input {0}", i + 1);
            for (int i = 0; i < OutputPinNames.Length; i++)
                OutputPinNames[i] = String.Format("GlobalVerify Output {0}", i + 1);

            // Each section object receives this instance; Validate and LoadFromMetaData later call
            // the sections in the order Name, Address, Phone, Email, PassThru, Filter, and
            // LoadFromMetaData then calls Opts.
            Name = new NameObject(this);
            Address = new AddressObject(this);
            Phone = new PhoneObject(this);
            Email = new EmailObject(this);
            PassThru = new PassThrough(this);
            Filter = new Filtering(this);
            Opts = new Options(this);
            OutputColumnList = new Dictionary<string, string>();
            // The placeholder is treated like any other entry in the duplicate scan that Validate
            // runs over its copy of this dictionary.
            OutputColumnList.Add("InitKey", "Value");
            //Errors on design-time may recall Validate, ignore them all after the first validation.
            ReturnVal = null;
            // Because the field is static, building any instance makes the next Validate call on
            // any instance run the license checks again.
            InitState = true;
            OutputChanged = false;
            OnPremiseEnabled = false;
            OnPremiseOnly = false;
        }

        //Test web services and remove non licensed items that were passed in.
        private Boolean VerifyCloudServices(GlobalVerifySettings settings_)
        {
            // Becomes true if any tested service answers, so the method returns false only when
            // every tested service fails.
            var nSucceeded = false;
            settings_.StatusForm.SetProgress(35);
            settings_.StatusForm.Update();
            GlobalNameService nameService = new GlobalNameService(settings_);
            GlobalAddressService addressService = new GlobalAddressService(settings_);
            GlobalPhoneService phoneService = new GlobalPhoneService(settings_);
            GlobalEmailService emailService = new GlobalEmailService(settings_);
            // The services are tested one at a time in this fixed order: name, address, phone,
            // email.
            var serviceList = new GlobalCloudServices[] { nameService, addressService, phoneService, emailService };
            foreach (var service in serviceList)
            {
                string ret = null;
                // type[1] is the text after the first dot of the service's ToString(); the service
                // kind is found by checking whether that text contains Name, Address, Phone or
                // Email.
                string[] type = service.ToString().Split(new char[] { '.' });
                // In on-premise-only mode the address service is not tested, leaves ProcessAddr
                // unchanged and does not count toward the result.
                if (OnPremiseOnly && type[1].Contains("Address")) { continue; }
                // ret receives the test's message text, which is not used here.
                var serviceNSucceeded = service.TestWebService(out ret, 1);
                // Only a flag that is already true can change, and only to the test result, so a
                // failing service turns its section off but a passing one never turns a section
                // on. For example, if ProcessPhone is false and the phone test passes, the flag
                // stays false but the pass still sets nSucceeded.
                if (ProcessName && type[1].Contains("Name"))
                    ProcessName = serviceNSucceeded;
                else if (ProcessAddr && type[1].Contains("Address"))
                    ProcessAddr = serviceNSucceeded;
                else if (ProcessPhone && type[1].Contains("Phone"))
                    ProcessPhone = serviceNSucceeded;
                else if (ProcessEmail && type[1].Contains("Email"))
                    ProcessEmail = serviceNSucceeded;
                if (serviceNSucceeded == true)
                    nSucceeded = true;
            }
            return nSucceeded;
        }

        //Validates data is correct:
        //if field does not match data
        //  correct datatype to match output and set size for each field
        //if field is not bind to Output column, add a column, and update toolbox
        //  (this includes Association fields, but we will set their outputsize to 300 so it can be big enough to hold a json)
        //if field does not match data, is found in Output, but not bind to Input, correct connection for primary input
        public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalVerifySettings settings_)
        {
            // vldRet holds each section's result in turn, and vldAddErrorInfo collects every error
            // and warning returned at the end.
            ErrorInfo[] vldRet = null, vldAddErrorInfo = null;
            DateTime expDate = new DateTime();
            settings_.StatusForm.SetProgress(25);
            settings_.StatusForm.Update();
            int nCountryCount;
            // Pin names are rebuilt from the metadata's output count on every call, which discards
            // names loaded from stored properties. With five outputs this gives "GlobalVerify
            // Output 1" to "GlobalVerify Output 4" and "Extras Output".
            OutputPinNames = new String[metaData_.OutputCollection.Count];
            for (int i = 0; i < OutputPinNames.Length; i++)
            {
                if (i == 4) OutputPinNames[i] = "Extras Output";
                else OutputPinNames[i] = String.Format("GlobalVerify Output {0}", i + 1);
            }

            if (InitState)
            {
                // InitState is cleared before any check, so each early return below still marks
                // the license checks as done; its error stays in ReturnVal.
                InitState = false;
                ReturnVal = null;

                // A non-empty VariableLicense overrides the License key.
                var api_key = settings_.License;
                if (!String.IsNullOrEmpty(settings_.VariableLicense))
                    api_key = settings_.VariableLicense;

                // An empty key fails at once, without calling TestLicense.
                if (api_key == "")
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError1"), GetLocalizedString("vldAdvancedError1t")));
                    return ReturnVal;
                }

                int days;
                // expDate and days are received but not used here; only the LicenseMissing and
                // LicenseExpired results stop validation, and any other result carries on.
                var nRet = settings_.TestLicense(api_key, out expDate, out days);

                if (nRet == GlobalVerifySettings.eLicenseTest.LicenseMissing)
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError2"), GetLocalizedString("vldAdvancedError2t")));
                    return ReturnVal;
                }

                if (nRet == GlobalVerifySettings.eLicenseTest.LicenseExpired)
                {
                    ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError3"), GetLocalizedString("vldAdvancedError3t")));
                    return ReturnVal;
                }

                // The licensed country count picks the path: a count above zero may enable
                // on-premise processing, and a count of zero requires at least one cloud service
                // to pass its test.
                nCountryCount = settings_.GetLicensedCountryCount(api_key);

                // OnPremiseOnly becomes true only when OnPremiseOptions is exactly
                // "OnPremiseOnly", compared with case sensitivity.
                if ((nCountryCount > 0) && (!String.IsNullOrEmpty(settings_.OnPremiseOptions)) &&
                        (settings_.ProcessingMode != GlobalVerifySettings.eProcessingMode.CloudOnly))
                {
                    OnPremiseEnabled = true;
                    OnPremiseOnly = settings_.OnPremiseOptions.Equals(("OnPremiseOnly"));
                }

                if (nCountryCount == 0)
                {
                    // This call can also clear the Process flags of sections whose service failed,
                    // and that affects the section check below.
                    if (!VerifyCloudServices(settings_))
                    {
                        ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("advInvalidLicense3"), GetLocalizedString("advInvalidLicense2")));
                        return ReturnVal;
                    }
                }
            }

            // Later calls return the stored license error, so none of the following checks run
            // while it stands.
            if (ReturnVal != null) return ReturnVal;


            // With no section selected, the error is raised only once the "InitKey" placeholder is
            // gone. When at least one section is selected, an empty column list returns a results
            // error instead. Either way, that single error is returned at once.
            if (((ProcessName == false) && (ProcessAddr == false) && (ProcessPhone == false) && (ProcessEmail == false)) && (!InitState))
            {
                //Too many false errors involving the dropping of customized tables!!
                if (!OutputColumnList.ContainsKey("InitKey"))
                {
                   vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldProcessSelectError"),
                                "cbNInFullName", GetLocalizedString("vldProcessSelectError1"), GetLocalizedString("vldProcessSelectError1t")));
                   return vldAddErrorInfo;
                }
            }
            else if ((OutputColumnList.Count == 0) && (!InitState))
            {
                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldResultsError"),
                             "Output Filter", GetLocalizedString("vldOutputWarningt"), "")); return vldAddErrorInfo;                       
            }

            // Each empty pin name adds an error against its edOFName control, using a 1-based
            // index; errors are collected, not returned early.
            for (int iLCV = 0; iLCV < OutputPinNames.Length; iLCV++)
            {
                if (OutputPinNames[iLCV].Equals(""))
                {
                    vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"),
                            String.Format("edOFName{0}", iLCV + 1), String.Format(GetLocalizedString("vldFilterError5"), iLCV + 1),
                            Filter.GetLocalizedString("vldFilterError5t")));
                }
            }

            // Pin names are compared in pairs, ignoring case, and each equal pair adds one error
            // against the later pin. Three equal names therefore give three errors: pins 1-2, 1-3
            // and 2-3.
            for (int iLCV1 = 0; iLCV1 < OutputPinNames.Length; iLCV1++)
            {
                for (int iLCV2 = iLCV1 + 1; iLCV2 < OutputPinNames.Length; iLCV2++)
                {
                    if (String.Compare(OutputPinNames[iLCV1], OutputPinNames[iLCV2], true) == 0)
                    {
                        vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"),
                            String.Format("edOFName{0}", iLCV2 + 1), String.Format(GetLocalizedString("vldFilterError6"), OutputPinNames[iLCV1], 
                            iLCV1 + 1, iLCV2 + 1), Filter.GetLocalizedString("vldFilterError6t")));
                    }
                }
            }

            // This check uses settings_.LicenseMode, not the TestLicense result above, and runs on
            // every call.
            if (settings_.LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseMissing)
            {
                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), 
                    "edLicense", GetLocalizedString("vldAdvancedError4"), GetLocalizedString("vldAdvancedError4t")));
            }

            // A copy, so removing duplicates below leaves OutputColumnList itself whole.
            Dictionary<string, string> inputColumns = new Dictionary<string, string>(OutputColumnList);
            String field1 = "", field2 = "", column = "";
            settings_.StatusForm.SetProgress(45);
            settings_.StatusForm.Update();
            // Both keys of each reported pair are removed, so the same pair is not reported again;
            // each pair adds one error.
            while (HasDuplicateField(inputColumns, ref column, ref field1, ref field2))
            {
                inputColumns.Remove(field1);
                inputColumns.Remove(field2);

                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputColError"),
                                "Address", String.Format(GetLocalizedString("vldOutputColError1"), column, field1, field2),
                                GetLocalizedString("vldOutputColError")));
            }

            // The ref outputs are reset before the second duplicate scan.
            field1 = "";
            field2 = "";
            column = "";

            //If pass through field is already in address.usage or if its already an output column
            //Warn the user the opportunity to transmit thru the record is lost.

            List<InputField> PassThroughs = new List<InputField>();
            // Copies the pass-through fields, or leaves an empty list when there are none.
            if (PassThru.PassThroughFields != null)
                PassThroughs = new List<InputField>(PassThru.PassThroughFields);

            // Section input fields are merged by key, and the first value wins. So entries left
            // from OutputColumnList beat Name's, Name's beat Address's, and so on; a key in both
            // Name and Address keeps Name's value.
            inputColumns = inputColumns.Concat(Name.InputFields).GroupBy(k => k.Key).ToDictionary(k => k.Key, v => v.First().Value);

            inputColumns = inputColumns.Concat(Address.InputFields).GroupBy(k => k.Key).ToDictionary(k => k.Key, v => v.First().Value);

            inputColumns = inputColumns.Concat(Phone.InputFields).GroupBy(k => k.Key).ToDictionary(k => k.Key, v => v.First().Value);

            inputColumns = inputColumns.Concat(Email.InputFields).GroupBy(k => k.Key).ToDictionary(k => k.Key, v => v.First().Value);

            settings_.StatusForm.SetProgress(50);
            settings_.StatusForm.Update();

            // The second scan runs over the merged set and adds warnings, not errors.
            while (HasDuplicateField(inputColumns, ref column, ref field1, ref field2))
            {
                inputColumns.Remove(field1);
                inputColumns.Remove(field2);

                // A warning is raised when field1 is not a pass-through field, or when field1
                // still appears as a value among the remaining columns. A duplicate involving a
                // pass-through field alone is therefore silent; field2 is not checked.
                if ((PassThroughs.Find(pt => pt.FieldName.Equals(field1)) == null) || inputColumns.ContainsValue(field1))
                {
                    vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldDuplicateWarningt"),
                        "Address", String.Format(GetLocalizedString("vldDuplicateWarning"), column, field1, field2), GetLocalizedString("vldDuplicateWarningt")));
                }
            }

            // Each section validates in turn, and any non-null result is appended; one section's
            // errors do not stop the others from being checked.
            if ((vldRet = Name.Validate(metaData_, settings_)) != null)
                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, vldRet);
            if ((vldRet = Address.Validate(metaData_, settings_)) != null)
                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, vldRet);
            if ((vldRet = Phone.Validate(metaData_, settings_)) != null)
                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, vldRet);
            if ((vldRet = Email.Validate(metaData_, settings_)) != null)
                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, vldRet);
            if ((vldRet = PassThru.Validate(metaData_, settings_)) != null)
                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, vldRet);
            if ((vldRet = Filter.Validate(metaData_, settings_)) != null)
                vldAddErrorInfo = AppendErrorInfo(vldAddErrorInfo, vldRet);
            settings_.StatusForm.SetProgress(55);
            settings_.StatusForm.Update();
            // Returns null when no check found anything.
            return vldAddErrorInfo; ;
        }

        public bool IsInputField(String field_, out String usage_)
        {
            // Sections are asked in the order Name, Address, Phone, Email, Filter, and the first
            // match supplies usage_. PassThru is not asked, and on false usage_ holds whatever
            // Filter set.
            if (Name.IsInputField(field_, out usage_))
                return true;

            if (Address.IsInputField(field_, out usage_))
                return true;

            if (Phone.IsInputField(field_, out usage_))
                return true;

            if (Email.IsInputField(field_, out usage_))
                return true;

            if (Filter.IsInputField(field_, out usage_))
                return true;

            return false;
        }

        public bool IsOutputField(String field_, out String usage_)
        {
            // The same lookup order as IsInputField, applied to output fields.
            if (Name.IsOutputField(field_, out usage_))
                return true;

            if (Address.IsOutputField(field_, out usage_))
                return true;

            if (Phone.IsOutputField(field_, out usage_))
                return true;

            if (Email.IsOutputField(field_, out usage_))
                return true;

            if (Filter.IsOutputField(field_, out usage_))
                return true;

            return false;
        }

        public void ChangeCharacterFieldType(DataType dataType_)
        {
            // The character type goes to five sections, while ChangeNumericFieldType below reaches
            // only Address and Phone.
            Name.ChangeCharacterFieldType(dataType_);
            Address.ChangeCharacterFieldType(dataType_);
            Phone.ChangeCharacterFieldType(dataType_);
            Email.ChangeCharacterFieldType(dataType_);
            Filter.ChangeCharacterFieldType(dataType_);
        }

        public void ChangeNumericFieldType(DataType dataType_)
        {
            Address.ChangeNumericFieldType(dataType_);
            Phone.ChangeNumericFieldType(dataType_);
        }

        private void LoadInputsFromMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            // The input maps are emptied so a reload starts from what the metadata holds.
            Name.InputFields.Clear();
            Address.InputFields.Clear();
            Phone.InputFields.Clear();
            Email.InputFields.Clear();


            SQLVersion = GetSQLVersion();
            LogVersion = GetVersion();

            // Backward compatibility is decided from the stored Version before fields are sorted,
            // because the address branch below depends on it.
            Address.SetBackwardCompatibility(Version);

            Dictionary<string, string> temp_fields = new Dictionary<string, string>();

            LoadInputFieldsFromMetaData(componentMetaData_, ref temp_fields);

            foreach (var each_field in temp_fields)
            {
                // Each field is routed by the first character of its key: 'N' goes to Name, 'P' to
                // Phone, 'E' to Email, and any other to Address. Routing a field turns its
                // section's Process flag on; flags are never turned off here.
                switch (each_field.Key[0])
                {
                    case 'N':
                        Name.InputFields.Add(each_field.Key, each_field.Value);
                        ProcessName = true;
                        break;
                    case 'P':
                        Phone.InputFields.Add(each_field.Key, each_field.Value);
                        ProcessPhone = true;
                        break;
                    case 'E':
                        Email.InputFields.Add(each_field.Key, each_field.Value);
                        ProcessEmail = true;
                        break;
                    default:
                        // In compatibility mode, an old key found in CompatibleFields is stored
                        // under its mapped name with the same value.
                        if (Address.IsBackwardCompat && Address.CompatibleFields.ContainsKey(each_field.Key))
                            Address.InputFields.Add(Address.CompatibleFields[each_field.Key], each_field.Value);
                        else
                            Address.InputFields.Add(each_field.Key, each_field.Value);
                        ProcessAddr = true;
                        break;
                }
            }
        }

        private void LoadOutputsFromMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            // Fresh lists on every load, so output selections do not pile up across loads.
            Name.SelectedOutputList = new List<string>();
            Address.SelectedOutputList = new List<string>();
            Phone.SelectedOutputList = new List<string>();
            Email.SelectedOutputList = new List<string>();

            // Only the columns of the first output are read.
            foreach (IDTSOutputColumn100 outputColumn in componentMetaData_.OutputCollection[0].OutputColumnCollection)
            {
                foreach (IDTSCustomProperty100 customProperty in outputColumn.CustomPropertyCollection)
                {
                    // Every property value is converted to text before its name is checked.
                    var value = customProperty.Value.ToString();
                    // Only the "OutputType" property matters here; "ResultCode" columns are
                    // skipped, and other values are routed by their first character, as the inputs
                    // are.
                    if (System.String.Equals(customProperty.Name, "OutputType"))
                    {
                        if (value.Equals("ResultCode"))
                            continue;
                        switch (value[0])
                        {
                            case 'N':
                                Name.LoadOutputFields(outputColumn, value);
                                break;
                            case 'P':
                                Phone.LoadOutputFields(outputColumn, value);
                                break;
                            case 'E':
                                Email.LoadOutputFields(outputColumn, value);
                                break;
                            default:
                                Address.LoadOutputFields(outputColumn, value);
                                break;
                       }
                    }
                }
            }
        }

        public Boolean LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 variableDisp_)
        {
            // A non-empty Version means a load already happened, so the method returns true
            // without reading anything. If the stored version is empty, Version stays "" and the
            // next call loads again.
            if (!String.IsNullOrEmpty(Version)) return true;
            Version = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "GlobalVerifyVersion", ""); 

            //Set default InputPinNames
            for (int i = 0; i < InputPinNames.Length; i++)
            {
                // A stored "InputPinName{i}" property wins; otherwise the metadata input's name is
                // used if that input exists; otherwise the constructor default stays.
                string name = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), "");
                if ((name == "") && (componentMetaData_.InputCollection.Count > i))
                {
                    InputPinNames[i] = componentMetaData_.InputCollection[i].Name;
                }
                else if (name != "")
                {
                    InputPinNames[i] = name;
                }
            }

            // Both arrays are sized to the metadata's output count and filled with default names
            // before stored names are applied.
            OutputPins = new int[componentMetaData_.OutputCollection.Count];
            OutputPinNames = new String[componentMetaData_.OutputCollection.Count];
            for (int i = 0; i < OutputPinNames.Length; i++)
            {
                if (i == 4) OutputPinNames[i] = "Extras Output";
                else OutputPinNames[i] = String.Format("GlobalVerify Output {0}", i + 1);               
            }

            for (int i = 0; i < OutputPins.Length; ++i)
            {
                // Because the arrays match the output count, an empty stored name always falls
                // back to the metadata output's name.
                string name = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), "");

                if ((name == "") && (componentMetaData_.OutputCollection.Count > i))
                {
                    OutputPinNames[i] = componentMetaData_.OutputCollection[i].Name;
                }
                else if (name != "")
                {
                    OutputPinNames[i] = name;
                }
            }
            // Runs before the sections load from the gathered property fields.
            Address.InitExtrasOutput();

            //Initialize property checking list to check for changes in the meta data
            PropertyFields = MDSSISDataStore.GatherMetaDataPropertyInFields(componentMetaData_);

            // Inputs and output selections are loaded before the sections; the first section that
            // returns false fails the whole load, and the sections after it are not loaded.
            LoadInputsFromMetaData(componentMetaData_);
            LoadOutputsFromMetaData(componentMetaData_);

            if(!Name.LoadFromMetaData(componentMetaData_, PropertyFields)) return false;
            if(!Address.LoadFromMetaData(componentMetaData_, PropertyFields)) return false;
            if(!Phone.LoadFromMetaData(componentMetaData_, PropertyFields)) return false;
            if(!Email.LoadFromMetaData(componentMetaData_, PropertyFields)) return false;
            if(!PassThru.LoadFromMetaData(componentMetaData_, PropertyFields)) return false;
            if(!Filter.LoadFromMetaData(componentMetaData_, PropertyFields)) return false;
            if(!Opts.LoadFromMetaData(componentMetaData_, PropertyFields)) return false;

            return true;
        }

        private void SaveInputsToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent)
        {
            // Merges in the order Address, Name, Phone, Email; Dictionary.Add throws if the same
            // key is bound in two sections, so keys must be unique across sections.
            Dictionary<string, string> all_inputs = new Dictionary<string, string>();
            foreach (var each_input in Address.InputFields)
                all_inputs.Add(each_input.Key, each_input.Value);
            foreach (var each_input in Name.InputFields)
                all_inputs.Add(each_input.Key, each_input.Value);
            foreach (var each_input in Phone.InputFields)
                all_inputs.Add(each_input.Key, each_input.Value);
            foreach (var each_input in Email.InputFields)
                all_inputs.Add(each_input.Key, each_input.Value);
            SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent, all_inputs);
        }

        public Boolean SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            // The design-time wrapper is created once and handed to every section save.
            var designtimeComponent = componentMetaData_.Instantiate();
            var properties = componentMetaData_.CustomPropertyCollection;

            // All component custom properties are cleared first, so everything below is written
            // fresh on each save.
            ClearCustomProperties(properties);
            if (Address.IsBackwardCompat && !OutputChanged)
                OutputChanged = true; // overwrite pins because of change in column name
            // Writes the current version, so the next load reads this version rather than the
            // older stored one.
            SetCustomProperty(properties, "GlobalVerifyVersion", GetVersion());

            for (int i = 0; i < InputPinNames.Length; i++)
            {
                SetCustomProperty(properties, String.Format("InputPinName{0}", i), InputPinNames[i]);
                // Inputs are renamed only for non-empty names that have a matching input.
                if ((InputPinNames[i] != "") && (i < componentMetaData_.InputCollection.Count))
                {
                    componentMetaData_.InputCollection[i].Name = InputPinNames[i];
                }
            }

            // Output pin names are reset to defaults before being written, so the stored
            // OutputPinName properties always hold default names.
            OutputPinNames = new String[componentMetaData_.OutputCollection.Count];
            for (int i = 0; i < OutputPinNames.Length; i++)
            {
                if (i == 4) OutputPinNames[i] = "Extras Output";
                else OutputPinNames[i] = String.Format("GlobalVerify Output {0}", i + 1);
            }

            for (int i = 0; i < OutputPinNames.Length; i++)
            {
                SetCustomProperty(properties, String.Format("OutputPinName{0}", i), OutputPinNames[i]);
                if ((OutputPinNames[i] != "") && (i < componentMetaData_.OutputCollection.Count))
                {
                    componentMetaData_.OutputCollection[i].Name = OutputPinNames[i];
                }
            }
            // Column custom properties are cleared before the sections write their own.
            if (OutputChanged)
                ClearColumnCustomProperties(componentMetaData_);

            // Inputs, pass-throughs, options and filter settings are saved on every call.
            SaveInputsToMetaData(componentMetaData_, designtimeComponent);
            PassThru.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
            Opts.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
            Filter.SaveFiltersToMetaData(properties);

            if (OutputChanged)
            {
                // Output columns are rewritten only when OutputChanged is set. The final step
                // deletes unused columns and passes "Extras Output" as its last argument.
                Name.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Address.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Phone.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Email.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                Filter.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
                DeleteUnusedMetaDataColumns(componentMetaData_, designtimeComponent, PropertyFields, "Extras Output");
            }

            return true;
        }
    }
}
