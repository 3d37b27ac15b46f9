/*
 * Holds the email-verification part of the component's settings and runs one verifier object
 * through the data-flow pipeline. Settings are written to XML and read from and written to a DSN
 * table under keys named after the runtime type; each load keeps the current value as the default.
 * At run time, PreExecute builds and initializes the verifier. ProcessInput then verifies each
 * row, and ProcessOutput copies the parsed parts of that row into the output buffer. The WS
 * methods replace that path by copying values to and from web-service records. Validate checks the
 * licensing, that the library loads, that no column is used twice and that every column has a
 * string type.
 */
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Data.OleDb;
using System.Xml;
using QuadeVik;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class EmailObject : MDSSISDataStore
        {
            /// <summary>
            /// Builds an element named after the runtime type, fills it with the column mappings
            /// and the option flags, and attaches it to the given section before the base class
            /// saves its own part. Flags are stored as "True"/"False" text, and the lookup mode is
            /// stored by its enum name, so renaming an enum member breaks loading of saved
            /// settings.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // Using GetType().Name means the element name follows the class name.
                XmlElement xmlEmail = xmlDoc_.CreateElement(this.GetType().Name);
                SaveInputFieldsToXml(xmlDoc_, xmlEmail, InputFields, Enum.GetNames(typeof(eInputFields)));
                SaveOutputFieldsToXml(xmlDoc_, xmlEmail, OutputFields, Enum.GetNames(typeof(eOutputFields)));
                SetStringInXml(xmlDoc_, xmlEmail, "CorrectSyntax", CorrectSyntax.ToString());
                SetStringInXml(xmlDoc_, xmlEmail, "DatabaseLookup", DatabaseLookup.ToString());
                SetStringInXml(xmlDoc_, xmlEmail, "StandardizeCasing", StandardizeCasing.ToString());
                SetStringInXml(xmlDoc_, xmlEmail, "UpdateDomain", UpdateDomain.ToString());
                SetStringInXml(xmlDoc_, xmlEmail, "FuzzyLookup", FuzzyLookup.ToString());
                SetStringInXml(xmlDoc_, xmlEmail, "MailboxLookupMode", Enum.GetName(typeof(mdEmail.eMailboxLookupMode), MailboxLookupMode));

                xmlSection_.AppendChild(xmlEmail);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            /// <summary>
            /// Each getter receives the current value as its default, so a key missing from the
            /// table leaves that setting unchanged instead of resetting it.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                LoadInputFieldsFromDSN(connection_, table_, setup_, this.GetType().Name, InputFields, Enum.GetNames(typeof(eInputFields)));
                LoadOutputFieldsFromDSN(connection_, table_, setup_, this.GetType().Name, OutputFields, Enum.GetNames(typeof(eOutputFields)));
                CorrectSyntax = GetBoolFromDSN(connection_, table_, setup_, this.GetType().Name, "CorrectSyntax", CorrectSyntax);
                DatabaseLookup = GetBoolFromDSN(connection_, table_, setup_, this.GetType().Name, "DatabaseLookup", DatabaseLookup);
                StandardizeCasing = GetBoolFromDSN(connection_, table_, setup_, this.GetType().Name, "StandardizeCasing", StandardizeCasing);
                UpdateDomain = GetBoolFromDSN(connection_, table_, setup_, this.GetType().Name, "UpdateDomain", UpdateDomain);
                FuzzyLookup = GetBoolFromDSN(connection_, table_, setup_, this.GetType().Name, "FuzzyLookup", FuzzyLookup);
                // The mode is read as an enum of the given type and cast back, with the current
                // mode's integer as the fallback.
                MailboxLookupMode = (mdEmail.eMailboxLookupMode)GetEnumerationFromDSN(connection_, table_, setup_, this.GetType().Name, "MailboxLookupMode", typeof(mdEmail.eMailboxLookupMode), (int)MailboxLookupMode);

                return base.LoadFromDSN(connection_, table_, setup_);   // load base class stuff
            }

            /// <summary>
            /// Mirrors LoadFromDSN key for key; any key added here must also be read there under
            /// the same name, or it will silently keep its default on load.
            /// </summary>
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                SaveInputFieldsToDSN(connection_, table_, setup_, this.GetType().Name, InputFields, Enum.GetNames(typeof(eInputFields)));
                SaveOutputFieldsToDSN(connection_, table_, setup_, this.GetType().Name, OutputFields, Enum.GetNames(typeof(eOutputFields)));
                SetStringInDSN(connection_, table_, setup_, this.GetType().Name, "CorrectSyntax", CorrectSyntax.ToString());
                SetStringInDSN(connection_, table_, setup_, this.GetType().Name, "DatabaseLookup", DatabaseLookup.ToString());
                SetStringInDSN(connection_, table_, setup_, this.GetType().Name, "StandardizeCasing", StandardizeCasing.ToString());
                SetStringInDSN(connection_, table_, setup_, this.GetType().Name, "UpdateDomain", UpdateDomain.ToString());
                SetStringInDSN(connection_, table_, setup_, this.GetType().Name, "FuzzyLookup", FuzzyLookup.ToString());
                SetStringInDSN(connection_, table_, setup_, this.GetType().Name, "MailboxLookupMode", Enum.GetName(typeof(mdEmail.eMailboxLookupMode), MailboxLookupMode));
                return base.SaveToDSN(connection_, table_, setup_); // save base class stuff
            }

            // SSIS Component support function (called only by SSIS)
            public bool PreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                // Initial input field mappings
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref InputFields);
                // OutputMappings is filled per output pin, so ProcessOutput can index it by the
                // pin it is writing.
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
                // A non-empty VariableLicense overrides the stored License string.
                string sTmpLicStr = settings_.License;
                if (!string.IsNullOrEmpty(settings_.VariableLicense))
                    sTmpLicStr = settings_.VariableLicense;

                // Email stays null when no email input column is mapped or the product is not
                // licensed. Every later runtime method checks for null and then does nothing, so
                // rows pass through without verification.
                Email = null;
                if (InputFields[(int)eInputFields.EInEmail].FieldName != "")
                {
                    // LicensedProducts is a bit mask; only the Email bit matters here.
                    if ((settings_.LicensedProducts & EVCSettings.eLicenses.Email) != 0)
                    {
                        Email = new mdEmail();
						//Community Mode Checks
                        if (settings_.IsCommunityMode())
                            Email.SetLicenseString(mdLicense.DecryptString(""));
                        else
                        {
                            // The mailbox lookup mode is applied only outside community mode.
                            Email.SetLicenseString(sTmpLicStr);
                            Email.SetWSMailboxLookup(MailboxLookupMode);
                        }

                        // All options must be set before InitializeDataFiles, which loads the data
                        // files from DataPath.
                        Email.SetPathToEmailFiles(settings_.DataPath);
                        Email.SetCorrectSyntax(CorrectSyntax);
                        Email.SetDatabaseLookup(DatabaseLookup);
                        // Fuzzy lookup is applied only when the loaded library's build number is
                        // at least AddedFuzzyBuildNumber, so older builds never get the call. The
                        // build number is converted from text with Convert.ToInt32, which throws
                        // if the text is not numeric.
                        if (Convert.ToInt32(Email.GetBuildNumber()) >= AddedFuzzyBuildNumber)
                            Email.SetFuzzyLookup(FuzzyLookup);
                        Email.SetStandardizeCasing(StandardizeCasing);
                        Email.SetUpdateDomain(UpdateDomain);
                        // If initialization fails, the object is released and left null before
                        // returning false, so no later method uses a half-initialized verifier.
                        if (Email.InitializeDataFiles() != mdEmail.InitializeResult.eIROK)
                        {
                            Email.Dispose();
                            Email = null;
                            return false;
                        }
                        bool bCancel = true;

                        // Logs the library build as an information event so the execution log
                        // shows which build processed the data.
                        componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("Email Object build: {0}", Email.GetBuildNumber()), "", 0, ref bCancel);
                    }
                }
                return true;
            }

            /// <summary>
            /// Runs verification for the current row. The results stay inside Email until
            /// ProcessOutput reads them, so the two calls must come in that order for each row.
            /// </summary>
            public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, Int32 inputID_, PipelineBuffer buffer_)
            {
                if (Email != null)
                {
                    try
                    {
                        // Position is the buffer column index that PreExecute resolved for the
                        // mapped email input.
                        Email.VerifyEmail(GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.EInEmail].Position));
                    }
                    catch (Exception ex)
                    {
                        bool bCancel = true;

                        // Reports the exception and then the offending input value as two separate
                        // error events before rethrowing.
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("EO EXCEPTION: {0}, STACK TRACE: {1}", ex.Message, ex.StackTrace), "", 0, out bCancel);
                        componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Email=\"{0}\"", GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.EInEmail].Position)), "", 0, out bCancel);
                        // Throw info so a static containing class can see the error
                        throw new Exception(string.Format("EO EXCEPTION: {0}, STACK TRACE: {1}", ex.Message, ex.StackTrace));
                    }
                }
                return true;
            }

            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, Int32 outPin_, PipelineBuffer outBuffer_)
            {
                if (Email != null)
                {
                    // Each write goes to the column mapped for this pin. The getters are passed as
                    // method groups, so SetStringInBuffer decides when they are called.
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutEmail], OutputFields[(int)eOutputFields.EOutEmail], Email.GetEmailAddress);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutMailBox], OutputFields[(int)eOutputFields.EOutMailBox], Email.GetMailBoxName);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutDomain], OutputFields[(int)eOutputFields.EOutDomain], Email.GetDomainName);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutTopLevelDomain], OutputFields[(int)eOutputFields.EOutTopLevelDomain], Email.GetTopLevelDomain);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutTopLevelDomainDesc], OutputFields[(int)eOutputFields.EOutTopLevelDomainDesc], Email.GetTopLevelDomainDescription);
                    // In this path the date-checked column is always written as an empty string,
                    // while WSProcessOutput fills it from the web-service record.
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutDateChecked], OutputFields[(int)eOutputFields.EOutDateChecked], String.Empty);
                }
                return true;
            }

            /// <summary>
            /// Releases the verifier at the end of execution; nothing happens when Email was never
            /// created.
            /// </summary>
            public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
            {
                if (Email != null)
                    Email.Dispose();
                return true;
            }

            public string GetResultCode()
            {
                if (Email != null)
                {
                    if (Parent.Opts.EmptyResults || Email.GetResults() != "EE01,ES02" || Email.GetEmailAddress() != "")
                        return (Email.GetResults() + ",");

                }
                return "";
            }

            // SSIS Component support functions (called only by Web Services)
            public bool WSPreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                // Initial input field mappings
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref InputFields);
                // Email is set to null so that the DLL-path methods stay inactive while the
                // web-service path runs.
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
                Email = null;
                return true;
            }

            /// <summary>
            /// Only copies the raw email text into the shared input record; verification happens
            /// elsewhere, on the web-service side.
            /// </summary>
            public bool WSProcessInput(ref WebServiceObject.InputRecord inputRecord_, IDTSComponentMetaData100 componentMetaData_, Int32 inputID_, PipelineBuffer buffer_)
            {
                inputRecord_.eEmail = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.EInEmail].Position);
                return true;
            }

            /// <summary>
            /// Writes each field of the returned record into the column mapped for this pin,
            /// including the date-checked value that the DLL path leaves empty.
            /// </summary>
            public bool WSProcessOutput(WebServiceObject.OutputRecord outputRecord_, IDTSComponentMetaData100 componentMetaData_, Int32 outPin_, PipelineBuffer outBuffer_)
            {
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutEmail], OutputFields[(int)eOutputFields.EOutEmail], outputRecord_.eEmail);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutMailBox], OutputFields[(int)eOutputFields.EOutMailBox], outputRecord_.eMailBox);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutDomain], OutputFields[(int)eOutputFields.EOutDomain], outputRecord_.eDomain);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutTopLevelDomain], OutputFields[(int)eOutputFields.EOutTopLevelDomain], outputRecord_.eTopLevelDomain);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutTopLevelDomainDesc], OutputFields[(int)eOutputFields.EOutTopLevelDomainDesc], outputRecord_.eTopLevelDomainDesc);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (Int32)eOutputFields.EOutDateChecked], OutputFields[(int)eOutputFields.EOutDateChecked], outputRecord_.eDateChecked);
                return true;
            }
            /// <summary>
            /// Returns null when nothing is wrong. Otherwise it returns the collected errors and
            /// warnings, and AppendErrorInfo grows the array one entry at a time. When no email
            /// input is mapped, nothing is checked. The licensing, service and DLL checks return at
            /// their first failure. The column checks that follow gather every problem they find.
            /// </summary>
            public MDSSISDataStore.ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, EVCSettings settings_)
            {
                // Check to see that used ports are licensed and exist
                mdEmail Email = null;
                // Check component configuration
                MDSSISDataStore.ErrorInfo[] errors = null;
                // With no email input mapped, the object is not in use, so no other check applies.
                if (InputFields[(int)eInputFields.EInEmail].FieldName == "")
                    return errors;

                // In DLL mode a missing license is only a warning, and it stops further checks.
                if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls)
                {
                    if ((settings_.LicensedProducts & EVCSettings.eLicenses.Email) == 0)
                    {
                        errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Warning, "Advanced Configuration", "edLicense", "Input column(s) have been specified, but Email Object is not licensed.", "Product Not Licensed"));
                        return errors;
                    }
                }
                else
                {
                    // Receives the service's error text for the message when the customer check
                    // fails.
                    string ErrStr;

                    //Check Customer ID
                    if (!settings_.IsCommunityMode() && new WebServiceObject(Parent, settings_).CheckService(WebServiceObject.eServices.Email, out ErrStr) != WebServiceObject.eCustomerStatus.Valid)
                    { errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Advanced Configuration", "edCustomerId", string.Format("Email Verifier Customer ID check failed: {0}", ErrStr), "Invalid Customer Id")); return errors; }
                }

                // Do dll load testing
                if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls || settings_.IsCommunityMode())
                {
                    // Creating the object is the test that the native library can be loaded; any
                    // exception becomes a "Cannot Load DLL" error.
                    try { Email = new mdEmail(); }
                    catch (Exception ex)
                    {
                        Email = null;
                        errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, string.Format("mdEmail.dll load error: {0}", ex.Message), "Cannot Load DLL"));
                        return errors;
                    }
                }
                // Do initialize testing
                if (Email != null)
                {
                    // Initialization is tested against DataPath, and the object is disposed
                    // whether the test passes or fails.
                    Email.SetLicenseString(mdLicense.DecryptString(""));
                    Email.SetPathToEmailFiles(settings_.DataPath);
                    if (Email.InitializeDataFiles() != mdEmail.InitializeResult.eIROK)
                    {
                        errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Advanced Configuration", "edDataPath", string.Format("Email Object Initialize error: {0}", Email.GetInitializeErrorString()), "Cannot Initialize Object"));
                        Email.Dispose();
                        return errors;
                    }
                    Email.Dispose();
                    Email = null;
                }
                // Check input columns
                // Check for duplicated columns
                for (int ii = 0; ii < InputFields.Length; ++ii)
                {
                    // Each unordered pair is compared once, ignoring case. The error is reported
                    // against the later field jj. Only pairs whose first field is non-empty are
                    // compared, so two unmapped fields are not reported.
                    for (int jj = ii + 1; jj < InputFields.Length; ++jj)
                    {
                        if (InputFields[ii].FieldName != "")
                        {
                            if (String.Compare(InputFields[ii].FieldName, InputFields[jj].FieldName, true) == 0)
                            { errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", Enum.GetNames(typeof(eInputFields))[jj], string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[ii].FieldName, Enum.GetNames(typeof(eInputFields))[ii], Enum.GetNames(typeof(eInputFields))[jj]), "Duplicate Columns Specified")); }
                        }
                    }
                }
                // Check for duplicated columns
                for (int ii = 0; ii < OutputFields.Length; ++ii)
                {
                    // Same pairwise, case-insensitive check applied to the output columns.
                    for (int jj = ii + 1; jj < OutputFields.Length; ++jj)
                    {
                        if (OutputFields[ii].FieldName != "")
                        {
                            if (String.Compare(OutputFields[ii].FieldName, OutputFields[jj].FieldName, true) == 0)
                            { errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", Enum.GetNames(typeof(eOutputFields))[jj], string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[ii].FieldName, Enum.GetNames(typeof(eOutputFields))[ii], Enum.GetNames(typeof(eOutputFields))[jj]), "Duplicate Columns Specified")); }
                        }
                    }
                }
                // Check for duplicated columns across input and output
                string otherComponent;
                // Checks each mapped input against the filter component's columns; otherComponent
                // receives the name of the clashing filter field for the message.
                for (int ii = 0; ii < InputFields.Length; ++ii)
                {
                    if (InputFields[ii].FieldName != "")
                    {
                        // Filtering.IsInputField always returns false, so for now only the output
                        // check below can report a clash.
                        if (Parent.Filter.IsInputField(InputFields[ii].FieldName, out otherComponent))
                        { errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", otherComponent, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[ii].FieldName, Enum.GetNames(typeof(eInputFields))[ii], otherComponent), "Duplicate Columns Specified")); }
                        if (Parent.Filter.IsOutputField(InputFields[ii].FieldName, out otherComponent))
                        { errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", otherComponent, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[ii].FieldName, Enum.GetNames(typeof(eInputFields))[ii], otherComponent), "Duplicate Columns Specified")); }
                    }
                }
                // Check for duplicated columns across output and input
                for (int ii = 0; ii < OutputFields.Length; ++ii)
                {
                    if (OutputFields[ii].FieldName != "")
                    {
                        if (Parent.Filter.IsInputField(OutputFields[ii].FieldName, out otherComponent))
                        { errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", otherComponent, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[ii].FieldName, Enum.GetNames(typeof(eOutputFields))[ii], otherComponent), "Duplicate Columns Specified")); }
                        if (Parent.Filter.IsOutputField(OutputFields[ii].FieldName, out otherComponent))
                        { errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", otherComponent, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[ii].FieldName, Enum.GetNames(typeof(eOutputFields))[ii], otherComponent), "Duplicate Columns Specified")); }
                    }
                }
                // Check for correct data types
                DataType colType;
                // FieldDataType succeeds only for a name found in the first input's column
                // collection, so unmapped or unknown names are skipped.
                for (int ii = 0; ii < InputFields.Length; ++ii)
                {
                    if (FieldDataType(InputFields[ii].FieldName, metaData_.InputCollection[0].InputColumnCollection, out colType))
                    {
                        // Only the string and text types DT_STR, DT_WSTR, DT_TEXT and DT_NTEXT are
                        // accepted.
                        if (colType != DataType.DT_STR
                            && colType != DataType.DT_WSTR
                            && colType != DataType.DT_TEXT
                            && colType != DataType.DT_NTEXT)
                        {
                            errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", Enum.GetNames(typeof(eInputFields))[ii], string.Format("Input \"{0}\" has a {1} data type, which does not email addresses.", InputFields[ii].FieldName, colType.ToString()), "Incorrect Column Data Type"));
                        }
                    }
                }
                // Check for correct data types
                for (int ii = 0; ii < OutputFields.Length; ++ii)
                {
                    // Output types are checked against the first output's column collection.
                    if (FieldDataType(OutputFields[ii].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out colType))
                    {
                        if (colType != DataType.DT_STR
                            && colType != DataType.DT_WSTR
                            && colType != DataType.DT_TEXT
                            && colType != DataType.DT_NTEXT)
                        {
                            errors = AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Phone/Email", Enum.GetNames(typeof(eOutputFields))[ii], string.Format("Output \"{0}\" has a {1} data type, which cannot store email information.", OutputFields[ii].FieldName, colType.ToString()), "Incorrect Column Data Type"));
                        }
                    }
                }
                // Null here means every check passed.
                return errors;
            }
        }
    }
}
